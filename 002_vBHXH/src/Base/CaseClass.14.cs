using System;
using nhibernateCor.Domain;

namespace vBHXH.Base
{
    // Names, formats and message fragments that FormatProcess and the screens read from CaseClass.
    public static partial class CaseClass
    {
        // Member names of the list items bound to combos (MoiQuanHe, LoaiGiayTo and the catalogues).
        public const string DISPLAYMEMBER = "Ma_QuanHe";
        public const string COL_moi_quan_he = "Ten_QuanHe";
        public const string VALUEMEMBER = "ID";
        public const string COL_ma_neu_co = "TenGiayTo";
        public const string MACOT = "MaNhomHuongC2";
        public const string TENCOT = "TenNhomHuongC2";
        public const string COL_ma_tinh = "ma_tinh";
        public const string COL_ten_tinh = "ten_tinh";
        public const string COL_ma_huyen = "ma_huyen";
        public const string COL_ten_huyen = "ten_huyen";
        public const string COL_ma_xa = "ma_xa";
        public const string COL_ten_xa = "ten_xa";
        public const string COL_ma_quoc_gia = "ma_quoc_gia";
        public const string COL_ten_quoc_gia = "ten_quoc_gia";
        public const string colMa = "Ma";
        public const string colTen = "Ten";
        public const string ma = "ma_bv";
        public const string ten = "ten_bv";
        public const string dm_phuongan_mamau = "ma_phuong_an";
        public const string dm_phuongan_ten = "ten_phuong_an";
        public const string colBenh = "Ten_BenhDaiNgay";
        public const string colLinkBHXH = "MaBenh_ICD10";
        public const string colMaICD = "MaBenh_TT46";
        // UnitShortModel: the display overload takes valuestr as its display member.
        public const string valuestr = "ValueString";
        public const string displaystr = "ValueInt";
        public const string colStt = "STT";

        public const int valueIntNguoiThamgia = 1;
        public const int valueIntHongBHXH = 2;
        public const int valueMaVanBangChungChi = 3;

        public const string typeCMND = "1";
        public const string typeGKS = "2";
        public const string typeHC = "3";
        public const string typeCCCD = "4";
        public const string typeKhac = "5";

        // Number formats: one integer position to start, '#' per further digit, ',' per group of three.
        public const string SoKhongCOPhy = "0";
        public const string ShortNumberType = "#";
        public const string NoneZeroNumberType = ",";
        public const string SoPhay = ".";
        public const string DauPhay = ",";
        public const string TienKhongPhay = ";-";
        public const string SoKhongCOPhay = ";0";
        public const string MaskNormalNumber = "{LOC}";
        public const string TienCOtext = "#,##0";
        public const string NormalNumber = "####################";
        public const string NumbersMatMaHoNV = "00000000000000000000";
        public const string NumbersChungMinhNhanDan = "00000000000000000000";
        public const string SoVN = "0000000000";
        public const string SDTMask = "0000000000";
        public const string COchuSo = "######0000000000######";
        public const string SoThangCongDong = "00";
        public const string SoThangCongDongMask = "##";
        public const string SoSoBaoHiem = "0000000000";
        public const string SoSoBaoHiemMask = "nnnnnnnnnn";
        public const string YYYY = "0000";
        public const string YYYYMask = "nnnn";
        public const string MaskNgayThangNamXXXXXXXX = "dd/mm/yyyy";
        public const string MaskNgayThangNamDefault = "dd/MM/yyyy";
        public const string MaskNgayThangNamSS = "dd/mm/yyyy hh:mm:ss";
        public const string MaskNgayThangNamQT = "dd/MM/yyyy HH:mm:ss";
        public const string MaskThangNamXXXXXX = "mm/yyyy";
        public const string MaskThangNam = "MM/yyyy";

        // Files.
        public const string Excelfilter = "Excel 97-2003 (*.xls)|*.xls|Excel (*.xlsx)|*.xlsx";
        public const string excepdf = ".pdf";
        public const string excepdf2 = ".PDF";
        public const string jpg = ".jpg";
        public const string excel2 = "EXCEL";
        public const string excel3 = "excel";
        public const string patchName = "vBHXH.Template.";

        // Fragments of exception messages that FormatProcess.ShowException tells apart.
        public const string ERROR_QUERY_SQL_KEY = "Incorrect syntax near";
        public const string ERROR_CONNECT_KEY = "A network-related or instance-specific error";
        public const string ERROR_USER_KEY = "Login failed for user";
        public const string ERROR_PASS_KEY = "Password did not match";
        public const string ERROR_SOCKET_FILE_IS_USED = "Only one usage of each socket address";
        public const string ERROR_NO_ROW_SEL = "There is no row at position";
        public const string ERROR_CANNOT_CONNECT_TO_SERVER = "Unable to connect to the remote server";
        public const string ERROR_DATABASE_USE = "because it is in use";
        public const string ERROR_OUT_OF_DATE = "out-of-range value";
        public const string ERROR_ARRRY_OUT_OF = "Index was outside the bounds of the array";
        public const string ERROR_NO_CONNECT_INTERNET = "The remote name could not be resolved";
        public const string ERROR_FILE_BE_USED = "being used by another process";
        public const string ERROR_NOT_PERSONNEL = "ns_hosonhansu";
        public const string ERROR_NOT_MA_DOI_TUONG = "ma_doi_tuong";
        public const string ERROR_NOT_DON_VI = "donvi_id";
        public const string ERROR_ID_EXISTS = "Cannot insert duplicate key";
        public const string ERROR_FILE_NAME = "Illegal characters in path";
        public const string ERROR_IMPORT_NOT_BANK = "ma_ngan_hang";
        public const string ERROR_IMPORT_NO_BANK_SHARE = "ngan_hang";
        public const string ERROR_IMPORT_NO_SHOW_SELECT = "Key not found";
        public const string ERROR_NO_HAVE_ID_IN_DATA = "does not belong to table";
        // Compared with the lower-cased message.
        public const string ERROR_CONNECT_GETWAY = "the underlying connection was closed";
        public const string ERROR_CONNECT_GETWAY_124 = "the operation has timed out";
        public const string ERROR_CONNECT_SQL_PATCH = "error: 26";
        public const string ERROR_CONNECT_BACKUP_CONFIG_BACK = "cannot open backup device";
        public const string ERROR_PASS_BACK_UP = "password supplied for the backup set";
   
        // LaTreEm of a family member: "1" for a child under six by year of birth (NamSinh ends with
        // the year), else "0".
        public static string GetThanhVien(this ns_hosonhansu_GiaDinh item)
        {
            int nam;
            var namSinh = (item.NamSinh ?? "").Trim();
            if (namSinh.Length < 4 || !int.TryParse(namSinh.Substring(namSinh.Length - 4), out nam)) return "0";
            return DateTime.Now.Year - nam < 6 ? "1" : "0";
        }
    }
}
