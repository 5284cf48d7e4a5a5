/*
 * Holds one qualification entry: degree name, field, training type, issue date and place, grade
 * and notes as strings. It is tied to an employee through the integer MaNhanVien, with an integer
 * Index.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_TrinhDo")]
	[XmlRoot("ns_hosonhansu_TrinhDo")]
	public class ns_hosonhansu_TrinhDo
	{
		public virtual string ChuyenNganh { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string LoaiHinhDaoTao { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual string NgayCap { get; set; }
		public virtual string NoiCap { get; set; }
		public virtual string TenBangCap { get; set; }
		public virtual string XepLoai { get; set; }
	}
}
