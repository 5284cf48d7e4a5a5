/*
 * Holds two ints, two strings and one nullable flag. TrangThaiDung is bool?, so null, which is
 * left when the element is absent, stays distinct from false.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_thutuc")]
	[XmlRoot("danhmuc_thutuc")]
	public class danhmuc_thutuc
	{
		public virtual int ID { get; set; }
		public virtual string TenThuTuc { get; set; }
		public virtual string ToKhaiSuDung { get; set; }
		public virtual bool? TrangThaiDung { get; set; }
		public virtual int TTDangKyChungThuSoID { get; set; }
	}
}
