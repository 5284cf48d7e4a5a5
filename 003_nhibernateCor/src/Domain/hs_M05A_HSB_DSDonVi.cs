/*
 * Holds one record with an int key, two nullable ints and two strings as plain get/set properties
 * with no checks. It is marked for XML and binary serialization like the other record types in
 * this namespace.
 */
using System;
using System.Xml.Serialization;
namespace nhibernateCor.Domain {
    [System.Xml.Serialization.XmlTypeAttribute("hs_M05A_HSB_DSDonVi")]
    [System.Xml.Serialization.XmlRootAttribute("hs_M05A_HSB_DSDonVi")]
    [System.SerializableAttribute()]
    public class hs_M05A_HSB_DSDonVi {
        private int id;

        private System.Nullable<int> idRef;

        /// <summary>
        /// A second nullable int beside IdRef. Nothing in the class relates the two, so either may
        /// be null or hold any integer independently of the other.
        /// </summary>
        private System.Nullable<int> idM05a;

        private string ten;

        private string ma;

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

        public virtual System.Nullable<int> IdM05a {
            get {
                return this.idM05a;
            }
            set {
                this.idM05a = value;
            }
        }

        public virtual string Ten {
            get {
                return this.ten;
            }
            set {
                this.ten = value;
            }
        }

        public virtual string Ma {
            get {
                return this.ma;
            }
            set {
                this.ma = value;
            }
        }

        /// <summary>
        /// XmlSerializer creates instances through this public parameterless constructor, so
        /// removing it breaks XML reading.
        /// </summary>
        public hs_M05A_HSB_DSDonVi() {
        }
    }
}
