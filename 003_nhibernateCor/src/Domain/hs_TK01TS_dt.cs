/*
 * A mutable record made of integer keys, many text fields and a child list, marked for XML
 * serialization, with virtual members throughout. Callers set and read values through the
 * properties, and the class does no validation or parsing except in CCNSBool. Several upper-case
 * or alternate-named properties are aliases: they read and write the same private field as another
 * property, so a write through either name changes both. CCNSBool gives a boolean view of the
 * string held in _CCNS, and CCNS exposes that same field as raw text. The constructor only
 * prepares the child list, so every other member starts as null or 0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace nhibernateCor.Domain
{
    /// <summary>
    /// XmlSerializer uses the XmlType and XmlRoot names for the element, and it only serializes the
    /// public read/write properties and public fields. The private backing fields below appear in
    /// XML only through their properties.
    /// </summary>
    [Serializable()]
    [XmlTypeAttribute("hs_TK01TS_dt")]
    [XmlRootAttribute("hs_TK01TS_dt")]
    public class hs_TK01TS_dt
    {
        /// <summary>
        /// A public parameterless constructor is required by XmlSerializer, and it is also what
        /// plain construction goes through.
        /// </summary>
        public hs_TK01TS_dt()
        {
            // Creating the list here lets callers Add child items right away without a null check.
            // The setter on dsCon_hs_TK01TS_po can still replace it with another list or with
            // null.
            dsCon_hs_TK01TS_po = new List<hs_TK01TS_po>();
        }

        #region Domain Members
        /// <summary>
        /// These integer keys default to 0 until they are assigned, so a stored 0 cannot be told
        /// apart from a key that was never set.
        /// </summary>
        private int _ID;
        private int _IdRef;
        private int _HoSoId;
        private int _IdMas;

        /// <summary>
        /// Every value from here on, including date, money and rate values, is stored as unparsed
        /// text. Each one is null until it is assigned, and no format is checked.
        /// </summary>
        private string _QuyetDinhSo;
        private string _QuyetDinhNgay;
        private string _SoDinhDanh;
        private string _HoTen;
        private string _NgaySinh;
        private string _GioiTinh;
        private string _DanToc;
        private string _QuocTich;
        private string _QueQuan;
        private string _TenCha;
        private string _TenMe;
        private string _ThanNhanKhac;
        private string _CMND;
        private string _NgayCap;
        private string _NoiCap;
        private string _HoKhau;
        private string _DiaChi;
        private string _DienThoai;
        private string _Email;
        private string _DangKyKCB;
        private string _HDLDSo;
        private string _HDLDNgay;
        private string _HDLDNgayHieuLuc;
        private string _HLDLLoai;
        private string _TenDonVi;
        private string _ChucVu;
        private string _LuongChinh;
        private string _PCChucVu;
        private string _PCTNVK;
        private string _PCTNN;
        private string _PCKhac;
        private string _MucDongBHXHTN;
        private string _PTDBHXHTN;
        private string _DoiTuongBHYT;
        private string _MucDongBHYT;
        private string _PTDBHYT;
        private string _MaNhanVien;
        /// <summary>
        /// The NoiCap location parts are shared with the NOIKHAI aliases further down. The HoKhau
        /// and DiaChi parts are shared with HoKhauPhuongXa and DiaChiXaPhuong.
        /// </summary>
        private string _NoiCapTinhThanh;
        private string _NoiCapQuanHuyen;
        private string _NoiCapThonXom;
        private string _HoKhauTinhThanh;
        private string _HoKhauQuanHuyen;
        private string _HoKhauThonXom;
        private string _DiaChiTinhThanh;
        private string _DiaChiQuanHuyen;
        private string _DiaChiThonXom;
        private string _DangKyKCBTinhThanh;
        /// <summary>
        /// These split day, month and year parts sit alongside NgaySinh and NgayCap as separate
        /// fields. Nothing in this class keeps them consistent with the full date strings.
        /// </summary>
        private string _NgaySinhDD;
        private string _ThangSinh;
        private string _NamSinh;
        private string _NgayCapDD;
        private string _ThangCap;
        private string _NamCap;
        private string _ChaMeNguoiGiamHo;
        /// <summary>
        /// These two fields are independent of _GioiTinh, and none of them is derived from the
        /// others.
        /// </summary>
        private string _GioitinhNam;
        private string _GioitinhNu;
        private string _NgayKeKhai;

        //NLDKD02
        private string _IDD02;
        private string _STT;
        private string _NoiLamViec;
        private string _TuThangNam;
        private string _DenThangNam;
        private string _Diengiai;
        private string _CanCuDong;
        private string _BHXH;
        private string _BHTN;
        /// <summary>
        /// _CCNS is shared by two properties: CCNS exposes it as raw text, and CCNSBool parses and
        /// writes it as a boolean.
        /// </summary>
        private string _CCNS;

        /// <summary>
        /// Any string can be stored through CCNS, including one that CCNSBool cannot parse. For
        /// example, "x" is accepted here, but reading CCNSBool afterwards throws.
        /// </summary>
        public virtual string CCNS 
        {
            get
            {
                return _CCNS;
            }
            set
            {
                _CCNS = value;
            }
        }
        public virtual string NgayKeKhai
        {
            get
            {
                return _NgayKeKhai; 
            }
            set
            {
                _NgayKeKhai = value; 
            }
        }
        public virtual string GioitinhNu
        {
            get
            {
                return _GioitinhNu; 
            }
            set
            {
                _GioitinhNu = value; 
            }
        }
        public virtual string GioitinhNam
        {
            get
            {
                return _GioitinhNam; 
            }
            set
            {
                _GioitinhNam = value; 
            }
        }

        public virtual string ChaMeNguoiGiamHo
        {
            get
            {
                return _ChaMeNguoiGiamHo;
            }
            set
            {
                _ChaMeNguoiGiamHo = value;
            }
        }
        public virtual string ThangCap
        {
            get
            {
                return _ThangCap;
            }
            set
            {
                _ThangCap = value;
            }
        }
        public virtual string NamCap
        {
            get
            {
                return _NamCap;
            }
            set
            {
                _NamCap = value;
            }
        }
        public virtual string ThangSinh
        {
            get
            {
                return _ThangSinh;
            }
            set
            {
                _ThangSinh = value;
            }
        }
        public virtual string NgayCapDD
        {
            get
            {
                return _NgayCapDD;
            }
            set
            {
                _NgayCapDD = value;
            }
        }
        public virtual string NamSinh
        {
            get
            {
                return _NamSinh;
            }
            set
            {
                _NamSinh = value;
            }
        }
        public virtual string NgaySinhDD
        {
            get
            {
                return _NgaySinhDD;
            }
            set
            {
                _NgaySinhDD = value;
            }
        }

        /// <summary>
        /// This auto-property has its own compiler-generated backing field, which the constructor
        /// fills with an empty list.
        /// </summary>
        public virtual List<hs_TK01TS_po> dsCon_hs_TK01TS_po
        {
            get;
            set;
        }
        /// <summary>
        /// Because every member is virtual, a runtime-generated subclass such as a proxy can
        /// override the accessors.
        /// </summary>
        public virtual int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public virtual int IdRef
        {
            get { return _IdRef; }
            set { _IdRef = value; }
        }
        public virtual int HoSoId
        {
            get { return _HoSoId; }
            set { _HoSoId = value; }
        }
        public virtual int IdMas
        {
            get { return _IdMas; }
            set { _IdMas = value; }
        }
        public virtual string QuyetDinhSo
        {
            get { return _QuyetDinhSo; }
            set { _QuyetDinhSo = value; }
        }
        public virtual string QuyetDinhNgay
        {
            get { return _QuyetDinhNgay; }
            set { _QuyetDinhNgay = value; }
        }
        public virtual string SoDinhDanh
        {
            get { return _SoDinhDanh; }
            set { _SoDinhDanh = value; }
        }
        public virtual string HoTen
        {
            get { return _HoTen; }
            set { _HoTen = value; }
        }
        public virtual string NgaySinh
        {
            get { return _NgaySinh; }
            set { _NgaySinh = value; }
        }
        public virtual string GioiTinh
        {
            get { return _GioiTinh; }
            set { _GioiTinh = value; }
        }
        public virtual string DanToc
        {
            get { return _DanToc; }
            set { _DanToc = value; }
        }
        public virtual string QuocTich
        {
            get { return _QuocTich; }
            set { _QuocTich = value; }
        }
        public virtual string QueQuan
        {
            get { return _QueQuan; }
            set { _QueQuan = value; }
        }
        /// <summary>
        /// This is an alias of QueQuan. It reads _QueQuan, and the setter writes the field and then
        /// also calls the QueQuan setter, so any override of QueQuan sees the write. XmlSerializer
        /// emits both names with the same value, and on read the element processed later decides
        /// the final value.
        /// </summary>
        public virtual string NOIKHAICHITIET
        {
            get { return _QueQuan; }
            set { _QueQuan = value; QueQuan = value; }
        }
        public virtual string TenCha
        {
            get { return _TenCha; }
            set { _TenCha = value; }
        }
        public virtual string TenMe
        {
            get { return _TenMe; }
            set { _TenMe = value; }
        }
        public virtual string ThanNhanKhac
        {
            get { return _ThanNhanKhac; }
            set { _ThanNhanKhac = value; }
        }
        public virtual string CMND
        {
            get { return _CMND; }
            set { _CMND = value; }
        }
        public virtual string NgayCap
        {
            get { return _NgayCap; }
            set { _NgayCap = value; }
        }
        public virtual string NoiCap
        {
            get { return _NoiCap; }
            set { _NoiCap = value; }
        }
        /// <summary>
        /// TenNoiCap has its own backing field, so it does not mirror NoiCap or _NoiCap.
        /// </summary>
        public virtual string TenNoiCap { get; set; }
        public virtual string HoKhau
        {
            get { return _HoKhau; }
            set { _HoKhau = value; }
        }
        public virtual string DiaChi
        {
            get { return _DiaChi; }
            set { _DiaChi = value; }
        }
        public virtual string DienThoai
        {
            get { return _DienThoai; }
            set { _DienThoai = value; }
        }
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        public virtual string DangKyKCB
        {
            get { return _DangKyKCB; }
            set { _DangKyKCB = value; }
        }
        public virtual string HDLDSo
        {
            get { return _HDLDSo; }
            set { _HDLDSo = value; }
        }
        public virtual string HDLDNgay
        {
            get { return _HDLDNgay; }
            set { _HDLDNgay = value; }
        }
        public virtual string HDLDNgayHieuLuc
        {
            get { return _HDLDNgayHieuLuc; }
            set { _HDLDNgayHieuLuc = value; }
        }
        public virtual string HLDLLoai
        {
            get { return _HLDLLoai; }
            set { _HLDLLoai = value; }
        }
        public virtual string TenDonVi
        {
            get { return _TenDonVi; }
            set { _TenDonVi = value; }
        }
        public virtual string ChucVu
        {
            get { return _ChucVu; }
            set { _ChucVu = value; }
        }
        public virtual string LuongChinh
        {
            get { return _LuongChinh; }
            set { _LuongChinh = value; }
        }
        public virtual string PCChucVu
        {
            get { return _PCChucVu; }
            set { _PCChucVu = value; }
        }
        public virtual string PCTNVK
        {
            get { return _PCTNVK; }
            set { _PCTNVK = value; }
        }
        public virtual string PCTNN
        {
            get { return _PCTNN; }
            set { _PCTNN = value; }
        }
        public virtual string PCKhac
        {
            get { return _PCKhac; }
            set { _PCKhac = value; }
        }
        public virtual string MucDongBHXHTN
        {
            get { return _MucDongBHXHTN; }
            set { _MucDongBHXHTN = value; }
        }
        public virtual string PTDBHXHTN
        {
            get { return _PTDBHXHTN; }
            set { _PTDBHXHTN = value; }
        }
        public virtual string DoiTuongBHYT
        {
            get { return _DoiTuongBHYT; }
            set { _DoiTuongBHYT = value; }
        }
        public virtual string MucDongBHYT
        {
            get { return _MucDongBHYT; }
            set { _MucDongBHYT = value; }
        }
        public virtual string PTDBHYT
        {
            get { return _PTDBHYT; }
            set { _PTDBHYT = value; }
        }
        public virtual string MaNhanVien
        {
            get { return _MaNhanVien; }
            set { _MaNhanVien = value; }
        }
        public virtual string NoiCapTinhThanh
        {
            get { return _NoiCapTinhThanh; }
            set { _NoiCapTinhThanh = value; }
        }
        /// <summary>
        /// This is an alias of NoiCapTinhThanh and uses the same write-through pattern as
        /// NOIKHAICHITIET. Setting "A" here makes NoiCapTinhThanh return "A".
        /// </summary>
        public virtual string NOIKHAITINHTHANH
        {
            get { return _NoiCapTinhThanh; }
            set { _NoiCapTinhThanh = value; NoiCapTinhThanh = value; }
        }
        public virtual string NoiCapQuanHuyen
        {
            get { return _NoiCapQuanHuyen; }
            set { _NoiCapQuanHuyen = value; }
        }
        /// <summary>
        /// This is an alias that shares _NoiCapQuanHuyen with NoiCapQuanHuyen, and a write through
        /// either name is visible through both.
        /// </summary>
        public virtual string NOIKHAIQUANHUYEN
        {
            get { return _NoiCapQuanHuyen; }
            set { _NoiCapQuanHuyen = value; NoiCapQuanHuyen = value; }
        }
        public virtual string NoiCapThonXom
        {
            get { return _NoiCapThonXom; }
            set { _NoiCapThonXom = value; }
        }
        /// <summary>
        /// This alias pairs the NOIKHAIPHUONGXA name with the ThonXom field. Both names read and
        /// write _NoiCapThonXom.
        /// </summary>
        public virtual string NOIKHAIPHUONGXA
        {
            get { return _NoiCapThonXom; }
            set { _NoiCapThonXom = value; NoiCapThonXom = value; }
        }
        public virtual string HoKhauTinhThanh
        {
            get { return _HoKhauTinhThanh; }
            set { _HoKhauTinhThanh = value; }
        }
        public virtual string HoKhauQuanHuyen
        {
            get { return _HoKhauQuanHuyen; }
            set { _HoKhauQuanHuyen = value; }
        }
        public virtual string HoKhauThonXom
        {
            get { return _HoKhauThonXom; }
            set { _HoKhauThonXom = value; }
        }
        /// <summary>
        /// HoKhauPhuongXa and HoKhauThonXom are the same value, because both use _HoKhauThonXom and
        /// this setter forwards to HoKhauThonXom.
        /// </summary>
        public virtual string HoKhauPhuongXa
        {
            get { return _HoKhauThonXom; }
            set { _HoKhauThonXom = value; HoKhauThonXom = value; }
        }
        public virtual string DiaChiTinhThanh
        {
            get { return _DiaChiTinhThanh; }
            set { _DiaChiTinhThanh = value; }
        }
        public virtual string DiaChiQuanHuyen
        {
            get { return _DiaChiQuanHuyen; }
            set { _DiaChiQuanHuyen = value; }
        }
        public virtual string DiaChiThonXom
        {
            get { return _DiaChiThonXom; }
            set { _DiaChiThonXom = value; }
        }
        /// <summary>
        /// DiaChiXaPhuong is an alias of DiaChiThonXom over _DiaChiThonXom, using the same
        /// write-through as the other aliases.
        /// </summary>
        public virtual string DiaChiXaPhuong
        {
            get { return _DiaChiThonXom; }
            set { _DiaChiThonXom = value; DiaChiThonXom = value; }
        }
        public virtual string DangKyKCBTinhThanh
        {
            get { return _DangKyKCBTinhThanh; }
            set { _DangKyKCBTinhThanh = value; }
        }

        #endregion

        #region NLD_KE_KHAI_BAO_HIEM

        /// <summary>
        /// IDD02 is text, not an int, unlike ID, IdRef, HoSoId and IdMas, so it is neither numbered
        /// nor validated.
        /// </summary>
        public virtual string IDD02
        {
            get { return _IDD02; }
            set { _IDD02 = value; }
        }
        public virtual string STT
        {
            get { return _STT; }
            set { _STT = value; }
        }
        public virtual string NoiLamViec
        {
            get { return _NoiLamViec; }
            set { _NoiLamViec = value; }
        }
        public virtual string TuThangNam
        {
            get { return _TuThangNam; }
            set { _TuThangNam = value; }
        }
        public virtual string DenThangNam
        {
            get { return _DenThangNam; }
            set { _DenThangNam = value; }
        }
        public virtual string Diengiai
        {
            get { return _Diengiai; }
            set { _Diengiai = value; }
        }
        public virtual string CanCuDong
        {
            get { return _CanCuDong; }
            set { _CanCuDong = value; }
        }
        /// <summary>
        /// BHXH and BHTN are plain strings, and no arithmetic or format check is done on them here.
        /// </summary>
        public virtual string BHXH
        {
            get { return _BHXH; }
            set { _BHXH = value; }
        }
        public virtual string BHTN
        {
            get { return _BHTN; }
            set { _BHTN = value; }
        }

        #endregion

        #region Hàm bổ sung
        /// <summary>
        /// This property is a boolean view over _CCNS. A getter reads the string and the setter
        /// writes "True" or "False", so the same state also appears through CCNS. XmlSerializer
        /// writes both CCNS and CCNSBool, and on read the later element wins.
        /// </summary>
        public virtual bool CCNSBool
        {
            get
            {
                // Null or an empty string returns false without parsing. Convert.ToBoolean accepts
                // "True" or "False" in any case and with surrounding whitespace. For example, "
                // true " gives true, while "1", "yes" or "x" throw FormatException, and that
                // exception leaves the getter.
                if (!string.IsNullOrEmpty(_CCNS) && Convert.ToBoolean(_CCNS) == true)
                    return true;
                else return false;
            }
            set
            {
                // bool.ToString yields "True" or "False", which the getter parses back. Setting
                // false stores "False", not null or empty.
                _CCNS = value.ToString();
            }
        }
        #endregion

		/// <summary>
		/// HDLDLoai is an int auto-property with no link to the string HLDLLoai, so the two can
		/// hold different values.
		/// </summary>
		public virtual int HDLDLoai { get; set; }
		/// <summary>
		/// MaHoSo is an auto-property with its own backing field, separate from HoSoId.
		/// </summary>
		public virtual string MaHoSo { get; set; }
		/// <summary>
		/// IDSttTTBTN is an int auto-property that defaults to 0 and is not tied to STT or any
		/// other member.
		/// </summary>
		public virtual int IDSttTTBTN { get; set; }
    }
}
