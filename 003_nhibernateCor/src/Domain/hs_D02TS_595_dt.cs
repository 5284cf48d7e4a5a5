/*
 * Holds one row of data as a plain object: private backing fields sit behind public virtual
 * properties, and a block of auto-properties at the end has no explicit field. Callers, NHibernate
 * and the XML serializer move data in and out only through these accessors. The setters store what
 * they are given without checks, so most values, including date-like text, come back exactly as
 * written. The one computed member reads NgaySinh and CCNS on every get and formats a date without
 * changing any state. Construction makes one static call and assigns no field, so every value
 * starts at its type default.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using shukHIH51G8MGYO6l6;
using System.Diagnostics;
using nhibernateDa;
using NHibernate;
using tEmJcLITC8aeWAqhPA;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Marks the type for runtime formatter serialization, which copies every instance field,
    /// including the compiler-generated fields behind the auto-properties. An object restored that
    /// way is created without running the constructor below.
    /// </summary>
    [Serializable]
    [XmlType("hs_D02TS_595_dt")]
    [XmlRoot("hs_D02TS_595_dt")]
    public class hs_D02TS_595_dt
    {
        /// <summary>
        /// _ID, _IdRef and _STT are int backing fields and read 0 until their setters run. A fresh
        /// instance therefore cannot tell a 0 set on purpose from a value that was never set.
        /// </summary>
        private int _ID;
        private int _IdRef;
        private int _STT;
        /// <summary>
        /// Every string field starts as null. Nothing in the class replaces null with an empty
        /// string, so callers that concatenate, trim or compare these values must handle null
        /// themselves.
        /// </summary>
        private string _CT01;
        private string _HoTen;
        private string _MaSoBHXH;
        private string _ChucVu;
        /// <summary>
        /// Kept as text, so no numeric rounding or culture-specific parsing happens here. Whatever
        /// a caller stores, separators included, is what a reader gets back.
        /// </summary>
        private string _TienLuong;
        /// <summary>
        /// DebuggerBrowsable(Never) only hides this field from debugger variable windows. The value
        /// is still stored, still serialized, and still reachable through HeSoLuong.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HeSoLuong;
        private string _PhuCapCV;
        private string _PhuCapTNVK;
        private string _PhuCapTNNghe;
        private string _PhuCapLuong;
        private string _PhuCapBoSung;
        private string _TuThang;
        private string _DenThang;
        private string _GhiChu;
        private string _PA;
        private string _TyleDong;
        private string _TinhLai;
        private string _DaCoSo;
        private string _MucHuong;
        private string _MaPhongBan;
        private string _MaVungSS;
        private string _MaVungLTT;
        /// <summary>
        /// A string, while _ID and _IdRef are ints, so relating this value to them needs an
        /// explicit conversion by the caller.
        /// </summary>
        private string _ID_D02;
        private string _Loai;
        private string _MaNV;
        /// <summary>
        /// This is the field the class itself interprets: NgaySinhFormatShortDate parses it on
        /// every read.
        /// </summary>
        private string _NgaySinh;
        private string _GioiTinh;
        private string _QuocTich;
        private string _DanToc;
        private string _MaTinh_KS;
        private string _MaHuyen_KS;
        private string _MaXa_KS;
        private string _DiaChi_NN;
        private string _MaTinh_NN;
        private string _MaHuyen_NN;
        private string _MaXa_NN;
        private string _Ten_ChaMe_GiamHo;
        private string _MaSoBHXH_NGH;
        private string _DienThoai_LH;
        private string _CMND;
        private string _MaHo_GiaDinh;
        private string _MucDong;
        private string _PhuongThuc;
        private string _MaTinh_BV;
        private string _Ma_BV;
        private string _NoiDung_ThayDoi;
        private string _HoSoKemTheo;
        /// <summary>
        /// Second input to NgaySinhFormatShortDate. Its exact text chooses which date parts the
        /// formatted result contains.
        /// </summary>
        private string _CCNS;
        private string _HoTen_ChuHo;
        private string _DienThoai;
        private string _SoGiayTo;
        private string _LoaiGiayTo;
        private string _MaTinh;
        private string _MaHuyen;
        private string _MaXa;
        private string _MaThon;
        private string _DaCoPhuLuc;
        /// <summary>
        /// From here on most fields carry the same debugger-hiding attribute. It changes nothing at
        /// runtime, and each field stays readable through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CV_PB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaTinh_HK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaHuyen_HK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaXa_HK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NgayCap_CMND;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoiCap_CMND;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaTinh_CMND;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BraverixTru;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XuatTK01;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CheckChuHo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PhuLuc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NgayChet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CoGiamChet;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DiaChi_KS;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NoiLamViec;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Email_LH;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MaSo_HoGiaDinh;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DiaChi_HK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _NhomChucVu;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TuNgayChucVu;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DenNgayChucVu;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _LoaiHDLD;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TuNgayHDLD;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DenNgayHDLD;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TuNgayDocHai;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _DenNgayDocHai;
        /// <summary>
        /// The only bool among the explicit backing fields. It starts false rather than null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _NganhNgheDocHai;

        /// <summary>
        /// Every property is virtual so NHibernate can build a proxy subclass that overrides it.
        /// Dropping virtual from a member can make NHibernate refuse the class as a proxy type when
        /// lazy loading is enabled.
        /// </summary>
        public virtual int ID
        {
            // NoInlining stops the JIT from inlining this accessor, so each get or set is a real
            // call with its own stack frame. It has no effect on the stored value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored value directly, with no lookup and no default substitution.
                return this._ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // No range check: zero and negative values are stored as given.
                this._ID = value;
            }
        }

        /// <summary>
        /// A separate int with no link to ID inside this class. Keeping the two consistent is left
        /// to callers.
        /// </summary>
        public virtual int IdRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._IdRef;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._IdRef = value;
            }
        }

        /// <summary>
        /// Stored as given. Nothing here renumbers rows or detects the same value on two instances.
        /// </summary>
        public virtual int STT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._STT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._STT = value;
            }
        }

        public virtual string CT01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CT01;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CT01 = value;
            }
        }

        /// <summary>
        /// Separate from HoVaTen further down. Writing one never updates the other.
        /// </summary>
        public virtual string HoTen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HoTen;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HoTen = value;
            }
        }

        public virtual string MaSoBHXH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaSoBHXH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaSoBHXH = value;
            }
        }

        public virtual string ChucVu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ChucVu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ChucVu = value;
            }
        }

        /// <summary>
        /// Returns the raw text. Any numeric meaning is applied by callers, not here.
        /// </summary>
        public virtual string TienLuong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TienLuong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TienLuong = value;
            }
        }

        /// <summary>
        /// Exposes the debugger-hidden field. Only the field carries DebuggerBrowsable, so this
        /// property still shows in debugger windows.
        /// </summary>
        public virtual string HeSoLuong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HeSoLuong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HeSoLuong = value;
            }
        }

        public virtual string PhuCapCV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuCapCV;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuCapCV = value;
            }
        }

        public virtual string PhuCapTNVK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuCapTNVK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuCapTNVK = value;
            }
        }

        public virtual string PhuCapTNNghe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuCapTNNghe;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuCapTNNghe = value;
            }
        }

        public virtual string PhuCapLuong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuCapLuong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuCapLuong = value;
            }
        }

        public virtual string PhuCapBoSung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuCapBoSung;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuCapBoSung = value;
            }
        }

        /// <summary>
        /// No check relates this value to DenThang. The two are independent strings, and either may
        /// be null or empty.
        /// </summary>
        public virtual string TuThang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TuThang;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TuThang = value;
            }
        }

        public virtual string DenThang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DenThang;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DenThang = value;
            }
        }

        public virtual string GhiChu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GhiChu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._GhiChu = value;
            }
        }

        public virtual string PA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PA = value;
            }
        }

        public virtual string TyleDong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TyleDong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TyleDong = value;
            }
        }

        public virtual string TinhLai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TinhLai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TinhLai = value;
            }
        }

        /// <summary>
        /// Any text, including null, is accepted; the class gives no value special meaning.
        /// </summary>
        public virtual string DaCoSo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DaCoSo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DaCoSo = value;
            }
        }

        public virtual string MucHuong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MucHuong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MucHuong = value;
            }
        }

        public virtual string MaPhongBan
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaPhongBan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaPhongBan = value;
            }
        }

        public virtual string MaVungSS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaVungSS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaVungSS = value;
            }
        }

        public virtual string MaVungLTT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaVungLTT;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaVungLTT = value;
            }
        }

        /// <summary>
        /// Returns text, so a comparison with the int IdRef or ID must convert one side first.
        /// </summary>
        public virtual string ID_D02
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ID_D02;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ID_D02 = value;
            }
        }

        public virtual string Loai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Loai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Loai = value;
            }
        }

        /// <summary>
        /// Separate storage from MaNhanVien below. Setting one leaves the other as it was.
        /// </summary>
        public virtual string MaNV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaNV;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaNV = value;
            }
        }

        /// <summary>
        /// Setting this changes the next NgaySinhFormatShortDate result at once, because that
        /// property re-parses NgaySinh on every read instead of caching it.
        /// </summary>
        public virtual string NgaySinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NgaySinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NgaySinh = value;
            }
        }

        public virtual string GioiTinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._GioiTinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._GioiTinh = value;
            }
        }

        public virtual string QuocTich
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._QuocTich;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._QuocTich = value;
            }
        }

        public virtual string DanToc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DanToc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DanToc = value;
            }
        }

        public virtual string MaTinh_KS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh_KS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh_KS = value;
            }
        }

        public virtual string MaHuyen_KS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaHuyen_KS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaHuyen_KS = value;
            }
        }

        public virtual string MaXa_KS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaXa_KS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaXa_KS = value;
            }
        }

        public virtual string DiaChi_NN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DiaChi_NN;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DiaChi_NN = value;
            }
        }

        public virtual string MaTinh_NN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh_NN;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh_NN = value;
            }
        }

        public virtual string MaHuyen_NN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaHuyen_NN;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaHuyen_NN = value;
            }
        }

        public virtual string MaXa_NN
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaXa_NN;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaXa_NN = value;
            }
        }

        public virtual string Ten_ChaMe_GiamHo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ten_ChaMe_GiamHo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ten_ChaMe_GiamHo = value;
            }
        }

        public virtual string MaSoBHXH_NGH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaSoBHXH_NGH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaSoBHXH_NGH = value;
            }
        }

        public virtual string DienThoai_LH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DienThoai_LH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DienThoai_LH = value;
            }
        }

        /// <summary>
        /// Stored exactly as given. Leading zeros and spaces are kept because the value is never
        /// parsed as a number.
        /// </summary>
        public virtual string CMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CMND;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CMND = value;
            }
        }

        public virtual string MaHo_GiaDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaHo_GiaDinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaHo_GiaDinh = value;
            }
        }

        public virtual string MucDong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MucDong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MucDong = value;
            }
        }

        public virtual string PhuongThuc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuongThuc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuongThuc = value;
            }
        }

        public virtual string MaTinh_BV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh_BV;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh_BV = value;
            }
        }

        public virtual string Ma_BV
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Ma_BV;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Ma_BV = value;
            }
        }

        public virtual string NoiDung_ThayDoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NoiDung_ThayDoi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NoiDung_ThayDoi = value;
            }
        }

        public virtual string HoSoKemTheo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HoSoKemTheo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HoSoKemTheo = value;
            }
        }

        /// <summary>
        /// Changing this also changes the next NgaySinhFormatShortDate result, since the getter
        /// compares CCNS on every call.
        /// </summary>
        public virtual string CCNS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CCNS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CCNS = value;
            }
        }

        public virtual string HoTen_ChuHo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._HoTen_ChuHo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._HoTen_ChuHo = value;
            }
        }

        public virtual string DienThoai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DienThoai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DienThoai = value;
            }
        }

        public virtual string SoGiayTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._SoGiayTo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._SoGiayTo = value;
            }
        }

        public virtual string LoaiGiayTo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LoaiGiayTo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._LoaiGiayTo = value;
            }
        }

        public virtual string MaTinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh = value;
            }
        }

        public virtual string MaHuyen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaHuyen;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaHuyen = value;
            }
        }

        public virtual string MaXa
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaXa;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaXa = value;
            }
        }

        public virtual string MaThon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaThon;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaThon = value;
            }
        }

        /// <summary>
        /// Held as text, not bool, so any string including null is accepted and nothing maps it to
        /// true or false.
        /// </summary>
        public virtual string DaCoPhuLuc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DaCoPhuLuc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DaCoPhuLuc = value;
            }
        }

        public virtual string CV_PB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CV_PB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CV_PB = value;
            }
        }

        public virtual string MaTinh_HK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh_HK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh_HK = value;
            }
        }

        public virtual string MaHuyen_HK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaHuyen_HK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaHuyen_HK = value;
            }
        }

        public virtual string MaXa_HK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaXa_HK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaXa_HK = value;
            }
        }

        /// <summary>
        /// Date-like text stored raw. Unlike NgaySinh, nothing in the class parses or formats it.
        /// </summary>
        public virtual string NgayCap_CMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NgayCap_CMND;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NgayCap_CMND = value;
            }
        }

        public virtual string NoiCap_CMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NoiCap_CMND;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NoiCap_CMND = value;
            }
        }

        public virtual string MaTinh_CMND
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaTinh_CMND;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaTinh_CMND = value;
            }
        }

        public virtual string BraverixTru
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._BraverixTru;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._BraverixTru = value;
            }
        }

        public virtual string XuatTK01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._XuatTK01;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._XuatTK01 = value;
            }
        }

        /// <summary>
        /// Any string, including null, is accepted; the class assigns no meaning to particular
        /// values.
        /// </summary>
        public virtual string CheckChuHo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CheckChuHo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CheckChuHo = value;
            }
        }

        public virtual string PhuLuc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._PhuLuc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._PhuLuc = value;
            }
        }

        /// <summary>
        /// Stored as raw text. No parsing happens, so an invalid date is kept as written.
        /// </summary>
        public virtual string NgayChet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NgayChet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NgayChet = value;
            }
        }

        /// <summary>
        /// Any text is accepted and returned unchanged; nothing checks it against NgayChet.
        /// </summary>
        public virtual string CoGiamChet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CoGiamChet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CoGiamChet = value;
            }
        }

        /// <summary>
        /// Get-only, so XmlSerializer, which writes only public read/write properties, leaves it
        /// out of the XML. It also has no setter for NHibernate to fill. Unlike the stored
        /// properties, its getter has no NoInlining attribute.
        /// </summary>
        public virtual string NgaySinhFormatShortDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Starts empty so that every path failing to produce a date returns an empty
                // string rather than null.
                string dateString = "";
                // The stored day-first, month/year and year-only texts read the same on every
                // machine; other text is read with the current thread culture. A null or empty
                // NgaySinh skips parsing and the property returns an empty string. A whitespace-only
                // or otherwise unparseable value also returns an empty string.
                DateTime parsed;
                // The exact formats are tried before the culture-based fallback. So "5/3/1990" is
                // always 5 March 1990, even where the current culture reads month first. "3/1990"
                // yields 1 March 1990 and "1990" yields 1 January 1990, because missing parts
                // default to 1. Only text matching none of the four patterns reaches
                // DateTime.TryParse.
                DateTime? date = !String.IsNullOrEmpty(this.NgaySinh) && (DateTime.TryParseExact(this.NgaySinh, new[] { "d/M/yyyy", "d/M/yyyy H:mm:ss", "M/yyyy", "yyyy" },
                    CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed) || DateTime.TryParse(this.NgaySinh, out parsed)) ? parsed : (DateTime?)null;
                // date is null both for an empty NgaySinh and for text neither parse accepts. In
                // both cases dateString stays empty.
                if (date != null) {
                    // CCNS is compared with ==, an ordinal, case-sensitive string match. A value
                    // that differs only by case or by surrounding spaces falls through to the
                    // full-date branch.
                    if (this.CCNS == GOZuFrNRq1XKEntOOO.RKjsGMCY9(32368))
                    {
                        // Only the year reaches the format call. For "5/3/1990" the argument is
                        // 1990, and day and month are dropped. String.Format formats that number
                        // with the current culture.
                        dateString = String.Format(GOZuFrNRq1XKEntOOO.RKjsGMCY9(102480), date.Value.Year);
                    }
                    else if(this.CCNS == GOZuFrNRq1XKEntOOO.RKjsGMCY9(32374))
                    { 
                        // Passes month then year as the first and second format arguments. For
                        // "5/3/1990" they are 3 and 1990.
                        dateString = String.Format(GOZuFrNRq1XKEntOOO.RKjsGMCY9(102500), date.Value.Month, date.Value.Year);
                    }
                    else
                    {
                        // Formats the whole DateTime with a looked-up pattern. DateTime.ToString
                        // uses the current culture, so separators or names in the output can
                        // differ between machines even though the parse above was
                        // culture-independent.
                        dateString = date.Value.ToString(GOZuFrNRq1XKEntOOO.RKjsGMCY9(102456));
                    }
                }

                // Never null: either the formatted text or the empty string set at the start.
                return dateString;
            }
        }

        /// <summary>
        /// Stored separately from the code fields such as MaTinh_KS. Nothing keeps this text
        /// consistent with them.
        /// </summary>
        public virtual string DiaChi_KS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DiaChi_KS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DiaChi_KS = value;
            }
        }

        public virtual string NoiLamViec
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NoiLamViec;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NoiLamViec = value;
            }
        }

        public virtual string Email_LH
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._Email_LH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._Email_LH = value;
            }
        }

        public virtual string MaSo_HoGiaDinh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._MaSo_HoGiaDinh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._MaSo_HoGiaDinh = value;
            }
        }

        /// <summary>
        /// Independent of MaTinh_HK, MaHuyen_HK and MaXa_HK. Changing the codes does not rewrite
        /// this text.
        /// </summary>
        public virtual string DiaChi_HK
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DiaChi_HK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DiaChi_HK = value;
            }
        }

        public virtual string NhomChucVu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NhomChucVu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NhomChucVu = value;
            }
        }

        /// <summary>
        /// Date-like text kept raw. No check orders it against DenNgayChucVu.
        /// </summary>
        public virtual string TuNgayChucVu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TuNgayChucVu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TuNgayChucVu = value;
            }
        }

        public virtual string DenNgayChucVu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DenNgayChucVu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DenNgayChucVu = value;
            }
        }

        public virtual string LoaiHDLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._LoaiHDLD;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._LoaiHDLD = value;
            }
        }

        /// <summary>
        /// Stored as written. Nothing compares it with DenNgayHDLD or parses it as a date.
        /// </summary>
        public virtual string TuNgayHDLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TuNgayHDLD;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TuNgayHDLD = value;
            }
        }

        public virtual string DenNgayHDLD
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DenNgayHDLD;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DenNgayHDLD = value;
            }
        }

        /// <summary>
        /// Independent of NganhNgheDocHai. Setting a value here does not switch that bool on.
        /// </summary>
        public virtual string TuNgayDocHai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._TuNgayDocHai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._TuNgayDocHai = value;
            }
        }

        public virtual string DenNgayDocHai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._DenNgayDocHai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._DenNgayDocHai = value;
            }
        }

        /// <summary>
        /// A bool, unlike the neighbouring text properties, so it can never be null and an unset
        /// row reads false.
        /// </summary>
        public virtual bool NganhNgheDocHai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._NganhNgheDocHai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._NganhNgheDocHai = value;
            }
        }

        /// <summary>
        /// The only constructor. It is public and parameterless, which both XmlSerializer and
        /// NHibernate need in order to create instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_D02TS_595_dt()
        {
            // This single static call is the whole body. No field is assigned here, so every
            // member keeps its type default until a caller or loader sets it.
            o2gnkm49wKAohVBvNL.K01vd6OzEs6yd();
        }


		/// <summary>
		/// Columns the D02-TS (595) screens and exports read and set on the rows.
		/// </summary>
		public virtual string ChucVuNew { get; set; }
		/// <summary>
		/// Separate storage from HoTen. Unlike the hand-written properties above, these
		/// auto-properties carry no NoInlining attribute. They are still virtual and public
		/// read/write, so NHibernate can override them and XmlSerializer writes them.
		/// </summary>
		public virtual string HoVaTen { get; set; }
		/// <summary>
		/// Reads 0 until set and has no tie to ID or IdRef inside this class.
		/// </summary>
		public virtual int hs_D02TS_id { get; set; }
		/// <summary>
		/// A string, while the next member is a bool. This one can be null; that one is only true
		/// or false.
		/// </summary>
		public virtual string IsBienTheTinhTrangTangDuKhong { get; set; }
		public virtual bool IsBienTheTinhTrangTangGiam { get; set; }
		/// <summary>
		/// int, default 0. Nothing here checks that it refers to an existing record.
		/// </summary>
		public virtual int KyKeKhaiID { get; set; }
		public virtual string LoaiShow { get; set; }
		/// <summary>
		/// Independent of MaNV. Code that fills one must fill the other itself if both are read.
		/// </summary>
		public virtual string MaNhanVien { get; set; }
		/// <summary>
		/// bool, default false; no other member reads it in this class.
		/// </summary>
		public virtual bool TienDongQuy { get; set; }
		public virtual string TypeReport { get; set; }
		/// <summary>
		/// Typed as int rather than bool, so any integer is accepted and nothing limits it to 0 or
		/// 1.
		/// </summary>
		public virtual int XoaDuLieu { get; set; }
		/// <summary>
		/// Separate from ID. Setting one never changes the other.
		/// </summary>
		public virtual int ID_Check { get; set; }
		/// <summary>
		/// Held as text, not int, so no range check applies and any string, including null, is
		/// stored.
		/// </summary>
		public virtual string NamQuyetToan { get; set; }
    }
}
