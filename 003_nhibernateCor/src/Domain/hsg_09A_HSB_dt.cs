using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Căn cứ xác nhận đang ăn học (09A/HSB-BTXH)
    ///
    /// Object : Bảng kê đối tượng tăng thêm theo Điều 6 Quy định kèm theo NĐ 20 bản giấy (Khi in)
    ///
    /// Table : hsg_09A_HSB_dt
    ///
    /// </summary>
    public class hsg_09A_HSB_dt
    {

        #region Attributes

        /// <summary>
        /// Every member is public virtual so NHibernate can build lazy-loading proxies of this
        /// type; a non-virtual member added here would break proxy creation.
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
        /// Họ và tên
        /// </summary>
        public virtual string HovaTen
        {
            get { return _HovaTen; }
            set { _HovaTen = value; }
        }

        private string _MoiQuanHe;

        /// <summary>
        /// Mối quan hệ
        /// </summary>
        public virtual string MoiQuanHe
        {
            get { return _MoiQuanHe; }
            set { _MoiQuanHe = value; }
        }

        private string _CCNS;

        /// <summary>
        /// Số CMND/Cán cước công dân
        /// </summary>
        public virtual string CCNS
        {
            get { return _CCNS; }
            set { _CCNS = value; }
        }

        /// <summary>
        /// Kept as free text, not DateTime, so the value prints exactly as typed and no parsing or
        /// format check happens in this class.
        /// </summary>
        private string _NgaySinh;

        /// <summary>
        /// Ngày sinh
        /// </summary>
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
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

        private string _DiaChi;

        /// <summary>
        /// Địa chỉ
        /// </summary>
        public virtual string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }

        private string _SoDinhDanh;

        /// <summary>
        /// Số định danh cá nhân
        /// </summary>
        public virtual string SoDinhDanh
        {
            get { return _SoDinhDanh; }
            set { _SoDinhDanh = value; }
        }

        private string _MucThuNhap;

        /// <summary>
        /// Mức thu nhập hàng tháng
        /// </summary>
        public virtual string MucThuNhap
        {
            get { return _MucThuNhap; }
            set { _MucThuNhap = value; }
        }

        private string _TyLe;

        /// <summary>
        /// Tỷ lệ
        /// </summary>
        public virtual string TyLe
        {
            get { return _TyLe; }
            set { _TyLe = value; }
        }

        private string _DieuKien;

        /// <summary>
        /// Thuộc đối tượng bảo trợ theo điều 6
        /// </summary>
        public virtual string DieuKien
        {
            get { return _DieuKien; }
            set { _DieuKien = value; }
        }

        private int _MaGiaDinh;

        /// <summary>
        /// Mã giađình(ma_gd)
        /// </summary>
        public virtual int MaGiaDinh
        {
            get { return _MaGiaDinh; }
            set { _MaGiaDinh = value; }
        }

        /// <summary>
        /// Nullable, unlike IdRef in hsg_09A_HSB_dt2, so a row can exist without a link to its
        /// data-entry screen record.
        /// </summary>
        private Nullable<int> _IdRef;

        /// <summary>
        /// Id_Man_Hinh_Nhap_Lieu
        /// </summary>
        public virtual Nullable<int> IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }
        /// <summary>
        /// Print-only column: returns NgaySinh only when GioiTinh is exactly "Nam", else an empty
        /// string, so the date lands under the male column of the paper form.
        /// </summary>
        public virtual string NgaySinhNam
        {
            get
            {
                if (GioiTinh == "Nam")
                {
                    return NgaySinh;
                }
                return string.Empty;
            }
            // The setter is empty so the value stays derived: anything assigned, by a mapper or
            // the UI, is discarded and the getter recomputes from GioiTinh and NgaySinh.
            set
            {
            }
        }
        /// <summary>
        /// Mirror of NgaySinhNam for the female column. The comparison is exact and case-sensitive,
        /// so "Nữ" in another Unicode normalization or with spaces gives an empty string here and
        /// in NgaySinhNam alike.
        /// </summary>
        public virtual string NgaySinhNu
        {
            get
            {
                if (GioiTinh == "Nữ")
                {
                    return NgaySinh;
                }
                return string.Empty;
            }
            set
            {
            }
        }

        #endregion

		public virtual int SoTT { get; set; }
    }
}
