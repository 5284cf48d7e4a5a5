/*
 * Holds one record of submission state as plain data: an integer ID and TrangThai, plus strings
 * for the company, message, ToKhai, send time, receipt, four step results KQBuoc1 to KQBuoc4, and
 * SoHoSo. Each public virtual property only reads or writes its private field, so there is no
 * validation and no derived value.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// POCO for lichsugiaodich_dky.
    /// </summary>
    [Serializable]
    [XmlType("lichsugiaodich_dky"), XmlRoot("lichsugiaodich_dky")]  
    public class lichsugiaodich_dky
    {
        #region Constructors

        /// <summary>
        /// Must stay public and parameterless for XmlSerializer; it leaves ID and TrangThai at 0
        /// and every string null.
        /// </summary>
        public lichsugiaodich_dky()
        {
			// Empty
        }

        #endregion
        #region Private Members

		private int _ID;
		/// <summary>
		/// Held as an int with no range check, so any value, including 0 or a negative, is
		/// accepted.
		/// </summary>
		private int _TrangThai;
		private string _CongTyId;
		private string _MessID;
		private string _ToKhai;
		/// <summary>
		/// Send time is kept as a string, so no date format is enforced or parsed; any text,
		/// including an empty string, is accepted.
		/// </summary>
		private string _ThoiGianGui;
		private string _TiepNhan;
		private string _KQBuoc1;
		private string _KQBuoc2;
		private string _KQBuoc3;
		private string _KQBuoc4;
		private string _SoHoSo;
		

        #endregion
        #region Public Properties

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

		public virtual int TrangThai
		{
			get
			{
				return _TrangThai;
			}
			set
			{
				_TrangThai = value;
			}
		}

		public virtual string CongTyId
		{
			get
			{
				return _CongTyId;
			}
			set
			{
				_CongTyId = value;
			}
		}

		public virtual string MessID
		{
			get
			{
				return _MessID;
			}
			set
			{
				_MessID = value;
			}
		}

		public virtual string ToKhai
		{
			get
			{
				return _ToKhai;
			}
			set
			{
				_ToKhai = value;
			}
		}

		public virtual string ThoiGianGui
		{
			get
			{
				return _ThoiGianGui;
			}
			set
			{
				_ThoiGianGui = value;
			}
		}

		public virtual string TiepNhan
		{
			get
			{
				return _TiepNhan;
			}
			set
			{
				_TiepNhan = value;
			}
		}

		/// <summary>
		/// The four step results are separate strings; nothing requires them to be filled in order
		/// or all together.
		/// </summary>
		public virtual string KQBuoc1
		{
			get
			{
				return _KQBuoc1;
			}
			set
			{
				_KQBuoc1 = value;
			}
		}

		public virtual string KQBuoc2
		{
			get
			{
				return _KQBuoc2;
			}
			set
			{
				_KQBuoc2 = value;
			}
		}

		public virtual string KQBuoc3
		{
			get
			{
				return _KQBuoc3;
			}
			set
			{
				_KQBuoc3 = value;
			}
		}

		public virtual string KQBuoc4
		{
			get
			{
				return _KQBuoc4;
			}
			set
			{
				_KQBuoc4 = value;
			}
		}

		public virtual string SoHoSo
		{
			get
			{
				return _SoHoSo;
			}
			set
			{
				_SoHoSo = value;
			}
		}


        #endregion
    }
}
