// Stand-in for PerpetuumSoft.Reporting's export filters: they write the plain text of a rendered
// report (see Reporting.cs) to the file named, as a PDF (iTextSharp) or a worksheet (EPPlus).
using System;
using System.ComponentModel;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using OfficeOpenXml;

namespace PerpetuumSoft.Reporting.Export
{
    public abstract class ExportFilter : System.ComponentModel.Component
    {
        /// <summary>Writes the document to file; no dialog is shown.</summary>
        public abstract void Export(DOM.Document document, string file, bool showDialog);
    }

    public class ExtraParameters
    {
    }
}

namespace PerpetuumSoft.Reporting.Export.Pdf
{
    public class PdfExportFilter : ExportFilter
    {
        public override void Export(DOM.Document document, string file, bool showDialog)
        {
            using (var stream = new FileStream(file, FileMode.Create))
            {
                var pdf = new Document(PageSize.A4);
                PdfWriter.GetInstance(pdf, stream);
                pdf.Open();
                Font font = TextFont();
                pdf.Add(new Paragraph(document.Title, font));
                foreach (string line in document.Lines)
                    pdf.Add(new Paragraph(line.Replace("\t", "    "), font));
                pdf.Close();
            }
        }

        /// <summary>A font with Vietnamese letters where the system has one.</summary>
        private static Font TextFont()
        {
            foreach (string path in new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf"), "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf" })
                if (File.Exists(path))
                    return new Font(BaseFont.CreateFont(path, BaseFont.IDENTITY_H, BaseFont.EMBEDDED), 10);
            return new Font(Font.HELVETICA, 10);
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.OpenXML
{
    public class ExcelExportFilter : ExportFilter
    {
        public ExcelExportFilter()
        {
        }

        public ExcelExportFilter(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Export never reads these settings in this stub, unlike the library, whose Excel export
        /// lays out its pages by them.
        /// </summary>
        public bool ExportInOnePage { get; set; }

        public bool ExportInLargePage { get; set; }

        public bool ExportWithoutPageDelimeters { get; set; }

        public ExtraParameters ExtraParameters { get; set; }

        /// <summary>One row a line, one cell a tab-separated value.</summary>
        public override void Export(DOM.Document document, string file, bool showDialog)
        {
            File.Delete(file);
            using (var package = new ExcelPackage(new FileInfo(file)))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Report");
                sheet.Cells[1, 1].Value = document.Title;
                for (int row = 0; row < document.Lines.Count; row++)
                {
                    string[] cells = document.Lines[row].Split('\t');
                    for (int col = 0; col < cells.Length; col++)
                        sheet.Cells[row + 2, col + 1].Value = cells[col];
                }
                package.Save();
            }
        }
    }
}
