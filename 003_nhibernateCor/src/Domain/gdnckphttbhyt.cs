/*
 * Every value except the int ID is a string, including Dot, NamTinhThue and the Tong fields, so
 * any arithmetic or numeric comparison needs parsing; as strings, "10" sorts before "9".
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("gdnckphttbhyt")]
	[XmlRoot("gdnckphttbhyt")]
	public class gdnckphttbhyt
	{
		public virtual string DeNghi_BHXH { get; set; }
		public virtual string DenNam_TG { get; set; }
		public virtual string Dot { get; set; }
		public virtual string Dot_TG { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// ID_ngoaitructhuoc_BH and ID_tructhuoc_BH are strings despite their prefix, unlike the
		/// int ID, so matching them against an int key needs a conversion.
		/// </summary>
		public virtual string ID_ngoaitructhuoc_BH { get; set; }
		public virtual string ID_tructhuoc_BH { get; set; }
		public virtual string NamTinhThue { get; set; }
		public virtual string NganHang { get; set; }
		public virtual string Ngay_BHYT { get; set; }
		public virtual string So_BHYT { get; set; }
		public virtual string SoTienDuocHoTro { get; set; }
		public virtual string TaiKhoanSo { get; set; }
		public virtual string TongDTTG { get; set; }
		public virtual string TongSTDN { get; set; }
		public virtual string TongTien { get; set; }
		public virtual string TuNam_TG { get; set; }
	}
}
