/*
 * Maps alias spellings onto six stored strings. Ma and ma_huyen, MaHuyen and ma_huyen, and MaTinh
 * and ma_tinh stay independent of each other, and XmlIgnore keeps all aliases but mahuyen out of
 * XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_huyen")]
	[XmlRoot("dm_huyen")]
	public class dm_huyen
	{
		public virtual string donvi_id { get; set; }
		public virtual int ID { get; set; }
		public virtual string Ma { get; set; }
		[XmlIgnore]
		public virtual string ma { get { return Ma; } set { Ma = value; } }
		[XmlIgnore]
		public virtual string MA { get { return Ma; } set { Ma = value; } }
		public virtual string ma_cha { get; set; }
		public virtual string ma_hc { get; set; }
		public virtual string ma_huyen { get; set; }
		[XmlIgnore]
		public virtual string MA_HUYEN { get { return ma_huyen; } set { ma_huyen = value; } }
		public virtual string ma_tinh { get; set; }
		[XmlIgnore]
		public virtual string MA_TINH { get { return ma_tinh; } set { ma_tinh = value; } }
		public virtual string MaHuyen { get; set; }
		[XmlIgnore]
		public virtual string Mahuyen { get { return MaHuyen; } set { MaHuyen = value; } }
		/// <summary>
		/// MAHUYEN shares MaHuyen, not ma_huyen, while MA_HUYEN shares ma_huyen: setting MAHUYEN to
		/// "001" leaves ma_huyen and MA_HUYEN unchanged.
		/// </summary>
		[XmlIgnore]
		public virtual string MAHUYEN { get { return MaHuyen; } set { MaHuyen = value; } }
		/// <summary>
		/// The only alias here without XmlIgnore, so XML repeats MaHuyen's value under mahuyen, and
		/// whichever element is read later wins.
		/// </summary>
		public virtual string mahuyen { get { return MaHuyen; } set { MaHuyen = value; } }
		public virtual string MaTinh { get; set; }
		[XmlIgnore]
		public virtual string Matinh { get { return MaTinh; } set { MaTinh = value; } }
		[XmlIgnore]
		public virtual string matinh { get { return MaTinh; } set { MaTinh = value; } }
		public virtual string ten_huyen { get; set; }
		[XmlIgnore]
		public virtual string TEN_HUYEN { get { return ten_huyen; } set { ten_huyen = value; } }
		public virtual string tinh_id { get; set; }
	}
}
