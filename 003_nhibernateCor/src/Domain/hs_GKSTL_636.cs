/*
 * Holds one row of mostly string virtual auto-properties serialized under hs_GKSTL_636, and adds a
 * nested Prop class of string constants plus a static cNameProperty that returns its argument
 * unchanged.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("hs_GKSTL_636")]
	[XmlRoot("hs_GKSTL_636")]
	public class hs_GKSTL_636
	{
		/// <summary>
		/// _Active starts true on any instance built through the constructor, whereas the bool
		/// properties of the other types here start false.
		/// </summary>
		public virtual bool _Active { get; set; } = true;
		public virtual string CCNS { get; set; }
		public virtual string DanToc { get; set; }
		public virtual string DanTocCha { get; set; }
		public virtual string DanTocMe { get; set; }
		public virtual string GioiTinh { get; set; }
		public virtual string HoTen { get; set; }
		public virtual string HoTenCha { get; set; }
		public virtual string HoTenMe { get; set; }
		public virtual int ID { get; set; }
		public virtual string IdC70A { get; set; }
		public virtual int IdRef { get; set; }
		public virtual string NamSinhCha { get; set; }
		public virtual string NamSinhMe { get; set; }
		public virtual string NgaySinh { get; set; }
		public virtual string NoiCuTruCha { get; set; }
		public virtual string NoiCuTruMe { get; set; }
		public virtual string NoiSinh { get; set; }
		// Column names of the claim row that a birth certificate row follows.
		public static class Prop
		{
			/// <summary>
			/// Ma, IdC70, descrip and HoTenNuoi hold names of properties in this class (Ma, IdC70A,
			/// IdSort, HoTen); FlagsPatent holds "SoCon" and IdBA holds "MaSoBHXH", which name no
			/// property here, so a constant's identifier need not match its value.
			/// </summary>
			public const string Ma = "Ma", IdC70 = "IdC70A", descrip = "IdSort", HoTenNuoi = "HoTen", FlagsPatent = "SoCon", IdBA = "MaSoBHXH";
		}
		public virtual string Ma { get; set; }
		public virtual int IdSort { get; set; }
		public virtual string MaXaPhuong { get; set; }
		/// <summary>
		/// FlagsPatent is a nullable int, so an unset value stays null rather than 0.
		/// </summary>
		public virtual int? FlagsPatent { get; set; }
		// A column of the grid row, named as given.
		public static string cNameProperty(string name) { return name; }
		public virtual string QueQuan { get; set; }
		public virtual string QuocTich { get; set; }
		public virtual string QuocTichCha { get; set; }
		public virtual string QuocTichMe { get; set; }
		public virtual string So { get; set; }
		public virtual string SoSoBHXH { get; set; }
	}
}
