/*
 * Wide row record with four int keys (ID, IdRef, HoSoId and IdMas) and string fields IDCT,
 * BHXHType, CT02 through CT15, MATINH and MABV. Every property is virtual and only forwards to its
 * private field, so values pass through without checks or conversion. The CT fields are all
 * strings, so any numeric content in them is neither parsed nor range-checked here.
 */
namespace nhibernateCor.Domain
{
  public class hs_01aTBH_dt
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

        /// <summary>
        /// IDCT is a string, unlike the int ID above, so the two identifiers are independent and
        /// this class never keeps them in step.
        /// </summary>
        private string _IDCT;
        public virtual string IDCT
        {
            get { return _IDCT; }
            set { _IDCT = value; }
        }

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        /// <summary>
        /// The numbered slots run from CT02 to CT15, fourteen string fields in all, and this class
        /// has no CT01.
        /// </summary>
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

        /// <summary>
        /// MATINH and MABV are strings, so code values keep any leading zeros.
        /// </summary>
        private string _MATINH;
        public virtual string MATINH
        {
            get { return _MATINH; }
            set { _MATINH = value; }
        }

        private string _MABV;
        public virtual string MABV
        {
            get { return _MABV; }
            set { _MABV = value; }
        }

        /// <summary>
        /// HoSoId is a non-nullable int, so an absent value reads as 0 rather than null, and
        /// callers cannot tell an unset value from a real 0.
        /// </summary>
        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// IdMas is a plain int rather than a reference to another object, so nothing here loads or
        /// checks any other object by this value.
        /// </summary>
        private int _IdMas;
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
    }
}
