/*
 * Adds an ExportTo extension that picks an export filter from the target file's extension, renders
 * the slot's document and writes it to that file. PDF uses the PDF filter, both .xls and .xlsx use
 * the Excel filter, and any other extension throws before rendering.
 */
using PerpetuumSoft.Reporting.Export;
using PerpetuumSoft.Reporting.Export.OpenXML;
using PerpetuumSoft.Reporting.Export.Pdf;
using System;
using System.IO;

namespace vBHXH.FrmUserControl
{
	public static class ExportExtensions
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ExportTo(this PerpetuumSoft.Reporting.Components.FileReportSlot slot, string file)
		{
			PerpetuumSoft.Reporting.Export.ExportFilter exportFilter;
			string extension = System.IO.Path.GetExtension(file);
			// The extension comparison ignores case, so ".PDF" or ".XLSX" is accepted as well.
			if (string.Equals(extension, ".pdf", StringComparison.OrdinalIgnoreCase))
			{
				exportFilter = new PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter();
			}
			else if (string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".xlsx", StringComparison.OrdinalIgnoreCase))
			{
				exportFilter = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter();
			}
			else
			{
				// A path with no extension, such as "report", also lands here, so nothing is
				// rendered or written.
				throw new System.ArgumentOutOfRangeException("loaitep", "ng" + System.IO.Path.GetExtension(file));
			}
			exportFilter.Export(slot.RenderDocument(), file, false);
		}
	}
}
