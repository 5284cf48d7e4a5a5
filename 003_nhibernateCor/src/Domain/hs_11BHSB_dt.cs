/*
 * Flat text record of sixteen string properties and an integer ID that XmlSerializer writes as
 * child elements of hs_11BHSB_dt.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_11BHSB_dt")]
	[XmlRoot("hs_11BHSB_dt")]
	public class hs_11BHSB_dt
	{
		/// <summary>
		/// Properties are declared alphabetically, with ID in its sorted place. XmlSerializer
		/// writes elements in declaration order, so reordering them changes the order of elements
		/// in the output.
		/// </summary>
		public virtual string ChiNhanh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual string NgayCap { get; set; }
		public virtual string NgayLamDon { get; set; }
		public virtual string NgaySinhCon { get; set; }
		public virtual string NoiCap { get; set; }
		public virtual string NoiCuTru { get; set; }
		public virtual string NoiMoTaiKhoan { get; set; }
		public virtual string SoBHXH { get; set; }
		public virtual string SoCMND { get; set; }
		public virtual string SoDienThoai { get; set; }
		public virtual string SoNamDongBHXH { get; set; }
		public virtual string SoTaiKhoan { get; set; }
		public virtual string SoThangDongBHXH { get; set; }
		public virtual string TenChuTaiKhoan { get; set; }
		public virtual string ThangNghiViec { get; set; }
	}
}
