namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Shared grid keys. KeyRowNgoai names the column that holds an outer (parent) row's key.
    /// </summary>
    public static class StaticInfo
    {
        public static class Key
        {
            public const string KeyRowNgoai = "KeyRowNgoai";
        }
    }
}
