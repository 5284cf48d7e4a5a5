/*
 * Holds one record of plain values as a mutable object that NHibernate can load and save and that
 * XmlSerializer can write as an element named hs_C66HD. Each member is a private field behind a
 * virtual property whose getter and setter pass the value through unchanged, so nothing is
 * checked, trimmed or converted on the way in or out. Apart from the int members ID, IdRef and
 * HoSoId, every value is kept as a string, and any parsing of those strings happens outside this
 * class.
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
	/// Serializable allows runtime binary serialization, while XmlRoot and XmlType fix the XML name
	/// to hs_C66HD, so renaming the class does not change the XML it reads or writes.
	/// </summary>
	[Serializable]
	[XmlRoot("hs_C66HD")]
	[XmlType("hs_C66HD")]
	public class hs_C66HD
	{
		/// <summary>
		/// Defaults to 0 on a new instance, because the empty constructor assigns nothing.
		/// </summary>
		private int _ID;
		/// <summary>
		/// The property is virtual so NHibernate can subclass the entity for proxies; making this
		/// or any other mapped property non-virtual would break proxy generation for the class.
		/// </summary>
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

		/// <summary>
		/// String members start as null, and XmlSerializer leaves null strings out of its output
		/// instead of writing empty elements.
		/// </summary>
		private string _SoHDThu;
		public virtual string SoHDThu
		{
			get
			{
				return _SoHDThu;
			}
			set
			{
				_SoHDThu = value;
			}
		}

		/// <summary>
		/// NgayHDThu is plain text like the other Ngay members, and no format is enforced here, so
		/// two records can hold the same value spelled in different ways.
		/// </summary>
		private string _NgayHDThu;
		public virtual string NgayHDThu
		{
			get
			{
				return _NgayHDThu;
			}
			set
			{
				_NgayHDThu = value;
			}
		}

		private string _DonViAHDThu;
		public virtual string DonViAHDThu
		{
			get
			{
				return _DonViAHDThu;
			}
			set
			{
				_DonViAHDThu = value;
			}
		}

		private string _DonViBHDThu;
		public virtual string DonViBHDThu
		{
			get
			{
				return _DonViBHDThu;
			}
			set
			{
				_DonViBHDThu = value;
			}
		}

		private string _NgayDSHSSV;
		public virtual string NgayDSHSSV
		{
			get
			{
				return _NgayDSHSSV;
			}
			set
			{
				_NgayDSHSSV = value;
			}
		}

		private string _SoPhieuThu;
		public virtual string SoPhieuThu
		{
			get
			{
				return _SoPhieuThu;
			}
			set
			{
				_SoPhieuThu = value;
			}
		}

		private string _NgayPhieuThu;
		public virtual string NgayPhieuThu
		{
			get
			{
				return _NgayPhieuThu;
			}
			set
			{
				_NgayPhieuThu = value;
			}
		}

		private string _DonViPhieuThu;
		public virtual string DonViPhieuThu
		{
			get
			{
				return _DonViPhieuThu;
			}
			set
			{
				_DonViPhieuThu = value;
			}
		}

		private string _SoGiayBao;
		public virtual string SoGiayBao
		{
			get
			{
				return _SoGiayBao;
			}
			set
			{
				_SoGiayBao = value;
			}
		}

		private string _NgayGiayBao;
		public virtual string NgayGiayBao
		{
			get
			{
				return _NgayGiayBao;
			}
			set
			{
				_NgayGiayBao = value;
			}
		}

		private string _DonViDeNghi;
		public virtual string DonViDeNghi
		{
			get
			{
				return _DonViDeNghi;
			}
			set
			{
				_DonViDeNghi = value;
			}
		}

		private string _DonViDaiLy;
		public virtual string DonViDaiLy
		{
			get
			{
				return _DonViDaiLy;
			}
			set
			{
				_DonViDaiLy = value;
			}
		}

		private string _DiaChi;
		public virtual string DiaChi
		{
			get
			{
				return _DiaChi;
			}
			set
			{
				_DiaChi = value;
			}
		}

		private string _SoTaiKhoan;
		public virtual string SoTaiKhoan
		{
			get
			{
				return _SoTaiKhoan;
			}
			set
			{
				_SoTaiKhoan = value;
			}
		}

		private string _ChiNhanh;
		public virtual string ChiNhanh
		{
			get
			{
				return _ChiNhanh;
			}
			set
			{
				_ChiNhanh = value;
			}
		}

		/// <summary>
		/// TongSoDaNop and TongSoThuLao are strings too, so sums or comparisons need parsing
		/// elsewhere; compared as text, "10" sorts before "9".
		/// </summary>
		private string _TongSoDaNop;
		public virtual string TongSoDaNop
		{
			get
			{
				return _TongSoDaNop;
			}
			set
			{
				_TongSoDaNop = value;
			}
		}

		private string _TongSoThuLao;
		public virtual string TongSoThuLao
		{
			get
			{
				return _TongSoThuLao;
			}
			set
			{
				_TongSoThuLao = value;
			}
		}

		/// <summary>
		/// IdRef and HoSoId are non-nullable ints, so an unset value reads as 0 rather than null
		/// and is always written in XML output.
		/// </summary>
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

		private string _BoPhan;
		public virtual string BoPhan
		{
			get
			{
				return _BoPhan;
			}
			set
			{
				_BoPhan = value;
			}
		}

		private string _DonVi;
		public virtual string DonVi
		{
			get
			{
				return _DonVi;
			}
			set
			{
				_DonVi = value;
			}
		}

		private string _GiayBaoDonVi;
		public virtual string GiayBaoDonVi
		{
			get
			{
				return _GiayBaoDonVi;
			}
			set
			{
				_GiayBaoDonVi = value;
			}
		}

		private string _SoCongVan;
		public virtual string SoCongVan
		{
			get
			{
				return _SoCongVan;
			}
			set
			{
				_SoCongVan = value;
			}
		}

		/// <summary>
		/// XmlSerializer and NHibernate both need this public parameterless constructor to create
		/// instances before filling the properties, so it must stay even if other constructors are
		/// added.
		/// </summary>
		public hs_C66HD()
		{
		}
	}
}
