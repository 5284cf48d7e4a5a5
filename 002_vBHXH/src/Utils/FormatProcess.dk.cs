namespace vBHXH.Utils
{
    public static partial class FormatProcess
    {
        /// <summary>
        /// Closes a numbered grid caption ("Họ và tên" + number + this): the number ends the caption.
        /// </summary>
        public static string FormatColumnGrid()
        {
            return string.Empty;
        }

        /// <summary>Keys of the grid columns that several declarations share.</summary>
        public static class TilteGrid
        {
            public const string NhanVien = "NhanVien";
            public const string HoTen = "HoTen";
            public const string DiaChiPX = "DiaChiPX";
            public const string QuyenLoi_QuangBinh_GBC = "QuyenLoi_QuangBinh_GBC";
            public const string QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH = "QuyenLoi_QuangBinh_GBC_HDongTheo_BHXH";
        }
    }
}
