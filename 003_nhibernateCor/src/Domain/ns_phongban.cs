/*
 * Holds one department, with parent links held in ChaId (int) and MaPBCha (string), and several
 * alias names over its code and name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_phongban")]
	[XmlRoot("ns_phongban")]
	public class ns_phongban
	{
		public virtual int ChaId { get; set; }
		public virtual string CongTyId { get; set; }
		public virtual string DVTrucThuoc { get; set; }
		public virtual int ID { get; set; }
		public virtual string Ma { get; set; }
		/// <summary>
		/// ma_phong, MaPhongBan, PhongBan_Ma and MaTiepNhan all forward to Ma. For example, setting
		/// MaTiepNhan to "KT" makes each of them, and Ma, return "KT". XmlIgnore keeps the XML to
		/// the single Ma element.
		/// </summary>
		[XmlIgnore]
		public virtual string ma_phong { get { return Ma; } set { Ma = value; } }
		public virtual string MaDonVi { get; set; }
		public virtual string MaPBCha { get; set; }
		[XmlIgnore]
		public virtual string MaPhongBan { get { return Ma; } set { Ma = value; } }
		[XmlIgnore]
		public virtual string PhongBan_Ma { get { return Ma; } set { Ma = value; } }
		public virtual string Ten { get; set; }
		[XmlIgnore]
		public virtual string MaTiepNhan { get { return Ma; } set { Ma = value; } }
		/// <summary>
		/// ValueString forwards to Ten, not to TenPhongban, which is stored separately.
		/// </summary>
		[XmlIgnore]
		public virtual string ValueString { get { return Ten; } set { Ten = value; } }
		public virtual string TenPhongban { get; set; }
		public virtual string viTri { get; set; }
	}
}
