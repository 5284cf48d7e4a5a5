/*
 * Holds one record of strings, ints and a nullable int, with no logic of its own. Each property is
 * a plain get/set over a private field, so whatever a caller assigns is stored and returned
 * unchanged, with no check on length, range or null. The class is marked for both XML
 * serialization and [Serializable] binary formatting. All properties are virtual, so a
 * runtime-generated subclass can override them.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain {
    /// <summary>
    /// XmlSerializer reads and writes instances under an element named hs_M01_HSB_166_ms, taken
    /// from these attributes. Each public read/write property becomes a child element named after
    /// the property, so renaming a property changes the XML that is produced and accepted.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("hs_M01_HSB_166_ms")]
    [System.Xml.Serialization.XmlRootAttribute("hs_M01_HSB_166_ms")]
    [System.SerializableAttribute()]
    public class hs_M01_HSB_166_ms {
        /// <summary>
        /// With [Serializable], binary formatters store these private fields by name rather than
        /// the properties, so the field names are part of the binary format.
        /// </summary>
        private int id;

        /// <summary>
        /// Nullable, so unlike the int fields it can hold no value at all; the int fields start at
        /// 0 and cannot tell "never set" apart from zero.
        /// </summary>
        private System.Nullable<int> idRef;

        private string dot;

        private string thang;

        private string nam;

        private string maDonVi;

        private string soDienThoai;

        private string soTaiKhoan;

        private string moTai;

        private string chiNhanh;

        private int od;

        private int ts;

        private int ds;

        private string thuTruongDonVi;

        private string lyDoNopCham;

        private string thuTuc;

        private int kemHoSoGiay;

        /// <summary>
        /// Its XML element is named ID, while the other record types in this namespace use Id.
        /// </summary>
        public virtual int ID {
            get {
                return this.id;
            }
            set {
                this.id = value;
            }
        }

        public virtual System.Nullable<int> IdRef {
            get {
                return this.idRef;
            }
            set {
                this.idRef = value;
            }
        }

        public virtual string Dot {
            get {
                return this.dot;
            }
            set {
                this.dot = value;
            }
        }

        public virtual string Thang {
            get {
                return this.thang;
            }
            set {
                this.thang = value;
            }
        }

        public virtual string Nam {
            get {
                return this.nam;
            }
            set {
                this.nam = value;
            }
        }

        public virtual string MaDonVi {
            get {
                return this.maDonVi;
            }
            set {
                this.maDonVi = value;
            }
        }

        public virtual string SoDienThoai {
            get {
                return this.soDienThoai;
            }
            set {
                this.soDienThoai = value;
            }
        }

        public virtual string SoTaiKhoan {
            get {
                return this.soTaiKhoan;
            }
            set {
                this.soTaiKhoan = value;
            }
        }

        public virtual string MoTai {
            get {
                return this.moTai;
            }
            set {
                this.moTai = value;
            }
        }

        public virtual string ChiNhanh {
            get {
                return this.chiNhanh;
            }
            set {
                this.chiNhanh = value;
            }
        }

        public virtual int OD {
            get {
                return this.od;
            }
            set {
                this.od = value;
            }
        }

        public virtual int TS {
            get {
                return this.ts;
            }
            set {
                this.ts = value;
            }
        }

        public virtual int DS {
            get {
                return this.ds;
            }
            set {
                this.ds = value;
            }
        }

        public virtual string ThuTruongDonVi {
            get {
                return this.thuTruongDonVi;
            }
            set {
                this.thuTruongDonVi = value;
            }
        }

        public virtual string LyDoNopCham {
            get {
                return this.lyDoNopCham;
            }
            set {
                this.lyDoNopCham = value;
            }
        }

        public virtual string ThuTuc {
            get {
                return this.thuTuc;
            }
            set {
                this.thuTuc = value;
            }
        }

        public virtual int KemHoSoGiay {
            get {
                return this.kemHoSoGiay;
            }
            set {
                this.kemHoSoGiay = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading. A new instance has every string null, and null strings are left out of the XML
        /// output until set.
        /// </summary>
        public hs_M01_HSB_166_ms() {
        }
    }
}
