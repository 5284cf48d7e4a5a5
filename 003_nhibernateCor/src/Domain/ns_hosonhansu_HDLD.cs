/*
 * Holds one labour contract with its number, type, signing, validity and probation dates as
 * strings. NgayTao is a nullable DateTime and stays null until set.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_HDLD")]
	[XmlRoot("ns_hosonhansu_HDLD")]
	public class ns_hosonhansu_HDLD
	{
		public virtual string DenNgay { get; set; }
		public virtual string DiaDiem { get; set; }
		/// <summary>
		/// The property initializer runs at construction, so a new contract starts with Disable
		/// equal to ServiceImp.Constant.UnDelete until a setter or the deserializer replaces it.
		/// </summary>
		public virtual string Disable { get; set; } = ServiceImp.Constant.UnDelete;
		public virtual string GhiChu { get; set; }
		public virtual string HieuLucDen { get; set; }
		public virtual string HieuLucTu { get; set; }
		public virtual int ID { get; set; }
		public virtual string LoaiHopDong { get; set; }
		public virtual string Ma_HDLD { get; set; }
		public virtual int MaNhanVien { get; set; }
		public virtual string Ngay { get; set; }
		public virtual string NgayKy { get; set; }
		public virtual DateTime? NgayTao { get; set; }
		public virtual string PhongBan { get; set; }
		public virtual string SoHopDong { get; set; }
		public virtual int Stt { get; set; }
		public virtual string ThuViecDen { get; set; }
		public virtual string ThuViecTu { get; set; }
	}
}
