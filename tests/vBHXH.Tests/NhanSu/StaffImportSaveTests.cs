/*
 * Runs the staff Excel import all the way through. StaffImportTests.WriteFile writes an .xls file
 * in the import's own template, Import reads it, and the private btnLuu_Click is invoked through
 * reflection to save. The stored employees and their family, salary and contract records are then
 * read back through the services, filtered by this test's company. The thread culture is set to
 * vi-VN around the import and save, and a finally block restores it and deletes the temporary
 * file. The last test drives FrmImportSMS_NSHSNV_V2 from a table filled in code instead of a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Tests.Declarations;
using Xunit;

namespace vBHXH.Tests.NhanSu
{
    /// <summary>
    /// The staff import as the staff screen runs it (F2): FrmImportExcel_NSHSNV.Import on an .xls file of its
    /// template, then its "Lưu dữ liệu" (btnLuu_Click), on this test's own company with a package of its own.
    /// </summary>
    [Collection("data")]
    public class StaffImportSaveTests
    {
        /// <summary>
        /// The ID is "NJ" followed by 8 hex digits of a new GUID, and it is new for each test
        /// instance. It is set as the logged-in company and then used to filter the stored
        /// employees.
        /// </summary>
        private readonly string company = "NJ" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public StaffImportSaveTests()
        {
            Data.DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, ThanhPhoId = "01000000", GoiSanPham = 10 };
            DangNhap.OrgLogin = new vBHXH.Utils.Organization();
            // The shared static department list is set back to null before each test.
            CaseClass.LstPhongBan = null;
        }

        [Fact]
        public void Importing_an_xls_file_stores_its_employees_with_their_family_salary_and_contract_under_the_chosen_department()
        {
            // The layout's religion and marital-status lists are built from stored entries.
            IoC.Resolve<Ins_tongiaoService>().Update(new[] { new ns_tongiao { ID = 0, Ten = "Không" } });
            // A marital status is stored alongside the religion added above. Both lists feed the
            // layout.
            IoC.Resolve<Idanhmuc_tinhtrangHNService>().CreateNew(new danhmuc_tinhtrangHN { Ten = "Độc thân" });
            // The cached lists are emptied so that the layout builds them again from the entries
            // just stored.
            CaseClass.LstNsTongiaos.Clear();
            CaseClass.LstDanhmucTinhtrangHns.Clear();
            // AddDepartment returns the department code, which the form takes as MaPhongBan and
            // every stored employee must carry.
            string department = StaffRecordsTests.AddDepartment("Phòng nhập", null);
            // The file name includes a new GUID, so separate runs never share a file.
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xls");
            // The old culture is kept so the finally block can put it back.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN"); // as Program sets it
            try
            {
                // The import's and the save's loading notices open on this thread (ScreenHost), not on splash threads of their own.
                using (new ScreenHost())
                using (var form = new FrmImportExcel_NSHSNV { FileName = file, MaPhongBan = department })
                {
                    // Sheet DS: a member joins the employee whose BoSung1 is its stt.
                    StaffImportTests.WriteFile(form, file, new[]
                        {
                            new Dictionary<string, string> { { "stt", "1" }, { "HoTen", "Lê Thị Hoa" }, { "GioiTinh", "0" }, { "NamSinh", "05/06/1992" }, { "QuanHe", "Vợ" } },
                            new Dictionary<string, string> { { "stt", "2" }, { "HoTen", "Phạm Văn Dũng" }, { "GioiTinh", "1" }, { "NamSinh", "07/08/1991" }, { "QuanHe", "Chồng" } }
                        },
                        new Dictionary<string, string> { { "BoSung1", "1" }, { "HovaTen", "Nguyễn Văn An" }, { "NgaySinh", "01/02/1990" }, { "GioiTinh", "1" }, { "DanToc", "1" }, { "QuocTich", "1" },
                            { "HoKhauTinhThanh", "01" }, { "HoKhauQuanHuyen", "001" }, { "DiaChiTinhThanh", "01" }, { "DiaChiQuanHuyen", "001" }, { "MaSoBHXH", "0101234567" }, { "MucLuong", "5000000" } },
                        new Dictionary<string, string> { { "BoSung1", "2" }, { "HovaTen", "Trần Thị Bình" }, { "NgaySinh", "03/04/1992" }, { "GioiTinh", "0" }, { "DanToc", "1" }, { "QuocTich", "1" },
                            { "HoKhauTinhThanh", "01" }, { "HoKhauQuanHuyen", "001" }, { "DiaChiTinhThanh", "01" }, { "DiaChiQuanHuyen", "002" }, { "CMT", "012345678" }, { "HSL_CB", "2,34" } });

                    // Import has to read both sheets and accept them, which returns OK.
                    Assert.Equal(DialogResult.OK, form.Import());
                    form.Show();
                    // The notice the duplicate check (ValidateData) closed, its thread still ending, so the save's
                    // ShowForm leaves it: the form of another thread whose window is gone.
                    var notice = new FrmLoading1[1];
                    // The thread makes the notice, forces its window handle and its label's handle
                    // to be created, and closes it. The object survives on a thread whose windows
                    // are gone.
                    var maker = new Thread(() =>
                    {
                        notice[0] = new FrmLoading1();
                        notice[0].Handle.ToString();
                        notice[0].lblProcess.Handle.ToString();
                        notice[0].Close();
                    });
                    maker.Start();
                    // Join makes sure notice[0] is set before it is stored below.
                    maker.Join();
                    // The closed notice goes into the private static Loading field of
                    // ZThreadLoadingFrm, so the save meets it as its own loading notice.
                    typeof(ZThreadLoadingFrm).GetField("Loading", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, notice[0]);
                    // The click handler is called with a null sender, as the button would call it.
                    typeof(FrmImportExcel_NSHSNV).GetMethod("btnLuu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal(DialogResult.OK, form.DialogResult); // the import's form ends after the save
                }
            }
            finally
            {
                // The culture is restored and the file deleted even if Import or the save throws.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }

            // ToList runs the query first, and the rows are then ordered in memory by the year
            // part of NgaySinh. For example, "01/02/1990" gives "1990" and "03/04/1992" gives
            // "1992", so An comes before Bình.
            var stored = IoC.Resolve<Ins_hosonhansuService>().Query.Where(x => x.CongTyId == company).ToList().OrderBy(x => x.NgaySinh.Substring(6)).ToList();
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, stored.Select(x => x.HovaTen));
            Assert.Equal(new[] { "01/02/1990", "03/04/1992" }, stored.Select(x => x.NgaySinh));
            Assert.All(stored, x => Assert.Equal(department, x.MaPhongBan));
            Assert.Equal("0101234567", stored[0].MaSoBHXH);
            // The import splits the full name into Ho and Ten, and joining them with a space must
            // give the imported name back.
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, stored.Select(x => x.Ho + " " + x.Ten)); // as the staff lists show them
            var family = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            // Each employee has exactly one member, matched through BoSung1 and stt. Row 1 gives
            // Lê Thị Hoa to An, and row 2 gives Phạm Văn Dũng to Bình.
            Assert.Equal(new[] { "Lê Thị Hoa", "Phạm Văn Dũng" }, stored.Select(x => Assert.Single(family.Get_ByMaNhanVien(x.Ma)).HoTen));
            var salaries = stored.Select(x => Assert.Single(IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(x.Ma))).ToList();
            // Salary values are stored as the text in the file: An's MucLuong "5000000" and Bình's
            // coefficient "2,34".
            Assert.Equal("5000000", salaries[0].MucLuong);
            Assert.Equal("2,34", salaries[1].HSL_CB);
            foreach (var x in stored) // each employee's form shows its salary and contract row and its family member
                using (new Dialogs()) // the form's system-error boxes (README)
                using (var detail = new QLNS_ChiTietHoSoNV(x.ID, department, x.Ma))
                {
                    // Exactly one contract record is stored for each imported employee.
                    Assert.Single(IoC.Resolve<Ins_hosonhansu_HDLDService>().Get_ByMaNhanVien(x.Ma));
                    detail.Show();
                    // Field reads a private field of the detail form by its name.
                    Assert.Equal(1, DeclarationScreenTests.Field<UltraGrid>(detail, "ugDanhSachLuong").Rows.Count);
                    Assert.Equal(1, DeclarationScreenTests.Field<UltraGrid>(detail, "ugDanhSachGiaDinh").Rows.Count);
                }
        }

        [Fact]
        public void Importing_a_family_member_of_an_employee_whose_stored_member_has_no_id_card_stores_the_new_member()
        {
            IoC.Resolve<Ins_tongiaoService>().Update(new[] { new ns_tongiao { ID = 0, Ten = "Không" } });
            IoC.Resolve<Idanhmuc_tinhtrangHNService>().CreateNew(new danhmuc_tinhtrangHN { Ten = "Độc thân" });
            CaseClass.LstNsTongiaos.Clear();
            CaseClass.LstDanhmucTinhtrangHns.Clear();
            string department = StaffRecordsTests.AddDepartment("Phòng gia đình", null);
            // This employee is stored before the import with the same BHXH number and birth date
            // as the file's row, so the import meets an existing employee.
            var employee = new ns_hosonhansu { HovaTen = "Nguyễn Văn An", MaSoBHXH = "0101234567", MaPhongBan = department, CongTyId = company,
                PhongBanId = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(department)[0].ID, NgaySinh = "01/02/1990", GioiTinh = 1 };
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(employee);
            var family = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            family.Add(new[] { new ns_hosonhansu_GiaDinh { Ma_GiaDinh = employee.Ma, HoTen = "Nguyễn Văn Bình", MaSoBHXH = "0107654321" } }); // entered without an ID card
            string file = Path.Combine(Path.GetTempPath(), "vbhxh-import-" + Guid.NewGuid().ToString("N") + ".xls");
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                using (new ScreenHost())
                using (var form = new FrmImportExcel_NSHSNV { FileName = file, MaPhongBan = department })
                {
                    // The file carries one member with an ID card for that employee.
                    StaffImportTests.WriteFile(form, file, new[]
                        {
                            new Dictionary<string, string> { { "stt", "1" }, { "HoTen", "Lê Thị Hoa" }, { "GioiTinh", "0" }, { "NamSinh", "05/06/1992" }, { "QuanHe", "Vợ" }, { "CMND", "012345678" } }
                        },
                        new Dictionary<string, string> { { "BoSung1", "1" }, { "HovaTen", "Nguyễn Văn An" }, { "NgaySinh", "01/02/1990" }, { "GioiTinh", "1" }, { "DanToc", "1" }, { "QuocTich", "1" },
                            { "HoKhauTinhThanh", "01" }, { "HoKhauQuanHuyen", "001" }, { "DiaChiTinhThanh", "01" }, { "DiaChiQuanHuyen", "001" }, { "MaSoBHXH", "0101234567" }, { "MucLuong", "5000000" } });
                    Assert.Equal(DialogResult.OK, form.Import());
                    form.Show();
                    // This test does not put a closed notice in place, unlike the first one.
                    typeof(FrmImportExcel_NSHSNV).GetMethod("btnLuu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }

            // The member stored before is kept and the new member is added. Sorted by name, "Lê
            // Thị Hoa" comes before "Nguyễn Văn Bình".
            Assert.Equal(new[] { "Lê Thị Hoa", "Nguyễn Văn Bình" }, family.Get_ByMaNhanVien(employee.Ma).Select(x => x.HoTen).OrderBy(x => x));
        }

        /// <summary>FrmImportSMS_NSHSNV_V2's save of a row that matches a stored employee without a salary record.</summary>
        [Fact]
        public void The_SMS_import_saves_a_row_of_a_stored_employee_on_that_employee_with_a_salary_record_of_its_own()
        {
            // The department code and its numeric ID, which the table row and the employee both
            // use.
            string department = StaffRecordsTests.AddDepartment("Phòng SMS", null);
            int departmentId = IoC.Resolve<Ins_phongbanService>().Get_ByMaPhongBan(department)[0].ID;
            // A stored employee that has no salary record yet.
            var employee = new ns_hosonhansu { HovaTen = "Nguyễn Văn An", MaSoBHXH = "0101234567", MaPhongBan = department, PhongBanId = departmentId, CongTyId = company, NgaySinh = "01/02/1990", GioiTinh = 1 };
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(employee);
            using (new ScreenHost()) // answers OK to "already stored, save anyway?"
            using (var form = new FrmImportSMS_NSHSNV_V2())
            {
                var grid = DeclarationScreenTests.Field<UltraGrid>(form, "ugDanhSach");
                // GetTable gives an empty table with the columns the form's grid expects.
                var table = (System.Data.DataTable)typeof(FrmImportSMS_NSHSNV_V2).GetMethod("GetTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                table.Rows.Add();
                // The row points at the stored employee through Ma and PhongBanId and carries a
                // salary of 6000000.
                table.Rows[0]["PhongBanId"] = departmentId; table.Rows[0]["Ma"] = employee.Ma; table.Rows[0]["HovaTen"] = "Nguyễn Văn An"; table.Rows[0]["MaSoBHXH"] = "0101234567"; table.Rows[0]["MucLuong"] = "6000000";
                grid.DataSource = table;
                form.Show();
                typeof(FrmImportSMS_NSHSNV_V2).GetMethod("btnLuu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            // Single over the company's employees shows that the save reused the stored employee
            // and did not add a second one.
            Assert.Equal(employee.ID, Assert.Single(IoC.Resolve<Ins_hosonhansuService>().Get_Alls(company)).ID);
            // Exactly one salary record exists, holding the row's value.
            Assert.Equal("6000000", Assert.Single(IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(employee.Ma)).MucLuong);
        }
    }
}
