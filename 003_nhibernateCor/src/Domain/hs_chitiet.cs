/*
 * Holds one detail record as a plain object: an integer ID, an integer IdMas and nine strings CT01
 * to CT09, each behind a public virtual property that stores and returns the value unchanged. The
 * Serializable attribute lets binary serializers copy its private fields. The XmlType and XmlRoot
 * attributes make hs_chitiet both the XML type name and the root element name. XmlSerializer
 * creates an instance through the empty constructor and then fills it through the public setters,
 * so both must stay public.
 */
using System.Xml.Serialization;
using System;

namespace nhibernateCor.Domain
{
    [Serializable()]
    [System.Xml.Serialization.XmlType("hs_chitiet")]
    [System.Xml.Serialization.XmlRoot("hs_chitiet")]
    public class hs_chitiet
    {
        /// <summary>
        /// As value types, _ID and _IdMas default to 0, and XmlSerializer writes them out even when
        /// they were never set.
        /// </summary>
        private int _ID;
        private int _IdMas;
        /// <summary>
        /// CT01 to CT09 start null. By default XmlSerializer leaves a null string out of its
        /// output, so after a round trip the value comes back null, not as an empty string.
        /// </summary>
        private string _CT01;
        private string _CT02;
        private string _CT03;
        private string _CT04;
        private string _CT05;
        private string _CT06;
        private string _CT07;
        private string _CT08;
        private string _CT09;



        public virtual int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// IdMas holds a plain integer; nothing here checks it or ties it to another object.
        /// </summary>
        public virtual int IdMas
        {
            get
            {
                return _IdMas;
            }
            set
            {
                _IdMas = value;
            }
        }
        /// <summary>
        /// Each CT setter accepts any string, including null or empty, with no length or format
        /// check.
        /// </summary>
        public virtual string CT01
        {
            get
            {
                return _CT01;
            }
            set
            {
                _CT01 = value;
            }
        }
        public virtual string CT02
        {
            get
            {
                return _CT02;
            }
            set
            {
                _CT02 = value;
            }
        }
        public virtual string CT03
        {
            get
            {
                return _CT03;
            }
            set
            {
                _CT03 = value;
            }
        }
        public virtual string CT04
        {
            get
            {
                return _CT04;
            }
            set
            {
                _CT04 = value;
            }
        }
        public virtual string CT05
        {
            get
            {
                return _CT05;
            }
            set
            {
                _CT05 = value;
            }
        }
        public virtual string CT06
        {
            get
            {
                return _CT06;
            }
            set
            {
                _CT06 = value;
            }
        }
        public virtual string CT07
        {
            get
            {
                return _CT07;
            }
            set
            {
                _CT07 = value;
            }
        }
        public virtual string CT08
        {
            get
            {
                return _CT08;
            }
            set
            {
                _CT08 = value;
            }
        }
        public virtual string CT09
        {
            get
            {
                return _CT09;
            }
            set
            {
                _CT09 = value;
            }
        }

        /// <summary>
        /// Leaves both ints at 0 and all nine strings null. XmlSerializer requires this public
        /// parameterless constructor and throws when asked to handle the type without one.
        /// </summary>
        public hs_chitiet()
        {
        }

    }
}
