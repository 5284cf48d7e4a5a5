/*
 * Holds one record as an entity that NHibernate can persist and XmlSerializer can write as an
 * element named hs_C70aHD_ms. It has the same IdRef, IDCT, BHXHType and HoSoId members as
 * hs_C70aHD_dt but no IdMas, and every member is a virtual pass-through property over a private
 * field. Every member other than ID, IdRef and HoSoId is a string, stored without parsing or
 * validation.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using nhibernateDa;
using NHibernate.Cfg;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// These attributes fix the XML type and root name to hs_C70aHD_ms, independent of the class
	/// name.
	/// </summary>
	[Serializable]
	[XmlType("hs_C70aHD_ms")]
	[XmlRoot("hs_C70aHD_ms")]
	public class hs_C70aHD_ms
	{
		private int _ID;
		public virtual int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}

		private int _IdRef;
		public virtual int IdRef
		{
			get
			{
				return _IdRef;
			}
			set
			{
				_IdRef = value;
			}
		}

		private string _IDCT;
		public virtual string IDCT
		{
			get
			{
				return _IDCT;
			}
			set
			{
				_IDCT = value;
			}
		}

		private string _BHXHType;
		public virtual string BHXHType
		{
			get
			{
				return _BHXHType;
			}
			set
			{
				_BHXHType = value;
			}
		}

		private string _Dot;
		public virtual string Dot
		{
			get
			{
				return _Dot;
			}
			set
			{
				_Dot = value;
			}
		}

		/// <summary>
		/// ThangTinhThue, QuyTinhThue and NamTinhThue are independent strings, and nothing here
		/// keeps them consistent with each other, so each must be set on its own.
		/// </summary>
		private string _ThangTinhThue;
		public virtual string ThangTinhThue
		{
			get
			{
				return _ThangTinhThue;
			}
			set
			{
				_ThangTinhThue = value;
			}
		}

		private string _QuyTinhThue;
		public virtual string QuyTinhThue
		{
			get
			{
				return _QuyTinhThue;
			}
			set
			{
				_QuyTinhThue = value;
			}
		}

		private string _NamTinhThue;
		public virtual string NamTinhThue
		{
			get
			{
				return _NamTinhThue;
			}
			set
			{
				_NamTinhThue = value;
			}
		}

		private string _SoHieuTaiKhoan;
		public virtual string SoHieuTaiKhoan
		{
			get
			{
				return _SoHieuTaiKhoan;
			}
			set
			{
				_SoHieuTaiKhoan = value;
			}
		}

		private string _MoTai;
		public virtual string MoTai
		{
			get
			{
				return _MoTai;
			}
			set
			{
				_MoTai = value;
			}
		}

		/// <summary>
		/// SoTienDuyetMoi, SoTienDieuChinh and TongCong are separate strings, and TongCong is not
		/// computed from the other two, so changing one leaves TongCong unchanged.
		/// </summary>
		private string _SoTienDuyetMoi;
		public virtual string SoTienDuyetMoi
		{
			get
			{
				return _SoTienDuyetMoi;
			}
			set
			{
				_SoTienDuyetMoi = value;
			}
		}

		private string _SoTienDieuChinh;
		public virtual string SoTienDieuChinh
		{
			get
			{
				return _SoTienDieuChinh;
			}
			set
			{
				_SoTienDieuChinh = value;
			}
		}

		private string _TongCong;
		public virtual string TongCong
		{
			get
			{
				return _TongCong;
			}
			set
			{
				_TongCong = value;
			}
		}

		/// <summary>
		/// VietBangChu is stored as given and is not derived from TongCong, so the two can disagree
		/// if only one is updated.
		/// </summary>
		private string _VietBangChu;
		public virtual string VietBangChu
		{
			get
			{
				return _VietBangChu;
			}
			set
			{
				_VietBangChu = value;
			}
		}

		private string _NguoiKy;
		public virtual string NguoiKy
		{
			get
			{
				return _NguoiKy;
			}
			set
			{
				_NguoiKy = value;
			}
		}

		private string _NgayKy;
		public virtual string NgayKy
		{
			get
			{
				return _NgayKy;
			}
			set
			{
				_NgayKy = value;
			}
		}

		/// <summary>
		/// HoSoId is a non-nullable int, so an unset value reads as 0 and still appears in XML
		/// output.
		/// </summary>
		private int _HoSoId;
		public virtual int HoSoId
		{
			get
			{
				return _HoSoId;
			}
			set
			{
				_HoSoId = value;
			}
		}

		/// <summary>
		/// XmlSerializer and NHibernate need this public parameterless constructor to build
		/// instances before setting the properties.
		/// </summary>
		public hs_C70aHD_ms()
		{
		}
	}
}
