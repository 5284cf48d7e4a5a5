/*
 * Tests that the 600 screen's copy dialog moves one period's rows into another period of the same
 * month, for two of its forms. Each test creates two periods of 12/2026 under a company id of its
 * own with Periods. It fills and saves period 1 with F5, then opens period 2 and answers
 * FrmCopyData through Copy. Results are read from the grid and from the services after a save.
 * Period 1's stored rows are snapshotted first and compared at the end, to show the copy leaves
 * the source untouched. The "data" collection stops xUnit from running these tests in parallel
 * with other tests that change the same static login state in DangNhap.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using Xunit;
using S = vBHXH.Tests.Declarations.DeclarationScreenTests;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// 600's "Sao chép" (F7, or the form's own button): in FrmCopyData the user picks Đợt 1 of 12/2026 and a mode, and the
    /// open period's form takes period 1's rows, beside its own ("Nối thêm dữ liệu mới") or in their place ("Thay thế").
    /// </summary>
    [Collection("data")]
    public class Copy600Tests : IDisposable
    {
        /// <summary>
        /// Passed straight to CheckedIndex of the dialog's option set. The assertions show index 0
        /// puts the source rows in place of period 2's rows and index 1 keeps period 2's rows
        /// beside the copied ones.
        /// </summary>
        private const int Replace = 0, Append = 1;
        /// <summary>
        /// Holds the window every opened screen is added to and the texts of the dialogs shown.
        /// Each failing F5 assertion prints those texts as its message.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();

        public Copy600Tests()
        {
            // xUnit builds a new instance for each test, so this setup, and Dispose below, run
            // around every test. Account 1 is also the TaiKhoanId that Periods gives period 2.
            DataFixture.Init();
            S.Places();
            DangNhap.TaiKhoanId = 1;
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>Period 1 and period 2 of 12/2026 of a company of the test's own (its package takes the staff D05-TS adds).</summary>
        private static kykekhai[] Periods(string company)
        {
            // The login's company is set before either period is created, and period 2 is stamped
            // with the same id. Each test passes its own id, so saved staff and periods from one
            // test do not show up in another.
            DangNhap.IDCongTy = company;
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 10, ThanhPhoId = "01", MaCoQuan = "01001" };
            var first = S.Period(6001, S.Res("tokhai_tk01ts595"));
            // Period 2 shares month, year and type 6001 with period 1 and differs only in Dot.
            // This is what lets the copy dialog offer Đợt 1 of month 12 as its source.
            var second = new kykekhai { Dot = 2, Thang = 12, Nam = 2026, Loai = 6001, CongTyId = company, TaiKhoanId = 1, Ten = "test" };
            // The id comes back from Add_KyKeKhai and must be set before Open is called, because
            // the services later look the period's rows up by this id.
            second.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(second);
            return new[] { first, second };
        }

        /// <summary>The period's 600 screen, the form ticked in its list and its tab shown; the form.</summary>
        private T Open<T>(kykekhai kk, string key, string tab, out _600_BaoTang screen) where T : Control
        {
            // The screen is added to the host window before loading, and the pump waits on
            // Enabled, so every step after it finds the screen loaded.
            var s = screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(s);
            s.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            S.Pump(() => s.Enabled);
            // The form has to be ticked in the screen's list, followed by another wait on Enabled,
            // before its tab page is selected.
            S.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(s, "_usercontrolDs").ChangCheckHoSo(true, S.Res(key));
            S.Pump(() => s.Enabled);
            S.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(s, "uTab").SelectedTab = S.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(s, tab).Tab;
            // The form's field name is built from the tab name without its four-character "tab_"
            // prefix, so "tab_TK01TS_595" gives "_usercontrol_TK01TS_595".
            return S.Field<T>(s, "_usercontrol_" + tab.Substring(4));
        }

        /// <summary>The form's "Sao chép" pressed; in FrmCopyData Đợt 1 of month 12 picked, the mode ticked and "Chấp nhận" pressed.</summary>
        private static void Copy(Control form, int mode)
        {
            // The "Sao chép" click shows FrmCopyData and does not return while it is open. A
            // WinForms timer keeps ticking inside that dialog's message loop, so it is started
            // before the click and fills the dialog from there.
            var answer = new Timer { Interval = 100 };
            FrmCopyData answered = null;
            answer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Still open after "Chấp nhận" (refused): closed, so that the test goes on to fail.
                if (f == answered) { f.Close(); return; }
                // Remembered so that a later tick which finds the same dialog still visible knows
                // "Chấp nhận" was refused.
                answered = f;
                // The month is picked before the Đợt, and together they choose the source period,
                // here period 1 of 12/2026.
                S.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbThang").Value = 12;
                S.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbDot").Value = 1;
                S.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "ultraOptionSet1").CheckedIndex = mode;
                // Accepting closes the dialog on success, which lets the click on btnSaoChep
                // return and the timer be disposed.
                Click(S.Field<Control>(f, "btnChapNhan"));
            };
            answer.Start();
            Click(S.Field<Control>(form, "btnSaoChep"));
            answer.Dispose();
        }

        private static void Click(Control button)
        {
            // Calls the protected Control.OnClick by reflection. This raises the button's Click
            // handlers the way a press would, with no mouse input or focus needed.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>A TK01-TS person as the user picks its fields from the grid's lists: gender, places, hospital.</summary>
        private static void Person(DataTable t, Infragistics.Win.UltraWinGrid.UltraGrid grid, string name, string so, string gender)
        {
            // The row goes straight into the grid's bound table. Every column the assertions read
            // later is filled, so the copied and saved row can be checked field by field.
            var r = t.NewRow(); r["Id"] = 0; r["HoTen"] = name; r["MaSoBHXH"] = so; r["NgaySinh"] = new DateTime(1990, 5, 1); r["CCNS"] = "CD";
            // The stored gender is whatever data value the GioiTinh column's value list gives to
            // the display text. Single throws if that text is missing or listed twice, so a
            // changed list fails here instead of in an assertion.
            r["GioiTinh"] = ((Infragistics.Win.ValueList)grid.DisplayLayout.Bands[0].Columns["GioiTinh"].ValueList).ValueListItems.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DisplayText == gender).DataValue;
            r["QuocTich"] = "VN"; r["DanToc"] = "01"; r["MaTinh_KS"] = "T9"; r["MaHuyen_KS"] = "H9"; r["MaXa_KS"] = "X9";
            // Ma_BV is given as code and name joined by "_", as the grid's list shows it. The
            // final assertion expects only the code part to be stored.
            r["MaTinh_NN"] = "T9"; r["MaHuyen_NN"] = "H9"; r["MaXa_NN"] = "X9"; r["DiaChi_NN"] = "1 Tràng Tiền"; r["MaTinh_BV"] = "01"; r["Ma_BV"] = "01929_Bệnh viện Bạch Mai";
            t.Rows.Add(r);
        }

        [Fact]
        public void TK01_TS_of_period_1_copied_by_F7_goes_beside_a_typed_row_then_in_place_of_the_rows_with_each_persons_gender_places_and_hospital()
        {
            var kk = Periods("DVCPTK");
            var srv = IoC.Resolve<Ihs_TK01TS_595_dtService>();
            var tk01 = Open<vBHXH.FrmUserControl.TK01_TS_595>(kk[0], "tokhai_tk01ts595", "tab_TK01TS_595", out var screen);
            var grid = S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            Person(S.Table(tk01, "ugDanhSach"), grid, "Nguyễn Văn An", "0101234567", "Nam");
            Person(S.Table(tk01, "ugDanhSach"), grid, "Trần Thị Bình", "0101234568", "Nữ");
            // F5 saves every ticked form. If it returns false, the dialog texts become the failure
            // message.
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Rows are reduced to id, name and gender, then sorted, so the final comparison
            // catches any change to period 1, including new ids.
            var source = srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk[0].ID).Select(r => r.Id + r.HoTen + r.GioiTinh).OrderBy(x => x).ToList();

            // Period 2 with a row of its own; "Nối thêm" keeps it beside the two copied.
            tk01 = Open<vBHXH.FrmUserControl.TK01_TS_595>(kk[1], "tokhai_tk01ts595", "tab_TK01TS_595", out screen);
            grid = S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            Person(S.Table(tk01, "ugDanhSach"), grid, "Lê Văn Cường", "0101234569", "Nam");
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Append, then save: the expected three names are the typed row plus the two from
            // period 1, sorted ordinally.
            Copy(tk01, Append);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            Assert.Equal(new[] { "Lê Văn Cường", "Nguyễn Văn An", "Trần Thị Bình" }, srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk[1].ID).Select(r => r.HoTen).OrderBy(n => n, StringComparer.Ordinal));

            // "Thay thế": the two of period 1 in place of period 2's rows, as the source holds them.
            Copy(tk01, Replace);
            // Read from the grid before saving. The copied row must already show the gender's
            // display text and the hospital's name, not the raw stored values.
            var bình = grid.Rows.Single(r => r.Cells["HoTen"].Text == "Trần Thị Bình");
            Assert.Equal(new[] { "Nữ", "Bệnh viện Bạch Mai" }, new[] { bình.Cells["GioiTinh"].Text, bình.Cells["Ma_BV"].Text });
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            Open<vBHXH.FrmUserControl.TK01_TS_595>(kk[1], "tokhai_tk01ts595", "tab_TK01TS_595", out screen);
            var copied = srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk[1].ID).OrderBy(r => r.HoTen, StringComparer.Ordinal).ToList();
            // Gender is stored as 1 for "Nam" and 0 for "Nữ". Ma_BV is stored as the code before
            // "_", and the period 2 row typed earlier is gone.
            Assert.Equal(new[] { "Nguyễn Văn An|1|T9|X9|01|01929", "Trần Thị Bình|0|T9|X9|01|01929" },
                copied.Select(r => string.Join("|", r.HoTen, r.GioiTinh, r.MaTinh_KS, r.MaXa_NN, r.MaTinh_BV, r.Ma_BV)));
            // Period 1 must still hold the same rows with the same ids, so the copy wrote only to
            // period 2.
            Assert.Equal(source, srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk[0].ID).Select(r => r.Id + r.HoTen + r.GioiTinh).OrderBy(x => x).ToList());
        }

        /// <summary>A D05-TS row of the participants' section, its amounts and hospital put in.</summary>
        private static void Participant(Infragistics.Win.UltraWinGrid.UltraGridRow r, string name, string so, decimal amount)
        {
            r.Cells["HoTen"].Value = name; r.Cells["MasoBHXH"].Value = so; r.Cells["Tuthang"].Value = "12/2026"; r.Cells["Sothang"].Value = 12;
            r.Cells["PA"].Value = "TM"; r.Cells["Phuongthuc"].Value = "1"; r.Cells["MucTien"].Value = amount; r.Cells["Tongtien"].Value = 3960000m;
            r.Cells["TienTudong"].Value = "3960000"; r.Cells["MaTinh_BV"].Value = "01"; r.Cells["Ma_BV"].Value = "01929_Bệnh viện Bạch Mai";
        }

        [Fact]
        public void D05_TS_of_period_1_copied_by_F7_goes_beside_a_typed_row_then_in_place_of_the_rows_with_their_amounts_and_hospital()
        {
            // Names no other test has: D05-TS's save adds its people to the staff records, which other tests pick by name.
            var kk = Periods("DVCPD5");
            var srv = IoC.Resolve<Ihs_D05TS_595_dtService>();
            var d05 = Open<vBHXH.FrmUserControl.D05TS_595>(kk[0], "tokhai_d05ts595", "tab_D05TS_595", out var screen);
            var grid = S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d05, "ugDanhSach");
            // STT 111 marks the participants' section. With its first row active, Keys_Insert adds
            // a second row of the same STT, which the next line relies on to get two rows.
            grid.ActiveRow = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            d05.Keys_Insert();
            var rows = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111).ToList();
            Participant(rows[0], "Đinh Thị Lan", "0101234610", 1500000m);
            Participant(rows[1], "Tạ Văn Hùng", "0101234611", 1800000m);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Id, name and amount of period 1 are snapshotted for the check at the end.
            var source = srv.GetAllByIDRef(kk[0].ID).Select(r => r.ID + r.HoTen + r.MucTien).OrderBy(x => x).ToList();

            // Period 2 with a row of its own; "Nối thêm" keeps it beside the two copied.
            d05 = Open<vBHXH.FrmUserControl.D05TS_595>(kk[1], "tokhai_d05ts595", "tab_D05TS_595", out screen);
            grid = S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d05, "ugDanhSach");
            Participant(grid.Rows.First(r => (int)r.Cells["STT"].Value == 111), "Hồ Văn Khải", "0101234612", 1500000m);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            Copy(d05, Append);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Ordinal order puts "Đ" (U+0110) after every ASCII letter, so "Đinh Thị Lan" comes
            // last after "Hồ" and "Tạ".
            Assert.Equal(new[] { "Hồ Văn Khải", "Tạ Văn Hùng", "Đinh Thị Lan" }, Names(srv, kk[1]));
            // After the append, the section rows 100 and 110 are still stored only once each, in
            // that order, and are not doubled by the copy.
            Assert.Equal(new[] { "Tăng", "Tăng lao động" }, srv.GetAllByIDRef(kk[1].ID).Where(r => r.STT == 100 || r.STT == 110).Select(r => r.HoTen));

            // "Thay thế": the two of period 1 in place of period 2's rows, as the source holds them.
            Copy(d05, Replace);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            d05 = Open<vBHXH.FrmUserControl.D05TS_595>(kk[1], "tokhai_d05ts595", "tab_D05TS_595", out screen);
            grid = S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d05, "ugDanhSach");
            // The rows are read from a freshly reopened screen. Empty rows of STT 111 are skipped,
            // and MucTien is compared as a value, not as display text.
            Assert.Equal(new[] { "Tạ Văn Hùng|1800000|Bệnh viện Bạch Mai", "Đinh Thị Lan|1500000|Bệnh viện Bạch Mai" },
                grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111 && r.Cells["HoTen"].Text != "").Select(r => string.Join("|", r.Cells["HoTen"].Text, r.Cells["MucTien"].Value, r.Cells["Ma_BV"].Text)).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "Tạ Văn Hùng", "Đinh Thị Lan" }, Names(srv, kk[1]));
            // The source period keeps the same ids, names and amounts.
            Assert.Equal(source, srv.GetAllByIDRef(kk[0].ID).Select(r => r.ID + r.HoTen + r.MucTien).OrderBy(x => x).ToList());
        }

        /// <summary>
        /// Stored rows of the participants' section, ignoring its empty placeholder rows, sorted
        /// ordinally so the result does not depend on the order they were saved.
        /// </summary>
        private static string[] Names(Ihs_D05TS_595_dtService srv, kykekhai kk) =>
            srv.GetAllByIDRef(kk.ID).Where(r => r.STT == 111 && !string.IsNullOrEmpty(r.HoTen)).Select(r => r.HoTen).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        [Fact]
        public void F7_with_Dot_1_picked_then_the_open_Dot_2_copies_nothing_of_Dot_1()
        {
            var kk = Periods("DVCPNO");
            var srv = IoC.Resolve<Ihs_TK01TS_595_dtService>();
            var tk01 = Open<vBHXH.FrmUserControl.TK01_TS_595>(kk[0], "tokhai_tk01ts595", "tab_TK01TS_595", out var screen);
            Person(S.Table(tk01, "ugDanhSach"), S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach"), "Nguyễn Văn An", "0101234567", "Nam");
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            tk01 = Open<vBHXH.FrmUserControl.TK01_TS_595>(kk[1], "tokhai_tk01ts595", "tab_TK01TS_595", out screen);
            Person(S.Table(tk01, "ugDanhSach"), S.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach"), "Lê Văn Cường", "0101234569", "Nam");
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // Đợt 1 of 12 picked, then Đợt 2, the period open (refused), and "Chấp nhận" pressed.
            var answer = new Timer { Interval = 100 };
            FrmCopyData answered = null;
            answer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                if (f == answered) { f.Close(); return; }
                answered = f;
                S.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbThang").Value = 12;
                S.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbDot").Value = 1;
                // Changing the Đợt from 1 to the open period's own 2 makes the dialog refuse "Chấp
                // nhận". The next tick sees the same dialog and closes it, so the click returns.
                S.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbDot").Value = 2;
                S.Field<Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "ultraOptionSet1").CheckedIndex = Append;
                Click(S.Field<Control>(f, "btnChapNhan"));
            };
            answer.Start();
            Click(S.Field<Control>(tk01, "btnSaoChep"));
            answer.Dispose();
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Only period 2's own row is stored, so the refused copy left nothing from period 1.
            Assert.Equal(new[] { "Lê Văn Cường" }, srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk[1].ID).Select(r => r.HoTen));
        }
    }
}
