namespace sddata.ham
{
    /// <summary>Texts of the bank and card look-up lists (CaseClass).</summary>
    public static class Language
    {
        /// <summary>Shown when a look-up list cannot be built from its data.</summary>
        public const string HDthuong_XLdulieu = "Không xử lý được dữ liệu danh mục.";
        public const string HDthuong_MaNH = "Mã ngân hàng";
        public const string HDthuong_NanNH = "Tên ngân hàng";
    }
}
