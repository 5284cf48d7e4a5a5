/*
 * Holds one record as mutable state in twenty-three protected fields, each behind a public virtual
 * property with a plain get and set and no validation. Callers create it with the empty
 * constructor and fill whichever properties they need. Unset strings stay null and unset ints stay
 * 0.
 */
namespace nhibernateCor.Domain
{
    public class hs_A01aTS_dt
    {
        #region Member Variables
        /// <summary>
        /// Int fields start at 0 and string fields at null. Because they are protected, a subclass
        /// can change them without going through the property setters.
        /// </summary>
        protected int _ID;
        protected int _IdRef;
        /// <summary>
        /// The numbered members run from CT01 to CT16 but skip CT03 and CT07. Code that builds or
        /// loops over these names by number must not assume a full, unbroken sequence.
        /// </summary>
        protected string _CT01;
        protected string _CT02;
        protected string _CT04;
        protected string _CT05;
        protected string _CT06;
        protected string _CT08;
        protected string _CT09;
        protected string _CT10;
        protected string _CT11;
        protected string _CT12;
        protected string _CT13;
        protected string _CT14;
        protected string _CT15;
        protected string _CT16;
        protected string _Loai;
        protected string _NoBHXH;
        protected string _MoreBHXH;
        protected string _QuocTich;
        protected string _MaPB;
        protected int _HoSoId;
        protected int _IdMas;
        #endregion
        #region Constructors

        /// <summary>
        /// The constructor sets no values, so an instance starts with every string null and every
        /// int 0.
        /// </summary>
        public hs_A01aTS_dt() { }

        #endregion
        #region Public Properties

        /// <summary>
        /// The property is virtual so a derived type can override the accessor. If one property
        /// becomes non-virtual, any override mechanism that relies on it stops covering that
        /// member.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }


        public virtual string CT01
        {
            get { return _CT01; }
            set
            {
                _CT01 = value;
            }
        }


        public virtual string CT02
        {
            get { return _CT02; }
            set { _CT02 = value; }
        }


        public virtual string CT04
        {
            get { return _CT04; }
            set { _CT04 = value; }
        }


        public virtual string CT05
        {
            get { return _CT05; }
            set { _CT05 = value; }
        }


        public virtual string CT06
        {
            get { return _CT06; }
            set { _CT06 = value; }
        }


        public virtual string CT08
        {
            get { return _CT08; }
            set { _CT08 = value; }
        }


        public virtual string CT09
        {
            get { return _CT09; }
            set { _CT09 = value; }
        }


        public virtual string CT10
        {
            get { return _CT10; }
            set { _CT10 = value; }
        }


        public virtual string CT11
        {
            get { return _CT11; }
            set { _CT11 = value; }
        }


        public virtual string CT12
        {
            get { return _CT12; }
            set { _CT12 = value; }
        }


        public virtual string CT13
        {
            get { return _CT13; }
            set { _CT13 = value; }
        }


        public virtual string CT14
        {
            get { return _CT14; }
            set { _CT14 = value; }
        }


        public virtual string CT15
        {
            get { return _CT15; }
            set { _CT15 = value; }
        }


        public virtual string CT16
        {
            get { return _CT16; }
            set { _CT16 = value; }
        }


        /// <summary>
        /// These string properties accept any value, including null and empty text. The setters
        /// impose no fixed set of allowed codes.
        /// </summary>
        public virtual string Loai
        {
            get { return _Loai; }
            set { _Loai = value; }
        }


        public virtual string NoBHXH
        {
            get { return _NoBHXH; }
            set { _NoBHXH = value; }
        }


        public virtual string MoreBHXH
        {
            get { return _MoreBHXH; }
            set { _MoreBHXH = value; }
        }


        public virtual string QuocTich
        {
            get { return _QuocTich; }
            set { _QuocTich = value; }
        }


        public virtual string MaPB
        {
            get { return _MaPB; }
            set { _MaPB = value; }
        }


        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }


        /// <summary>
        /// IdMas is a plain int that is 0 until set. hs_A01aTS_ms has IdRef and HoSoId but no IdMas
        /// property, and there is no object reference between the two classes.
        /// </summary>
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
        #endregion
    }
}
