namespace vBHXH.Base
{
    /// <summary>Member names the look-up lists of CaseClass show (value, text).</summary>
    public static class StringConstants
    {
        public const string value = "Ma_QuanHe";
        public const string display = "Ten_QuanHe";
        public const string ma_bv = "ma_bv";
        public const string ten_bv = "ten_bv";
        public const string Ma_CQBH = "ma_co_quan_bhxh";
        public const string Ten_CQBH = "ten_co_quan_bhxh";
        public const string ValueMa_vung = "ma_vung";
        public const string Ten_vung = "ma_vung";
    }

    /// <summary>Formats (and, with "#"/"0" turned into "n", input masks) of the percentage and period columns.</summary>
    public static class FormatString
    {
        public const string DotXetDuyetThang = "##";
        public const string DotXetDuyetQui = "#";
        public const string DotXetDuyetNam = "####";
        public const string PhanTrom = "##0.00%";
        public const string XPhanTram = "##0.00";
        public const string PhanTromSoDu = "##0.0000";
        public const string TyLeDong = "#0.00";
        public const string ThapPhanKhongCoPhanTram = "#,##0.00";
    }
}
