using System;
using System.Diagnostics;
using System.Xml.Serialization;
using NHibernate;
using System.Runtime.CompilerServices;

namespace nhibernateCor.Domain
{
	/// <summary>
	/// ID:int		
	/// Ma:string		Mã viên chức
	/// MaNhomHuong:string		-- Mã nhóm hưởng 
	/// SoBHXH:string		-- Số BHXH
	/// SoCMND:string		-- Số chứng minh nhân dânma
	/// HoTen:string		-- Họ Tên
	/// DotBoSung:string		-- Đợt bổ sung
	/// DuyetSai:string		-- Đã duyệt sai
	/// HinhThucNhan:string		-- Hình thức nhận
	/// SoTaiKhoan:string		-- Tài khoản
	/// TenChuTaiKhoan:string		-- Tên chủ tài khoản
	/// MaNganhang:string		-- Mã ngân hàng
	/// MaTinh_NH:string		-- Mã tỉnh ngân hàng
	/// MaNhanVien:string		-- Mã nhân viên
	/// TuyenBenhVien:string		-- Tuyến bệnh viện
	/// TuNgayBacSy:string		-- Từ ngày bác sỹ
	/// DenNgayBacSy:string		-- Đến ngày bác sỹ
	/// NgaySinhCon:string		-- Ngày sinh con
	/// SoCon:string		-- Số con
	/// MaBenhDaiNgay:string		-- Mã bệnh dài ngày
	/// SoNgayDonViDeNghi:int		-- Số ngày đơn vị đề nghị
	/// NgayNghiTuan:string		-- Ngày nghỉ tuần
	/// DieuKienKhamThai:string		-- Điều kiện khám thai
	/// BienPhapKHHGD:string		-- Biện pháp kế hoạch hóa gia đình
	/// TuoiThai:int		-- Tuổi thai
	/// DieuKienSinhCon:string		-- Diều kiện sinh con
	/// NghiDuongThai:string		-- Nghỉ dưỡng thai
	/// ChaNghiChamCon:string		-- Cha nghỉ chăm con
	/// NgayNhanNuoi:string		-- Ngày nhận nuôi nhận, quyết định nhận
	/// NgayDiLamThucTe:string		-- Ngày đi làm thực tế
	/// NgayConChet:string		-- Ngày con chết
	/// SoBHXHNND:string		-- Số BHXH của người nuôi dưỡng
	/// PhauThuatThai32:string		-- Phẫu thuật thai 32 tuần trở lên
	/// NgayGiamDinh:string		-- Ngay giảm định
	/// TyLeSuyGiam:int		-- Tỷ lệ suy giảm	
	/// TuNgayDonViDeNghi:string		-- Từ ngày đơn vị đề nghị
	/// DenNgayDonViDeNghi:string		-- Đến ngày đơn vị đề nghị
	/// IdRef:int		-- IdRef
	/// Loai:int		-- 0 - Từ Giaấy chuyển viện sang ; 1 - Từ Giấy ra viện sang		
	/// BV01:string		-- Tên bệnh / Kết luận suy giảm khả năng lao động, thương tật
	/// GCN2:string		-- Ghi chú nội dung hồ sơ cần bổ sung lần 2
	/// GCS:string		-- Ghi chú nội dung hồ sơ cần bổ sung
	/// GDYK:string		-- Giấy xác nhận nghỉ ra viện lĩnh trợ cấp thai sản
	/// GKSTL:string		-- Giấy khám sức khỏe lĩnh tợ cấp thai sản
	/// GKTTL:string		-- Giấy khám thai tại cơ sỡ lương chứa
	/// NNC:string		-- Nhận nuôi con nuôi
	/// TDGDT:string		-- Trích dẫn giám định thương tật
	/// TTBA:string		-- Trích thông tin ban hành kèm theo TT 40/2014/BLĐTBXH
	/// TTMTH:string		-- Trích thông tin phiếu đề nghị giải quyết chế độ thai sản
	/// XNDT:string		-- Xác nhận dưỡng thai
	/// IdC70A:string		-- 
	/// GhiChu:string		-- 
	/// DienGiaiNoiDung:string		-- 
	/// LyDo:string		-- 
	/// DotDaGiaiQuyet:string		-- 
	/// DieuKienLamViec:string		-- 
	/// ThoiDiemTinh:string		-- 
	/// TinhTrangTinh:string		-- 
	/// PhatSinh_DieuChinh:int		-- 
	/// C70ADetail:string		-- 
	/// IdSort:int		-- 
	/// IdNV:string		-- 
	/// </summary>
	[System.Serializable]
	[XmlType("C70A_636_dt")]
	[XmlRoot("C70A_636_dt")]
	public class C70A_636_dt 
	{

		/// <summary>
		/// The class declares no constructor, so the compiler supplies a public parameterless one.
		/// NHibernate and XmlSerializer both create instances through it. Adding a constructor that
		/// takes parameters, without also declaring a parameterless one, stops both from building
		/// records. Every backing field is marked DebuggerBrowsable Never, so a watch window lists
		/// each value once, under its property; this has no effect at run time. Because the class
		/// is Serializable, the binary formatter writes these private fields by name. Renaming a
		/// field therefore breaks reading data that was serialized earlier. XmlSerializer writes
		/// the public properties instead, under the XmlType and XmlRoot name, so renaming a
		/// property changes its element name in the XML.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private int id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ma;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maNhomHuong;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soBHXH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soCMND;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hoTen;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dotBoSung;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string duyetSai;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string hinhThucNhan;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soTaiKhoan;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tenChuTaiKhoan;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maNganhang;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maTinh_NH;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maNhanVien;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)] 
		private string tuyenBenhVien;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tuNgayBacSy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string denNgayBacSy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngaySinhCon;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soCon;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string maBenhDaiNgay;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> soNgayDonViDeNghi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngayNghiTuan;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dieuKienKhamThai;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string bienPhapKHHGD;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> tuoiThai;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dieuKienSinhCon;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string nghiDuongThai;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string chaNghiChamCon;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngayNhanNuoi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngayDiLamThucTe;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngayConChet;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string soBHXHNND;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string phauThuatThai32;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ngayGiamDinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int tyLeSuyGiam;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tuNgayDonViDeNghi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string denNgayDonViDeNghi;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> idRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Nullable<int> loai;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string bv01;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gcn2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gcs;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gdyk;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gkstl;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string gkttl;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string nnc;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tdgdt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ttba;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ttmth;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string xndt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string idC70A;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string ghiChu;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dienGiaiNoiDung;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string lyDo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dotDaGiaiQuyet;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string dieuKienLamViec;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string thoiDiemTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string tinhTrangTinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int phatSinh_DieuChinh;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string c70ADetail;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int idSort;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string idNV;

        //<summary>
        /// ID:int		
        ///</summary>
        public virtual int ID
		{
            // Every property is virtual so that NHibernate can subclass the entity for
            // lazy-loading proxies. A public member that is not virtual makes NHibernate reject
            // the class as a proxy type. NoInlining on each accessor makes the JIT always emit a
            // real call rather than copying the field access into the caller. A new instance reads
            // 0 here until an identifier is assigned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        //<summary>
        /// Ma:string		Mã viên chức
        ///</summary>
        public virtual string Ma
		{
            // When this instance is an uninitialized NHibernate proxy, the first call to a getter
            // like this one loads the row from the database. If the owning session is already
            // closed, that call throws LazyInitializationException instead of returning a value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ma;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // No setter in this class checks its input. Null, empty and over-long strings are
                // all stored as given, and nothing is trimmed or normalized here. Any column
                // limits or format rules are enforced elsewhere, if at all.
                this.ma = value;
            }
        }

        //<summary>
        /// MaNhomHuong:string		-- Mã nhóm hưởng 
        ///</summary>
        public virtual string MaNhomHuong
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maNhomHuong;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maNhomHuong = value;
            }
        }

        //<summary>
        /// SoBHXH:string		-- Số BHXH
        ///</summary>
        public virtual string SoBHXH
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soBHXH;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soBHXH = value;
            }
        }

        //<summary>
        /// SoCMND:string		-- Số chứng minh nhân dânma
        ///</summary>
        public virtual string SoCMND
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soCMND;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soCMND = value;
            }
        }

        //<summary>
        /// HoTen:string		-- Họ Tên
        ///</summary>
        public virtual string HoTen
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hoTen;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hoTen = value;
            }
        }

        //<summary>
        /// DotBoSung:string		-- Đợt bổ sung
        ///</summary>
        public virtual string DotBoSung
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dotBoSung;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dotBoSung = value;
            }
        }

        //<summary>
        /// DuyetSai:string		-- Đã duyệt sai
        ///</summary>
        public virtual string DuyetSai
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.duyetSai;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.duyetSai = value;
            }
        }

        //<summary>
        /// HinhThucNhan:string		-- Hình thức nhận
        ///</summary>
        public virtual string HinhThucNhan
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hinhThucNhan;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hinhThucNhan = value;
            }
        }

        //<summary>
        /// SoTaiKhoan:string		-- Tài khoản
        ///</summary>
        public virtual string SoTaiKhoan
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soTaiKhoan;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soTaiKhoan = value;
            }
        }

        //<summary>
        /// TenChuTaiKhoan:string		-- Tên chủ tài khoản
        ///</summary>
        public virtual string TenChuTaiKhoan
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tenChuTaiKhoan;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tenChuTaiKhoan = value;
            }
        }

        //<summary>
        /// MaNganhang:string		-- Mã ngân hàng
        ///</summary>
        public virtual string MaNganhang
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maNganhang;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maNganhang = value;
            }
        }

        //<summary>
        /// MaTinh_NH:string		-- Mã tỉnh ngân hàng
        ///</summary>
        public virtual string MaTinh_NH
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maTinh_NH;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maTinh_NH = value;
            }
        }

        //<summary>
        /// MaNhanVien:string		-- Mã nhân viên
        ///</summary>
        public virtual string MaNhanVien
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maNhanVien;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maNhanVien = value;
            }
        }

        //<summary>
        /// TuyenBenhVien:string		-- Tuyến bệnh viện
        ///</summary>
        public virtual string TuyenBenhVien
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tuyenBenhVien;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tuyenBenhVien = value;
            }
        }

        //<summary>
        /// TuNgayBacSy:string		-- Từ ngày bác sỹ
        ///</summary>
        public virtual string TuNgayBacSy
		{
            // Dates in this record are held as text and are never parsed here. Comparing two of
            // them as strings orders them character by character, not by calendar, unless every
            // writer uses one fixed, sortable format. Pairs such as this one and DenNgayBacSy are
            // set independently, so the start is not guaranteed to fall on or before the end.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tuNgayBacSy;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tuNgayBacSy = value;
            }
        }

        //<summary>
        /// DenNgayBacSy:string		-- Đến ngày bác sỹ
        ///</summary>
        public virtual string DenNgayBacSy
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.denNgayBacSy;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.denNgayBacSy = value;
            }
        }

        //<summary>
        /// NgaySinhCon:string		-- Ngày sinh con
        ///</summary>
        public virtual string NgaySinhCon
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngaySinhCon;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngaySinhCon = value;
            }
        }

        //<summary>
        /// SoCon:string		-- Số con
        ///</summary>
        public virtual string SoCon
		{
            // A count held as text. Numeric use requires parsing by the caller, which must also
            // cope with null, empty or non-numeric values, since the setter accepts them all.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soCon;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soCon = value;
            }
        }

        //<summary>
        /// MaBenhDaiNgay:string		-- Mã bệnh dài ngày
        ///</summary>
        public virtual string MaBenhDaiNgay
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maBenhDaiNgay;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.maBenhDaiNgay = value;
            }
        }

        //<summary>
        /// SoNgayDonViDeNghi:int		-- Số ngày đơn vị đề nghị
        ///</summary>
        public virtual Nullable<int> SoNgayDonViDeNghi
		{
            // This is Nullable, so null means the unit gave no day count, which is distinct from 0
            // days. Arithmetic on it is lifted: SoNgayDonViDeNghi + 3 is null, not 3, when no
            // count is set. Reading .Value while it is null throws InvalidOperationException.
            // Nothing here derives this count from TuNgayDonViDeNghi and DenNgayDonViDeNghi, or
            // checks it against them.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soNgayDonViDeNghi;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soNgayDonViDeNghi = value;
            }
        }

        //<summary>
        /// NgayNghiTuan:string		-- Ngày nghỉ tuần
        ///</summary>
        public virtual string NgayNghiTuan
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngayNghiTuan;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngayNghiTuan = value;
            }
        }

        //<summary>
        /// DieuKienKhamThai:string		-- Điều kiện khám thai
        ///</summary>
        public virtual string DieuKienKhamThai
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dieuKienKhamThai;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dieuKienKhamThai = value;
            }
        }

        //<summary>
        /// BienPhapKHHGD:string		-- Biện pháp kế hoạch hóa gia đình
        ///</summary>
        public virtual string BienPhapKHHGD
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bienPhapKHHGD;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bienPhapKHHGD = value;
            }
        }

        //<summary>
        /// TuoiThai:int		-- Tuổi thai
        ///</summary>
        public virtual Nullable<int> TuoiThai
		{
            // This is Nullable, so null stands for "not recorded" rather than 0. Reading .Value
            // while it is null throws InvalidOperationException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tuoiThai;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tuoiThai = value;
            }
        }

        //<summary>
        /// DieuKienSinhCon:string		-- Diều kiện sinh con
        ///</summary>
        public virtual string DieuKienSinhCon
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dieuKienSinhCon;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dieuKienSinhCon = value;
            }
        }

        //<summary>
        /// NghiDuongThai:string		-- Nghỉ dưỡng thai
        ///</summary>
        public virtual string NghiDuongThai
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nghiDuongThai;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.nghiDuongThai = value;
            }
        }

        //<summary>
        /// ChaNghiChamCon:string		-- Cha nghỉ chăm con
        ///</summary>
        public virtual string ChaNghiChamCon
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.chaNghiChamCon;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.chaNghiChamCon = value;
            }
        }

        //<summary>
        /// NgayNhanNuoi:string		-- Ngày nhận nuôi nhận, quyết định nhận
        ///</summary>
        public virtual string NgayNhanNuoi
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngayNhanNuoi;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngayNhanNuoi = value;
            }
        }

        //<summary>
        /// NgayDiLamThucTe:string		-- Ngày đi làm thực tế
        ///</summary>
        public virtual string NgayDiLamThucTe
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngayDiLamThucTe;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngayDiLamThucTe = value;
            }
        }

        //<summary>
        /// NgayConChet:string		-- Ngày con chết
        ///</summary>
        public virtual string NgayConChet
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngayConChet;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngayConChet = value;
            }
        }

        //<summary>
        /// SoBHXHNND:string		-- Số BHXH của người nuôi dưỡng
        ///</summary>
        public virtual string SoBHXHNND
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.soBHXHNND;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.soBHXHNND = value;
            }
        }

        //<summary>
        /// PhauThuatThai32:string		-- Phẫu thuật thai 32 tuần trở lên
        ///</summary>
        public virtual string PhauThuatThai32
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.phauThuatThai32;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.phauThuatThai32 = value;
            }
        }

        //<summary>
        /// NgayGiamDinh:string		-- Ngay giảm định
        ///</summary>
        public virtual string NgayGiamDinh
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ngayGiamDinh;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ngayGiamDinh = value;
            }
        }

        //<summary>
        /// TyLeSuyGiam:int		-- Tỷ lệ suy giảm	
        ///</summary>
        public virtual int TyLeSuyGiam
		{
            // This is a plain int, unlike the Nullable counts in this class, so it cannot express
            // "not set". A new record reads 0 here, which looks the same as a recorded 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tyLeSuyGiam;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tyLeSuyGiam = value;
            }
        }

        //<summary>
        /// TuNgayDonViDeNghi:string		-- Từ ngày đơn vị đề nghị
        ///</summary>
        public virtual string TuNgayDonViDeNghi
		{
            // This is stored as text with no check against DenNgayDonViDeNghi or
            // SoNgayDonViDeNghi. The three values can disagree.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tuNgayDonViDeNghi;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tuNgayDonViDeNghi = value;
            }
        }

        //<summary>
        /// DenNgayDonViDeNghi:string		-- Đến ngày đơn vị đề nghị
        ///</summary>
        public virtual string DenNgayDonViDeNghi
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.denNgayDonViDeNghi;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.denNgayDonViDeNghi = value;
            }
        }

        //<summary>
        /// IdRef:int		-- IdRef
        ///</summary>
        public virtual Nullable<int> IdRef
		{
            // This is Nullable, so null stands for "not set" rather than 0. Reading .Value while
            // it is null throws InvalidOperationException.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.idRef;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.idRef = value;
            }
        }

        //<summary>
        /// Loai:int		-- 0 - Từ Giaấy chuyển viện sang ; 1 - Từ Giấy ra viện sang		
        ///</summary>
        public virtual Nullable<int> Loai
		{
            // The existing note lists 0 and 1, but the type is Nullable and the setter accepts any
            // int. Code that branches on this value has to handle null, and any other number, as
            // well.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.loai;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.loai = value;
            }
        }

        //<summary>
        /// BV01:string		-- Tên bệnh / Kết luận suy giảm khả năng lao động, thương tật
        ///</summary>
        public virtual string BV01
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bv01;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bv01 = value;
            }
        }

        //<summary>
        /// GCN2:string		-- Ghi chú nội dung hồ sơ cần bổ sung lần 2
        ///</summary>
        public virtual string GCN2
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gcn2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gcn2 = value;
            }
        }

        //<summary>
        /// GCS:string		-- Ghi chú nội dung hồ sơ cần bổ sung
        ///</summary>
        public virtual string GCS
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gcs;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gcs = value;
            }
        }

        //<summary>
        /// GDYK:string		-- Giấy xác nhận nghỉ ra viện lĩnh trợ cấp thai sản
        ///</summary>
        public virtual string GDYK
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gdyk;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gdyk = value;
            }
        }

        //<summary>
        /// GKSTL:string		-- Giấy khám sức khỏe lĩnh tợ cấp thai sản
        ///</summary>
        public virtual string GKSTL
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gkstl;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gkstl = value;
            }
        }

        //<summary>
        /// GKTTL:string		-- Giấy khám thai tại cơ sỡ lương chứa
        ///</summary>
        public virtual string GKTTL
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gkttl;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gkttl = value;
            }
        }

        //<summary>
        /// NNC:string		-- Nhận nuôi con nuôi
        ///</summary>
        public virtual string NNC
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.nnc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.nnc = value;
            }
        }

        //<summary>
        /// TDGDT:string		-- Trích dẫn giám định thương tật
        ///</summary>
        public virtual string TDGDT
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tdgdt;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tdgdt = value;
            }
        }

        //<summary>
        /// TTBA:string		-- Trích thông tin ban hành kèm theo TT 40/2014/BLĐTBXH
        ///</summary>
        public virtual string TTBA
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ttba;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ttba = value;
            }
        }

        //<summary>
        /// TTMTH:string		-- Trích thông tin phiếu đề nghị giải quyết chế độ thai sản
        ///</summary>
        public virtual string TTMTH
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ttmth;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ttmth = value;
            }
        }

        //<summary>
        /// XNDT:string		-- Xác nhận dưỡng thai
        ///</summary>
        public virtual string XNDT
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.xndt;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.xndt = value;
            }
        }

        //<summary>
        /// IdC70A:string		-- 
        ///</summary>
        public virtual string IdC70A
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.idC70A;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.idC70A = value;
            }
        }

        //<summary>
        /// GhiChu:string		-- 
        ///</summary>
        public virtual string GhiChu
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ghiChu;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ghiChu = value;
            }
        }

        //<summary>
        /// DienGiaiNoiDung:string		-- 
        ///</summary>
        public virtual string DienGiaiNoiDung
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dienGiaiNoiDung;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dienGiaiNoiDung = value;
            }
        }

        //<summary>
        /// LyDo:string		-- 
        ///</summary>
        public virtual string LyDo
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lyDo;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lyDo = value;
            }
        }

        //<summary>
        /// DotDaGiaiQuyet:string		-- 
        ///</summary>
        public virtual string DotDaGiaiQuyet
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dotDaGiaiQuyet;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dotDaGiaiQuyet = value;
            }
        }

        //<summary>
        /// DieuKienLamViec:string		-- 
        ///</summary>
        public virtual string DieuKienLamViec
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dieuKienLamViec;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dieuKienLamViec = value;
            }
        }

        //<summary>
        /// ThoiDiemTinh:string		-- 
        ///</summary>
        public virtual string ThoiDiemTinh
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.thoiDiemTinh;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.thoiDiemTinh = value;
            }
        }

        //<summary>
        /// TinhTrangTinh:string		-- 
        ///</summary>
        public virtual string TinhTrangTinh
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tinhTrangTinh;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tinhTrangTinh = value;
            }
        }

        //<summary>
        /// PhatSinh_DieuChinh:int		-- 
        ///</summary>
        public virtual int PhatSinh_DieuChinh
		{
            // This is a plain int, so a record that never had it assigned reads 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.phatSinh_DieuChinh;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.phatSinh_DieuChinh = value;
            }
        }

        //<summary>
        /// C70ADetail:string		-- 
        ///</summary>
        public virtual string C70ADetail
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.c70ADetail;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.c70ADetail = value;
            }
        }

        //<summary>
        /// IdSort:int		-- 
        ///</summary>
        public virtual int IdSort
		{
            // This is a plain int that defaults to 0, so every record that is never given a value
            // shares 0 here. Ordering on it alone leaves those records in no defined order
            // relative to one another.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.idSort;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.idSort = value;
            }
        }

        //<summary>
        /// IdNV:string		-- 
        ///</summary>
        public virtual string IdNV
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.idNV;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.idNV = value;
            }
        }
		/// <summary>
		/// Columns of the C70a-HD (636) report rows that the HTML and Excel exports write.
		/// </summary>
		public virtual string HO { get; set; }
		public virtual string TEN { get; set; }
		public virtual string MASOBHXH { get; set; }
		public virtual string NGAYTHAMGIA { get; set; }
		public virtual string GIOITINH { get; set; }
		public virtual string NGAYSINH { get; set; }
		public virtual decimal HESO { get; set; }
		public virtual string MUCLUONG { get; set; }
		public virtual string LoaiHSB { get; set; }
		public virtual string CHUNGTUGOC { get; set; }
		public virtual string Te_lao_dong { get; set; }
		public virtual int Sl_phai_dong { get; set; }
		public virtual int Tl_phai_dong { get; set; }
		// Document columns carried over to the evidence tabs when a claim is copied.
		public virtual string Column1 { get; set; }
		public virtual string Column2 { get; set; }
		public virtual string Column3 { get; set; }
		public virtual string Column4 { get; set; }
		public virtual string Column5 { get; set; }
		public virtual string Column6 { get; set; }
		public virtual string Column7 { get; set; }
		public virtual string Column8 { get; set; }
		public virtual string Column9 { get; set; }
		public virtual string Column10 { get; set; }
		public virtual string Column11 { get; set; }
		[XmlIgnore]
		public virtual string MaNhomhuong { get { return MaNhomHuong; } set { MaNhomHuong = value; } }
    }

}
