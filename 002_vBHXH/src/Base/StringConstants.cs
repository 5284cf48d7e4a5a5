namespace vBHXH.Base
{
    // Member names that CaseClass binds its value lists and combos by.
    public static class StringConstants
    {
        public const string value = "Ma_QuanHe";
        public const string display = "Ten_QuanHe";
        public const string ma_bv = "ma_bv";
        public const string ten_bv = "ten_bv";
        public const string Ma_CQBH = "ma_co_quan_bhxh";
        public const string Ten_CQBH = "ten_co_quan_bhxh";
        public const string ValueMa_vung = "ID";
        public const string Ten_vung = "ma_vung";
    }
}
