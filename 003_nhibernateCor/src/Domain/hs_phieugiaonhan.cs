/*
 * Holds one row of virtual auto-properties serialized under hs_phieugiaonhan: text columns CT1 to
 * CT10, the strings DuongDan, DuongDanXuat, SoHoSo and CreateBy, the ints Loai, Nam and Thang, and
 * the bools TrangThaiGui and TrangThaiKy.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_phieugiaonhan")]
	[XmlRoot("hs_phieugiaonhan")]
	public class hs_phieugiaonhan
	{
		public virtual string CreateBy { get; set; }
		public virtual string CT1 { get; set; }
		public virtual string CT10 { get; set; }
		public virtual string CT2 { get; set; }
		public virtual string CT3 { get; set; }
		public virtual string CT4 { get; set; }
		public virtual string CT5 { get; set; }
		public virtual string CT6 { get; set; }
		public virtual string CT7 { get; set; }
		public virtual string CT8 { get; set; }
		public virtual string CT9 { get; set; }
		public virtual string DuongDan { get; set; }
		public virtual string DuongDanXuat { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		/// <summary>
		/// Loai, Nam and Thang read 0 until set and the two TrangThai flags start false; nothing
		/// here checks their ranges.
		/// </summary>
		public virtual int Loai { get; set; }
		public virtual int Nam { get; set; }
		public virtual string SoHoSo { get; set; }
		public virtual int Thang { get; set; }
		public virtual bool TrangThaiGui { get; set; }
		public virtual bool TrangThaiKy { get; set; }
	}
}
