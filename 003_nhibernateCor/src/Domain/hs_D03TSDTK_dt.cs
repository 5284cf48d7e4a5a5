/*
 * Flat row for hs_D03TSDTK_dt: string fields with integer ID and IdRef, serialized by
 * XmlSerializer as one element per property.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D03TSDTK_dt")]
	[XmlRoot("hs_D03TSDTK_dt")]
	public class hs_D03TSDTK_dt
	{
		public virtual string CT01 { get; set; }
		public virtual string doituong { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string KCBBanDau { get; set; }
		public virtual string Lop { get; set; }
		public virtual string MaTheBHYT { get; set; }
		public virtual string NgaySinh { get; set; }
		/// <summary>
		/// STT is a string here, so any ordering by it compares text, and "10" sorts before "2".
		/// </summary>
		public virtual string STT { get; set; }
		public virtual string SuDungDenThang { get; set; }
		public virtual string SuDungTuThang { get; set; }
	}
}
