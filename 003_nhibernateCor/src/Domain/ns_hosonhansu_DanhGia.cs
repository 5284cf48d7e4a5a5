/*
 * Holds one evaluation entry whose texts and date are strings, plus integer MaNhanVien,
 * NS_HoSoNhanSu_Id and Index, all serialized under the element name ns_hosonhansu_DanhGia.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_DanhGia")]
	[XmlRoot("ns_hosonhansu_DanhGia")]
	public class ns_hosonhansu_DanhGia
	{
		public virtual string DanhGiaChuyenMon { get; set; }
		public virtual string DanhGiaDaoDuc { get; set; }
		public virtual string DanhGiaKhac { get; set; }
		public virtual string DanhGiaKyLuat { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string LoaiDanhGia { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual string NgayDanhGia { get; set; }
		public virtual int NS_HoSoNhanSu_Id { get; set; }
	}
}
