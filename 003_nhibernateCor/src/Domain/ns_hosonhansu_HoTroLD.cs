using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_HoTroLD")]
	[XmlRoot("ns_hosonhansu_HoTroLD")]
	public class ns_hosonhansu_HoTroLD
	{
		public virtual int ID { get; set; }
		public virtual string Ma_Bang { get; set; }
		public virtual string Ma_NhanVien { get; set; }
		public virtual string Properties { get; set; }
		public virtual string Type { get; set; }
		public virtual string Type_HoTro_Ma { get; set; }
	}
}
