namespace vBHXH.Frm
{
    /// <summary>Texts of the Excel import screen (FrmReadExcel): the loading captions, and the start of the message
    /// a missing workbook or sheet fails with.</summary>
    public static class LoadResource
    {
        public const string Start = "Đang đọc dữ liệu từ tệp Excel...";
        public const string Loading = "Đang xử lý...";
        public const string NotFoundException = "Could not find";
    }
}
