/*
 * Describes one row of staff salary data as auto-properties: a row number STT, a selection flag
 * Chon, and text fields for identity, department, pay level and allowances. The parameterless
 * constructor leaves STT at 0, Chon false and every string null. The second constructor fills
 * every property except Ho and SoTheBHYT, which stay null until set.
 */
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	public class HoSoNhanSu_Luong
	{
		public int STT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public bool Chon
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Ma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Ho
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string Ten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string SoSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string NgaySinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string ChucVuNew
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string MaPhongBan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string TenPhongBan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// MucLuong, HSL_CB and the PC_ fields are strings, not numbers, so no format, rounding or
		/// sum is enforced here; whatever text the caller passes, such as an empty string, is kept
		/// as is.
		/// </summary>
		public string MucLuong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string HSL_CB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_CV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_TNVK
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_TNN
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_Luong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_KV
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string PC_Khac
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		public string CacKhoanBoSung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// SoTheBHYT is set only through its setter; neither constructor gives it a value.
		/// </summary>
		public string SoTheBHYT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HoSoNhanSu_Luong()
		{
		}

		/// <summary>
		/// The parameters follow the order in which the properties are declared but skip Ho and
		/// SoTheBHYT. A caller passing the 20 values by position must not expect a slot for either;
		/// for example, the fourth argument lands in Ten, not Ho.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HoSoNhanSu_Luong(int STT, bool Chon, string Ma, string Ten, string SoSoBHXH, string MaSoBHXH, string NgaySinh, string GioiTinh, string ChucVuNew, string MaPhongBan, string TenPhongBan, string MucLuong, string HSL_CB, string PC_CV, string PC_TNVK, string PC_TNN, string PC_Luong, string PC_KV, string PC_Khac, string CacKhoanBoSung)
		{
			// Each parameter shares its property's name, so the this. prefix is needed. Without it
			// the parameter would be assigned to itself and the property would stay at its
			// default.
			this.STT = STT;
			this.Chon = Chon;
			this.Ma = Ma;
			this.Ten = Ten;
			this.SoSoBHXH = SoSoBHXH;
			this.MaSoBHXH = MaSoBHXH;
			this.NgaySinh = NgaySinh;
			this.GioiTinh = GioiTinh;
			this.ChucVuNew = ChucVuNew;
			this.MaPhongBan = MaPhongBan;
			this.TenPhongBan = TenPhongBan;
			this.MucLuong = MucLuong;
			this.HSL_CB = HSL_CB;
			this.PC_CV = PC_CV;
			this.PC_TNVK = PC_TNVK;
			this.PC_TNN = PC_TNN;
			this.PC_Luong = PC_Luong;
			this.PC_KV = PC_KV;
			this.PC_Khac = PC_Khac;
			this.CacKhoanBoSung = CacKhoanBoSung;
		}
	}
}
