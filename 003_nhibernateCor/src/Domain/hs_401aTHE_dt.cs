/*
 * Holds one record as mutable state in fourteen protected fields. Each field is read and written
 * only through a matching public virtual property that does no checks, so the class carries data
 * and has no behaviour of its own. Callers build it with the empty constructor and then set
 * properties in any order.
 */
namespace nhibernateCor.Domain
{
    public class hs_401aTHE_dt
    {
        #region Member Variables
        /// <summary>
        /// The fields are protected rather than private, so a derived class can read and write the
        /// stored values directly. Int fields start at 0 and string fields start at null until a
        /// setter runs.
        /// </summary>
        protected int _ID;
        protected int _IdRef;
        protected string _BHXHType;
        protected string _TenDonVi;
        protected string _MaDonVi;
        protected string _DiaChiDonVi;
        protected string _DienThoaiDonVi;
        protected string _NoiDung;
        protected string _LyDo;
        protected string _TenBHXH;
        protected string _NguoiKy;
        protected string _NgayKy;
        protected int _HoSoId;
        protected int _IdMas;
        #endregion
        #region Constructors

        /// <summary>
        /// An explicit parameterless constructor keeps a no-argument way to create the object even
        /// if other constructors are added. It assigns nothing, so every property keeps its
        /// default.
        /// </summary>
        public hs_401aTHE_dt() { }

        #endregion
        #region Public Properties

        /// <summary>
        /// The property is virtual so a derived type, such as a proxy created at runtime, can
        /// override the accessor. Making a property non-virtual takes that option away for that
        /// property only.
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


        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set
            {
                _BHXHType = value;
            }
        }


        public virtual string TenDonVi
        {
            get { return _TenDonVi; }
            set { _TenDonVi = value; }
        }


        public virtual string MaDonVi
        {
            get { return _MaDonVi; }
            set { _MaDonVi = value; }
        }


        public virtual string DiaChiDonVi
        {
            get { return _DiaChiDonVi; }
            set { _DiaChiDonVi = value; }
        }


        public virtual string DienThoaiDonVi
        {
            get { return _DienThoaiDonVi; }
            set { _DienThoaiDonVi = value; }
        }


        public virtual string NoiDung
        {
            get { return _NoiDung; }
            set { _NoiDung = value; }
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
