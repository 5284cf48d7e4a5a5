/*
 * Holds one row with three ints, ID, IdRef and DSCLTH_ID, and fourteen strings. IdRef uses that
 * casing, so XML written as IDRef would not bind to it.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_03a_DSCLTH_dt")]
	[XmlRoot("hs_03a_DSCLTH_dt")]
	public class hs_03a_DSCLTH_dt
	{
		public virtual string BHXHType { get; set; }
		public virtual string ChucVu { get; set; }
		public virtual string CT01 { get; set; }
		public virtual int DSCLTH_ID { get; set; }
		public virtual string GhiChu { get; set; }
		public virtual string HoTen { get; set; }
		public virtual int ID { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string Ma { get; set; }
		public virtual string MucThuNhap { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string QuaTrinhDenThangNam { get; set; }
		public virtual string QuaTrinhTuThangNam { get; set; }
		public virtual string SoCMND { get; set; }
		public virtual string SoSoBHXH { get; set; }
		/// <summary>
		/// ThamGiaBHXHTuNam and ThamGiaBHXHTuThang are kept apart, while QuaTrinhTuThangNam and
		/// QuaTrinhDenThangNam are single strings; nothing converts between the two forms.
		/// </summary>
		public virtual string ThamGiaBHXHTuNam { get; set; }
		public virtual string ThamGiaBHXHTuThang { get; set; }
	}
}
