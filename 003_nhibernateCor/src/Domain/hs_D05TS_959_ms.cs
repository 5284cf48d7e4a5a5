/*
 * Record for hs_D05TS_959_ms with the ints ID, IdRef, Nam and Thang, a string Dot and a nullable
 * DateTime NgayQD, serialized by XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_D05TS_959_ms")]
	[XmlRoot("hs_D05TS_959_ms")]
	public class hs_D05TS_959_ms
	{
		public virtual string Dot { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual int Nam { get; set; }
		public virtual DateTime? NgayQD { get; set; }
		public virtual int Thang { get; set; }
	}
}
