/*
 * Holds twenty-three strings plus the ints ID and IDRef. Values such as CNDK_Ngay and DD_NgaySinh
 * are plain text, so no format is checked here and a caller must parse them.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_02DKTN")]
	[XmlRoot("hs_02DKTN")]
	public class hs_02DKTN
	{
		public virtual string CNDK_Do { get; set; }
		public virtual string CNDK_Ngay { get; set; }
		public virtual string CNDK_So { get; set; }
		public virtual string DD_CMND { get; set; }
		public virtual string DD_CV { get; set; }
		public virtual string DD_DienThoai { get; set; }
		public virtual string DD_NgayCap { get; set; }
		public virtual string DD_NgaySinh { get; set; }
		public virtual string DD_NguoiLH { get; set; }
		public virtual string DD_NoiCap { get; set; }
		public virtual string DD_OngBa { get; set; }
		public virtual string DD_QuocTich { get; set; }
		public virtual string DiaChi { get; set; }
		public virtual string DienThoai { get; set; }
		public virtual string Email { get; set; }
		public virtual string Fax { get; set; }
		public virtual int ID { get; set; }
		/// <summary>
		/// Spelled IDRef here, while danhsachhoso and the DSCLTH rows use IdRef; XmlSerializer
		/// matches element names case-sensitively, so the two spellings are different elements.
		/// </summary>
		public virtual int IDRef { get; set; }
		public virtual string KinhGui { get; set; }
		public virtual string LHDV { get; set; }
		public virtual string MST { get; set; }
		public virtual string TenDV { get; set; }
		public virtual string TK_So { get; set; }
		public virtual string TK_Tai { get; set; }
		/// <summary>
		/// TongLD is text, so totals across rows need parsing first.
		/// </summary>
		public virtual string TongLD { get; set; }
	}
}
