/*
 * Stores eight string columns, CT02 to CT09, with an int ID, and XmlSerializer writes them under
 * hs_DK09aTS_dt as named by its attributes.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D09aTS_dt")]
	[XmlRoot("hs_D09aTS_dt")]
	public class hs_D09aTS_dt
	{
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual string CT07 { get; set; }
		public virtual string CT08 { get; set; }
		public virtual string CT09 { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// ID_REF is a string here, while most sibling row types use an int IdRef, so joining rows
		/// across them needs a conversion.
		/// </summary>
		public virtual string ID_REF { get; set; }
	}
}
