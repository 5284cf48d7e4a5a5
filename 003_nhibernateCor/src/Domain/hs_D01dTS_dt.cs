/*
 * Holds one row as a plain data object: the integers ID, IdRef, HoSoId and IdMas, plus the string
 * cells CT01 to CT14, SoDonDN and BHXHType, each behind a virtual property that only stores and
 * returns its private field. Unlike the other classes here, it carries no class attributes, so the
 * XML serializer falls back to the class name for the root element and binary formatters refuse
 * the type.
 */
using System.Xml.Serialization;
using nhibernateHlp;
using nhibernateDa;
using sdenum;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// XML deserialization needs the implicit public parameterless constructor; adding only a
    /// constructor with parameters would make the XML serializer reject the type.
    /// </summary>
    public class hs_D01dTS_dt
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _IDCT;
        public virtual string IDCT
        {
            get { return _IDCT; }
            set { _IDCT = value; }
        }

        /// <summary>
        /// CT01 to CT14 are free-form strings that are never parsed here; any numeric meaning must
        /// be converted by the caller, and a null cell is left out of XML output.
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

        private string _SoDonDN;
        public virtual string SoDonDN
        {
            get { return _SoDonDN; }
            set { _SoDonDN = value; }
        }

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        private string _CT14;
        public virtual string CT14
        {
            get { return _CT14; }
            set { _CT14 = value; }
        }

        /// <summary>
        /// HoSoId and IdMas default to 0 like ID and IdRef, so a zero can mean either unset or an
        /// actual value of 0.
        /// </summary>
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
    }
}
