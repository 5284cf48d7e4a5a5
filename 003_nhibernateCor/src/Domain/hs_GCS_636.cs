/*
 * Holds one record of values as plain mutable state: each private field is exposed through a
 * virtual get/set property that reads or writes it with no validation, conversion or side effects.
 * The type can be written and read by XmlSerializer and, through the Serializable attribute, by
 * field-based serializers. Virtual accessors let a runtime subclass override every property, so
 * callers should go through the properties rather than rely on field access. Apart from the active
 * flag, which starts true, every member keeps its type's default until set: zero for int, null for
 * strings and nullable ints.
 */
namespace nhibernateCor.Domain {
    using System;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor; none is declared, so the implicit
    /// default one serves and leaves every field at its default. The Serializable attribute lets
    /// field-based serializers copy private fields directly, including the hidden backing field of
    /// the auto-property at the end.
    /// </summary>
    [Serializable()]
    [XmlRoot("hs_GCS_636")]
    [XmlType("hs_GCS_636")]
    public class hs_GCS_636 {
        /// <summary>
        /// Hiding each backing field from the debugger leaves only the matching property visible,
        /// so a watch window lists each value once instead of twice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _idRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ma;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _maTinh_BV;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ma_BV;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _so;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _quyen;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _quyenStr;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _hoTenMe;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _namSinh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _diaChi;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _soCMND;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _danToc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _thoiGianSinh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _soConSinh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _hinhThucSinh;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _gioiTinhCon;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _canNangCon;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _tenConDuKien;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ghiChu;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _idC70A;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _idSort;
        
        /// <summary>
        /// Every accessor in the class follows this shape: the getter returns the field and the
        /// setter overwrites it, accepting any value, null included for strings and nullable ints,
        /// with no change tracking or notification.
        /// </summary>
        public virtual int ID {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        /// <summary>
        /// A plain int like ID, with no link to another instance enforced here; it stays 0 until a
        /// caller sets it.
        /// </summary>
        public virtual int IdRef {
            get {
                return this._idRef;
            }
            set {
                this._idRef = value;
            }
        }
        
        public virtual string Ma {
            get {
                return this._ma;
            }
            set {
                this._ma = value;
            }
        }
        
        public virtual string MaTinh_BV {
            get {
                return this._maTinh_BV;
            }
            set {
                this._maTinh_BV = value;
            }
        }
        
        public virtual string Ma_BV {
            get {
                return this._ma_BV;
            }
            set {
                this._ma_BV = value;
            }
        }
        
        public virtual string So {
            get {
                return this._so;
            }
            set {
                this._so = value;
            }
        }
        
        public virtual string Quyen {
            get {
                return this._quyen;
            }
            set {
                this._quyen = value;
            }
        }
        
        /// <summary>
        /// Quyen and QuyenStr are stored separately; setting one never updates the other, so a
        /// caller that needs them to agree must set both.
        /// </summary>
        public virtual string QuyenStr {
            get {
                return this._quyenStr;
            }
            set {
                this._quyenStr = value;
            }
        }
        
        public virtual string HoTenMe {
            get {
                return this._hoTenMe;
            }
            set {
                this._hoTenMe = value;
            }
        }
        
        /// <summary>
        /// Kept as a string, so no format or range is checked; any text, including empty or null,
        /// is stored unchanged.
        /// </summary>
        public virtual string NamSinh {
            get {
                return this._namSinh;
            }
            set {
                this._namSinh = value;
            }
        }
        
        public virtual string DiaChi {
            get {
                return this._diaChi;
            }
            set {
                this._diaChi = value;
            }
        }
        
        public virtual string SoCMND {
            get {
                return this._soCMND;
            }
            set {
                this._soCMND = value;
            }
        }
        
        public virtual string DanToc {
            get {
                return this._danToc;
            }
            set {
                this._danToc = value;
            }
        }
        
        /// <summary>
        /// Also a string, so nothing here parses or validates it; two values meaning the same
        /// moment can differ in text.
        /// </summary>
        public virtual string ThoiGianSinh {
            get {
                return this._thoiGianSinh;
            }
            set {
                this._thoiGianSinh = value;
            }
        }
        
        /// <summary>
        /// Null here means unset, while 0 is a distinct value that can be stored and read back.
        /// </summary>
        public virtual Nullable<int> SoConSinh {
            get {
                return this._soConSinh;
            }
            set {
                this._soConSinh = value;
            }
        }
        
        public virtual Nullable<int> HinhThucSinh {
            get {
                return this._hinhThucSinh;
            }
            set {
                this._hinhThucSinh = value;
            }
        }
        
        public virtual string GioiTinhCon {
            get {
                return this._gioiTinhCon;
            }
            set {
                this._gioiTinhCon = value;
            }
        }
        
        /// <summary>
        /// Nullable like SoConSinh, so a missing value reads as null rather than 0; negative
        /// numbers are not rejected.
        /// </summary>
        public virtual Nullable<int> CanNangCon {
            get {
                return this._canNangCon;
            }
            set {
                this._canNangCon = value;
            }
        }
        
        public virtual string TenConDuKien {
            get {
                return this._tenConDuKien;
            }
            set {
                this._tenConDuKien = value;
            }
        }
        
        public virtual string GhiChu {
            get {
                return this._ghiChu;
            }
            set {
                this._ghiChu = value;
            }
        }
        
        /// <summary>
        /// Unlike ID and IdRef this identifier is a string, so it is null rather than 0 when unset.
        /// </summary>
        public virtual string IdC70A {
            get {
                return this._idC70A;
            }
            set {
                this._idC70A = value;
            }
        }
        
        /// <summary>
        /// Defaults to 0 like the other int members; nothing in the class keeps it unique among
        /// instances.
        /// </summary>
        public virtual int IdSort {
            get {
                return this._idSort;
            }
            set {
                this._idSort = value;
            }
        }
		/// <summary>
		/// True for a live row; cleared when the rows of a declaration are replaced.
		/// </summary>
		public virtual bool _Active { get; set; } = true;
    }
}
