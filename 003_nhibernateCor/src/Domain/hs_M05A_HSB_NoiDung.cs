/*
 * Holds one record of text and integer values in a mutable object that only stores and returns
 * them. Each public property reads and writes one private field, with no validation, conversion or
 * side effects. Whatever a caller assigns, including null or an empty string, is what later reads
 * return. The class carries both XML serialization attributes and the Serializable attribute.
 * XmlSerializer writes the public properties, while runtime serialization works on the private
 * fields. All properties are virtual, so a derived class can override any accessor.
 */
namespace nhibernateCor.Domain
{
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlType and XmlRoot set the XML type name and root element name to the class name
    /// explicitly, so renaming the class does not change the XML it reads or writes.
    /// </summary>
    [XmlType("hs_M05A_HSB_NoiDung"), Serializable, XmlRoot("hs_M05A_HSB_NoiDung")]
    public class hs_M05A_HSB_NoiDung
    {
        /// <summary>
        /// Every field has DebuggerBrowsable Never, which hides it in debugger variable windows so
        /// only the matching property appears. The fields are declared in a different order from
        /// the properties, which does not affect the property-based XML output.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string soTaiKhoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string tenChuTaiKhoan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string maNganHang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string maTinhNH;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lyDoNopCham;

        /// <summary>
        /// Starts at 0 on a new instance and nothing here assigns it, so any identity value must
        /// come from the caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int id;

        /// <summary>
        /// This is the only nullable integer in the class, so a record can carry no IdRef at all.
        /// Callers must check HasValue before reading Value, which throws InvalidOperationException
        /// when empty.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? idRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string hoTen;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string masoBhxh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string dienthoaiLh;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cmnd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string noiCapCmnd;

        /// <summary>
        /// Kept as a string with no parsing, so any text the caller supplies is stored as given and
        /// no format is enforced.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngayCapCmnd;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ngheNghiep;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string diachiDss;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string matinhDss;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string mahuyenDss;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string maxaDss;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string hinhThucNhan;
        
        /// <summary>
        /// The getter and setter pass the field through unchanged, and every property below follows
        /// the same pattern. A new value only appears in XML output if it gets both a private field
        /// and a matching public read/write property, since XmlSerializer ignores private fields.
        /// </summary>
        public virtual int Id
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

        /// <summary>
        /// Returns null when never assigned, because null is the default of int?.
        /// </summary>
        public virtual int? IdRef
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

        public virtual string HoTen
        {
            get
            {
                return this.hoTen;
            }
            set
            {
                this.hoTen = value;
            }
        }

        public virtual string MasoBhxh
        {
            get
            {
                return this.masoBhxh;
            }
            set
            {
                this.masoBhxh = value;
            }
        }

        public virtual string DienthoaiLh
        {
            get
            {
                return this.dienthoaiLh;
            }
            set
            {
                this.dienthoaiLh = value;
            }
        }

        public virtual string Cmnd
        {
            get
            {
                return this.cmnd;
            }
            set
            {
                this.cmnd = value;
            }
        }

        public virtual string NoiCapCmnd
        {
            get
            {
                return this.noiCapCmnd;
            }
            set
            {
                this.noiCapCmnd = value;
            }
        }

        public virtual string NgayCapCmnd
        {
            get
            {
                return this.ngayCapCmnd;
            }
            set
            {
                this.ngayCapCmnd = value;
            }
        }

        public virtual string NgheNghiep
        {
            get
            {
                return this.ngheNghiep;
            }
            set
            {
                this.ngheNghiep = value;
            }
        }

        public virtual string DiachiDss
        {
            get
            {
                return this.diachiDss;
            }
            set
            {
                this.diachiDss = value;
            }
        }

        public virtual string MatinhDss
        {
            get
            {
                return this.matinhDss;
            }
            set
            {
                this.matinhDss = value;
            }
        }

        public virtual string MahuyenDss
        {
            get
            {
                return this.mahuyenDss;
            }
            set
            {
                this.mahuyenDss = value;
            }
        }

        public virtual string MaxaDss
        {
            get
            {
                return this.maxaDss;
            }
            set
            {
                this.maxaDss = value;
            }
        }

        public virtual string HinhThucNhan
        {
            get
            {
                return this.hinhThucNhan;
            }
            set
            {
                this.hinhThucNhan = value;
            }
        }

        /// <summary>
        /// This property and the four after it read fields declared at the top of the class. Where
        /// a field is placed has no effect on behaviour.
        /// </summary>
        public virtual string SoTaiKhoan
        {
            get
            {
                return this.soTaiKhoan;
            }
            set
            {
                this.soTaiKhoan = value;
            }
        }

        public virtual string TenChuTaiKhoan
        {
            get
            {
                return this.tenChuTaiKhoan;
            }
            set
            {
                this.tenChuTaiKhoan = value;
            }
        }

        public virtual string MaNganHang
        {
            get
            {
                return this.maNganHang;
            }
            set
            {
                this.maNganHang = value;
            }
        }

        public virtual string MaTinhNH
        {
            get
            {
                return this.maTinhNH;
            }
            set
            {
                this.maTinhNH = value;
            }
        }

        public virtual string LyDoNopCham
        {
            get
            {
                return this.lyDoNopCham;
            }
            set
            {
                this.lyDoNopCham = value;
            }
        }
    }
}
