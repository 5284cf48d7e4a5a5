/*
 * Carries a flat record of text fields and an integer ID that XmlSerializer writes as child
 * elements of an hs_05BHSB_dt element, each named after its property.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_05BHSB_dt")]
	[XmlRoot("hs_05BHSB_dt")]
	public class hs_05BHSB_dt
	{
		public virtual string HoTenCon { get; set; }
		public virtual string HoTenNguoiHuongCheDo { get; set; }
		/// <summary>
		/// ID is the only non-string member, so it is always written, as 0 when never set, while
		/// null strings are left out.
		/// </summary>
		public virtual int ID { get; set; }
		public virtual string idReference { get; set; }
		public virtual string NamNu { get; set; }
		public virtual string NgaySinhCon { get; set; }
		public virtual string NgayXacNhan { get; set; }
		public virtual string NgheNghiep { get; set; }
		public virtual string NghiDenNgay { get; set; }
		public virtual string SoBHXH { get; set; }
		public virtual string SoGXN { get; set; }
		public virtual string SoNgayNghi { get; set; }
		public virtual string TenDonVi { get; set; }
	}
}
