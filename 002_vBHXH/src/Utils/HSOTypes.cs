using System.ComponentModel;

namespace vBHXH.Utils
{
    /// <summary>Sheet names of the benefit claim workbooks (M01-HSB, C70A-HD), one sheet per kind of claim.</summary>
    public static class HSOTypes
    {
        public const string HaiSan = "HaiSan";
        public const string OmDau = "OmDau";
        public const string NghiDuongThai = "NghiDuongThai";
        public const string BV01 = "BV01";
        public const string GCN = "GCN";
    }

    /// <summary>LoaiHSB of a claim record, by the form it is declared on.</summary>
    public static class EnumBHXH_HSOTypes
    {
        public const string C70A_LOAI_HSB = "C70A";
        public const string C70C_LOAI_HSB = "C70C";
        public const string C70D_LOAI_HSB = "C70D";
    }

    public enum BHXHKey
    {
        /// <summary>Password that protects the sheets of an exported claim workbook.</summary>
        [Description("123456")]
        ProtectSheet
    }
}
