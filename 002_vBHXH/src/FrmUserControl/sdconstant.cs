namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Keys of the dossier lists.
    /// </summary>
    public static class sdconstant
    {
        public static class DmTuKhoa
        {
            public static class KeyStatus
            {
                /// <summary>An empty reference (no declaration chosen) and an empty copy count.</summary>
                public const string DEFAULT_VALUE = "";
            }

            public static class form
            {
                public static class _950_HoSoChotBHXH_NhapXuLy
                {
                    /// <summary>Table key of the any-period row of the 959 closing-book dossier list.</summary>
                    public const string DOT_BAT_KY = "DotBatKy";
                }

                public static class _959_HoSoChotBHXH_DanhSachHoSo
                {
                    /// <summary>Notice shown when the any-period row is ticked.</summary>
                    public const string TICH_CHON_TAT_CA = "Đã chọn hồ sơ đợt bất kỳ.";
                }
            }
        }
    }
}
