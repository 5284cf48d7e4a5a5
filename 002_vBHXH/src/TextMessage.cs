namespace vBHXH
{
    /// <summary>
    /// Messages the declaration grids show on a row or cell (D05TSFix checks).
    /// </summary>
    public static class TextMessage
    {
        public const string MSG_ERROR_LUONG = "Mức lương không hợp lệ";
        public const string MSG_ERROR_TRUNGGIAM = "Người lao động đã có trong danh sách giảm";
        public const string MSG_ERROR_TRUNGTANG = "Người lao động đã có trong danh sách tăng";
        public const string MSG_ERROR_TRUNGGIAM_SOBHXH = "Số sổ BHXH đã có trong danh sách giảm";
        public const string MSG_ERROR_DATRUNG = "Người lao động bị trùng trong danh sách";
        public const string MSG_ERROR_MLX = "Mã không hợp lệ";
        public const string MSG_ERROR_SOBHXH = "Số sổ BHXH không hợp lệ";
        /// <summary>The grid's own text for a value it could not take (replaced by MSG_VALIDATE_EDIT_GRID).</summary>
        public const string DATA_ERROR_RECIEVED = "Unable to update the data value";
        public const string MSG_VALIDATE_EDIT_GRID = "Dữ liệu nhập không hợp lệ, vui lòng kiểm tra lại";
    }

    /// <summary>Template keys handed to FrmReadExcel.</summary>
    public static class EnumDm
    {
        public const string D05TS = "D05TS";
    }

    /// <summary>Folders the program writes to (the extracted sample files go to Temp).</summary>
    public static class ApplicationInfo
    {
        public static class Folders
        {
            public static string Temp => System.IO.Path.GetTempPath();
        }
    }

    /// <summary>Display formats of the numeric editors (a percentage with up to six decimals).</summary>
    public static class ApplicationConsts
    {
        public const string APP_INSURANCE_MASK_PERCENT_6 = "#,##0.######";
    }
}
