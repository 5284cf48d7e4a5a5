/*
 * Holds one record of an int key, a nullable int and four strings. Every property simply stores
 * and returns what is assigned, with no validation. The class carries the same XML and binary
 * serialization markings as the other record types here.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain {
    [System.Xml.Serialization.XmlTypeAttribute("hs_M05A_HSB_DSBenhNN")]
    [System.Xml.Serialization.XmlRootAttribute("hs_M05A_HSB_DSBenhNN")]
    [System.SerializableAttribute()]
    public class hs_M05A_HSB_DSBenhNN {
        private int id;

        /// <summary>
        /// Nullable, so an instance can exist with no value here, while Id falls back to 0 when
        /// unset.
        /// </summary>
        private System.Nullable<int> idRef;

        private string ngay;

        private string giayKhamSo;

        private string giayKhamNgay;

        private string noiCap;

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

        public virtual string GiayKhamSo {
            get {
                return this.giayKhamSo;
            }
            set {
                this.giayKhamSo = value;
            }
        }

        public virtual string GiayKhamNgay {
            get {
                return this.giayKhamNgay;
            }
            set {
                this.giayKhamNgay = value;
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

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances; all
        /// strings start null and are left out of the XML until set.
        /// </summary>
        public hs_M05A_HSB_DSBenhNN() {
        }
    }
}
