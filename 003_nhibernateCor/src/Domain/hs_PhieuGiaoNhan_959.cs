/*
 * Holds four string fields, Loai1 to Loai4, with int ID and IdRef, serialized by XmlSerializer
 * under hs_PhieuGiaoNhan_959.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_PhieuGiaoNhan_959")]
	[XmlRoot("hs_PhieuGiaoNhan_959")]
	public class hs_PhieuGiaoNhan_959
	{
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string Loai1 { get; set; }
		public virtual string Loai2 { get; set; }
		public virtual string Loai3 { get; set; }
		public virtual string Loai4 { get; set; }
	}
}
