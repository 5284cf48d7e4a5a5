/*
 * Holds one record as plain state: integer keys, fifteen free-text slots CT1 through CT15, the
 * ints Thang, Nam and Loai, two boolean flags, and a set of string status, reason and path
 * columns. Every member is a public virtual property over a field, with no validation or other
 * logic, so whatever a caller or mapper sets is exactly what it reads back. Because the members
 * are virtual, a subclass generated at run time can override each accessor. The public
 * parameterless constructor and the XML attributes let XmlSerializer create the object and name
 * its element without further setup.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// POCO for lichsugiaodichHN_dt.
    /// </summary>
    [Serializable]
    [XmlType("lichsugiaodichHN_dt"), XmlRoot("lichsugiaodichHN_dt")]  
    public class lichsugiaodichHN_dt
    {
        #region Constructors

        /// <summary>
        /// Must stay public and parameterless, because XmlSerializer builds instances through it; a
        /// new object starts with every int at 0, both bools false and every string null.
        /// </summary>
        public lichsugiaodichHN_dt()
        {
        }

        #endregion
        #region Private Members

		/// <summary>
		/// _ID and _IdRef default to 0, so a 0 read back cannot be told apart from a value that was
		/// never set.
		/// </summary>
		private int _ID;
		private int _IdRef;
		private string _CT1;
		private string _CT2;
		private string _CT3;
		private string _CT4;
		private string _CT5;
		private string _CT6;
		private string _CT7;
		private string _CT8;
		private string _CT9;
		private string _CT10;
		private string _CT11;
		private string _CT12;
		private string _CT13;
		private string _CT14;
		private string _CT15;
		/// <summary>
		/// Thang, Nam and Loai are plain ints with no range check; any value, including 0 or a
		/// negative, is stored as given.
		/// </summary>
		private int _Thang;
		private int _Nam;
		private int _Loai;
		/// <summary>
		/// Both flags start false, so false also covers a record whose flag was never assigned.
		/// </summary>
		private bool _TrangThaiKy;
		private string _DuongDan;
		private bool _TrangThaiGui;
		private string _CongTyId;
        /// <summary>
        /// Typed int rather than bool, so it can hold more than two states; nothing here restricts
        /// which values are used.
        /// </summary>
        private int _DaLayDuLieuBHXH;
        private string _MaTraVe;
        private string _TrangThaiServer;
        private string _LoiServer;
        private string _TrangThaiBHXHHN;
        private string _LyDoBHXHHNTuChoi;
        private string _TrangThaiMotCua;
        private string _LyDoMotCuaTuChoi;
        private string _SoBienBan;
        private string _DuongDanGiayHen;
        private string _TransmessIDHN;
        

        #endregion

        #region Public Properties
        /// <summary>
        /// Like every accessor in this class, a plain pass-through: the getter returns the field
        /// and the setter stores the value unchanged, so null and empty strings both survive a
        /// round trip.
        /// </summary>
        public virtual string LoiServer
        {
            get
            {
                return _LoiServer;
            }
            set
            {
                _LoiServer = value;
            }
        }
        public virtual string TrangThaiServer
        {
            get
            {
                return _TrangThaiServer;
            }
            set
            {
                _TrangThaiServer = value;
            }
        }

        public virtual int DaLayDuLieuBHXH
        {
            get
            {
                return _DaLayDuLieuBHXH;
            }
            set
            {
                _DaLayDuLieuBHXH = value;
            }
        }


        public virtual string MaTraVe
        {
            get
            {
                return _MaTraVe;
            }
            set
            {
                _MaTraVe = value;
            }
        }
        public virtual string TrangThaiBHXHHN
        {
            get
            {
                return _TrangThaiBHXHHN;
            }
            set
            {
                _TrangThaiBHXHHN = value;
            }
        }
        public virtual string LyDoBHXHHNTuChoi
        {
            get
            {
                return _LyDoBHXHHNTuChoi;
            }
            set
            {
                _LyDoBHXHHNTuChoi = value;
            }
        }
        public virtual string TrangThaiMotCua
        {
            get
            {
                return _TrangThaiMotCua;
            }
            set
            {
                _TrangThaiMotCua = value;
            }
        }
        public virtual string LyDoMotCuaTuChoi  	
        {
            get
            {
                return _LyDoMotCuaTuChoi;
            }
            set
            {
                _LyDoMotCuaTuChoi = value;
            }
        }
        public virtual string SoBienBan
        {
            get
            {
                return _SoBienBan;
            }
            set
            {
                _SoBienBan = value;
            }
        }
        public virtual string DuongDanGiayHen
        {
            get
            {
                return _DuongDanGiayHen;
            }
            set
            {
                _DuongDanGiayHen = value;
            }
        }
        public virtual string TransmessIDHN
        {
            get
            {
                return _TransmessIDHN;
            }
            set
            {
                _TransmessIDHN = value;
            }
        }
        /// <summary>
        /// Publicly settable, so nothing in this class stops the key from being changed after the
        /// object has been loaded or saved.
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

		/// <summary>
		/// CT1 to CT15 are fifteen independent strings with identical accessors; nothing ties one
		/// slot to another or requires any of them to be filled.
		/// </summary>
		public virtual string CT1
		{
			get
			{
				return _CT1;
			}
			set
			{
				_CT1 = value;
			}
		}

		public virtual string CT2
		{
			get
			{
				return _CT2;
			}
			set
			{
				_CT2 = value;
			}
		}

		public virtual string CT3
		{
			get
			{
				return _CT3;
			}
			set
			{
				_CT3 = value;
			}
		}

		public virtual string CT4
		{
			get
			{
				return _CT4;
			}
			set
			{
				_CT4 = value;
			}
		}

		public virtual string CT5
		{
			get
			{
				return _CT5;
			}
			set
			{
				_CT5 = value;
			}
		}

		public virtual string CT6
		{
			get
			{
				return _CT6;
			}
			set
			{
				_CT6 = value;
			}
		}

		public virtual string CT7
		{
			get
			{
				return _CT7;
			}
			set
			{
				_CT7 = value;
			}
		}

		public virtual string CT8
		{
			get
			{
				return _CT8;
			}
			set
			{
				_CT8 = value;
			}
		}

		public virtual string CT9
		{
			get
			{
				return _CT9;
			}
			set
			{
				_CT9 = value;
			}
		}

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

		public virtual string CT12
		{
			get
			{
				return _CT12;
			}
			set
			{
				_CT12 = value;
			}
		}

		public virtual string CT13
		{
			get
			{
				return _CT13;
			}
			set
			{
				_CT13 = value;
			}
		}

		public virtual string CT14
		{
			get
			{
				return _CT14;
			}
			set
			{
				_CT14 = value;
			}
		}

		public virtual string CT15
		{
			get
			{
				return _CT15;
			}
			set
			{
				_CT15 = value;
			}
		}

		public virtual int Thang
		{
			get
			{
				return _Thang;
			}
			set
			{
				_Thang = value;
			}
		}

		public virtual int Nam
		{
			get
			{
				return _Nam;
			}
			set
			{
				_Nam = value;
			}
		}

		public virtual int Loai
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

		public virtual bool TrangThaiKy
		{
			get
			{
				return _TrangThaiKy;
			}
			set
			{
				_TrangThaiKy = value;
			}
		}

		/// <summary>
		/// A string path with no format check; a null, empty or relative value is stored as given.
		/// </summary>
		public virtual string DuongDan
		{
			get
			{
				return _DuongDan;
			}
			set
			{
				_DuongDan = value;
			}
		}

		public virtual bool TrangThaiGui
		{
			get
			{
				return _TrangThaiGui;
			}
			set
			{
				_TrangThaiGui = value;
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


		/// <summary>
		/// Columns the reply queries read and update: the notification and error of the send,
		/// and the callback that marks a transaction as answered.
		/// </summary>
		public virtual string SenderNotification { get; set; }
		/// <summary>
		/// These auto-properties behave like the explicit ones above but keep their values in
		/// hidden backing fields, which [Serializable] field-based serialization includes alongside
		/// the named private fields.
		/// </summary>
		public virtual string Code { get; set; }
		public virtual string ErrorDis { get; set; }
		public virtual string MesgID { get; set; }
		public virtual string CallBackId { get; set; }
		/// <summary>
		/// Unlike its string neighbours this one is an int, so it defaults to 0 rather than null.
		/// </summary>
		public virtual int DaLaTransMessIDSendStatus { get; set; }

        #endregion

	
    }
}
