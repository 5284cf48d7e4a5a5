/*
 * Row for hs_D05TS_959_dt: string columns CT02 to CT14 and other text fields, with a bool DaCoSo
 * and the ints ID, IdRef and STT, serialized as same-named elements.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D05TS_959_dt")]
	[XmlRoot("hs_D05TS_959_dt")]
	public class hs_D05TS_959_dt
	{
		public virtual string CCNS { get; set; }
		public virtual string CT02 { get; set; }
		public virtual string CT03 { get; set; }
		public virtual string CT04 { get; set; }
		public virtual string CT05 { get; set; }
		public virtual string CT06 { get; set; }
		public virtual string CT07 { get; set; }
		public virtual string CT08 { get; set; }
		public virtual string CT09 { get; set; }
		public virtual string CT10 { get; set; }
		public virtual string CT11 { get; set; }
		public virtual string CT12 { get; set; }
		public virtual string CT13 { get; set; }
		public virtual string CT14 { get; set; }
		/// <summary>
		/// DaCoSo is a bool here but a string on hs_D05TS_dt and hs_D05TS_595_dt. XmlSerializer
		/// writes it as true or false, reads true, false, 1 or 0, and fails on any other text.
		/// </summary>
		public virtual bool DaCoSo { get; set; }
		public virtual string GROUPTEXT { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string MaCN { get; set; }
		public virtual int STT { get; set; }
	}
}
