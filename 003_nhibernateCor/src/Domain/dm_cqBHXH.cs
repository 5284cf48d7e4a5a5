/*
 * Holds nine values, two of them ints, cq_check_soBHXHHN and ID, which read as 0 when absent.
 * ma_co_quan_bhxh and ma_cqbh are independent strings with no alias linking them.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_cqBHXH")]
	[XmlRoot("dm_cqBHXH")]
	public class dm_cqBHXH
	{
		public virtual int cq_check_soBHXHHN { get; set; }
		public virtual string dia_chi { get; set; }
		public virtual int ID { get; set; }
		public virtual string ma_co_quan_bhxh { get; set; }
		public virtual string ma_cqbh { get; set; }
		public virtual string ma_huyen_BH { get; set; }
		public virtual string ma_tinh_tp { get; set; }
		public virtual string ten_co_quan_bhxh { get; set; }
		public virtual string ten_tinh_tp { get; set; }
	}
}
