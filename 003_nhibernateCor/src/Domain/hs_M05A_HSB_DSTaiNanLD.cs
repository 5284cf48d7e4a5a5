/*
 * Holds one record of strings, six independent boolean flags and a nullable int. Each value is
 * exposed as a virtual get/set property over a private field, with no validation. The class is
 * marked for XML serialization under the element name hs_M05A_HSB_DSTaiNanLD and for binary
 * serialization. XmlSerializer turns each public property into a child element named after it.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain {
    [System.Xml.Serialization.XmlTypeAttribute("hs_M05A_HSB_DSTaiNanLD")]
    [System.Xml.Serialization.XmlRootAttribute("hs_M05A_HSB_DSTaiNanLD")]
    [System.SerializableAttribute()]
    public class hs_M05A_HSB_DSTaiNanLD {
        private int id;

        private System.Nullable<int> idRef;

        /// <summary>
        /// Every text value here, including Ngay and the two fields ending in Ngay, is a plain
        /// string with no format or parsing applied, so whatever text is assigned is written to XML
        /// as is.
        /// </summary>
        private string ngay;

        private string bienBanTnldSo;

        private string bienBanTnldNgay;

        private string noiCap;

        /// <summary>
        /// The six TruongHop flags are separate fields with nothing tying them together, so any
        /// combination can be set, from none to all six. Each flag defaults to false, and
        /// XmlSerializer writes bool values even when false, so all six always appear in the
        /// output.
        /// </summary>
        private bool truongHop0;

        private bool truongHop1;

        private bool truongHop2;

        private bool truongHop3;

        private bool truongHop4;

        private bool truongHop5;

        /// <summary>
        /// This pair is set independently of BienBanTnldSo and BienBanTnldNgay, and no code
        /// requires either pair to be filled when the other is.
        /// </summary>
        private string bienBanTngtSo;

        private string bienBanTngtNgay;

        public virtual int Id {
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

        public virtual string Ngay {
            get {
                return this.ngay;
            }
            set {
                this.ngay = value;
            }
        }

        public virtual string BienBanTnldSo {
            get {
                return this.bienBanTnldSo;
            }
            set {
                this.bienBanTnldSo = value;
            }
        }

        public virtual string BienBanTnldNgay {
            get {
                return this.bienBanTnldNgay;
            }
            set {
                this.bienBanTnldNgay = value;
            }
        }

        public virtual string NoiCap {
            get {
                return this.noiCap;
            }
            set {
                this.noiCap = value;
            }
        }

        public virtual bool TruongHop0 {
            get {
                return this.truongHop0;
            }
            set {
                this.truongHop0 = value;
            }
        }

        public virtual bool TruongHop1 {
            get {
                return this.truongHop1;
            }
            set {
                this.truongHop1 = value;
            }
        }

        public virtual bool TruongHop2 {
            get {
                return this.truongHop2;
            }
            set {
                this.truongHop2 = value;
            }
        }

        public virtual bool TruongHop3 {
            get {
                return this.truongHop3;
            }
            set {
                this.truongHop3 = value;
            }
        }

        public virtual bool TruongHop4 {
            get {
                return this.truongHop4;
            }
            set {
                this.truongHop4 = value;
            }
        }

        public virtual bool TruongHop5 {
            get {
                return this.truongHop5;
            }
            set {
                this.truongHop5 = value;
            }
        }

        public virtual string BienBanTngtSo {
            get {
                return this.bienBanTngtSo;
            }
            set {
                this.bienBanTngtSo = value;
            }
        }

        public virtual string BienBanTngtNgay {
            get {
                return this.bienBanTngtNgay;
            }
            set {
                this.bienBanTngtNgay = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. A new instance starts with
        /// every flag false, Id 0, and IdRef and all strings null.
        /// </summary>
        public hs_M05A_HSB_DSTaiNanLD() {
        }
    }
}
