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
		// The catalogue import's name for the old code (FrmCauHinh1); one column with MA_CQ_QUANLY_CU,
		// which the look-up by old code reads.
		public virtual string Ma_CQQLCu { get { return MA_CQ_QUANLY_CU; } set { MA_CQ_QUANLY_CU = value; } }
		public virtual string Ma_CQQLMoi { get; set; }
	}
}
