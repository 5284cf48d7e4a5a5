/*
 * Holds one personnel record as a flat set of settable properties that an XML serializer reads and
 * writes, with the element name fixed to ns_hosonhansu for both type and root. Most values, dates
 * included, are stored as strings. Codes that must be numeric are int or int?, and int? lets a
 * missing value stay null instead of 0. Several properties are aliases that forward to one stored
 * property. Each alias carries XmlIgnore, so the XML holds that value once, under the stored name.
 * GetGioiTinhStr turns the numeric gender code into display text.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu")]
	[XmlRoot("ns_hosonhansu")]
	public class ns_hosonhansu
	{
		// A column of the grid row, named as given.
		public static string cNameProperty(string name) { return name; }
		public virtual string AnhCaNhan { get; set; }
		public virtual string BoSung1 { get; set; }
		public virtual string BoSung2 { get; set; }
		public virtual string BoSung3 { get; set; }
		public virtual string BoSung5 { get; set; }
		public virtual int CCNS { get; set; }
		public virtual string ChiNhanhNganHang { get; set; }
		public virtual string Chon { get; set; }
		public virtual int? ChucDanh { get; set; }
		public virtual int ChucVu { get; set; }
		public virtual string ChucVuNew { get; set; }
		public virtual string ChuTaiKhoan { get; set; }
		public virtual string ChuyenMon { get; set; }
		public virtual string CMND { get; set; }
		public virtual string CMT { get; set; }
		public virtual string CoDongBHXH { get; set; }
		/// <summary>
		/// COL_MA and COL_TEN hold the names of the Ma and HovaTen properties, so code that
		/// addresses columns by name can use these constants. Being const, they are static and
		/// never written to XML.
		/// </summary>
		public const string COL_MA = "Ma";
		public const string COL_TEN = "HovaTen";
		public virtual string CongTyId { get; set; }
		public virtual int DaNghiViec { get; set; }
		public virtual int? DanToc { get; set; }
		public virtual string denThang { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string DiaChiPhuongXa { get; set; }
		public virtual string DiaChiQuanHuyen { get; set; }
		public virtual string DiaChiTinhThanh { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string DoiTuong { get; set; }
		public virtual string Email { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual int GioiTinh { get; set; }
		/// <summary>
		/// String view of GioiTinh. Reading gives its decimal text; writing parses with
		/// int.TryParse, which yields 0 on failure. So "1" stores 1, while "", null or "abc" store
		/// 0.
		/// </summary>
		[XmlIgnore]
		public virtual string Gioitinh { get { return GioiTinh.ToString(); } set { int v; int.TryParse(value, out v); GioiTinh = v; } }
		public virtual string HinhThucThoiViec { get; set; }
		public virtual string Ho { get; set; }
		public virtual string HoKhau { get; set; }
		public virtual string HoKhauPhuongXa { get; set; }
		public virtual string HoKhauQuanHuyen { get; set; }
		public virtual string HoKhauTinhThanh { get; set; }
		public virtual int? HonNhan { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTen_ChuHo { get; set; }
		public virtual string HovaTen { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// id and Id both read and write ID, so all three names share one value; e.g. setting Id to
		/// 42 makes ID and id return 42. Id narrows its long input to int by cast, so only values
		/// inside int range come back unchanged.
		/// </summary>
		[XmlIgnore]
		public virtual int id { get { return ID; } set { ID = value; } }
		[XmlIgnore]
		public virtual long Id { get { return ID; } set { ID = (int)value; } }
		/// <summary>
		/// Stored separately from ID; none of the ID aliases touch it.
		/// </summary>
		public virtual int IDns_hosonhansu { get; set; }
		public virtual string KhaiSinhPhuongXa { get; set; }
		public virtual string KhaiSinhQuanHuyen { get; set; }
		public virtual string KhaiSinhTinhThanh { get; set; }
		public virtual string KhoaSo { get; set; }
		public virtual string LoaiGiayTo { get; set; }
		public virtual string Ma { get; set; }
		public virtual string ma_ho_so_nhan_su { get; set; }
		public virtual string MaChucDanh { get; set; }
		public virtual string MaHSNS { get; set; }
		public virtual string MaHuyen_ChuHo { get; set; }
		public virtual string MaHuyen_KS { get; set; }
		public virtual string MaNhanSu { get; set; }
		public virtual string MaNhanVien { get; set; }
		/// <summary>
		/// MANHANVIEN forwards to MaNhanVien, so setting either changes both readings. MaNhanSu,
		/// MaHSNS and ma_ho_so_nhan_su are separate stored properties, not aliases.
		/// </summary>
		[XmlIgnore]
		public virtual string MANHANVIEN { get { return MaNhanVien; } set { MaNhanVien = value; } }
		public virtual string MaPhongBan { get; set; }
		public virtual string MaSoBHXH { get; set; }
		public virtual string MaSoHoGiaDinh { get; set; }
		public virtual string MaTheBHXH { get; set; }
		public virtual string MaThon_ChuHo { get; set; }
		public virtual string MaTinh_ChuHo { get; set; }
		public virtual string MaTinh_KS { get; set; }
		public virtual string MaXa_ChuHo { get; set; }
		public virtual string MaXa_KS { get; set; }
		public virtual string NamSinh { get; set; }
		public virtual string NganHang { get; set; }
		public virtual string NgayBatDauChucVu { get; set; }
		public virtual string NgayCap { get; set; }
		public virtual string NgayCapSoBHXH { get; set; }
		public virtual string NgayCapTheBHYT { get; set; }
		public virtual string NgayHetHanBHYT { get; set; }
		public virtual string NgayKetThucChucVu { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NgayThoiViec { get; set; }
		public virtual string NgayVaoCty { get; set; }
		public virtual string Nghemuavaotre { get; set; }
		public virtual string NguoiGiamHo { get; set; }
		public virtual string NoiCap { get; set; }
		public virtual string NoiCapSoBHXH { get; set; }
		public virtual string NoiKhamChuaBenh { get; set; }
		public virtual string NoiSinh { get; set; }
		public virtual int PhongBanId { get; set; }
		public virtual string PhuongAn { get; set; }
		public virtual string QuanHe { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string So_BHXH { get; set; }
		public virtual string So_CMTND { get; set; }
		public virtual string SoCMND_CCCD { get; set; }
		public virtual string SoDienThoai_ChuHo { get; set; }
		public virtual string SoDienThoaiLH { get; set; }
		public virtual string SoGiayTo { get; set; }
		public virtual string SoSoBHXH { get; set; }
		public virtual string SoTaiKhoan { get; set; }
		public virtual string SoTheBHYT { get; set; }
		public virtual int STT { get; set; }
		/// <summary>
		/// stt forwards to STT, so both names read and write the same number.
		/// </summary>
		[XmlIgnore]
		public virtual int stt { get { return STT; } set { STT = value; } }
		public virtual string Ten { get; set; }
		public virtual string TenKhac { get; set; }
		public virtual string TenPhongBan { get; set; }
		public virtual string TinhThanhNoiKCB { get; set; }
		public virtual int TinhTNN { get; set; }
		public virtual int TinhTNVK { get; set; }
		public virtual int? TinhTrangSoBHXH { get; set; }
		public virtual int? TinhTrangTheBHYT { get; set; }
		public virtual int? TonGiao { get; set; }
		public virtual int? TrinhDo { get; set; }
		public virtual string TrinhDoVanHoa { get; set; }
		public virtual string tuThang { get; set; }
		public virtual string Xoa { get; set; }
		/// <summary>
		/// Position name that the bulk update writes from ns_chucvu.
		/// </summary>
		public virtual string ChucVuText { get; set; }
		/// <summary>"Nam" for GioiTinh 1, otherwise "Nữ".</summary>
		public virtual string GetGioiTinhStr()
		{
		    // Any code other than 1 yields "Nữ", including the 0 left by a failed Gioitinh parse.
		    return GioiTinh == 1 ? "Nam" : "Nữ";
		}
	}
}
