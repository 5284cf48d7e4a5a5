namespace vBHXH.FrmUserControl
{
    public partial class DK04_TS_959
    {
        /// <summary>Grid columns of DK04_TS_959 that are not entity properties (GetTable adds them).</summary>
        private static class KeyColumns
        {
            public const string STT = "STT";
            public const string MaLop = "Lop";
            public const string HoTen = "HoTenNguoiThamGia";
            /// <summary>The column whose value lists LoadValueListToRow refreshes: the hospital of the row.</summary>
            public const string MaBenhVienKCB = "MaBenhVienKCB";
        }

        /// <summary>Columns read back when saving: the participant's name (stored as CMT) and the row's "check" (edited) flag.</summary>
        private static class SaveColumns
        {
            public const string HoTen = KeyColumns.HoTen;
            public const string Check = "check";
        }
    }
}
