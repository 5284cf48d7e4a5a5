/*
 * Holds one record as mutable state in eighteen protected fields, each exposed through a public
 * virtual property with a plain get and set. Nine of its members have the same names and types as
 * members of hs_401aTHE_dt: ID, IdRef, BHXHType, LyDo, TenBHXH, NguoiKy, NgayKy, HoSoId and IdMas.
 * The two classes share no base type, so a change to a common member has to be made in each class
 * separately.
 */
namespace nhibernateCor.Domain
{
    public class hs_401bTHE_dt
    {
        #region Member Variables
        /// <summary>
        /// Int fields default to 0 and string fields to null. No setter rejects null or empty text,
        /// so a reader must handle both.
        /// </summary>
        protected int _ID;
        protected int _IdRef;
        protected string _BHXHType;
        protected string _HoTenNguoiLamGiay;
        protected string _GioiTinhNguoiLamGiay;
        protected string _NamSinhNguoiLamGiay;
        protected string _QuanHeVoiNguoiDeNghi;
        protected string _HoTenNguoiDeNghi;
        protected string _DiaChiNguoiDeNghi;
        protected string _MaTheBHXYNguoiDeNghi;
        protected string _TuNgay;
        protected string _DenNgay;
        protected string _LyDo;
        protected string _TenBHXH;
        protected string _NguoiKy;
        protected string _NgayKy;
        protected int _HoSoId;
        protected int _IdMas;

        #endregion
        #region Constructors

        /// <summary>
        /// The constructor assigns nothing, so a new instance has every int at 0 and every string
        /// at null until callers set them.
        /// </summary>
        public hs_401bTHE_dt() { }

        #endregion
        #region Public Properties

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


        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set
            {
                _BHXHType = value;
            }
        }


        public virtual string HoTenNguoiLamGiay
        {
            get { return _HoTenNguoiLamGiay; }
            set { _HoTenNguoiLamGiay = value; }
        }


        public virtual string GioiTinhNguoiLamGiay
        {
            get { return _GioiTinhNguoiLamGiay; }
            set { _GioiTinhNguoiLamGiay = value; }
        }


        /// <summary>
        /// The value is stored as a string, so nothing parses it. Any text is accepted, and sorting
        /// by it uses string order, where "9" comes after "10".
        /// </summary>
        public virtual string NamSinhNguoiLamGiay
        {
            get { return _NamSinhNguoiLamGiay; }
            set { _NamSinhNguoiLamGiay = value; }
        }


        public virtual string QuanHeVoiNguoiDeNghi
        {
            get { return _QuanHeVoiNguoiDeNghi; }
            set { _QuanHeVoiNguoiDeNghi = value; }
        }


        public virtual string HoTenNguoiDeNghi
        {
            get { return _HoTenNguoiDeNghi; }
            set { _HoTenNguoiDeNghi = value; }
        }


        public virtual string DiaChiNguoiDeNghi
        {
            get { return _DiaChiNguoiDeNghi; }
            set { _DiaChiNguoiDeNghi = value; }
        }


        public virtual string MaTheBHXYNguoiDeNghi
        {
            get { return _MaTheBHXYNguoiDeNghi; }
            set { _MaTheBHXYNguoiDeNghi = value; }
        }


        /// <summary>
        /// TuNgay and DenNgay are independent strings. Neither setter looks at the other value, so
        /// no relation between the two is enforced here.
        /// </summary>
        public virtual string TuNgay
        {
            get { return _TuNgay; }
            set { _TuNgay = value; }
        }


        public virtual string DenNgay
        {
            get { return _DenNgay; }
            set { _DenNgay = value; }
        }


        public virtual string LyDo
        {
            get { return _LyDo; }
            set { _LyDo = value; }
        }


        public virtual string TenBHXH
        {
            get { return _TenBHXH; }
            set { _TenBHXH = value; }
        }


        public virtual string NguoiKy
        {
            get { return _NguoiKy; }
            set { _NguoiKy = value; }
        }


        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }


        /// <summary>
        /// HoSoId and IdMas are plain ints that stay 0 until assigned. The class holds no object
        /// references, so any link to another record depends on callers setting these numbers
        /// correctly.
        /// </summary>
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }


        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
        #endregion
    }
}
