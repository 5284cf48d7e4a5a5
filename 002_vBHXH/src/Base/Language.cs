namespace vBHXH.Base
{
    // Texts that CaseClass shows for the bank list.
    public static class Language
    {
        public static string HDthuong_XLdulieu { get { return "Lỗi xử lý dữ liệu"; } }
        public static string HDthuong_MaNH { get { return "Mã ngân hàng"; } }
        public static string HDthuong_NanNH { get { return "Tên ngân hàng"; } }
    }
}
