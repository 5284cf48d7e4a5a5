/*
 * Holds a record that XmlSerializer writes under the element name benhvien.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlRoot("benhvien")]
	[XmlType("benhvien")]
	public class benhvien
	{
		public virtual string ID { get; set; }
		public virtual string Ten { get; set; }
		public virtual string ThanhPhoId { get; set; }
		public virtual string Ma { get; set; }
		public virtual string DiaChi { get; set; }
		/// <summary>1 marks a deleted hospital; the lists skip it.</summary>
		public virtual int Isdelete { get; set; }
		/// <summary>
		/// tinhID is an alias that reads and writes ThanhPhoId, and XmlIgnore keeps the XML from
		/// carrying that value twice.
		/// </summary>
		[XmlIgnore]
		public virtual string tinhID { get { return ThanhPhoId; } set { ThanhPhoId = value; } }
	}
}
