/*
 * Drives the 630 screen's C70a-HD tab through its Excel load as a user would. The test saves one
 * row, rebuilds the embedded template's sheet names and two text rows in a new workbook, fills two
 * people under the captions and saves it as .xlsm. It then loads the file with each of the
 * dialog's two options and checks the grid and the saved rows. Load starts a timer before pressing
 * the load button, so the timer can fill and confirm the dialog that the press opens.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.IService;
using nhibernateHlp;
using NPOI.HSSF.UserModel;
using OfficeOpenXml;
using vBHXH.Frm;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    public partial class DeclarationScreenTests
    {
        /// <summary>
        /// 630's C70a-HD "Nạp dữ liệu" (F8) with the template its "File mẫu" writes, filled with two people and saved as
        /// .xlsm: "Thêm mới" replaces the saved row with the workbook's (CMND, dates and days too), "Tiếp tục cập nhật"
        /// keeps them beside the new.
        /// </summary>
        [Fact]
        public void C70a_HD_of_630_loads_the_template_filled_with_two_people_and_saves_their_values()
        {
            var kk = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            var c70a = Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636");
            Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(c70a, "ultraComboDinhKem").Value = "HD";
            var om = Table(c70a, "ugDanhSachOmDau");
            var old = om.NewRow();
            // The old row has its own SoBHXH and date, so the result shows whether it was replaced
            // or kept.
            old["Ma"] = "01"; old["HoTen"] = "Lê Văn Cũ"; old["SoBHXH"] = "0101234560"; old["SoCMND"] = "001090000001"; old["MaNhomHuong"] = "1";
            old["TuNgayDonViDeNghi"] = new DateTime(2026, 11, 2); old["SoNgayDonViDeNghi"] = 1; old["PhatSinh_DieuChinh"] = 1;
            om.Rows.Add(old);
            // ClickF5 saves; the failure message joins the dialog texts and the grid's row errors.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(om));

            // The template as "File mẫu" writes it, filled on its first sheet under the captions of its header row (5).
            string file = Path.Combine(Path.GetTempPath(), "c70a-" + Guid.NewGuid().ToString("N") + ".xlsm");
            HSSFWorkbook template;
            // The .xls template is read with NPOI and copied into an EPPlus package, which is what
            // writes the .xlsm file.
            using (var s = typeof(DangNhap).Assembly.GetManifestResourceStream("vBHXH.Template.HS_TRO_CAP_TU_QUY_SK_KHONG_RO_TAT_NGUYEN_TNGIA.xls"))
                template = new HSSFWorkbook(s);
            using (var book = new ExcelPackage())
            {
                for (int i = 0; i < template.NumberOfSheets; i++)
                {
                    var sheet = book.Workbook.Worksheets.Add(template.GetSheetName(i));
                    // Only rows 0 and 4 are copied, each cell's text into the same cell of the
                    // 1-based EPPlus sheet, so the captions end up in row 5.
                    foreach (var r in new[] { 0, 4 })
                        foreach (var cell in template.GetSheetAt(i).GetRow(r).Cells)
                            sheet.Cells[r + 1, cell.ColumnIndex + 1].Value = cell.StringCellValue;
                }
                var ws = book.Workbook.Worksheets["C70A_636_dt"];
                // put finds the column whose row-5 text equals the grid column's Caption within
                // columns 1 to 60; First throws when a caption is missing, so the test stops at
                // that column.
                Action<int, string, object> put = (row, column, value) =>
                    ws.Cells[row, Enumerable.Range(1, 60).First(c => ws.Cells[5, c].Text == om.Columns[column].Caption)].Value = value;
                // Each entry holds the sheet row, name, SoBHXH, CMND, date and days; rows 6 and 7
                // sit right under the caption row.
                foreach (var p in new[] { new object[] { 6, "Nguyễn Thị Hoa", "0101234567", "001190001234", "01/12/2026", 3 }, new object[] { 7, "Trần Văn Bình", "0101234568", "001090005678", "05/12/2026", 2 } })
                {
                    int r = (int)p[0];
                    put(r, "HoTen", p[1]); put(r, "SoBHXH", p[2]); put(r, "SoCMND", p[3]); put(r, "MaNhomHuong", "1");
                    put(r, "TuNgayBacSy", p[4]); put(r, "DenNgayBacSy", p[4]); put(r, "TuNgayDonViDeNghi", p[4]); put(r, "SoNgayDonViDeNghi", p[5]); put(r, "PhatSinh_DieuChinh", 1);
                }
                book.SaveAs(new FileInfo(file));
            }

            var uTab = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab");
            // The C70A-636 tab is selected so the load targets its list; option 0 replaces the
            // saved row.
            uTab.SelectedTab = uTab.Tabs["C70A-636"];
            Load(screen, file, 0);
            // Ordering by SoBHXH puts ...567 before ...568, which fixes the indexes used below.
            var rows = Table(c70a, "ugDanhSachOmDau").Rows.Cast<DataRow>().OrderBy(r => r["SoBHXH"]).ToList();
            Assert.Equal(new object[] { "Nguyễn Thị Hoa", "Trần Văn Bình" }, rows.Select(r => r["HoTen"]));
            Assert.Equal("001190001234", rows[0]["SoCMND"]);
            // "01/12/2026" is read day first, as 1 December 2026.
            Assert.Equal(new DateTime(2026, 12, 1), rows[0]["TuNgayBacSy"]);
            Assert.Equal(2, rows[1]["SoNgayDonViDeNghi"]);

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(om));
            var saved = IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk.ID).OrderBy(d => d.SoBHXH).ToList();
            Assert.Equal(new[] { "Nguyễn Thị Hoa", "Trần Văn Bình" }, saved.Select(d => d.HoTen));
            Assert.Equal("001090005678", saved[1].SoCMND);
            // After saving, the dates come back as dd/MM/yyyy strings.
            Assert.Equal("05/12/2026", saved[1].TuNgayBacSy);
            Assert.Equal("05/12/2026", saved[1].TuNgayDonViDeNghi);
            Assert.Equal(3, saved[0].SoNgayDonViDeNghi);

            Load(screen, file, 1);
            // Option 1 keeps the two saved rows and adds the file's two, which makes four.
            Assert.Equal(4, Table(c70a, "ugDanhSachOmDau").Rows.Count);
            File.Delete(file);
        }

        /// <summary>Presses the screen's "Nạp dữ liệu" and, in the load dialog, takes the file and the option and presses "Lưu".</summary>
        private static void Load(_630_OD_TS_DS screen, string file, int option)
        {
            // A Windows Forms timer ticks on the UI thread, so it still runs while the press below
            // is showing the dialog.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The timer stops only once a visible FrmReadExcel exists, so the dialog is
                    // filled exactly once.
                    var f = Application.OpenForms.OfType<FrmReadExcel>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    timer.Stop();
                    // Both the private _fileName and the text box are set, so the dialog takes the
                    // file without the browse step.
                    f.GetType().GetField("_fileName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, file);
                    Field<Control>(f, "txtTenFile").Text = file;
                    Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "ultraOptionSet2").CheckedIndex = option;
                    Field<Infragistics.Win.Misc.UltraButton>(f, "btnLoadData").PerformClick();
                };
                timer.Start();
                Field<Infragistics.Win.Misc.UltraButton>(screen, "btnNapDuLieu").PerformClick();
            }
        }
    }
}
