/*
 * Holds one row as virtual auto-properties serialized under hs_GKTTL_636, with _Active starting
 * true and ID, IdRef, IdSort and Oid as ints that start at 0.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_GKTTL_636")]
	[XmlRoot("hs_GKTTL_636")]
	public class hs_GKTTL_636
	{
		public virtual bool _Active { get; set; } = true;
		public virtual string CoQuanCapGBT { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string GiayToTuyThan { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual string IdC70A { get; set; }
		public virtual int IdRef { get; set; }
		public virtual int IdSort { get; set; }
		public virtual string Ma { get; set; }
		public virtual string MaSoGBT { get; set; }
		/// <summary>
		/// NgayCapGBT, NgaySinh and ThoiGiamChet are strings, so no date or time format is enforced
		/// here.
		/// </summary>
		public virtual string NgayCapGBT { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NguoiDiKhaiTu { get; set; }
		public virtual string NguyenNhanChet { get; set; }
		public virtual string NoiChet { get; set; }
		/// <summary>
		/// Oid is a separate int from ID, and nothing in this class ties the two together.
		/// </summary>
		public virtual int Oid { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string So { get; set; }
		public virtual string SoDinhDanh { get; set; }
		public virtual string ThoiGiamChet { get; set; }
	}
}
