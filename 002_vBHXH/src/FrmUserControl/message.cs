namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Texts of the grid cell errors on the TK02-TS grid: the grid's own text for an empty required cell, and the messages shown instead.
    /// </summary>
    public static class message
    {
        public const string ErrorText = "Cell value is required.";
        public const string Null_NgaySinh = "Ngày sinh không được để trống";
        public const string ErrorNgaySinh = "Ngày sinh phải từ năm 1900 đến ngày hiện tại";
    }
}
