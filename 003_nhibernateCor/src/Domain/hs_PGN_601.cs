/*
 * Holds one row of text fields named by a letter and digits, from A1 to D73, plus two mail and two
 * USB check fields, serialized under hs_PGN_601 with int ID and IdRef.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_PGN_601")]
	[XmlRoot("hs_PGN_601")]
	public class hs_PGN_601
	{
		/// <summary>
		/// Each lettered field is an independent string; the class computes nothing from them and
		/// checks no value.
		/// </summary>
		public virtual string A1 { get; set; }
		public virtual string A2 { get; set; }
		public virtual string B11 { get; set; }
		public virtual string B12 { get; set; }
		public virtual string B2 { get; set; }
		public virtual string C11 { get; set; }
		public virtual string C21 { get; set; }
		public virtual string C22 { get; set; }
		public virtual string C23 { get; set; }
		public virtual string C24 { get; set; }
		public virtual string C25 { get; set; }
		public virtual string C26 { get; set; }
		public virtual string C27 { get; set; }
		public virtual string C31 { get; set; }
		public virtual string C41 { get; set; }
		public virtual string C42 { get; set; }
		public virtual string C43 { get; set; }
		public virtual string C51 { get; set; }
		public virtual string C52 { get; set; }
		public virtual string C61 { get; set; }
		public virtual string C62 { get; set; }
		public virtual string C63 { get; set; }
		public virtual string C64 { get; set; }
		public virtual string C65 { get; set; }
		public virtual string C66 { get; set; }
		public virtual string C71 { get; set; }
		public virtual string C72 { get; set; }
		public virtual string C73 { get; set; }
		public virtual string C74 { get; set; }
		public virtual string C75 { get; set; }
		/// <summary>
		/// CheckMailBool and CheckUSBBool are typed string, not bool, so the XML holds whatever
		/// text is set and callers must parse it; each sits beside a CheckMail or CheckUSB string
		/// that nothing here links to it.
		/// </summary>
		public virtual string CheckMail { get; set; }
		public virtual string CheckMailBool { get; set; }
		public virtual string CheckUSB { get; set; }
		public virtual string CheckUSBBool { get; set; }
		public virtual string D71 { get; set; }
		public virtual string D72 { get; set; }
		public virtual string D73 { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
	}
}
