/*
 * Holds seven string and two int values as virtual auto-properties, serialized by XmlSerializer
 * under hs_DK05TS_959_ms.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_DK05TS_959_ms")]
	[XmlRoot("hs_DK05TS_959_ms")]
	public class hs_DK05TS_959_ms
	{
		/// <summary>
		/// Underscore-prefixed names are public properties and appear unchanged as XML element
		/// names.
		/// </summary>
		public virtual string _doiTuong { get; set; }
		public virtual string _nam { get; set; }
		public virtual string _thang { get; set; }
		public virtual string DoiTuongThamGia { get; set; }
		public virtual string Dot { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string NamTinhThue { get; set; }
		public virtual string ThangTinhThue { get; set; }
	}
}
