/*
 * id and ID are one int that XML carries only as ID. maquocgia mirrors ma_quoc_gia and appears in
 * XML beside it, while id_key is separate.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_quocgia")]
	[XmlRoot("dm_quocgia")]
	public class dm_quocgia
	{
		public virtual int ID { get; set; }
		[XmlIgnore]
		public virtual int id { get { return ID; } set { ID = value; } }
		public virtual string id_key { get; set; }
		public virtual string ma_quoc_gia { get; set; }
		public virtual string maquocgia { get { return ma_quoc_gia; } set { ma_quoc_gia = value; } }
		public virtual string ten_quoc_gia { get; set; }
	}
}
