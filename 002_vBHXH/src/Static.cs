namespace vBHXH
{
    /// <summary>Fixed values of the Excel import screens.</summary>
    public static class Static
    {
        /// <summary>Extension of the staff import template (read by ExcelProcess.read_file_Excel_hsnv_xls).</summary>
        public const string ExcelExtension = ".xls";
    }
}
