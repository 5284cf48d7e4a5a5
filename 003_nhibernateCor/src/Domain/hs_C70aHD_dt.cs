/*
 * Holds one row of string cells as an entity for NHibernate and XmlSerializer under the element
 * name hs_C70aHD_dt. It carries the same IdRef, IDCT, BHXHType and HoSoId members as hs_C70aHD_ms,
 * plus IdMas, a sequence of CT-named string cells, and two auto-properties declared after the
 * constructor. Every member is a pass-through property with no checks or conversions.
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
	/// The attributes appear in the opposite order from hs_C66HD, which has no effect; both set the
	/// name hs_C70aHD_dt.
	/// </summary>
	[Serializable]
	[XmlType("hs_C70aHD_dt")]
	[XmlRoot("hs_C70aHD_dt")]
	public class hs_C70aHD_dt
	{
		/// <summary>
		/// Defaults to 0 on a new instance, because the constructor assigns nothing.
		/// </summary>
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

		/// <summary>
		/// IdRef, HoSoId and IdMas are plain ints with no navigation property, so this row links to
		/// other records only by value, and an unset link reads as 0.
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

		/// <summary>
		/// The CT cells hold text exactly as assigned and are never parsed, so "1.000" and "1000"
		/// count as different values here.
		/// </summary>
		private string _CT_B;
		public virtual string CT_B
		{
			get
			{
				return _CT_B;
			}
			set
			{
				_CT_B = value;
			}
		}

		private string _CT01;
		public virtual string CT01
		{
			get
			{
				return _CT01;
			}
			set
			{
				_CT01 = value;
			}
		}

		private string _CT02;
		public virtual string CT02
		{
			get
			{
				return _CT02;
			}
			set
			{
				_CT02 = value;
			}
		}

		private string _CT03;
		public virtual string CT03
		{
			get
			{
				return _CT03;
			}
			set
			{
				_CT03 = value;
			}
		}

		private string _CT04;
		public virtual string CT04
		{
			get
			{
				return _CT04;
			}
			set
			{
				_CT04 = value;
			}
		}

		private string _CT05;
		public virtual string CT05
		{
			get
			{
				return _CT05;
			}
			set
			{
				_CT05 = value;
			}
		}

		private string _CT_C;
		public virtual string CT_C
		{
			get
			{
				return _CT_C;
			}
			set
			{
				_CT_C = value;
			}
		}

		private string _CT06;
		public virtual string CT06
		{
			get
			{
				return _CT06;
			}
			set
			{
				_CT06 = value;
			}
		}

		private string _CT07;
		public virtual string CT07
		{
			get
			{
				return _CT07;
			}
			set
			{
				_CT07 = value;
			}
		}

		private string _CT08;
		public virtual string CT08
		{
			get
			{
				return _CT08;
			}
			set
			{
				_CT08 = value;
			}
		}

		private string _CT09;
		public virtual string CT09
		{
			get
			{
				return _CT09;
			}
			set
			{
				_CT09 = value;
			}
		}

		private string _CT10;
		public virtual string CT10
		{
			get
			{
				return _CT10;
			}
			set
			{
				_CT10 = value;
			}
		}

		private string _CT11;
		public virtual string CT11
		{
			get
			{
				return _CT11;
			}
			set
			{
				_CT11 = value;
			}
		}

		private string _CT_D;
		public virtual string CT_D
		{
			get
			{
				return _CT_D;
			}
			set
			{
				_CT_D = value;
			}
		}

		/// <summary>
		/// Loai is free text, and the class enforces no set of allowed values.
		/// </summary>
		private string _Loai;
		public virtual string Loai
		{
			get
			{
				return _Loai;
			}
			set
			{
				_Loai = value;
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

		private int _IdMas;
		public virtual int IdMas
		{
			get
			{
				return _IdMas;
			}
			set
			{
				_IdMas = value;
			}
		}

		/// <summary>
		/// The parameterless constructor is required for XmlSerializer and NHibernate to create
		/// instances; the auto-properties below start at null and 0.
		/// </summary>
		public hs_C70aHD_dt()
		{
		}
		/// <summary>
		/// Section of the form the line belongs to ("1" or "2") and its order, as the lists read them.
		/// </summary>
		public virtual string NamThuocNhom { get; set; }
		/// <summary>
		/// STT is an int auto-property, so a row with no order set has 0 and sorts ahead of any row
		/// with a positive STT.
		/// </summary>
		public virtual int STT { get; set; }
	}
}
