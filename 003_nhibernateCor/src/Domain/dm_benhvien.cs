/*
 * Spreads many name spellings over fewer stored values: each alias property reads and writes one
 * auto-property, yet names that differ only by case or underscores can still be separate slots.
 * MaBV, Mabv and Ma_BenhVien all share maBV; MA_BV, ma_bv and mabenhvien share MA_BV; MaBenhVien,
 * ma_benhvien and Ma each stand alone. XmlIgnore keeps most aliases out of XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_benhvien")]
	[XmlRoot("dm_benhvien")]
	public class dm_benhvien
	{
		public virtual int id { get; set; }
		public virtual string id_dm_benhvien { get; set; }
		public virtual string Ma { get; set; }
		public virtual string ma_benhvien { get; set; }
		public virtual string MA_BV { get; set; }
		[XmlIgnore]
		public virtual string ma_bv { get { return MA_BV; } set { MA_BV = value; } }
		/// <summary>
		/// Not marked XmlIgnore, so XML holds both MA_BV and mabenhvien with the same text, and on
		/// reading, whichever element is read later sets MA_BV.
		/// </summary>
		public virtual string mabenhvien { get { return MA_BV; } set { MA_BV = value; } }
		public virtual string ma_cskcb { get; set; }
		public virtual string ma_huyen { get; set; }
		[XmlIgnore]
		public virtual string MAHUYEN { get { return ma_huyen; } set { ma_huyen = value; } }
		public virtual string ma_tinh { get; set; }
		[XmlIgnore]
		public virtual string MA_TINH { get { return ma_tinh; } set { ma_tinh = value; } }
		public virtual string MaBenhVien { get; set; }
		public virtual string maBV { get; set; }
		[XmlIgnore]
		public virtual string Ma_BenhVien { get { return maBV; } set { maBV = value; } }
		[XmlIgnore]
		public virtual string Mabv { get { return maBV; } set { maBV = value; } }
		[XmlIgnore]
		public virtual string MaBV { get { return maBV; } set { maBV = value; } }
		/// <summary>
		/// Separate from ma_tinh: setting MaTinh to "01" changes MATINH, Matinh and matinh only,
		/// leaving ma_tinh and MA_TINH as they were.
		/// </summary>
		public virtual string MATINH { get; set; }
		[XmlIgnore]
		public virtual string Matinh { get { return MATINH; } set { MATINH = value; } }
		[XmlIgnore]
		public virtual string matinh { get { return MATINH; } set { MATINH = value; } }
		[XmlIgnore]
		public virtual string MaTinh { get { return MATINH; } set { MATINH = value; } }
		public virtual string ten_benhvien { get; set; }
		[XmlIgnore]
		public virtual string Ten_BenhVien { get { return ten_benhvien; } set { ten_benhvien = value; } }
		public virtual string ten_bv { get; set; }
		public virtual string TenBenhvien { get; set; }
		public virtual string Tinh { get; set; }
		[XmlIgnore]
		public virtual string tinh { get { return Tinh; } set { Tinh = value; } }
		public virtual string tinh_id { get; set; }
		public virtual string tinh_tp { get; set; }
	}
}
