namespace vBHXH.Frm
{
    /// <summary>
    /// Open-file dialog filters of the import screens.
    /// </summary>
    public static class Constv
    {
        // FrmImportSMS_NSHSNV_V2 reads the binary Excel format (.xls) only.
        public const string FilterOnlyExcel = "Excel 97-2003 (*.xls)|*.xls";
    }
}
