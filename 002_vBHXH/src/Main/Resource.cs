namespace vBHXH.Main
{
    /// <summary>Texts and grid keys shared by the catalogue and data screens.</summary>
    internal static class Resource
    {
        /// <summary>Hidden grid column that keeps a row's position in the list.</summary>
        internal const string INDEX = "INDEX";
        internal const string HEADER_STT = "STT";
        internal const string CAP_NHAT_THONG_BAO = "Thông báo";
        internal const string MSG_DANG_NHAP_THAT_BAI = "Đăng nhập tài khoản lưu trữ đám mây thất bại.";
        internal const string MSG_LOGIN_FAIL = "Vui lòng kiểm tra lại tên đăng nhập, mật khẩu và kết nối mạng.";
    }
}
