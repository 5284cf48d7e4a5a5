/*
 * Stores one record of text and integer values in a mutable object that only stores and returns
 * them. Each public virtual property reads and writes one private field unchanged, with no checks,
 * so null, empty or malformed text is kept as given. XML serialization uses the public property
 * names, and in several places these differ from the field names. Runtime serialization, enabled
 * by Serializable, uses the private fields instead. The three integer fields default to 0 on a new
 * instance.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// The explicit XmlType and XmlRoot names equal the class name, which keeps the XML name stable
    /// if the class is renamed.
    /// </summary>
    [XmlType("hs_NNC_636"), XmlRoot("hs_NNC_636"), Serializable]
    public class hs_NNC_636
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;

        /// <summary>
        /// This is a plain int, unlike the nullable IdRef in the other record type, so it can never
        /// be empty. An unassigned value reads as 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int idRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ma;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string noiCapTrichLuc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soTrichLuc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tenChaNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soCmndChaNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tenMeNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soCmndMeNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tenConNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngaySinhConNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string noiDKNhanNuoi;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string trichLucTuSoDK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soQuyetDinh;

        /// <summary>
        /// Held as a string while the other identifiers in this class are int, so no numeric check
        /// or conversion happens on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string idC70A;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngayNhanCon;

        /// <summary>
        /// Defaults to 0, so all records that never have IdSort assigned share the value 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int idSort;
        /// <summary>
        /// The property is named ID in upper case while the field is id. The XML element follows
        /// the property name, so it is written as ID, not Id.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public virtual int IdRef
        {
            get
            {
                return this.idRef;
            }
            set
            {
                this.idRef = value;
            }
        }

        public virtual string Ma
        {
            get
            {
                return this.ma;
            }
            set
            {
                this.ma = value;
            }
        }

        public virtual string NoiCapTrichLuc
        {
            get
            {
                return this.noiCapTrichLuc;
            }
            set
            {
                this.noiCapTrichLuc = value;
            }
        }

        public virtual string SoTrichLuc
        {
            get
            {
                return this.soTrichLuc;
            }
            set
            {
                this.soTrichLuc = value;
            }
        }

        public virtual string TenChaNuoi
        {
            get
            {
                return this.tenChaNuoi;
            }
            set
            {
                this.tenChaNuoi = value;
            }
        }

        /// <summary>
        /// The property name SoCMND_ChaNuoi differs from the field soCmndChaNuoi. XML output uses
        /// the property spelling, including the underscore, so renaming this property changes the
        /// element name.
        /// </summary>
        public virtual string SoCMND_ChaNuoi
        {
            get
            {
                return this.soCmndChaNuoi;
            }
            set
            {
                this.soCmndChaNuoi = value;
            }
        }

        public virtual string TenMeNuoi
        {
            get
            {
                return this.tenMeNuoi;
            }
            set
            {
                this.tenMeNuoi = value;
            }
        }

        /// <summary>
        /// Same naming split as SoCMND_ChaNuoi: the XML element follows the property spelling, not
        /// the field.
        /// </summary>
        public virtual string SoCMND_MeNuoi
        {
            get
            {
                return this.soCmndMeNuoi;
            }
            set
            {
                this.soCmndMeNuoi = value;
            }
        }

        public virtual string TenConNuoi
        {
            get
            {
                return this.tenConNuoi;
            }
            set
            {
                this.tenConNuoi = value;
            }
        }

        /// <summary>
        /// Stored as raw text with no parsing, so any format the caller gives is kept as is;
        /// NgayNhanCon behaves the same way.
        /// </summary>
        public virtual string NgaySinhConNuoi
        {
            get
            {
                return this.ngaySinhConNuoi;
            }
            set
            {
                this.ngaySinhConNuoi = value;
            }
        }

        public virtual string NoiDKNhanNuoi
        {
            get
            {
                return this.noiDKNhanNuoi;
            }
            set
            {
                this.noiDKNhanNuoi = value;
            }
        }

        public virtual string TrichLucTuSoDK
        {
            get
            {
                return this.trichLucTuSoDK;
            }
            set
            {
                this.trichLucTuSoDK = value;
            }
        }

        public virtual string SoQuyetDinh
        {
            get
            {
                return this.soQuyetDinh;
            }
            set
            {
                this.soQuyetDinh = value;
            }
        }

        public virtual string IdC70A
        {
            get
            {
                return this.idC70A;
            }
            set
            {
                this.idC70A = value;
            }
        }

        public virtual string NgayNhanCon
        {
            get
            {
                return this.ngayNhanCon;
            }
            set
            {
                this.ngayNhanCon = value;
            }
        }

        /// <summary>
        /// The setter accepts any int, including negatives, with no range check.
        /// </summary>
        public virtual int IdSort
        {
            get
            {
                return this.idSort;
            }
            set
            {
                this.idSort = value;
            }
        }
    }
}
