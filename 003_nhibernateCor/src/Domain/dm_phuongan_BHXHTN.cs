/*
 * Stores four values and exposes three aliases: maphuongan over ma_pa, which XML also carries, and
 * Ten and Phuongan over ten_phuong_an, which XML skips.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("dm_phuongan_BHXHTN")]
	[XmlRoot("dm_phuongan_BHXHTN")]
	public class dm_phuongan_BHXHTN
	{
		public virtual int ID { get; set; }
		public virtual string ma_pa { get; set; }
		/// <summary>
		/// Unlike dm_phuongan, where maphuongan maps to ma_phuongan, here it reads and writes
		/// ma_pa.
		/// </summary>
		public virtual string maphuongan { get { return ma_pa; } set { ma_pa = value; } }
		public virtual string ma_phuongan_khoila { get; set; }
		public virtual string ten_phuong_an { get; set; }
		[XmlIgnore]
		public virtual string Ten { get { return ten_phuong_an; } set { ten_phuong_an = value; } }
		[XmlIgnore]
		public virtual string Phuongan { get { return ten_phuong_an; } set { ten_phuong_an = value; } }
	}
}
