/*
 * A plain data holder whose twenty fields each sit behind a public virtual property that only
 * stores or returns the value, with no checks or conversions. The XML attributes and the public
 * parameterless constructor let XmlSerializer read and write instances, and `[Serializable]`
 * allows binary-style serialization. Because every property is virtual, a runtime-generated
 * subclass can override them to intercept access. Instances carry no shared or static state, and
 * properties may be set in any order.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain
{
    /// <summary>
    /// `[Serializable]` makes every private backing field below part of the serialized state.
    /// `XmlType` and `XmlRoot` fix the XML element name to the class name, so renaming the class
    /// would not change existing XML.
    /// </summary>
    [Serializable]
    [XmlType("hs_TK03TS_959_dt")]
    [XmlRoot("hs_TK03TS_959_dt")]
    public class hs_TK03TS_959_dt
    {
        /// <summary>
        /// ID
        /// </summary>      
        private int _ID;
        /// <summary>
        /// ID
        /// </summary>          
        public virtual int ID
        {
            // Returns the key field directly, so an unset instance reports 0.
            get
            {
                return _ID;
            }
            // Any int is accepted, including 0 and negatives; nothing checks for uniqueness here.
            set
            {               
                // Writing through the backing field means a subclass that overrides `ID` sees the
                // same storage only if it calls the base accessor.
                this._ID = value;
            }
        }
        /// <summary>
        /// IDRef
        /// </summary> 
        private int _IdRef;
        /// <summary>
        /// IdRef
        /// </summary>         
        public virtual int IdRef
        {
            // `IdRef` is a non-nullable int, so an absent reference reads as 0 rather than null,
            // and serialized XML always contains a value for it.
            get
            {
                return _IdRef;
            }
            set
            {                
                // Stored as given; 0 cannot be told apart from "not set" once assigned.
                this._IdRef = value;
            }
        }
        /// <summary>
        /// SoDinhDanh
        /// </summary>
        private string _SoDinhDanh;
        /// <summary>
        /// SoDinhDanh
        /// </summary>          
        public virtual string SoDinhDanh
        {
            get
            {
                return _SoDinhDanh;
            }
            set
            {               
                // String properties accept null, empty or any length. XmlSerializer omits an
                // element for a null string, so a round trip keeps null as null.
                this._SoDinhDanh = value;
            }
        }
        /// <summary>
        /// TenDonViTV
        /// </summary>
        private string _TenDonViTV;
        /// <summary>
        /// TenDonViTV
        /// </summary>          
        public virtual string TenDonViTV
        {
            get
            {
                return _TenDonViTV;
            }
            set
            {
                // Assigns without `this.`, which has the same effect as the other setters because
                // the field name is unambiguous.
                _TenDonViTV = value;
            }
        }
        /// <summary>
        /// TenDonViTA
        /// </summary>
        private string _TenDonViTA;
        /// <summary>
        /// TenDonViTA
        /// </summary>          
        public virtual string TenDonViTA
        {
            get
            {
                return _TenDonViTA;
            }
            set
            {
                this._TenDonViTA = value;
            }
        }
        /// <summary>
        /// MaSoThue
        /// </summary>
        private string _MaSoThue;
        /// <summary>
        /// MaSoThue
        /// </summary>          
        public virtual string MaSoThue
        {
            get
            {
                return _MaSoThue;
            }
            set
            {              
                // No trimming or format check is done, so a value such as " 0101 " is kept with
                // its spaces.
                this._MaSoThue = value;
            }
        }
        /// <summary>
        /// DiaChi
        /// </summary>
        private string _DiaChi;
        /// <summary>
        /// DiaChi
        /// </summary>          
        public virtual string DiaChi
        {
            get
            {
                return _DiaChi;
            }
            set
            {                
                this._DiaChi = value;
            }
        }
        /// <summary>
        /// LoaiHinhDonVi
        /// </summary>
        private string _LoaiHinhDonVi;
        /// <summary>
        /// LoaiHinhDonVi
        /// </summary>          
        public virtual string LoaiHinhDonVi
        {
            get
            {
                return _LoaiHinhDonVi;
            }
            set
            {
                this._LoaiHinhDonVi = value;
            }
        }
        /// <summary>
        /// DienThoai
        /// </summary>
        private string _DienThoai;
        /// <summary>
        /// DienThoai
        /// </summary>          
        public virtual string DienThoai
        {
            get
            {
                return _DienThoai;
            }
            set
            {              
                this._DienThoai = value;
            }
        }
        /// <summary>
        /// Email
        /// </summary>
        private string _Email;
        /// <summary>
        /// Email
        /// </summary>          
        public virtual string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this._Email = value;
            }
        }
        /// <summary>
        /// SoQuyetDinh
        /// </summary>
        private string _SoQuyetDinh;
        /// <summary>
        /// SoQuyetDinh
        /// </summary>          
        public virtual string SoQuyetDinh
        {
            get
            {
                return _SoQuyetDinh;
            }
            set
            {
                this._SoQuyetDinh = value;
            }
        }
        /// <summary>
        /// NoiCapQD
        /// </summary>
        private string _NoiCapQD;
        /// <summary>
        /// NoiCapQD
        /// </summary>          
        public virtual string NoiCapQD
        {
            get
            {
                return _NoiCapQD;
            }
            set
            {
                this._NoiCapQD = value;
            }
        }
        /// <summary>
        /// HoTen
        /// </summary> 
        private string _HoTen;
        /// <summary>
        /// HoTen
        /// </summary>         
        public virtual string HoTen
        {
            get
            {
                return _HoTen;
            }
            set
            {
                this._HoTen = value;
            }
        }
        /// <summary>
        /// NgaySinh
        /// </summary>
        private string _NgaySinh;
        /// <summary>
        /// NgaySinh
        /// </summary>          
        public virtual string NgaySinh
        {
            // `NgaySinh` is held as a string, so no date parsing happens here. Any text is stored,
            // and callers must parse and format it themselves.
            get
            {
                return _NgaySinh;
            }
            set
            {
                this._NgaySinh = value;
            }
        }
        /// <summary>
        /// GioiTinh
        /// </summary>
        private string _GioiTinh;
        /// <summary>
        /// GioiTinh
        /// </summary>          
        public virtual string GioiTinh
        {
            get
            {
                return _GioiTinh;
            }
            set
            {
                this._GioiTinh = value;
            }
        }
        /// <summary>
        /// QuocTich
        /// </summary>
        private string _QuocTich;
        /// <summary>
        /// QuocTich
        /// </summary>          
        public virtual string QuocTich
        {
            get
            {
                return _QuocTich;
            }
            set
            {
                // Returns whatever was last assigned, or null if the property was never set or the
                // XML had no matching element.
                this._QuocTich = value;
            }
        }
        /// <summary>
        /// CMND
        /// </summary>
        private string _CMND;
        /// <summary>
        /// CMND
        /// </summary>          
        public virtual string CMND
        {
            get
            {
                return _CMND;
            }
            set
            {
                this._CMND = value;
            }
        }
        /// <summary>
        /// PhuongThuc
        /// </summary>
        private string _PhuongThuc;
        /// <summary>
        /// PhuongThuc
        /// </summary>          
        public virtual string PhuongThuc
        {
            get
            {
                return _PhuongThuc;
            }
            set
            {
                // `PhuongThuc` is a string here, so any text, including numeric text like "3", is
                // stored without conversion.
                this._PhuongThuc = value;
            }
        }
        /// <summary>
        /// Noidung
        /// </summary>
        private string _Noidung;
        /// <summary>
        /// Noidung
        /// </summary>          
        public virtual string Noidung
        {
            get
            {
                return _Noidung;
            }
            set
            {
                this._Noidung = value;
            }
        }
        /// <summary>
        /// TaiLieu
        /// </summary>
        private string _TaiLieu;
        /// <summary>
        /// TaiLieu
        /// </summary>          
        public virtual string TaiLieu
        {
            get
            {
                return _TaiLieu;
            }
            set
            {
                // The last property; like the others it simply replaces the field value, so
                // assigning twice keeps only the second value.
                this._TaiLieu = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances before
        /// filling properties, and a proxy subclass needs it as well. It leaves all strings null
        /// and both ints at 0.
        /// </summary>
        public hs_TK03TS_959_dt()
        {
        }

    }
}
