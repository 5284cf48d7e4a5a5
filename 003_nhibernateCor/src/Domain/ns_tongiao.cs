/*
 * Lookup row whose ID is nullable. ValueInt and ValueString forward to ID and Ten, so code that
 * reads those names gets the same values, a null ID included.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_tongiao")]
	[XmlRoot("ns_tongiao")]
	public class ns_tongiao
	{
		public virtual int? ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Ten { get; set; }
		[XmlIgnore]
		public virtual int? ValueInt { get { return ID; } set { ID = value; } }
		[XmlIgnore]
		public virtual string ValueString { get { return Ten; } set { Ten = value; } }
	}
}
