/*
 * The constructor builds the dialog and fills the user name from the cached login file. Clicking
 * the login button calls Login, and on success the dialog closes with OK. Login sends the hashed
 * and encrypted password, maps the answer's user and organization into the static members the rest
 * of the program reads, and only then writes the cache. The cache file is encrypted XML, and
 * ReadCaseLogin and WriteCaseLogin must agree on its key and element names.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using nhibernateCor.Domain;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// The login form. It signs in over REST (RestSharpAPI.LoginByRestSharp against Uri + ApiLogin), keeps the
    /// account and organization of the answer for the rest of the program, and writes the cached login file
    /// (CONST.CaseLogin) that BaseForm reads when no user is in memory.
    /// </summary>
    public class DangNhap : Form
    {
        public const string ApiLogin = "/api/login";

        /// <summary>
        /// Static initializers read these from the application configuration when the class is
        /// first used. A missing key leaves the field null.
        /// </summary>
        public static string Uri = ConfigurationManager.AppSettings["Uri"];
        public static string Uri2 = ConfigurationManager.AppSettings["Uri2"];
        public static string WebUrl = ConfigurationManager.AppSettings["WebUrl"];
        public static string WebUrl2 = ConfigurationManager.AppSettings["WebUrl2"];
        public static string ApiSignServerAdress = ConfigurationManager.AppSettings["ApiSignServerAdress"];
        public static string tokenLogin;
        public static string WebToken;
        public static string RegHNId;

        /// <summary>
        /// Login fills these shared members, and they keep their values until it runs again.
        /// </summary>
        public static User UserLogin;
        public static Organization OrgLogin;
        public static string TenTaiKhoan;
        public static string MatKhau;
        public static string MatKhauText;
        public static string IDCongTy;
        public static int TaiKhoanId;
        public static thongtincongty ThongTinCongTy;
        public static string GoiSanPham;
        public static string ThoiHan;

        private readonly TextBox txtTaiKhoan = new TextBox();
        private readonly TextBox txtMatKhau = new TextBox { UseSystemPasswordChar = true };
        private readonly Button btnDangNhap = new Button { Text = "Đăng nhập" };
        private readonly Button btnThoat = new Button { Text = "Thoát", DialogResult = DialogResult.Cancel };
        private readonly Label lblThongBao = new Label { ForeColor = Color.Red, AutoSize = true };

        public DangNhap()
        {
            Text = "Đăng nhập";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 170);
            Controls.Add(new Label { Text = "Tên đăng nhập", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(new Label { Text = "Mật khẩu", Location = new Point(20, 58), AutoSize = true });
            txtTaiKhoan.SetBounds(130, 20, 210, 23);
            txtMatKhau.SetBounds(130, 55, 210, 23);
            lblThongBao.Location = new Point(20, 90);
            btnDangNhap.SetBounds(130, 120, 100, 30);
            btnThoat.SetBounds(240, 120, 100, 30);
            Controls.AddRange(new Control[] { txtTaiKhoan, txtMatKhau, lblThongBao, btnDangNhap, btnThoat });
            AcceptButton = btnDangNhap;
            CancelButton = btnThoat;
            // On failure DialogResult is not set, so the dialog stays open with the message shown.
            btnDangNhap.Click += (s, e) => { if (Login(txtTaiKhoan.Text.Trim(), txtMatKhau.Text)) DialogResult = DialogResult.OK; };
            // This runs while the form is being built, so any exception from ReadCaseLogin other
            // than an IOException escapes the constructor.
            txtTaiKhoan.Text = ReadCaseLogin();
        }

        /// <summary>
        /// Signs in with the server. On success the static login members are set and the cached login file is
        /// written; otherwise the message is shown on the form and false is returned.
        /// </summary>
        public bool Login(string userName, string passWord)
        {
            // The password is hashed first, and the hash is then encrypted with CONST.PrivateKey.
            // Only that result goes into the request body.
            var users_BHXH = new Users_BHXH { userName = userName, passWord = EncryptionHelper.Encrypt(PasswordHasher.GenerateHash(passWord), CONST.PrivateKey) };
            string result = RestSharpAPI.LoginByRestSharp(Uri, ApiLogin, JsonConvert.SerializeObject(users_BHXH));
            // An empty answer counts as failed. Text that is not valid JSON makes JsonConvert
            // throw, and that exception leaves Login.
            Login_BHXH login = string.IsNullOrEmpty(result) ? null : JsonConvert.DeserializeObject<Login_BHXH>(result);
            // All three are checked because the lines below read both login.user and
            // login.organization.
            if (login == null || login.user == null || login.organization == null)
            {
                lblThongBao.Text = "Tên đăng nhập hoặc mật khẩu không đúng.";
                return false;
            }
            OrgLogin = login.organization;
            UserLogin = new User
            {
                Id = login.user.id,
                UserId = login.user.user_id,
                UserName = login.user.user_name,
                FirstName = login.user.first_name,
                LastName = login.user.last_name,
                Email = login.user.email,
                OrgId = login.organization.to_chuc_id,
                DelegateOrgList = login.user.delegation_list,
                Dept = login.user.dept,
                LevelCode = login.user.level_code
            };
            TenTaiKhoan = UserLogin.UserName;
            // Both members get the password as typed, not the hashed form that was sent.
            MatKhau = MatKhauText = passWord;
            IDCongTy = OrgLogin.to_chuc_id;
            GoiSanPham = OrgLogin.PackageInfo;
            ThoiHan = OrgLogin.service_expired_date;
            // This comes after the statics are set, because WriteCaseLogin reads TenTaiKhoan and
            // IDCongTy. A write failure throws out of Login after the login itself has succeeded.
            WriteCaseLogin();
            return true;
        }

        /// <summary>The status-bar notice number FormMainXp shows (0: the default notice).</summary>
        public int Timer()
        {
            return 0;
        }

        private static string ReadCaseLogin()
        {
            try
            {
                // The key expression must stay identical to the one in WriteCaseLogin. Only
                // IOException is caught, which covers a missing file; a bad decrypt or
                // XmlException from Parse propagates.
                var x = XElement.Parse(EncryptionHelper.Decrypt(File.ReadAllText(CONST.CaseLogin), Convert.ToInt32(588281).ToString()));
                var data = x.Element("Data");
                // The conditional binds looser than ??, so a missing Data element or a missing
                // UserName element both give "".
                return data == null ? "" : (string)data.Element("UserName") ?? "";
            }
            catch (IOException)
            {
                // No cached login yet.
                return "";
            }
        }

        private static void WriteCaseLogin()
        {
            // The CaseLogin/Data/UserName path must match what ReadCaseLogin reads back.
            // CreateTime uses the sortable "s" format.
            var x = new XElement("CaseLogin", new XElement("Data",
                new XElement("UserName", TenTaiKhoan),
                new XElement("IdCongTy", IDCongTy),
                new XElement("CreateTime", DateTime.Now.ToString("s"))));
            // WriteAllText replaces any earlier cache, so only the latest login is kept.
            File.WriteAllText(CONST.CaseLogin, EncryptionHelper.Encrypt(x.ToString(), Convert.ToInt32(588281).ToString()));
        }
    }
}
