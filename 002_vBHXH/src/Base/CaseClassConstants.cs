using System.Linq;

namespace vBHXH.Base
{
    /// <summary>
    /// Fixed names and codes of CaseClass that the grids read and CaseClass.14 lacks: table
    /// column keys, the codes of some fixed lists and the month/year input check.
    /// </summary>
    public static partial class CaseClass
    {
        // column keys of grids and tables
        public const string Ma = "Ma";
        public const string IdSort = "IdSort";
        public const string IdC70 = "IdC70A";
        public const string _nDSK_HSSV_STT = "STT";
        public const string _nDSK_HSSV_HoTen = "HoTen";
        public const string _nDSK_HSSV_HIEN_LOAI = "HIEN_LOAI";
        public const string _nDSK_HSSV_ISDELETE = "ISDELETE";
        public const string _nDSK_HSSV_ISGHICT = "ISGHICT";

        // values of fixed lists
        public const string BienPhap1 = "1";
        public const string BienPhap2 = "2";
        public const string NhomHuong02 = "02";
        public const string NhomHuong03 = "03";
        public const string NhomHuong04 = "04";

        // staff kinds of the armed forces (ns_hosonhansu.Ma)
        public const string MaQDLTQS = "QDLTQS";
        public const string MaQDLTBTNXP = "QDLTBTNXP";
        public const string MaQDQCNVQP = "QDQCNVQP";
        public const string MaQCN = "QCN";
        public const string MaQCNTQPAND = "QCNTQPAND";

        /// <summary>Settings of the household (thành viên hộ gia đình) lists.</summary>
        public static class GlobalCauHinh
        {
            /// <summary>Least number of characters of a household member's name.</summary>
            public const int CD_SLKyTrongHo = 2;
        }

        /// <summary>
        /// A typed month/year in the form MM/yyyy: "52024" and "5/2024" give "05/2024",
        /// "052024" gives "05/2024"; anything else comes back as typed.
        /// </summary>
        public static string checkNhapThangNam(string text)
        {
            var digits = new string(text.Where(char.IsDigit).ToArray());
            if (digits.Length == 5)
                digits = "0" + digits;
            if (digits.Length != 6)
                return text;
            var month = int.Parse(digits.Substring(0, 2));
            return month >= 1 && month <= 12 ? digits.Substring(0, 2) + "/" + digits.Substring(2) : text;
        }
    }
}
