/*
 * Checks what the start-up sync stores after a real login, and how the unit and
 * service-registration screens behave on those rows. The constructor writes two accounts to a
 * temporary JSON file, starts a sign-in server on it and points DangNhap.Uri at that server.
 * Dispose stops the server and deletes the file. LogInAndSync drives the login form and then
 * FormMainXp, and waits on its sync thread, so each fact reads finished rows through IoC-resolved
 * services. Screens are opened inside a ScreenHost, whose Dialogs.Texts records message boxes.
 * Private fields and handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Frm;
using Xunit;

namespace vBHXH.Tests.Start
{
    /// <summary>
    /// The unit profile: the start-up sync that FormMainXp runs after a login (company row, province, package,
    /// managing-office rows), against the sign-in stand-in with this test's own accounts (a Hải Phòng company
    /// with a package of 50, a company of Hà Nội's Ba Đình), the service registration that opens on those rows,
    /// and the required fields of the unit screen.
    /// </summary>
    [Collection("data")]
    public class UnitProfileTests : IDisposable
    {
        /// <summary>
        /// Both ids match the to_chuc_id of their account, so rows filtered by CongTyId belong to
        /// one login only.
        /// </summary>
        private const string OrgId = "DV1701";
        private const string HanoiOrgId = "DV1702";
        private readonly Process server;
        /// <summary>
        /// The Guid in the name gives every test instance its own accounts file, so one instance
        /// never reads or deletes another's file.
        /// </summary>
        private readonly string accounts = Path.Combine(Path.GetTempPath(), "vbhxh-test-accounts-" + Guid.NewGuid().ToString("N") + ".json");

        public UnitProfileTests()
        {
            // xUnit builds a new instance for each fact, so Init runs before every test.
            Data.DataFixture.Init();
            // Only the "hp" account carries PackageInfo and service_expired_date, which the first
            // fact reads back. The facts expect province_id "031" to arrive as ThanhPhoId "31" and
            // "001" as "01".
            File.WriteAllText(accounts, @"[{ ""passwordHash"": ""E1DB6F0379E148A24BE84916D1457BD0"",
  ""user"": { ""id"": ""17"", ""user_id"": ""17"", ""to_chuc_id"": """ + OrgId + @""", ""user_name"": ""hp"" },
  ""organization"": { ""id"": ""17"", ""to_chuc_id"": """ + OrgId + @""", ""ten_to_chuc"": ""Công ty Hải Phòng"", ""dia_chi"": ""1 Lạch Tray"",
    ""ward_id"": """", ""district_id"": ""31"", ""province_id"": ""031"", ""business_type"": ""01"", ""ma_don_vi"": ""TH0001A"",
    ""PackageInfo"": ""50"", ""service_expired_date"": ""31/12/2027"", ""IsWeb"": 0 } },
{ ""passwordHash"": ""E10ADC3949BA59ABBE56E057F20F883E"",
  ""user"": { ""id"": ""18"", ""user_id"": ""18"", ""to_chuc_id"": """ + HanoiOrgId + @""", ""user_name"": ""hn"" },
  ""organization"": { ""id"": ""18"", ""to_chuc_id"": """ + HanoiOrgId + @""", ""ten_to_chuc"": ""Công ty Ba Đình"", ""dia_chi"": ""1 Kim Mã"",
    ""ward_id"": """", ""district_id"": ""01"", ""province_id"": ""001"", ""business_type"": ""01"", ""ma_don_vi"": ""TA1702A"", ""IsWeb"": 0 } }]");
            // The server and DangNhap.Uri must name the same host and port, or Login reaches no
            // server. Uri is static, so it stays set for later tests.
            server = LoginTests.SignInServer("http://127.0.0.1:18117/", accounts);
            DangNhap.Uri = "http://127.0.0.1:18117";
            Directory.CreateDirectory("Config");
        }

        [Fact]
        public void Two_logins_keep_one_company_row_with_the_login_province_and_package_and_one_office_row_per_kind()
        {
            // A second login must update the rows the first one wrote, not add to them; the
            // Assert.Single checks below catch duplicates.
            LogInAndSync("hp");
            LogInAndSync("hp");

            var company = IoC.Resolve<IthongtincongtyService>().Getbykey(OrgId);
            Assert.Equal("31", company.ThanhPhoId);
            Assert.Equal(50, company.GoiSanPham);
            // The package is checked both on the stored row and on the static
            // DangNhap.ThongTinCongTy that the login filled.
            Assert.Equal(50, DangNhap.ThongTinCongTy.GoiSanPham);
            Assert.Equal("31/12/2027", DangNhap.ThoiHan);

            var bhxh = IoC.Resolve<IttgdBHXHService>().GetAll().Where(x => x.CongTyId == OrgId).ToList();
            var qlld = IoC.Resolve<IttgdQLLDService>().GetAll().Where(x => x.CongTyId == OrgId).ToList();
            Assert.Single(bhxh);
            Assert.Single(qlld);
            Assert.Equal("31", bhxh[0].ThanhPhoId);
            // GetTTByCongTyId must return the single row that the filtered GetAll found.
            Assert.Equal(bhxh[0].ID, IoC.Resolve<IttgdBHXHService>().GetTTByCongTyId(OrgId).ID);
            Assert.Equal(qlld[0].ID, IoC.Resolve<IttgdQLLDService>().GetTTByCongTyId(OrgId).ID);
        }

        [Fact]
        public void The_service_registration_opens_on_the_province_and_managing_office_the_second_login_wrote()
        {
            LogInAndSync("hn");
            LogInAndSync("hn");

            // Ba Đình's district code maps to its office (seed: dm_cqqlmap); the province is Hà Nội's.
            var bhxh = IoC.Resolve<IttgdBHXHService>().GetTTByCongTyId(HanoiOrgId);
            Assert.Equal("01001", bhxh.CoQuanQuanLyId);
            Assert.Equal("01", bhxh.ThanhPhoId);
            using (var host = new Declarations.ScreenHost())
            using (var screen = new vBHXH.FDangKySD(DangNhap.TaiKhoanId))
            {
                // The text box is private. If it is renamed, GetField returns null and the fact
                // fails with a NullReferenceException, not with an assertion.
                var office = (System.Windows.Forms.Control)typeof(vBHXH.FDangKySD).GetField("txtCoQuanBHXHQuanLy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                // Opening the screen on a complete sync shows no message box.
                Assert.Empty(host.Dialogs.Texts);
                Assert.Equal("Bảo hiểm xã hội quận Ba Đình", office.Text);
                // Tag holds the office code and Text its display name.
                Assert.Equal("01001", office.Tag);
            }
        }

        [Fact]
        public void The_service_registration_without_a_certificate_is_refused_with_a_box_that_says_why()
        {
            LogInAndSync("hn");
            using (var host = new Declarations.ScreenHost())
            {
                var panel = new System.Windows.Forms.Panel();
                host.Window.Controls.Add(panel);
                var screen = new vBHXH.FDangKySD(DangNhap.TaiKhoanId);
                // Here Ghi runs with the screen placed in a panel on the host window.
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel, screen);
                // No certificate is set up in this test, so Ghi returns false. The expected box
                // text is built from the same resources, "Error", then ": ", then
                // msDulieusaikhonghople.
                Assert.False(screen.Ghi());
                Assert.Contains(Declarations.DeclarationScreenTests.Res("Error") + ": " + Declarations.DeclarationScreenTests.Res("msDulieusaikhonghople"), host.Dialogs.Texts);
            }
        }

        [Fact]
        public void The_unit_screen_refuses_an_emptied_required_field()
        {
            // No login here. ThongTinChung is built after each change, so each instance reads the
            // static company as it stands at that moment.
            DangNhap.ThongTinCongTy = new thongtincongty
            {
                ID = OrgId, TenCongTy = "Công ty Hải Phòng", MaDonVi = "TH0001A", DiaChi = "1 Lạch Tray", NguoiKyToKhai = "Trần B",
                Email = "hp@example.com", DienThoai = "0225000000", DiDong = "0900000001", DiaChiKD = "1 Lạch Tray",
                LoaiDoiTuong = "Bắt buộc", PhuongThucNhanKQ = "Tại Tỉnh"
            };
            using (var filled = new ThongTinChung())
                Assert.True(filled.Validate());

            // Only TenCongTy is emptied, so the refusal can come from that one field alone.
            DangNhap.ThongTinCongTy.TenCongTy = "";
            using (var emptied = new ThongTinChung())
                Assert.False(emptied.Validate());
        }

        [Fact]
        public void After_a_save_by_its_button_the_unit_screen_takes_F2_again()
        {
            LogInAndSync("hn");
            var unit = DangNhap.ThongTinCongTy;
            // These fields are filled as in the previous fact, where Validate passed, so the save
            // is not refused for missing data.
            unit.NguoiKyToKhai = "Trần B"; unit.Email = "hn@example.com"; unit.DienThoai = "0240000001"; unit.DiDong = "0900000002";
            unit.DiaChiKD = "1 Kim Mã"; unit.LoaiDoiTuong = "Bắt buộc"; unit.PhuongThucNhanKQ = "Tại Tỉnh";
            // The gateway answers every call with "OK", so the save's remote call succeeds without
            // a real service.
            using (var gateway = new Gateway.GatewayReplies("http://127.0.0.1:18083/") { Reply = call => "OK" })
            using (var host = new Declarations.ScreenHost())
            {
                var profile = new ThongTinDonVi();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(host.Window, profile);
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                profile.CommandF2();
                // The click handler is private. It is invoked with a null sender, which means the
                // handler must not use its sender.
                typeof(ThongTinDonVi).GetMethod("btnLuu_Click", flags).Invoke(profile, new object[] { null, EventArgs.Empty });
                // EndsWith is used because the box text may carry a prefix before the success
                // resource.
                Assert.Contains(host.Dialogs.Texts, t => t.EndsWith(Declarations.DeclarationScreenTests.Res("msgCapNhatThanhCong")));

                // The second F2 goes through ProcessCmdKey, the keyboard path, not through
                // CommandF2. A default Message is enough for that path.
                typeof(ThongTinDonVi).GetMethod("ProcessCmdKey", flags).Invoke(profile, new object[] { new System.Windows.Forms.Message(), System.Windows.Forms.Keys.F2 });
                Assert.True(((System.Windows.Forms.Control)typeof(ThongTinDonVi).GetField("btnLuu", flags).GetValue(profile)).Enabled);
            }
        }

        [Fact]
        public void Required_marks_refuse_an_empty_value_and_any_text_takes_one()
        {
            var required = new[] { InputType.Empty, InputType.EmptyValue, InputType.EmtyText, InputType.Blank, InputType.Text };
            var validator = new ValidateData();

            // A single space must count as empty for all five required types.
            validator.ValData(required.Select(t => new InputParam { Input = " ", InputType = t }).ToList());
            Assert.All(validator.OutPut, o => Assert.False(o.Result));

            validator.ValData(required.Select(t => new InputParam { Input = "Phòng kế toán", InputType = t }).ToList());
            Assert.All(validator.OutPut, o => Assert.True(o.Result));

            // InputType.None accepts even an empty string.
            validator.ValData(new List<InputParam> { new InputParam { Input = "", InputType = InputType.None } });
            Assert.True(validator.OutPut[0].Result);
        }

        // As the program does: the login form, then the main window, whose start-up sync runs on its own thread.
        private static void LogInAndSync(string user)
        {
            // Login must succeed with the fixed password "123456"; otherwise the fact stops here.
            using (var form = new DangNhap())
                Assert.True(form.Login(user, "123456"));
            bool exit = false;
            // Joining _threadExportReport before the form is disposed makes sure the sync has
            // written everything before the caller asserts.
            using (var main = LoginTests.WithoutSchedule(new FormMainXp(ref exit, 0)))
                ((Thread)typeof(FormMainXp).GetField("_threadExportReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Join();
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before its accounts file is
            // deleted.
            server.Kill();
            server.WaitForExit();
            File.Delete(accounts);
        }
    }
}
