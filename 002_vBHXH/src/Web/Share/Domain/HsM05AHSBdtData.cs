using System;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace vBHXH.Web.Share.Domain
{
	/// <summary>
	/// <para>FUNCTION_ID : SO_HSB_05A_UT.HSB05A_HS_UPDATE</para> 
	/// <para>MSTT : HSSK1702T354 Ho so so b 05A UT</para> 
	/// </summary>
	[DataContract(Name = "HsM05AHSBdtData", Namespace="")]
	public class HsM05AHSBdtData
	{
		/// <summary>
		/// <para>Ma ho so</para> 
		/// </summary>
		[DataMember(Order = 1)]
		public virtual System.String Id { get; set; }

		/// <summary>
		/// <para>Ma ky khai</para> 
		/// </summary>
		[DataMember(Order = 2)]
		public virtual System.String KyKeKhaiId { get; set; }

		/// <summary>
		/// <para>CO081866Ho ten</para> 
		/// </summary>
		[DataMember(Order = 3)]
		public virtual System.String HoTen { get; set; }

		/// <summary>
		/// <para>Ma so BHXH</para> 
		/// </summary>
		[DataMember(Order = 4)]
		public virtual System.String MasoBHXH { get; set; }

		/// <summary>
		/// <para>Dien thoai lien he</para> 
		/// </summary>
		[DataMember(Order = 5)]
		public virtual System.String Dienthoai_LH { get; set; }

		/// <summary>
		/// <para>So CMND</para> 
		/// </summary>
		[DataMember(Order = 6)]
		public virtual System.String CMND { get; set; }

		/// <summary>
		/// <para>ND087317Noi cap CMND</para> 
		/// </summary>
		[DataMember(Order = 7)]
		public virtual System.String NoiCapCMND { get; set; }

		/// <summary>
		/// <para>ND087318Ngay cap CMND</para> 
		/// </summary>
		[DataMember(Order = 8)]
		public virtual System.Nullable<System.DateTime> NgayCapCMND { get; set; }

		/// <summary>
		/// <para>P3648Nghe nghiep</para> 
		/// </summary>
		[DataMember(Order = 9)]
		public virtual System.String NgheNghiep { get; set; }

		/// <summary>
		/// <para>P3650Dia chi nhan DSS</para> 
		/// </summary>
		[DataMember(Order = 10)]
		public virtual System.String Diachi_DSS { get; set; }

		/// <summary>
		/// <para>P3650Ma tinh nhan DSS</para> 
		/// </summary>
		[DataMember(Order = 11)]
		public virtual System.String Matinh_DSS { get; set; }

		/// <summary>
		/// <para>P3650Ma huyen nhan DSS</para> 
		/// </summary>
		[DataMember(Order = 12)]
		public virtual System.String Mahuyen_DSS { get; set; }

		/// <summary>
		/// <para>P3650Ma xa nhan DSS</para> 
		/// </summary>
		[DataMember(Order = 13)]
		public virtual System.String Maxa_DSS { get; set; }

		/// <summary>
		/// <para>P3738Hinh thuc nhan</para> 
		/// </summary>
		[DataMember(Order = 14)]
		public virtual System.String HinhThucNhan { get; set; }

		/// <summary>
		/// <para>P3651So tai khoan</para> 
		/// </summary>
		[DataMember(Order = 15)]
		public virtual System.String SoTaiKhoan { get; set; }

		/// <summary>
		/// <para>P3652Ten chu tai khoan</para> 
		/// </summary>
		[DataMember(Order = 16)]
		public virtual System.String TenChuTaiKhoan { get; set; }

		/// <summary>
		/// <para>P3653Ma tinh ngan hang</para> 
		/// </summary>
		[DataMember(Order = 17)]
		public virtual System.String MaTinhNganHang { get; set; }

		/// <summary>
		/// <para>P3654Ma ngan hang</para> 
		/// </summary>
		[DataMember(Order = 18)]
		public virtual System.String MaNganHang { get; set; }

		/// <summary>
		/// <para>P3748Ly do nop cham</para> 
		/// </summary>
		[DataMember(Order = 19)]
		public virtual System.String LyDoNopCham { get; set; }

		/// <summary>
		/// <para>Selected</para> 
		/// </summary>
		[DataMember(Order = 20)]
		public virtual System.Boolean Selected { get; set; }

		/// <summary>
		/// <para>HasError</para> 
		/// </summary>
		[DataMember(Order = 21)]
		public virtual System.Boolean HasError { get; set; }

		/// <summary>
		/// <para>Cong ty</para> 
		/// </summary>
		[DataMember(Order = 22)]
		public virtual System.String CongTyId { get; set; }

		/// <summary>
		/// <para>IsApp</para> 
		/// </summary>
		[DataMember(Order = 23)]
		public virtual System.Boolean IsApp { get; set; }
  }
}
