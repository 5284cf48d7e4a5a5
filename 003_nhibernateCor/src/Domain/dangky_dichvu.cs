/*
 * Holds one dangky_dichvu record as plain read/write properties, with no validation or logic of
 * its own. Some properties are backed by explicit private fields and some are auto-implemented.
 * Every public property has a getter and a setter, and the class has a public parameterless
 * constructor, so XmlSerializer writes each property as an element under a dangky_dichvu root.
 * CongTyId and IsActive forward to IdCongTy and DangHoatDong, so either name reads and writes the
 * same stored value. Every member is virtual, so a subclass can override any of them.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// Lớp thực thể tương ứng với bảng dangky_dichvu
	/// </summary>
	[Serializable, XmlRoot("dangky_dichvu"), XmlType("dangky_dichvu")]
	public class dangky_dichvu
	{
		#region 1. Private members

                    public virtual string TenCongTy {get;set;}
				    private int _ID;
				    private string _IdCongTy;
				    private string _MaDonVi;
				    private string _CoQuanBHXHQuanLy;
				    private string _TenChuTheCTS;
				    private string _TenToChucCKS;
				    private string _SoSerialCTS;
				    /// <summary>
				    /// DateTime cannot hold null, so an unset date reads as DateTime.MinValue, and
				    /// XmlSerializer writes that value too.
				    /// </summary>
				    private DateTime _ThoiHanTuNgay;
				    private DateTime _ThoiHanDenNgay;
				    private string _Email;
				    private string _SoDienThoai;
				    private DateTime _NgayDangKy;
				    /// <summary>
				    /// Defaults to false, so a newly constructed instance reads as inactive through
				    /// both DangHoatDong and IsActive.
				    /// </summary>
				    private bool _DangHoatDong;
				    private string _LyDoNgung;
				    private DateTime _NgayNgungDichVu;
				    private string _ten_file_ho_so;
				    /// <summary>
				    /// Stored separately from _MaDonVi, so assigning ma_don_vi leaves MaDonVi
				    /// unchanged, and the reverse also holds.
				    /// </summary>
				    private string _ma_don_vi;
				    private string _ma_so_thue;
				    private string _ma_co_quan_ql;
															/// <summary>
															/// These auto-implemented properties have no backing
															/// field declared here; until they are set they hold
															/// null, 0 or DateTime.MinValue, depending on their
															/// type.
															/// </summary>
															public virtual string NguoiGiaoDich {get;set;}
															public virtual string SoCMND {get;set;}
															public virtual DateTime NgayCapCMND {get;set;}
															public virtual string TenTinhCapCMND {get;set;}
															public virtual int TinhCapCMNDID {get;set;}
															public virtual string Diachi {get;set;}
															public virtual string LoaiHinhDonVi {get;set;}
															public virtual string SoQuyetDinh {get;set;}
															public virtual string NoiCap {get;set;}
															public virtual string PhuongThuc {get;set;}
															public virtual string KhoiDonVi {get;set;}
															public virtual string TenCongTyTA {get;set;}
															public virtual string NguoiDaiDien {get;set;}
															public virtual string ChucDanh {get;set;}
															public virtual string Mobile {get;set;}
															public virtual string NgaySinh {get;set;}
															public virtual string QuocTich {get;set;}
															public virtual string GioiTinh {get;set;}
															public virtual string CMT {get;set;}
															public virtual string Pass {get;set;}
															public virtual string DiaChiGD {get;set;}
															public virtual string AttachFile {get;set;}
															public virtual string FileName {get;set;}
															public virtual string TenCQQL {get;set;}
															public virtual string LoaiDoiTuong {get;set;}
															public virtual DateTime NgayLap {get;set;}

		#endregion

		#region 2. Public members
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading XML.
        /// </summary>
        public dangky_dichvu() {}
        
        public virtual int ID
        {
            get { return _ID;}
            set { _ID = value; }
        }
        public virtual string IdCongTy
        {
            get { return _IdCongTy;}
            set { _IdCongTy = value; }
        }
        public virtual string MaDonVi
        {
            get { return _MaDonVi;}
            set { _MaDonVi = value; }
        }
        public virtual string CoQuanBHXHQuanLy
        {
            get { return _CoQuanBHXHQuanLy;}
            set { _CoQuanBHXHQuanLy = value; }
        }
        public virtual string TenChuTheCTS
        {
            get { return _TenChuTheCTS;}
            set { _TenChuTheCTS = value; }
        }
        public virtual string TenToChucCKS
        {
            get { return _TenToChucCKS;}
            set { _TenToChucCKS = value; }
        }
        public virtual string SoSerialCTS
        {
            get { return _SoSerialCTS;}
            set { _SoSerialCTS = value; }
        }
        public virtual DateTime ThoiHanTuNgay
        {
            get { return _ThoiHanTuNgay;}
            set { _ThoiHanTuNgay = value; }
        }
        public virtual DateTime ThoiHanDenNgay
        {
            get { return _ThoiHanDenNgay;}
            set { _ThoiHanDenNgay = value; }
        }
        public virtual string Email
        {
            get { return _Email;}
            set { _Email = value; }
        }
        public virtual string SoDienThoai
        {
            get { return _SoDienThoai;}
            set { _SoDienThoai = value; }
        }
        public virtual DateTime NgayDangKy
        {
            get { return _NgayDangKy;}
            set { _NgayDangKy = value; }
        }
        public virtual bool DangHoatDong
        {
            get { return _DangHoatDong;}
            set { _DangHoatDong = value; }
        }
        public virtual string LyDoNgung
        {
            get { return _LyDoNgung;}
            set { _LyDoNgung = value; }
        }
        public virtual DateTime NgayNgungDichVu
        {
            get { return _NgayNgungDichVu;}
            set { _NgayNgungDichVu = value; }
        }
        public virtual string ten_file_ho_so
        {
            get { return _ten_file_ho_so;}
            set { _ten_file_ho_so = value; }
        }
        public virtual string ma_don_vi
        {
            get { return _ma_don_vi;}
            set { _ma_don_vi = value; }
        }
        public virtual string ma_so_thue
        {
            get { return _ma_so_thue;}
            set { _ma_so_thue = value; }
        }
        public virtual string ma_co_quan_ql
        {
            get { return _ma_co_quan_ql;}
            set { _ma_co_quan_ql = value; }
        }
		#endregion
		/// <summary>
		/// XmlIgnore keeps this alias out of the XML, so the company id is written once, under
		/// IdCongTy, and reading XML fills it only through that element.
		/// </summary>
		[XmlIgnore]
		public virtual string CongTyId { get { return IdCongTy; } set { IdCongTy = value; } }
		/// <summary>
		/// Like CongTyId, this is an XmlIgnore alias, here of DangHoatDong: setting IsActive to
		/// true makes DangHoatDong true, and the XML still carries only the DangHoatDong element.
		/// </summary>
		[XmlIgnore]
		public virtual bool IsActive { get { return DangHoatDong; } set { DangHoatDong = value; } }
	}
}
