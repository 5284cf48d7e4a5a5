/*
 * Drives the staff screens against the shared test database, with every test working on a company
 * code made fresh for its instance. The constructor resets the static login company, organisation
 * and cached department list. Departments are created through the department dialog's save handler
 * (AddDepartment, which the staff detail tests also call) and employees straight through the staff
 * service. Each test then opens a screen, reaches its private controls through
 * DeclarationScreenTests.Field, invokes private handlers by reflection, and checks the tree or
 * grid against the stored records.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Declarations;
using Xunit;

namespace vBHXH.Tests.NhanSu
{
    /// <summary>
    /// The staff records as the screens use them: departments added through the department dialog, the staff
    /// screen's department tree and list, the detailed search's filter row, on this test's own company.
    /// </summary>
    [Collection("data")]
    public class StaffRecordsTests
    {
        /// <summary>
        /// A prefix plus the first 8 hex digits of a new GUID, such as "NS3f9a0c1b". Every employee
        /// this instance adds carries it as CongTyId, so staff left in the database by other tests
        /// and earlier runs have a different company.
        /// </summary>
        private readonly string company = "NS" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public StaffRecordsTests()
        {
            Data.DataFixture.Init();
            // The screens read the current company from this static login state, so it is replaced
            // at the start of every test and stays set after the test ends.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, ThanhPhoId = "01000000" };
            DangNhap.OrgLogin = new vBHXH.Utils.Organization();
            // Dropped so that a department list filled by an earlier test is not reused when this
            // test's screens build their tree.
            CaseClass.LstPhongBan = null;
        }

        [Fact]
        public void A_top_department_and_one_under_it_make_one_root_with_its_child_in_the_tree()
        {
            var top = AddDepartment("Công ty", null);
            // The parent is passed as the code AddDepartment returned; the last assertion checks
            // that it is stored as the parent record's ID.
            var child = AddDepartment("Phòng kế toán", top);

            using (var screen = new QLNS_HoSoNV())
            {
                var tree = DeclarationScreenTests.Field<UltraTree>(screen, "ut_DMPB");
                // Assert.Single checks that there is exactly one root node and returns it; each
                // node's Key is a department code.
                var root = Assert.Single(tree.Nodes.Cast<UltraTreeNode>());
                Assert.Equal(top, root.Key);
                Assert.Equal(child, Assert.Single(root.Nodes.Cast<UltraTreeNode>()).Key);
            }
            var departments = IoC.Resolve<Ins_phongbanService>();
            // The stored link: the child's ChaId holds the parent record's ID, not its code.
            Assert.Equal(departments.Get_ByMaPhongBan(top)[0].ID, departments.Get_ByMaPhongBan(child)[0].ChaId);
        }

        [Fact]
        public void A_top_department_is_renamed_and_stays_a_top_department()
        {
            var top = AddDepartment("Công ty", null);

            // Dialogs collects the texts of the messages shown while it exists, so the empty check
            // below fails on any message raised during the save.
            using (var dialogs = new Dialogs())
            using (var dialog = new FrmThemMoiPhongBan { Ma_Selected = top })
            {
                // Called before the name is changed, so the edit starts from the stored department
                // named by Ma_Selected.
                dialog.Load_FormUpdate();
                DeclarationScreenTests.Field<TextBox>(dialog, "txtTen").Text = "Công ty mẹ";
                // The private save handler is invoked as the button's Click would invoke it, with
                // a null sender.
                typeof(FrmThemMoiPhongBan).GetMethod("btnLuu_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Empty(dialogs.Texts);
            }
            var saved = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(top)[0];
            Assert.Equal("Công ty mẹ", saved.Ten);
            // After the rename the top department keeps an empty parent code, neither null nor
            // another department's code.
            Assert.Equal("", saved.MaPBCha);
        }

        [Fact]
        public void Choosing_a_department_lists_its_staff_with_positions_and_labour_groups_in_the_catalogues()
        {
            var top = AddDepartment("Công ty", null);
            var child = AddDepartment("Phòng kế toán", top);
            AddEmployee("Nguyễn Văn An", child);
            AddEmployee("Trần Thị Bình", top);
            IoC.Resolve<Ins_chucvuService>().Add(new[] { new ns_chucvu { Ma = "GD", Ten = "Giám đốc" }, new ns_chucvu { Ma = "KT", Ten = "Kế toán trưởng" } });
            IoC.Resolve<Ins_doituongService>().SaveOrUpdate(new[] { new ns_doituong { Ten = "Lao động phổ thông" } }); // as QTDM_DoiTuong saves it: no code
            // Cleared so the screen's labour-group list is read again and includes the group just
            // saved.
            CaseClass.LstNsDoiTuong.Clear();

            using (var dialogs = new Dialogs())
            using (var screen = new QLNS_HoSoNV())
            {
                var tree = DeclarationScreenTests.Field<UltraTree>(screen, "ut_DMPB");
                // Nodes[0].Nodes[0] is the child department under the single root; making it
                // active is what fills the staff list checked next.
                tree.ActiveNode = tree.Nodes[0].Nodes[0];

                // Only the child's employee is listed: Trần Thị Bình belongs to the top department
                // and is not shown for the child.
                var row = Assert.Single(DeclarationScreenTests.Field<UltraGrid>(screen, "ugDanhSach").Rows);
                Assert.Equal("Nguyễn Văn An", row.Cells["Họ và tên(150)"].Value);
                // The grid's hidden ID cell leads back to the stored record, whose department code
                // must be the child's.
                Assert.Equal(child, IoC.Resolve<Ins_hosonhansuService>().Get_ByID((int)row.Cells["ID"].Value)[0].MaPhongBan);
                // Lets pending UI work run, so any message it shows is captured before the check
                // below.
                Application.DoEvents();
                Assert.Empty(dialogs.Texts); // the grid's value lists read each position's ValueInt/ValueString, each group's name
            }
        }

        [Fact]
        public void The_detailed_search_finds_by_the_name_typed_into_its_filter_row()
        {
            var top = AddDepartment("Công ty", null);
            AddEmployee("Nguyễn Văn An", top);
            AddEmployee("Trần Thị Bình", top);

            using (var form = new Form())
            using (var search = new NS_TimKiemChiTiet { Dock = DockStyle.Fill })
            {
                form.Controls.Add(search);
                form.Show();
                // The search control loads its list once it is shown in a form and the queued
                // messages are processed.
                Application.DoEvents();
                var grid = DeclarationScreenTests.Field<UltraGrid>(search, "ugDanhSach");
                // Both employees are visible before any filter is typed.
                Assert.Equal(2, Shown(grid).Count);

                // as the user types into the name cell of the filter row and leaves it
                grid.CurrentCell = grid[grid.Columns["COL2"].Index, 0];
                // Cell row 0 of the grid is the filter row, not a data row.
                Assert.True(grid.ActiveRow.IsFilterRow);
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Bình";
                // Ending the edit commits the typed text, which applies the filter to the name
                // column.
                grid.EndEdit();

                // Only "Trần Thị Bình" contains "Bình", so exactly one row is left visible.
                var found = Assert.Single(Shown(grid));
                Assert.Equal("Trần Thị Bình", found.Cells["COL2"].Value);

                // Clearing the band's column filters brings both rows back.
                grid.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                Assert.Equal(2, Shown(grid).Count);
            }
        }

        [Fact]
        public void Each_management_report_lists_its_own_staff_and_the_quit_list_only_those_who_left()
        {
            var top = AddDepartment("Công ty", null);
            AddEmployee("Nguyễn Văn An", top);
            AddEmployee("Trần Thị Bình", top, 1);

            using (new ScreenHost())
            using (var screen = new KetXuatBaoCao(0, new System.Collections.Generic.List<int> { 3, 4 }))
            {
                var reports = DeclarationScreenTests.Field<ComboBox>(screen, "cboBaoCao");
                // The report selected first lists only staff who have not left: Trần Thị Bình,
                // added with DaNghiViec 1, is not there.
                Assert.Equal("BaoCao_DanhSachNhanSuHopLe", ((danhmuc_tempbaocao)reports.SelectedItem).Ten);
                Assert.Equal("Nguyễn Văn An", Assert.Single(Listed(screen)).Cells["HovaTen"].Value);

                // Changing the selection reloads the embedded list for the newly chosen report.
                reports.SelectedIndex = 1;
                Assert.Equal("NS_QLDS_DaThoiViec", ((danhmuc_tempbaocao)reports.SelectedItem).Ten);
                Assert.Equal("Trần Thị Bình", Assert.Single(Listed(screen)).Cells["HovaTen"].Value);
            }
        }

        /// <summary>
        /// The report screen holds its staff list control in the field "list", and that control
        /// holds the grid in "ugDanhSach".
        /// </summary>
        private static RowsCollection Listed(KetXuatBaoCao screen) =>
            DeclarationScreenTests.Field<UltraGrid>(DeclarationScreenTests.Field<BaseGridNhanSu>(screen, "list"), "ugDanhSach").Rows;

        [Fact]
        public void The_retirement_list_shows_by_its_date_a_man_who_reaches_the_age_then_and_not_before()
        {
            var top = AddDepartment("Công ty", null);
            // Birth date traced: 57 years before today plus 10 days, so on the date set below,
            // three years from today, he is still ten days short of his 60th birthday.
            AddEmployee("Nguyễn Văn An", top, ngaySinh: DateTime.Today.AddYears(3 - 60).AddDays(10).ToString("dd/MM/yyyy")); // no address, as the import leaves it

            using (var dialogs = new Dialogs())
            using (var host = new Form())
            using (var list = new NS_QLDS_SapNghiHuu())
            using (var screen = new QLNS_DSNS(list, "QTNS_DSSapNghiHuu"))
            {
                host.Controls.Add(screen);
                host.Show();
                screen.Load_PhongBan();
                // With the form's initial date, the list has no rows.
                Assert.Empty(DeclarationScreenTests.Table(list, "ugDanhSach").Rows);

                DeclarationScreenTests.Field<UltraDateTimeEditor>(list, "dtpDenNgay").Value = DateTime.Today.AddYears(3); // "Tính đến ngày"
                // The list's button handler rebuilds the table for the date just set.
                typeof(NS_QLDS_SapNghiHuu).GetMethod("btnDanhSach_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { null, EventArgs.Empty });
                Assert.Equal("Nguyễn Văn An", Assert.Single(DeclarationScreenTests.Table(list, "ugDanhSach").Rows.Cast<System.Data.DataRow>())["HovaTen"]);
            }
        }

        /// <summary>
        /// Rows hidden by the filter row remain in Rows, marked IsFilteredOut, so the visible ones
        /// are counted by skipping those.
        /// </summary>
        private static System.Collections.Generic.List<UltraGridRow> Shown(UltraGrid grid) =>
            grid.Rows.Where(r => !r.IsFilteredOut).ToList();

        /// <summary>A department added as the user does through the department dialog.</summary>
        internal static string AddDepartment(string name, string parent)
        {
            // A null parent makes a top department; otherwise the new department is placed under
            // the department with the given code.
            using (var dialog = new FrmThemMoiPhongBan(parent))
            {
                DeclarationScreenTests.Field<TextBox>(dialog, "txtTen").Text = name;
                typeof(FrmThemMoiPhongBan).GetMethod("btnLuu_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dialog, new object[] { null, EventArgs.Empty });
                // OK is the result of a save that passed; the code the dialog assigned is then
                // read from MaPhongBan.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                return dialog.MaPhongBan;
            }
        }

        private void AddEmployee(string name, string department, int daNghiViec = 0, string ngaySinh = "01/02/1990")
        {
            // Get_ByMaPhongBan returns a list; [0] requires that the department code already
            // exists.
            var pb = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(department)[0];
            // Written straight through the service with a fixed day-first birth date and GioiTinh
            // 1; DaNghiViec defaults to 0.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
            {
                HovaTen = name, MaPhongBan = department, PhongBanId = pb.ID, CongTyId = company, NgaySinh = ngaySinh, GioiTinh = 1,
                DaNghiViec = daNghiViec
            });
        }
    }
}
