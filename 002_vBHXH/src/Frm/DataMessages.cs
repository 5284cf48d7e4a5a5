namespace vBHXH.Frm
{
    /// <summary>Message texts of the import screens (FrmImportSMS_New_NSHSNV's save).</summary>
    internal static class DataMessages
    {
        public const string mls_ThongBao = "Thông báo";
        public const string mls_ThongTinNhap = "Chưa có thông tin nhập.";
        public const string mls_ThongTinNhapLoi = "Thông tin nhập có lỗi, hãy kiểm tra lại.";
    }
}
