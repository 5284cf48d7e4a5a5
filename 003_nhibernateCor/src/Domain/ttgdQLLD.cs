/*
 * Holds one company-linked row with an office key, a city key and a medical unit code as strings,
 * plus an integer ID.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ttgdQLLD")]
	[XmlRoot("ttgdQLLD")]
	public class ttgdQLLD
	{
		public virtual string CongTyId { get; set; }
		public virtual int ID { get; set; }
		public virtual string Ma_DonViYTe { get; set; }
		public virtual string PhongQuanLyId { get; set; }
		public virtual string ThanhPhoId { get; set; }
	}
}
