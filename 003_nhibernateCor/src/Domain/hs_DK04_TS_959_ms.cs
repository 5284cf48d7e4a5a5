/*
 * Holds the same ten fields with the same types as hs_DK04_HSSV12_959_ms, but under its own class
 * and XML names, so the two are mapped and serialized as separate types. Every property is virtual
 * and passes its value straight to a private field with no validation or conversion. The empty
 * constructor leaves the int fields at 0 and the strings null until they are assigned.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using NHibernate;
    using NHibernate.Type;

    /// <summary>
    /// The XmlType and XmlRoot text decides the element name in serialized XML, which is how this
    /// type's XML is told apart from the identically shaped class.
    /// </summary>
    [Serializable]
    [XmlType("hs_DK04_TS_959_ms")]
    [XmlRootAttribute("hs_DK04_TS_959_ms")]
    public class hs_DK04_TS_959_ms
    {
        /// <summary>
        /// ID defaults to 0, so an instance that has not been stored yet reports 0, not null.
        /// </summary>
        private int _ID;
        private int _IdRef;
        private string _Dot;
        private string _DoiTuongThamGia;
        /// <summary>
        /// Thang, Nam and the two money or ratio strings accept any text, including empty or
        /// non-numeric values, so callers parse them when they need numbers.
        /// </summary>
        private string _Thang;
        private string _Nam;
        /// <summary>
        /// TongHSSV and HSSVDaCoTheBHYT are stored independently; a total of 4 with 6 in the second
        /// count is accepted as it is.
        /// </summary>
        private int _TongHSSV;
        private int _HSSVDaCoTheBHYT;
        private string _TongTienPhaiThu;
        private string _TyLeNSNNHoTro;
        

        
        /// <summary>
        /// Virtual members let NHibernate's runtime proxies override them; a non-virtual public
        /// member makes proxy generation fail when the class is lazily loaded.
        /// </summary>
        public virtual string Nam
        {
            // NoInlining keeps the JIT from inlining the getter, so the call stays a separate
            // frame in stack traces and profiles.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Nam;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Nam = value;
            }
        }       
        
        
        public virtual int TongHSSV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TongHSSV;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TongHSSV = value;
            }
        }       
        
        
        public virtual int ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ID;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ID = value;
            }
        }       
        
        
        public virtual int IdRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IdRef;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._IdRef = value;
            }
        }       
        
        
        public virtual string Dot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Dot;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Dot = value;
            }
        }       
        
        
        public virtual string DoiTuongThamGia
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DoiTuongThamGia;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DoiTuongThamGia = value;
            }
        }       
        
        
        public virtual string Thang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Thang;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Thang = value;
            }
        }       
        
        
        public virtual int HSSVDaCoTheBHYT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HSSVDaCoTheBHYT;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HSSVDaCoTheBHYT = value;
            }
        }       
        
        
        public virtual string TongTienPhaiThu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TongTienPhaiThu;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TongTienPhaiThu = value;
            }
        }       
        
        
        public virtual string TyLeNSNNHoTro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TyLeNSNNHoTro;
            }
    
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TyLeNSNNHoTro = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer and NHibernate create instances through this public parameterless
        /// constructor, so it must stay public and take no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_DK04_TS_959_ms()
        {
        }
    }
}
