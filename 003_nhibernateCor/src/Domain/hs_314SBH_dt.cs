/*
 * Holds one record as a flat set of read/write properties, each a virtual getter and setter over a
 * private field, with no validation, conversion or side effects. Four members are ints (ID, IdRef,
 * HoSoId, IdMas) that read 0 until assigned, and every other member is a string that starts as
 * null. The properties are independent, so an instance can be populated in any order.
 */
namespace nhibernateCor.Domain
{
    public class hs_314SBH_dt
    {
        private int _ID;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// If unset, IdRef stays 0, the same value an explicit zero would give, so 0 cannot mark it
        /// as missing.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        private string _BHXHType;
        public virtual string BHXHType
        {
            get { return _BHXHType; }
            set { _BHXHType = value; }
        }

        private string _KinhGui;
        public virtual string KinhGui
        {
            get { return _KinhGui; }
            set { _KinhGui = value; }
        }

        private string _HoTen;
        public virtual string HoTen
        {
            get { return _HoTen; }
            set { _HoTen = value; }
        }

        /// <summary>
        /// GioiTinh is free text rather than a bool or enum, so the class accepts any value for it.
        /// </summary>
        private string _GioiTinh;
        public virtual string GioiTinh
        {
            get { return _GioiTinh; }
            set { _GioiTinh = value; }
        }

        /// <summary>
        /// NgaySinh is a string, so no format is parsed or checked here, and comparing or sorting
        /// such values compares characters, not any value they may encode.
        /// </summary>
        private string _NgaySinh;
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        private string _CMND;
        public virtual string CMND
        {
            get { return _CMND; }
            set { _CMND = value; }
        }

        private string _NgayCap;
        public virtual string NgayCap
        {
            get { return _NgayCap; }
            set { _NgayCap = value; }
        }

        private string _NoiCap;
        public virtual string NoiCap
        {
            get { return _NoiCap; }
            set { _NoiCap = value; }
        }

        private string _HoKhauElbevoTru;
        public virtual string HoKhauElbevoTru
        {
            get { return _HoKhauElbevoTru; }
            set { _HoKhauElbevoTru = value; }
        }

        private string _SoSoBHXH;
        public virtual string SoSoBHXH
        {
            get { return _SoSoBHXH; }
            set { _SoSoBHXH = value; }
        }

        /// <summary>
        /// ThangNghiViec and NamNghiViec are two separate strings; the class never joins or
        /// cross-checks them.
        /// </summary>
        private string _ThangNghiViec;
        public virtual string ThangNghiViec
        {
            get { return _ThangNghiViec; }
            set { _ThangNghiViec = value; }
        }

        private string _NamNghiViec;
        public virtual string NamNghiViec
        {
            get { return _NamNghiViec; }
            set { _NamNghiViec = value; }
        }

        private string _DonViNghiViec;
        public virtual string DonViNghiViec
        {
            get { return _DonViNghiViec; }
            set { _DonViNghiViec = value; }
        }

        private string _CoQuanBHXHNopSo;
        public virtual string CoQuanBHXHNopSo
        {
            get { return _CoQuanBHXHNopSo; }
            set { _CoQuanBHXHNopSo = value; }
        }

        private string _NgayKy;
        public virtual string NgayKy
        {
            get { return _NgayKy; }
            set { _NgayKy = value; }
        }

        private string _NguoiKy;
        public virtual string NguoiKy
        {
            get { return _NguoiKy; }
            set { _NguoiKy = value; }
        }

        /// <summary>
        /// DienThoai and Email accept any text; no format check happens on set.
        /// </summary>
        private string _DienThoai;
        public virtual string DienThoai
        {
            get { return _DienThoai; }
            set { _DienThoai = value; }
        }

        private string _Email;
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }

        /// <summary>
        /// IdMas is a plain int alongside IdRef and HoSoId, and nothing here keeps the three
        /// consistent with one another.
        /// </summary>
        private int _IdMas;
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
    }
}
