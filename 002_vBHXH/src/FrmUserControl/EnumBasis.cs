namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Keys of the 630 dossier list.
    /// </summary>
    public static class EnumBasis
    {
        /// <summary>An empty reference (no declaration chosen), an empty copy count and a section row's display kind.</summary>
        public const string TextIdref = "";
        /// <summary>Suffixes taken off a table name to give a dossier's key.</summary>
        public const string KeyDoiTra = "DoiTra";
        public const string KeyTrungBay = "TrungBay";
    }
}
