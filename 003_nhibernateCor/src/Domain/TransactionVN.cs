/*
 * Holds one record as public virtual properties, so a runtime subclass can override them. Apart
 * from amnd_date, a DateTime that defaults to DateTime.MinValue, all seven values are strings.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("TransactionVN")]
	[XmlRoot("TransactionVN")]
	public class TransactionVN
	{
		public virtual DateTime amnd_date { get; set; }
		public virtual string amnd_officer { get; set; }
		public virtual string amnd_prev { get; set; }
		public virtual string amnd_state { get; set; }
		public virtual string id { get; set; }
		public virtual string ma_loi { get; set; }
		public virtual string so_ho_so { get; set; }
		public virtual string ten_loi { get; set; }
	}
}
