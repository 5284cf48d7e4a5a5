/*
 * Plain data class keyed by ID, holding Ten_BenhDaiNgay and four code strings: MaBenh_ICD10,
 * MaBenh_TT33, MaBenh_TT34 and MaBenh_TT46. Each is a virtual property over its own private field
 * so NHibernate can proxy it. Unlike the DanhSachHoSoC12 classes, it carries no serialization
 * attributes.
 */
namespace nhibernateCor.Domain {

    public class dm_BenhDaiNgay {

        #region Properties
        private int _ID;
        private string _Ten_BenhDaiNgay;
        private string _MaBenh_ICD10;
        private string _MaBenh_TT33;
        private string _MaBenh_TT34;
        private string _MaBenh_TT46;
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual string Ten_BenhDaiNgay
        {
            get { return _Ten_BenhDaiNgay; }
            set { _Ten_BenhDaiNgay = value; }
        }

        public virtual string MaBenh_ICD10
        {
            get { return _MaBenh_ICD10; }
            set { _MaBenh_ICD10 = value; }
        }

        /// <summary>
        /// ma has no field of its own: reading it returns MaBenh_ICD10 and assigning it sets
        /// _MaBenh_ICD10, so a change made through either name shows through the other.
        /// </summary>
        public virtual string ma { get { return MaBenh_ICD10; } set { MaBenh_ICD10 = value; } }

        public virtual string MaBenh_TT33
        {
            get { return _MaBenh_TT33; }
            set { _MaBenh_TT33 = value; }
        }

        public virtual string MaBenh_TT34
        {
            get { return _MaBenh_TT34; }
            set { _MaBenh_TT34 = value; }
        }

        public virtual string MaBenh_TT46
        {
            get { return _MaBenh_TT46; }
            set { _MaBenh_TT46 = value; }
        }

        #endregion

    }
}
