namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Names of the hs_D05TS_595_dt properties (the D05-TS grid's column keys) that the grid's switch statements test.
    /// </summary>
    public static class D05TS_595_dt_Properties
    {
        public const string MaTinh_KS = "MaTinh_KS";
        public const string MaHuyen_KS = "MaHuyen_KS";
        public const string MaTinh_NN = "MaTinh_NN";
        public const string MaHuyen_NN = "MaHuyen_NN";
        public const string MaTinh_DangSS = "MaTinh_DangSS";
        public const string MaHuyen_DangSS = "MaHuyen_DangSS";
        public const string MaTinh_BV = "MaTinh_BV";
    }
}
