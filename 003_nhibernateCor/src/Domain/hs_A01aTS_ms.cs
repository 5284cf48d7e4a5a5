/*
 * Holds one record as mutable state in twelve protected fields, each exposed through a public
 * virtual property with a plain get and set. Callers create it with the empty constructor and
 * assign values in any order.
 */
namespace nhibernateCor.Domain
{
    public class hs_A01aTS_ms
    {
        #region Member Variables
        /// <summary>
        /// Int fields default to 0 and string fields to null. No setter checks format, length or
        /// null.
        /// </summary>
        protected int _ID;
        protected string _MaCongTy;
        /// <summary>
        /// Thang and Nam are strings, so nothing range-checks them: "13" or empty text is accepted.
        /// Comparing them by string order puts "10" before "9".
        /// </summary>
        protected string _Thang;
        protected string _Nam;
        protected string _NgayPhatSinh;
        protected string _So;
        protected string _MaDV;
        protected string _NgayKy;
        protected string _IDToKhai;
        protected string _BHXHType;
        protected int _HoSoId;
        protected int _IdRef;
        #endregion
        #region Constructors

        /// <summary>
        /// The constructor assigns nothing, so every property keeps its default until a caller sets
        /// it.
        /// </summary>
        public hs_A01aTS_ms() { }

        #endregion
        #region Public Properties

        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        public virtual string MaCongTy
        {
            get { return _MaCongTy; }
            set { _MaCongTy = value; }
        }


        public virtual string Thang
        {
            get { return _Thang; }
            set { _Thang = value; }
        }


        public virtual string Nam
        {
            get { return _Nam; }
            set { _Nam = value; }
        }


        public virtual string NgayPhatSinh
        {
            get { return _NgayPhatSinh; }
            set { _NgayPhatSinh = value; }
        }


        public virtual string So
        {
            get { return _So; }
            set { _So = value; }
        }


        public virtual string MaDV
        {
            get { return _MaDV; }
            set { _MaDV = value; }
        }


        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }


        public virtual string IDToKhai
        {
            get { return _IDToKhai; }
            set { _IDToKhai = value; }
        }


        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set
            {
                _BHXHType = value;
            }
        }


        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }


        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }
        #endregion
    }
}
