namespace vBHXH.Utils
{
    /// <summary>Texts and column keys of the household-head handling of MS1 (the same values TK01 writes as literals).</summary>
    public static class StringUtils
    {
        /// <summary>The column whose edit adds or removes the household head: the "is head" tick.</summary>
        public const string MS1_595_MaSoBHXH_05 = "IsChuHo";
        public const string THONGBAO = "Thông báo";
        public const string MS9_01_DaThemThanhVien = "1";
        public const string NO = "Chưa";
        public const string VALUE_HD595_NguoiThamGia = "Người có quan hệ với chủ hộ";
        public const string MS9_01_LoaiQuanHe_ChuHo = "Chủ hộ";
    }

    /// <summary>The text a StringUtils entry stands for.</summary>
    public static class StringHelper
    {
        public static string GetString(string value)
        {
            return value;
        }
    }
}
