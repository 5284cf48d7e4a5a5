/*
 * Shows the program's declaration screens in a real window on the test thread and checks forms'
 * rows against the data store through F5 save, refusal on a row check, reload, copy, Excel export
 * and F3 deletion. A test makes a period with Period and shows a screen with Open, which calls the
 * screen's LoadKyKeKhai by reflection and pumps messages until the screen is enabled. It then
 * reaches private controls through Field, Table, Set and Value, and asserts on both the grid's
 * data and the rows the services return. ScreenHost owns the window, a loading notice on this
 * thread, and a Dialogs instance that answers message boxes and records their texts for failure
 * messages. DangNhap's static company and account are set in the constructor and changed by
 * several tests. The class belongs to the data collection, so it does not run in parallel with the
 * other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// Declaration screens of procedures 600, 630 and 3968 as the main window opens them: the screen built for a period,
    /// its dossier list read from the catalogue, a form's rows saved with F5 (ClickF5) and read back.
    /// </summary>
    [Collection("data")]
    public partial class DeclarationScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own window and
        /// message-box answerer, and Dispose releases them when the test ends.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();
        private readonly Form host;
        private readonly Dialogs dialogs;

        public DeclarationScreenTests()
        {
            DataFixture.Init();
            // The test's own company; its package is the test's data (no active staff fit any package).
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTEST", MaDonVi = "TA0001", GoiSanPham = 0 };
            DangNhap.TaiKhoanId = 1;
            host = screens.Window;
            dialogs = screens.Dialogs;
        }

        /// <summary>
        /// Disposing the host closes the window, every screen a test added to it, and the notice.
        /// </summary>
        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>A period of the given type, with the test's catalogue rows (ticked) for it where the shipped catalogue has none.</summary>
        internal static kykekhai Period(int loai, params string[] keys)
        {
            // Catalogue rows are added only when the type has none at all. The first call for a
            // type decides its keys, and later calls with other keys for that type add nothing.
            var hosoSrv = IoC.Resolve<IhosoService>();
            if (!hosoSrv.GetAll_TheoLoai(loai.ToString()).Any())
            {
                int stt = 1;
                // STT and ThuTu share the counter before it is incremented, so the second key gets
                // STT "2" and ThuTu "02".
                foreach (var key in keys)
                    hosoSrv.CreateNew(new hoso { LoaiVanBan = loai.ToString(), BangDuLieu = key, Ten = key, STT = (stt).ToString(), ThuTu = (stt++).ToString("00"), LoaiHienThi = 1, SoLuong = "1", TrangThaiChon = true, Isdelete = false });
            }
            // Each call stores a new period: round 1 of December 2026 for the current company and
            // account 1. The service's return value becomes the period's ID.
            var kk = new kykekhai { Dot = 1, Thang = 12, Nam = 2026, Loai = loai, CongTyId = DangNhap.ThongTinCongTy.ID, TaiKhoanId = 1, Ten = "test" };
            kk.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk);
            return kk;
        }

        /// <summary>Shows the screen in the test's window and lets its loader threads finish.</summary>
        internal T Open<T>(T screen, kykekhai kk) where T : Control
        {
            // The screen is docked and added to the window before loading, so it already has a
            // parent when LoadKyKeKhai runs.
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            // LoadKyKeKhai is looked up by name, so any screen type with that public method and a
            // list-of-periods parameter can be opened.
            screen.GetType().GetMethod("LoadKyKeKhai").Invoke(screen, new object[] { new List<kykekhai> { kk } });
            // Waits for the screen to read as enabled again, or gives up after Pump's 20 seconds
            // without failing; the caller's asserts then show what was not loaded.
            Pump(() => screen.Enabled);
            return screen;
        }

        internal static void Pump(Func<bool> done)
        {
            // The queue is pumped at least once, then until done returns true or 20 seconds pass.
            // A timeout is not reported.
            var until = DateTime.Now.AddSeconds(20);
            do { Application.DoEvents(); Idle(20); } while (!done() && DateTime.Now < until);
            // Ten further rounds of about 10 ms each let work posted by the last step run before
            // the caller goes on.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Idle(10); }
        }

        // Waits without sleeping: ZThreadLoadingFrm.ShowForm starts another splash thread beside the test's notice
        // whenever the notice's thread reads as sleeping (WaitSleepJoin) or as a background thread.
        private static void Idle(int ms)
        {
            // Spins with Thread.Yield until the time has passed.
            var until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until) System.Threading.Thread.Yield();
        }

        internal static TField Field<TField>(object o, string name)
        {
            // Reads an instance field, public or not, declared on the object's runtime type.
            // GetField does not find private fields of base classes, and a wrong name gives null,
            // so GetValue then throws NullReferenceException.
            return (TField)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        internal static DataTable Table(object control, string grid)
        {
            // Assumes the grid is bound directly to a DataTable. The TK3-TS grid is bound to a
            // BindingList and is read through DataSource instead.
            return (DataTable)Field<Infragistics.Win.UltraWinGrid.UltraGrid>(control, grid).DataSource;
        }

        /// <summary>A text of the program's MainResource.</summary>
        internal static string Res(string name)
        {
            // Reads a static string property of the program's resource class. Tests thus use the
            // same catalogue keys and message texts as the screens, instead of copies of them.
            return (string)typeof(DangNhap).Assembly.GetType("vBHXH.MainResource").GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>The save error's text before the form name it is formatted with.</summary>
        internal static string SaveError => string.Format(Res("msgErrorGhi"), "").Trim();

        internal static string Errors(DataTable t)
        {
            // Lists every column error of every row as column=message, joined by "; ". It is empty
            // when no row carries an error, so it adds nothing to a passing assertion's message.
            return string.Join("; ", t.Rows.Cast<DataRow>().SelectMany(r => r.GetColumnsInError().Select(c => c.ColumnName + "=" + r.GetColumnError(c))));
        }

        [Fact]
        public void C70a_HD_rows_of_630_are_saved_by_F5_and_read_back_and_a_row_without_its_benefit_group_is_refused()
        {
            // Only the 630 type with the C70a key is needed; the screen loads the C70a form from
            // that catalogue row.
            var kk = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            var c70a = Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636");
            // The header asks which attachment kind goes with the claim.
            Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(c70a, "ultraComboDinhKem").Value = "HD";
            // Rows go into the grid's bound table with the columns the save and the row check
            // read.
            var om = Table(c70a, "ugDanhSachOmDau");
            var row = om.NewRow();
            row["Ma"] = "01"; row["HoTen"] = "Nguyễn Văn An"; row["SoBHXH"] = "0101234567"; row["SoCMND"] = "001090001234";
            row["MaNhomHuong"] = "1"; row["TuNgayDonViDeNghi"] = new DateTime(2026, 12, 1); row["SoNgayDonViDeNghi"] = 3;
            row["PhatSinh_DieuChinh"] = 1;
            om.Rows.Add(row);

            // Errors(om) is appended, so a refused save also shows which cells the row check
            // marked.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(om));

            // Stored rows are fetched by the period's ID, which is their IdRef.
            var saved = IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk.ID);
            Assert.Equal("Nguyễn Văn An", saved.Single().HoTen);
            // After the save, the grid holds one row read back from the store.
            Assert.Equal("Nguyễn Văn An", Table(c70a, "ugDanhSachOmDau").Rows.Cast<DataRow>().Single()["HoTen"]);
            // The row read back saves again as it was (its adjustment code stays one the row check takes).
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(om));

            // Unlike the first row, the second sets no MaNhomHuong, so that is the field the check
            // has to refuse.
            var bad = om.NewRow();
            bad["Ma"] = "01"; bad["HoTen"] = "Trần Thị Bình"; bad["SoCMND"] = "001090005678"; bad["SoBHXH"] = "0101234568";
            bad["PhatSinh_DieuChinh"] = 1; bad["TuNgayDonViDeNghi"] = new DateTime(2026, 12, 2); bad["SoNgayDonViDeNghi"] = 2;
            om.Rows.Add(bad);
            // The refused save writes nothing: a save-error box was shown and the store still
            // holds only the first row.
            Assert.False(screen.ClickF5());
            Assert.Contains(dialogs.Texts, t => t.Contains(SaveError));
            Assert.Single(IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk.ID));
        }

        /// <summary>630's C70a-HD: a number of days typed into a row's "Số ngày" shows as typed once the cell is left.</summary>
        [Fact]
        public void C70a_HD_of_630_shows_a_typed_number_of_days_as_typed()
        {
            var kk = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            var c70a = Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636");
            Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(c70a, "ultraComboDinhKem").Value = "HD";
            var om = Table(c70a, "ugDanhSachOmDau");
            var row = om.NewRow(); row["Ma"] = "01"; row["HoTen"] = "Nguyễn Văn An"; om.Rows.Add(row);
            Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab = Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_C70aHD_636").Tab;
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(c70a, "ugDanhSachOmDau");
            // The value goes through the grid's edit mode and cell editor rather than the
            // DataTable, so the cell's editing and display formatting are exercised.
            grid.ActiveCell = grid.Rows[0].Cells["SoNgayDonViDeNghi"];
            Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
            grid.EditingControl.Text = "5";
            grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // Text is what the cell shows once edit mode is left; typing 5 must show 5.
            Assert.Equal("5", grid.Rows[0].Cells["SoNgayDonViDeNghi"].Text);
        }
    }

    public partial class DeclarationScreenTests
    {
        /// <summary>The test's own province, district and commune (codes the forms check rows against).</summary>
        internal static void Places()
        {
            // The test places are inserted only when CaseClass's cached province list has no T9.
            // The catalogue code is written into every code column each entity has, for example
            // Ma, ma_tinh and MaTinh.
            if (!vBHXH.Base.CaseClass.LstTinhs.Exists(t => t.Ma == "T9"))
            {
                IoC.Resolve<Idm_tinhService>().CreateNew(new dm_tinh { Ma = "T9", ma_tinh = "T9", ten_tinh = "Tỉnh thử" });
                IoC.Resolve<Idm_huyenService>().CreateNew(new dm_huyen { Ma = "H9", ma_huyen = "H9", ma_tinh = "T9", MaTinh = "T9", ten_huyen = "Huyện thử" });
                IoC.Resolve<Idm_xaService>().CreateNew(new dm_xa { Ma = "X9", ma_xa = "X9", MaXa = "X9", ma_huyen = "H9", ma_tinh = "T9", MaTinh = "T9", Mahuyen = "H9", ten_xa = "Xã thử" });
                IoC.Resolve<Idm_benhvienService>().CreateNew(new dm_benhvien { ma_benhvien = "T9001", MA_BV = "T9001", maBV = "T9001", MATINH = "T9", tinh_tp = "T9", ten_bv = "Bệnh viện thử", ten_benhvien = "Bệnh viện thử" });
                // After the inserts, CaseClass's four cached catalogue lists are replaced with new
                // empty lists.
                vBHXH.Base.CaseClass.LstTinhs = new List<dm_tinh>();
                vBHXH.Base.CaseClass.Lstdm_huyens = new List<dm_huyen>();
                vBHXH.Base.CaseClass.Lstdm_xas = new List<dm_xa>();
                vBHXH.Base.CaseClass.Lstdm_benhviens = new List<dm_benhvien>();
            }
        }

        private static void Person(DataRow r, string name, string so)
        {
            // Fills the person columns the TK1-TS row check reads. The birth and residence places
            // both point at T9/H9/X9, so Places must have run first.
            r["HoTen"] = name; r["MaSoBHXH"] = so; r["NgaySinh"] = new DateTime(1990, 5, 1); r["GioiTinh"] = "Nam"; r["CCNS"] = "CD";
            r["QuocTich"] = "VN"; r["DanToc"] = "01"; r["MaTinh_KS"] = "T9"; r["MaHuyen_KS"] = "H9"; r["MaXa_KS"] = "X9";
            r["MaTinh_NN"] = "T9"; r["MaHuyen_NN"] = "H9"; r["MaXa_NN"] = "X9"; r["DiaChi_NN"] = "1 Tràng Tiền";
        }

        [Fact]
        public void TK1_TS_rows_of_600_are_saved_by_F5_and_read_back_and_a_row_without_its_birth_date_is_refused()
        {
            Places();
            // The TK1-TS catalogue key comes from the program's resources, as the screen reads it.
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            // The catalogue offers TK01-TS unticked: the user ticks it in the dossier list.
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_tk01ts595"));
            var tk01 = Field<vBHXH.FrmUserControl.TK01_TS_595>(screen, "_usercontrol_TK01TS_595");
            var t = Table(tk01, "ugDanhSach");
            // The row is added to the table bound to the TK1-TS grid, with Id 0.
            var row = t.NewRow(); row["Id"] = 0; Person(row, "Nguyễn Văn An", "0101234567"); t.Rows.Add(row);

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(t));

            var saved = IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID);
            Assert.Equal("Nguyễn Văn An", saved.Single().HoTen);
            Assert.Equal("Nguyễn Văn An", Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single()["HoTen"]);

            // Same columns as the valid row except NgaySinh, which is set to DBNull, so the birth
            // date is the only failing field.
            var bad = t.NewRow(); bad["Id"] = 0; Person(bad, "Trần Thị Bình", "0101234568"); bad["NgaySinh"] = DBNull.Value; t.Rows.Add(bad);
            Assert.False(screen.ClickF5());
            // The refusal names the tab that holds the error.
            var tab = Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK01TS_595").Tab.Text;
            Assert.Contains(dialogs.Texts, d => d.Contains(SaveError) && d.Contains(tab));
            // The refused save leaves exactly the one row stored earlier.
            Assert.Single(IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID));
        }
    }

    public partial class DeclarationScreenTests
    {
        /// <summary>
        /// Text editors get the value as their Text, so it must be a string or the cast throws.
        /// Every other control gets it through the Value property that Value picks.
        /// </summary>
        private static void Set(object form, string field, object value)
        {
            var c = Field<Control>(form, field);
            if (c is Infragistics.Win.UltraWinEditors.UltraTextEditor) c.Text = (string)value; else Value(c).SetValue(c, value);
        }

        private static PropertyInfo Value(Control c)
        {
            // A type that hides an inherited Value with a new one has more than one property named
            // Value. The one declared on the control's own type is taken first, otherwise the
            // first inherited one. A control with no Value at all throws at First.
            return c.GetType().GetProperties().Where(x => x.Name == "Value").OrderBy(x => x.DeclaringType == c.GetType() ? 0 : 1).First();
        }

        [Fact]
        public void M05A_HSB_of_3968_is_saved_by_F5_and_read_back_and_is_refused_without_a_name()
        {
            Places();
            // Type 30 is the 3968 letter screen; its catalogue key is the M05A-HSB resource text.
            var kk = Period(30, Res("txtM05AHSB"));
            var screen = Open(new _3968_CongVan(kk), kk);
            var m05 = Field<vBHXH.FrmUserControl.CV_3968_2021.M05A_HSB>(screen, "_usercontrol_M05A_HSB");
            // Every field the form's save check reads is filled, including the place codes from
            // Places.
            Set(m05, "cbbHovaTen", "Nguyễn Văn An"); Set(m05, "txtMaSoBHXH", "0101234567"); Set(m05, "txtCMND", "001090001234");
            Set(m05, "txtNoiCap", "Hà Nội"); Set(m05, "dtNgayCap", new DateTime(2015, 3, 2)); Set(m05, "txtNgheNghiep", "Thợ hàn");
            Set(m05, "txtDiaChi", "1 Tràng Tiền"); Set(m05, "cbbTinh", "T9"); Set(m05, "cbbHuyen", "H9"); Set(m05, "cbbXa", "X9");
            Set(m05, "cbbHinhThucNhan", "TM");

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));

            var saved = IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single();
            Assert.Equal("Nguyễn Văn An", saved.HoTen);
            // The commune set in cbbXa is stored as MaxaDss.
            Assert.Equal("X9", saved.MaxaDss);
            // After the save, the name list still holds the saved name as its value.
            Assert.Equal("Nguyễn Văn An", Value(Field<Control>(m05, "cbbHovaTen")).GetValue(Field<Control>(m05, "cbbHovaTen")));

            // An empty name makes F5 refuse, and the stored row keeps the name saved before.
            Set(m05, "cbbHovaTen", "");
            Assert.False(screen.ClickF5());
            Assert.Equal("Nguyễn Văn An", IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single().HoTen);
        }

        [Fact]
        public void A_403_period_with_the_D03_TS_DTK_ticked_shows_its_tab()
        {
            var kk = Period(4031, Res("txtD03TS_DTK"));
            // This screen is made without a period, unlike the 600, 630 and 3968 screens; Open
            // passes the period through LoadKyKeKhai.
            var screen = new _403HN_CapGiaHanTheBHYTChoHSSV();
            screen.CloseDialog += s => { }; // as the main window hooks it
            // Period inserted the D03-TS catalogue row as ticked (TrangThaiChon), and its tab must
            // show once the screen has loaded.
            Assert.True(Open(screen, kk).D03TSDTKTabPage.Tab.Visible);
        }

        [Fact]
        public void A_303_period_with_the_D01_TS_ticked_shows_its_tab()
        {
            // Type 303 with the D01-TS catalogue key.
            var kk = Period(303, Res("txtd01ts"));
            var screen = new _303_HsdcNhanThanNdl();
            screen.CloseDialog += s => { }; // as the main window hooks it
            // The tab page is private, so it is read through Field.
            Assert.True(Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(Open(screen, kk), "ultraTabPage_D01Ts").Tab.Visible);
        }
    }

    public partial class DeclarationScreenTests
    {
        [Fact]
        public void Ticking_a_636_form_in_the_630_list_shows_its_tab_and_its_C70A_column_and_unticking_hides_them()
        {
            var kk = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            var uTab = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab");
            var c70a = Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636");
            // Band 0 of the C70a grid; its BV01 column must follow the BV01 form's tick.
            var om = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(c70a, "ugDanhSachOmDau").DisplayLayout.Bands[0];
            // Opening the list unticks GKSTL-636, whose table's column names are hidden strings its
            // layout cannot find: that box comes from the opening, not from the ticks below.
            dialogs.Texts.Clear();

            // A tick shows both the BV01 tab and the BV01 column.
            screen.CheckHoSo(true, "bv01-636");
            Assert.True(uTab.Tabs["BV01-636"].Visible);
            Assert.False(om.Columns["BV01"].Hidden);

            // An untick hides both again.
            screen.CheckHoSo(false, "bv01-636");
            Assert.False(uTab.Tabs["BV01-636"].Visible);
            Assert.True(om.Columns["BV01"].Hidden);
            // Neither the tick nor the untick may raise a box containing Error.
            Assert.DoesNotContain(dialogs.Texts, t => t.Contains("Error"));
        }

        /// <summary>630's GCS: a birth certificate row saved for the period is shown, with its numbers, when its form is opened.</summary>
        [Fact]
        public void A_saved_GCS_row_of_630_is_shown_when_its_form_is_opened()
        {
            var kk = Period(6301, "c70a-636");
            // The GCS row is stored before the screen opens, with an empty int array as the second
            // argument, so the form must read it from the store when ticked.
            IoC.Resolve<Ihs_GCS_636Service>().AddUpdateDelete(new[] { new hs_GCS_636 { IdRef = kk.ID, Ma = "01", IdC70A = "C7001", IdSort = 40000002, HoTenMe = "Trần Thị Bình", NamSinh = "1991", SoConSinh = 2 } }, new int[0]);
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            var gcs = Field<vBHXH.FrmUserControl.QD_636.GCS_636>(screen, "_usercontrol_GCS_636");
            // Boxes raised while opening are cleared, so the final Empty check covers only the
            // tick.
            dialogs.Texts.Clear();

            // Ticking gcs-636 loads the GCS form and its stored rows.
            screen.CheckHoSo(true, "gcs-636");

            var row = Table(gcs, "ugDanhSach").Rows.Cast<DataRow>().Single();
            Assert.Equal("Trần Thị Bình", row["HoTenMe"]);
            // The comparison is between boxed values, so the column has to come back as an int 2,
            // not as a long or a decimal.
            Assert.Equal(2, row["SoConSinh"]);
            Assert.Empty(dialogs.Texts);
        }

        [Fact]
        public void Row_checks_mark_a_code_missing_from_the_catalogues_and_a_social_insurance_number_not_ten_digits_long()
        {
            Places();
            // The form is built on its own, without a screen; the table from GetTable is bound to
            // its grid by hand.
            var tk01 = new vBHXH.FrmUserControl.TK01_TS_595(false, false);
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            var t = tk01.GetTable();
            var ok = t.NewRow(); ok["Id"] = 0; Person(ok, "Nguyễn Văn An", "0101234567"); t.Rows.Add(ok);
            // This row has two faults: district H0 is in no catalogue, and 01012345 has 8 digits
            // instead of 10.
            var far = t.NewRow(); far["Id"] = 0; Person(far, "Trần Thị Bình", "01012345"); far["MaHuyen_KS"] = "H0"; t.Rows.Add(far);
            grid.DataSource = t;

            // The check's result is true here with the faults present; what is checked are the
            // column errors it leaves on the rows.
            Assert.True(tk01.KiemTraRong(grid));
            // The row built entirely from catalogue codes and a ten-digit number carries no
            // errors.
            Assert.Empty(ok.GetColumnsInError());
            // Ordinal sorting keeps the expected order independent of the culture.
            Assert.Equal(new[] { "MaHuyen_KS", "MaSoBHXH" }, far.GetColumnsInError().Select(c => c.ColumnName).OrderBy(n => n, StringComparer.Ordinal));
        }
    }

    public partial class DeclarationScreenTests
    {
        [Fact]
        public void TK1_TS_Excel_export_of_600_writes_the_saved_rows_into_the_template_beside_the_program()
        {
            // Export_TK01.xls is put beside the program, where the exporter looks for its template
            // according to the test's name.
            Data.DataFixture.TemplateBesideProgram("Export_TK01.xls");
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var srv = IoC.Resolve<Ihs_TK01TS_595_dtService>();
            // Two rows are stored directly through the service, with no screen. The second has an
            // empty MaTinh_NN.
            srv.AddUpdateDelete(new[] {
                new hs_TK01TS_595_dt { IdRef = kk.ID, STT = 1, HoTen = "Nguyễn Văn An", MaSoBHXH = "0101234567", NgaySinh = "01/05/1990", GioiTinh = "Nam" },
                new hs_TK01TS_595_dt { IdRef = kk.ID, STT = 2, HoTen = "Trần Thị Bình", MaSoBHXH = "0101234568", NgaySinh = "02/06/1991", GioiTinh = "Nữ", MaTinh_NN = "" } }, new int[0]);
            // The output goes to the temp folder under a fixed name and is deleted in finally,
            // even when an assertion fails.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tk01-export-test.xlsx");
            try
            {
                // The export gets the stored rows of the period and an empty list of members.
                Assert.True(vBHXH.Utils.ExcelExporter.TK01_ExportExcel(path, srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).ToList(), new List<ThanhVien_595>()));
                using (var f = System.IO.File.OpenRead(path))
                {
                    // The file is read back with NPOI's HSSF reader, first sheet.
                    var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(f).GetSheetAt(0);
                    // Data starts at zero-based sheet row 7, one sheet row per record. Cell 1
                    // holds the name and cell 5 the sex.
                    Assert.Equal("Nguyễn Văn An", sheet.GetRow(7).GetCell(1).StringCellValue);
                    Assert.Equal("Trần Thị Bình", sheet.GetRow(8).GetCell(1).StringCellValue);
                    Assert.Equal("Nữ", sheet.GetRow(8).GetCell(5).StringCellValue);
                    // Cell 13 of the second record, the one with the empty MaTinh_NN, must be
                    // Blank.
                    Assert.Equal(NPOI.SS.UserModel.CellType.Blank, sheet.GetRow(8).GetCell(13).CellType);
                }
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }
    }

    public partial class DeclarationScreenTests
    {
        [Fact]
        public void M05A_HSB_of_3968_takes_the_employee_picked_from_the_staff_records_and_saves_it_by_F5()
        {
            Places();
            // Another company's employee: the staff list of the form is every staff record.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
            {
                Ma = "M05A01", HovaTen = "Lê Văn Cường", MaSoBHXH = "0101234569", CMT = "001090009999", CongTyId = "DVM05A",
                DiaChi = "5 Hàng Bài", DiaChiTinhThanh = "T9", DiaChiQuanHuyen = "H9", DiaChiPhuongXa = "X9"
            });
            // The staff record is stored before the screen opens, so the form's staff list can
            // include it.
            var kk = Period(30, Res("txtM05AHSB"));
            var screen = Open(new _3968_CongVan(kk), kk);
            var m05 = Field<vBHXH.FrmUserControl.CV_3968_2021.M05A_HSB>(screen, "_usercontrol_M05A_HSB");
            // The user picks the employee in the name list and leaves it.
            var name = Field<Control>(m05, "cbbHovaTen");
            Set(m05, "cbbHovaTen", "Lê Văn Cường");
            // OnLeave is protected on Control, so it is invoked by reflection to raise Leave as if
            // focus had moved on from the name list.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(name, new object[] { EventArgs.Empty });
            // Leaving the name list fills the number, the identity number and the commune from the
            // picked staff record.
            Assert.Equal("0101234569", Field<Control>(m05, "txtMaSoBHXH").Text);
            Assert.Equal("001090009999", Field<Control>(m05, "txtCMND").Text);
            Assert.Equal("X9", Value(Field<Control>(m05, "cbbXa")).GetValue(Field<Control>(m05, "cbbXa")));
            // The fields a staff record does not supply are typed as the user would.
            Set(m05, "txtNgheNghiep", "Thợ hàn"); Set(m05, "dtNgayCap", new DateTime(2015, 3, 2)); Set(m05, "txtNoiCap", "Hà Nội");
            Set(m05, "cbbHinhThucNhan", "TM");

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            var saved = IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single();
            Assert.Equal("Lê Văn Cường", saved.HoTen);
            // The saved number is the one filled in from the staff record, not a typed one.
            Assert.Equal("0101234569", saved.MasoBhxh);
        }
    }

    public partial class DeclarationScreenTests
    {
        [Fact]
        public void D03_TS_of_600_opens_over_the_staff_records_and_lists_the_names_they_keep()
        {
            // An employee as the staff records keep it: the full name in HovaTen only.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = "D0301", HovaTen = "Đỗ Thị Hoa", MaSoBHXH = "0101234570", CongTyId = "DVTEST" });
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            dialogs.Texts.Clear();
            var list = Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs");
            // Ticking D03-TS in the list loads its form, and the pump lets its loading finish.
            list.ChangCheckHoSo(true, Res("tokhai_d03ts595"));
            Pump(() => screen.Enabled);

            // The load must raise no box containing Error.
            Assert.DoesNotContain(dialogs.Texts, t => t.Contains("Error"));
            var d03 = Field<vBHXH.FrmUserControl.D03TS_595>(screen, "_usercontrol_D03TS_595");
            // The HoTen column's value list is a combo bound to the staff records.
            var names = (Infragistics.Win.UltraWinGrid.UltraCombo)Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d03, "ugDanhSach").DisplayLayout.Bands[0].Columns["HoTen"].ValueList;
            // The name was stored in mixed case but must appear in the list in upper case.
            Assert.Contains(((System.Collections.IEnumerable)names.DataSource).Cast<ns_hosonhansu>(), n => n.HovaTen == "ĐỖ THỊ HOA");
        }

        /// <summary>
        /// Two employees of a company of the test's own (its package takes them), insured in Hà Nội; their codes.
        /// </summary>
        private static string[] Staff600(string a, string b)
        {
            // A fresh company ID for each call keeps these employees apart from other tests'
            // staff. The DangNhap company object is changed in place, and package 10 leaves room
            // for the two employees.
            string company = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DangNhap.ThongTinCongTy.ID = company;
            DangNhap.ThongTinCongTy.GoiSanPham = 10;
            var names = new[] { a, b };
            // Employee i gets code company+i and number "01012346" + i in two digits, so index 0
            // gives 0101234600 and index 1 gives 0101234601.
            for (int i = 0; i < 2; i++)
                IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
                {
                    Ma = company + i, HovaTen = names[i], MaSoBHXH = "01012346" + i.ToString("00"), CongTyId = company, NgaySinh = "01/02/1990",
                    GioiTinh = 1, TinhThanhNoiKCB = "01"
                });
            return new[] { company + "0", company + "1" };
        }

        /// <summary>The user picks a value in a grid cell's list and leaves the cell.</summary>
        private static void Pick(Infragistics.Win.UltraWinGrid.UltraGrid grid, Infragistics.Win.UltraWinGrid.UltraGridRow row, string column, object value)
        {
            // Sets the cell's value, then raises the grid's protected OnCellEndEdit. Column index
            // 0 is passed whatever column was set, together with the row's index.
            grid.ActiveCell = row.Cells[column];
            row.Cells[column].Value = value;
            grid.GetType().GetMethod("OnCellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
        }

        [Fact]
        public void D03_TS_of_600_saves_an_employee_picked_from_the_staff_records_and_a_typed_one_and_refuses_a_row_without_its_start_date()
        {
            var staff = Staff600("Đỗ Thị Hoa", "Vũ Văn Đông");
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_d03ts595"));
            Pump(() => screen.Enabled);
            var d03 = Field<vBHXH.FrmUserControl.D03TS_595>(screen, "_usercontrol_D03TS_595");
            // Group 4, participant TN and payer are set before any rows are filled.
            Set(d03, "ultraCBNhomDoiTuong", "4"); Set(d03, "ultraCBDoiTuong", "TN"); Set(d03, "ultraNguonDong", "Đơn vị đóng");
            Assert.DoesNotContain(dialogs.Texts, t => t.Contains("Error"));
            // The group and participant lists show names for the codes the form reads.
            Assert.Equal("Nhóm khác", Field<Control>(d03, "ultraCBNhomDoiTuong").Text);
            Assert.Equal("Thân nhân người lao động", Field<Control>(d03, "ultraCBDoiTuong").Text);
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d03, "ugDanhSach");
            // The first grid row in the STT 111 group; the loaded form must already hold one.
            var first = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            Pick(grid, first, "HoTen", staff[0]);
            // Picking staff[0] fills MaSoBHXH with that employee's number, 0101234600.
            Assert.Equal("0101234600", first.Cells["MaSoBHXH"].Value);
            grid.ActiveRow = first;
            // Keys_Insert with the first row active adds a row, which the next query expects in
            // the STT 111 group as its second member.
            d03.Keys_Insert();
            var rows = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111).ToList();
            var second = rows[1];
            second.Cells["HoTen"].Value = "Trần Thị Bình"; second.Cells["MaSoBHXH"].Value = "0101234699"; second.Cells["NgaySinh"].Value = new DateTime(1991, 3, 4);
            second.Cells["GioiTinh"].Value = 0; second.Cells["MaTinh_BV"].Value = "01";
            // Both rows get the hospital, start date, months, payment way and amount the save
            // needs.
            foreach (var r in rows)
            {
                r.Cells["Ma_BV"].Value = "01929_Bệnh viện Bạch Mai"; r.Cells["TuNgay"].Value = "01/12/2026"; r.Cells["SoThang"].Value = 12;
                r.Cells["PA"].Value = "TM"; r.Cells["TienDong"].Value = 1490000;
            }
            // Only the typed row loses its start date.
            second.Cells["TuNgay"].Value = DBNull.Value;

            Assert.False(screen.ClickF5());
            var t = Table(d03, "ugDanhSach");
            // The refusal leaves a column error on TuNgay of that row's DataRow.
            Assert.NotEqual("", ((DataRowView)second.ListObject).Row.GetColumnError("TuNgay"));
            second.Cells["TuNgay"].Value = "01/12/2026";
            // With the start date back, the same rows save.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(t));

            // Ordinal order puts T before Đ (U+0110), so the typed row comes first. The picked
            // employee is stored in upper case.
            var names = new[] { "Trần Thị Bình", "ĐỖ THỊ HOA" };
            Assert.Equal(names, IoC.Resolve<Ihs_D03TS_595_dtService>().GetAllByIDRef(kk.ID).Where(r => r.STT == 111).Select(r => r.HoTen).OrderBy(n => n, StringComparer.Ordinal));
            // A second screen on the same period shows the rows read from the store. It is also
            // added to the window and disposed with it.
            var again = Open(new _600_BaoTang(kk), kk);
            var grid2 = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(Field<vBHXH.FrmUserControl.D03TS_595>(again, "_usercontrol_D03TS_595"), "ugDanhSach");
            Assert.Equal(names, grid2.Rows.Where(r => (int)r.Cells["STT"].Value == 111).Select(r => r.Cells["HoTen"].Text).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void D05_TS_of_600_saves_an_employee_picked_from_the_staff_records_and_a_typed_one_and_refuses_a_row_without_its_amount()
        {
            var staff = Staff600("Đỗ Thị Hoa", "Vũ Văn Đông");
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_d05ts595"));
            Pump(() => screen.Enabled);
            Assert.DoesNotContain(dialogs.Texts, t => t.Contains("Error"));
            var d05 = Field<vBHXH.FrmUserControl.D05TS_595>(screen, "_usercontrol_D05TS_595");
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d05, "ugDanhSach");
            var first = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            Pick(grid, first, "HoTen", staff[0]);
            // D05-TS names its number column MasoBHXH, not MaSoBHXH as D03-TS does.
            Assert.Equal("0101234600", first.Cells["MasoBHXH"].Value);
            grid.ActiveRow = first;
            d05.Keys_Insert();
            var rows = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111).ToList();
            rows[1].Cells["HoTen"].Value = "Trần Thị Bình"; rows[1].Cells["MasoBHXH"].Value = "0101234699";
            foreach (var r in rows)
            {
                r.Cells["Tuthang"].Value = "12/2026"; r.Cells["Sothang"].Value = 12; r.Cells["PA"].Value = "TM"; r.Cells["Phuongthuc"].Value = "1";
                // Every money and period cell the D05-TS save needs is filled for both rows.
                r.Cells["MucTien"].Value = 1500000m; r.Cells["Tongtien"].Value = 3960000m; r.Cells["TienTudong"].Value = "3960000";
            }
            // Only the typed row loses its amount.
            rows[1].Cells["MucTien"].Value = DBNull.Value;

            Assert.False(screen.ClickF5());
            Assert.NotEqual("", ((DataRowView)rows[1].ListObject).Row.GetColumnError("MucTien"));
            rows[1].Cells["MucTien"].Value = 1500000m;
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(Table(d05, "ugDanhSach")));

            // Unlike D03-TS, D05-TS stores the picked name in its original case.
            var names = new[] { "Trần Thị Bình", "Đỗ Thị Hoa" };
            Assert.Equal(names, IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Where(r => r.STT == 111).Select(r => r.HoTen).OrderBy(n => n, StringComparer.Ordinal));
            var again = Open(new _600_BaoTang(kk), kk);
            var grid2 = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(Field<vBHXH.FrmUserControl.D05TS_595>(again, "_usercontrol_D05TS_595"), "ugDanhSach");
            Assert.Equal(names, grid2.Rows.Where(r => (int)r.Cells["STT"].Value == 111).Select(r => r.Cells["HoTen"].Text).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void M05A_HSB_lists_the_staff_by_name_and_the_payment_ways_by_name_and_saves_the_picked_way_by_its_code()
        {
            Places();
            // A random code keeps this record from colliding with earlier runs; the company
            // differs from the test's own.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = Guid.NewGuid().ToString(), HovaTen = "Vũ Văn Đông", MaSoBHXH = "0101234571", CongTyId = "DVM05B" });
            var kk = Period(30, Res("txtM05AHSB"));
            var screen = Open(new _3968_CongVan(kk), kk);
            var m05 = Field<vBHXH.FrmUserControl.CV_3968_2021.M05A_HSB>(screen, "_usercontrol_M05A_HSB");
            Set(m05, "cbbHovaTen", "Vũ Văn Đông"); Set(m05, "txtMaSoBHXH", "0101234571"); Set(m05, "txtCMND", "001090001111");
            Set(m05, "txtNoiCap", "Hà Nội"); Set(m05, "dtNgayCap", new DateTime(2015, 3, 2)); Set(m05, "txtNgheNghiep", "Thợ hàn");
            Set(m05, "txtDiaChi", "1 Tràng Tiền"); Set(m05, "cbbTinh", "T9"); Set(m05, "cbbHuyen", "H9"); Set(m05, "cbbXa", "X9");
            // XB is a payment-way code; the list shows that way's name.
            Set(m05, "cbbHinhThucNhan", "XB");
            // The lists show the employee's name and the way's name for the values the form reads.
            Assert.Equal("Vũ Văn Đông", Field<Control>(m05, "cbbHovaTen").Text);
            Assert.Equal("Trả tại bệnh viện", Field<Control>(m05, "cbbHinhThucNhan").Text);

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            var saved = IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single();
            Assert.Equal("Vũ Văn Đông", saved.HoTen);
            // The payment way is stored as its code, not its shown name.
            Assert.Equal("XB", saved.HinhThucNhan);
        }
    }

    public partial class DeclarationScreenTests
    {
        /// <summary>
        /// NgayHieuLuc is the day after NgayBanHanh, so day 3 gives 3 and 4 December 2026. A day
        /// above 30 makes the DateTime constructor throw.
        /// </summary>
        private static void Document(DataRow r, string loai, string so, int day, string coQuan)
        {
            r["TenLoaiVanBan"] = loai; r["SoVanBan"] = so; r["NgayBanHanh"] = new DateTime(2026, 12, day); r["NgayHieuLuc"] = new DateTime(2026, 12, day + 1);
            r["CoQuanBanHanh"] = coQuan; r["TrichYeu"] = "Tăng lao động"; r["NoiDungThamDinh"] = "Đã thẩm định";
        }

        [Fact]
        public void D01_TS_of_600_saves_a_row_picked_from_the_staff_records_and_a_typed_one_reopens_them_and_refuses_a_row_without_its_issuer()
        {
            // A company of its own whose package fits its one employee (the package limit counts the company's staff).
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVD01", MaDonVi = "TA0101", GoiSanPham = 1 };
            // The one employee of DVD01, whose code the picker is given below.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = "D0101", HovaTen = "Trần Thị Bình", MaSoBHXH = "0101234568", CongTyId = "DVD01" });
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_bangke595"));
            Pump(() => screen.Enabled);
            var d01 = Field<vBHXH.FrmUserControl.D01TS_595>(screen, "_usercontrol_D01TS_595");
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d01, "ugDanhSach");
            var t = Table(d01, "ugDanhSach");
            // Header fields of the list; KemTheo is checked in the stored header after the save.
            Set(d01, "txtTenBangKe", "Bảng kê tháng 12"); Set(d01, "txtKemTheo", "Quyết định tuyển dụng");
            // The employee picked in the staff picker (Mã định danh) and left: the row takes the name and number.
            var picked = t.NewRow(); picked["Id"] = 0; Document(picked, "Quyết định", "QD-01", 1, "Sở Lao động"); t.Rows.Add(picked);
            grid.ActiveCell = grid.Rows[0].Cells["MaDinhDanh"];
            grid.ActiveCell.Value = "D0101";
            // The private after-edit handler is invoked with the grid as sender, so the row is
            // filled from code D0101 as if the cell had been left.
            d01.GetType().GetMethod("uG_D01TS_595_AfterExitEditMode", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d01, new object[] { grid, EventArgs.Empty });
            Assert.Equal("Trần Thị Bình", grid.Rows[0].Cells["HoTen"].Text);
            // The second row is typed in by hand, with no staff code.
            var typed = t.NewRow(); typed["Id"] = 0; typed["HoTen"] = "Nguyễn Văn An"; typed["MasoBHXH"] = "0101234567"; Document(typed, "Hợp đồng", "HD-02", 3, "Sở Nội vụ"); t.Rows.Add(typed);

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(t));

            // Ordered by Id, the rows come back in the order they were added.
            var saved = IoC.Resolve<Ihs_D01TS_595_dtService>().GetAllByIDRef(kk.ID).OrderBy(r => r.Id).ToList();
            Assert.Equal(new[] { "Trần Thị Bình", "Nguyễn Văn An" }, saved.Select(r => r.HoTen));
            Assert.Equal("0101234568", saved[0].MasoBHXH);
            // The header is fetched by the period's ID as a string.
            Assert.Equal("Quyết định tuyển dụng", IoC.Resolve<Ihs_D01TS_595_msService>().Get(kk.ID.ToString()).KemTheo);
            // The period reopened shows both rows with their dates.
            var again = Table(Field<vBHXH.FrmUserControl.D01TS_595>(Open(new _600_BaoTang(kk), kk), "_usercontrol_D01TS_595"), "ugDanhSach");
            Assert.Equal(new[] { "Trần Thị Bình", "Nguyễn Văn An" }, again.Rows.Cast<DataRow>().Select(r => r["HoTen"]));
            // The typed row's document was built with day 3, so its effective date is 4 December.
            Assert.Equal(new DateTime(2026, 12, 4), again.Rows[1]["NgayHieuLuc"]);

            // The save reloaded the form's table.
            t = Table(d01, "ugDanhSach");
            // Everything is filled except the empty issuer, so F5 must refuse and the store keeps
            // 2 rows.
            var bad = t.NewRow(); bad["Id"] = 0; bad["HoTen"] = "Lê Văn Cường"; Document(bad, "Hợp đồng", "HD-03", 5, ""); t.Rows.Add(bad);
            Assert.False(screen.ClickF5());
            Assert.Contains(dialogs.Texts, d => d.Contains(SaveError));
            Assert.Equal(2, IoC.Resolve<Ihs_D01TS_595_dtService>().GetAllByIDRef(kk.ID).Count);
        }

        [Fact]
        public void TK3_TS_of_600_shows_the_units_fields_under_their_captions_and_saves_a_typed_row_by_F5()
        {
            // A company of its own, without staff for the package limit to count.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTK3", MaDonVi = "TA0103", GoiSanPham = 0 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_tk03ts595"));
            Pump(() => screen.Enabled);
            var tk03 = Field<vBHXH.FrmUserControl.TK03_TS_595>(screen, "_usercontrol_TK03TS_595");
            // TK3-TS's grid is named uG_DuLieu and bound to a BindingList of entities, not to a
            // DataTable.
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk03, "uG_DuLieu");
            var band = grid.DisplayLayout.Bands[0];

            // The key columns are hidden and the visible ones carry their captions.
            Assert.True(band.Columns["ID"].Hidden);
            Assert.True(band.Columns["IdRef"].Hidden);
            Assert.Equal("Tên đơn vị", band.Columns["TenDonVi"].Header.Caption);
            Assert.Equal("Nơi cấp quyết định thành lập", band.Columns["NoiCapQuyetDinh"].Header.Caption);

            ((System.ComponentModel.BindingList<hs_TK03TS_595_dt>)grid.DataSource).Add(new hs_TK03TS_595_dt { TenDonVi = "Công ty thử nghiệm", MaSoThue = "0100000000" });
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            Assert.Equal("Công ty thử nghiệm", IoC.Resolve<Ihs_TK03TS_595_dtService>().GetAllByIdRef(kk.ID).Single().TenDonVi);
        }

        [Fact]
        public void F3_on_the_TK3_TS_tab_of_600_deletes_its_saved_rows()
        {
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTK3F3", MaDonVi = "TA0104", GoiSanPham = 0 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_tk03ts595"));
            Pump(() => screen.Enabled);
            // The rows are added through the TK3-TS grid's bound list.
            var rows = (System.ComponentModel.BindingList<hs_TK03TS_595_dt>)Field<Infragistics.Win.UltraWinGrid.UltraGrid>(Field<Control>(screen, "_usercontrol_TK03TS_595"), "uG_DuLieu").DataSource;
            rows.Add(new hs_TK03TS_595_dt { TenDonVi = "Công ty A" });
            rows.Add(new hs_TK03TS_595_dt { TenDonVi = "Công ty B" });
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            Assert.Equal(2, IoC.Resolve<Ihs_TK03TS_595_dtService>().GetAllByIdRef(kk.ID).Count);

            // TK3-TS is made the selected tab before the key is sent.
            Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab = Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK03TS_595").Tab;
            // ProcessCmdKey gets an empty Message and only F3 as the key data.
            screen.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { new Message(), Keys.F3 });
            // Both rows saved before F3 are gone from the store.
            Assert.Empty(IoC.Resolve<Ihs_TK03TS_595_dtService>().GetAllByIdRef(kk.ID));
        }

        [Fact]
        public void D02_TS_ticked_in_the_600_list_is_saved_by_F5()
        {
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVD02", MaDonVi = "TA0105", GoiSanPham = 0 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = Open(new _600_BaoTang(kk), kk);
            Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res("tokhai_d02ts_tk01595"));
            Pump(() => screen.Enabled);
            // Ticking D02-TS alone is enough for F5 to store its header for the period.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            Assert.NotNull(IoC.Resolve<Ihs_D02TS_595_msService>().Get(kk.ID.ToString()));
        }

        [Fact]
        public void TK1_TS_birth_district_cell_of_a_row_without_a_province_gets_an_empty_list_when_activated()
        {
            Places();
            var tk01 = new vBHXH.FrmUserControl.TK01_TS_595(false, false);
            var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            // Added to the window, so the grid is shown before its cells are activated.
            host.Controls.Add(tk01);
            var t = tk01.GetTable();
            var first = t.NewRow(); first["Id"] = 0; Person(first, "Nguyễn Văn An", "0101234567"); t.Rows.Add(first);
            // The second row has only a name, so it has no birth province.
            var second = t.NewRow(); second["Id"] = 0; second["HoTen"] = "Trần Thị Bình"; t.Rows.Add(second);
            grid.DataSource = t;

            // The first row's district cell is activated first, so the second row's list is built
            // after a row that has a province.
            grid.ActiveCell = grid.Rows[0].Cells["MaHuyen_KS"];
            grid.ActiveCell = grid.Rows[1].Cells["MaHuyen_KS"];

            // The row with no province gets a value list with no items.
            Assert.Empty(((Infragistics.Win.ValueList)grid.Rows[1].Cells["MaHuyen_KS"].ValueList).ValueListItems);
        }

        [Fact]
        public void A_ticked_row_of_the_202_list_shows_its_quantity()
        {
            // Catalogue row for the 202 type with quantity 2, stored before the list loads.
            IoC.Resolve<IhosoService>().CreateNew(new hoso { LoaiVanBan = Res("txt202"), BangDuLieu = "", Ten = "Tờ khai", STT = "1", ThuTu = "01", LoaiHienThi = 1, SoLuong = "2", TrangThaiChon = true, Isdelete = false });
            // Period(2021) is called with no keys, so it adds no catalogue rows of its own.
            var list = new vBHXH.FrmUserControl._202_DanhSachHoSo { IdRef = Period(2021).ID.ToString(), Thang = "12", Nam = "2026", Dock = DockStyle.Fill };
            host.Controls.Add(list);
            list.Load_FormDanhSach();
            Pump(() => true);
            // UltraGrid converts to DataGridView here, so the standard column and cell API is
            // used.
            DataGridView shown = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "uG_DanhMucHS");
            Assert.True(shown.Columns["SoLuong"].Visible);
            // The quantity cell must show 2 as formatted text.
            Assert.Equal("2", shown.Rows[0].Cells["SoLuong"].FormattedValue);
        }

        /// <summary>202's D03-TS: rows copied from another period in place of the open period's (F7, "Thay thế") are kept by F5 and shown again.</summary>
        [Fact]
        public void D03_TS_rows_of_202_copied_from_another_period_in_place_of_its_own_are_saved_by_F5_and_shown_again()
        {
            // Two periods of the same type. Each gets one D03-TS row with doituong 5, the number
            // the form is built with.
            kykekhai from = Period(2021), to = Period(2021);
            IoC.Resolve<Ihs_D03TS_dtService>().Add_hs_d03ts_dt(new List<hs_D03TS_dt> { new hs_D03TS_dt { IdRef = from.ID, doituong = "5", HoTen = "Nguyễn Văn An" }, new hs_D03TS_dt { IdRef = to.ID, doituong = "5", HoTen = "Trần Thị Bình" } });
            var d03 = new vBHXH.FrmUserControl.D03TS_New(5) { IdRef = to.ID.ToString(), Dock = DockStyle.Fill };
            host.Controls.Add(d03);
            d03.LoadForm();

            // What FrmCopyData hands on when closed with the source period and "Thay thế dữ liệu mới".
            d03.GetType().GetMethod("SaoChep", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d03, new object[] { from.ID, false });
            // The save and reload must go through.
            Assert.True(d03.SaveAndLoad());

            // Only the copied row remains; the target period's own row has gone.
            Assert.Equal("Nguyễn Văn An", Table(d03, "ugDanhSach").Rows.Cast<DataRow>().Single()["HoTen"]);
        }

        /// <summary>202's D03-TS: a typed row saved by F5, then F5 once more, is kept once.</summary>
        [Fact]
        public void A_D03_TS_row_of_202_saved_by_F5_twice_is_kept_once()
        {
            // A 202 D03-TS form on its own, for a new period with no rows.
            var d03 = new vBHXH.FrmUserControl.D03TS_New(5) { IdRef = Period(2021).ID.ToString(), Dock = DockStyle.Fill };
            host.Controls.Add(d03);
            d03.LoadForm();
            var row = Table(d03, "ugDanhSach").NewRow();
            row["HoTen"] = "Nguyễn Văn An";
            Table(d03, "ugDanhSach").Rows.Add(row);

            // A second save of the same row must update it, not add it again.
            Assert.True(d03.SaveAndLoad());
            Assert.True(d03.SaveAndLoad());

            Assert.Equal("Nguyễn Văn An", Table(d03, "ugDanhSach").Rows.Cast<DataRow>().Single()["HoTen"]);
        }

        /// <summary>202's D03-TS: its copy dialog (F7) closed by "Đóng" leaves the typed round as it was.</summary>
        [Fact]
        public void D03_TS_of_202_keeps_its_typed_round_when_the_copy_dialog_is_closed_without_copying()
        {
            var kk = Period(2021);
            var d03 = new vBHXH.FrmUserControl.D03TS_New(5) { IdRef = kk.ID.ToString(), Dock = DockStyle.Fill };
            host.Controls.Add(d03);
            d03.LoadForm();
            // Round 2 is typed in before the copy dialog opens.
            Field<Control>(d03, "txtDot").Text = "2";
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // There is no Tag check here: each tick clicks Đóng on any visible copy
                    // dialog.
                    var dialog = Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(f => f.Visible);
                    if (dialog != null) Field<Infragistics.Win.Misc.UltraButton>(dialog, "btnDong").PerformClick();
                };
                timer.Start();
                // This call does not return until the dialog closes, so the timer has to close it.
                d03.ShowDialogSaoChep(kk.Loai.ToString(), kk.ID, kk);
            }

            Assert.Equal("2", Field<Control>(d03, "txtDot").Text);
        }

        [Fact]
        public void A_103_list_save_that_fails_on_a_pasted_quantity_reports_the_failure()
        {
            var list = new vBHXH.FrmUserControl._103_DanhSachHoSo { IdRef = Period(1031, "t1031").ID.ToString(), Thang = "12", Nam = "2026", Dock = DockStyle.Fill };
            host.Controls.Add(list);
            list.Load_FormDanhSach();
            // A quantity that is not a number, as if pasted into the cell.
            Field<Infragistics.Win.UltraWinGrid.UltraGrid>(list, "uG_DanhMucHS").Rows[0].Cells["SoLuong"].Value = "2a";
            // The list's save returns false for it.
            Assert.False(list.Ghi_DanhSachHoSo());
        }

        /// <summary>630's BV01: a C70a-HD row whose code is no employee's takes its BV01 row without personnel details.</summary>
        [Fact]
        public void A_C70a_HD_row_whose_code_is_no_employees_gets_its_BV01_row()
        {
            var kk = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            screen.CheckHoSo(true, "bv01-636");
            // The row is built from the C70a table but never added to it; ChangeData gets it
            // directly.
            var c70a = Table(Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636"), "ugDanhSachOmDau").NewRow();
            c70a["Ma"] = "01"; c70a["HoTen"] = "Nguyễn Văn An"; c70a["IdC70A"] = "C7001"; c70a["IdSort"] = 10000001;
            // BV01 was ticked, so its form is loaded.
            var bv01 = Field<vBHXH.FrmUserControl.QD_636.BV01_636>(screen, "_usercontrol_BV01_636");

            // The flag true adds a BV01 row for the C70a row.
            bv01.ChangeData(c70a, true, 0);

            // The BV01 row carries the C70a row's IdC70A.
            Assert.Equal("C7001", Table(bv01, "ugDanhSach").Rows.Cast<DataRow>().Single()["IdC70A"]);
        }

        /// <summary>630's NNC: a saved row edited, taken off on C70a-HD and put back keeps the edit when it is saved.</summary>
        [Fact]
        public void An_NNC_row_of_630_taken_off_and_put_back_keeps_its_edit_when_saved()
        {
            var kk = Period(6301, "c70a-636");
            var srv = IoC.Resolve<Ihs_NNC_636Service>();
            // The NNC row is stored before the screen opens, with IdC70A C7001 and IdSort
            // 10000001.
            srv.AddUpdateDelete(new[] { new hs_NNC_636 { IdRef = kk.ID, Ma = "01", IdC70A = "C7001", IdSort = 10000001, TenConNuoi = "Lê Văn Cường" } }, new int[0]);
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            screen.CheckHoSo(true, "nnc-636");
            var nnc = Field<vBHXH.FrmUserControl.QD_636.NNC_636>(screen, "_usercontrol_NNC_636");
            var row = Table(nnc, "ugDanhSach").Rows.Cast<DataRow>().Single();
            // The loaded row is edited and marked with Check.
            row["TenConNuoi"] = "Lê Văn Cương"; row["Check"] = true;
            var c70a = Table(Field<vBHXH.FrmUserControl.QD_636.C70A_636>(screen, "_usercontrol_C70A_636"), "ugDanhSachOmDau").NewRow();
            // This C70a row matches the stored NNC row by Ma, IdC70A and IdSort.
            c70a["Ma"] = "01"; c70a["IdC70A"] = "C7001"; c70a["IdSort"] = 10000001;

            // The row is taken off (false) and put back (true). The edit must survive, not be
            // replaced by the stored name.
            nnc.ChangeData(c70a, false, 0);
            nnc.ChangeData(c70a, true, 0);
            Assert.True(nnc.SaveAndLoad(), string.Join(" | ", dialogs.Texts));

            Assert.Equal("Lê Văn Cương", srv.GetAll_ByIDRef(kk.ID).Single().TenConNuoi);
        }

        /// <summary>630's TTMTH: a name typed into a saved row after a draft save ("Lưu nháp") is saved.</summary>
        [Fact]
        public void A_name_typed_into_a_saved_TTMTH_row_of_630_is_saved()
        {
            var kk = Period(6301, "c70a-636");
            var srv = IoC.Resolve<Ihs_TTMTH_636Service>();
            // The stored row has all four names filled.
            srv.AddUpdateDelete(new[] { new hs_TTMTH_636 { IdRef = kk.ID, Ma = "01", IdC70A = "C7001", IdSort = 10000001, NgayLap = "01/12/2026", TenVoMTH = "Lê Thị Lan", TenChongMTH = "Trần Văn Nam", TenVoNMTH = "Phạm Thị Hoa", TenChongNMTH = "Đỗ Văn Hùng" } }, new int[0]);
            var screen = Open(new _630_OD_TS_DS(kk), kk);
            screen.CheckHoSo(true, "ttmth-636");
            var ttmth = Field<vBHXH.FrmUserControl.QD_636.TTMTH_636>(screen, "_usercontrol_TTMTH_636");

            // A draft save runs before the edit.
            ttmth.SaveTemporary();
            // The wife's name is edited in the grid after the draft save.
            Field<Infragistics.Win.UltraWinGrid.UltraGrid>(ttmth, "ugDanhSach").Rows[0].Cells["TenVoMTH"].Value = "Lê Thị Lanh";
            Assert.True(ttmth.SaveAndLoad(), string.Join(" | ", dialogs.Texts));

            // The edited name reaches the store.
            Assert.Equal("Lê Thị Lanh", srv.GetAll_ByIDRef(kk.ID).Single().TenVoMTH);
        }
    }

    /// <summary>
    /// Answers the program's message boxes while a test runs (the first button: OK or Yes) and keeps their texts. A
    /// window timer: it ticks on the test's thread, in the boxes' own loops.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the test thread's message loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Each answered box adds its caption and text to Texts. Tests read Texts for failure
        /// messages and clear it to drop boxes raised while opening.
        /// </summary>
        public readonly List<string> Texts = new List<string>();

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list before the loop, so closing a box does not
                // change the collection being read.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible message-box forms with a handle, not answered yet, are taken.
                    // The type is matched by its name, and Tag marks boxes already answered so
                    // each box is recorded once.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible || f.Tag != null || !f.IsHandleCreated) continue;
                    f.Tag = this;
                    var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                    // The message text and the button set are read from that form type's private
                    // fields msgbox_text and msgbox_buttons.
                    Texts.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", flags).GetValue(f));
                    var buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", flags).GetValue(f);
                    // Setting DialogResult closes the modal box. Yes/No and Yes/No/Cancel boxes
                    // get Yes, and every other button set gets OK.
                    f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The window a declaration screen is shown in, on the test's thread, with the message boxes answered. The
    /// screens' "loading" notice (ZThreadLoadingFrm, a window on a thread of its own) is stood in for by a window on
    /// this thread, which the notice's calls find open: no window is made on another thread (Mono's X11 driver spins
    /// when two threads make and destroy windows at once). Disposing closes all of it and finalizes what the screens
    /// left, on this thread's watch rather than beside the next test's drawing.
    /// </summary>
    internal sealed class ScreenHost : IDisposable
    {
        /// <summary>
        /// Binding flags for ZThreadLoadingFrm's static non-public fields.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Static | BindingFlags.NonPublic;
        private readonly Notice notice = new Notice();
        public readonly Form Window = new Form { Width = 1300, Height = 800 };
        public readonly Dialogs Dialogs = new Dialogs();

        /// <summary>
        /// The thread's background flag as it was when the host was built; Dispose restores it.
        /// </summary>
        private readonly bool background = System.Threading.Thread.CurrentThread.IsBackground;

        public ScreenHost()
        {
            // Per the comment on Idle, ZThreadLoadingFrm starts a splash thread of its own when
            // the notice's thread reads as a background thread, so this thread is made a
            // foreground thread.
            System.Threading.Thread.CurrentThread.IsBackground = false;
            // The notice is shown first, then stored in ZThreadLoadingFrm's Loading with this
            // thread as Thread1, so the screens' loading calls find it open.
            notice.Show();
            typeof(ZThreadLoadingFrm).GetField("Loading", Flags).SetValue(null, notice);
            typeof(ZThreadLoadingFrm).GetField("Thread1", Flags).SetValue(null, System.Threading.Thread.CurrentThread);
            Window.Show();
        }

        public void Dispose()
        {
            Dialogs.Dispose();
            // The screens the tests added are disposed before the window that holds them.
            foreach (Control c in Window.Controls.Cast<Control>().ToList()) c.Dispose();
            Window.Dispose();
            // Clearing both statics keeps the next test's screens from finding a disposed notice.
            typeof(ZThreadLoadingFrm).GetField("Loading", Flags).SetValue(null, null);
            typeof(ZThreadLoadingFrm).GetField("Thread1", Flags).SetValue(null, null);
            // Closable lets OnFormClosing accept the close.
            notice.Closable = true;
            notice.Dispose();
            System.Threading.Thread.CurrentThread.IsBackground = background;
            // Collecting and waiting for finalizers makes what the screens left finalize now,
            // before the next test starts drawing.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>The loading notice of a test: stays open until the test ends.</summary>
        private sealed class Notice : FrmLoading1
        {
            /// <summary>
            /// It starts false, so every close is refused until ScreenHost.Dispose sets it.
            /// </summary>
            public bool Closable;

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                // The close is canceled until Closable is set; the base handler still runs, with
                // Cancel already set.
                e.Cancel = !Closable;
                base.OnFormClosing(e);
            }
        }
    }
}
