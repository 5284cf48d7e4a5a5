namespace vBHXH
{
    /// <summary>
    /// Fixed texts and codes shared by the declaration and staff screens: captions of the
    /// import/export columns, the accident cases of the HSB forms, message captions, the gateway
    /// token of the transaction-history calls and the template location.
    /// </summary>
    public static class Constant
    {
        /// <summary>Token (first Process argument) of the transaction-history gateway calls.</summary>
        public const string ProcessLename = "LICHSU_GIAODICH";

        public const string THONGBAO = "Thông báo";
        public const string Title = "Thông báo";
        public const string TieuDeBangBaoHiemThatNghiep = "DANH SÁCH NHÂN SỰ SẮP NGHỈ HƯU";

        /// <summary>Index of the first data row of an imported sheet.</summary>
        public const int RowStart = 1;

        /// <summary>Cases of a labour accident (TruongHop0 … TruongHop5 of the accident list).</summary>
        public static readonly string[] DM_HSB_TAINAN_LD =
        {
            "Tại nơi làm việc và trong giờ làm việc",
            "Ngoài nơi làm việc hoặc ngoài giờ làm việc khi thực hiện công việc theo yêu cầu của người sử dụng lao động",
            "Trên tuyến đường đi từ nơi ở đến nơi làm việc và ngược lại trong khoảng thời gian và tuyến đường hợp lý",
            "Khi thực hiện các nhu cầu sinh hoạt cần thiết tại nơi làm việc",
            "Khi đi công tác theo sự phân công của người sử dụng lao động",
            "Tai nạn giao thông"
        };

        /// <summary>Parts of a C70a code (Ma): claims proposed, and claims reported for decrease.</summary>
        public const string DeNghi = "DN";
        public const string BaoGiam = "BG";

        /// <summary>Contribution kinds (column 35 of D02-TS) that need a contribution amount.</summary>
        public const string DongBHXH = "1";
        public const string DongThanNhan = "2";

        // column captions
        public const string Ma = "Mã";
        public const string HoTen = "Họ và tên";
        public const string HoVaTen = "Họ và tên";
        public const string SoThe = "SoThe";
        public const string SDDBHXH = "Số sổ BHXH";
        public const string MaBHXH = "Mã số BHXH";
        public const string MaDD = "Mã định danh";
        public const string NgaySinh = "Ngày sinh";
        public const string NamSinh = "Năm sinh";
        public const string CCNS = "Chỉ có năm sinh";
        public const string GioiTinh = "Giới tính";
        public const string Gioitinh = "Giới tính";
        public const string DanToc = "Dân tộc";
        public const string QuocTich = "Quốc tịch";
        public const string NoiSinh = "Nơi sinh";
        public const string ChucVu = "Chức vụ";
        public const string SoCMT = "Số CMND/CCCD";
        public const string SoCMND = "Số CMND/CCCD";
        public const string NgayCap = "Ngày cấp";
        public const string NoiCap = "Nơi cấp";
        public const string SoBHYT = "Số thẻ BHYT";
        public const string NgayCapTheBHYT = "Ngày cấp thẻ BHYT";
        public const string NgayHetHanBHYT = "Ngày hết hạn thẻ BHYT";
        public const string NoiKCB = "Nơi khám chữa bệnh";
        public const string NoiDKBD = "Nơi đăng ký KCB ban đầu";
        public const string MaTinhBV = "Mã tỉnh bệnh viện";
        public const string DiaChi = "Địa chỉ";
        public const string DiaChiTinh = "Tỉnh/Thành phố";
        public const string DiaChiQuan = "Quận/Huyện";
        public const string DiaChiPhuongXa = "Phường/Xã";
        public const string DiaChiTinhTP = "Tỉnh/TP (khai sinh)";
        public const string DiaChiQH = "Quận/Huyện (khai sinh)";
        public const string DiaChiPX = "Phường/Xã (khai sinh)";
        public const string MaTinhHK = "Tỉnh/TP (hộ khẩu)";
        public const string MaHuyenHK = "Quận/Huyện (hộ khẩu)";
        public const string MaXaHK = "Phường/Xã (hộ khẩu)";
        public const string DiaChiHK = "Địa chỉ hộ khẩu";
        public const string MaTinhLH = "Tỉnh/TP (liên hệ)";
        public const string MaHuyenLH = "Quận/Huyện (liên hệ)";
        public const string MaXaLH = "Phường/Xã (liên hệ)";
        public const string DiaChiLH = "Địa chỉ liên hệ";
        public const string SoDaiDienNLD = "Số điện thoại liên hệ";
        public const string MucLuong = "Mức lương";
        public const string MucDong = "Mức đóng";
        public const string PhuongThucDong = "Phương thức đóng";
        public const string HSL_CHINH = "Hệ số lương";
        public const string HSL_PCLUONG = "Phụ cấp lương";
        public const string HSL_PCTNVK = "Phụ cấp chức vụ";
        public const string HSL_PCKV = "Phụ cấp khu vực";
        public const string DKThuHuong = "Nội dung thay đổi, yêu cầu";
        public const string HoSoKemTheo = "Hồ sơ kèm theo";
        public const string CongTacXaLanDau = "CongTacXaLanDau";

        public static class FileExtension
        {
            public const string Xlsx = ".xlsx";
        }

        public static class Folders
        {
            /// <summary>Where the embedded templates are (resource name prefix).</summary>
            public const string Template = "vBHXH.Template.";
        }
    }
}
