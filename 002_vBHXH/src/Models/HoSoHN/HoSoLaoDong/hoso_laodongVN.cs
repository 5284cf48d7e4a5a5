namespace vBHXH.Models.HoSoHN.HoSoLaoDong
{
    /// <summary>
    /// A worker's record as the Hà Nội BHXH service returns it. The first properties follow
    /// the column order of the import grids (FrmImport_BHXHHN copies them by position); the
    /// period and department fields come next, then the fields of the HSLD list
    /// (QLNS_HoSoNV).
    /// </summary>
    public class hoso_laodongVN
    {
        /// <summary>Mã BHXH</summary>
        public string Madvi { get; set; }

        /// <summary>Số BHXH</summary>
        public string SoBHXH { get; set; }

        /// <summary>Số KCB</summary>
        public string SoKCB { get; set; }

        /// <summary>Họ</summary>
        public string Ho { get; set; }

        /// <summary>Tên</summary>
        public string Ten { get; set; }

        /// <summary>Chức vụ</summary>
        public string MaCV { get; set; }

        /// <summary>Ngày sinh</summary>
        public string NgaySinh { get; set; }

        /// <summary>Giới tính</summary>
        public string GioiTinh { get; set; }

        /// <summary>Số CMND</summary>
        public string SoCMND { get; set; }

        /// <summary>Ngày Cấp</summary>
        public string NgayCMND { get; set; }

        /// <summary>Phòng ban</summary>
        public string DiaChi { get; set; }

        /// <summary>Mã đối tượng</summary>
        public string MaDoiTuong { get; set; }

        /// <summary>Mã tỉnh KCB</summary>
        public string MaTinhKCB { get; set; }

        /// <summary>Mã BV KCB</summary>
        public string MaBVKCB { get; set; }

        /// <summary>Dân tộc</summary>
        public string DanToc { get; set; }

        /// <summary>Quốc tịch</summary>
        public string QuocTich { get; set; }

        /// <summary>Nơi sinh</summary>
        public string NoiSinh { get; set; }

        /// <summary>Hộ khẩu</summary>
        public string DiaChiHK { get; set; }

        /// <summary>Nơi cấp</summary>
        public string NoiCap { get; set; }

        /// <summary>Nơi cấp sổ BHXH</summary>
        public string NoiCapSo { get; set; }

        /// <summary>Tỉnh liên hệ</summary>
        public string Tinh_LH { get; set; }

        /// <summary>Quận huyện liên hệ</summary>
        public string Huyen_LH { get; set; }

        /// <summary>Phường xã liên hệ</summary>
        public string Xa_LH { get; set; }

        /// <summary>Tỉnh hộ khẩu</summary>
        public string Tinh_HK { get; set; }

        /// <summary>Quận huyện hộ khẩu</summary>
        public string Huyen_HK { get; set; }

        /// <summary>Phường xã hộ khẩu</summary>
        public string Xa_HK { get; set; }

        /// <summary>Đối tượng</summary>
        public string DoiTuong { get; set; }

        /// <summary>HSL</summary>
        public float HSL { get; set; }

        /// <summary>PCCV</summary>
        public float PC1 { get; set; }

        /// <summary>PC TNVK</summary>
        public float PC2 { get; set; }

        /// <summary>PC TNN</summary>
        public float PC3 { get; set; }

        /// <summary>PC KV</summary>
        public float PC4 { get; set; }

        /// <summary>PC Khác</summary>
        public float PC5 { get; set; }

        /// <summary>Mức lương</summary>
        public float ML { get; set; }

        /// <summary>PC NLQ</summary>
        public float PCBoSung { get; set; }

        /// <summary>Từ tháng</summary>
        public string tuThang { get; set; }

        /// <summary>Ðến tháng</summary>
        public string denThang { get; set; }

        /// <summary>Mã quản</summary>
        public string maQuan { get; set; }

        /// <summary>Mã phòng ban</summary>
        public string maPB { get; set; }

        public string MaSoBHXH { get; set; }
        public string HoVaTen { get; set; }
        public string NgayThangNamSinh { get; set; }
        public string TonGiao { get; set; }
        public string NoiDKNKTT { get; set; }
        public string SoCMTND { get; set; }
        public string NgayCapCMTND { get; set; }
        public string NoiCapCMTND { get; set; }
        public string TinhTrangNguoiLoaoDong { get; set; }
        public string TinhTrangBaoHiem { get; set; }
        public string NoiOHienTai { get; set; }
        public string SDT { get; set; }
        public string Email { get; set; }
        public string LienLacNgayElbevoA { get; set; }
        public string LienLacNgayElbevoB { get; set; }
        public string PhonePhong { get; set; }
        public string TrinhDoChuyenMon { get; set; }
        public string NhomChucDanh { get; set; }
        public string ChucDanh { get; set; }
        public string TinhTrangNhanVien { get; set; }
        public string NgayVaoLam { get; set; }
        public string NgayThulamViec { get; set; }
        public string BacLuong { get; set; }
        public string GiaTriHeSoLuong { get; set; }
        public string MucLuongTheoHDNgay { get; set; }
        public string TroCapChucVu { get; set; }
        public string TroCapThamNien { get; set; }
        public string TroCapTrachNhiem { get; set; }
        public string TroCapDocHai { get; set; }
        public string TroCapKhac { get; set; }
        public string TenNganHang { get; set; }
        public string SoThe { get; set; }
        public string TinhTrangHoSo { get; set; }
        public string MaTinh { get; set; }
        public string Tentinh { get; set; }
        public int IsNNTN { get; set; }
    }
}
