/*
 * Holds one row as a plain data object: the string cells CT01 to CT16, QUYHUUTRI and KeyMap, and
 * the integers ID, IdRef, HoSoId and IdMas, each behind a virtual property that only stores and
 * returns its private field. Its attributes mark it for binary serialization and fix its XML type
 * and root name to the literal text, so instances round-trip through both serializers.
 */
using System;
using System.Xml.Serialization;
using nhibernateHlp;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Binary formatting records the private field names, so renaming a field such as _CT05 breaks
    /// loading data saved before the rename.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "hs_D02bTS_dt")]
    [XmlRoot(ElementName = "hs_D02bTS_dt")]
    public class hs_D02bTS_dt
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Each CT property accepts any string or null; a null cell gets no element in XML output
        /// and stays null when read back from XML that lacks it.
        /// </summary>
        private string _CT01;
        public virtual string CT01
        {
            get { return _CT01; }
            set { _CT01 = value; }
        }

        private string _CT02;
        public virtual string CT02
        {
            get { return _CT02; }
            set { _CT02 = value; }
        }

        private string _CT03;
        public virtual string CT03
        {
            get { return _CT03; }
            set { _CT03 = value; }
        }

        private string _CT04;
        public virtual string CT04
        {
            get { return _CT04; }
            set { _CT04 = value; }
        }

        private string _CT05;
        public virtual string CT05
        {
            get { return _CT05; }
            set { _CT05 = value; }
        }

        private string _CT06;
        public virtual string CT06
        {
            get { return _CT06; }
            set { _CT06 = value; }
        }

        private string _CT07;
        public virtual string CT07
        {
            get { return _CT07; }
            set { _CT07 = value; }
        }

        private string _CT08;
        public virtual string CT08
        {
            get { return _CT08; }
            set { _CT08 = value; }
        }

        private string _CT09;
        public virtual string CT09
        {
            get { return _CT09; }
            set { _CT09 = value; }
        }

        private string _CT10;
        public virtual string CT10
        {
            get { return _CT10; }
            set { _CT10 = value; }
        }

        private string _CT11;
        public virtual string CT11
        {
            get { return _CT11; }
            set { _CT11 = value; }
        }

        private string _CT12;
        public virtual string CT12
        {
            get { return _CT12; }
            set { _CT12 = value; }
        }

        private string _CT13;
        public virtual string CT13
        {
            get { return _CT13; }
            set { _CT13 = value; }
        }

        private string _CT14;
        public virtual string CT14
        {
            get { return _CT14; }
            set { _CT14 = value; }
        }

        private string _CT15;
        public virtual string CT15
        {
            get { return _CT15; }
            set { _CT15 = value; }
        }

        private string _CT16;
        public virtual string CT16
        {
            get { return _CT16; }
            set { _CT16 = value; }
        }

        /// <summary>
        /// QUYHUUTRI is an ordinary string like the CT cells, and nothing here validates or formats
        /// it.
        /// </summary>
        private string _QUYHUUTRI;
        public virtual string QUYHUUTRI
        {
            get { return _QUYHUUTRI; }
            set { _QUYHUUTRI = value; }
        }

        /// <summary>
        /// IdRef, HoSoId and IdMas are ints that start at 0, and nothing here checks their range or
        /// how they relate to other values.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        private int _IdMas;
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }

        /// <summary>
        /// KeyMap is a plain string with no uniqueness or format enforced in this class, so
        /// duplicate and null values are both accepted.
        /// </summary>
        private string _KeyMap;
        public virtual string KeyMap
        {
            get { return _KeyMap; }
            set { _KeyMap = value; }
        }
    }
}
