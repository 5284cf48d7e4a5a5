/*
 * Record with int ID and IdRef plus fourteen string properties, each a virtual pass-through to a
 * private backing field with no validation. Date-like values such as NgaySinh, NgayCapCMND and
 * NgayCapKS are kept as strings, so no date format or range is enforced here. Unset strings stay
 * null and unset ints stay 0.
 */
namespace nhibernateCor.Domain
{
  public class hs_01DCNT_dt
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// IdRef is a plain int, not an object reference, so no related object is loaded through
        /// it. A new instance holds 0 until it is set, and that cannot be told apart from a real 0.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _Ten;
        public virtual string Ten
        {
            get { return _Ten; }
            set { _Ten = value; }
        }

        private string _NgaySinh;
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        /// <summary>
        /// Numbers such as SoCMND are strings, so leading zeros survive, but nothing checks their
        /// length or that they hold only digits.
        /// </summary>
        private string _SoCMND;
        public virtual string SoCMND
        {
            get { return _SoCMND; }
            set { _SoCMND = value; }
        }

        private string _NoiCapCMND;
        public virtual string NoiCapCMND
        {
            get { return _NoiCapCMND; }
            set { _NoiCapCMND = value; }
        }

        private string _NgayCapCMND;
        public virtual string NgayCapCMND
        {
            get { return _NgayCapCMND; }
            set { _NgayCapCMND = value; }
        }

        private string _GiayKhaiSinhSo;
        public virtual string GiayKhaiSinhSo
        {
            get { return _GiayKhaiSinhSo; }
            set { _GiayKhaiSinhSo = value; }
        }

        private string _NoiCapKS;
        public virtual string NoiCapKS
        {
            get { return _NoiCapKS; }
            set { _NoiCapKS = value; }
        }

        private string _NgayCapKS;
        public virtual string NgayCapKS
        {
            get { return _NgayCapKS; }
            set { _NgayCapKS = value; }
        }

        /// <summary>
        /// SoDienThoai is a free-form string, so any formatting or spacing passes through
        /// unchanged.
        /// </summary>
        private string _SoDienThoai;
        public virtual string SoDienThoai
        {
            get { return _SoDienThoai; }
            set { _SoDienThoai = value; }
        }

        private string _HienDangHuong;
        public virtual string HienDangHuong
        {
            get { return _HienDangHuong; }
            set { _HienDangHuong = value; }
        }

        private string _DiaChiCQBH;
        public virtual string DiaChiCQBH
        {
            get { return _DiaChiCQBH; }
            set { _DiaChiCQBH = value; }
        }

        private string _SoBHXH;
        public virtual string SoBHXH
        {
            get { return _SoBHXH; }
            set { _SoBHXH = value; }
        }

        private string _SoTheBHYT;
        public virtual string SoTheBHYT
        {
            get { return _SoTheBHYT; }
            set { _SoTheBHYT = value; }
        }

        private string _DeNghiBHXH;
        public virtual string DeNghiBHXH
        {
            get { return _DeNghiBHXH; }
            set { _DeNghiBHXH = value; }
        }
    }
}
