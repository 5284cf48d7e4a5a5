/*
 * Ma has one ignored alias, ma. MaTinh is shared by Matinh, MATINH and matinh, and only matinh of
 * those reaches XML.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_tinh")]
	[XmlRoot("dm_tinh")]
	public class dm_tinh
	{
		public virtual string donvi_id { get; set; }
		public virtual int ID { get; set; }
		public virtual string id_tinh { get; set; }
		public virtual string Ma { get; set; }
		[XmlIgnore]
		public virtual string ma { get { return Ma; } set { Ma = value; } }
		public virtual string ma_hc { get; set; }
		/// <summary>
		/// Separate from MaTinh, MA_TINH_TP, ma_tt and id_tinh; none of the aliases write to it.
		/// </summary>
		public virtual string ma_tinh { get; set; }
		public virtual string MA_TINH_TP { get; set; }
		public virtual string ma_tt { get; set; }
		public virtual string MaTinh { get; set; }
		[XmlIgnore]
		public virtual string Matinh { get { return MaTinh; } set { MaTinh = value; } }
		[XmlIgnore]
		public virtual string MATINH { get { return MaTinh; } set { MaTinh = value; } }
		/// <summary>
		/// Lacks XmlIgnore, so MaTinh's value is serialized twice.
		/// </summary>
		public virtual string matinh { get { return MaTinh; } set { MaTinh = value; } }
		public virtual string mo_ta { get; set; }
		public virtual string ten_tinh { get; set; }
		public virtual string tentinhKs { get; set; }
	}
}
