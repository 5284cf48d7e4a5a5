namespace vBHXH.Base
{
    /// <summary>Fixed codes of the program's configuration lists.</summary>
    public static class SDConstants
    {
        /// <summary>
        /// Worker-line codes (Te_lao_dong) of the C70a-HD (QĐ 636) parts that are not counted as
        /// participants in the part totals.
        /// </summary>
        public static class CauHinh
        {
            public const string DIEU_CHINH_BO_SUNG_CODE = "DCBS";
            public const string THOAI_THU_NHAN_VIEC_CODE = "TTNV";
            public const string LUONG_DUNG_DE_TINH_CODE = "LDDT";
            public const string BO_UNG_LUONG_CODE = "BUL";
            public const string BO_UNG_LUONG_DOT_2 = "BUL2";
        }
    }
}
