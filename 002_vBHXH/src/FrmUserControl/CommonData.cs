namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Column keys of the TK1 grid: IDCHA_MA holds a row's saved id (0 while unsaved), STT_MA its local sequence number.
    /// </summary>
    public static class CommonData
    {
        public const string IDCHA_MA = "ID";
        public const string STT_MA = "STT";
    }
}
