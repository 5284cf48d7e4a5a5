/*
 * Holds one company-linked row with agency, city and province keys, a phone number and a medical
 * unit code as strings. ID and idRef are integers, and ValueType is a string.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ttgdBHXH")]
	[XmlRoot("ttgdBHXH")]
	public class ttgdBHXH
	{
		public virtual string CongTyId { get; set; }
		public virtual string CoQuanQuanLyId { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual int ID { get; set; }
		public virtual int idRef { get; set; }
		public virtual string Ma_DonViYTe { get; set; }
		public virtual string ThanhPhoId { get; set; }
		public virtual string TinhId { get; set; }
		public virtual string ValueType { get; set; }
	}
}
