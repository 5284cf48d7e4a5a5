/*
 * Holds one set of text values together with a nested TK01_PhuLuc_Word object, and does nothing
 * beyond storing and returning what callers assign. Each public property reads and writes its own
 * private field with no validation, trimming or conversion, so a string that is set, including
 * null or empty, comes back unchanged. A new instance starts with every string property null and
 * with PhuLuc already holding a fresh TK01_PhuLuc_Word, so callers can fill the nested object
 * without creating it first. Properties whose names end in 1, such as HoTen1 or NgaySinh1, have
 * fields of their own, and setting one never changes its partner.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace vBHXH.Models
{
	public class TK01_Word
	{
		/// <summary>
		/// Every backing field carries DebuggerBrowsable Never, which hides it from debugger
		/// variable windows; inspect the public properties instead, since each one returns exactly
		/// its field.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string kyGui;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string kinhGui;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTen;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTen1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maSoBHXH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngaySinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngaySinh1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gioiTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gioiTinh1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string quocTich;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string danToc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string cmnd;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string cmnd1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dienThoaiLienHe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string email;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xaKS;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hKS;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tKS;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTenChaMe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string diaChiHoKhau;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xaHoKhau;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string huyenHoKhau;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tinhHoKhau;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string diaChiLienHe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xaLienHe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xaLienHe1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string huyenLienHe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string huyenLienHe1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tinhLienHe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tinhLienHe1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string mucDong;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string phuongThucDong;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string kcbBanDau;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string noiDung;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string taiLieu;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string nguoiKy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string diaDiemNgayThangNam;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maSoHGD;

		/// <summary>
		/// This is the only field that is not a string, and the only one the constructor fills; the
		/// setter still accepts null, so code reading PhuLuc later cannot assume it is set if
		/// another caller has assigned null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TK01_PhuLuc_Word phuLuc;

		/// <summary>
		/// NoInlining on each accessor stops the JIT from inlining it, so every read and write is a
		/// real method call that shows in stack traces and profilers; it does not change which
		/// value is stored or returned.
		/// </summary>
		public string KyGui
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return kyGui;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				kyGui = value;
			}
		}

		public string KinhGui
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return kinhGui;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				kinhGui = value;
			}
		}

		public string HoTen
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hoTen;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hoTen = value;
			}
		}

		/// <summary>
		/// HoTen and HoTen1 are stored apart, so code that needs both filled has to assign both;
		/// copying one into the other happens nowhere in this class.
		/// </summary>
		public string HoTen1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hoTen1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hoTen1 = value;
			}
		}

		public string MaSoBHXH
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maSoBHXH;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maSoBHXH = value;
			}
		}

		/// <summary>
		/// The value is kept as plain text with no date parsing, so any format the caller supplies,
		/// or an invalid date, is stored as given and must be checked by whoever reads it.
		/// </summary>
		public string NgaySinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ngaySinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ngaySinh = value;
			}
		}

		public string NgaySinh1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ngaySinh1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ngaySinh1 = value;
			}
		}

		public string GioiTinh
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gioiTinh;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				gioiTinh = value;
			}
		}

		/// <summary>
		/// Like GioiTinh, this is a free string with no fixed set of allowed values enforced here.
		/// </summary>
		public string GioiTinh1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return gioiTinh1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				gioiTinh1 = value;
			}
		}

		public string QuocTich
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return quocTich;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				quocTich = value;
			}
		}

		public string DanToc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return danToc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				danToc = value;
			}
		}

		/// <summary>
		/// Kept as text rather than a number, so every character the caller supplies survives
		/// unchanged and no length or digit check is applied.
		/// </summary>
		public string CMND
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cmnd;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				cmnd = value;
			}
		}

		public string CMND1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cmnd1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				cmnd1 = value;
			}
		}

		/// <summary>
		/// Neither the phone number nor the Email below is checked for format; an empty string and
		/// null are both accepted and stay distinct.
		/// </summary>
		public string DienThoaiLienHe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dienThoaiLienHe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dienThoaiLienHe = value;
			}
		}

		public string Email
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return email;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				email = value;
			}
		}

		public string XaKS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xaKS;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xaKS = value;
			}
		}

		public string HKS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hKS;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hKS = value;
			}
		}

		public string TKS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tKS;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tKS = value;
			}
		}

		public string HoTenChaMe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hoTenChaMe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hoTenChaMe = value;
			}
		}

		/// <summary>
		/// The HoKhau group has one field each for the address and its Xa, Huyen and Tinh parts,
		/// with no numbered partners.
		/// </summary>
		public string DiaChiHoKhau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return diaChiHoKhau;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				diaChiHoKhau = value;
			}
		}

		public string XaHoKhau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xaHoKhau;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xaHoKhau = value;
			}
		}

		public string HuyenHoKhau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return huyenHoKhau;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				huyenHoKhau = value;
			}
		}

		public string TinhHoKhau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tinhHoKhau;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tinhHoKhau = value;
			}
		}

		public string DiaChiLienHe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return diaChiLienHe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				diaChiLienHe = value;
			}
		}

		/// <summary>
		/// The LienHe group differs: Xa, Huyen and Tinh each have a numbered partner, so code that
		/// maps HoKhau values onto LienHe values field for field has to decide what goes into the
		/// extra fields.
		/// </summary>
		public string XaLienHe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xaLienHe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xaLienHe = value;
			}
		}

		public string XaLienHe1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xaLienHe1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				xaLienHe1 = value;
			}
		}

		public string HuyenLienHe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return huyenLienHe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				huyenLienHe = value;
			}
		}

		public string HuyenLienHe1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return huyenLienHe1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				huyenLienHe1 = value;
			}
		}

		public string TinhLienHe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tinhLienHe;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tinhLienHe = value;
			}
		}

		public string TinhLienHe1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tinhLienHe1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tinhLienHe1 = value;
			}
		}

		/// <summary>
		/// Stored as a string, so any arithmetic on this value needs the caller to parse it first,
		/// and a value that does not parse is not rejected here.
		/// </summary>
		public string MucDong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return mucDong;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				mucDong = value;
			}
		}

		public string PhuongThucDong
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return phuongThucDong;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				phuongThucDong = value;
			}
		}

		public string KCBBanDau
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return kcbBanDau;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				kcbBanDau = value;
			}
		}

		/// <summary>
		/// NoiDung and TaiLieu are free text of any length; nothing here limits or splits them.
		/// </summary>
		public string NoiDung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return noiDung;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				noiDung = value;
			}
		}

		public string TaiLieu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return taiLieu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				taiLieu = value;
			}
		}

		public string NguoiKy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nguoiKy;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				nguoiKy = value;
			}
		}

		/// <summary>
		/// One string holds this whole value, so any joining of its parts is done by the caller
		/// before assignment.
		/// </summary>
		public string DiaDiemNgayThangNam
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return diaDiemNgayThangNam;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				diaDiemNgayThangNam = value;
			}
		}

		public string DT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				dt = value;
			}
		}

		public string MaSoHGD
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maSoHGD;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maSoHGD = value;
			}
		}

		/// <summary>
		/// The getter returns the same object reference each time until the setter replaces it, so
		/// changes made through a returned TK01_PhuLuc_Word show up on this instance too.
		/// </summary>
		public TK01_PhuLuc_Word PhuLuc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return phuLuc;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				phuLuc = value;
			}
		}

		/// <summary>
		/// The SuppressMessage attribute only silences code analysis rule CA2214 for this
		/// constructor and has no effect at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public TK01_Word()
		{
			// Creating the nested object here means code that reaches into PhuLuc straight after
			// construction does not hit a NullReferenceException; going through the setter instead
			// of the field gives the same result because the setter only stores the value.
			PhuLuc = new TK01_PhuLuc_Word();
		}
	}
}
