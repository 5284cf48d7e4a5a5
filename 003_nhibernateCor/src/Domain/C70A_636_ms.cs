/*
 * Defines C70A_636_ms, a plain record type that only holds values: fifteen private fields, each
 * exposed through a virtual read/write property with no validation or logic. Instances are made
 * with the empty public constructor and filled through the setters. Nothing in the type links the
 * fields or requires an order of calls. Attributes prepare it for both runtime serialization and
 * XmlSerializer, which writes it under the element name C70A_636_ms.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// Serializable lets runtime formatters copy the private fields directly. XmlRoot and XmlType
    /// fix the XML element and type name to C70A_636_ms, whatever namespace the class sits in.
    /// </summary>
    [Serializable]
    [XmlRoot("C70A_636_ms")]
    [XmlType("C70A_636_ms")]
    public class C70A_636_ms
    {
        /// <summary>
        /// Each backing field is hidden from debugger variable windows, so a watch on an instance
        /// shows only the matching properties, which return the same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? idRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dot;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string thang;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string nam;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string maDonVi;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soDienThoai;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soTaiKhoan;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string moTai;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string chiNhanh;

        /// <summary>
        /// These int fields start at 0 on a new instance, while the string fields above start as
        /// null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int od;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ts;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int idC70A;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string coDinhKem;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild an instance, and every
        /// field keeps its default until the setters run. NoInlining, here and on every accessor,
        /// keeps each call as a real method call rather than letting the JIT inline it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public C70A_636_ms()
        {
        }

        /// <summary>
        /// Every property is virtual, so a derived type can override any accessor. ID and the other
        /// int properties cannot hold null.
        /// </summary>
        public virtual int ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => id;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => id = value;
        }

        /// <summary>
        /// IdRef is the only nullable numeric property, so unlike ID or IdC70A it can tell null
        /// apart from 0.
        /// </summary>
        public virtual int? IdRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => idRef;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => idRef = value;
        }

        /// <summary>
        /// String properties accept null and empty values alike. By default XmlSerializer leaves a
        /// property out of the output when it is null.
        /// </summary>
        public virtual string Dot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => dot;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => dot = value;
        }

        public virtual string Thang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => thang;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => thang = value;
        }

        public virtual string Nam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nam;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => nam = value;
        }

        public virtual string MaDonVi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => maDonVi;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => maDonVi = value;
        }

        public virtual string SoDienThoai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => soDienThoai;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => soDienThoai = value;
        }

        public virtual string SoTaiKhoan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => soTaiKhoan;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => soTaiKhoan = value;
        }

        public virtual string MoTai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => moTai;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => moTai = value;
        }

        public virtual string ChiNhanh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => chiNhanh;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => chiNhanh = value;
        }

        /// <summary>
        /// OD, TS and DS are plain ints with no range check, so any value, including a negative
        /// one, is stored as given.
        /// </summary>
        public virtual int OD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => od;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => od = value;
        }

        public virtual int TS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ts;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => ts = value;
        }

        public virtual int DS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ds;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => ds = value;
        }

        /// <summary>
        /// IdC70A is a non-nullable int, so an instance where it was never set reads back 0 rather
        /// than null.
        /// </summary>
        public virtual int IdC70A
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => idC70A;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => idC70A = value;
        }

        /// <summary>
        /// CoDinhKem, like every string property here, is stored as given, with no trimming or
        /// validation.
        /// </summary>
        public virtual string CoDinhKem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => coDinhKem;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => coDinhKem = value;
        }
    }
}
