/*
 * A data row of text, integer and boolean columns that can be written as XML under the element
 * name hs_D02TS_959_dt. Most of its data sits in the string backing fields CT01 to CT53. Many
 * named properties are aliases that read and write one of those same fields, so a value set under
 * either name is seen under both. Flag columns are kept as text, and bool wrapper properties
 * convert that text with Convert.ToBoolean, reading null or empty as false. The auto-properties at
 * the end have their own storage and share nothing with the backing fields.
 */
#region Using Directives

using System;
using System.Xml.Serialization;

#endregion

namespace nhibernateCor.Domain
{
    /// <summary>
    /// The two Xml attributes fix the XML element and type name to hs_D02TS_959_dt, so renaming the
    /// class does not change the XML it reads or writes.
    /// </summary>
    [Serializable]
    [XmlRoot("hs_D02TS_959_dt")]
    [XmlType("hs_D02TS_959_dt")]
    public class hs_D02TS_959_dt
    {
        /// <summary>
        /// Integer keys start at 0 until they are set, because int fields default to zero.
        /// </summary>
        private int _ID;
        private int _IdRef;

        /// <summary>
        /// CT01 to CT21 are generic text columns, and each one except CT02 is also reachable
        /// through a named alias property below, for example CT03 through SoDinhDanh.
        /// </summary>
        private string _CT01;
        private string _CT02;
        private string _CT03;
        private string _CT04;
        private string _CT05;
        private string _CT06;
        private string _CT07;
        private string _CT08;
        private string _CT09;
        private string _CT10;
        private string _CT11;
        private string _CT12;
        private string _CT13;
        private string _CT14;
        private string _CT15;
        private string _CT16;
        private string _CT17;
        private string _CT18;
        private string _CT19;
        private string _CT20;
        private string _CT21;
        /// <summary>
        /// These display and calculation fields have no alias and are exposed through plain
        /// pass-through properties.
        /// </summary>
        private string _Level;
        private string _CalcID;
        private string _Bold;
        private string _BackColor;
        private string _Error;
        private string _Loai;
        private string _PA;
        /// <summary>
        /// Shared by TraThe and TraTheBool, so text written through TraThe must be True or False in
        /// any case, or empty, for TraTheBool to read it.
        /// </summary>
        private string _TraThe;
        /// <summary>
        /// Separate from _CT07 and _CT12, so writing CT07 or PhuCapTNVK leaves CT07B unchanged.
        /// </summary>
        private string _CT07B;
        private string _CT12B;

        // Move
        private string _MType;
        private string _Move;
        private string _BHYT_TN;
        private string _BHYT_DN;
        private string _MANN;
        private string _TENNN;
        private string _HAVEBHXH;
        private string _TGBHXH;

        private int _IdMas;
        private int _HoSoId;
        private int _LoaiHienThi;
        private int _LoaiTinhToan;
        /// <summary>
        /// Integer row number, unrelated to STT_CT01, which keeps its text in _CT01.
        /// </summary>
        private int _STT;
        // QT01
        private string _MaNhanVien;
        private string _MVSinhSong;
        private string _MVLuongToiThieu;
        private string _DotTrongThang;
        private string _QuocTich;
        private string _SoTheBHYT;
        /// <summary>
        /// Read back only through TinhLai, which normalises it. It is separate from _CT36 behind
        /// TINHLAI and TINHLAIBool, and from the TinhlaiBool auto-property, despite the similar
        /// names.
        /// </summary>
        private string _TinhLai;
        private string _TinhKS;
        private string _HuyenKS;
        private string _XaKS;
        private string _MucTienDong;
        private string _PhuongThuc;
        private string _NoiDung;
        private string _TaiLieuKemTheo;
        private string _TyleDong;
        /// <summary>
        /// These text flags are also read as bools through XuatTK01Bool and CV_PBBool.
        /// </summary>
        private string _XuatTK01;
        private string _CV_PB;
        // CT22
        private string _CT22;
        /// <summary>
        /// CT22 to CT53 continue the generic columns. CT34, CT37, CT41, CT48 to CT51 and CT53 have
        /// no named alias, and CT52 has only the bool view ChiCoNamSinh.
        /// </summary>
        private string _CT23;
        private string _CT24;
        private string _CT25;
        private string _CT26;
        private string _CT27;
        private string _CT28;
        private string _CT29;
        private string _CT30;
        private string _CT31;
        private string _CT32;
        private string _CT33;
        private string _CT34;
        private string _CT35;
        private string _CT36;
        private string _CT37;
        private string _CT38;
        private string _CT39;
        private string _CT40;
        private string _CT41;
        private string _CT42;
        private string _CT43;
        private string _CT44;
        private string _CT45;
        private string _CT46;
        private string _CT47;
        private string _CT48;
        private string _CT49;
        private string _CT50;
        private string _CT51;
        private string _CT52;
        private string _CT53;
        /// <summary>
        /// These properties pass values straight to and from their own fields, with no conversion
        /// and no shared storage.
        /// </summary>
        public virtual string XaKS { get { return _XaKS; } set { _XaKS = value; } }
        public virtual string HuyenKS { get { return _HuyenKS; } set { _HuyenKS = value; } }
        public virtual string TinhKS { get { return _TinhKS; } set { _TinhKS = value; } }
        public virtual string MucTienDong { get { return _MucTienDong; } set { _MucTienDong = value; } }
        public virtual string PhuongThuc { get { return _PhuongThuc; } set { _PhuongThuc = value; } }
        public virtual string NoiDung { get { return _NoiDung; } set { _NoiDung = value; } }
        public virtual string TaiLieuKemTheo { get { return _TaiLieuKemTheo; } set { _TaiLieuKemTheo = value; } }
        public virtual string SoTheBHYT { get { return _SoTheBHYT; } set { _SoTheBHYT = value; } }
        /// <summary>
        /// Normalises the stored text on every read. Null or empty yields "False", and "true"
        /// yields "True". Text Convert.ToBoolean cannot parse, such as "1" or "yes", throws
        /// FormatException. The setter stores the raw value unchecked, so a bad value only fails on
        /// the next read.
        /// </summary>
        public virtual string TinhLai { get { return (string.IsNullOrEmpty(_TinhLai)) ? false.ToString() : Convert.ToBoolean(_TinhLai).ToString(); } set { _TinhLai = value; } }
        public virtual string QuocTich { get { return _QuocTich; } set { _QuocTich = value; } }
        public virtual string DotTrongThang { get { return _DotTrongThang; } set { _DotTrongThang = value; } }
        public virtual string MVLuongToiThieu { get { return _MVLuongToiThieu; } set { _MVLuongToiThieu = value; } }
        public virtual string MVSinhSong { get { return _MVSinhSong; } set { _MVSinhSong = value; } }
        public virtual string TyleDong { get { return _TyleDong; } set { _TyleDong = value; } }
        /// <summary>
        /// Pass-through to _ID, with no validation, so 0 and negative values are accepted.
        /// </summary>
        public virtual int ID { set { _ID = value; } get { return _ID; } }
        public virtual int IdRef { set { _IdRef = value; } get { return _IdRef; } }


        public virtual string CT01 { set { _CT01 = value; } get { return _CT01; } }
        /// <summary>
        /// Alias of CT01: the setter writes the field, then calls the virtual CT01 setter with the
        /// same value, so an override of CT01 also sees writes made under this name. The getter
        /// returns _CT01 directly, not through CT01. Because both names are public read/write
        /// properties, XmlSerializer writes the same value under each name.
        /// </summary>
        public virtual string STT_CT01 { set { _CT01 = value; CT01 = value; } get { return _CT01; } }
        public virtual string CT02 { set { _CT02 = value; } get { return _CT02; } }
        public virtual string CT03 { set { _CT03 = value; } get { return _CT03; } }
        /// <summary>
        /// Same alias pattern as STT_CT01, so setting SoDinhDanh to "X" makes CT03 return "X" as
        /// well.
        /// </summary>
        public virtual string SoDinhDanh { set { _CT03 = value; CT03 = value; } get { return _CT03; } }
        public virtual string CT04 { set { _CT04 = value; } get { return _CT04; } }
        public virtual string ChucVu { set { _CT04 = value; CT04 = value; } get { return _CT04; } }
        public virtual string CT05 { set { _CT05 = value; } get { return _CT05; } }
        public virtual string MucDong { set { _CT05 = value; CT05 = value; } get { return _CT05; } }
        public virtual string CT06 { set { _CT06 = value; } get { return _CT06; } }
        public virtual string PhuCapCV { set { _CT06 = value; CT06 = value; } get { return _CT06; } }
        public virtual string CT07 { set { _CT07 = value; } get { return _CT07; } }
        public virtual string PhuCapTNVK { set { _CT07 = value; CT07 = value; } get { return _CT07; } }
        public virtual string CT08 { set { _CT08 = value; } get { return _CT08; } }
        public virtual string PhuCapTNN { set { _CT08 = value; CT08 = value; } get { return _CT08; } }
        public virtual string CT09 { set { _CT09 = value; } get { return _CT09; } }
        public virtual string PhuCapKhac { set { _CT09 = value; CT09 = value; } get { return _CT09; } }
        public virtual string CT10 { set { _CT10 = value; } get { return _CT10; } }
        public virtual string TuThangNam { set { _CT10 = value; CT10 = value; } get { return _CT10; } }
        public virtual string CT11 { set { _CT11 = value; } get { return _CT11; } }
        public virtual string GhiChu { set { _CT11 = value; CT11 = value; } get { return _CT11; } }
        public virtual string CT12 { set { _CT12 = value; } get { return _CT12; } }
        public virtual string HeSoLuong { set { _CT12 = value; CT12 = value; } get { return _CT12; } }
        public virtual string CT13 { set { _CT13 = value; } get { return _CT13; } }
        public virtual string DenThangNam { set { _CT13 = value; CT13 = value; } get { return _CT13; } }
        public virtual string CT14 { set { _CT14 = value; } get { return _CT14; } }
        /// <summary>
        /// Kept as text like every CTxx column, so no date parsing or format check happens here.
        /// </summary>
        public virtual string NGAYSINH { set { _CT14 = value; CT14 = value; } get { return _CT14; } }
        public virtual string CT15 { set { _CT15 = value; } get { return _CT15; } }
        public virtual string GIOITINH { set { _CT15 = value; CT15 = value; } get { return _CT15; } }
        public virtual string CT16 { set { _CT16 = value; } get { return _CT16; } }
        public virtual string SOCMND { set { _CT16 = value; CT16 = value; } get { return _CT16; } }
        public virtual string CT17 { set { _CT17 = value; } get { return _CT17; } }
        public virtual string NGAYCMND { set { _CT17 = value; CT17 = value; } get { return _CT17; } }
        public virtual string CT18 { set { _CT18 = value; } get { return _CT18; } }
        public virtual string NOICAP { set { _CT18 = value; CT18 = value; } get { return _CT18; } }
        public virtual string CT19 { set { _CT19 = value; } get { return _CT19; } }
        public virtual string MA_TINHCMT { set { _CT19 = value; CT19 = value; } get { return _CT19; } }
        public virtual string CT20 { set { _CT20 = value; } get { return _CT20; } }
        public virtual string NOIKHAIPHUONGXA { set { _CT20 = value; CT20 = value; } get { return _CT20; } }
        public virtual string CT21 { set { _CT21 = value; } get { return _CT21; } }
        public virtual string DANTOC { set { _CT21 = value; CT21 = value; } get { return _CT21; } }
        /// <summary>
        /// These layout and status values are stored as text without conversion, even where another
        /// member gives a boolean view of a similar column.
        /// </summary>
        public virtual string Level { set { _Level = value; } get { return _Level; } }
        public virtual string CalcID { set { _CalcID = value; } get { return _CalcID; } }
        public virtual string Bold { set { _Bold = value; } get { return _Bold; } }
        public virtual string BackColor { set { _BackColor = value; } get { return _BackColor; } }
        public virtual string Error { set { _Error = value; } get { return _Error; } }
        public virtual string Loai { set { _Loai = value; } get { return _Loai; } }
        public virtual string PA { set { _PA = value; } get { return _PA; } }
        public virtual string TraThe { set { _TraThe = value; } get { return _TraThe; } }
        /// <summary>
        /// Reads through the virtual XuatTK01 property rather than the field. Null or empty gives
        /// false, "True" or "False" in any case gives that value, and other text throws
        /// FormatException. The setter writes "True" or "False" back through XuatTK01, so a round
        /// trip returns the same value.
        /// </summary>
        public virtual bool XuatTK01Bool
        {
            get { return (!string.IsNullOrEmpty(XuatTK01)) ? Convert.ToBoolean(XuatTK01) : false; }
            set { XuatTK01 = value.ToString(); }
        }
        public virtual string XuatTK01 { set { _XuatTK01 = value; } get { return _XuatTK01; } }
        /// <summary>
        /// Works on _TraThe directly instead of through the TraThe property, so an override of
        /// TraThe is bypassed here. It is unrelated to the ChuaTraTheBool auto-property further
        /// down.
        /// </summary>
        public virtual bool TraTheBool
        {
            get { return (!string.IsNullOrEmpty(_TraThe)) ? Convert.ToBoolean(_TraThe) : false; }
            set { _TraThe = value.ToString(); }
        }
        /// <summary>
        /// Same conversion as XuatTK01Bool, applied through the CV_PB property, so setting true
        /// makes CV_PB return "True".
        /// </summary>
        public virtual bool CV_PBBool
        {
            get { return (!string.IsNullOrEmpty(CV_PB)) ? Convert.ToBoolean(CV_PB) : false; }
            set { CV_PB = value.ToString(); }
        }
        public virtual string CV_PB { set { _CV_PB = value; } get { return _CV_PB; } }
        /// <summary>
        /// CT07B and CT12B have their own fields and are not aliases of CT07 and CT12.
        /// </summary>
        public virtual string CT07B { set { _CT07B = value; } get { return _CT07B; } }
        public virtual string CT12B { set { _CT12B = value; } get { return _CT12B; } }

        // Move
        public virtual string MType { set { _MType = value; } get { return _MType; } }
        /// <summary>
        /// These move-related values are plain text pass-throughs with no alias or conversion.
        /// </summary>
        public virtual string Move { set { _Move = value; } get { return _Move; } }
        public virtual string BHYT_TN { set { _BHYT_TN = value; } get { return _BHYT_TN; } }
        public virtual string BHYT_DN { set { _BHYT_DN = value; } get { return _BHYT_DN; } }
        public virtual string MANN { set { _MANN = value; } get { return _MANN; } }
        public virtual string TENNN { set { _TENNN = value; } get { return _TENNN; } }
        public virtual string HAVEBHXH { set { _HAVEBHXH = value; } get { return _HAVEBHXH; } }
        public virtual string TGBHXH { set { _TGBHXH = value; } get { return _TGBHXH; } }
        /// <summary>
        /// Integer pass-throughs that default to 0 when never set.
        /// </summary>
        public virtual int IdMas { set { _IdMas = value; } get { return _IdMas; } }
        public virtual int HoSoId { set { _HoSoId = value; } get { return _HoSoId; } }
        public virtual int LoaiHienThi { set { _LoaiHienThi = value; } get { return _LoaiHienThi; } }
        public virtual int LoaiTinhToan { set { _LoaiTinhToan = value; } get { return _LoaiTinhToan; } }
        public virtual int STT { set { _STT = value; } get { return _STT; } }
        public virtual string CT22 { set { _CT22 = value; } get { return _CT22; } }
        /// <summary>
        /// Alias of CT22 with the same write-twice pattern, so DIACHI and CT22 always hold the same
        /// value.
        /// </summary>
        public virtual string DIACHI { set { _CT22 = value; CT22 = value; } get { return _CT22; } }
        public virtual string CT23 { set { _CT23 = value; } get { return _CT23; } }
        public virtual string HOKHAU { set { _CT23 = value; CT23 = value; } get { return _CT23; } }
        public virtual string CT24 { set { _CT24 = value; } get { return _CT24; } }
        public virtual string MA_TINH { set { _CT24 = value; CT24 = value; } get { return _CT24; } }
        public virtual string CT25 { set { _CT25 = value; } get { return _CT25; } }
        public virtual string MA_BV { set { _CT25 = value; CT25 = value; } get { return _CT25; } }
        public virtual string CT26 { set { _CT26 = value; } get { return _CT26; } }
        public virtual string ML_DK { set { _CT26 = value; CT26 = value; } get { return _CT26; } }
        public virtual string CT27 { set { _CT27 = value; } get { return _CT27; } }
        public virtual string HSL_DK { set { _CT27 = value; CT27 = value; } get { return _CT27; } }
        public virtual string CT28 { set { _CT28 = value; } get { return _CT28; } }
        public virtual string PC1_DK { set { _CT28 = value; CT28 = value; } get { return _CT28; } }
        public virtual string CT29 { set { _CT29 = value; } get { return _CT29; } }
        public virtual string PC2_DK { set { _CT29 = value; CT29 = value; } get { return _CT29; } }
        public virtual string CT30 { set { _CT30 = value; } get { return _CT30; } }
        public virtual string PC3_DK { set { _CT30 = value; CT30 = value; } get { return _CT30; } }
        public virtual string CT31 { set { _CT31 = value; } get { return _CT31; } }
        public virtual string PC4_DK { set { _CT31 = value; CT31 = value; } get { return _CT31; } }
        public virtual string CT32 { set { _CT32 = value; } get { return _CT32; } }
        public virtual string PC5_DK { set { _CT32 = value; CT32 = value; } get { return _CT32; } }
        public virtual string CT33 { set { _CT33 = value; } get { return _CT33; } }
        /// <summary>
        /// Alias of CT33, while PC5_DK just above is an alias of CT32, so PC5 and PC5_DK hold
        /// separate values.
        /// </summary>
        public virtual string PC5 { set { _CT33 = value; CT33 = value; } get { return _CT33; } }
        public virtual string CT34 { set { _CT34 = value; } get { return _CT34; } }
        public virtual string CT35 { set { _CT35 = value; } get { return _CT35; } }
        /// <summary>
        /// Alias of CT35, unrelated to TyleDong, which keeps its own _TyleDong field.
        /// </summary>
        public virtual string TYLE { set { _CT35 = value; CT35 = value; } get { return _CT35; } }
        public virtual string CT36 { set { _CT36 = value; } get { return _CT36; } }
        public virtual string TINHLAI { set { _CT36 = value; CT36 = value; } get { return _CT36; } }
        /// <summary>
        /// Shares _CT36 with CT36 and TINHLAI. The setter stores "True" or "False" in the field,
        /// then calls the virtual CT36 setter. It is independent of TinhLai and TinhlaiBool, so
        /// setting either of those leaves this value unchanged.
        /// </summary>
        public virtual bool TINHLAIBool
        {
            get { return (!string.IsNullOrEmpty(_CT36)) ? Convert.ToBoolean(_CT36) : false; }
            set { _CT36 = value.ToString(); CT36 = value.ToString(); }
        }
        public virtual string CT37 { set { _CT37 = value; } get { return _CT37; } }
        public virtual string CT38 { set { _CT38 = value; } get { return _CT38; } }
        public virtual string DACOSO { set { _CT38 = value; CT38 = value; } get { return _CT38; } }
        /// <summary>
        /// Boolean view of _CT38, shared with CT38 and DACOSO. If either of those holds text other
        /// than True, False or empty, this getter throws FormatException.
        /// </summary>
        public virtual bool DACOSOBool
        {
            get { return (!string.IsNullOrEmpty(_CT38)) ? Convert.ToBoolean(_CT38) : false; }
            set { _CT38 = value.ToString(); CT38 = value.ToString(); }
        }
        public virtual string CT39 { set { _CT39 = value; } get { return _CT39; } }
        public virtual string NOIKHAITINH { set { _CT39 = value; CT39 = value; } get { return _CT39; } }
        public virtual string CT40 { set { _CT40 = value; } get { return _CT40; } }
        public virtual string NOIKHAIQUANHUYEN { set { _CT40 = value; CT40 = value; } get { return _CT40; } }
        public virtual string CT41 { set { _CT41 = value; } get { return _CT41; } }
        public virtual string CT42 { set { _CT42 = value; } get { return _CT42; } }
        /// <summary>
        /// The address and household-registration columns CT42 to CT47 follow the same alias
        /// pattern, one name per field.
        /// </summary>
        public virtual string DIACHITINH { set { _CT42 = value; CT42 = value; } get { return _CT42; } }
        public virtual string CT43 { set { _CT43 = value; } get { return _CT43; } }
        public virtual string DIACHIQUANHUYEN { set { _CT43 = value; CT43 = value; } get { return _CT43; } }
        public virtual string CT44 { set { _CT44 = value; } get { return _CT44; } }
        public virtual string DIACHIPHUONGXA { set { _CT44 = value; CT44 = value; } get { return _CT44; } }
        public virtual string CT45 { set { _CT45 = value; } get { return _CT45; } }
        public virtual string HOKHAUTINH { set { _CT45 = value; CT45 = value; } get { return _CT45; } }
        public virtual string CT46 { set { _CT46 = value; } get { return _CT46; } }
        public virtual string HOKHAUQUANHUYEN { set { _CT46 = value; CT46 = value; } get { return _CT46; } }
        public virtual string CT47 { set { _CT47 = value; } get { return _CT47; } }
        public virtual string HOKHAUPHUONGXA { set { _CT47 = value; CT47 = value; } get { return _CT47; } }
        public virtual string CT48 { set { _CT48 = value; } get { return _CT48; } }
        public virtual string CT49 { set { _CT49 = value; } get { return _CT49; } }
        public virtual string CT50 { set { _CT50 = value; } get { return _CT50; } }
        public virtual string CT51 { set { _CT51 = value; } get { return _CT51; } }
        public virtual string CT52 { set { _CT52 = value; } get { return _CT52; } }
        public virtual string CT53 { set { _CT53 = value; } get { return _CT53; } }

        /// <summary>
        /// Boolean view over _CT52. Setting true stores "True", so CT52 then returns "True", and a
        /// CT52 value like "1" makes this getter throw FormatException.
        /// </summary>
        public virtual bool ChiCoNamSinh
        {
            get { return (!string.IsNullOrEmpty(_CT52)) ? Convert.ToBoolean(_CT52) : false; }
            set { _CT52 = value.ToString(); CT52 = value.ToString(); }
        }
        // QT01
        public virtual string MaNhanVien { set { _MaNhanVien = value; } get { return _MaNhanVien; } }

        /// <summary>
        /// Leaves every string null, every int 0 and every bool false. A public parameterless
        /// constructor lets XmlSerializer create the row before filling it through the setters.
        /// </summary>
        public hs_D02TS_959_dt()
        {
        }
		/// <summary>
		/// Kind of row within the declaration, as the queries select and delete by it.
		/// </summary>
		public virtual int Type { get; set; }
		/// <summary>
		/// Columns the D02-TS (959) screens read and set on the rows.
		/// </summary>
		public virtual bool ChuaTraTheBool { get; set; }
		/// <summary>
		/// These auto-properties keep compiler-generated storage and are never linked to the CTxx
		/// fields, so writing one of them changes nothing else in the row.
		/// </summary>
		public virtual string GiaiTrinhTangGiam { get; set; }
		public virtual string NgayCapTheBHYT { get; set; }
		public virtual string NgayHetHanBHYT { get; set; }
		public virtual string NoiCapSoBHXH { get; set; }
		public virtual string NoiDungThayDoi { get; set; }
		public virtual string NOIKHAI { get; set; }
		public virtual string PCBS_DK { get; set; }
		public virtual string PCLuong_DK { get; set; }
		/// <summary>
		/// Has its own storage, so it is not derived from _TinhLai or _CT36 and does not update
		/// them.
		/// </summary>
		public virtual bool TinhlaiBool { get; set; }
		/// <summary>
		/// Independent of the CT01 to CT53 backing fields and of every alias property.
		/// </summary>
		public virtual string CT55 { get; set; }
		public virtual string GroupColumn { get; set; }
		/// <summary>
		/// Starts false and is not tied to any other column.
		/// </summary>
		public virtual bool Select { get; set; }
		public virtual string PhanI_HD { get; set; }
		public virtual string PhanI_HoTen { get; set; }
		public virtual string PhanIII_NgayCapSoBHXH { get; set; }
		public virtual string PhanIII_NgayHetHanBHYT { get; set; }
		/// <summary>
		/// Code columns that D02TS_959Moi joins with their parent code (unit, area, contract).
		/// </summary>
		public virtual string TSLD { get; set; }
		/// <summary>
		/// Plain text columns stored and returned unchanged, with no link to the fields above.
		/// </summary>
		public virtual string TSLD_KV1 { get; set; }
		public virtual string TSLD_KV2 { get; set; }
		public virtual string LDHD { get; set; }
		public virtual string LDHD_TSLD { get; set; }
		public virtual string LDHD_KV1 { get; set; }
		public virtual string LDHD_KV1_TSLD { get; set; }
		public virtual string LDHD_KV2 { get; set; }
		public virtual string Ma_DV_CHA_CQT { get; set; }
		public virtual string Ma_HC_CQT { get; set; }
    }
}
