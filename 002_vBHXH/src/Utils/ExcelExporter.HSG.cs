/*
 * Fills Excel report templates through EPPlus. Each writer first switches the thread culture, then
 * copies the template embedded for the enum into a timestamped folder under the application's
 * startup path. It opens the copy's worksheet at index 1, writes unit header cells and then detail
 * rows from a list of objects through Write_Excel_Part. Column layout comes from
 * DictonaryWriteExcel lists (property name, column, alignment), and start rows come from a
 * dictionary keyed by row number. Write_Excel_HSG picks the layout, header filling and data
 * conversion per template through the switch methods below, while Write_Excel_HSG_02_DS builds its
 * layout inline. Writers return the saved path, "" if the template copy is absent, or null after
 * showing an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using sdenum;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.Utils
{
	public static partial class ExcelExporter
	{
		// The obfuscator's table of this class's hidden strings (stubs/Obfuscator gives markers).
		private static readonly HiddenResourceStrings res = new HiddenResourceStrings();
		/// <summary>
		/// Writes an hsg_02_DS list with a fixed eight-column map (A to H) whose rows start at 12.
		/// The unit name and code go in A3 and A4, the place/date text in F15, and the two signer
		/// names in row 21 at columns B and F.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Write_Excel_HSG_02_DS(string FileOutput, TemplateExcel enumTemplate, List<hsg_02_DS> dt, CommonDVi _commonDvi)
		{
			string result;
			try
			{
				// The culture stays set on the calling thread after return, so later formatting on
				// that thread uses it too.
				Thread.CurrentThread.CurrentCulture = new CultureInfo(res.GetString("Development Ways!MA&129428"));
				string description = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);
				string text = DateTime.Now.ToString(res.GetString("Mifix Components!T}?_63713"));
				// The output path is the startup path, a resource segment, the current time
				// formatted by a resource pattern, another segment, FileOutput and a resource
				// suffix, so each call at a different time gets its own folder.
				string text2 = string.Concat(new string[]
				{
					Application.StartupPath,
					res.GetString("Construction Pack!7bn_849833"),
					text,
					res.GetString("Datatec!}Z&\"311587")
				});
				string text3 = text2 + FileOutput + res.GetString("Fonarow Management!;czq894902");
				// SaveFileEmbedded writes to this path, so the folder must exist first.
				if (!Directory.Exists(Path.GetDirectoryName(text3)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(text3));
				}
				FormatProcess.SaveFileEmbedded(description, text3, "", res.GetString("Franklin Consulting!\\ZZy205905"));
				// A missing file after the copy is the only sign the template could not be
				// written, and the method then returns "".
				if (File.Exists(text3))
				{
					// Detail rows begin at row 12. This key becomes startRow in Write_Excel_Part.
					int eRowPlusExcel = 12;
					Dictionary<int, string[]> dictionary = new Dictionary<int, string[]>();
					dictionary.Add(eRowPlusExcel, new string[]
					{
						res.GetString("Inspiration Software!p:1130210")
					});
					int indexRow2 = 0;
					PropertyDefault<hsg_02_DS> propertyDefault = new PropertyDefault<hsg_02_DS>();
					// The order of entries matters: the first and last columns bound the bordered
					// range in Write_Excel_Part.
					List<DictonaryWriteExcel> mapHeader = new List<DictonaryWriteExcel>
					{
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.Id), CellExcelEpplus.A, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.Id)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.HovaTen), CellExcelEpplus.B, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.HovaTen)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.NgaySinh), CellExcelEpplus.C, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.NgaySinh)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.SoSoBHXH), CellExcelEpplus.D, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.SoSoBHXH)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.SoToRoi), CellExcelEpplus.E, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.SoToRoi)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.TuThang), CellExcelEpplus.F, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.TuThang)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.DenThang), CellExcelEpplus.G, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.DenThang)),
						new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS o) => o.GhiChu), CellExcelEpplus.H, 10, propertyDefault.NameProperty((hsg_02_DS o) => o.GhiChu))
					};
					// Numbering uses post-increment, so the first item gets STT 0, the second 1,
					// and so on. The list's items are changed in place.
					dt.ForEach(delegate(hsg_02_DS o)
					{
						o.STT = indexRow2++;
					});
					FileInfo fileInfo = new FileInfo(text3);
					using (ExcelPackage excelPackage = new ExcelPackage(fileInfo))
					{
						ExcelWorksheet excelWorksheet;
						try
						{
							excelWorksheet = excelPackage.Workbook.Worksheets[1];
						}
						catch (Exception)
						{
							excelWorksheet = excelPackage.Workbook.Worksheets[1];
						}
						excelWorksheet.Cells[3, 1].Value = string.Format(res.GetString("Pro Alias!0kh721675"), _commonDvi.TenDonVi);
						excelWorksheet.Cells[4, 1].Value = string.Format(res.GetString("Kleor!n8_88627"), _commonDvi.MaDonVi);
						// The city name has two resource substrings removed and is trimmed before
						// being formatted into the place/date line.
						string text4 = string.Format(res.GetString("Agnus Dei!\u0001yc_68601"), _commonDvi.ThanhPho.Replace(res.GetString("Starbreeze!e_x01334"), "").Replace(res.GetString("Brokeoff!\u007flu3199"), "").Trim());
						excelWorksheet.Cells[15, 6].Value = text4;
						excelWorksheet.Cells[21, 2].Value = ThongTinCongTy.NguoiKeKhai;
						excelWorksheet.Cells[21, 6].Value = ThongTinCongTy.NguoiKyToKhai;
						// With one entry the whole list is written once, starting at row 12.
						foreach (KeyValuePair<int, string[]> current in dictionary)
						{
							ExcelExporter.Write_Excel_Part<hsg_02_DS>(dt, current, mapHeader, excelWorksheet);
						}
						// Saves back to the file the package was opened from, so the returned path
						// points at the filled workbook.
						excelPackage.Save();
						result = fileInfo.FullName;
					}
				}
				else
				{
					result = "";
				}
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception, false, "");
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Writes one object per row from partData.Key down, one cell per mapped property, read by
		/// name through GetValue. It then boxes the block with thin borders. Only the dictionary
		/// key is read, not its string array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Write_Excel_Part<T>(List<T> details, KeyValuePair<int, string[]> partData, IList<DictonaryWriteExcel> mapHeader, ExcelWorksheet wSheet)
		{
			int startRow = partData.Key;
			if (details.Count > 1)
			{
				// Inserts Count-1 rows below the start row, styled like it, so template content
				// below moves down. For key 12 and three items, two rows go in at 13, and what was
				// at row 13 ends up at row 15. With zero or one item nothing is inserted.
				wSheet.InsertRow(startRow + 1, details.Count - 1, startRow);
			}
			int i = 1;
			details.ForEach(delegate(T o)
			{
				foreach (DictonaryWriteExcel current in mapHeader)
				{
					object obj = o.GetValue(current.nameEntity);
					// DateTime values get the resource date format before the value is set, so
					// Excel shows them as dates.
					if (obj is DateTime)
					{
						wSheet.Cells[startRow, ConvertProcess.ToInt(current.cellEpplus)].Style.Numberformat.Format = res.GetString("Metro Corporation!>w?_2011");
					}
					wSheet.Cells[startRow, ConvertProcess.ToInt(current.cellEpplus)].Value = obj;
					wSheet.Cells[startRow, ConvertProcess.ToInt(current.cellEpplus)].Style.HorizontalAlignment = current.alignCellEpplus;
				}
				// startRow is captured by the lambda, so each item lands one row below the last.
				startRow++;
			});
			// The range runs from the first to the last mapped column and covers Count rows
			// starting at the key. For key 12 and three items, that is rows 12 to 14. With an
			// empty list no range is formatted.
			if (details.Count == 0)
			{
				return;
			}
			ExcelRange excelRange = wSheet.Cells[partData.Key, ConvertProcess.ToInt(mapHeader.First<DictonaryWriteExcel>().cellEpplus), partData.Key + details.Count - 1, ConvertProcess.ToInt(mapHeader.Last<DictonaryWriteExcel>().cellEpplus)];
			// BorderAround draws the outer edge. Setting Bottom and Left on the range applies to
			// every cell, which adds the inner grid lines.
			excelRange.Style.Border.BorderAround(ExcelBorderStyle.Thin);
			excelRange.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
			excelRange.Style.Border.Left.Style = ExcelBorderStyle.Thin;
			excelRange.Style.WrapText = true;
			excelRange.Style.Numberformat.Format = res.GetString("MMO Entwicklungssysteme Gesellschaft!kn}}<21024");
		}

		/// <summary>
		/// Generic form: the template enum selects the column map and start rows (GetTemplate), any
		/// data conversion, and which header and master cells get filled. Rows are then written for
		/// each start row the template registered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Write_Excel_HSG<Master, Detail>(string FileOutput, TemplateExcel enumTemplate, List<Detail> dt, Master ms, CommonDVi _commonDvi)
		{
			string result;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo(res.GetString("Development Ways!MA&129428"));
				string description = EnumHelper.GetDescription<TemplateExcel>(enumTemplate);
				string text = DateTime.Now.ToString(res.GetString("Mifix Components!T}?_63713"));
				string text2 = Application.StartupPath + res.GetString("Construction Pack!7bn_849833") + text + res.GetString("Datatec!}Z&\"311587");
				string text3 = text2 + FileOutput + res.GetString("Fonarow Management!;czq894902");
				if (!Directory.Exists(Path.GetDirectoryName(text3)))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(text3));
				}
				FormatProcess.SaveFileEmbedded(description, text3, "", res.GetString("Franklin Consulting!\\ZZy205905"));
				if (File.Exists(text3))
				{
					// Passed by ref to GetTemplate, which may change it.
					int eRowPlusExcel = 1;
					Dictionary<int, string[]> dictionary = new Dictionary<int, string[]>();
					List<DictonaryWriteExcel> mapHeader = ExcelExporter.GetTemplate(enumTemplate, dictionary, ref eRowPlusExcel);
					// Converts the detail items in place before any cell is written.
					dt.ConverDataFormat<Detail>(enumTemplate);
					FileInfo fileInfo = new FileInfo(text3);
					using (ExcelPackage excelPackage = new ExcelPackage(fileInfo))
					{
						ExcelWorksheet excelWorksheet;
						try
						{
							excelWorksheet = excelPackage.Workbook.Worksheets[1];
						}
						catch (Exception)
						{
							excelWorksheet = excelPackage.Workbook.Worksheets[1];
						}
						// Header cells are skipped without unit data. FillMasterInfo below still
						// receives _commonDvi, which can be null there.
						if (_commonDvi != null)
						{
							excelWorksheet.FillCommonInfo(enumTemplate, _commonDvi);
						}
						// For a value-type Master this test is always true.
						if (ms != null)
						{
							excelWorksheet.FillMasterInfo<Master>(enumTemplate, _commonDvi, ms);
						}
						foreach (KeyValuePair<int, string[]> current in dictionary)
						{
							ExcelExporter.Write_Excel_Part<Detail>(dt, current, mapHeader, excelWorksheet);
						}
						excelPackage.Save();
						result = fileInfo.FullName;
					}
				}
				else
				{
					result = "";
				}
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception, false, "");
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Routes to the header filler for three templates. Any other template leaves the sheet
		/// untouched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FillCommonInfo(this ExcelWorksheet wSheet, TemplateExcel enumTemplate, CommonDVi _commonDvi)
		{
			switch (enumTemplate)
			{
			case TemplateExcel.HSG_01A_DSNS:
				wSheet.FillCommonInfo_HSG_01A_DSNS(_commonDvi);
				return;
			case TemplateExcel.HSG_02A:
				wSheet.FillCommonInfo_HSG_02A(_commonDvi);
				return;
			case TemplateExcel.HSG_02_DS:
				wSheet.FillCommonInfo_HSG_02_DS(_commonDvi);
				return;
			}
		}

		/// <summary>
		/// Only two templates carry master data. For HSG_02_DS and the rest nothing is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FillMasterInfo<MS>(this ExcelWorksheet wSheet, TemplateExcel enumTemplate, CommonDVi _commonDvi, MS ms)
		{
			switch (enumTemplate)
			{
			case TemplateExcel.HSG_01A_DSNS:
				wSheet.FillMasterInfo_HSG_01A_DSNS<MS>(_commonDvi, ms);
				return;
			case TemplateExcel.HSG_02A:
				wSheet.FillMasterInfo_HSG_02A<MS>(_commonDvi, ms);
				return;
			}
		}

		/// <summary>
		/// Each SetTemplate method fills regPart with start rows and returns the column map. For
		/// any other template the result is null and regPart and indexRow are left as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<DictonaryWriteExcel> GetTemplate(TemplateExcel enumTemplate, Dictionary<int, string[]> regPart, ref int indexRow)
		{
			List<DictonaryWriteExcel> result = null;
			switch (enumTemplate)
			{
			case TemplateExcel.HSG_01A_DSNS:
				result = ExcelExporter.SetTemplate_HSG_01A_DSNS(regPart, ref indexRow);
				break;
			case TemplateExcel.HSG_02A:
				result = ExcelExporter.SetTemplate_HSG_02(regPart, ref indexRow);
				break;
			case TemplateExcel.HSG_02_DS:
				result = ExcelExporter.SetTemplate_HSG_02_DS(regPart, ref indexRow);
				break;
			}
			return result;
		}

		/// <summary>
		/// Only HSG_02_DS needs conversion. Other templates leave the list unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ConverDataFormat<T>(this List<T> dt, TemplateExcel enumTemplate)
		{
			switch (enumTemplate)
			{
			case TemplateExcel.HSG_02_DS:
				ExcelExporter.ConverData_HSG_02_DS<T>(dt);
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ConverData_HSG_02_DS<T>(List<T> dt)
		{
			// The type test keeps other detail types out. For those nothing happens.
			if (dt is List<hsg_02_DS>)
			{
				List<hsg_02_DS> list = dt as List<hsg_02_DS>;
				if (list != null)
				{
					foreach (hsg_02_DS current in list)
					{
						// NgaySinh is replaced by the text ToStringByCCNS2 builds from the stored
						// value and the item's CCNS taken as an int. Running it twice on the same
						// list would feed already-converted text back in.
						current.NgaySinh = ConvertProcess.ToStringByCCNS2(current.NgaySinh, ConvertProcess.ToInt(current.CCNS));
					}
				}
			}
		}

		/// <summary>
		/// The unit name, code and address go into A1 to A3 through resource formats, the
		/// place/date text from GetAddressDateTime into C15, and the signers into A21 and C21. This
		/// layout differs from the HSG_02_DS one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FillCommonInfo_HSG_01A_DSNS(this ExcelWorksheet wSheet, CommonDVi _commonDvi)
		{
			wSheet.Cells[1, 1].Value = string.Format(res.GetString("Pro Alias!0kh721675"), _commonDvi.TenDonVi);
			wSheet.Cells[2, 1].Value = string.Format(res.GetString("Kleor!n8_88627"), _commonDvi.MaDonVi);
			wSheet.Cells[3, 1].Value = string.Format(res.GetString("Romans!6bC_33784"), _commonDvi.DiaChi);
			string addressDateTime = ExcelExporter.GetAddressDateTime(_commonDvi);
			wSheet.Cells[15, 3].Value = addressDateTime;
			wSheet.Cells[21, 1].Value = ThongTinCongTy.NguoiKeKhai;
			wSheet.Cells[21, 3].Value = ThongTinCongTy.NguoiKyToKhai;
		}
	}
}
