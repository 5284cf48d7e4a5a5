/*
 * Describes one row as virtual auto-properties that XmlSerializer writes under hs_DK05TS_959_dt
 * and NHibernate can proxy; most values are strings, alongside one bool, one nullable bool, one
 * nullable DateTime and three ints.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_DK05TS_959_dt")]
	[XmlRoot("hs_DK05TS_959_dt")]
	public class hs_DK05TS_959_dt
	{
		/// <summary>
		/// CCNS is a string here but a bool in hs_DK04_959_dt, so copying values between the two
		/// types needs a conversion.
		/// </summary>
		public virtual string CCNS { get; set; }
		public virtual string Chame { get; set; }
		public virtual bool ChiCoNamSinh { get; set; }
		public virtual string CMT { get; set; }
		/// <summary>
		/// COL_COT3 and NgayThamGia are nullable, so null stays distinct from false or a default
		/// date, and XmlSerializer writes a null as an element marked xsi:nil.
		/// </summary>
		public virtual bool? COL_COT3 { get; set; }
		public virtual string CT01 { get; set; }
		public virtual string CT02 { get; set; }
		public virtual string DiaChi_HK { get; set; }
		public virtual string DiaChi_LH { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string Huyen_HK { get; set; }
		public virtual string Huyen_KS { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string Mabv { get; set; }
		public virtual string MANV { get; set; }
		public virtual string MapTK01 { get; set; }
		public virtual string MaTo { get; set; }
		public virtual string Mavungss { get; set; }
		public virtual string MaXa { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual DateTime? NgayThamGia { get; set; }
		public virtual string PhuongAn { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string Quyenloi { get; set; }
		public virtual string SoDinhDanh { get; set; }
		public virtual string Sothang { get; set; }
		/// <summary>
		/// STT is an int that reads 0 until set, while STTNguoiThamGia is a string, so sorting on
		/// the two gives numeric and text order respectively.
		/// </summary>
		public virtual int STT { get; set; }
		public virtual string STTNguoiThamGia { get; set; }
		public virtual string TenHuyen { get; set; }
		public virtual string TenTinh { get; set; }
		public virtual string TenTo { get; set; }
		public virtual string TenXa { get; set; }
		public virtual string Tinh_HK { get; set; }
		public virtual string Tinh_KS { get; set; }
		public virtual string Tinhbv { get; set; }
		public virtual string Xa_HK { get; set; }
		public virtual string Xa_KS { get; set; }
	}
}
