/*
 * Holds one record's values as plain fields behind public read/write properties, with no logic,
 * validation or relations between them. Three values are ints (ID, IdRef, IdSort) and the rest are
 * strings stored exactly as given, so any parsing or formatting is left to callers. The class can
 * be written out by the XML serializer under the root and type name hs_GDYK_636, and by runtime
 * serialization, which reads the private fields. Each property is virtual, and each one except
 * _Active has accessors marked not to be inlined. No call order is needed: a new instance has
 * zeros, null strings and _Active true.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
namespace nhibernateCor.Domain
{
    /// <summary>
    /// Represents a hs_GDYK_636.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("hs_GDYK_636")]
    [System.Xml.Serialization.XmlType("hs_GDYK_636")]
    public class hs_GDYK_636 
    {
        /// <summary>
        /// Hiding every backing field from the debugger's variable windows leaves only the
        /// properties listed there, so each value shows once; this has no effect at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _id;
        /// <summary>
        /// A plain int with no link to any other record's ID enforced here; like the other int
        /// fields it starts at 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _idRef;
        /// <summary>
        /// The string fields start as null and accept any value, empty or null included, since no
        /// setter checks its input.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ma;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soGDYK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hdGDYK;
        /// <summary>
        /// Held as text like every other non-int field; nothing in this class parses or checks it,
        /// so its format is whatever the caller supplied.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ngayGDYK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _hoTen;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ngaySinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _diaChi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soCMND;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soSoBHXH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _nguoiDeNghi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ngayVanBan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soVanBan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _khamGiamDinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _benhCanGiamDinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _dangHuongCheDo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ketLuanGiamDinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tyLeSuyGiam;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ghiChu;
        /// <summary>
        /// Although its name matches the int ID fields, this one is a string, so comparing or
        /// sorting by it works on text, not numbers: with an ordinal comparison "10" sorts before
        /// "9".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _idC70A;
        /// <summary>
        /// Defaults to 0; this class applies no ordering itself, so any sort by this value happens
        /// in the code that reads the instances.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _idSort;
        /// <summary>
        /// The XML serializer writes this and the other public read/write properties as elements
        /// named after them, not the private fields; virtual lets a subclass replace the get and
        /// set.
        /// </summary>
        public virtual int ID
        {
            // NoInlining keeps the getter a real call, so it shows up in stack traces and stays
            // visible to profilers or hooks placed on the method.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._id = value; }
        }
        public virtual int IdRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._idRef; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._idRef = value; }
        }
        /// <summary>
        /// Like every string property, the setter stores the reference as given, so assigning null
        /// makes the getter return null and the XML serializer omits the element.
        /// </summary>
        public virtual string Ma
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ma; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ma = value; }
        }
        public virtual string SoGDYK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._soGDYK; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._soGDYK = value; }
        }
        public virtual string HDGDYK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._hdGDYK; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._hdGDYK = value; }
        }
        public virtual string NgayGDYK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ngayGDYK; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ngayGDYK = value; }
        }
        public virtual string HoTen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._hoTen; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._hoTen = value; }
        }
        public virtual string NgaySinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ngaySinh; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ngaySinh = value; }
        }
        public virtual string DiaChi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._diaChi; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._diaChi = value; }
        }
        /// <summary>
        /// Values pass through unchanged; trimming, length limits or uniqueness, if wanted, must be
        /// handled by callers.
        /// </summary>
        public virtual string SoCMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._soCMND; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._soCMND = value; }
        }
        public virtual string SoSoBHXH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._soSoBHXH; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._soSoBHXH = value; }
        }
        public virtual string NguoiDeNghi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._nguoiDeNghi; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._nguoiDeNghi = value; }
        }
        public virtual string NgayVanBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ngayVanBan; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ngayVanBan = value; }
        }
        public virtual string SoVanBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._soVanBan; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._soVanBan = value; }
        }
        public virtual string KhamGiamDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._khamGiamDinh; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._khamGiamDinh = value; }
        }
        public virtual string BenhCanGiamDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._benhCanGiamDinh; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._benhCanGiamDinh = value; }
        }
        public virtual string DangHuongCheDo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._dangHuongCheDo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._dangHuongCheDo = value; }
        }
        public virtual string KetLuanGiamDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ketLuanGiamDinh; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ketLuanGiamDinh = value; }
        }
        public virtual string TyLeSuyGiam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._tyLeSuyGiam; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._tyLeSuyGiam = value; }
        }
        public virtual string GhiChu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._ghiChu; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._ghiChu = value; }
        }
        public virtual string IdC70A
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._idC70A; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._idC70A = value; }
        }
        /// <summary>
        /// Ints cannot be null, so this and the other int properties are always serialized, writing
        /// 0 when never set.
        /// </summary>
        public virtual int IdSort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._idSort; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._idSort = value; }
        }
        /// <summary>
        /// The empty public constructor is what the XML serializer needs to create instances when
        /// reading; it leaves every field at its default, and the _Active initializer still sets
        /// that property to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_GDYK_636()
        {
        }
		/// <summary>
		/// True for a live row; cleared when the rows of a declaration are replaced.
		/// </summary>
		public virtual bool _Active { get; set; } = true;
    }
}
