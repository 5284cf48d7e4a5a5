/*
 * ID is int?, and the XmlIgnore aliases ValueInt and ValueString read and write ID and Ten, so XML
 * carries each value once. tentinhtrang is a separate string that no alias touches.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_tinhtrangHN")]
	[XmlRoot("danhmuc_tinhtrangHN")]
	public class danhmuc_tinhtrangHN
	{
		public virtual int? ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string Ten { get; set; }
		public virtual string tentinhtrang { get; set; }
		[XmlIgnore]
		public virtual int? ValueInt { get { return ID; } set { ID = value; } }
		[XmlIgnore]
		public virtual string ValueString { get { return Ten; } set { Ten = value; } }
	}
}
