using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("ns_hosonhansu_HoTroLD")]
	[XmlRoot("ns_hosonhansu_HoTroLD")]
	public class ns_hosonhansu_HoTroLD
	{
		public virtual int ID { get; set; }
		/// <summary>The employee's record (QLNS_HSNV_HoTroLD_Chitiet.MaNhanVien); Ma_Bang is the same value under the name DeleteAll uses.</summary>
		public virtual int Ma_NhanVien { get; set; }
		public virtual int Ma_Bang { get { return Ma_NhanVien; } set { Ma_NhanVien = value; } }
		/// <summary>Kind of entry (welfare or support); Type_HoTro_Ma is the same value under the name Get_ByIDNhanVien uses.</summary>
		public virtual string Type { get; set; }
		public virtual string Type_HoTro_Ma { get { return Type; } set { Type = value; } }
		public virtual string TenHoTro { get; set; }
		public virtual DateTime? NgayHT { get; set; }
		public virtual double? SoTienDaChi { get; set; }

		/// <summary>Names of the properties, used as the columns of the entry grid.</summary>
		public static class Properties
		{
			public const string ID = "ID";
			public const string STT = "STT";
			public const string TenHoTro = "TenHoTro";
			public const string NgayHT = "NgayHT";
			public const string SoTienDaChi = "SoTienDaChi";
			public const string Type = "Type";
			public const string MaHoSo = "Ma_NhanVien";
		}
	}
}
