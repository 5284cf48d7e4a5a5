/*
 * Builds and parses the delimited text messages exchanged with the remote e-service, using the
 * static class Const as a shared holder of separator tokens, message texts and helper methods. The
 * builder methods join the fields of a dossier, a service registration, an organisation or a user
 * record with the "<DLC_DLC>" separator in a fixed order. OrgStringSpilit and GetDangKyDichVuInfo
 * go the other way: they split a reply into lines on "/n" and then into fields, reading each field
 * by its position. Readers index purely by position, so adding, removing or reordering a field in
 * a layout shifts every field after it. TaoGiaoDichToKhai also writes the id it generates into the
 * public static guilstring field, which is the only state a call leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Ionic.Zip;
using vBHXH.Frm;
using vBHXH.SharedObject;
using System.Windows.Forms;
using nhibernateCor.Domain;
using AppLimit.CloudComputing.SharpBox;
using System.Xml.Serialization;
using RestSharp;
using System.Web.Script.Serialization;


namespace vBHXH.Utils
{
    /// <summary>
    /// Every field is public static and not readonly, so any code can reassign a separator at run
    /// time; that changes what the builders produce and what the parsers split on.
    /// </summary>
    public static class Const
    {
        public static string ITEM_SPLIT_CHAR = "{ITEM}";
        /// <summary>
        /// Holds the same text as SPLIT_CONTENT_MESSAGE_CHAR, but the methods here use only
        /// SPLIT_CONTENT_MESSAGE_CHAR.
        /// </summary>
        public static string MESSAGE_SPLIT_CHAR = "<DLC_DLC>";
        /// <summary>
        /// This is the two characters slash and n, not a line-break escape, because "/n" is not an
        /// escape sequence. Records are therefore separated by this literal text.
        /// </summary>
        public static string NEWLINE_SPLIT_CHAR = "/n";
        public static string ITEMLIST_SPLIT_CHAR = "#/#";
        /// <summary>
        /// Input and output markers share the same "{REQUEST}" text.
        /// </summary>
        public static string INPUT_PARAM_SPLIT_CHAR = "{REQUEST}";
        public static string OUTPUT_RETVAL_SPLIT_CHAR = "{REQUEST}";
        /// <summary>
        /// GetDangKyDichVuInfo splits a reply on this token and treats the part after its first
        /// occurrence as the payload.
        /// </summary>
        public static string RETVAL_CODE_SPLIT_CHAR = "{200}";
        /// <summary>
        /// The verbatim literal gives the same slash-n text as NEWLINE_SPLIT_CHAR.
        /// </summary>
        public static string RETVAL_SPLIT_CONTENT_CHAR = @"/n";
        public static string SPLIT_CONTENT_MESSAGE_CHAR = "<DLC_DLC>";

        /// <summary>Gateway codes of the dossier submission (token, service, function).</summary>
        public static string ServiceActionNew = "NOP_HOSO";
        public static string ServiceVersion = "1.0";
        public static string ServiceLoaiHS = "HOSO_BHXH";
        /// <summary>Gateway token of the request that stops the e-service.</summary>
        public static string PID_NGUNG_DOWNLOAD = "NGUNG_DICHVU";
        /// <summary>Text the gateway's first return value holds when a call succeeded.</summary>
        public static string CallServerSuccess = "<RETCODE>200";
        /// <summary>Marker of an exception in the signer's error text.</summary>
        public static string ExceptionLog = "Exception";
        /// <summary>Part of a certificate subject that names the organisation.</summary>
        public static string Organization = "O=";
        /// <summary>
        /// User-facing Vietnamese texts: an error for a certificate that differs from the
        /// registered one, two confirmation prompts, and a dialog caption.
        /// </summary>
        public static string error_cer2 = "Chứng thư số không đúng với chứng thư đã đăng ký dịch vụ. Vui lòng chọn lại chứng thư số.";
        public static string IE125 = "Bạn có chắc chắn muốn ngưng sử dụng dịch vụ kê khai BHXH điện tử?";
        public static string IE170 = "Bạn có chắc chắn muốn thay đổi thông tin đăng ký dịch vụ?";
        public static string IE185 = "Thông báo";

        /// <summary>
        /// Empty until TaoGiaoDichToKhai runs. Each call to that method overwrites it with the
        /// newly generated dossier GUID. TaoGiaoDichToKhaiHN does not touch it.
        /// </summary>
        public static string guilstring = "";
        /// <summary>
        /// Lấy thông tin tổ chức tương ứng với nội dung tin nhắn
        /// </summary>
        /// <param name="msgContent">The message content.</param>
        public static Organization OrgStringSpilit(string msgContent)
        {
            // Any exception is caught, shown through FormatProcess.ShowException, and turned into
            // a null result, so callers must handle null. This covers a null msgContent, a reply
            // with too few fields (IndexOutOfRangeException) and a non-numeric field 36
            // (FormatException).
            try
            {
                // The object is returned even when nothing is parsed. If msgContent has no "/n",
                // or its first line has no separator, the caller gets an Organization with default
                // fields rather than null.
                Organization o = new Organization();
                ServiceCustomer sc = new ServiceCustomer();
                List<string> ListCertifi = new List<string>();
                if (msgContent.Contains(NEWLINE_SPLIT_CHAR))
                {
                    // Only the first record, the text before the first "/n", is read; any later
                    // lines are ignored.
                    string[] _tmp = msgContent.Split(new[] { NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
                    if (_tmp[0].Contains(SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        // Appending one separator makes the split always end with an extra
                        // element, so an empty last field still yields its own entry. To reach
                        // index 38, the first line needs at least 37 separators of its own: 37
                        // plus the appended one gives 38 separators and therefore 39 parts.
                        string _org = _tmp[0] + SPLIT_CONTENT_MESSAGE_CHAR;
                        string[] org = _org.Split(new[] { SPLIT_CONTENT_MESSAGE_CHAR }, StringSplitOptions.None);
                        // Fields are read by fixed position, starting with to_chuc_id at 0. This
                        // layout differs from the one GetOrganizationContent writes, which starts
                        // with four amnd fields and includes name fields, so the two methods are
                        // not inverses.
                        o.to_chuc_id = org[0];
                        o.ten_to_chuc = org[1];
                        o.dia_chi = org[2];
                        o.district_id = org[3];
                        o.province_id = org[4];
                        o.quoc_gia = org[5];
                        o.dien_thoai = org[6];
                        o.ten_nguoi_ky = org[7];
                        o.email_nguoi_ky = org[8];
                        o.bhxh_province_id = org[9];
                        o.bhxh_district_id = org[10];
                        o.bhxh_code = org[11];
                        o.labour_province_agency_name = org[12];
                        o.labour_district_agency_name = org[13];
                        o.invoice_receiver = org[14];
                        o.address_receiver = org[15];
                        o.tel_receiver = org[16];
                        o.service_id = org[17];
                        o.service_active = org[18];
                        o.service_type = org[19];
                        o.service_start_date = org[20];
                        o.service_name = org[21];
                        o.service_expired_date = org[22];
                        o.mail_lien_lac = org[23];
                        o.tax_code = org[24];
                        o.fiscal_year = org[25];
                        o.bank_account = org[26];
                        o.fax_no = org[27];
                        o.job_title = org[28];
                        o.business_type = org[29];
                        o.ward_id = org[30];
                        o.ma_don_vi = org[31];
                        o.dia_chi_dk = org[33];
                        o.loai_doi_tuong = org[34];
                        o.pt_nhan_kq = org[35];
                        // An empty field gives 0. Any non-empty text goes straight to Int32.Parse:
                        // "3" gives 3, while non-numeric text throws and makes the whole method
                        // return null.
                        o.tamtinh = ConvertProcess.IsNotNullOrEmpty(org[36]) ? Int32.Parse(org[36]) : 0;
                        // An empty package field falls back to UserInfo.PROTECTED_DATA.
                        o.PackageInfo = ConvertProcess.IsNotNullOrEmpty(org[37]) ? org[37] : UserInfo.PROTECTED_DATA;
                        // An empty field gives 0. Non-empty text is parsed only if
                        // FormatProcess.IsNumberFormatVN accepts it, otherwise 0. For example, "1"
                        // becomes 1 when that check passes.
                        o.IsWeb = ConvertProcess.IsNotNullOrEmpty(org[38]) ? (FormatProcess.IsNumberFormatVN(org[38])) ? Int32.Parse(org[38]) : 0 : 0;
                    }
                }
                return o;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return null;
            }
        }
        /// <summary>
        /// Tạo chuỗi content để gui đi
        /// </summary>
        public static string TaoGiaoDichToKhai(CommonDVi _commondvi)
        {
            string result = string.Empty;
            // The object is created before the null check, so the join below still runs when
            // _commondvi is null and is built from an unfilled FileHSo.
            FileHSo hso = new FileHSo();
            if (_commondvi != null)
            {
                // A fresh GUID is made on every call, so two calls with identical input produce
                // different ids.
                string id = System.Guid.NewGuid().ToString();
                hso.id = id;
                // Publishes the id through the shared static field, overwriting whatever the
                // previous call stored there.
                Const.guilstring = hso.id;
                hso.so_ho_so = _commondvi.SoHS;
                hso.so_ho_so_bs = "";
                hso.ma_quy_trinh = _commondvi.MaQuyTrinh;
                hso.ten_quy_trinh = _commondvi.TenQuyTrinh;
                // KyKeKhaiThang, a slash, then KyKeKhaiNam. No padding is added here, so the
                // result is exactly as the caller supplied the parts.
                hso.ky_ke_khai = _commondvi.KyKeKhaiThang + "/" + _commondvi.KyKeKhaiNam;
                // phuong_an is always the fixed text "1.0", whatever the input.
                hso.phuong_an = "1.0";
                hso.so_luong_file = _commondvi.SoLuongFile;
                hso.ten_file_ho_so = _commondvi.TenFile;
                hso.user_name = _commondvi.UserName;
                hso.to_chuc_id = _commondvi.IdDonVi;
                hso.ten_to_chuc = _commondvi.TenDonVi;
                // DateTime.Now.ToString() follows the current culture, so the text format of this
                // field depends on the machine's regional settings.
                hso.thoi_gian_gui_ivan = DateTime.Now.ToString();
                hso.loai_file = _commondvi.LoaiFile;
                hso.ma_don_vi = _commondvi.MaDonVi;
                hso.ma_so_thue = _commondvi.MaSoThue;
                hso.ma_co_quan_ql = _commondvi.MaCQQL;
                hso.email_nkk = _commondvi.Email;
            }
            // Joins 18 fields, with the GUID first and email_nkk last, using 17 separators and no
            // trailing separator. Null string fields concatenate as empty text but still keep
            // their position.
            result += hso.id + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_ho_so + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_ho_so_bs + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.ma_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR + hso.ky_ke_khai + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.phuong_an + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_luong_file.ToString() + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.user_name + SPLIT_CONTENT_MESSAGE_CHAR + hso.to_chuc_id + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_to_chuc + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.thoi_gian_gui_ivan + SPLIT_CONTENT_MESSAGE_CHAR + hso.loai_file + SPLIT_CONTENT_MESSAGE_CHAR + hso.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR + hso.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR + hso.email_nkk;
            return result;
        }
        /// <summary>
        /// Tạo chuỗi content để gui đi
        /// </summary>
        public static string TaoGiaoDichToKhaiHN(CommonDVi _commondvi, string mesId)
        {
            // Same dossier layout as TaoGiaoDichToKhai, but it leaves guilstring unchanged and
            // appends mesId as an extra final field.
            string result = string.Empty;
            FileHSo hso = new FileHSo();
            if (_commondvi != null)
            {
                // This GUID is local: it appears only in the returned text and is not stored
                // anywhere else.
                string id = System.Guid.NewGuid().ToString();
                hso.id = id;
                hso.so_ho_so = _commondvi.SoHS;
                hso.so_ho_so_bs = "";
                hso.ma_quy_trinh = _commondvi.MaQuyTrinh;
                hso.ten_quy_trinh = _commondvi.TenQuyTrinh;
                hso.ky_ke_khai = _commondvi.KyKeKhaiThang + "/" + _commondvi.KyKeKhaiNam;
                hso.phuong_an = "1.0";
                hso.so_luong_file = _commondvi.SoLuongFile;
                hso.ten_file_ho_so = _commondvi.TenFile;
                hso.user_name = _commondvi.UserName;
                hso.to_chuc_id = _commondvi.IdDonVi;
                hso.ten_to_chuc = _commondvi.TenDonVi;
                hso.thoi_gian_gui_ivan = DateTime.Now.ToString();
                hso.loai_file = _commondvi.LoaiFile;
                hso.ma_don_vi = _commondvi.MaDonVi;
                hso.ma_so_thue = _commondvi.MaSoThue;
                hso.ma_co_quan_ql = _commondvi.MaCQQL;
                hso.email_nkk = _commondvi.Email;
            }
            // Gives 19 fields and 18 separators. With a null mesId, the text ends in a separator
            // followed by nothing.
            result += hso.id + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_ho_so + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_ho_so_bs + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.ma_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR + hso.ky_ke_khai + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.phuong_an + SPLIT_CONTENT_MESSAGE_CHAR + hso.so_luong_file.ToString() + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.user_name + SPLIT_CONTENT_MESSAGE_CHAR + hso.to_chuc_id + SPLIT_CONTENT_MESSAGE_CHAR + hso.ten_to_chuc + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.thoi_gian_gui_ivan + SPLIT_CONTENT_MESSAGE_CHAR + hso.loai_file + SPLIT_CONTENT_MESSAGE_CHAR + hso.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR +
                       hso.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR + hso.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR + hso.email_nkk + SPLIT_CONTENT_MESSAGE_CHAR + mesId;
            return result;
        }
        /// <summary>
        /// Lấy nội dung tin nhắn phần HSO
        /// </summary>
        /// <param name="_commondvi">Bộ thông tin common.</param>
        public static string TaoContentHoSo(CommonDVi _commondvi)
        {
            // Has no null check: a null _commondvi throws NullReferenceException. Null properties
            // only become empty fields.
            string result = string.Empty;
            // Three fields in this order: managing-agency code, unit code, procedure code.
            result += _commondvi.MaCQQL + SPLIT_CONTENT_MESSAGE_CHAR + _commondvi.MaDonVi + SPLIT_CONTENT_MESSAGE_CHAR + _commondvi.MaQuyTrinh;
            return result;
        }
        /// <summary>
        /// Lấy nội dung đăng ký dịch vụ IVan
        /// </summary>
        /// <param name="dky">Đối tượng đăng ký dịch vụ</param>
        public static string GetDangKyDichVuContent(dangky_dichvu dky, string loai_quy_trinh, Guid guid)
        {
            // UserInfo.PROTECTED_DATA is placed at position 16 of the result, between
            // ma_co_quan_ql and loai_quy_trinh.
            string org = UserInfo.PROTECTED_DATA;
            string str = string.Empty;

            // A null registration yields an empty string rather than an exception.
            if (dky != null)
            {
                // Dates are assembled by hand as two-digit day, two-digit month and an unpadded
                // year, so the output does not depend on culture; day 5, month 3 and year 2021
                // give 05/03/2021. DangHoatDong prints as True or False. The result has 20 fields,
                // ending with the GUID in its default hyphenated form and no trailing separator.
                // Note that TenCongTy sits at position 18 here but at position 1 in the reply
                // GetDangKyDichVuInfo reads.
                str = dky.IdCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenChuTheCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenToChucCKS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoSerialCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanTuNgay.Day).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Month).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanDenNgay.Day).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Month).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.Email + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoDienThoai + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayDangKy.Day).ToString("00") + @"/" + (dky.NgayDangKy.Month).ToString("00") + @"/" + (dky.NgayDangKy.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DangHoatDong.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.LyDoNgung + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayNgungDichVu.Day).ToString("00") + @"/" + (dky.NgayNgungDichVu.Month).ToString("00") + @"/" + (dky.NgayNgungDichVu.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR
                    + org + SPLIT_CONTENT_MESSAGE_CHAR
                    + loai_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + guid.ToString();
            }
            return str;
        }
        /// <summary>
        /// Lấy nội dung đăng ký dịch vụ thông tin HN
        /// </summary>
        /// <param name="dky">Đối tượng đăng ký dịch vụ</param>
        public static string GetTDThongTinContentHN(dangky_dichvu dky, thongtincongty thongtincongty, string loai_quy_trinh)
        {
            // org is UserInfo.PROTECTED_DATA, again placed at position 16.
            string org = UserInfo.PROTECTED_DATA;
            string str = string.Empty;

            // A null dky returns an empty string.
            if (dky != null)
            {
                // The first 19 fields match GetDangKyDichVuContent up to TenCongTy; then come
                // identity number, issuing province id, issue date, transacting person and
                // DangNhap.RegHNId, for 24 fields. The issue-date year uses "00", which pads only
                // to two digits, so a four-digit year prints unchanged. The last field is read
                // from a static field of DangNhap, not from a parameter.
                str = dky.IdCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenChuTheCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenToChucCKS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoSerialCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanTuNgay.Day).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Month).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanDenNgay.Day).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Month).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.Email + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoDienThoai + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayDangKy.Day).ToString("00") + @"/" + (dky.NgayDangKy.Month).ToString("00") + @"/" + (dky.NgayDangKy.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DangHoatDong.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.LyDoNgung + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayNgungDichVu.Day).ToString("00") + @"/" + (dky.NgayNgungDichVu.Month).ToString("00") + @"/" + (dky.NgayNgungDichVu.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR
                    + org + SPLIT_CONTENT_MESSAGE_CHAR
                    + loai_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoCMND + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TinhCapCMNDID.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayCapCMND.Day).ToString("00") + @"/" + (dky.NgayCapCMND.Month).ToString("00") + @"/" + (dky.NgayCapCMND.Year.ToString("00")) + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NguoiGiaoDich + SPLIT_CONTENT_MESSAGE_CHAR
                    + vBHXH.Frm.DangNhap.RegHNId;
            }
            return str;
        }
        /// <summary>
        /// Lấy nội dung đăng ký dịch vụ Hà Nội
        /// </summary>
        /// <param name="dky">Đối tượng đăng ký dịch vụ</param>
        public static string GetDangKyDichVuContentHN(dangky_dichvu dky, string loai_quy_trinh, string regId)
        {
            // org is UserInfo.PROTECTED_DATA, placed at position 16.
            string org = UserInfo.PROTECTED_DATA;
            string str = string.Empty;

            // A null dky returns an empty string.
            if (dky != null)
            {
                // Same 24-field layout as GetTDThongTinContentHN, except the final field comes
                // from the regId argument instead of DangNhap.RegHNId.
                str = dky.IdCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenChuTheCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenToChucCKS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoSerialCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanTuNgay.Day).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Month).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanDenNgay.Day).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Month).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.Email + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoDienThoai + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayDangKy.Day).ToString("00") + @"/" + (dky.NgayDangKy.Month).ToString("00") + @"/" + (dky.NgayDangKy.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DangHoatDong.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.LyDoNgung + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayNgungDichVu.Day).ToString("00") + @"/" + (dky.NgayNgungDichVu.Month).ToString("00") + @"/" + (dky.NgayNgungDichVu.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR
                    + org + SPLIT_CONTENT_MESSAGE_CHAR
                    + loai_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoCMND + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TinhCapCMNDID.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayCapCMND.Day).ToString("00") + @"/" + (dky.NgayCapCMND.Month).ToString("00") + @"/" + (dky.NgayCapCMND.Year.ToString("00")) + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NguoiGiaoDich + SPLIT_CONTENT_MESSAGE_CHAR
                    + regId;
            }
            return str;
        }
        /// <summary>
        /// Lấy thông tin đăng ký dịch vụ online
        /// </summary>
        public static dangky_dichvu GetDangKyDichVuInfo(string id_cong_ty)
        {
            // Stays null unless the reply passes every check below. No try block is used, so
            // exceptions from the service call or from parsing reach the caller.
            dangky_dichvu dky = null;
            // The service fills a through the ref parameter. b is the empty byte payload sent with
            // the request.
            object[] a = null;
            byte[] b = new byte[0];
            // Uses the client instance held by FormMainXp.Client.
            ServiceReference.ServicesClient vBhXHSrvClient = FormMainXp.Client;
            log2File.WriteLog("Bat dau goi service de lay Dang ky dich vu");
            // The account name and password come from DangNhap's static fields, and the company id
            // is passed as the request content.
            vBhXHSrvClient.Process("DM_SYNC_SER_INFO", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "IVAN-CLIENT", "MAINTAIN",
                            id_cong_ty, b, ref a);

            // Success means a[0] contains the same text as CallServerSuccess. A null a skips
            // parsing and returns null.
            if (a != null && a[0].ToString().IndexOf("<RETCODE>200") != -1)
            {
                log2File.WriteLog("Goi service lay Dang ky dich vu thanh cong");
                string strdemo = a[0].ToString();
                // Expected shape is status text, then "{200}", then the payload. For
                // "<RETCODE>200{200}A<DLC_DLC>B/n" the payload becomes "A<DLC_DLC>B/n". Only the
                // part between the first and second "{200}" is used.
                if (strdemo.Contains(RETVAL_CODE_SPLIT_CHAR))
                {
                    string[] strdem = strdemo.Split(new[] { RETVAL_CODE_SPLIT_CHAR }, StringSplitOptions.None);
                    if (strdem[1].Contains(SPLIT_CONTENT_MESSAGE_CHAR))
                    {
                        strdemo = strdem[1];
                        // A payload without "/n" leaves dky null even when it contains fields,
                        // because only a "/n"-terminated first line is parsed.
                        if (strdemo.Contains(NEWLINE_SPLIT_CHAR))
                        {
                            strdem = strdemo.Split(new[] { NEWLINE_SPLIT_CHAR }, StringSplitOptions.None);
                            if (strdem[0].Contains(SPLIT_CONTENT_MESSAGE_CHAR))
                            {
                                // Positions 0 to 15 must all exist. A shorter line throws
                                // IndexOutOfRangeException, which is not caught here.
                                string[] str = strdem[0].Split(new[] { SPLIT_CONTENT_MESSAGE_CHAR }, StringSplitOptions.None);
                                dky = new dangky_dichvu();
                                dky.IdCongTy = str[0];
                                dky.TenCongTy = str[1];
                                dky.ma_don_vi = str[2];
                                dky.ma_co_quan_ql = str[3];
                                dky.TenChuTheCTS = str[4];
                                dky.TenToChucCKS = str[5];
                                dky.SoSerialCTS = str[6];
                                // Each date is parsed by ConvertProcess.ConvertCultureVN (called
                                // twice per field). A null result falls back to the current time
                                // rather than failing.
                                dky.ThoiHanTuNgay = (ConvertProcess.ConvertCultureVN(str[7]).HasValue) ? ConvertProcess.ConvertCultureVN(str[7]).Value : DateTime.Now;
                                dky.ThoiHanDenNgay = (ConvertProcess.ConvertCultureVN(str[8]).HasValue) ? ConvertProcess.ConvertCultureVN(str[8]).Value : DateTime.Now;
                                dky.Email = str[9];
                                dky.SoDienThoai = str[10];
                                dky.NgayDangKy = (ConvertProcess.ConvertCultureVN(str[11]).HasValue) ? ConvertProcess.ConvertCultureVN(str[11]).Value : DateTime.Now;
                                // Convert.ToBoolean accepts "True" or "False" in any letter case,
                                // matching what the builders write with bool.ToString(). Other
                                // text throws FormatException.
                                dky.DangHoatDong = System.Convert.ToBoolean(str[12]);
                                dky.NgayNgungDichVu = (ConvertProcess.ConvertCultureVN(str[13]).HasValue) ? ConvertProcess.ConvertCultureVN(str[13]).Value : DateTime.Now;
                                dky.LyDoNgung = str[14];
                                dky.ma_so_thue = str[15];

                                // These copy positions 2 and 3 again, so MaDonVi equals ma_don_vi
                                // and CoQuanBHXHQuanLy equals ma_co_quan_ql.
                                dky.MaDonVi = str[2];
                                dky.CoQuanBHXHQuanLy = str[3];
                            }
                        }
                    }
                }
            }
            return dky;
        }
        /// <summary>
        /// sinh nội dung tin nhắn từ thông tin đơn vị
        /// </summary>
        public static string GetOrganizationContent(Organization org)
        {
            // A null org returns an empty string.
            string rStr = string.Empty;
            if (org != null)
            {
                // locationLat stays empty, so position 20 is sent blank. Positions 26 and 33 are
                // also filled with string.Empty.
                string locationLat = string.Empty;
                string locationLong = string.Empty;
                // Writes 45 fields, from amnd_date at 0 to IsWeb at 44, and ends with a trailing
                // separator, unlike the other builders. Splitting the result therefore gives 46
                // parts, the last one empty. tamtinh and IsWeb are written with ToString().
                rStr = org.amnd_date + SPLIT_CONTENT_MESSAGE_CHAR + org.amnd_officer + SPLIT_CONTENT_MESSAGE_CHAR + org.amnd_prev + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.amnd_state + SPLIT_CONTENT_MESSAGE_CHAR + org.to_chuc_id + SPLIT_CONTENT_MESSAGE_CHAR + org.ten_to_chuc + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.dia_chi + SPLIT_CONTENT_MESSAGE_CHAR + org.district_id + SPLIT_CONTENT_MESSAGE_CHAR + org.district_name + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.province_id + SPLIT_CONTENT_MESSAGE_CHAR + org.province_name + SPLIT_CONTENT_MESSAGE_CHAR + org.quoc_gia + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.dien_thoai + SPLIT_CONTENT_MESSAGE_CHAR + org.mail_lien_lac + SPLIT_CONTENT_MESSAGE_CHAR + org.ten_nguoi_ky + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.email_nguoi_ky + SPLIT_CONTENT_MESSAGE_CHAR + org.bhxh_province_id + SPLIT_CONTENT_MESSAGE_CHAR + org.bhxh_province_name + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.bhxh_district_id + SPLIT_CONTENT_MESSAGE_CHAR + org.bhxh_district_name + SPLIT_CONTENT_MESSAGE_CHAR + locationLat + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.labour_province_agency_name + SPLIT_CONTENT_MESSAGE_CHAR + org.labour_district_agency_name + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.invoice_receiver + SPLIT_CONTENT_MESSAGE_CHAR + org.address_receiver + SPLIT_CONTENT_MESSAGE_CHAR + org.tel_receiver + SPLIT_CONTENT_MESSAGE_CHAR +
                       string.Empty + SPLIT_CONTENT_MESSAGE_CHAR + org.organization_type + SPLIT_CONTENT_MESSAGE_CHAR + org.tax_code + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.fiscal_year + SPLIT_CONTENT_MESSAGE_CHAR + org.bank_account + SPLIT_CONTENT_MESSAGE_CHAR + org.fax_no + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.job_title + SPLIT_CONTENT_MESSAGE_CHAR + string.Empty + SPLIT_CONTENT_MESSAGE_CHAR + org.business_type + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.ward_id + SPLIT_CONTENT_MESSAGE_CHAR + org.ward_name + SPLIT_CONTENT_MESSAGE_CHAR + org.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR + org.ma_ngan_sach + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.dia_chi_dk + SPLIT_CONTENT_MESSAGE_CHAR + org.loai_doi_tuong + SPLIT_CONTENT_MESSAGE_CHAR + org.pt_nhan_kq + SPLIT_CONTENT_MESSAGE_CHAR +
                       org.tamtinh.ToString() + SPLIT_CONTENT_MESSAGE_CHAR + org.PackageInfo + SPLIT_CONTENT_MESSAGE_CHAR + org.IsWeb.ToString() + SPLIT_CONTENT_MESSAGE_CHAR;
            }
            return rStr;
        }
        /// <summary>
        /// Sinh nội dung đăng ký người dùng
        /// </summary>
        /// <param name="user"></param>
        public static string GetUserInfo(User user)
        {
            // A null user returns an empty string.
            string rStr = string.Empty;
            if (user != null)
            {
                // Writes 19 fields, from AMND_DATE to Status. The record ends with the "/n" record
                // separator instead of a field separator, so appending several results gives a
                // "/n"-delimited list, and readers that take the text before the first "/n" see
                // exactly one record.
                rStr = user.AMND_DATE + SPLIT_CONTENT_MESSAGE_CHAR + user.AMND_USER + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.AMND_PREV + SPLIT_CONTENT_MESSAGE_CHAR + user.AMND_STATE + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.Id + SPLIT_CONTENT_MESSAGE_CHAR + user.UserId + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.UserName + SPLIT_CONTENT_MESSAGE_CHAR + user.Password + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.PasswordHash + SPLIT_CONTENT_MESSAGE_CHAR + user.FirstName + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.LastName + SPLIT_CONTENT_MESSAGE_CHAR + user.Email + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.ParentUser + SPLIT_CONTENT_MESSAGE_CHAR + user.OrgId + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.DelegateOrgList + SPLIT_CONTENT_MESSAGE_CHAR + user.Dept + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.LevelCode + SPLIT_CONTENT_MESSAGE_CHAR + user.ObjectType + SPLIT_CONTENT_MESSAGE_CHAR +
                       user.Status + NEWLINE_SPLIT_CHAR;
            }
            return rStr;
        }
        /// <summary>
        /// Lấy nội dung đăng ký dịch vụ Hà Nội
        /// </summary>
        /// <param name="dky">Đối tượng đăng ký dịch vụ</param>
        public static string GetDangKyDichVuNEWHN(dangky_dichvu dky, string loai_quy_trinh, string regId)
        {
            // org is UserInfo.PROTECTED_DATA, placed at position 16.
            string org = UserInfo.PROTECTED_DATA;
            string str = string.Empty;

            // A null dky returns an empty string.
            if (dky != null)
            {
                // For the same arguments this produces exactly the text of
                // GetDangKyDichVuContentHN: 24 fields ending with regId, with the issue-date year
                // padded only to two digits.
                str = dky.IdCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenChuTheCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenToChucCKS + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoSerialCTS + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanTuNgay.Day).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Month).ToString("00") + @"/" + (dky.ThoiHanTuNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.ThoiHanDenNgay.Day).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Month).ToString("00") + @"/" + (dky.ThoiHanDenNgay.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.Email + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoDienThoai + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayDangKy.Day).ToString("00") + @"/" + (dky.NgayDangKy.Month).ToString("00") + @"/" + (dky.NgayDangKy.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.DangHoatDong.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.LyDoNgung + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayNgungDichVu.Day).ToString("00") + @"/" + (dky.NgayNgungDichVu.Month).ToString("00") + @"/" + (dky.NgayNgungDichVu.Year).ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ten_file_ho_so + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_don_vi + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_so_thue + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.ma_co_quan_ql + SPLIT_CONTENT_MESSAGE_CHAR
                    + org + SPLIT_CONTENT_MESSAGE_CHAR
                    + loai_quy_trinh + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TenCongTy + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.SoCMND + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.TinhCapCMNDID.ToString() + SPLIT_CONTENT_MESSAGE_CHAR
                    + (dky.NgayCapCMND.Day).ToString("00") + @"/" + (dky.NgayCapCMND.Month).ToString("00") + @"/" + (dky.NgayCapCMND.Year.ToString("00")) + SPLIT_CONTENT_MESSAGE_CHAR
                    + dky.NguoiGiaoDich + SPLIT_CONTENT_MESSAGE_CHAR
                    + regId;
            }
            return str;
        }

    }
}
