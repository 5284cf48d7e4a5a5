/*
 * Holds one prior-employment entry: company, position, from and to month-year, and notes as
 * strings. MaNhanVien, ns_hosonhansu_ID and Index are integer keys.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_KinhNghiem")]
	[XmlRoot("ns_hosonhansu_KinhNghiem")]
	public class ns_hosonhansu_KinhNghiem
	{
		public virtual string ChucVu { get; set; }
		public virtual string DenThangNam { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual int ns_hosonhansu_ID { get; set; }
		public virtual string TenCongTy { get; set; }
		public virtual string TuThangNam { get; set; }
	}
}
