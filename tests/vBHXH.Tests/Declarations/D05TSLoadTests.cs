/*
 * Tests for the 600 screen's D05-TS form: loading a filled copy of the "File mẫu" workbook with
 * F8, keeping tick columns through a reopen, saving a row exported to TK1-TS together with its
 * household appendix, and typing into grid cells. Each test opens a period's screen through Open,
 * works on the grid returned by Grid, and saves with ClickF5. It then checks the result either
 * through Ihs_D05TS_595_dtService or by reopening the screen. FrmReadExcel and the appendix dialog
 * are modal, so a timer started before the call that shows them fills them in. Load is internal so
 * other test classes of the assembly can drive F8 the same way.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>600's D05-TS: its "File mẫu" workbook filled and loaded by the screen's F8; a row's ticks through a reopen.</summary>
    [Collection("data")]
    public class D05TSLoadTests : IDisposable
    {
        /// <summary>
        /// Host window for the opened screens, and the collected dialog texts used as failure
        /// messages and checked for error boxes.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();

        public D05TSLoadTests()
        {
            DataFixture.Init();
            DangNhap.TaiKhoanId = 1;
            // Runs before every test. Only the company fields these tests need are filled in.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVD05X", MaDonVi = "TA0159", GoiSanPham = 50 };
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>The period's 600 screen with D05-TS ticked and its tab active.</summary>
        private _600_BaoTang Open(kykekhai kk)
        {
            // Same steps as in the copy tests: load, wait until enabled, tick D05-TS, wait again,
            // then select its tab.
            var screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(screen);
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_d05ts595"));
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab =
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_D05TS_595").Tab;
            return screen;
        }

        /// <summary>
        /// Reaches the grid through the D05-TS form's private field on the screen.
        /// </summary>
        private static UltraGrid Grid(_600_BaoTang screen) =>
            DeclarationScreenTests.Field<UltraGrid>(DeclarationScreenTests.Field<vBHXH.FrmUserControl.D05TS_595>(screen, "_usercontrol_D05TS_595"), "ugDanhSach");

        /// <summary>The people's rows (Tăng lao động): name, BHXH number, born, amount, total and whether saved.</summary>
        private static string[] People(_600_BaoTang screen) =>
            Grid(screen).Rows.Where(r => (int)r.Cells["STT"].Value == 111 && r.Cells["HoTen"].Text != "")
                .Select(r => string.Join("|", r.Cells["HoTen"].Text, r.Cells["MasoBHXH"].Text, ((DateTime)r.Cells["NgaySinh"].Value).ToString("dd/MM/yyyy"),
                    Convert.ToDecimal(r.Cells["MucTien"].Value).ToString("0"), Convert.ToDecimal(r.Cells["Tongtien"].Value).ToString("0"), (int)r.Cells["ID"].Value > 0 ? "saved" : "new"))
                .OrderBy(x => x, StringComparer.Ordinal).ToArray();

        [Fact]
        public void The_template_filled_with_two_people_is_loaded_by_F8_in_place_of_the_rows_or_beside_them()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = Open(kk);
            // One person is typed and saved first, so the test can show that option 0 drops this
            // row while option 1 keeps saved rows.
            var old = Grid(screen).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            old.Cells["HoTen"].Value = "Nguyễn Văn Cũ"; old.Cells["MasoBHXH"].Value = "0101234800"; old.Cells["Tuthang"].Value = "12/2026"; old.Cells["Sothang"].Value = 12;
            old.Cells["PA"].Value = "TM"; old.Cells["Phuongthuc"].Value = "1"; old.Cells["MucTien"].Value = 1500000m; old.Cells["Tongtien"].Value = 3960000m; old.Cells["TienTudong"].Value = "3960000";
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // "File mẫu"'s template as FileMau looks it up, two people under its "Tăng lao động" row, saved as .xlsm.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "d05-" + Guid.NewGuid().ToString("N") + ".xlsm");
            using (var stream = typeof(DangNhap).Assembly.GetManifestResourceStream("vBHXH.Template.D05TS_595.xlsx"))
            using (var book = new OfficeOpenXml.ExcelPackage(stream))
            {
                var sheet = book.Workbook.Worksheets[1];
                // Maps each header text in row 6 to its column number, so later cells are found by
                // header. ToDictionary throws if two header cells have the same text.
                var at = Enumerable.Range(1, sheet.Dimension.End.Column).ToDictionary(c => sheet.Cells[6, c].Text);
                Assert.Equal("Tăng lao động", sheet.Cells[7, at["Họ và tên (2)"]].Text);
                // Two blank rows are inserted right under the "Tăng lao động" row in row 7,
                // pushing the later sections down.
                sheet.InsertRow(8, 2);
                // Each entry reads header|first person|second person. The values are written as
                // text, so the load has to parse dates, months and amounts itself.
                foreach (var p in new[] { "Họ và tên (2)|Trần Thị Hoa|Lê Văn Bình", "Mã số BHXH (3)|0101234801|0101234802", "Ngày sinh (27)|15/03/1985|20/07/1992",
                    "Số tháng (4)|12|6", "Tháng (5)|12/2026|12/2026", "PA (18)|TM|TM", "PT đóng (19)|1|1", "Mức tiền (13)|1500000|2000000" }.Select(x => x.Split('|')))
                {
                    sheet.Cells[8, at[p[0]]].Value = p[1];
                    sheet.Cells[9, at[p[0]]].Value = p[2];
                }
                book.SaveAs(new System.IO.FileInfo(file));
            }

            Load(screen, file, 0);
            // The sheet gives no total, yet the expected totals equal amount × 0.22 × months:
            // 2,000,000 × 0.22 × 6 = 2,640,000 and 1,500,000 × 0.22 × 12 = 3,960,000. With option
            // 0, the saved row typed before is gone.
            Assert.Equal(new[] { "Lê Văn Bình|0101234802|20/07/1992|2000000|2640000|new", "Trần Thị Hoa|0101234801|15/03/1985|1500000|3960000|new" }, People(screen));
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // After saving, exactly the two loaded people are stored for the period.
            Assert.Equal(new[] { "Lê Văn Bình", "Trần Thị Hoa" }, IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Where(r => r.STT == 111 && r.HoTen != null).Select(r => r.HoTen).OrderBy(n => n, StringComparer.Ordinal));

            // Reopened, then loaded again keeping the saved rows: the saved two and the loaded two.
            var again = Open(kk);
            Assert.Equal(new[] { "Lê Văn Bình|0101234802|20/07/1992|2000000|2640000|saved", "Trần Thị Hoa|0101234801|15/03/1985|1500000|3960000|saved" }, People(again));
            // Option 1 keeps the two rows already saved and adds the two loaded ones as new rows,
            // so each person appears twice.
            Load(again, file, 1);
            Assert.Equal(new[] { "Lê Văn Bình|0101234802|20/07/1992|2000000|2640000|new", "Lê Văn Bình|0101234802|20/07/1992|2000000|2640000|saved",
                "Trần Thị Hoa|0101234801|15/03/1985|1500000|3960000|new", "Trần Thị Hoa|0101234801|15/03/1985|1500000|3960000|saved" }, People(again));
            // A failing load shows a dialog containing "lỗi hệ thống". This checks that no such
            // box appeared during either load.
            Assert.DoesNotContain(screens.Dialogs.Texts, t => t.Contains("lỗi hệ thống"));
            // Saved: the four people, and each section row once.
            Assert.True(again.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var saved = IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID);
            Assert.Equal(4, saved.Count(r => r.STT == 111 && r.HoTen != null));
            // The sections were present both in the saved rows and in the loaded sheet, yet rows
            // 100 and 110 are stored once each.
            Assert.Equal(new[] { "Tăng", "Tăng lao động" }, saved.Where(r => r.STT == 100 || r.STT == 110).Select(r => r.HoTen));
            System.IO.File.Delete(file);
        }

        [Fact]
        public void A_rows_ticks_are_shown_as_saved_when_reopened_and_kept_by_the_next_save()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = Open(kk);
            var row = Grid(screen).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["HoTen"].Value = "Nguyễn Văn Cũ"; row.Cells["MasoBHXH"].Value = "0101234800"; row.Cells["Tuthang"].Value = "12/2026"; row.Cells["Sothang"].Value = 12;
            row.Cells["PA"].Value = "TM"; row.Cells["Phuongthuc"].Value = "1"; row.Cells["MucTien"].Value = 1500000m; row.Cells["Tongtien"].Value = 3960000m; row.Cells["TienTudong"].Value = "3960000";
            // The three tick columns are set on the same row before it is saved.
            row.Cells["DaCoSo"].Value = true; row.Cells["CheckChuHo"].Value = true; row.Cells["XuatTK01"].Value = true;
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // Reopened: the three ticked; saved again, the stored row keeps them.
            var again = Open(kk);
            row = Grid(again).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            // The values are boxed bools compared with object.Equals, so each must be true and not
            // a string.
            Assert.Equal(new object[] { true, true, true }, new[] { "DaCoSo", "CheckChuHo", "XuatTK01" }.Select(c => row.Cells[c].Value));
            Assert.True(again.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var saved = IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Single(r => r.STT == 111);
            // The stored entity holds these ticks as the strings "True".
            Assert.Equal(new[] { "True", "True", "True" }, new[] { saved.DaCoSo, saved.CheckChuHo, saved.XuatTK01 });
        }

        [Fact]
        public void A_row_exported_to_TK1_TS_is_saved_with_the_household_of_its_appendix_once_a_member_is_the_head()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = Open(kk);
            // The TK1-TS appendix form is ticked as well, which is what makes XuatTK01 rows need a
            // household appendix on save.
            DeclarationScreenTests.Field<_600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_tk01ts_d05595"));
            var row = Grid(screen).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            // The string is split into pairs by index / 2. Each group's first item is the column
            // and its last item is the value, so "HoTen|X|Tuthang|12/2026" gives HoTen = X and
            // Tuthang = 12/2026.
            foreach (var c in "HoTen|Võ Thị Không Sổ|Tuthang|12/2026|Sothang|12|PA|TM|Phuongthuc|1|MucTien|1500000|Tongtien|3960000|TienTudong|3960000|GioiTinh|1|QuocTich|VN|DanToc|01|MaTinh_KS|01|MaHuyen_KS|002|MaTinh_NN|01|MaHuyen_NN|001|DiaChi_NN|1 Tràng Tiền".Split('|').Select((v, i) => new { v, i }).GroupBy(x => x.i / 2))
                row.Cells[c.First().v].Value = c.Last().v;
            row.Cells["XuatTK01"].Value = true; row.Cells["NgaySinh"].Value = new DateTime(1995, 2, 3);
            // Its Phụ lục: the head, the household and two members, none related as "Chủ sổ".
            Appendix(screen, row, f =>
            {
                DeclarationScreenTests.Field<UltraTextEditor>(f, "txtHoTenChuHo").Text = "Võ Văn Chủ";
                DeclarationScreenTests.Field<UltraComboEditor>(f, "cbbTinh").Value = "01";
                DeclarationScreenTests.Field<UltraComboEditor>(f, "cbbHuyen").Value = "001";
                foreach (var m in new[] { "Võ Văn Chủ", "Võ Thị Em" }) DeclarationScreenTests.Field<DataTable>(f, "_dtThanhVien").Rows.Add(null, m, "01/01/1970", "CD", "Nam", "Con");
            });
            // The save is refused, and the reason is left as an error on the row's DaCoPhuLuc
            // column of the bound table, not only in a dialog.
            Assert.False(screen.ClickF5());
            var table = DeclarationScreenTests.Table(DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595"), "ugDanhSach");
            Assert.Equal("Danh sách thành viên hộ gia đình chưa có chủ hộ", table.Rows.Cast<DataRow>().Single(r => r["HoTen"] as string == "Võ Thị Không Sổ").GetColumnError("DaCoPhuLuc"));

            // The head's relation written "Chủ sổ": saved, both members under the row.
            Appendix(screen, row, f => DeclarationScreenTests.Field<DataTable>(f, "_dtThanhVien").Rows.Cast<DataRow>().First(r => (string)r["HoTen"] == "Võ Văn Chủ")["MaMQH"] = "Chủ sổ");
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var saved = IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Single(r => r.HoTen == "Võ Thị Không Sổ");
            // The members are stored for the period and linked to the row through its ID_TK01,
            // with their relations kept.
            Assert.Equal(new[] { "Võ Thị Em|Con", "Võ Văn Chủ|Chủ sổ" }, IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID)
                .Where(m => m.Id_TK01 == saved.ID_TK01).Select(m => m.HoTen + "|" + m.MoiQuanHe).OrderBy(x => x, StringComparer.Ordinal));
        }

        /// <summary>A click on the row's Phụ lục: in the household dialog it opens, what the test does, then Ghi.</summary>
        private static void Appendix(_600_BaoTang screen, UltraGridRow row, Action<Form> work) =>
            TK01SignSendTests.Appendix(DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595"), row, f => { work(f); return "Ghi"; });

        /// <summary>The screen's F8 on the open tab (D05-TS, TK01-TS): the file picked in its dialog, the option (0 "Thêm mới", 1 "Tiếp tục cập nhật") ticked, "Lưu".</summary>
        internal static void Load(_600_BaoTang screen, string file, int option)
        {
            // F8 shows FrmReadExcel, which does not return while open, so the timer that fills it
            // is started before the key is sent.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmReadExcel>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is stopped on the first visible dialog, so the dialog is filled and
                // submitted only once.
                answer.Stop();
                // The file path is set in both the private field and the text box, because no file
                // picker is opened.
                typeof(FrmReadExcel).GetField("_fileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, file);
                DeclarationScreenTests.Field<Control>(f, "txtTenFile").Text = file;
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "ultraOptionSet2").CheckedIndex = option;
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(DeclarationScreenTests.Field<Control>(f, "btnLoadData"), new object[] { EventArgs.Empty });
            };
            answer.Start();
            // The key goes through the screen's protected ProcessCmdKey by reflection with an
            // empty Message, the way F8 pressed on the screen would arrive.
            typeof(_600_BaoTang).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { new Message(), Keys.F8 });
            answer.Dispose();
            DeclarationScreenTests.Pump(() => true);
        }

        [Fact]
        public void A_month_and_year_typed_into_a_rows_Tu_thang_is_kept_with_no_error_box()
        {
            var screen = Open(DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595")));
            var row = Grid(screen).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            // The grid is also a DataGridView, which lets a real cell edit be driven: set the
            // current cell, begin the edit, type into the editing control, then move away.
            var view = (DataGridView)Grid(screen);

            view.CurrentCell = view.Rows[row.Index].Cells["Tuthang"];
            view.BeginEdit(false);
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
            view.EditingControl.Text = "3/2027";
            // Moving the current cell to Sothang ends the edit and commits the typed "3/2027",
            // which is expected back as "03/2027" with no dialog shown.
            view.CurrentCell = view.Rows[row.Index].Cells["Sothang"];
            DeclarationScreenTests.Pump(() => true);

            Assert.Equal("03/2027", row.Cells["Tuthang"].Value);
            Assert.Empty(screens.Dialogs.Texts);
        }

        [Fact]
        public void A_person_on_the_last_row_of_the_sheet_is_loaded_by_F8()
        {
            var screen = Open(DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595")));
            // "File mẫu"'s template, its last section row (Giảm mức đóng, 220) followed by one person, the sheet's last row.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "d05-" + Guid.NewGuid().ToString("N") + ".xlsm");
            using (var stream = typeof(DangNhap).Assembly.GetManifestResourceStream("vBHXH.Template.D05TS_595.xlsx"))
            using (var book = new OfficeOpenXml.ExcelPackage(stream))
            {
                var sheet = book.Workbook.Worksheets[1];
                var at = Enumerable.Range(1, sheet.Dimension.End.Column).ToDictionary(c => sheet.Cells[6, c].Text);
                // The template's last row is the "Giảm mức đóng" section, so the person is written
                // one row past the sheet's current end.
                int last = sheet.Dimension.End.Row;
                Assert.Equal("Giảm mức đóng", sheet.Cells[last, at["Họ và tên (2)"]].Text);
                foreach (var p in new[] { "Họ và tên (2)|Phạm Văn Cuối", "Mã số BHXH (3)|0101234803", "Ngày sinh (27)|01/02/1980", "Số tháng (4)|12",
                    "Tháng (5)|12/2026", "PA (18)|TM", "PT đóng (19)|1", "Mức tiền (13)|1500000" }.Select(x => x.Split('|')))
                    sheet.Cells[last + 1, at[p[0]]].Value = p[1];
                book.SaveAs(new System.IO.FileInfo(file));
            }

            Load(screen, file, 0);
            System.IO.File.Delete(file);
            // The person must be loaded into the section's rows of STT 221, which shows the
            // sheet's final row is not skipped.
            Assert.Equal(new[] { "Phạm Văn Cuối" }, Grid(screen).Rows.Where(r => (int)r.Cells["STT"].Value == 221 && r.Cells["HoTen"].Text != "").Select(r => r.Cells["HoTen"].Text));
        }

        [Fact]
        public void A_local_support_rate_typed_on_a_row_of_12_months_stays_beside_the_amount_it_fills_in()
        {
            var screen = Open(DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595")));
            // 1,500,000 is the base that the support amount is computed from.
            DeclarationScreenTests.Field<UltraNumericEditor>(DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595"), "txtMucChuanNgheo").Value = 1500000;
            var row = Grid(screen).Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["Sothang"].Value = 12;
            // The rate is typed as the string "30". The assertion checks that it stays exactly
            // that and is not replaced by the amount.
            row.Cells["TyLeNSDP"].Value = "30";

            // 1,500,000 × 30% × 0.22 × 12 months.
            Assert.Equal(new object[] { "30", 1188000m }, new object[] { row.Cells["TyLeNSDP"].Value, decimal.Round(Convert.ToDecimal(row.Cells["TienNSDP"].Value)) });
        }
    }
}
