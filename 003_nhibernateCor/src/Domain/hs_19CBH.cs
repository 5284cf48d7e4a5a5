/*
 * Holds one record as a flat set of read/write properties, each a public virtual wrapper over its
 * own private field with no checks, conversions or side effects. ID, IdRef and HoSoId are ints and
 * every other member is a string, so values come back out exactly as they were set. No property
 * reads or changes another, and no call order is needed: an instance can be filled in any sequence
 * and read at any time.
 */
namespace nhibernateCor.Domain
{
    public class hs_19CBH
    {
        /// <summary>
        /// If never assigned, this field stays 0, so a fresh instance reports ID 0, and that cannot
        /// be told apart from an explicitly stored zero.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Like every property in this class it is virtual, so a derived type may override the
        /// getter or setter. Because the field is private, such an override can reach the stored
        /// value only through base.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Same int rule as _ID: an unset IdRef reads as 0, and no check ties it to ID or HoSoId.
        /// </summary>
        private int _IdRef;
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        /// <summary>
        /// Every string field starts as null, and the setters keep whatever they receive (null,
        /// empty or padded text alike) without trimming or validating it.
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
        /// _ThangTinhThue and _NamTinhThue are two independent strings; nothing here combines them
        /// or checks that they agree.
        /// </summary>
        private string _ThangTinhThue;
        public virtual string ThangTinhThue
        {
            get { return _ThangTinhThue; }
            set { _ThangTinhThue = value; }
        }

        private string _NamTinhThue;
        public virtual string NamTinhThue
        {
            get { return _NamTinhThue; }
            set { _NamTinhThue = value; }
        }

        private string _TenCQBH;
        public virtual string TenCQBH
        {
            get { return _TenCQBH; }
            set { _TenCQBH = value; }
        }

        private string _NDN_HoTen;
        public virtual string NDN_HoTen
        {
            get { return _NDN_HoTen; }
            set { _NDN_HoTen = value; }
        }

        private string _NDN_NamSinh;
        public virtual string NDN_NamSinh
        {
            get { return _NDN_NamSinh; }
            set { _NDN_NamSinh = value; }
        }

        private string _NDN_NoiCuTru;
        public virtual string NDN_NoiCuTru
        {
            get { return _NDN_NoiCuTru; }
            set { _NDN_NoiCuTru = value; }
        }

        private string _NDN_SoDienThoai;
        public virtual string NDN_SoDienThoai
        {
            get { return _NDN_SoDienThoai; }
            set { _NDN_SoDienThoai = value; }
        }

        private string _NDN_SoSoBHXH;
        public virtual string NDN_SoSoBHXH
        {
            get { return _NDN_SoSoBHXH; }
            set { _NDN_SoSoBHXH = value; }
        }

        private string _NDN_LoaiCheDo;
        public virtual string NDN_LoaiCheDo
        {
            get { return _NDN_LoaiCheDo; }
            set { _NDN_LoaiCheDo = value; }
        }

        /// <summary>
        /// It is stored as text rather than a number, so any code that does arithmetic on it has to
        /// parse it first, and that parsing can fail because the setter accepts any text.
        /// </summary>
        private string _NDN_SoTienDuocHuongCheDo;
        public virtual string NDN_SoTienDuocHuongCheDo
        {
            get { return _NDN_SoTienDuocHuongCheDo; }
            set { _NDN_SoTienDuocHuongCheDo = value; }
        }

        private string _NDN_NoiLinhCheDo;
        public virtual string NDN_NoiLinhCheDo
        {
            get { return _NDN_NoiLinhCheDo; }
            set { _NDN_NoiLinhCheDo = value; }
        }

        private string _NDN_SoThangChuaNhanCheDo;
        public virtual string NDN_SoThangChuaNhanCheDo
        {
            get { return _NDN_SoThangChuaNhanCheDo; }
            set { _NDN_SoThangChuaNhanCheDo = value; }
        }

        /// <summary>
        /// NDN_TuThangNam and NDN_DenThangNam are set separately and never compared here, so no
        /// ordering or consistency between the pair is enforced.
        /// </summary>
        private string _NDN_TuThangNam;
        public virtual string NDN_TuThangNam
        {
            get { return _NDN_TuThangNam; }
            set { _NDN_TuThangNam = value; }
        }

        private string _NDN_DenThangNam;
        public virtual string NDN_DenThangNam
        {
            get { return _NDN_DenThangNam; }
            set { _NDN_DenThangNam = value; }
        }

        private string _NDN_SoTienChuaNhanCheDo;
        public virtual string NDN_SoTienChuaNhanCheDo
        {
            get { return _NDN_SoTienChuaNhanCheDo; }
            set { _NDN_SoTienChuaNhanCheDo = value; }
        }

        private string _NDN_LyDoKhongLinhCheDo;
        public virtual string NDN_LyDoKhongLinhCheDo
        {
            get { return _NDN_LyDoKhongLinhCheDo; }
            set { _NDN_LyDoKhongLinhCheDo = value; }
        }

        private string _NDN_ThoiGianXuatCanh;
        public virtual string NDN_ThoiGianXuatCanh
        {
            get { return _NDN_ThoiGianXuatCanh; }
            set { _NDN_ThoiGianXuatCanh = value; }
        }

        private string _NDN_NoiLinhTienTruyLinh;
        public virtual string NDN_NoiLinhTienTruyLinh
        {
            get { return _NDN_NoiLinhTienTruyLinh; }
            set { _NDN_NoiLinhTienTruyLinh = value; }
        }

        private string _NDN_NgayLamDon;
        public virtual string NDN_NgayLamDon
        {
            get { return _NDN_NgayLamDon; }
            set { _NDN_NgayLamDon = value; }
        }

        /// <summary>
        /// The CQ_ and CQBH_ groups each have their own NguoiDuyet and NgayDuyet pair. The two
        /// pairs are separate fields, so setting one leaves the other unchanged.
        /// </summary>
        private string _CQ_NguoiDuyet;
        public virtual string CQ_NguoiDuyet
        {
            get { return _CQ_NguoiDuyet; }
            set { _CQ_NguoiDuyet = value; }
        }

        private string _CQ_NgayDuyet;
        public virtual string CQ_NgayDuyet
        {
            get { return _CQ_NgayDuyet; }
            set { _CQ_NgayDuyet = value; }
        }

        private string _CQBH_TongSoThangTruyLinh;
        public virtual string CQBH_TongSoThangTruyLinh
        {
            get { return _CQBH_TongSoThangTruyLinh; }
            set { _CQBH_TongSoThangTruyLinh = value; }
        }

        private string _CQBH_ThangNam;
        public virtual string CQBH_ThangNam
        {
            get { return _CQBH_ThangNam; }
            set { _CQBH_ThangNam = value; }
        }

        /// <summary>
        /// This is paired with _CQBH_ThangNam, but as with the NDN_ pair, no relation between the
        /// two strings is checked.
        /// </summary>
        private string _CQBH_DenThangNam;
        public virtual string CQBH_DenThangNam
        {
            get { return _CQBH_DenThangNam; }
            set { _CQBH_DenThangNam = value; }
        }

        private string _CQBH_TongSoTienTruyLinh;
        public virtual string CQBH_TongSoTienTruyLinh
        {
            get { return _CQBH_TongSoTienTruyLinh; }
            set { _CQBH_TongSoTienTruyLinh = value; }
        }

        private string _CQBH_NguoiDuyet;
        public virtual string CQBH_NguoiDuyet
        {
            get { return _CQBH_NguoiDuyet; }
            set { _CQBH_NguoiDuyet = value; }
        }

        private string _CQBH_NgayDuyet;
        public virtual string CQBH_NgayDuyet
        {
            get { return _CQBH_NgayDuyet; }
            set { _CQBH_NgayDuyet = value; }
        }

        /// <summary>
        /// An unset HoSoId reads as 0; as a non-nullable int it has no distinct way to represent an
        /// absent value.
        /// </summary>
        private int _HoSoId;
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }
    }
}
