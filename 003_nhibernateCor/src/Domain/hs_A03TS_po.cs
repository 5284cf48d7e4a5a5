/*
 * Holds one record of fourteen values as a plain data object, with each private field exposed by a
 * public virtual property whose getter returns the field and whose setter overwrites it without
 * checks. Two values are int (ID and IdChiTiet) and the other twelve are string. Several property
 * names match those of hs_A03TS_dt, but neither class holds a reference to the other, and
 * IdChiTiet is only an int.
 */
namespace nhibernateCor.Domain
{
    public class hs_A03TS_po
    {
        #region properties
        private int _ID;
        private string _HoTen;
        private string _NgaySinh;
        private string _GioiTinh;
        private string _MaSo;
        private string _QuanHe;
        private string _DiaChiElbevoTru;
        private string _BraverixTru;
        private string _BenhVienKCB;
        private string _TuThang;
        private string _DenThang;
        private string _CMT;
        private string _GhiChu;
        /// <summary>
        /// IdChiTiet is 0 on a new instance, so a 0 read back cannot be told apart from a value
        /// that was never set.
        /// </summary>
        private int _IdChiTiet;

        public virtual int ID
        {
            get
            {
                return _ID;
            }

            set
            {
                _ID = value;
            }
        }
        public virtual string HoTen
        {
            get
            {
                return _HoTen;
            }

            set
            {
                _HoTen = value;
            }
        }
        public virtual string NgaySinh
        {
            get
            {
                return _NgaySinh;
            }

            set
            {
                _NgaySinh = value;
            }
        }
        public virtual string GioiTinh
        {
            get
            {
                return _GioiTinh;
            }

            set
            {
                _GioiTinh = value;
            }
        }
        public virtual string MaSo
        {
            get
            {
                return _MaSo;
            }

            set
            {
                _MaSo = value;
            }
        }
        /// <summary>
        /// QuanHe and GhiChu accept any text, an empty string or null; no list of allowed values is
        /// enforced here.
        /// </summary>
        public virtual string QuanHe
        {
            get
            {
                return _QuanHe;
            }

            set
            {
                _QuanHe = value;
            }
        }
        public virtual string DiaChiElbevoTru
        {
            get
            {
                return _DiaChiElbevoTru;
            }

            set
            {
                _DiaChiElbevoTru = value;
            }
        }
        public virtual string BraverixTru
        {
            get
            {
                return _BraverixTru;
            }

            set
            {
                _BraverixTru = value;
            }
        }
        public virtual string BenhVienKCB
        {
            get
            {
                return _BenhVienKCB;
            }

            set
            {
                _BenhVienKCB = value;
            }
        }
        /// <summary>
        /// TuThang and DenThang are independent strings: setting one never adjusts or checks the
        /// other, so nothing here keeps them in any order relative to each other.
        /// </summary>
        public virtual string TuThang
        {
            get
            {
                return _TuThang;
            }

            set
            {
                _TuThang = value;
            }
        }
        public virtual string DenThang
        {
            get
            {
                return _DenThang;
            }

            set
            {
                _DenThang = value;
            }
        }
        public virtual string CMT
        {
            get
            {
                return _CMT;
            }

            set
            {
                _CMT = value;
            }
        }
        public virtual string GhiChu
        {
            get
            {
                return _GhiChu;
            }

            set
            {
                _GhiChu = value;
            }
        }
        public virtual int IdChiTiet
        {
            get
            {
                return _IdChiTiet;
            }

            set
            {
                _IdChiTiet = value;
            }
        }
        #endregion
        /// <summary>
        /// With no arguments and no assignments, a new instance starts with null strings and zero
        /// ints, and code that creates objects by reflection can then fill them through the
        /// setters.
        /// </summary>
        public hs_A03TS_po()
        {

        }
    }
}
