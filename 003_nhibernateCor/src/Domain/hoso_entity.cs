/*
 * Declares class hoso, serialized as a hoso element. Isdelete and TrangThaiChon are bool?, so null
 * is kept apart from false. SoLuong and ThuTu are strings, whereas danhsachhoso's SoLuong is an
 * int.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hoso")]
	[XmlRoot("hoso")]
	public class hoso
	{
		public virtual string BangDuLieu { get; set; }
		public virtual int ID { get; set; }
		public virtual bool? Isdelete { get; set; }
		public virtual int LoaiHienThi { get; set; }
		public virtual string LoaiVanBan { get; set; }
		public virtual string SoLuong { get; set; }
		public virtual string STT { get; set; }
		public virtual string Ten { get; set; }
		public virtual string Ten2 { get; set; }
		public virtual string ThuTu { get; set; }
		public virtual bool? TrangThaiChon { get; set; }
	}
}
