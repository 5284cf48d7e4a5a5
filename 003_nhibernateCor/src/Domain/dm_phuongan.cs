/*
 * Keeps four separate code strings, Ma, ma_pa, ma_phuong_an and ma_phuongan; maphuongan is the
 * only alias, and it touches ma_phuongan alone.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_phuongan")]
	[XmlRoot("dm_phuongan")]
	public class dm_phuongan
	{
		public virtual string DienGiai { get; set; }
		public virtual int id { get; set; }
		public virtual string Ma { get; set; }
		public virtual string ma_pa { get; set; }
		public virtual string ma_phuong_an { get; set; }
		public virtual string ma_phuongan { get; set; }
		/// <summary>
		/// Lacks XmlIgnore, so ma_phuongan's value is written twice, and the element read later
		/// wins.
		/// </summary>
		public virtual string maphuongan { get { return ma_phuongan; } set { ma_phuongan = value; } }
		public virtual string ten_phuong_an { get; set; }
	}
}
