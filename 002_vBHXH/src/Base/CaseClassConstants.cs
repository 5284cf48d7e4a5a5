using System;
using System.Linq;

namespace vBHXH.Base
{
    /// <summary>
    /// Fixed names and patterns of CaseClass that the grids and look-up lists read: the member
    /// names the look-up combos show, the Infragistics formats and masks of number, date and
    /// code columns, the codes of some fixed lists and the markers of known error messages.
    /// </summary>
    public static partial class CaseClass
    {
        // member names shown by the look-up combos (value, text)
        public const string DISPLAYMEMBER = "Ma_QuanHe";
        public const string COL_moi_quan_he = "Ten_QuanHe";
        public const string VALUEMEMBER = "ID";
        public const string COL_ma_neu_co = "TenGiayTo";
        public const string colMa = "Ma";
        public const string colTen = "Ten";
        public const string COL_ma_tinh = "ma_tinh";
        public const string COL_ten_tinh = "ten_tinh";
        public const string COL_ma_huyen = "ma_huyen";
        public const string COL_ten_huyen = "ten_huyen";
        public const string COL_ma_xa = "ma_xa";
        public const string COL_ten_xa = "ten_xa";
        public const string COL_ma_quoc_gia = "ma_quoc_gia";
        public const string COL_ten_quoc_gia = "ten_quoc_gia";
        public const string MACOT = "MaNhomHuongC2";
        public const string TENCOT = "TenNhomHuongC2";
        public const string colLinkBHXH = "MaBenh_ICD10";
        public const string colMaICD = "MaBenh_TT46";
        public const string colBenh = "Ten_BenhDaiNgay";
        public const string dm_phuongan_mamau = "ma_phuong_an";
        public const string dm_phuongan_ten = "ten_phuong_an";
        public const string valuestr = "ValueInt";
        public const string displaystr = "ValueString";
        public const string ma = "ma_bv";
        public const string ten = "ten_bv";

        // column keys of grids and tables
        public const string colStt = "STT";
        public const string Ma = "Ma";
        public const string IdSort = "IdSort";
        public const string IdC70 = "IdC70A";
        public const string _nDSK_HSSV_STT = "STT";
        public const string _nDSK_HSSV_HoTen = "HoTen";
        public const string _nDSK_HSSV_HIEN_LOAI = "HIEN_LOAI";
        public const string _nDSK_HSSV_ISDELETE = "ISDELETE";
        public const string _nDSK_HSSV_ISGHICT = "ISGHICT";

        // number patterns, built digit by digit by FormatProcess ("#" a digit, "," the group
        // mark before every third digit, "." the decimal mark, "0" the first integer digit)
        public const string ShortNumberType = "#";
        public const string NoneZeroNumberType = ",";
        public const string SoKhongCOPhy = "0";
        public const string SoPhay = ".";
        public const string DauPhay = ",";
        public const string TienKhongPhay = ";-";
        public const string SoKhongCOPhay = ";0";
        public const string TienCOtext = "#,##0";
        public const string COchuSo = "#,##0.##";
        public const string SoThangCongDong = "##0";
        public const string SoThangCongDongMask = "##0";
        public const string SoVN = "###,###,###,###";
        public const string SoSoBaoHiem = "##########";
        public const string SoSoBaoHiemMask = "nnnnnnnnnn";
        public const string SDTMask = "###########";

        // "{LOC}" makes an input mask follow the computer's number settings; the digit strings
        // are cut to the wanted length for a column's number format ('#' becomes the mask's 'n')
        public const string MaskNormalNumber = "{LOC}";
        public const string NormalNumber = "#########################";
        public const string NumbersChungMinhNhanDan = "############";
        public const string NumbersMatMaHoNV = "####################";

        // dates
        public const string MaskNgayThangNamDefault = "dd/MM/yyyy";
        public const string MaskNgayThangNamQT = "dd/MM/yyyy";
        public const string MaskNgayThangNamSS = "dd/mm/yyyy";
        public const string MaskNgayThangNamXXXXXXXX = "nn/nn/nnnn";
        public const string MaskThangNam = "MM/yyyy";
        public const string MaskThangNamXXXXXX = "nn/nnnn";
        public const string YYYY = "yyyy";
        public const string YYYYMask = "nnnn";

        // files and programs
        public const string excepdf = ".pdf";
        public const string excepdf2 = ".PDF";
        public const string jpg = ".jpg";
        public const string excel2 = "EXCEL";
        public const string excel3 = "excel";
        public const string Excelfilter = "Excel 97-2003 (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
        /// <summary>Where the embedded templates are (resource name prefix).</summary>
        public const string patchName = "vBHXH.Template.";

        // kinds of identity paper (FormatProcess shows their names)
        public const string typeCMND = "1";
        public const string typeHC = "2";
        public const string typeGKS = "3";
        public const string typeCCCD = "4";
        public const string typeKhac = "5";

        // values of fixed lists
        public const int valueIntNguoiThamgia = 1;
        public const int valueIntHongBHXH = 2;
        public const int valueMaVanBangChungChi = 3;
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

        // markers in exception messages that ShowException turns into a plain notice (the
        // ones compared in lower case are lower case)
        public const string ERROR_ARRRY_OUT_OF = "Index was outside the bounds of the array";
        public const string ERROR_CANNOT_CONNECT_TO_SERVER = "Unable to connect to the remote server";
        public const string ERROR_NO_CONNECT_INTERNET = "The remote name could not be resolved";
        public const string ERROR_CONNECT_GETWAY = "gateway";
        public const string ERROR_CONNECT_GETWAY_124 = "(502)";
        public const string ERROR_CONNECT_BACKUP_CONFIG_BACK = "backup";
        public const string ERROR_CONNECT_SQL_PATCH = "unable to open database";
        public const string ERROR_PASS_BACK_UP = "password";
        public const string ERROR_CONNECT_KEY = "connection";
        public const string ERROR_DATABASE_USE = "database is locked";
        public const string ERROR_FILE_BE_USED = "being used by another process";
        public const string ERROR_SOCKET_FILE_IS_USED = "Only one usage of each socket address";
        public const string ERROR_FILE_NAME = "The filename, directory name, or volume label syntax is incorrect";
        public const string ERROR_ID_EXISTS = "UNIQUE constraint failed";
        public const string ERROR_NO_HAVE_ID_IN_DATA = "No row with the given identifier exists";
        public const string ERROR_NO_ROW_SEL = "There is no row at position";
        public const string ERROR_OUT_OF_DATE = "String was not recognized as a valid DateTime";
        public const string ERROR_QUERY_SQL_KEY = "SQL logic error";
        public const string ERROR_USER_KEY = "Tài khoản không đúng";
        public const string ERROR_PASS_KEY = "Mật khẩu không đúng";
        public const string ERROR_NOT_PERSONNEL = "Không có hồ sơ nhân sự";
        public const string ERROR_NOT_MA_DOI_TUONG = "Không có mã đối tượng";
        public const string ERROR_NOT_DON_VI = "Không có đơn vị";
        public const string ERROR_IMPORT_NOT_BANK = "Không có ngân hàng";
        public const string ERROR_IMPORT_NO_BANK_SHARE = "Không có chi nhánh ngân hàng";
        public const string ERROR_IMPORT_NO_SHOW_SELECT = "Không có dữ liệu được chọn";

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
