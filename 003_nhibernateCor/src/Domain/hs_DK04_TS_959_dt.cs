/*
 * Holds one detail record as twenty explicit fields (two ints, the rest strings) plus an
 * auto-implemented idns property, shaped for NHibernate persistence and XML serialization. Every
 * hand-written property is virtual and forwards straight to its backing field, and those fields
 * are hidden from the debugger, so inspecting an instance shows the properties only. Nothing is
 * validated or converted: values that look numeric are kept as the text that was assigned, and
 * null or empty strings pass through unchanged. A new instance has 0 in ID, IdRef and idns and
 * null in every string until it is filled.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using NHibernate;
    using NHibernate.Type;

    /// <summary>
    /// Serializable allows runtime serializers to copy the private fields; XmlType and XmlRoot fix
    /// the XML element name to this exact text regardless of the class's namespace or later
    /// renames.
    /// </summary>
    [global::System.Serializable]
    [XmlType("hs_DK04_TS_959_dt")]
    [XmlRootAttribute("hs_DK04_TS_959_dt")]
    public class hs_DK04_TS_959_dt
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field in debugger views, so the same value
        /// does not show twice next to its property; it has no effect on serialization or mapping.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ID;

        /// <summary>
        /// IdRef is an int, so an instance that was never linked reports 0, and 0 cannot be told
        /// apart from a real reference of 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IdRef;

        /// <summary>
        /// All personal and descriptive values are plain strings with no length or format limit
        /// here; any limit comes only from the mapped column.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HoTen;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SoDinhDanh;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NgaySinh;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GioiTinh;

        /// <summary>
        /// SoThangDong is kept as text, so "03" and "3" are different stored values and summing
        /// them needs parsing first.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SoThangDong;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DiaChi;

        /// <summary>
        /// SoTienDong is a string as well, so amounts such as "1.000" or "1,000" are kept exactly
        /// as entered, and how they are interpreted is left to whoever reads them.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SoTienDong;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaTinhKCB;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaBenhVienKCB;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GhiChu;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PhuongAn;

        /// <summary>
        /// CMT and SoDinhDanh are independent fields; the class does not check that they agree or
        /// that either one is filled.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CMT;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaLop;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TenLop;

        /// <summary>
        /// GiaTriSDTuThang is free text, and nothing compares it with other fields or checks that
        /// it parses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GiaTriSDTuThang;

        /// <summary>
        /// STT and STTHSSVTheoLop are strings, so ordering by them compares text: "10" sorts before
        /// "9". Convert them to numbers first wherever row order matters.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _STT;

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _STTHSSVTheoLop;

        /// <summary>
        /// This is the last explicit backing field; the idns property below uses a
        /// compiler-generated field that carries no DebuggerBrowsable attribute.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _STLT;
        /// <summary>
        /// Properties are virtual because NHibernate proxies override them; a non-virtual public
        /// member makes proxy generation fail when the class is lazily loaded.
        /// </summary>
        public virtual int ID
        {
            // NoInlining keeps the JIT from inlining the accessor, so each get and set remains its
            // own call in stack traces and profiles.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ID;
            }
            // The setter stores the value as it is with no range check, so negative IDs are
            // accepted.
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
        
        
        /// <summary>
        /// As with every string property here, assigning null clears the value, and reading an
        /// unset property returns null, not an empty string.
        /// </summary>
        public virtual string HoTen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HoTen;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HoTen = value;
            }
        }
        
        
        public virtual string SoDinhDanh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SoDinhDanh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SoDinhDanh = value;
            }
        }
        
        
        public virtual string NgaySinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NgaySinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NgaySinh = value;
            }
        }
        
        
        public virtual string GioiTinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GioiTinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._GioiTinh = value;
            }
        }
        
        
        public virtual string SoThangDong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SoThangDong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SoThangDong = value;
            }
        }
        
        
        public virtual string DiaChi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DiaChi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DiaChi = value;
            }
        }
        
        
        /// <summary>
        /// Because the property exposes a string, XmlSerializer writes the amount as text without
        /// any numeric formatting.
        /// </summary>
        public virtual string SoTienDong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SoTienDong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SoTienDong = value;
            }
        }
        
        
        public virtual string MaTinhKCB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinhKCB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinhKCB = value;
            }
        }
        
        
        public virtual string MaBenhVienKCB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaBenhVienKCB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaBenhVienKCB = value;
            }
        }
        
        
        public virtual string GhiChu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GhiChu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._GhiChu = value;
            }
        }
        
        
        public virtual string PhuongAn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuongAn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuongAn = value;
            }
        }
        
        
        /// <summary>
        /// CMT goes through the same plain get and set as the other strings; nothing trims or
        /// normalises its value.
        /// </summary>
        public virtual string CMT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CMT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CMT = value;
            }
        }
        
        
        public virtual string MaLop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaLop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaLop = value;
            }
        }
        
        
        public virtual string TenLop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TenLop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TenLop = value;
            }
        }
        
        
        public virtual string GiaTriSDTuThang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GiaTriSDTuThang;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._GiaTriSDTuThang = value;
            }
        }
        
        
        public virtual string STT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._STT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._STT = value;
            }
        }
        
        
        public virtual string STTHSSVTheoLop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._STTHSSVTheoLop;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._STTHSSVTheoLop = value;
            }
        }
        
        
        /// <summary>
        /// STLT is a separate string from STT, and the class keeps no relation between the two.
        /// </summary>
        public virtual string STLT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._STLT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._STLT = value;
            }
        }
        
        
        /// <summary>
        /// idns is an auto-property, so unlike the other properties its accessors carry no
        /// NoInlining attribute; it is still virtual and public read/write, so NHibernate proxies
        /// can override it and XmlSerializer includes it in the XML.
        /// </summary>
        public virtual int idns { get; set; }

        /// <summary>
        /// A public parameterless constructor is required by XmlSerializer and used by NHibernate
        /// to create instances before properties are set; it leaves every field at its default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_DK04_TS_959_dt()
        {
        }
    }
}
