/*
 * Maps alias spellings onto stored strings. ma_xa and MaXa, ma_tinh and MaTinh, and ma_huyen,
 * Mahuyen, huyen_id, Huyen and maquan are all independent slots. XmlIgnore keeps every alias
 * except maxa out of XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_xa")]
	[XmlRoot("dm_xa")]
	public class dm_xa
	{
		public virtual string donvi_id { get; set; }
		public virtual string Huyen { get; set; }
		public virtual string huyen_id { get; set; }
		public virtual int ID { get; set; }
		public virtual string Ma { get; set; }
		[XmlIgnore]
		public virtual string ma { get { return Ma; } set { Ma = value; } }
		public virtual string ma_cha { get; set; }
		public virtual string ma_hc { get; set; }
		public virtual string ma_huyen { get; set; }
		[XmlIgnore]
		public virtual string MA_HUYEN { get { return ma_huyen; } set { ma_huyen = value; } }
		[XmlIgnore]
		public virtual string HUYEN_MA { get { return ma_huyen; } set { ma_huyen = value; } }
		public virtual string ma_tinh { get; set; }
		[XmlIgnore]
		public virtual string MA_TINH { get { return ma_tinh; } set { ma_tinh = value; } }
		public virtual string ma_xa { get; set; }
		/// <summary>
		/// MA_XA reads ma_xa while MAXA reads MaXa: setting MA_XA to "00001" leaves MaXa, Maxa,
		/// MAXA and maxa unchanged.
		/// </summary>
		[XmlIgnore]
		public virtual string MA_XA { get { return ma_xa; } set { ma_xa = value; } }
		/// <summary>
		/// Here Mahuyen is stored and MaHuyen is the alias, the reverse of dm_huyen, and both stay
		/// independent of ma_huyen.
		/// </summary>
		public virtual string Mahuyen { get; set; }
		[XmlIgnore]
		public virtual string MaHuyen { get { return Mahuyen; } set { Mahuyen = value; } }
		public virtual string maquan { get; set; }
		public virtual string MaTinh { get; set; }
		public virtual string MaXa { get; set; }
		[XmlIgnore]
		public virtual string Maxa { get { return MaXa; } set { MaXa = value; } }
		[XmlIgnore]
		public virtual string MAXA { get { return MaXa; } set { MaXa = value; } }
		/// <summary>
		/// The one alias without XmlIgnore, so MaXa's value also appears in XML as maxa.
		/// </summary>
		public virtual string maxa { get { return MaXa; } set { MaXa = value; } }
		public virtual string mo_ta { get; set; }
		public virtual string ten_xa { get; set; }
		[XmlIgnore]
		public virtual string TEN_XA { get { return ten_xa; } set { ten_xa = value; } }
	}
}
