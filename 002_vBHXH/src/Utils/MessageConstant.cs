namespace vBHXH.Utils
{
    /// <summary>Texts of the grid cell errors and of the D03-TS household prompts.</summary>
    public static class MessageConstant
    {
        public const string MessagePhanQuyenNgaySua = "Dữ liệu chưa hợp lệ, vui lòng kiểm tra và nhập lại.";

        /// <summary>Title of the information boxes.</summary>
        public const string INFO_TITLE = "Thông báo";

        /// <summary>
        /// D03-TS: a household head is already chosen when another row is ticked; OK shows that row's
        /// household appendix. The product's wording is not known; this text is written from the caller.
        /// </summary>
        public const string CHUH0 = "Đã có người được chọn làm chủ hộ. Chọn OK để xem phụ lục thành viên hộ gia đình của dòng này.";

        /// <summary>DaCoPhuLuc cell values, as D02TS_TK01_595 writes them: "1" has an appendix, "0" has none.</summary>
        public const string TEXT_YES = "1";
        public const string TEXT_NO = "0";
    }
}
