/*
 * Holds one record's fields as plain mutable text with no behaviour: every member is a string
 * auto-property, so nothing is parsed, checked or defaulted here.
 */
namespace vBHXH.Utils
{
    /// <summary>
    /// A new instance has every property null until a caller sets it, so readers must allow for
    /// null.
    /// </summary>
    public class GiaodichToKhai
	{
		public string Id
		{
			get;
			set;
		}

		public string IdToKhai
		{
			get;
			set;
		}

		/// <summary>
		/// ThoiGianCapNhat, like ThoiGianNop, ThoiGianGuiBHXH and ThoiGianGui, is stored as text,
		/// so its format and any ordering are left to the code that writes and reads it.
		/// </summary>
		public string ThoiGianCapNhat
		{
			get;
			set;
		}

		public string NguoiCapNhat
		{
			get;
			set;
		}

		public string LoaiCapNhat
		{
			get;
			set;
		}

		public string MaToKhai
		{
			get;
			set;
		}

		public string MaGiaoDich
		{
			get;
			set;
		}

		public string MaLoaiGiaoDich
		{
			get;
			set;
		}

		public string TenLoaiGiaoDich
		{
			get;
			set;
		}

		public string KyKeKhai
		{
			get;
			set;
		}

		public string UserName
		{
			get;
			set;
		}

		public string IdToChuc
		{
			get;
			set;
		}

		public string TenToChuc
		{
			get;
			set;
		}

		public string ThoiGianNop
		{
			get;
			set;
		}

		public string MaLoi
		{
			get;
			set;
		}

		public string TenLoi
		{
			get;
			set;
		}

		public string TrangThaiGui
		{
			get;
			set;
		}

		public string DuongDanFileNop
		{
			get;
			set;
		}

		/// <summary>
		/// Base64Content holds text exactly as assigned; this class does no encoding, decoding or
		/// size check.
		/// </summary>
		public string Base64Content
		{
			get;
			set;
		}

		public string DuongDanFileKetQuaGD
		{
			get;
			set;
		}

		/// <summary>
		/// DaKy, DaGui, BiXoa, LaFileDinhKem and LaToKhaiChinh are strings rather than typed
		/// values, so only calling code fixes which values they may take.
		/// </summary>
		public string DaKy
		{
			get;
			set;
		}

		public string DaGui
		{
			get;
			set;
		}

		public string ThoiGianGuiBHXH
		{
			get;
			set;
		}

		/// <summary>
		/// SoLanGui is text as well, so no numeric type limits its range and any arithmetic needs a
		/// parse by the caller.
		/// </summary>
		public string SoLanGui
		{
			get;
			set;
		}

		public string ThoiGianGui
		{
			get;
			set;
		}

		public string LaFileDinhKem
		{
			get;
			set;
		}

		public string DuongDanFileDinhKem
		{
			get;
			set;
		}

		public string BiXoa
		{
			get;
			set;
		}

		public string LaToKhaiChinh
		{
			get;
			set;
		}

		public string LoaiFile
		{
			get;
			set;
		}

		public string ObjectType
		{
			get;
			set;
		}
	}
}
