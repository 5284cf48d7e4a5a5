using vBHXH.Frm;

namespace vBHXH.Base
{
    /// <summary>
    /// The signed-in user as CaseClass.HienThiBieuMau hands it to the template settings: its
    /// personal code is the account name of the login.
    /// </summary>
    public class Info
    {
        public static readonly Info Instance = new Info();

        public string PersonalCode
        {
            get { return DangNhap.TenTaiKhoan; }
        }
    }
}
