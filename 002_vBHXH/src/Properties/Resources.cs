/*
 * Serves the program's images and texts as static properties, and also by name through a
 * ResourceManager. Each image property calls Blank, which creates one transparent square bitmap
 * per name and then hands back that same object on every later read. Each text property returns a
 * fixed literal. The favicon property builds an Icon once from the cached 16-pixel "favicon"
 * bitmap and keeps it. The ResourceManager property lazily creates a nested subclass that finds a
 * static property of this class by reflection. A lookup by string therefore returns exactly what a
 * direct property read returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace vBHXH.Properties
{
    /// <summary>
    /// The program's own resources. The images are blank placeholders of the size their place
    /// on screen suggests (the original art is not part of the project); the texts are written
    /// from their names and the code that shows them. ResourceManager serves the same values by
    /// name.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Shared cache of every bitmap handed out, keyed by resource name only. The size argument
        /// matters only when an entry is first created, so a later call with the same name and
        /// another size still returns the first bitmap. Callers all receive the same instance, so
        /// disposing or drawing on a returned bitmap affects every later reader of that property.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();
        /// <summary>
        /// Stays null until ResourceManager is first read, then holds the instance returned from
        /// then on.
        /// </summary>
        private static ResourceManager resourceMan;
        /// <summary>
        /// Stays null until favicon is first read; after that the same Icon object is returned on
        /// every read.
        /// </summary>
        private static Icon favIcon;

        /// <summary>
        /// The ?? both tests and assigns, so the first read creates the manager and every later
        /// read reuses it. The subclass keeps no state of its own, so any instance answers lookups
        /// the same way.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new PropertyResourceManager()); }
        }

        /// <summary>
        /// Only stored here. PropertyResourceManager ignores whatever culture it receives, so
        /// setting this changes none of the values returned by this class.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>A blank (transparent) bitmap of the given size, one per resource name.</summary>
        private static Bitmap Blank(string name, int size)
        {
            // The lock covers both the lookup and the insert. Two threads reading the same
            // property for the first time therefore cannot both create a bitmap or write to the
            // Dictionary at once, which Dictionary does not support.
            lock (images)
            {
                Bitmap bitmap;
                // On a cache miss a bitmap is created and stored. For example, the first read of
                // Add1 creates a 16x16 bitmap, and the second read finds the key "Add1" and
                // returns that same object.
                if (!images.TryGetValue(name, out bitmap))
                {
                    // A Bitmap built from width and height alone uses 32-bit ARGB pixels that
                    // start fully transparent, so the image shows nothing when drawn.
                    bitmap = new Bitmap(size, size);
                    images[name] = bitmap;
                }
                return bitmap;
            }
        }

        internal static Icon favicon
        {
            get
            {
                // The icon is made from the HICON of the cached favicon bitmap, so it also is
                // blank and 16x16. The null check makes that conversion run once rather than on
                // every read.
                if (favIcon == null)
                    favIcon = Icon.FromHandle(Blank("favicon", 16).GetHicon());
                return favIcon;
            }
        }
        #region Images
        /// <summary>
        /// Every image property follows the same pattern: a name string equal to the property name,
        /// plus an edge size of 16, 24, 32 or 64 pixels. When adding an image, keep the string
        /// identical to the property name, or the two lookups will diverge. ResourceManager finds
        /// images by property name, while Blank caches them under the string.
        /// </summary>
        internal static Bitmap Add1 { get { return Blank("Add1", 16); } }
        internal static Bitmap Ban { get { return Blank("Ban", 16); } }
        internal static Bitmap C12 { get { return Blank("C12", 16); } }
        internal static Bitmap Check { get { return Blank("Check", 16); } }
        internal static Bitmap Chon_dinh_kem { get { return Blank("Chon_dinh_kem", 16); } }
        /// <summary>
        /// This group and the HT_, NS_ and numbered images below are 32x32; the rest mostly use
        /// 16x16.
        /// </summary>
        internal static Bitmap DKGDTT_02 { get { return Blank("DKGDTT_02", 32); } }
        internal static Bitmap DKGDTT_05 { get { return Blank("DKGDTT_05", 32); } }
        internal static Bitmap DKGDTT_06 { get { return Blank("DKGDTT_06", 32); } }
        internal static Bitmap Document_Delete_icon { get { return Blank("Document_Delete_icon", 16); } }
        internal static Bitmap Error { get { return Blank("Error", 16); } }
        internal static Bitmap First { get { return Blank("First", 16); } }
        internal static Bitmap Floppy { get { return Blank("Floppy", 16); } }
        internal static Bitmap HT_01 { get { return Blank("HT_01", 32); } }
        internal static Bitmap HT_02 { get { return Blank("HT_02", 32); } }
        internal static Bitmap HT_04 { get { return Blank("HT_04", 32); } }
        internal static Bitmap HT_05 { get { return Blank("HT_05", 32); } }
        internal static Bitmap HT_10 { get { return Blank("HT_10", 32); } }
        internal static Bitmap HT_12 { get { return Blank("HT_12", 32); } }
        internal static Bitmap Home1 { get { return Blank("Home1", 16); } }
        internal static Bitmap KETXUATBAOCAO2 { get { return Blank("KETXUATBAOCAO2", 16); } }
        internal static Bitmap Last { get { return Blank("Last", 16); } }
        /// <summary>
        /// One of the 64x64 images, along with loading, loadingBackground and logo.
        /// </summary>
        internal static Bitmap LogoBHXH { get { return Blank("LogoBHXH", 64); } }
        internal static Bitmap NS_01 { get { return Blank("NS_01", 32); } }
        internal static Bitmap NS_02 { get { return Blank("NS_02", 32); } }
        internal static Bitmap NS_03 { get { return Blank("NS_03", 32); } }
        internal static Bitmap NS_04 { get { return Blank("NS_04", 32); } }
        internal static Bitmap NS_05 { get { return Blank("NS_05", 32); } }
        internal static Bitmap NS_06 { get { return Blank("NS_06", 32); } }
        internal static Bitmap NS_07 { get { return Blank("NS_07", 32); } }
        internal static Bitmap NS_09 { get { return Blank("NS_09", 32); } }
        internal static Bitmap NS_10 { get { return Blank("NS_10", 32); } }
        internal static Bitmap NS_11 { get { return Blank("NS_11", 32); } }
        internal static Bitmap Notepad { get { return Blank("Notepad", 16); } }
        internal static Bitmap Untitled_1 { get { return Blank("Untitled_1", 16); } }
        /// <summary>
        /// 24x24, matching the size given in the name; _678091_box_out_128_24x24 below is the other
        /// 24-pixel image.
        /// </summary>
        internal static Bitmap Untitled_1_24x24 { get { return Blank("Untitled_1_24x24", 24); } }
        internal static Bitmap Untitled_21 { get { return Blank("Untitled_21", 16); } }
        internal static Bitmap _207 { get { return Blank("_207", 32); } }
        internal static Bitmap _600 { get { return Blank("_600", 32); } }
        internal static Bitmap _600a { get { return Blank("_600a", 32); } }
        internal static Bitmap _600b { get { return Blank("_600b", 32); } }
        internal static Bitmap _600c { get { return Blank("_600c", 32); } }
        internal static Bitmap _600d { get { return Blank("_600d", 32); } }
        internal static Bitmap _600e { get { return Blank("_600e", 32); } }
        internal static Bitmap _600f { get { return Blank("_600f", 32); } }
        internal static Bitmap _600g { get { return Blank("_600g", 32); } }
        internal static Bitmap _600h { get { return Blank("_600h", 32); } }
        internal static Bitmap _600i { get { return Blank("_600i", 32); } }
        internal static Bitmap _600l { get { return Blank("_600l", 32); } }
        internal static Bitmap _600m { get { return Blank("_600m", 32); } }
        internal static Bitmap _600o { get { return Blank("_600o", 32); } }
        internal static Bitmap _601 { get { return Blank("_601", 32); } }
        internal static Bitmap _601a { get { return Blank("_601a", 32); } }
        internal static Bitmap _602 { get { return Blank("_602", 32); } }
        internal static Bitmap _602a { get { return Blank("_602a", 32); } }
        internal static Bitmap _603 { get { return Blank("_603", 32); } }
        internal static Bitmap _603a { get { return Blank("_603a", 32); } }
        internal static Bitmap _604 { get { return Blank("_604", 32); } }
        internal static Bitmap _605 { get { return Blank("_605", 32); } }
        internal static Bitmap _606 { get { return Blank("_606", 32); } }
        internal static Bitmap _6062 { get { return Blank("_6062", 32); } }
        internal static Bitmap _6063 { get { return Blank("_6063", 32); } }
        internal static Bitmap _606a { get { return Blank("_606a", 32); } }
        internal static Bitmap _606b { get { return Blank("_606b", 32); } }
        internal static Bitmap _607 { get { return Blank("_607", 32); } }
        internal static Bitmap _608 { get { return Blank("_608", 32); } }
        internal static Bitmap _609 { get { return Blank("_609", 32); } }
        internal static Bitmap _610 { get { return Blank("_610", 32); } }
        internal static Bitmap _611 { get { return Blank("_611", 32); } }
        internal static Bitmap _612 { get { return Blank("_612", 32); } }
        internal static Bitmap _613 { get { return Blank("_613", 32); } }
        internal static Bitmap _620 { get { return Blank("_620", 32); } }
        internal static Bitmap _621 { get { return Blank("_621", 32); } }
        internal static Bitmap _623 { get { return Blank("_623", 32); } }
        internal static Bitmap _624 { get { return Blank("_624", 32); } }
        internal static Bitmap _625 { get { return Blank("_625", 32); } }
        internal static Bitmap _630c { get { return Blank("_630c", 32); } }
        internal static Bitmap _641a { get { return Blank("_641a", 32); } }
        internal static Bitmap _642a { get { return Blank("_642a", 32); } }
        internal static Bitmap _644a { get { return Blank("_644a", 32); } }
        internal static Bitmap _645a { get { return Blank("_645a", 32); } }
        internal static Bitmap _646a { get { return Blank("_646a", 32); } }
        internal static Bitmap _647a { get { return Blank("_647a", 32); } }
        internal static Bitmap _648a { get { return Blank("_648a", 32); } }
        internal static Bitmap _651a { get { return Blank("_651a", 32); } }
        internal static Bitmap _651b { get { return Blank("_651b", 32); } }
        internal static Bitmap _651c { get { return Blank("_651c", 32); } }
        internal static Bitmap _678091_box_out_128_24x24 { get { return Blank("_678091_box_out_128_24x24", 24); } }
        internal static Bitmap _678121_cloud_sync_128 { get { return Blank("_678121_cloud_sync_128", 32); } }
        internal static Bitmap _700 { get { return Blank("_700", 32); } }
        internal static Bitmap _701 { get { return Blank("_701", 32); } }
        internal static Bitmap _702 { get { return Blank("_702", 32); } }
        internal static Bitmap back_off { get { return Blank("back_off", 16); } }
        internal static Bitmap bhxh959_321 { get { return Blank("bhxh959_321", 16); } }
        internal static Bitmap bhxh_buckup { get { return Blank("bhxh_buckup", 16); } }
        internal static Bitmap bhxh_restore { get { return Blank("bhxh_restore", 16); } }
        internal static Bitmap calendar_black { get { return Blank("calendar_black", 16); } }
        internal static Bitmap close_off { get { return Blank("close_off", 16); } }
        internal static Bitmap da_chon_dinh_kem { get { return Blank("da_chon_dinh_kem", 16); } }
        internal static Bitmap dkdv { get { return Blank("dkdv", 16); } }
        internal static Bitmap dkgd { get { return Blank("dkgd", 16); } }
        internal static Bitmap dmhc { get { return Blank("dmhc", 16); } }
        internal static Bitmap document { get { return Blank("document", 16); } }
        internal static Bitmap error_48 { get { return Blank("error_48", 16); } }
        internal static Bitmap export_excel_icon { get { return Blank("export_excel_icon", 16); } }
        internal static Bitmap file_excel_alt_128 { get { return Blank("file_excel_alt_128", 16); } }
        internal static Bitmap fix_error { get { return Blank("fix_error", 16); } }
        internal static Bitmap hdsd_videor { get { return Blank("hdsd_videor", 16); } }
        internal static Bitmap icon { get { return Blank("icon", 16); } }
        internal static Bitmap import_icon { get { return Blank("import_icon", 16); } }
        internal static Bitmap info { get { return Blank("info", 16); } }
        internal static Bitmap loading { get { return Blank("loading", 64); } }
        internal static Bitmap loadingBackground { get { return Blank("loadingBackground", 64); } }
        internal static Bitmap logo { get { return Blank("logo", 64); } }
        internal static Bitmap max_off { get { return Blank("max_off", 16); } }
        internal static Bitmap mini_off { get { return Blank("mini_off", 16); } }
        internal static Bitmap ms { get { return Blank("ms", 16); } }
        internal static Bitmap next { get { return Blank("next", 16); } }
        internal static Bitmap pre { get { return Blank("pre", 16); } }
        internal static Bitmap sp_sw { get { return Blank("sp_sw", 16); } }
        internal static Bitmap stop { get { return Blank("stop", 16); } }
        internal static Bitmap success { get { return Blank("success", 16); } }
        internal static Bitmap tv { get { return Blank("tv", 16); } }
        #endregion

        #region Texts
        /// <summary>
        /// Text properties return literals directly, with no culture or file lookup, so the same
        /// string comes back whatever Culture holds.
        /// </summary>
        internal static string About { get { return "vBHXH - phần mềm kê khai, ký số và gửi hồ sơ bảo hiểm xã hội điện tử."; } }
        /// <summary>
        /// The Api values and the later endpoint texts are relative paths that start with a slash
        /// and contain no host, so they must be joined to a base address before use.
        /// </summary>
        internal static string ApiAuthenticate { get { return "/api/authenticate"; } }
        internal static string ApiCheckSynchronize { get { return "/api/synchronize/check"; } }
        internal static string ApiCheckUser { get { return "/api/user/check"; } }
        internal static string ApiGetInformation { get { return "/api/synchronize/information"; } }
        internal static string ApiSynchronize { get { return "/api/synchronize"; } }
        internal static string ApiSynchronizeconfirm { get { return "/api/synchronize/confirm"; } }
        /// <summary>
        /// Plain file names with extension; the workbook names here carry no folder part.
        /// </summary>
        internal static string BHXH_TachRoi { get { return "BHXH_TachRoi.xlsx"; } }
        internal static string BHXH_Tổng_Hợp { get { return "BHXH_TongHop.xlsx"; } }
        internal static string BangKe_CoQuanBanHanh { get { return "Cơ quan ban hành"; } }
        internal static string BangKe_LoaiVanBan { get { return "Loại văn bản"; } }
        internal static string BangKe_MaSoBHXH { get { return "Mã số BHXH"; } }
        internal static string BangKe_NgayBanHanh { get { return "Ngày ban hành"; } }
        internal static string BangKe_NgayHieuLuc { get { return "Ngày hiệu lực"; } }
        internal static string BangKe_NoiDungThamDinh { get { return "Nội dung cần thẩm định"; } }
        internal static string BangKe_STT { get { return "STT"; } }
        internal static string BangKe_SoVanBan { get { return "Số văn bản"; } }
        internal static string BangKe_TrichYeu { get { return "Trích yếu văn bản"; } }
        internal static string CHUA_DIEN { get { return "X"; } }
        internal static string CV_BieuMauKeKhaiTaiNan { get { return "Biểu mẫu kê khai tai nạn lao động"; } }
        internal static string CheckUserAndCompany { get { return "/api/user/checkcompany"; } }
        internal static string Column_HO_TEN { get { return "Họ và tên"; } }
        internal static string Column_MA_NS { get { return "Mã nhân sự"; } }
        internal static string Column_SO_SO_BHXH { get { return "Số sổ BHXH"; } }
        /// <summary>
        /// Format string with one placeholder; String.Format with the account as {0} fills it, e.g.
        /// "abc" gives "Đang kết nối tài khoản abc, vui lòng đợi...".
        /// </summary>
        internal static string ConnectingText { get { return "Đang kết nối tài khoản {0}, vui lòng đợi..."; } }
        internal static string Core_WS_OpenClone { get { return "Không kết nối được tới máy chủ. Vui lòng kiểm tra kết nối mạng và thử lại."; } }
        internal static string D01TS1_TenKT { get { return "Tên bảng kê không được dài quá 255 ký tự."; } }
        internal static string D01TS595__getDataFromD01 { get { return "Lấy dữ liệu từ D01-TS"; } }
        internal static string D01TS595__getDataFromD03 { get { return "Lấy dữ liệu từ D03-TS"; } }
        internal static string D01TS595__getDataFromD05 { get { return "Lấy dữ liệu từ D05-TS"; } }
        internal static string D01TS595__getDataFromTK01 { get { return "Lấy dữ liệu từ TK1-TS"; } }
        internal static string D01_KemTheo255Ky { get { return "Nội dung kèm theo không được dài quá 255 ký tự."; } }
        internal static string DangKy_NguoiDaiDien_TuDongDangKy_Hoan_thanh_nen_database_ { get { return "Hoàn thành nén cơ sở dữ liệu."; } }
        internal static string DangKy_NguoiDaiDien_TuDongDangKy_Hoanthanhcacbuoc { get { return "Hoàn thành các bước chuẩn bị, đang gửi dữ liệu..."; } }
        internal static string Excel { get { return "Excel"; } }
        internal static string FileIn { get { return "file"; } }
        internal static string FileMau_C15a { get { return "FileMau_C15a.xls"; } }
        internal static string File_Mau { get { return "ChuKy"; } }
        internal static string Footer_Copyright { get { return "- Bản quyền thuộc nhà phát triển vBHXH"; } }
        internal static string Footer_Name { get { return "Phần mềm kê khai BHXH điện tử vBHXH"; } }
        internal static string FrmC15a_TSA { get { return "C15a-TS"; } }
        /// <summary>
        /// Two-placeholder format; String.Format with 3 and 10 yields "3/10".
        /// </summary>
        internal static string FrmSynchronize_10 { get { return "{0}/{1}"; } }
        internal static string FrmSynchronize_CopyDinhKem_Images { get { return "HoSoDinhKem"; } }
        /// <summary>
        /// Takes one argument in {0}; with no argument String.Format throws a FormatException.
        /// </summary>
        internal static string FrmSynchronize_FrmSynchronize_Yêu_cầu_của_bạn_đã_đạt_giới_hạn_đồng_bộ__Vui_lòng_đợi_1_phút_và_thử_lại { get { return "Yêu cầu của bạn tới {0} đã đạt giới hạn đồng bộ. Vui lòng đợi 1 phút và thử lại."; } }
        internal static string FrmSynchronize_GetInfomation_Dữ_liệu_này_chưa__0__lên_Cloud_ { get { return "Dữ liệu này chưa {0} lên Cloud."; } }
        internal static string FrmSynchronize_GetInfomation_Dữ_liệu_này_hiện_đang_có__0__kỳ_kê_khai_ { get { return "Dữ liệu này hiện đang có {0} kỳ kê khai."; } }
        /// <summary>
        /// Needs two arguments, {0} and {1}; passing only one makes String.Format throw, unlike the
        /// one-placeholder texts just above it.
        /// </summary>
        internal static string FrmSynchronize_GetInfomation_Dữ_liệu_này_đã_được__0__lên_Cloud_ { get { return "Dữ liệu này đã được {0} lên Cloud lúc {1}."; } }
        internal static string FrmSynchronize_GetInfomation_nt { get { return "được đồng bộ"; } }
        internal static string FrmSynchronize_GetInfomation_đồng_bộ { get { return "đồng bộ"; } }
        /// <summary>
        /// Two-part path format ending in ".xml"; String.Format with "a" and "b" gives "a/b.xml".
        /// </summary>
        internal static string FrmSynchronize_SaveDataToXml___0__01 { get { return "{0}/{1}.xml"; } }
        /// <summary>
        /// Ends with a trailing space and no question mark. The long text six entries below starts
        /// with "?" and a line break, so the two read as one question only when joined in that
        /// order.
        /// </summary>
        internal static string FrmSynchronize_btnDongBo_Click_Bạn_chắc_chắn_đồng_bộ_lên_Cloud_ { get { return "Bạn chắc chắn đồng bộ lên Cloud "; } }
        internal static string FrmSynchronize_btnDongBo_Click_CheckSync_Failed { get { return "Không thể đồng bộ dữ liệu: {0}"; } }
        internal static string FrmSynchronize_btnDongBo_Click_CheckSync_NoResponse { get { return "Máy chủ {0} không phản hồi yêu cầu kiểm tra đồng bộ."; } }
        internal static string FrmSynchronize_btnDongBo_Click_CheckSync_UnknownError { get { return "lỗi không xác định"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Có_lỗi_trong_quá_trình_xử_lý__Chi_tiết___0_ { get { return "Có lỗi trong quá trình xử lý. Chi tiết: {0}"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Hoàn_thành_chuẩn_bị_dữ_liệu { get { return "Hoàn thành chuẩn bị dữ liệu"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Hãy_chú_ý_việc_này_có_thể_mất_vài_phút__và_ghi_đè_dữ_liệu_cũ_nếu_Doanh_nghiệp_đã_từng_đồng_bộ_lên_Cloud_trước_đây_ { get { return "?\nHãy chú ý việc này có thể mất vài phút, và ghi đè dữ liệu cũ nếu Doanh nghiệp đã từng đồng bộ lên Cloud trước đây."; } }
        internal static string FrmSynchronize_btnDongBo_Click_Máy_chủ_trên_đám_mây__0__đang_bảo_trì__Vui_lòng_thử_lại_sau_ { get { return "Máy chủ trên đám mây {0} đang bảo trì. Vui lòng thử lại sau."; } }
        /// <summary>
        /// Ends with ": " so that a detail can be appended directly after it; its sibling above
        /// instead embeds the server in {0}.
        /// </summary>
        internal static string FrmSynchronize_btnDongBo_Click_Máy_chủ_trên_đám_mây_đang_bảo_trì__Vui_lòng_thử_lại_sau_ { get { return "Máy chủ trên đám mây đang bảo trì. Vui lòng thử lại sau: "; } }
        internal static string FrmSynchronize_btnDongBo_Click_Số_lương_nhân_sự_lớn_hơn_gói_đang_sử_dụng_Bạn_có_muốn_lọc_bớt_danh_sách_nhân_sự_QD { get { return "Số lượng nhân sự lớn hơn gói đang sử dụng. Bạn có muốn lọc bớt danh sách nhân sự?"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Tiến_hành_chuẩn_bị__ { get { return "Tiến hành chuẩn bị..."; } }
        // Prefix of the control code that a row imported from an XML B01-TS file carries.
        internal static string CTR_B01_TS { get { return "B01_TS"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Tiến_hành_chuẩn_bị_dữ_liệu { get { return "Tiến hành chuẩn bị dữ liệu"; } }
        /// <summary>
        /// Suffix with a .zip extension that begins with an underscore, suited to appending after
        /// another name part.
        /// </summary>
        internal static string FrmSynchronize_btnDongBo_Click__vBHXH_download_ { get { return "_vBHXH_download.zip"; } }
        internal static string FrmSynchronize_btnDongBo_Click_Đã_thành_công_đồng_bộ_lên_Cloud__Mọi_thiết_bị_đã_đăng_nhập_sẽ_truy_cập_và_được_dùng_chung_bộ_dữ_liệu_này_ { get { return "Đã thành công đồng bộ lên Cloud {0}. Mọi thiết bị đã đăng nhập sẽ truy cập và được dùng chung bộ dữ liệu này."; } }
        internal static string FrmSynchronize_btnDongBo_Click_Đã_thành_công_đồng_bộ_lên_Cloud__Mọi_thiết_bị_đã_đăng_nhập_sẽ_truy_cập_và_được_dùng_chung_bộ_dữ_liệu_này_and_confirm { get { return "Đã thành công đồng bộ lên Cloud và đã xác nhận với máy chủ."; } }
        internal static string GetAll { get { return "GetAll"; } }
        internal static string GiaoDienMau_GiaoDienMau_LayDaTuHoSoNguoiDong__0___ { get { return "Lấy dữ liệu từ hồ sơ người đóng: {0}"; } }
        internal static string Guid { get { return "guid"; } }
        internal static string HSNV_Chua_Luu_Duoc { get { return "Chưa lưu được hồ sơ nhân viên."; } }
        internal static string IDserve { get { return "ID"; } }
        internal static string Image_Png { get { return "*.png"; } }
        internal static string Image_Tif { get { return "*.tif"; } }
        internal static string MLoaiKS { get { return "MLoaiKS"; } }
        internal static string MTK_VH4 { get { return "VH4"; } }
        /// <summary>
        /// Message, Messone, messThongBao and msg_title return identical text but are separate
        /// literals, so editing one leaves the others unchanged.
        /// </summary>
        internal static string Message { get { return "Thông báo"; } }
        internal static string MessageWarning { get { return "Cảnh báo"; } }
        internal static string Messone { get { return "Thông báo"; } }
        /// <summary>
        /// This text and the next end with a space so that a row number can be appended, e.g.
        /// adding "5" gives "...với dòng 5".
        /// </summary>
        internal static string NS_TRUNG_MANS_CMTND { get { return "Trùng số CMND/CCCD với dòng "; } }
        internal static string NS_TRUNG_MANS_MSBHXH { get { return "Trùng mã số BHXH với dòng "; } }
        internal static string Note_Copy_Header_Other_Grid { get { return "DanhSach"; } }
        internal static string PDF { get { return "PDF"; } }
        internal static string POST { get { return "POST"; } }
        /// <summary>
        /// Username, Password, Servername and Guid are short lowercase keys, not messages shown to
        /// the user.
        /// </summary>
        internal static string Password { get { return "password"; } }
        internal static string Phuluc { get { return "PhuLuc"; } }
        internal static string Servername { get { return "servername"; } }
        internal static string ServicePostfix { get { return "Service"; } }
        internal static string StyleFile { get { return "Style.isl"; } }
        internal static string TK01_Moi_Dang_Ky_Bien_Tai { get { return "Tờ khai đăng ký, thay đổi thông tin tham gia BHXH, BHYT (TK1-TS)"; } }
        internal static string TK_1 { get { return "TK1"; } }
        internal static string TN_DA_TON_TAI_TRONG_DB { get { return "Nhân sự đã tồn tại trong dữ liệu."; } }
        internal static string TRANG_THAI_LOI_IMPORT { get { return "Dòng dữ liệu có lỗi, không nhập được."; } }
        internal static string TTDieuChuyen_MaDinhDanh { get { return "Mã định danh"; } }
        internal static string TitileComp_Main { get { return "vBHXH"; } }
        internal static string Title_Main { get { return "vBHXH - Kê khai bảo hiểm xã hội điện tử"; } }
        internal static string Username { get { return "username"; } }
        internal static string WarningAppIsRunning { get { return "Chương trình đang chạy."; } }
        internal static string Web_service_DLL { get { return "sddata"; } }
        internal static string XmlData { get { return "Templates"; } }
        /// <summary>
        /// Short underscore-led suffixes, like questionoi, summoi and warningoi below. Their exact
        /// characters matter wherever they are appended, so change them together with their
        /// callers.
        /// </summary>
        internal static string erroi { get { return "_THD"; } }
        internal static string messBaoLoi { get { return "Báo lỗi"; } }
        internal static string messThongBao { get { return "Thông báo"; } }
        internal static string messVuiLongDoiTrongGiay { get { return "Vui lòng đợi trong giây lát..."; } }
        internal static string msgChonMotFile { get { return "Chọn một tệp"; } }
        internal static string msgChonTatCa { get { return "Chọn tất cả"; } }
        internal static string msgChonTatCaTip { get { return "Chọn tất cả các tệp"; } }
        internal static string msg_caption_err { get { return "Lỗi"; } }
        internal static string msg_title { get { return "Thông báo"; } }
        internal static string questionoi { get { return "_"; } }
        internal static string summoi { get { return "_CS"; } }
        internal static string textBanDaDuVuotQuaSoLuongNhanVien { get { return "Bạn đã vượt quá số lượng nhân viên của gói đang sử dụng. Bạn có muốn lọc bớt danh sách nhân sự?"; } }
        internal static string textCoLoiXayRaDongBoDuLieuHoSoNhanViencho { get { return "Có lỗi xảy ra khi đồng bộ dữ liệu hồ sơ nhân viên."; } }
        internal static string textConnectDongBoDuLieuHCTH { get { return "Kết nối đồng bộ dữ liệu hồ sơ nhân sự lên web."; } }
        internal static string textDaCoLoiXayRaXinVuiLongKiemTraLogOpera { get { return "Đã có lỗi xảy ra, xin vui lòng kiểm tra nhật ký hoạt động."; } }
        internal static string textDangDoc { get { return "Đang đọc dữ liệu hồ sơ nhân sự."; } }
        internal static string textDangDongBoDuLieu { get { return "Đang đồng bộ dữ liệu..."; } }
        internal static string textDangDongGoiDuLieu { get { return "Đang đóng gói dữ liệu..."; } }
        internal static string textDangQuetDuLieuLenSoBHXH { get { return "Đang quét dữ liệu lên số BHXH."; } }
        internal static string textDanhSachNhanSuTrong { get { return "Danh sách nhân sự trống."; } }
        internal static string textDongBoDataLenWebThanhCong { get { return "Đồng bộ dữ liệu lên web thành công."; } }
        internal static string textDongBoDuLieuHoSoNhanSuThatBai { get { return "Đồng bộ dữ liệu hồ sơ nhân sự thất bại."; } }
        internal static string textDongGoiThanhCong { get { return "Đóng gói dữ liệu thành công."; } }
        /// <summary>
        /// Unlike the Api values, this holds a complete absolute web address rather than a relative
        /// path or a message.
        /// </summary>
        internal static string textHuongDanDangKyMaHoChieu { get { return "https://baohiemxahoi.gov.vn"; } }
        internal static string textKhongTheTruyCapWebsite { get { return "Không thể truy cập website."; } }
        internal static string textUploadNhanSuDataLenWeb { get { return "Bạn có muốn tải dữ liệu nhân sự lên web?"; } }
        internal static string uG_TK01_959 { get { return "TK01_TS_959"; } }
        internal static string urlSyncNhanSuData { get { return "/api/nhansu/sync"; } }
        /// <summary>
        /// Three-placeholder format with no separators; String.Format with "a", "b" and "c" gives
        /// "abc".
        /// </summary>
        internal static string urlTepBraverixThoi { get { return "{0}{1}{2}"; } }
        internal static string warningoi { get { return "_THH"; } }
        #endregion

        /// <summary>Looks a resource up by name among the properties above.</summary>
        private sealed class PropertyResourceManager : ResourceManager
        {
            /// <summary>
            /// Resolves a resource by calling the getter of the static property whose name matches
            /// exactly. For example, GetObject("HT_01") runs HT_01, which goes through Blank and
            /// returns the cached 32x32 bitmap, and GetObject("About") returns the About text. The
            /// culture argument is never consulted.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                // Internal properties count as NonPublic to reflection, so NonPublic is what makes
                // them visible here. The match is case-sensitive because IgnoreCase is not set, so
                // "add1" finds nothing. A null name makes GetProperty throw ArgumentNullException.
                var property = typeof(Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                // Unknown names give null rather than an exception. The ResourceManager property
                // is excluded, so the manager never returns itself as a resource. Every other
                // static property, including favicon and Culture, is returned through its getter.
                return property == null || property.PropertyType == typeof(ResourceManager) ? null : property.GetValue(null, null);
            }

            /// <summary>
            /// Forwards with a null culture, which gives the same result because the culture is
            /// ignored.
            /// </summary>
            public override object GetObject(string name)
            {
                return GetObject(name, null);
            }

            /// <summary>
            /// Uses the same reflection lookup but casts with as. An image name such as "Add1"
            /// therefore gives null instead of a bitmap or an exception, and only the text
            /// properties produce non-null strings.
            /// </summary>
            public override string GetString(string name, CultureInfo culture)
            {
                return GetObject(name, culture) as string;
            }

            /// <summary>
            /// Forwards with a null culture; same result as calling GetString with any culture.
            /// </summary>
            public override string GetString(string name)
            {
                return GetString(name, null);
            }
        }
    }
}
