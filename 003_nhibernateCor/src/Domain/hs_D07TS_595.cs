using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D07TS_595")]
	[XmlRoot("hs_D07TS_595")]
	public class hs_D07TS_595
	{
		public virtual string CCNS { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual int IsDel { get; set; }
		public virtual string MucDong { get; set; }
		public virtual string NgaySinh { get; set; }
	}
}
