/*
 * Holds one flat record, hs_bth_bhyt_hssv, as private fields, each exposed through a matching
 * public virtual property whose getter returns the field and whose setter overwrites it with no
 * check. The type has no methods and no derived values, so every total, count or running figure it
 * carries is set by callers and read back exactly as given. Only ID, IdRef and HoSoId are int;
 * every other value is a string, so fields such as TongSoHSSV or the _Sum amounts can hold any
 * text, including null. XmlType and XmlRoot fix the XML element name apart from the C# class name.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// [Serializable] applies to the private fields, so their names matter to runtime
    /// serialization, while XmlSerializer reads the public properties instead; renaming a field and
    /// renaming a property therefore affect different output formats.
    /// </summary>
    [Serializable()]
    [XmlType("hs_bth_bhyt_hssv")]
    [XmlRoot("hs_bth_bhyt_hssv")]
    public class hs_bth_bhyt_hssv
    {

        #region Private Variables

        /// <summary>
        /// A new instance starts with the three int fields at 0 and every string field null;
        /// XmlSerializer writes no element for a null string, so unset values are absent from the
        /// XML rather than empty.
        /// </summary>
        private int _ID;

        private int _IdRef;

        private string _IDCT;

        private string _BHXHType;

        private string _ThangTinhThue;

        private string _NamTinhThue;

        private string _Dot;

        private string _Ngay;

        private string _TenTruong;

        private string _DiaChi;

        private string _PhuongXa;

        private string _QuanHuyen;

        private string _ChuQuan;

        private string _NgayCapCQ;

        private string _DienThoai;

        private string _Fax;

        private string _TongSoHSSV;

        private string _HS_TieuHoc;

        private string _HS_CapII;

        private string _HS_CaPIII;

        private string _DaiHoc;

        private string _CaoDang;

        private string _THCN;

        private string _Khac;

        private string _SoHSSVThamGiaNhomBHYT_Khac;

        private string _LuyKeHSSVThamGiaNhomBHYT_Khac;

        private string _SoHSSVThamGiaDotNay;

        private string _LuyKeSoThamGia;

        private string _SoTienHSSVThamGia_PhaiNop;

        private string _SoTienHSSVThamGia_PhaiNop_Sum;

        private string _SoTienHSSVDienCanNgheo_PhaiNop;

        private string _SoTienHSSVDienCanNgheo_PhaiNop_Sum;

        private string _NguoiKy;

        private string _NgayKy;

        /// <summary>
        /// HoSoId is the third int field; because ints default to 0, a record whose HoSoId was
        /// never set cannot be told apart from one explicitly set to 0.
        /// </summary>
        private int _HoSoId;

        #endregion

        #region Public Properties

        /// <summary>
        /// Properties are declared in the same order as the fields, and XmlSerializer emits child
        /// elements in declaration order, so moving a property changes the element order of the
        /// serialized XML.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return _ID;
            }

            // Like every setter below, this stores the value as given; the class neither validates
            // nor normalises it.
            set
            {
                _ID = value;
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

        public virtual string IDCT
        {
            get
            {
                return _IDCT;
            }

            set
            {
                _IDCT = value;
            }
        }

        public virtual string BHXHType
        {
            get
            {
                return _BHXHType;
            }

            set
            {
                _BHXHType = value;
            }
        }

        /// <summary>
        /// ThangTinhThue and NamTinhThue are kept as separate strings and are neither combined nor
        /// range-checked, so any pairing of values is accepted.
        /// </summary>
        public virtual string ThangTinhThue
        {
            get
            {
                return _ThangTinhThue;
            }

            set
            {
                _ThangTinhThue = value;
            }
        }

        public virtual string NamTinhThue
        {
            get
            {
                return _NamTinhThue;
            }

            set
            {
                _NamTinhThue = value;
            }
        }

        public virtual string Dot
        {
            get
            {
                return _Dot;
            }

            set
            {
                _Dot = value;
            }
        }

        public virtual string Ngay
        {
            get
            {
                return _Ngay;
            }

            set
            {
                _Ngay = value;
            }
        }

        public virtual string TenTruong
        {
            get
            {
                return _TenTruong;
            }

            set
            {
                _TenTruong = value;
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

        public virtual string PhuongXa
        {
            get
            {
                return _PhuongXa;
            }

            set
            {
                _PhuongXa = value;
            }
        }

        public virtual string QuanHuyen
        {
            get
            {
                return _QuanHuyen;
            }

            set
            {
                _QuanHuyen = value;
            }
        }

        public virtual string ChuQuan
        {
            get
            {
                return _ChuQuan;
            }

            set
            {
                _ChuQuan = value;
            }
        }

        public virtual string NgayCapCQ
        {
            get
            {
                return _NgayCapCQ;
            }

            set
            {
                _NgayCapCQ = value;
            }
        }

        public virtual string DienThoai
        {
            get
            {
                return _DienThoai;
            }

            set
            {
                _DienThoai = value;
            }
        }

        public virtual string Fax
        {
            get
            {
                return _Fax;
            }

            set
            {
                _Fax = value;
            }
        }

        /// <summary>
        /// TongSoHSSV is not computed from HS_TieuHoc, HS_CapII, HS_CaPIII, DaiHoc, CaoDang, THCN
        /// and Khac; the class keeps whatever each is set to, so any agreement between them is up
        /// to the code that fills them.
        /// </summary>
        public virtual string TongSoHSSV
        {
            get
            {
                return _TongSoHSSV;
            }

            set
            {
                _TongSoHSSV = value;
            }
        }

        public virtual string HS_TieuHoc
        {
            get
            {
                return _HS_TieuHoc;
            }

            set
            {
                _HS_TieuHoc = value;
            }
        }

        public virtual string HS_CapII
        {
            get
            {
                return _HS_CapII;
            }

            set
            {
                _HS_CapII = value;
            }
        }

        /// <summary>
        /// The property name HS_CaPIII, with its capital P, is also its XML element name, and
        /// XmlSerializer matches names case-sensitively, so the casing must stay as it is for
        /// existing XML to keep binding.
        /// </summary>
        public virtual string HS_CaPIII
        {
            get
            {
                return _HS_CaPIII;
            }

            set
            {
                _HS_CaPIII = value;
            }
        }

        public virtual string DaiHoc
        {
            get
            {
                return _DaiHoc;
            }

            set
            {
                _DaiHoc = value;
            }
        }

        public virtual string CaoDang
        {
            get
            {
                return _CaoDang;
            }

            set
            {
                _CaoDang = value;
            }
        }

        public virtual string THCN
        {
            get
            {
                return _THCN;
            }

            set
            {
                _THCN = value;
            }
        }

        public virtual string Khac
        {
            get
            {
                return _Khac;
            }

            set
            {
                _Khac = value;
            }
        }

        public virtual string SoHSSVThamGiaNhomBHYT_Khac
        {
            get
            {
                return _SoHSSVThamGiaNhomBHYT_Khac;
            }

            set
            {
                _SoHSSVThamGiaNhomBHYT_Khac = value;
            }
        }

        public virtual string LuyKeHSSVThamGiaNhomBHYT_Khac
        {
            get
            {
                return _LuyKeHSSVThamGiaNhomBHYT_Khac;
            }

            set
            {
                _LuyKeHSSVThamGiaNhomBHYT_Khac = value;
            }
        }

        public virtual string SoHSSVThamGiaDotNay
        {
            get
            {
                return _SoHSSVThamGiaDotNay;
            }

            set
            {
                _SoHSSVThamGiaDotNay = value;
            }
        }

        /// <summary>
        /// LuyKeSoThamGia and SoHSSVThamGiaDotNay are independent strings; nothing here adds one to
        /// the other.
        /// </summary>
        public virtual string LuyKeSoThamGia
        {
            get
            {
                return _LuyKeSoThamGia;
            }

            set
            {
                _LuyKeSoThamGia = value;
            }
        }

        public virtual string SoTienHSSVThamGia_PhaiNop
        {
            get
            {
                return _SoTienHSSVThamGia_PhaiNop;
            }

            set
            {
                _SoTienHSSVThamGia_PhaiNop = value;
            }
        }

        /// <summary>
        /// Each _Sum property stands beside its non-_Sum counterpart with no link between them;
        /// setting SoTienHSSVThamGia_PhaiNop leaves SoTienHSSVThamGia_PhaiNop_Sum unchanged, and
        /// the same holds for the DienCanNgheo pair.
        /// </summary>
        public virtual string SoTienHSSVThamGia_PhaiNop_Sum
        {
            get
            {
                return _SoTienHSSVThamGia_PhaiNop_Sum;
            }

            set
            {
                _SoTienHSSVThamGia_PhaiNop_Sum = value;
            }
        }

        public virtual string SoTienHSSVDienCanNgheo_PhaiNop
        {
            get
            {
                return _SoTienHSSVDienCanNgheo_PhaiNop;
            }

            set
            {
                _SoTienHSSVDienCanNgheo_PhaiNop = value;
            }
        }

        public virtual string SoTienHSSVDienCanNgheo_PhaiNop_Sum
        {
            get
            {
                return _SoTienHSSVDienCanNgheo_PhaiNop_Sum;
            }

            set
            {
                _SoTienHSSVDienCanNgheo_PhaiNop_Sum = value;
            }
        }

        public virtual string NguoiKy
        {
            get
            {
                return _NguoiKy;
            }

            set
            {
                _NguoiKy = value;
            }
        }

        /// <summary>
        /// NgayKy, like Ngay and NgayCapCQ, is a plain string, so no parsing or culture-specific
        /// formatting happens when it is stored or serialized.
        /// </summary>
        public virtual string NgayKy
        {
            get
            {
                return _NgayKy;
            }

            set
            {
                _NgayKy = value;
            }
        }

        /// <summary>
        /// Because it is virtual, HoSoId, like the other properties, can be overridden in a derived
        /// or proxy class, and such an override need not use the backing field at all.
        /// </summary>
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

    }
}
