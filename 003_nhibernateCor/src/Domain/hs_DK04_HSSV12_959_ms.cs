/*
 * Holds one flat record of ten values in a mutable class that NHibernate and XmlSerializer can
 * both work with. Each public property is virtual and reads or writes one private field directly,
 * with no checks, conversion or side effects, so what a caller sets is exactly what is read back,
 * persisted or written to XML. The constructor does nothing, so int fields start at 0 and string
 * fields at null until a caller or the persistence layer fills them.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using NHibernate;
    using NHibernate.Type;

    /// <summary>
    /// Serializable lets runtime serializers copy the private fields; XmlType and XmlRoot pin the
    /// XML element name to this exact text, so renaming the class leaves the XML shape unchanged.
    /// </summary>
    [Serializable]
    [XmlType("hs_DK04_HSSV12_959_ms")]
    [XmlRootAttribute("hs_DK04_HSSV12_959_ms")]
    public class hs_DK04_HSSV12_959_ms
    {
        /// <summary>
        /// ID and IdRef are plain ints, so a new instance reports 0 for both, and code that checks
        /// whether a record has been stored cannot tell 0 from unset.
        /// </summary>
        private int _ID;
        private int _IdRef;
        private string _Dot;
        private string _DoiTuongThamGia;
        /// <summary>
        /// Thang and Nam are strings, so no format or range is enforced here; "13" or an empty
        /// string is stored as given, and any arithmetic on them needs parsing by the caller.
        /// </summary>
        private string _Thang;
        private string _Nam;
        /// <summary>
        /// No rule ties the two counts together: setting TongHSSV to 5 and HSSVDaCoTheBHYT to 7 is
        /// accepted without complaint.
        /// </summary>
        private int _TongHSSV;
        private int _HSSVDaCoTheBHYT;
        private string _TongTienPhaiThu;
        private string _TyLeNSNNHoTro;
        

        
        /// <summary>
        /// Properties are virtual because NHibernate proxies override them; a non-virtual public
        /// member makes proxy generation fail when the class is lazily loaded.
        /// </summary>
        public virtual string Nam
        {
            // NoInlining stops the JIT from inlining this accessor, so each read and write stays a
            // separate call in stack traces and profilers.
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
        /// XmlSerializer and NHibernate both create instances through a public parameterless
        /// constructor before assigning properties, so removing it breaks deserialization and
        /// loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_DK04_HSSV12_959_ms()
        {
        }
    }
}
