/*
 * A serializable record that holds one row's values in public auto-properties and has no logic of
 * its own. Every member is virtual, so runtime proxies can override any of them. The XML
 * attributes make XmlSerializer use "hs_MS1_595_dt" as both the root element name and the type
 * name.
 */
using System;
using nhibernateHlp;

namespace nhibernateCor.Domain
{	
	[Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("hs_MS1_595_dt")]
	[System.Xml.Serialization.XmlTypeAttribute("hs_MS1_595_dt")]
	public class hs_MS1_595_dt
	{
		#region begin property

		public virtual int Id {get; set;}

		/// <summary>
		/// This is the only nullable key, so a row can exist without a referenced row; Id and STT
		/// default to 0 when unset.
		/// </summary>
		public virtual int? IdRef {get; set;}

		public virtual int STT {get; set;}

		public virtual string HoTen {get; set;}

		/// <summary>
		/// NgaySinh and NgayCap_CMND are plain strings, so nothing here checks their format; any
		/// text, null or empty round-trips unchanged.
		/// </summary>
		public virtual string NgaySinh {get; set;}

		public virtual string GioiTinh {get; set;}

		public virtual string QuocTich {get; set;}

		public virtual string DanToc {get; set;}

		public virtual string MaTinh_KS {get; set;}

		public virtual string MaHuyen_KS {get; set;}

		public virtual string MaXa_KS {get; set;}

		public virtual string MaTinh_NN {get; set;}

		public virtual string MaHuyen_NN {get; set;}

		public virtual string MaXa_NN {get; set;}

		public virtual string DiaChi_NN {get; set;}

		public virtual string Ten_ChaMe_GiamHo {get; set;}

		public virtual string MaSoBHXH {get; set;}

		public virtual string SoSoBHXH {get; set;}

		public virtual string DienThoaiLH {get; set;}

		public virtual string CMND {get; set;}

		public virtual string NgayCap_CMND {get; set;}

		public virtual string NoiCap_CMND {get; set;}

		public virtual string MaHo_GiaDinh {get; set;}

		public virtual string MucDong {get; set;}

		public virtual string PhuongThuc {get; set;}

		public virtual string MaTinh_BV {get; set;}

		public virtual string Ma_BV {get; set;}

		public virtual string NoiDung_ThayDoi {get; set;}

		public virtual string HoSoKemTheo {get; set;}

		public virtual string CCNS {get; set;}

		public virtual string HoTen_ChuHo {get; set;}

		public virtual string DienThoai {get; set;}

		public virtual string SoGiayTo {get; set;}

		public virtual string LoaiGiayTo {get; set;}

		public virtual string MaTinh {get; set;}

		public virtual string MaHuyen {get; set;}

		public virtual string MaXa {get; set;}

		public virtual string MaThon {get; set;}

		public virtual string ID_TK01 {get; set;}

		public virtual string MaNV {get; set;}

		public virtual string DaCoPhuLuc {get; set;}

		public virtual string XuatTK01 {get; set;}

		public virtual string GhiChu {get; set;}

		public virtual string PhongBan {get; set;}

		public virtual string SoSoKCB {get; set;}

		public virtual string MaTinh_HK {get; set;}

		public virtual string MaHuyen_HK {get; set;}

		public virtual string DiaChi_HK {get; set;}

		public virtual string MaXa_HK {get; set;}

		public virtual string DiaChi_KS {get; set;}

		public virtual string ThonXom {get; set;}

		public virtual string IsChuHo {get; set;}

		#endregion end property

		#region constructor
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances while
		/// deserializing.
		/// </summary>
		public hs_MS1_595_dt() 
		{ 
		}
		#endregion constructer
		/// <summary>
		/// These three sit outside the property region and start at 0, false and 0 unless a caller
		/// sets them.
		/// </summary>
		public virtual int OrderNumber { get; set; }
		public virtual bool ForeignRow { get; set; }
		public virtual int AccountID { get; set; }
	}
}
