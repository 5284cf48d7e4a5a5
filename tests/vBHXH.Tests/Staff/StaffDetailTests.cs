/*
 * Tests the employee detail form and its child dialogs as the staff screens open them, calling
 * private handlers by reflection and reading controls through DeclarationScreenTests.Field. Each
 * instance has its own company code and runs under vi-VN; Dispose restores the culture and
 * releases the message collector. Modal dialogs are answered by OnShown, whose timer runs a
 * registered step on each new form while the modal loop pumps messages, and Check rethrows a
 * failed step on the test. Required and Pick fill the combos a save needs the way a user leaves
 * them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.FrmNhanSu;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Declarations;
using Xunit;

namespace vBHXH.Tests.Staff
{
    /// <summary>
    /// The employee detail form (QLNS_ChiTietHoSoNV) as the staff screen (QLNS_HoSoNV) opens it for add and edit,
    /// with its salary/contract and family dialogs, on this test's own company. The company's package (GoiSanPham,
    /// the number of active staff the add allows) is this test's own data.
    /// </summary>
    [Collection("data")]
    public class StaffDetailTests : IDisposable
    {
        /// <summary>
        /// The handlers and Save methods called below are private instance members.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly string company = "SD" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Read at construction, before the constructor switches the thread to vi-VN, so Dispose
        /// can put it back.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// One collector for the whole test; tests clear its Texts just before the call whose
        /// messages they check.
        /// </summary>
        private readonly Dialogs dialogs = new Dialogs();

        public StaffDetailTests()
        {
            Data.DataFixture.Init();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN"); // as Program sets it
            // Package 0; the package test raises it to 1 on this same object.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, ThanhPhoId = "01000000", GoiSanPham = 0 };
            DangNhap.OrgLogin = new vBHXH.Utils.Organization();
            CaseClass.LstPhongBan = null;
        }

        public void Dispose()
        {
            dialogs.Dispose();
            // Restored so later tests on this thread do not run under vi-VN or under a culture a
            // test switched to.
            Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void An_employee_added_with_a_family_member_a_contract_and_a_salary_is_listed_under_its_department_and_edited()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            using (var screen = new QLNS_HoSoNV())
            using (var detail = new OnShown())
            using (var dialog = new OnShown())
            {
                var tree = DeclarationScreenTests.Field<Infragistics.Win.UltraWinTree.UltraTree>(screen, "ut_DMPB");
                tree.ActiveNode = tree.Nodes[0];
                // The mouse-click handler receives a null MouseEventArgs here.
                typeof(QLNS_HoSoNV).GetMethod("ut_DMPB_MouseClick", Flags).Invoke(screen, new object[] { tree, null }); // the user clicks the department
                // The steps are registered before the click that opens the first form, because
                // that click blocks until the form is closed; these dialog steps run while the
                // detail step below is waiting.
                dialog.Add<QLNS_HSNV_Luong_Chitiet>(d =>
                {
                    var soHopDong = DeclarationScreenTests.Field<Control>(d, "txtSoHopDong");
                    Assert.True(soHopDong.Top >= soHopDong.Parent.DisplayRectangle.Top); // the top row lies inside its group, not under the title bar
                    // A decimal 2.34, stored as "2,34" because vi-VN uses a comma as the decimal
                    // separator.
                    DeclarationScreenTests.Field<UltraNumericEditor>(d, "txtTienLuong_HSL").Value = 2.34m;
                    soHopDong.Text = "HD-01";
                    Call(d, "btnLuu_Click", null);
                });
                dialog.Add<QLNS_HSNV_GiaDinh_Chitiet>(d => // a member without a document type
                {
                    DeclarationScreenTests.Field<Control>(d, "txtHoTen").Text = "Nguyễn Thị Hoa";
                    DeclarationScreenTests.Field<Control>(d, "txtQuanHe").Text = "Vợ";
                    Call(d, "btnLuu_Click", null);
                });
                detail.Add<QLNS_ChiTietHoSoNV>(f =>
                {
                    Assert.Equal(dept, DeclarationScreenTests.Field<UltraCombo>(f, "cbPhongBan").Value);
                    DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text = "Nguyễn Văn An";
                    Required(f);
                    // One add handler serves several buttons; the sender passed decides which
                    // tab's dialog opens.
                    Call(f, "btnThem_Click", DeclarationScreenTests.Field<Control>(f, "btnThemLuong"));
                    Call(f, "btnThem_Click", DeclarationScreenTests.Field<Control>(f, "btnThemGiaDinh"));
                    Assert.Equal(1, DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSachLuong").Rows.Count);
                    Assert.Equal("Nguyễn Thị Hoa", DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSachGiaDinh").Rows.Single().Cells["HoTen"].Value);
                    // Cleared so the success message checked after the save comes from this save
                    // only.
                    dialogs.Texts.Clear();
                    Call(f, "btnLuu_Click_1", null);
                    // Closing the detail form ends its modal loop, so the screen's add handler can
                    // return.
                    f.Close();
                });
                // Blocks until the detail step closes the form; the timer runs all three steps
                // during that wait.
                Call(screen, "btnThem_Click", null);
                // Rethrows any step failure now that the modal forms have returned.
                detail.Check();
                dialog.Check();
                Assert.Contains(dialogs.Texts, t => t.Contains("Lưu thành công"));

                var saved = Assert.Single(Staff());
                Assert.Equal(dept, saved.MaPhongBan);
                // The code of the first district that Required picks, the same "001" the district
                // test reads after picking row 0.
                Assert.Equal("001", saved.KhaiSinhQuanHuyen);
                Assert.Equal("2,34", IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(saved.Ma).Single().HSL_CB);
                Assert.Equal("HD-01", IoC.Resolve<Ins_hosonhansu_HDLDService>().Get_ByMaNhanVien(saved.Ma).Single().SoHopDong);
                Assert.Equal("Nguyễn Thị Hoa", IoC.Resolve<Ins_hosonhansu_GiaDinhService>().Get_ByMaNhanVien(saved.Ma).Single().HoTen);
                var grid = DeclarationScreenTests.Field<UltraGrid>(screen, "ugDanhSach");
                Assert.Equal("Nguyễn Văn An", grid.Rows.Single().Cells["Họ và tên(150)"].Value);

                // Registering again for the same form type replaces the add step; the new form
                // instance has not been seen yet, so the edit step runs on it.
                detail.Add<QLNS_ChiTietHoSoNV>(f =>
                {
                    Assert.Equal("Nguyễn Văn An", DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text);
                    Assert.Equal(1, DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSachLuong").Rows.Count);
                    DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text = "Nguyễn Văn Bình";
                    Call(f, "btnLuu_Click_1", null);
                    f.Close();
                });
                // The edit handler opens the row that is active in the staff grid.
                grid.ActiveRow = grid.Rows[0];
                Call(screen, "btnSua_Click", null);
                detail.Check();

                saved = Assert.Single(Staff());
                Assert.Equal("Nguyễn Văn Bình", saved.HovaTen);
                // After the edit there is still exactly one salary, contract and family record:
                // re-saving the loaded rows does not duplicate them.
                Assert.Single(IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(saved.Ma));
                Assert.Single(IoC.Resolve<Ins_hosonhansu_HDLDService>().Get_ByMaNhanVien(saved.Ma));
                Assert.Single(IoC.Resolve<Ins_hosonhansu_GiaDinhService>().Get_ByMaNhanVien(saved.Ma));
                Assert.Equal("Nguyễn Văn Bình", grid.Rows.Single().Cells["Họ và tên(150)"].Value);
            }
        }

        [Fact]
        public void Employees_added_and_edited_in_the_form_reach_the_staff_lists_under_their_department_and_the_export()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            var contractKind = new ns_hopdong { Ten = "Có thời hạn 12 tháng", ThoiGian = "12" };
            // Saved first so its generated ID can be put in LoaiHopDong below.
            IoC.Resolve<Ins_hopdongService>().Add(new[] { contractKind });
            foreach (var person in new[] { new[] { "Nguyễn Văn An", "001090000001" }, new[] { "Trần Thị Bình", "001090000002" } })
                using (var f = Show(new QLNS_ChiTietHoSoNV(0, dept, "")))
                {
                    DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text = person[0];
                    DeclarationScreenTests.Field<Control>(f, "txtCMT").Text = person[1];
                    // Born on the 1st of the current month; the birthday list below expects both
                    // employees.
                    DeclarationScreenTests.Field<UltraDateTimeEditor>(f, "dtpNgaySinh").Value = new DateTime(1990, DateTime.Today.Month, 1);
                    Required(f);
                    Assert.True(Save(f));
                }
            foreach (var saved in Staff()) // a contract ending within the list's 30 days
                IoC.Resolve<Ins_hosonhansu_HDLDService>().AddUpdateDelete(new List<ns_hosonhansu_HDLD> { new ns_hosonhansu_HDLD
                    { MaNhanVien = saved.ID, Ma_HDLD = saved.Ma, LoaiHopDong = contractKind.ID.ToString(), HieuLucDen = DateTime.Today.AddDays(10).ToString("dd/MM/yyyy") } }, new List<int>());
            var an = Staff().Single(x => x.HovaTen == "Nguyễn Văn An");
            // Reopened for edit with the stored ID and code.
            using (var f = Show(new QLNS_ChiTietHoSoNV(an.ID, dept, an.Ma)))
            {
                DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text = "Nguyễn Văn Cường";
                Pick(f, "ucNoiKhamChuaBenhTinhThanh", 0); // Thành phố Hà Nội
                Pick(f, "ucNoiKhamChuaBenh", 0);
                DeclarationScreenTests.Field<UltraDateTimeEditor>(f, "dtpNgayHetHanBHYT").Value = DateTime.Today.AddDays(-3); // the others' cards end today (the form's date)
                Assert.True(Save(f));
            }
            using (var f = Show(new QLNS_ChiTietHoSoNV(an.ID, dept, an.Ma)))
                Assert.Equal("Bệnh viện Bạch Mai", DeclarationScreenTests.Field<UltraCombo>(f, "ucNoiKhamChuaBenh").Text);

            var names = new[] { "Nguyễn Văn Cường", "Trần Thị Bình" };
            // Sorted names, so the renamed employee appears as Nguyễn Văn Cường.
            Assert.Equal(names, Listed(new NS_QLDS_SinhNhat(), "HovaTen"));
            Assert.Equal(names, Listed(new NS_QLDS_SapHetHD(), "HovaTen"));
            // This list names its column "ho_ten" instead of HovaTen.
            Assert.Equal(names, Listed(new NS_QLDS_HoatDong(), "ho_ten"));
            var cards = new NS_QLDS_HetHanBHYT();
            DeclarationScreenTests.Field<UltraDateTimeEditor>(cards, "dtpNgay").Value = DateTime.Today; // cards ended before today
            Assert.Equal(new[] { "Nguyễn Văn Cường" }, Listed(cards, "HoVaTen"));
            using (var export = new FrmExportExcel_NSHSNV())
                Assert.Equal(new[] { "001090000001", "001090000002" }, DeclarationScreenTests.Table(export, "ugDanhSach").Rows.Cast<System.Data.DataRow>()
                    .Select(r => (string)r["CMT"]).OrderBy(x => x));
        }

        [Fact]
        public void The_quit_list_shows_the_leaving_date_saved_in_the_form_after_it_was_listed_in_the_same_run()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            // Added already marked as having left (DaNghiViec 1), without a leaving date.
            var id = AddEmployee("Nguyễn Văn An", dept, 1);
            // Before the form saves a date, the quit list shows one row with an empty leaving
            // date.
            Assert.Equal(new[] { "" }, Listed(new NS_QLDS_DaThoiViec(), "NgayThoiViec"));
            using (var f = Show(new QLNS_ChiTietHoSoNV(id, dept, IoC.Resolve<Ins_hosonhansuService>().Get_ByID(id)[0].Ma)))
            {
                DeclarationScreenTests.Field<UltraDateTimeEditor>(f, "dtpNgayThoiViec").Value = DateTime.Today.AddDays(-15);
                Required(f);
                Assert.True(Save(f));
            }
            // A new list opened after the save shows the saved date, written by
            // DateTime.ToString() under the vi-VN culture set in the constructor, time part
            // included.
            Assert.Equal(new[] { DateTime.Today.AddDays(-15).ToString() }, Listed(new NS_QLDS_DaThoiViec(), "NgayThoiViec"));
        }

        /// <summary>The names a staff list shows for the company's department, opened as the main window opens it.</summary>
        private static string[] Listed(BaseGridNhanSu list, string nameColumn)
        {
            using (var host = new Form())
            using (var screen = new QLNS_DSNS(list, list.GetType().Name))
            {
                host.Controls.Add(screen);
                host.Show();
                // Fills the list for the company's department.
                screen.Load_PhongBan();
                return DeclarationScreenTests.Table(list, "ugDanhSach").Rows.Cast<System.Data.DataRow>()
                    .Select(r => Convert.ToString(r[nameColumn]).Trim()).OrderBy(x => x).ToArray();
            }
        }

        [Fact]
        public void The_add_opens_the_form_up_to_the_package_and_above_it_warns_and_offers_the_staff_filter()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            AddEmployee("Nguyễn Văn An", dept, 0);
            AddEmployee("Trần Văn Cường", dept, 1); // has left: not counted
            // Package 1 counted against active staff: one active and one who has left gives a
            // count of 1, so the first add still opens the form.
            DangNhap.ThongTinCongTy.GoiSanPham = 1;
            using (var screen = new QLNS_HoSoNV())
            using (var shown = new OnShown())
            {
                var opened = new List<string>();
                // Each step records which form opened and closes it, so the add handler returns.
                shown.Add<QLNS_ChiTietHoSoNV>(f => { opened.Add("detail"); f.Close(); });
                shown.Add<FrmFilterHSNS>(f => { opened.Add("filter"); f.Close(); });

                Call(screen, "btnThem_Click", null);
                shown.Check();
                Assert.Equal(new[] { "detail" }, opened);

                // A second active employee makes 2 against a package of 1, so the next add warns
                // and offers the filter instead.
                AddEmployee("Trần Thị Bình", dept, 0);
                opened.Clear();
                dialogs.Texts.Clear();
                Call(screen, "btnThem_Click", null);
                shown.Check();
                Assert.Equal(new[] { "filter" }, opened);
                // Exactly one message is shown, and it mentions the product package.
                Assert.Contains("gói sản phẩm", Assert.Single(dialogs.Texts));
            }
        }

        [Fact]
        public void A_save_without_the_name_is_refused_and_writes_nothing()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            using (var f = Show(new QLNS_ChiTietHoSoNV(0, dept, "")))
            {
                Required(f);
                // Refused without a name, and the check right after shows nothing was written.
                Assert.False(Save(f));
                Assert.Empty(Staff());

                DeclarationScreenTests.Field<Control>(f, "txtHovaTen").Text = "Nguyễn Văn An";
                // The same form saves once the name is filled, creating exactly one record.
                Assert.True(Save(f));
                Assert.Single(Staff());
            }
        }

        [Fact]
        public void A_province_lists_its_districts_a_district_its_communes_and_a_code_not_in_the_catalogue_is_marked()
        {
            // A null department; only the address combos are used.
            using (var f = Show(new QLNS_ChiTietHoSoNV(0, null, "")))
            {
                Pick(f, "ucTinhKS", 0);
                // The first province's code is "01".
                Assert.Equal("01", DeclarationScreenTests.Field<UltraCombo>(f, "ucTinhKS").Value);
                var districts = DeclarationScreenTests.Field<UltraCombo>(f, "ucHuyenKS");
                // The district combo holds exactly the catalogue's districts of the chosen
                // province.
                Assert.Equal(CaseClass.Lstdm_huyens.Count(h => h.tinh_id == "01"), districts.Rows.Count);
                Pick(f, "ucHuyenKS", 0);
                Assert.Equal(CaseClass.Lstdm_xas.Count(x => x.huyen_id == "001"), DeclarationScreenTests.Field<UltraCombo>(f, "ucXaKS").Rows.Count);

                var province = DeclarationScreenTests.Field<UltraCombo>(f, "ucDiaChiTinhThanh");
                // A code that the province catalogue does not hold; leaving the combo marks it and
                // leaves the district combo empty.
                province.Value = "99";
                Call(f, "cbb_Leave", province);
                Assert.Equal("Tỉnh/thành phố không tồn tại", Errors(f).GetError(province));
                Assert.Equal(0, DeclarationScreenTests.Field<UltraCombo>(f, "ucDiaChiQuanHuyen").Rows.Count);
            }
        }

        [Fact]
        public void Rows_deleted_on_the_salary_and_family_tabs_are_gone_after_the_save()
        {
            var dept = NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null);
            var id = AddEmployee("Nguyễn Văn An", dept, 0);
            var ma = IoC.Resolve<Ins_hosonhansuService>().Get_ByID(id)[0].Ma;
            // One salary, one contract and one family row are seeded straight through the
            // services, so the form loads one row in each grid.
            IoC.Resolve<Ins_hosonhansu_LuongService>().AddUpdateDelete(new List<ns_hosonhansu_Luong> { new ns_hosonhansu_Luong { MaNhanVien = id, Ma_Luong = ma, HSL_CB = "2,34", TuyChonMucDong = true } }, new List<int>());
            IoC.Resolve<Ins_hosonhansu_HDLDService>().AddUpdateDelete(new List<ns_hosonhansu_HDLD> { new ns_hosonhansu_HDLD { MaNhanVien = id, Ma_HDLD = ma, SoHopDong = "HD-01" } }, new List<int>());
            IoC.Resolve<Ins_hosonhansu_GiaDinhService>().AddOrUpdate(new List<ns_hosonhansu_GiaDinh> { new ns_hosonhansu_GiaDinh { MaNhanVien = id, Ma_GiaDinh = ma, HoTen = "Nguyễn Thị Hoa" } });

            using (var f = Show(new QLNS_ChiTietHoSoNV(id, dept, ma)))
            {
                var salary = DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSachLuong");
                var family = DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSachGiaDinh");
                salary.ActiveRow = salary.Rows[0];
                family.ActiveRow = family.Rows[0];
                // Xoa takes one parameter, so Call passes only the button, which selects the grid
                // whose active row is deleted.
                Call(f, "Xoa", DeclarationScreenTests.Field<Control>(f, "btnXoaLuong"));
                Call(f, "Xoa", DeclarationScreenTests.Field<Control>(f, "btnXoaGiaDinh"));
                Required(f);
                // The rows are gone from the grids before the save; the checks after the form
                // closes show the save deleted them in storage as well.
                Assert.Equal(0, salary.Rows.Count);
                Assert.Equal(0, family.Rows.Count);
                Assert.True(Save(f));
            }
            // The lookups may return null when nothing is found, so null counts as empty.
            Assert.Empty(IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(ma) ?? new List<ns_hosonhansu_Luong>());
            Assert.Empty(IoC.Resolve<Ins_hosonhansu_HDLDService>().Get_ByMaNhanVien(ma) ?? new List<ns_hosonhansu_HDLD>());
            Assert.Empty(IoC.Resolve<Ins_hosonhansu_GiaDinhService>().Get_ByMaNhanVien(ma) ?? new List<ns_hosonhansu_GiaDinh>());
        }

        private List<ns_hosonhansu> Staff() =>
            IoC.Resolve<Ins_hosonhansuService>().Query.Where(x => x.CongTyId == company).ToList();

        private static T Show<T>(T form) where T : Form
        {
            // DoEvents lets the Load and Shown work queued by Show run before the test reads the
            // controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs the form's private Save and returns its success flag.
        /// </summary>
        private static bool Save(QLNS_ChiTietHoSoNV form) =>
            (bool)typeof(QLNS_ChiTietHoSoNV).GetMethod("Save", Flags).Invoke(form, null);

        private static ErrorProvider Errors(QLNS_ChiTietHoSoNV form) =>
            DeclarationScreenTests.Field<ErrorProvider>(DeclarationScreenTests.Field<vBHXH.Utils.ValidateHighlight>(form, "_validateHigh"), "_errorProvider");

        /// <summary>The combos the form requires besides the department: gender, ethnic group, nationality and three addresses.</summary>
        private static void Required(QLNS_ChiTietHoSoNV form)
        {
            // Gender takes row 1 and the others row 0.
            Pick(form, "ucGioiTinh", 1); Pick(form, "ucDanToc", 0); Pick(form, "ucQuocTich", 0);
            // Each province comes before its district, because leaving a province combo fills the
            // district combo it picks from next.
            foreach (var n in new[] { "ucTinhKS", "ucHuyenKS", "ucHoKhauTinhThanh", "ucHoKhauQuanHuyen", "ucDiaChiTinhThanh", "ucDiaChiQuanHuyen" })
                Pick(form, n, 0);
        }

        /// <summary>As the user chooses a combo's row and leaves the combo (its Leave handler fills the next level).</summary>
        private static void Pick(QLNS_ChiTietHoSoNV form, string combo, int row)
        {
            var c = DeclarationScreenTests.Field<UltraCombo>(form, combo);
            // The row index must exist in the combo's current rows; the Leave handler then acts on
            // the selection.
            c.SelectedRow = c.Rows[row];
            Call(form, "cbb_Leave", c);
        }

        private int AddEmployee(string name, string department, int daNghiViec)
        {
            // Returns the new record's ID from AddOrUpdate; no department ID is set here.
            return IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
            {
                HovaTen = name, MaPhongBan = department, CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 1, DaNghiViec = daNghiViec
            });
        }

        /// <summary>Runs a handler as its control's event does (or, for a one-argument method, with the button).</summary>
        private static void Call(object owner, string method, object sender)
        {
            var m = owner.GetType().GetMethod(method, Flags);
            // One-parameter handlers get just the sender; the others get the sender and
            // EventArgs.Empty.
            m.Invoke(owner, m.GetParameters().Length == 1 ? new[] { sender } : new[] { sender, EventArgs.Empty });
        }

        /// <summary>
        /// Runs a step on each form of a given type once it shows (the modal dialogs the screens open), on the test's
        /// thread; a failing step closes its form and is rethrown by Check.
        /// </summary>
        private sealed class OnShown : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread through the message loop, so steps run
            /// while a modal dialog is pumping messages; it checks every 100 ms.
            /// </summary>
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            /// <summary>
            /// One step per form type; Add for a type already registered replaces its step.
            /// </summary>
            private readonly Dictionary<Type, Action<Form>> steps = new Dictionary<Type, Action<Form>>();
            /// <summary>
            /// Each form instance is handled once, though it stays in OpenForms across many ticks.
            /// </summary>
            private readonly HashSet<Form> seen = new HashSet<Form>();
            /// <summary>
            /// The first failure is kept; later ones are dropped.
            /// </summary>
            private Exception failure;

            public OnShown()
            {
                timer.Tick += (s, e) =>
                {
                    // A snapshot, because a step may open or close forms and change OpenForms
                    // during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Forms not yet visible or without a handle are skipped until a later
                        // tick, so a step acts on a loaded form.
                        if (!f.Visible || !f.IsHandleCreated || seen.Contains(f) || !steps.TryGetValue(f.GetType(), out var step)) continue;
                        seen.Add(f);
                        try { step(f); }
                        catch (Exception ex) { failure = failure ?? ex; f.Close(); }
                    }
                };
                // Starts at construction, so steps must be added before the call that opens their
                // forms.
                timer.Start();
            }

            public void Add<T>(Action<T> step) where T : Form => steps[typeof(T)] = f => step((T)f);

            public void Check()
            {
                // The original failure is kept as the inner exception.
                if (failure != null) throw new Exception("a step failed", failure);
            }

            /// <summary>
            /// Stops the timer; forms still open are left to their owners.
            /// </summary>
            public void Dispose() => timer.Dispose();
        }

        [Fact]
        public void Support_entries_saved_twice_in_their_dialog_are_stored_once()
        {
            var id = AddEmployee("Nguyễn Văn An", NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null), 0);
            using (var f = new QLNS_HSNV_HoTroLD_Chitiet { MaNhanVien = id, Type = "Tn" })
            {
                // Loaded before it is shown, as the test calls LoadForm itself.
                f.LoadForm();
                Show(f);
                // The first row of the table bound to the grid, filled in as the user would type.
                var row = ((System.Data.DataTable)DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSach").DataSource).Rows[0];
                row[ns_hosonhansu_HoTroLD.Properties.TenHoTro] = "Trợ cấp tai nạn";
                var save = typeof(QLNS_HSNV_HoTroLD_Chitiet).GetMethod("SaveDetail", Flags);
                save.Invoke(f, null); // F5
                save.Invoke(f, null); // F5 again
            }
            // Two saves leave one stored entry, with the name typed.
            Assert.Equal("Trợ cấp tai nạn", Assert.Single(IoC.Resolve<Ins_hosonhansu_HoTroLDService>().Get_ByIDNhanVien(id, "Tn")).TenHoTro);
        }

        [Fact]
        public void A_contract_saved_under_a_month_first_culture_keeps_its_effective_dates_day_first()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); // as an Excel export leaves the thread
            var contract = new ns_hosonhansu_HDLD();
            using (var d = Show(new QLNS_HSNV_Luong_Chitiet(new ns_hosonhansu_Luong(), new List<ns_hosonhansu_Luong>(), contract, new List<ns_hosonhansu_HDLD>(), 0, "NV-01", 0)))
            {
                DeclarationScreenTests.Field<UltraDateTimeEditor>(d, "dtpHieuLucTu").Value = new DateTime(2026, 7, 5);
                DeclarationScreenTests.Field<UltraDateTimeEditor>(d, "dtpHieuLucDen").Value = new DateTime(2027, 7, 4);
                Assert.True((bool)typeof(QLNS_HSNV_Luong_Chitiet).GetMethod("Save", Flags).Invoke(d, null));
            }
            // Both dates are stored day first as dd/MM/yyyy, though the en-US thread culture
            // writes the month first.
            Assert.Equal("05/07/2026", contract.HieuLucTu);
            Assert.Equal("04/07/2027", contract.HieuLucDen);
        }

        [Fact]
        public void The_work_history_lists_a_sick_leave_whose_disease_is_not_in_the_catalogue()
        {
            var id = AddEmployee("Nguyễn Văn An", NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null), 0);
            // A disease code that is not in the catalogue, with day-first date strings.
            IoC.Resolve<Ins_hosonhansu_NghiOmService>().Save(new ns_hosonhansu_NghiOm
                { IDNhanVien = id.ToString(), NgayNhapVien = "05/07/2026", NgayRaVien = "10/07/2026", NoiKCB = "Bệnh viện Bạch Mai", TenBenh = "999" });
            using (var f = Show(new QLNS_HSNV_QuaTrinhLamViec { MaNhanVien = id }))
            {
                f.LoadForm();
                var rows = ((System.Data.DataTable)DeclarationScreenTests.Field<UltraGrid>(f, "ugDanhSach").DataSource).Rows.Cast<System.Data.DataRow>();
                // The sick-leave row is found by its heading in Noi, and its text names the
                // clinic.
                Assert.Contains("Bệnh viện Bạch Mai", (string)Assert.Single(rows, r => (string)r["Noi"] == "QUÁ TRÌNH - NGHỈ ỐM")["noidung"]);
            }
        }

        [Fact]
        public void The_active_staff_list_shows_each_employee_under_the_department_of_his_record()
        {
            var top = NhanSu.StaffRecordsTests.AddDepartment("Công ty", null);
            var departments = IoC.Resolve<Ins_phongbanService>();
            foreach (var p in new[] { "Nguyễn Văn An|Phòng Kế toán", "Trần Thị Bình|Phòng Kinh doanh" }.Select(x => x.Split('|')))
            {
                // Each employee gets a department of its own under the company's top department.
                var pb = departments.Get_ByMaPhongBan(NhanSu.StaffRecordsTests.AddDepartment(p[1], top))[0];
                IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
                    { HovaTen = p[0], Ten = p[0], MaPhongBan = pb.Ma, PhongBanId = pb.ID, CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 1 });
            }
            var list = new NS_QLDS_HoatDong();
            using (var host = new Form())
            using (var screen = new QLNS_DSNS(list, list.GetType().Name))
            {
                host.Controls.Add(screen);
                host.Show();
                screen.Load_PhongBan(); // the company's top department, with those under it
                // Name and department are joined with '|' and sorted, so each pair is checked
                // regardless of row order.
                Assert.Equal(new[] { "Nguyễn Văn An|Phòng Kế toán", "Trần Thị Bình|Phòng Kinh doanh" }, DeclarationScreenTests.Table(list, "ugDanhSach").Rows
                    .Cast<System.Data.DataRow>().Select(r => Convert.ToString(r["ho_ten"]).Trim() + "|" + r["phong_ban"]).OrderBy(x => x).ToArray());
            }
        }

        [Fact]
        public void The_expired_card_list_shows_an_employee_whose_card_names_no_clinic()
        {
            var staff = IoC.Resolve<Ins_hosonhansuService>();
            var an = staff.Get_ByID(AddEmployee("Nguyễn Văn An", NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null), 0))[0];
            an.NgayHetHanBHYT = DateTime.Today.AddDays(-3).ToString("dd/MM/yyyy"); // no province or clinic chosen
            // Saved back with only the card's end date changed.
            staff.AddOrUpdate(an);
            var cards = new NS_QLDS_HetHanBHYT();
            DeclarationScreenTests.Field<UltraDateTimeEditor>(cards, "dtpNgay").Value = DateTime.Today;
            Assert.Equal(new[] { "Nguyễn Văn An" }, Listed(cards, "HoVaTen"));
        }

        [Fact]
        public void The_sick_leave_list_saves_the_row_filled_in_for_one_employee_as_his_only_record()
        {
            var pb = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", null))[0];
            var staff = IoC.Resolve<Ins_hosonhansuService>();
            // ToList runs the lazy Select, so both records are added here.
            var ids = new[] { "Nguyen Van An", "Tran Thi Binh" }.Select(n => staff.AddOrUpdate(new ns_hosonhansu
                { HovaTen = n, Ten = n, MaPhongBan = pb.Ma, PhongBanId = pb.ID, CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 1, DaNghiViec = 2 })).ToList();
            // The list's IDNhanVien column holds employee codes, not IDs.
            var codes = ids.Select(i => staff.Get_ByID(i)[0].Ma).ToList();
            var list = new NS_QLDS_NghiOm();
            using (var host = new Form())
            using (var screen = new QLNS_DSNS(list, list.GetType().Name))
            {
                host.Controls.Add(screen);
                host.Show();
                screen.Load_PhongBan();
                var grid = DeclarationScreenTests.Field<UltraGrid>(list, "ugDanhSach");
                var table = (System.Data.DataTable)grid.DataSource; // the list also shows every other record in the shared database
                // ToList takes the rows to remove before the table is changed.
                foreach (var r in table.Rows.Cast<System.Data.DataRow>().Where(r => !codes.Contains(Convert.ToString(r["IDNhanVien"]))).ToList()) table.Rows.Remove(r);
                grid.Rows.Single(r => Convert.ToString(r.Cells["IDNhanVien"].Value) == codes[0]).Cells["GhiChu"].Value = "Nam vien 5 ngay"; // An's empty row
                Call(list, "btnLuu_Click", null); // Lưu
            }
            // Get_All may return null; only rows for the two employees here are kept.
            var saved = (IoC.Resolve<Ins_hosonhansu_NghiOmService>().Get_All() ?? new List<ns_hosonhansu_NghiOm>()).Where(x => codes.Contains(x.IDNhanVien));
            // Only An's row, the one given a note, is saved; Bình's empty row is not.
            var one = Assert.Single(saved);
            Assert.Equal(codes[0], one.IDNhanVien);
            Assert.Equal("Nam vien 5 ngay", one.GhiChu);
        }

        [Fact]
        public void The_maternity_list_of_a_department_shows_the_staff_on_leave_in_the_department_under_it()
        {
            var top = NhanSu.StaffRecordsTests.AddDepartment("Công ty", null);
            var pb = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(NhanSu.StaffRecordsTests.AddDepartment("Phòng Kế toán", top))[0];
            // Added straight into the sub-department with GioiTinh 0 and DaNghiViec 3.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
                { HovaTen = "Trần Thị Bình", MaPhongBan = pb.Ma, PhongBanId = pb.ID, CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 0, DaNghiViec = 3 });
            Assert.Equal(new[] { "Trần Thị Bình" }, Listed(new NS_QLDS_NghiThaiSan(), "HoTenNV")); // the top department, with the one under it
        }
    }
}
