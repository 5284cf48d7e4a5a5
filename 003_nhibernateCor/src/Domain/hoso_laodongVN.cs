using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hoso_laodongVN")]
	[XmlRoot("hoso_laodongVN")]
	public class hoso_laodongVN
	{
		public virtual string BacLuong { get; set; }
		public virtual string ChucDanh { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string denThang { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string DiaChiHK { get; set; }
		public virtual string DoiTuong { get; set; }
		public virtual string Email { get; set; }
		public virtual string GiaTriHeSoLuong { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string Ho { get; set; }
		public virtual string HoVaTen { get; set; }
		public virtual string HSL { get; set; }
		public virtual string Huyen_HK { get; set; }
		public virtual string Huyen_LH { get; set; }
		public virtual int IsNNTN { get; set; }
		public virtual string LienLacNgayElbevoA { get; set; }
		public virtual string LienLacNgayElbevoB { get; set; }
		public virtual string MaBVKCB { get; set; }
		public virtual string MaCV { get; set; }
		public virtual string MaDoiTuong { get; set; }
		public virtual string Madvi { get; set; }
		public virtual string maPB { get; set; }
		public virtual string maQuan { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaTinhKCB { get; set; }
		public virtual string ML { get; set; }
		public virtual string MucLuongTheoHDNgay { get; set; }
		public virtual string NgayCapCMTND { get; set; }
		public virtual string NgayCMND { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NgayThangNamSinh { get; set; }
		public virtual string NgayThulamViec { get; set; }
		public virtual string NgayVaoLam { get; set; }
		public virtual string NhomChucDanh { get; set; }
		public virtual string NoiCap { get; set; }
		public virtual string NoiCapCMTND { get; set; }
		public virtual string NoiCapSo { get; set; }
		public virtual string NoiDKNKTT { get; set; }
		public virtual string NoiOHienTai { get; set; }
		public virtual string NoiSinh { get; set; }
		public virtual string PC1 { get; set; }
		public virtual string PC2 { get; set; }
		public virtual string PC3 { get; set; }
		public virtual string PC4 { get; set; }
		public virtual string PC5 { get; set; }
		public virtual string PCBoSung { get; set; }
		public virtual string PhonePhong { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string SDT { get; set; }
		public virtual string SoBHXH { get; set; }
		public virtual string SoCMND { get; set; }
		public virtual string SoCMTND { get; set; }
		public virtual string SoKCB { get; set; }
		public virtual string SoThe { get; set; }
		public virtual string Ten { get; set; }
		public virtual string TenNganHang { get; set; }
		public virtual string Tentinh { get; set; }
		public virtual string Tinh_HK { get; set; }
		public virtual string Tinh_LH { get; set; }
		public virtual string TinhTrangBaoHiem { get; set; }
		public virtual string TinhTrangHoSo { get; set; }
		public virtual string TinhTrangNguoiLoaoDong { get; set; }
		public virtual string TinhTrangNhanVien { get; set; }
		public virtual string TonGiao { get; set; }
		public virtual string TrinhDoChuyenMon { get; set; }
		public virtual string TroCapChucVu { get; set; }
		public virtual string TroCapDocHai { get; set; }
		public virtual string TroCapKhac { get; set; }
		public virtual string TroCapThamNien { get; set; }
		public virtual string TroCapTrachNhiem { get; set; }
		public virtual string tuThang { get; set; }
		public virtual string Xa_HK { get; set; }
		public virtual string Xa_LH { get; set; }
	}
}
