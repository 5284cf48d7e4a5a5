using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Căn cứ xác nhận đang ăn học (09A/HSB-BTXH)
    ///
    /// Object : Bảng kê người trong độ tuổi lao động đang ốm đau, thương bệnh
    ///
    /// Table : hsg_09A_HSB_ms
    ///
    /// </summary>
    public class hsg_09A_HSB_ms
    {

        #region Attributes

        /// <summary>
        /// Members are public virtual so NHibernate can proxy this type; keep any new member
        /// virtual.
        /// </summary>
        private int _Id;

        /// <summary>
        /// Khóa chính từ sinh tự động
        /// </summary>
        public virtual int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _HovaTen;

        /// <summary>
        /// Tên bản thân
        /// </summary>
        public virtual string HovaTen
        {
            get { return _HovaTen; }
            set { _HovaTen = value; }
        }

        private string _NgaySinh;

        /// <summary>
        /// Ngày sinh
        /// </summary>
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }

        /// <summary>
        /// Here CCNS is an int flag (0 no reference, 1 has reference), unlike the string CCNS in
        /// hsg_09A_HSB_dt; code shared between the two must not treat them alike.
        /// </summary>
        private int _CCNS;

        /// <summary>
        /// 0: Không có tham chiếu; 1: Có tham chiếu
        /// </summary>
        public virtual int CCNS
        {
            get { return _CCNS; }
            set { _CCNS = value; }
        }

        private string _GioiTinh;

        /// <summary>
        /// Giới tính
        /// </summary>
        public virtual string GioiTinh
        {
            get { return _GioiTinh; }
            set { _GioiTinh = value; }
        }

        private string _QuanHe;

        /// <summary>
        /// Quan hệ
        /// </summary>
        public virtual string QuanHe
        {
            get { return _QuanHe; }
            set { _QuanHe = value; }
        }

        private string _DiaChi;

        /// <summary>
        /// Địa chỉ
        /// </summary>
        public virtual string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }

        private string _CMT;

        /// <summary>
        /// Số CMT/CCCD
        /// </summary>
        public virtual string CMT
        {
            get { return _CMT; }
            set { _CMT = value; }
        }

        private string _NgayCap;

        /// <summary>
        /// Ngày cấp CMT/CCCD
        /// </summary>
        public virtual string NgayCap
        {
            get { return _NgayCap; }
            set { _NgayCap = value; }
        }

        private string _NoiCap;

        /// <summary>
        /// Nơi cấp CMT/CCCD
        /// </summary>
        public virtual string NoiCap
        {
            get { return _NoiCap; }
            set { _NoiCap = value; }
        }

        private string _SoDinhDanh;

        /// <summary>
        /// Số định danh
        /// </summary>
        public virtual string SoDinhDanh
        {
            get { return _SoDinhDanh; }
            set { _SoDinhDanh = value; }
        }

        /// <summary>
        /// The _NC fields describe the person receiving the allowance, not the sick member in
        /// HovaTen; NgayChet_NC and the other dates are free text, printed as stored.
        /// </summary>
        private string _HovaTen_NC;

        /// <summary>
        /// Họ và tên Người trợ cấp theo NĐ20
        /// </summary>
        public virtual string HovaTen_NC
        {
            get { return _HovaTen_NC; }
            set { _HovaTen_NC = value; }
        }

        private string _SoSoBHXH_NC;

        /// <summary>
        /// Số sổ BHXH-Người trợ cấp theo NĐ20
        /// </summary>
        public virtual string SoSoBHXH_NC
        {
            get { return _SoSoBHXH_NC; }
            set { _SoSoBHXH_NC = value; }
        }

        private string _NgayChet_NC;

        /// <summary>
        /// Ngày chết-Người trợ cấp theo NĐ20
        /// </summary>
        public virtual string NgayChet_NC
        {
            get { return _NgayChet_NC; }
            set { _NgayChet_NC = value; }
        }

        private string _DiaChi_NC;

        /// <summary>
        /// Địa chỉ-Người trợ cấp theo NĐ20
        /// </summary>
        public virtual string DiaChi_NC
        {
            get { return _DiaChi_NC; }
            set { _DiaChi_NC = value; }
        }

        private string _MaNV;

        /// <summary>
        /// Mã nhân viên
        /// </summary>
        public virtual string MaNV
        {
            get { return _MaNV; }
            set { _MaNV = value; }
        }

        /// <summary>
        /// Nullable, so a row may be stored without its parent hsg_09A_HSB record.
        /// </summary>
        private Nullable<int> _IdRef;

        /// <summary>
        /// Khóa chính hsg_09A_HSB
        /// </summary>
        public virtual Nullable<int> IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        /// <summary>
        /// LoaiNhanTroCap drives LuaChon1 to LuaChon3: 0, 1 and 2 each tick one box. Any other
        /// value ticks none, and since an unset int is 0, a new record ticks LuaChon1 by default.
        /// </summary>
        private int _LoaiNhanTroCap;

        /// <summary>
        /// Loại nhận trợ cấp
        /// </summary>
        public virtual int LoaiNhanTroCap
        {
            get { return _LoaiNhanTroCap; }
            set { _LoaiNhanTroCap = value; }
        }
        /// <summary>
        /// Print-only tick box: "X" when LoaiNhanTroCap is 0, otherwise empty. The empty setter
        /// discards assigned values so the mark always follows LoaiNhanTroCap.
        /// </summary>
        public virtual string LuaChon1
        {
            get
            {
                if (LoaiNhanTroCap == 0)
                {
                    return "X";
                }
                return string.Empty;
            }
            set
            {
            }
        }
        /// <summary>
        /// Ticked only when LoaiNhanTroCap is 1; at most one of the three boxes is ever marked.
        /// </summary>
        public virtual string LuaChon2
        {
            get
            {
                if (LoaiNhanTroCap == 1)
                {
                    return "X";
                }
                return string.Empty;
            }
            set
            {
            }
        }
        /// <summary>
        /// Ticked only when LoaiNhanTroCap is 2; for example a value of 3 leaves all three boxes
        /// blank on the printed form.
        /// </summary>
        public virtual string LuaChon3
        {
            get
            {
                if (LoaiNhanTroCap == 2)
                {
                    return "X";
                }
                return string.Empty;
            }
            set
            {
            }
        }

        #endregion

    }
}
