/*
 * Holds one record as a plain data object with twenty-one private fields, each exposed by a public
 * virtual property whose getter returns the field and whose setter overwrites it with no checks,
 * parsing or side effects. Three values are int (ID, IdRef and HoSoId) and the other eighteen are
 * string, so nothing here checks the format of any text that is set. No property reads or changes
 * another, so they can be set in any order. Because every member is virtual, a subclass such as a
 * runtime proxy can override any accessor.
 */
namespace nhibernateCor.Domain
{
    public class hs_A03TS_dt
    {
        #region Properties
        /// <summary>
        /// Until a setter runs, int fields hold 0 and string fields hold null, because the
        /// constructor assigns nothing; a fresh instance therefore reports ID, IdRef and HoSoId as
        /// 0.
        /// </summary>
        private int _ID;
        private string _MaSo;
        private string _HoTen;
        private string _GioiTinh;
        /// <summary>
        /// Kept as a string, so any text, an empty string or null passes through unchanged, and any
        /// comparison or sorting a caller does on it works on text.
        /// </summary>
        private string _NgaySinh;
        private string _DanToc;
        private string _QuocTich;
        private string _HoKhau;
        private string _BraverixTru;
        private string _DiaChi;
        private string _SoDTCoDinh;
        private string _SoDTDiDong;
        private string _CMT;
        private string _NgayCap;
        private string _NoiCap;
        private string _NoiDangKyKCB;
        private string _ThamGiaBHXH;
        private string _ThamGiaBHYT;
        private string _SoNguoiThamGia;
        /// <summary>
        /// IdRef and HoSoId are plain numbers, not object references; this class never looks them
        /// up or checks that any other record carries the same value.
        /// </summary>
        private int _IdRef;
        private int _HoSoId;

        /// <summary>
        /// Nothing here generates ID, stops it changing after it is first set, or rejects 0 or
        /// negative numbers.
        /// </summary>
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
        public virtual string DanToc
        {
            get
            {
                return _DanToc;
            }

            set
            {
                _DanToc = value;
            }
        }
        public virtual string QuocTich
        {
            get
            {
                return _QuocTich;
            }

            set
            {
                _QuocTich = value;
            }
        }
        public virtual string HoKhau
        {
            get
            {
                return _HoKhau;
            }

            set
            {
                _HoKhau = value;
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
        public virtual string DiaChi
        {
            get
            {
                return _DiaChi;
            }

            set
            {
                _DiaChi = value;
            }
        }
        public virtual string SoDTCoDinh
        {
            get
            {
                return _SoDTCoDinh;
            }

            set
            {
                _SoDTCoDinh = value;
            }
        }
        public virtual string SoDTDiDong
        {
            get
            {
                return _SoDTDiDong;
            }

            set
            {
                _SoDTDiDong = value;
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
        public virtual string NgayCap
        {
            get
            {
                return _NgayCap;
            }

            set
            {
                _NgayCap = value;
            }
        }
        public virtual string NoiCap
        {
            get
            {
                return _NoiCap;
            }

            set
            {
                _NoiCap = value;
            }
        }
        public virtual string NoiDangKyKCB
        {
            get
            {
                return _NoiDangKyKCB;
            }

            set
            {
                _NoiDangKyKCB = value;
            }
        }
        public virtual string ThamGiaBHXH
        {
            get
            {
                return _ThamGiaBHXH;
            }

            set
            {
                _ThamGiaBHXH = value;
            }
        }
        public virtual string ThamGiaBHYT
        {
            get
            {
                return _ThamGiaBHYT;
            }

            set
            {
                _ThamGiaBHYT = value;
            }
        }
        /// <summary>
        /// SoNguoiThamGia is a string like its neighbours, so the class does no arithmetic or range
        /// check on it.
        /// </summary>
        public virtual string SoNguoiThamGia
        {
            get
            {
                return _SoNguoiThamGia;
            }

            set
            {
                _SoNguoiThamGia = value;
            }
        }
        public virtual int IdRef
        {
            get
            {
                return _IdRef;
            }

            set
            {
                _IdRef = value;
            }
        }
        public virtual int HoSoId
        {
            get
            {
                return _HoSoId;
            }

            set
            {
                _HoSoId = value;
            }
        }
        #endregion
        /// <summary>
        /// The empty parameterless constructor leaves every field at its default, so code that
        /// builds instances by reflection can create one and then fill it through the setters.
        /// </summary>
        public hs_A03TS_dt()
        {

        }
    }

}
