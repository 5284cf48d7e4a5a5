/*
 * Holds one equipment entry: name, unit, quantity and handover date as strings. The integers
 * TrangThai, MaNhanVien and Index read 0 when unset.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_ThietBi")]
	[XmlRoot("ns_hosonhansu_ThietBi")]
	public class ns_hosonhansu_ThietBi
	{
		public virtual string DonVi { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual string NgayGiao { get; set; }
		public virtual string SoLuong { get; set; }
		public virtual string TenThietBi { get; set; }
		public virtual int TrangThai { get; set; }
	}
}
