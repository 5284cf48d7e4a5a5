/*
 * Holds one training entry: course, field, institution, type, period, certificate date and place,
 * and grade, all as strings. MaNhanVien, NS_HoSoNhanSu_Id and Index are integers, and the XML
 * element name is ns_hosonhansu_DaoTao for both type and root.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_DaoTao")]
	[XmlRoot("ns_hosonhansu_DaoTao")]
	public class ns_hosonhansu_DaoTao
	{
		public virtual string ChuyenNganh { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual int ID { get; set; }
		public virtual int Index { get; set; }
		public virtual string LoaiHinh { get; set; }
		public virtual int MaNhanVien { get; set; }
		/// <summary>
		/// NgayBatDau, NgayCap and ThoiGianHoc are plain strings, so no date format is enforced by
		/// this class.
		/// </summary>
		public virtual string NgayBatDau { get; set; }
		public virtual string NgayCap { get; set; }
		public virtual string NoiCap { get; set; }
		public virtual string NoiDaoTao { get; set; }
		public virtual int NS_HoSoNhanSu_Id { get; set; }
		public virtual string NuocNgoai { get; set; }
		public virtual string TenKhoaDaoTao { get; set; }
		public virtual string ThoiGianHoc { get; set; }
		public virtual string XepLoai { get; set; }
	}
}
