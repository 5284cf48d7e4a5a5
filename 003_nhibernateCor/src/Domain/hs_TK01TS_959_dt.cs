using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace nhibernateCor.Domain
{
  /// <summary>
  /// There are no comments for hs_TK01TS_959_dt in the schema.
  /// </summary>
    [System.SerializableAttribute()]
   [XmlTypeAttribute("hs_TK01TS_959_dt")]
    [XmlRootAttribute("hs_TK01TS_959_dt")]    
    public class hs_TK01TS_959_dt 
    {
    	
    	/// <summary>
        /// There are no comments for ID in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private int iDField;
    	/// <summary>
        /// There are no comments for IdRef in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private int idRefField;
    	/// <summary>
        /// There are no comments for STT in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private int sTTField;
    	/// <summary>
        /// There are no comments for HoTen in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string hoTenField;
    	/// <summary>
        /// There are no comments for SoDinhDanh in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string soDinhDanhField;
    	/// <summary>
        /// There are no comments for NgaySinh in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string ngaySinhField;
    	/// <summary>
        /// There are no comments for GioiTinh in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string gioiTinhField;
    	/// <summary>
        /// There are no comments for QuocTich in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string quocTichField;
    	/// <summary>
        /// There are no comments for MaTinh_KS in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maTinh_KSField;
    	/// <summary>
        /// There are no comments for MaHuyen_KS in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maHuyen_KSField;
    	/// <summary>
        /// There are no comments for MaXa_KS in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maXa_KSField;
    	/// <summary>
        /// There are no comments for CMND in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string cMNDField;
    	/// <summary>
        /// There are no comments for MaTinh_HK in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maTinh_HKField;
    	/// <summary>
        /// There are no comments for MaHuyen_HK in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maHuyen_HKField;
    	/// <summary>
        /// There are no comments for MaXa_HK in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maXa_HKField;
    	/// <summary>
        /// There are no comments for DiaChi_HK in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string diaChi_HKField;
    	/// <summary>
        /// There are no comments for MaTinh_LH in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maTinh_LHField;
    	/// <summary>
        /// There are no comments for MaHuyen_LH in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maHuyen_LHField;
    	/// <summary>
        /// There are no comments for MaXa_LH in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maXa_LHField;
    	/// <summary>
        /// There are no comments for DiaChi_LH in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string diaChi_LHField;
    	/// <summary>
        /// There are no comments for MucDong in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string mucDongField;
    	/// <summary>
        /// There are no comments for PhuongThuc in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string phuongThucField;
    	/// <summary>
        /// There are no comments for MaTinhBenhVien in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maTinhBenhVienField;
    	/// <summary>
        /// There are no comments for NoiDangKCBBanDau in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string noiDangKCBBanDauField;
    	/// <summary>
        /// There are no comments for NoiDung in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string noiDungField;
    	/// <summary>
        /// There are no comments for TaiLieuKemTheo in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string taiLieuKemTheoField;
    /// <summary>
        /// There are no comments for IDD02 in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string iDD02Field;
    	/// <summary>
        /// There are no comments for MapDK05 in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string mapDK05Field;
    	/// <summary>
        /// There are no comments for MapDK04 in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string mapDK04Field;
    	/// <summary>
        /// There are no comments for MaNhanVien in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string maNhanVienField;
    	/// <summary>
        /// There are no comments for CCNS in the schema.
        /// </summary>
    	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	private string cCNSField;
    	
     	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._ID in the schema.
        ///</summary>
        public virtual int ID {
            	// Every property is virtual so NHibernate can build proxies that override them for
            	// lazy loading; a non-virtual public member stops proxies being made for this
            	// class. ID is an int, so it is 0 until assigned.
            	get {
            		return this.iDField;
            	}
            	// The setters store the value as given, with no checks. Null, empty and any text
            	// are accepted for the string properties. With no element name given, each
            	// property is written to XML under its own property name.
            	set {
                		this.iDField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._IdRef in the schema.
        ///</summary>
        public virtual int IdRef {
            	get {
            		return this.idRefField;
            	}
            	set {
                		this.idRefField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._STT in the schema.
        ///</summary>
        public virtual int STT {
            	// STT is an int, so a row where it was never set reads as 0, the same as an
            	// explicit 0.
            	get {
            		return this.sTTField;
            	}
            	set {
                		this.sTTField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._HoTen in the schema.
        ///</summary>
        public virtual string HoTen {
            	get {
            		return this.hoTenField;
            	}
            	set {
                		this.hoTenField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._SoDinhDanh in the schema.
        ///</summary>
        public virtual string SoDinhDanh {
            	// SoDinhDanh is kept as text, so leading zeros and non-digit characters survive as
            	// given, unlike the int members above.
            	get {
            		return this.soDinhDanhField;
            	}
            	set {
                		this.soDinhDanhField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._NgaySinh in the schema.
        ///</summary>
        public virtual string NgaySinh {
            	// The birth date is kept as plain text, and nothing here parses or checks its
            	// format. Any ordering or comparison on it is by text, not by date.
            	get {
            		return this.ngaySinhField;
            	}
            	set {
                		this.ngaySinhField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._GioiTinh in the schema.
        ///</summary>
        public virtual string GioiTinh {
            	get {
            		return this.gioiTinhField;
            	}
            	set {
                		this.gioiTinhField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._QuocTich in the schema.
        ///</summary>
        public virtual string QuocTich {
            	get {
            		return this.quocTichField;
            	}
            	set {
                		this.quocTichField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaTinh_KS in the schema.
        ///</summary>
        public virtual string MaTinh_KS {
            	get {
            		return this.maTinh_KSField;
            	}
            	set {
                		this.maTinh_KSField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaHuyen_KS in the schema.
        ///</summary>
        public virtual string MaHuyen_KS {
            	get {
            		return this.maHuyen_KSField;
            	}
            	set {
                		this.maHuyen_KSField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaXa_KS in the schema.
        ///</summary>
        public virtual string MaXa_KS {
            	get {
            		return this.maXa_KSField;
            	}
            	set {
                		this.maXa_KSField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._CMND in the schema.
        ///</summary>
        public virtual string CMND {
            	// CMND is also text, and it is checked neither against SoDinhDanh nor for length
            	// or content.
            	get {
            		return this.cMNDField;
            	}
            	set {
                		this.cMNDField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaTinh_HK in the schema.
        ///</summary>
        public virtual string MaTinh_HK {
            	get {
            		return this.maTinh_HKField;
            	}
            	set {
                		this.maTinh_HKField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaHuyen_HK in the schema.
        ///</summary>
        public virtual string MaHuyen_HK {
            	get {
            		return this.maHuyen_HKField;
            	}
            	set {
                		this.maHuyen_HKField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaXa_HK in the schema.
        ///</summary>
        public virtual string MaXa_HK {
            	get {
            		return this.maXa_HKField;
            	}
            	set {
                		this.maXa_HKField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._DiaChi_HK in the schema.
        ///</summary>
        public virtual string DiaChi_HK {
            	get {
            		return this.diaChi_HKField;
            	}
            	set {
                		this.diaChi_HKField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaTinh_LH in the schema.
        ///</summary>
        public virtual string MaTinh_LH {
            	get {
            		return this.maTinh_LHField;
            	}
            	set {
                		this.maTinh_LHField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaHuyen_LH in the schema.
        ///</summary>
        public virtual string MaHuyen_LH {
            	get {
            		return this.maHuyen_LHField;
            	}
            	set {
                		this.maHuyen_LHField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaXa_LH in the schema.
        ///</summary>
        public virtual string MaXa_LH {
            	get {
            		return this.maXa_LHField;
            	}
            	set {
                		this.maXa_LHField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._DiaChi_LH in the schema.
        ///</summary>
        public virtual string DiaChi_LH {
            	get {
            		return this.diaChi_LHField;
            	}
            	set {
                		this.diaChi_LHField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MucDong in the schema.
        ///</summary>
        public virtual string MucDong {
            	// MucDong is text, so no arithmetic happens here and comparisons are by
            	// characters. For example, "1000" sorts before "999".
            	get {
            		return this.mucDongField;
            	}
            	set {
                		this.mucDongField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._PhuongThuc in the schema.
        ///</summary>
        public virtual string PhuongThuc {
            	get {
            		return this.phuongThucField;
            	}
            	set {
                		this.phuongThucField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaTinhBenhVien in the schema.
        ///</summary>
        public virtual string MaTinhBenhVien {
            	get {
            		return this.maTinhBenhVienField;
            	}
            	set {
                		this.maTinhBenhVienField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._NoiDangKCBBanDau in the schema.
        ///</summary>
        public virtual string NoiDangKCBBanDau {
            	// NoiDangKCBBanDau and MaTinhBenhVien are separate strings, and nothing here
            	// checks that one agrees with the other.
            	get {
            		return this.noiDangKCBBanDauField;
            	}
            	set {
                		this.noiDangKCBBanDauField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._NoiDung in the schema.
        ///</summary>
        public virtual string NoiDung {
            	// NoiDung and TaiLieuKemTheo are free text with no length limit in this class. Any
            	// limit comes only from where the value is stored.
            	get {
            		return this.noiDungField;
            	}
            	set {
                		this.noiDungField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._TaiLieuKemTheo in the schema.
        ///</summary>
        public virtual string TaiLieuKemTheo {
            	get {
            		return this.taiLieuKemTheoField;
            	}
            	set {
                		this.taiLieuKemTheoField = value;
            	}
        }
        /// <summary>
        ///There are no comments for hs_TK01TS_959_dt._IDD02 in the schema.
        ///</summary>
        public virtual string IDD02 {
            	// IDD02, MapDK05 and MapDK04 are plain strings. This class neither resolves nor
            	// validates them.
            	get {
            		return this.iDD02Field;
            	}
            	set {
                		this.iDD02Field = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MapDK05 in the schema.
        ///</summary>
        public virtual string MapDK05 {
            	get {
            		return this.mapDK05Field;
            	}
            	set {
                		this.mapDK05Field = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MapDK04 in the schema.
        ///</summary>
        public virtual string MapDK04 {
            	get {
            		return this.mapDK04Field;
            	}
            	set {
                		this.mapDK04Field = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._MaNhanVien in the schema.
        ///</summary>
        public virtual string MaNhanVien {
            	get {
            		return this.maNhanVienField;
            	}
            	set {
                		this.maNhanVienField = value;
            	}
        }
    	/// <summary>
        ///There are no comments for hs_TK01TS_959_dt._CCNS in the schema.
        ///</summary>
        public virtual string CCNS {
            	// CCNS is the text behind CCNSBool, and assigning it directly skips the bool
            	// conversion. For CCNSBool to read it without throwing, it must be null, empty, or
            	// "True"/"False" in any case.
            	get {
            		return this.cCNSField;
            	}
            	// Assigning CCNS replaces the text that CCNSBool reads, so the two must not be set
            	// with conflicting values in the same operation. Whichever is set last decides the
            	// flag.
            	set {
                		this.cCNSField = value;
            	}
        }
        /// <summary>
        ///There are no comments for hs_TK01TS_959_dt._CCNSBool in the schema.
        ///</summary>
        public virtual bool CCNSBool {
            // CCNSBool keeps no state of its own and reads the same string as CCNS, so the two
            // never disagree. Both are public read/write and neither is marked XmlIgnore, so XML
            // output carries both elements. In documents this serializer writes, CCNSBool comes
            // after CCNS, so on reading its value is applied last and wins over the CCNS element.
            get {
                // A null or empty CCNS reads as false instead of failing. Any other text goes to
                // Convert.ToBoolean, which accepts only "True" or "False" in any letter case, with
                // surrounding white space allowed. So a value such as "1", "0" or "yes" throws
                // FormatException here, and that includes when XmlSerializer reads this property
                // while writing the object out.
                return String.IsNullOrEmpty(this.CCNS)?false:Convert.ToBoolean(this.CCNS);
            }
            set {
                // Writes through the CCNS property, so after this setter CCNS is always "True" or
                // "False", and the getter reads the same value back. Whatever CCNS held before is
                // replaced, and CCNS cannot be returned to null through this property.
                CCNS = value.ToString();
            }
        }

        public virtual string NgayCungCapTT { get; set; }
        public virtual string NameTinh { get; set; }

         /// <summary>
		/// There are no comments for hs_TK01TS_959_dt constructor in the schema.
		/// </summary>
		public hs_TK01TS_959_dt() {
		}
    }
}
