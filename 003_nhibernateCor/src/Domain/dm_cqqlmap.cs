using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_cqqlmap")]
	[XmlRoot("dm_cqqlmap")]
	public class dm_cqqlmap
	{
		public virtual int ID { get; set; }
		public virtual string MA_CQ_QUANLY_CU { get; set; }
		public virtual string Ma_CQQLCu { get; set; }
		public virtual string Ma_CQQLMoi { get; set; }
	}
}
