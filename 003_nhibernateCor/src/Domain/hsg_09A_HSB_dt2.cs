using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Căn cứ xác nhận đang ăn học (09A/HSB-BTXH)
    ///
    /// Object : Bảng kê hộ nhận trước có trẻ mồ côi
    ///
    /// Table : hsg_09A_HSB_dt2
    ///
    /// </summary>
    public class hsg_09A_HSB_dt2
    {

        #region Attributes

        /// <summary>
        /// Members are public virtual so NHibernate can proxy this type; keep any new member
        /// virtual too.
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

        /// <summary>
        /// Name of the household or child being cared for, kept apart from HovaTen_NTC, the
        /// caregiver's name; SoDinhDanh belongs to the caregiver.
        /// </summary>
        private string _HovaTen_HTC;

        /// <summary>
        /// Họ và tên hộ, trẻ được chăm sóc
        /// </summary>
        public virtual string HovaTen_HTC
        {
            get { return _HovaTen_HTC; }
            set { _HovaTen_HTC = value; }
        }

        private string _HovaTen_NTC;

        /// <summary>
        /// Họ và tên người TTC
        /// </summary>
        public virtual string HovaTen_NTC
        {
            get { return _HovaTen_NTC; }
            set { _HovaTen_NTC = value; }
        }

        private string _MoiQuanHe;

        /// <summary>
        /// MoiQuanHe
        /// </summary>
        public virtual string MoiQuanHe
        {
            get { return _MoiQuanHe; }
            set { _MoiQuanHe = value; }
        }

        private string _SoDinhDanh;

        /// <summary>
        /// SoDinhDanh của người TTC
        /// </summary>
        public virtual string SoDinhDanh
        {
            get { return _SoDinhDanh; }
            set { _SoDinhDanh = value; }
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

        /// <summary>
        /// Non-nullable int, so an unset link holds 0 rather than null; a row saved that way points
        /// to no hsg_09A_HSB record.
        /// </summary>
        private int _IdRef;

        /// <summary>
        /// Khóa chính hsg_09A_HSB
        /// </summary>
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }

        #endregion

		public virtual int SoTT { get; set; }
    }
}
