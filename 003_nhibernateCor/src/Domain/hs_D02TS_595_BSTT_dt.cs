/*
 * Holds one detail row of this record type and adds read-only properties that turn stored codes
 * into display text. Every stored value, including NgaySinh, is a plain string. NgaySinhFormatDate
 * parses NgaySinh and uses CCNS to choose how much of the date to show. CCNS_X, GioiTinh_X and
 * DanToc_00 each map a single field to a marker or a prefixed code. The derived properties have no
 * setters or backing fields, so they are recomputed on every read.
 */
namespace nhibernateCor.Domain
{    
    using System;    
    
    using System.Xml.Serialization;
        
    
    [XmlRoot("hs_D02TS_595_BSTT_dt")]
    [XmlType("hs_D02TS_595_BSTT_dt")]
    [Serializable]
    public class hs_D02TS_595_BSTT_dt
    {
        
        private int _Id;
        
        /// <summary>
        /// Nullable, unlike Id, so a row may exist without a parent reference.
        /// Ihs_D02TS_595_BSTT_dtService queries and deletes rows by this value.
        /// </summary>
        private System.Nullable<int> _IdRef;
        
        private string _HoTen;
        
        private string _MaSoBHXH;
        
        private string _ChucVu;

        /// <summary>
        /// Stored as text and parsed only when NgaySinhFormatDate is read, so an unreadable value
        /// is accepted here and fails later.
        /// </summary>
        private string _NgaySinh;
        
        /// <summary>
        /// Selects the output form of NgaySinhFormatDate ("N", "T" or anything else) and drives
        /// CCNS_X.
        /// </summary>
        private string _CCNS;
        
        private string _GioiTinh;
       
        private string _SDT;
        
        private string _CMND;
        
        private string _QuocGia;
        
        private string _DanToc;
        
        /// <summary>
        /// The _KS and _HS groups are parallel sets of three code strings; only the _HS set has an
        /// address field, DiaChi_HS.
        /// </summary>
        private string _MaTinh_KS;
        
        private string _MaHuyen_KS;
        
        private string _MaXa_KS;
       
        private string _MaTinh_HS;
        
        private string _MaHuyen_HS;
        
        private string _MaXa_HS;
       
        private string _DiaChi_HS;

        private string _GhiChu;

        
        public virtual int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this._Id = value;
            }
        }

        public virtual System.Nullable<int> IdRef
        {
            get
            {
                return this._IdRef;
            }
            set
            {
                this._IdRef = value;
            }
        }

        public virtual string HoTen
        {
            get
            {
                return this._HoTen;
            }
            set
            {
                this._HoTen = value;
            }
        }
        
        public virtual string MaSoBHXH
        {
            get
            {
                return this._MaSoBHXH;
            }
            set
            {
                this._MaSoBHXH = value;
            }
        }
        
        public virtual string ChucVu
        {
            get
            {
                return this._ChucVu;
            }
            set
            {
                this._ChucVu = value;
            }
        }
        
        public virtual string NgaySinh
        {
            get
            {
                return this._NgaySinh;
            }
            set
            {
                this._NgaySinh = value;
            }
        }
        
        public virtual string CCNS
        {
            get
            {
                return this._CCNS;
            }
            set
            {
                this._CCNS = value;
            }
        }
        
        public virtual string GioiTinh
        {
            get
            {
                return this._GioiTinh;
            }
            set
            {
                this._GioiTinh = value;
            }
        }
        
        public virtual string SDT
        {
            get
            {
                return this._SDT;
            }
            set
            {
                this._SDT = value;
            }
        }
        
        public virtual string CMND
        {
            get
            {
                return this._CMND;
            }
            set
            {
                this._CMND = value;
            }
        }
        
        public virtual string QuocGia
        {
            get
            {
                return this._QuocGia;
            }
            set
            {
                this._QuocGia = value;
            }
        }
        
        public virtual string DanToc
        {
            get
            {
                return this._DanToc;
            }
            set
            {
                this._DanToc = value;
            }
        }
        
        public virtual string MaTinh_KS
        {
            get
            {
                return this._MaTinh_KS;
            }
            set
            {
                this._MaTinh_KS = value;
            }
        }
        
        public virtual string MaHuyen_KS
        {
            get
            {
                return this._MaHuyen_KS;
            }
            set
            {
                this._MaHuyen_KS = value;
            }
        }
        
        public virtual string MaXa_KS
        {
            get
            {
                return this._MaXa_KS;
            }
            set
            {
                this._MaXa_KS = value;
            }
        }
        
        public virtual string MaTinh_HS
        {
            get
            {
                return this._MaTinh_HS;
            }
            set
            {
                this._MaTinh_HS = value;
            }
        }
        
        public virtual string MaHuyen_HS
        {
            get
            {
                return this._MaHuyen_HS;
            }
            set
            {
                this._MaHuyen_HS = value;
            }
        }
        
        public virtual string MaXa_HS
        {
            get
            {
                return this._MaXa_HS;
            }
            set
            {
                this._MaXa_HS = value;
            }
        }
        
        public virtual string DiaChi_HS
        {
            get
            {
                return this._DiaChi_HS;
            }
            set
            {
                this._DiaChi_HS = value;
            }
        }
        
        public virtual string GhiChu
        {
            get
            {
                return this._GhiChu;
            }
            set
            {
                this._GhiChu = value;
            }
        }

        public virtual string NgaySinhFormatDate {
     
            get
            {
                // A null or empty NgaySinh returns an empty string before any parsing is
                // attempted.
                if (NgaySinh == null || NgaySinh.Length == 0)
                {
                    return "";
                }
                else
                {
                    string strValue = "";
                    // DateTime.Parse uses the current culture and throws FormatException for text
                    // it cannot read, so a bad NgaySinh makes this getter throw instead of
                    // returning empty.
                    DateTime? value = string.IsNullOrEmpty(NgaySinh) ? (DateTime?)null : DateTime.Parse(NgaySinh.ToString());

                    if (value != null)
                    {
                        // Example with NgaySinh "1990-05-07": CCNS "N" gives "1990"; "T" gives
                        // "5/1990", with the month not zero-padded; any other CCNS, including
                        // null, gives "07/05/1990".
                        if (CCNS == "N")
                            strValue = string.Format("{0}", value.Value.Year);
                        else if(CCNS == "T")
                            strValue = string.Format("{0}/{1}", value.Value.Month, value.Value.Year);
                        else
                        {
                            // In a custom format string, '/' is replaced by the current culture's
                            // date separator, so the output can differ between cultures.
                            strValue = value.Value.ToString("dd/MM/yyyy");
                        }
                    }
                    return strValue;
                }
            } 
        }
         
        public virtual string CCNS_X
        {

            get
            {
                // Returns "X" for any non-empty CCNS except "C"; null, empty and "C" give an empty
                // string. The comparison is case-sensitive, so "c" gives "X".
                return !string.IsNullOrEmpty(CCNS) && CCNS != "C" ? "X" : string.Empty;
            }
        }

        public virtual string GioiTinh_X
        {

            get
            {
                // Applies the same rule as CCNS_X to GioiTinh: "X" unless the value is empty or
                // exactly "C".
                return !string.IsNullOrEmpty(GioiTinh) && GioiTinh != "C" ? "X" : string.Empty;
            }
        }

        public virtual string DanToc_00
        {

            get
            {
                int _dantoc;
                // int.TryParse accepts surrounding whitespace and a leading sign, so " 7" parses
                // as 7; non-numeric text such as "abc" falls through to an empty string.
                if (!string.IsNullOrEmpty(DanToc) && int.TryParse(DanToc, out _dantoc))
                {
                    // Always prefixes exactly two zeros instead of padding to a width: 5 gives
                    // "005", 12 gives "0012" and -3 gives "00-3". Leading zeros in the input are
                    // lost in parsing, so "05" also gives "005".
                    return string.Format("00{0}", _dantoc);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances.
        /// </summary>
        public hs_D02TS_595_BSTT_dt()
        {

        }
		/// <summary>
		/// 1 marks a row deleted by the service; deletes only set it.
		/// </summary>
		public virtual int IsDel { get; set; }
    }
}
