namespace vBHXH.Res
{
    /// <summary>
    /// Column keys of the D02-TS (QĐ 595) grid and of the Excel sheet loaded into it (D02TS_595 import and cell checks).
    /// </summary>
    public static class Ecd
    {
        public const string STT_595 = "STT_595";
        public const string STTExcel_595 = "STTExcel_595";
        public const string SoBHXH_595 = "SoBHXH_595";
        public const string MaBHXH_595 = "MaBHXH_595";
        public const string NgayCapMaBHXH_595 = "NgayCapMaBHXH_595";
        public const string NgayThuTruTron_595 = "NgayThuTruTron_595";
        public const string TangSoTien_595 = "TangSoTien_595";
        public const string TangLuongCoBanTS_595 = "TangLuongCoBanTS_595";
        public const string TangLuongTS_595 = "TangLuongTS_595";
        public const string GiamLuongPhuCapTraTruoc_595 = "GiamLuongPhuCapTraTruoc_595";
        public const string TTBHYT_595 = "TTBHYT_595";
        public const string TTBienLai_595 = "TTBienLai_595";
    }
}
