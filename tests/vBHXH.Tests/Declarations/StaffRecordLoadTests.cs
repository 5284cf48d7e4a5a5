/*
 * Tests how the 600 screen's forms exchange data with the staff records. They cover loading a
 * picked employee into a TK01-TS row, listing employees in the D02-TS picker, and moving D02-TS
 * rows into staff, department and salary records through ChuyenDuLieu. Each test instance works
 * under a fresh unit ID, so Get_Alls returns only the records that test added. Modal pickers and
 * message boxes are answered by a WinForms Timer that polls Application.OpenForms while the call
 * that opened them blocks. The ScreenHost window hosts the controls and is disposed after each
 * test.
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

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// The 600 screen's staff-record load: the TK01-TS form's load button, handed to the screen, opens the staff
    /// picker, and the picked employee of the staff records becomes a TK01-TS row.
    /// </summary>
    [Collection("data")]
    public class StaffRecordLoadTests : IDisposable
    {
        /// <summary>
        /// Hosts the screens and records the texts of the dialogs they show; it is created for each
        /// test instance and disposed in Dispose.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();
        /// <summary>
        /// A random eight-character suffix gives each test its own unit, so records written by
        /// other tests stay out of its queries.
        /// </summary>
        private readonly string company = "SL" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public StaffRecordLoadTests()
        {
            DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, MaDonVi = "TA0001", GoiSanPham = 0 };
            DangNhap.TaiKhoanId = 1;
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        [Fact]
        public void The_TK1_TS_load_button_puts_the_employee_picked_from_the_staff_records_in_a_row()
        {
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
            {
                Ma = company + "01", HovaTen = "Phạm Văn Dũng", MaSoBHXH = "0101234599", CongTyId = company,
                NgaySinh = "01/02/1990", GioiTinh = 1, KhaiSinhTinhThanh = "01"
            });
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(screen);
            // The screen is loaded with this one period, and Pump waits until it is enabled again
            // before any form is ticked.
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            // Ticking TK01-TS in the dossier list and selecting its tab brings the form up before
            // its load button is pressed.
            DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var tk01 = DeclarationScreenTests.Field<vBHXH.FrmUserControl.TK01_TS_595>(screen, "_usercontrol_TK01TS_595");
            var uTab = DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab");
            uTab.SelectedTab = DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK01TS_595").Tab;

            // the staff picker, as the user ticks everyone and confirms
            var picker = new Timer { Interval = 100 };
            // The picker opens modally from the button's click, so this handler runs while that
            // click is still executing. It stops at the first visible picker, ticks everyone and
            // runs the confirm handler, after which the click returns.
            picker.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmLinkDataHSNS_TK01>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                picker.Stop();
                DeclarationScreenTests.Field<CheckBox>(f, "chball").Checked = true;
                typeof(FrmLinkDataHSNS_TK01).GetMethod("btnLinkData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            };
            picker.Start();
            var button = DeclarationScreenTests.Field<Control>(tk01, "btnNapDuLieu");
            // OnClick is protected, so the click is raised by reflection; the timer is disposed
            // only after the blocking click has returned.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            picker.Dispose();

            // The picked employee must be the grid's only row, with the birth province taken from
            // KhaiSinhTinhThanh into MaTinh_KS.
            var row = DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single();
            Assert.Equal("Phạm Văn Dũng", row["HoTen"]);
            Assert.Equal("0101234599", row["MaSoBHXH"]);
            Assert.Equal("01", row["MaTinh_KS"]);
        }

        [Fact]
        public void The_D02_TS_staff_picker_lists_an_employee_whose_record_holds_only_the_birth_year()
        {
            // Two employees: one whose NgaySinh holds only a year (1985) and one with a full date;
            // the picker must list both.
            foreach (var p in new[] { "1|Phạm Văn Dũng|1985", "2|Trần Thị Bình|01/02/1990" }.Select(x => x.Split('|')))
                IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = company + p[0], HovaTen = p[1], CongTyId = company, NgaySinh = p[2], GioiTinh = 1 });
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(screen);
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_d02ts_tk01595"));
            // The screen is waited on again after the D02-TS tick, before the form's picker is
            // opened.
            DeclarationScreenTests.Pump(() => screen.Enabled);

            // The picker as it opens: the names it lists; then the user closes it.
            string[] listed = null;
            var picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmLinkDataHSNS_D02595>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                picker.Stop();
                // The listed names are sorted ordinally before the picker is closed, so the check
                // does not depend on the order the picker shows them in.
                listed = DeclarationScreenTests.Table(f, "ugDanhSach").Rows.Cast<DataRow>().Select(r => (string)r["HoVaTen"]).OrderBy(n => n, StringComparer.Ordinal).ToArray();
                f.Close();
            };
            picker.Start();
            DeclarationScreenTests.Field<D02TS_TK01_595>(screen, "_usercontrol_D02TS_TK01_595").GetDataFromPersonnelProfile();
            picker.Dispose();

            Assert.Equal(new[] { "Phạm Văn Dũng", "Trần Thị Bình" }, listed);
        }

        [Fact]
        public void A_DC2_row_moved_to_the_staff_records_keeps_the_title_end_date_apart_from_its_start()
        {
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = company + "01", HovaTen = "Phạm Văn Dũng", CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 1 });
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            // A row with plan DC2 that carries both a title start date and a title end date; its
            // MaNV equals the staff record's Ma, and after the transfer the two dates must land in
            // separate fields.
            IoC.Resolve<Ihs_D02TS_595_dtService>().AddUpdateDelete_20160321(new[] { new hs_D02TS_595_dt
            {
                IdRef = kk.ID, STT = 111, MaNV = company + "01", HoTen = "Phạm Văn Dũng", PA = "DC2", ChucVu = "Trưởng phòng", TuNgayChucVu = "01/01/2024", DenNgayChucVu = "31/12/2024"
            } }, new int[0]);

            Assert.True(new D02TS_TK01_595(sdenum.D02TSLoai.BaoTang) { IdRef = kk.ID.ToString() }.ChuyenDuLieu(false));

            var saved = IoC.Resolve<Ins_hosonhansuService>().Get_Alls(company).Single();
            Assert.Equal("01/01/2024", saved.NgayBatDauChucVu);
            Assert.Equal("31/12/2024", saved.NgayKetThucChucVu);
        }

        [Fact]
        public void A_D02_TS_row_without_a_department_moved_to_the_staff_records_puts_the_root_department_id_on_the_salary_record()
        {
            var root = new ns_phongban { Ma = "PBGOC", Ten = "Phòng ban gốc", MaPBCha = "", CongTyId = company };
            IoC.Resolve<Ins_phongbanService>().AddOrUpdate(root);
            // The static LstPhongBan is cleared after the root department is added, so the
            // transfer does not use a list held over from an earlier test.
            vBHXH.Base.CaseClass.LstPhongBan = null;
            // the D02-TS transfer of 600's D02-TS (D02TS_595) and of its D02-TS/TK1-TS (D02TS_TK01_595)
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            IoC.Resolve<Ihs_D02TS_595_dtService>().AddUpdateDelete_20160321(new[] { new hs_D02TS_595_dt { IdRef = kk.ID, STT = 111, HoTen = "Lê Văn Nam", MaSoBHXH = "0101234598", PA = "TNG" } }, new int[0]);
            Assert.True(new D02TS_595 { IdRef = kk.ID.ToString() }.ChuyenDuLieu(false));
            // A second period keeps the two transfers apart: one goes through D02TS_595 and one
            // through D02TS_TK01_595, and neither row names a department.
            var kk2 = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            IoC.Resolve<Ihs_D02TS_595_dtService>().AddUpdateDelete_20160321(new[] { new hs_D02TS_595_dt { IdRef = kk2.ID, STT = 111, HoTen = "Trần Văn Hải", MaSoBHXH = "0101234597", PA = "TNG" } }, new int[0]);
            Assert.True(new D02TS_TK01_595(sdenum.D02TSLoai.BaoTang) { IdRef = kk2.ID.ToString() }.ChuyenDuLieu(false));

            var saved = IoC.Resolve<Ins_hosonhansuService>().Get_Alls(company);
            // Both employees get the root department's ID on their staff record, and the same ID
            // as a string on their single salary record.
            Assert.Equal(2, saved.Count);
            Assert.All(saved, x => Assert.Equal(root.ID, x.PhongBanId));
            Assert.All(saved, x => Assert.Equal(root.ID.ToString(), IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(x.Ma).Single().PhongBan));
        }

        [Fact]
        public void A_D02_TS_row_moved_to_the_staff_records_joins_the_existing_department_it_names()
        {
            var departments = IoC.Resolve<Ins_phongbanService>();
            // A root department and a child department that names the root as its parent code; the
            // row names the child by its Ten, not by its Ma.
            departments.AddOrUpdate(new ns_phongban { Ma = company + "G", Ten = "Phòng ban gốc", MaPBCha = "", CongTyId = company });
            departments.AddOrUpdate(new ns_phongban { Ma = company + "KT", Ten = "Phòng Kế toán", MaPBCha = company + "G", CongTyId = company });
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            IoC.Resolve<Ihs_D02TS_595_dtService>().AddUpdateDelete_20160321(new[] { new hs_D02TS_595_dt { IdRef = kk.ID, STT = 111, HoTen = "Lê Văn Nam", PA = "TNG", MaPhongBan = "Phòng Kế toán" } }, new int[0]);

            Assert.True(new D02TS_TK01_595(sdenum.D02TSLoai.BaoTang) { IdRef = kk.ID.ToString() }.ChuyenDuLieu(false));

            // The count stays at two, so no department was created for the name, and the employee
            // takes the existing child's Ma.
            Assert.Equal(2, departments.Get_All(company).Count);
            Assert.Equal(company + "KT", IoC.Resolve<Ins_hosonhansuService>().Get_Alls(company).Single().MaPhongBan);
        }

        [Fact]
        public void Ticking_a_D02_TS_rows_household_head_box_adds_its_head_and_unticking_removes_it_whatever_another_rows_household_holds()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var d02 = new D02TS_TK01_595(sdenum.D02TSLoai.BaoTang) { IdRef = kk.ID.ToString() };
            screens.Window.Controls.Add(d02);
            var grid = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(d02, "ugDanhSach");
            var table = (DataTable)grid.DataSource;
            // the row kind, edit flag and state columns, whose keys the build does not hold
            table.Columns.Add("Stt", typeof(int)); table.Columns.Add("IsSuaDoi", typeof(bool)); table.Columns.Add("State", typeof(string));
            grid.DataSource = table;
            var person = table.NewRow();
            person["Stt"] = 111;
            person["HoTen"] = "Lê Văn Nam"; person["ID_D02"] = "K1"; person["CheckChuHo"] = true;
            table.Rows.Add(person);
            // Another row's household (K9) already has its own head, and K1 holds one member of
            // this row's household. A checkCH of 2 marks a head, as the assertion below reads it.
            d02.listThanhVien.Add(new ThanhVien_595 { ID = 7, HoTen = "Trần Văn Chủ", CheckChuHo = 1, checkCH = 2, MaSoBHXH = "", Id_TK01 = "K9", IdRef = kk.ID });
            d02.listThanhVien.Add(new ThanhVien_595 { ID = 8, HoTen = "Lê Thị Con", checkCH = 1, Id_TK01 = "K1", IdRef = kk.ID });
            // The user ticks the row's box; the form hears of it as the grid's CellChange.
            Action tick = () => typeof(D02TS_TK01_595).GetMethod("ugDanhSach_CellChange", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(d02, new object[] { grid, new Infragistics.Win.UltraWinGrid.CellEventArgs(grid.Rows[0].Cells["CheckChuHo"]) });

            // The tick must show no dialog and must leave K1 with a head record that carries the
            // row's name.
            tick();
            Assert.Empty(screens.Dialogs.Texts);
            Assert.Equal("Lê Văn Nam", d02.listThanhVien.Single(m => m.Id_TK01 == "K1" && m.checkCH == 2).HoTen);

            // Unticked again: the head record the box made goes, the row's other member and the other row's household stay.
            person["CheckChuHo"] = false;
            tick();
            // Only the two records added before the ticks remain, in the order they were added.
            Assert.Equal(new[] { "Trần Văn Chủ", "Lê Thị Con" }, d02.listThanhVien.Select(m => m.HoTen));
        }

        [Fact]
        public void Cancel_on_the_D02_TS_transfer_question_moves_no_one_to_the_staff_records()
        {
            IoC.Resolve<Ins_phongbanService>().AddOrUpdate(new ns_phongban { Ma = "PBGOC", Ten = "Phòng ban gốc", MaPBCha = "", CongTyId = company });
            vBHXH.Base.CaseClass.LstPhongBan = null;
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            IoC.Resolve<Ihs_D02TS_595_dtService>().AddUpdateDelete_20160321(new[] { new hs_D02TS_595_dt { IdRef = kk.ID, STT = 111, HoTen = "Lê Văn Nam", PA = "TNG" } }, new int[0]);
            // The dialog recorder is disposed first; the message boxes are then found among the
            // open forms and answered by the timer.
            screens.Dialogs.Dispose();
            using (var cancel = new Timer { Interval = 50 })
            {
                // the user answers Cancel to the question (and to any box after it)
                cancel.Tick += (s, e) =>
                {
                    // The message box type is matched by name. Each box is tagged with the timer
                    // once it is answered, so it is not answered twice while it closes. Setting
                    // DialogResult on a modal form closes it with that result.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null).ToList())
                    { f.Tag = cancel; f.DialogResult = DialogResult.Cancel; }
                };
                cancel.Start();
                Assert.False(new D02TS_595 { IdRef = kk.ID.ToString() }.ChuyenDuLieu());
            }

            Assert.Empty(IoC.Resolve<Ins_hosonhansuService>().Get_Alls(company));
        }
    }
}
