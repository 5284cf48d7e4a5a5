namespace vBHXH.Utils
{
    // Formats and masks of FormatProcess's period and rate columns.
    public static class FormatString
    {
        public const string DotXetDuyetThang = "##/####";
        public const string DotXetDuyetQui = "#/####";
        public const string DotXetDuyetNam = "####";
        public const string PhanTrom = "##0.00%";
        public const string XPhanTram = "##0.00";
        public const string PhanTromSoDu = "##0.0000";
        public const string TyLeDong = "#0.0";
        public const string ThapPhanKhongCoPhanTram = "#,##0.00";
    }
}
