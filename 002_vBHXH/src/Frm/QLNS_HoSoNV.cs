/*
 * Shows the company's employee records beside a tree of its departments in a WinForms form. The
 * constructor creates the lookup lists, wires the events, resolves the data services from IoC and
 * disables the actions that need a selection. It then seeds the page combo and the cache and calls
 * LoadForm. LoadForm rebuilds the department tree and sets which buttons are visible from the
 * logged-in company's data. ConvertListNhanSu turns employee entities into rows of the staff table
 * and adds salary columns taken from each employee's salary records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using SD.Ivan.Signning;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
	public partial class QLNS_HoSoNV : FrmControl
	{
		private string MaPhongBan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		private List<string> DsMaPhongBan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

		/// <summary>
		/// The whole setup runs in one try block, so the first exception is shown through
		/// ShowException and every step after it is skipped, including LoadForm.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public QLNS_HoSoNV()
		{
			this._lstNsChucvu = new List<ns_chucvu>();
			// These value lists come from CaseClass once, when the form is built; LoadForm does
			// not refresh them.
			this._vlst_dmTinhAll = CaseClass.VlstTinhsAll();
			this._vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls2();
			this._vlst_dmXaAll = CaseClass.Vlstdm_xaAlls2();
			this._vlst_dmBenhVienAll = CaseClass.GetVlstdm_benhvienAlls2(null);
			this.ID_NhanVien = 0;
			this._listNsPhongbans = new List<ns_phongban>();
			this._listNsTrinhdos = new List<ns_trinhdo>();
			this._listNsTongiaos = new List<ns_tongiao>();
			this._listNsDantocs = new List<ns_dantoc>();
			this.map = new PropertyDefault<ns_hosonhansu>();
			this._tableNhanSu = new DataTable();
			this.components = null;
			try
			{
				// InitializeComponent creates the controls, so it must run before the handlers
				// below are attached to them.
				this.InitializeComponent();
				this.btnThem.Click += this.btnThem_Click;
				this.btnSua.Click += this.btnSua_Click;
				this.btnXoa.Click += this.btnXoa_Click;
				this.ugDanhSach.InitializeLayout += this.ugDanhSach_InitializeLayout;
				this.ugDanhSach.DoubleClickRow += this.ugDanhSach_DoubleClickRow;
				this.ut_DMPB.AfterExpand += this.ut_DMPB_AfterExpand;
				this.ut_DMPB.AfterCollapse += this.ut_DMPB_AfterCollapse;
				this.ut_DMPB.AfterSelect += this.ut_DMPB_AfterSelect;
				// Each service is resolved before any data call below uses it; if a resolve
				// throws, the rest of the setup does not run.
				this._ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
				this._ns_phongbanSrv = IoC.Resolve<Ins_phongbanService>();
				this._ns_trinhdoSrv = IoC.Resolve<Ins_trinhdoService>();
				this._ns_tongiaoSrv = IoC.Resolve<Ins_tongiaoService>();
				this._ns_dantocSrv = IoC.Resolve<Ins_dantocService>();
				this._ns_ds_nghithaisanSrv = IoC.Resolve<Ins_ds_nghithaisanService>();
				this._ns_hosonhansuLuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
				this._ns_hosonhansuHDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
				this._ns_chucvuService = IoC.Resolve<Ins_chucvuService>();
				this._ns_hosonhansu_GiaDinhSrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
				this._ns_hopdongSrv = IoC.Resolve<Ins_hopdongService>();
				// Chained assignment disables every action that needs a selected row or loaded
				// data.
				this.btnSua.Enabled = (this.btnXoa.Enabled = (this.btnXuatExcel.Enabled = (this.btnNhapLuong.Enabled = (this.btnXuatLuong.Enabled = (this.btnXoaAll.Enabled = false)))));
				// _tableNhanSu is readonly, so it can be replaced here but only changed in place
				// afterwards.
				this._tableNhanSu = this.GetTable();
				// LoadForm replaces this list with the departments of the logged-in company, so
				// the tree is built from that filtered list, not from this one.
				this._listNsPhongbans = this._ns_phongbanSrv.GetAll();
				this._listNsTrinhdos = this._ns_trinhdoSrv.GetAll();
				this._listNsTongiaos = this._ns_tongiaoSrv.GetAll();
				// The combo shows each item's Value and keeps its Key; it starts with one "-"
				// entry whose key and value are both "-".
				this.cbo_selectPage.DisplayMember = "Value";
				this.cbo_selectPage.ValueMember = "Key";
				this.cbo_selectPage.Items.Clear();
				this.cbo_selectPage.Items.Add(new cbItem<string, string>("-", "-"));
				// The cache starts empty for each form instance.
				this.ds_cache_DataTable = new Dictionary<int, DataTable>();
				// LoadForm runs last, after the department service it calls has been resolved.
				this.LoadForm();
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Clears and rebuilds the tree on each call, so calling it again does not add duplicate
		/// nodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void LoadForm()
		{
			try
			{
				this._listNsPhongbans = this._ns_phongbanSrv.Get_All(DangNhap.ThongTinCongTy.ID);
				this.ut_DMPB.Clear_Tree();
				this.ut_DMPB.CreatTreeView(this._listNsPhongbans, "", null, false, 0);
				this.ut_DMPB.ExpandAll(ExpandAllType.OnlyNodesWithChildren);
				// ut_DMPB.Nodes holds only the top-level nodes, so the loop sets icons on those
				// alone; nested nodes keep their own images.
				var enumerator = this.ut_DMPB.Nodes.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						UltraTreeNode ultraTreeNode = enumerator.Current;
						// A top-level node with children gets image index 0, and one without
						// children gets 2.
						if (ultraTreeNode.Nodes.Count > 0 && ultraTreeNode.IsRootLevelNode)
						{
							ultraTreeNode.Override.NodeAppearance.Image = 0;
						}
						else
						{
							ultraTreeNode.Override.NodeAppearance.Image = 2;
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				// b is true only when ThanhPhoId starts with neither "01000000" nor "79000000".
				// For example, "79000000…" fails the first test, and then b = !true = false, so
				// the import button stays visible. A null ThanhPhoId throws here, and the catch
				// shows the error.
				bool b;
				if (!DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("01000000"))
				{
					b = !DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("79000000");
				}
				else
				{
					b = false;
				}
				if (b)
				{
					this.btnImportFromBHXHHN.Visible = false;
				}
				// btnKiemTra stays visible only for the "01000000" prefix; nothing here makes it
				// visible again.
				if (!DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("01000000"))
				{
					this.btnKiemTra.Visible = false;
				}
				// The upload button is only ever shown here, never hidden, so with IsWeb at zero
				// or below it keeps the visibility it already had.
				if (DangNhap.OrgLogin.IsWeb > 0)
				{
					this.btnUploadDataToWeb.Visible = true;
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Appends one row per employee to dt and returns the same table. A null lst adds nothing.
		/// Row numbers continue from stt, so passing stt = 20 numbers the first new row 21.
		/// </summary>
		/// <summary>Keys of the staff table's columns (GetTable) that ConvertListNhanSu fills by description.</summary>
		private enum DanhMuc
		{
			[Description("ID_DanhMucPhongBan")]
			PhongBan
		}

		/// <summary>
		/// Makes one salary-service call for each employee that has a Ma. Every cell is addressed
		/// by its column name, and the DataRow indexer throws ArgumentException if dt has no column
		/// by that name, so these strings must match the table's column names exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DataTable ConvertListNhanSu(DataTable dt, List<ns_hosonhansu> lst, int stt = 0)
		{
			// Both locals are reused from one row to the next; their starting values are replaced
			// inside the loop before they are read.
			List<ns_hosonhansu_Luong> list = new List<ns_hosonhansu_Luong>();
			ns_hosonhansu_Luong ns_hosonhansu_Luong = new ns_hosonhansu_Luong();
			if (lst != null)
			{
				foreach (ns_hosonhansu ns_hosonhansu in lst)
				{
					DataRow dataRow = dt.NewRow();
					// The column name comes from the enum's Description, which is
					// "ID_DanhMucPhongBan".
					dataRow[DanhMuc.PhongBan.GetDescription()] = ns_hosonhansu.PhongBanId;
					dataRow["Ma"] = ns_hosonhansu.Ma;
					// The pre-increment numbers rows from stt + 1; with the default stt = 0 the
					// first row is 1.
					dataRow["STT"] = ++stt;
					dataRow["ID"] = ns_hosonhansu.ID;
					dataRow["Họ"] = ns_hosonhansu.Ho;
					dataRow["Tên(50)"] = ns_hosonhansu.Ten;
					dataRow["Họ và tên(150)"] = ns_hosonhansu.HovaTen;
					dataRow["Bổ sung 1(100)"] = ns_hosonhansu.BoSung1;
					dataRow["Bổ sung 2(100)"] = ns_hosonhansu.BoSung2;
					dataRow["Số thẻ BHYT(15)"] = ns_hosonhansu.SoTheBHYT;
					// The numeric gender column is set to 0 for every row; the readable gender
					// goes in the next column.
					dataRow["Giới tính (3)"] = 0;
					dataRow["Giới tính"] = ns_hosonhansu.GetGioiTinhStr();
					dataRow["Số sổ BHXH(10)"] = ns_hosonhansu.SoSoBHXH;
					dataRow["Mã số BHXH(10)"] = ns_hosonhansu.MaSoBHXH;
					// Date cells are written only when the source string is non-empty; otherwise
					// the new row keeps the column's default value.
					if (!string.IsNullOrEmpty(ns_hosonhansu.NgaySinh))
					{
						dataRow["Ngày sinh(11)"] = ns_hosonhansu.NgaySinh.ConvertCultureVN();
					}
					dataRow["Chứng chỉ nghề số(20)"] = ns_hosonhansu.CCNS;
					dataRow["Nơi sinh(50)"] = ns_hosonhansu.NoiSinh;
					dataRow["Địa chỉ chi tiết(200)"] = ns_hosonhansu.DiaChi;
					dataRow["Điện thoại(50)"] = ns_hosonhansu.DienThoai;
					dataRow["Email(150)"] = ns_hosonhansu.Email;
					dataRow["Hôn nhân"] = ns_hosonhansu.HonNhan;
					dataRow["Tôn giáo"] = ns_hosonhansu.TonGiao;
					dataRow["Dân tộc"] = ns_hosonhansu.DanToc;
					dataRow["Phương án (1-Công ty đóng 2-Giảm trừ gia cảnh)"] = ns_hosonhansu.PhuongAn;
					dataRow["Mã chức vụ"] = ns_hosonhansu.ChucVuNew;
					dataRow["Đối tượng"] = ns_hosonhansu.DoiTuong;
					dataRow["Số CMT(20)"] = ns_hosonhansu.CMT;
					if (!string.IsNullOrEmpty(ns_hosonhansu.NgayCap))
					{
						dataRow["Ngày cấp"] = ns_hosonhansu.NgayCap.ConvertCultureVN();
					}
					dataRow["Nơi cấp"] = ns_hosonhansu.NoiCap;
					dataRow["Khai sinh tỉnh thành"] = ns_hosonhansu.KhaiSinhTinhThanh;
					// The district text needs both district and province: "A" and "B" give "A, B",
					// and if either is empty the cell gets null.
					dataRow["Khai sinh Quận huyện"] = ((string.IsNullOrEmpty(ns_hosonhansu.KhaiSinhQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.KhaiSinhTinhThanh)) ? null : (ns_hosonhansu.KhaiSinhQuanHuyen + ", " + ns_hosonhansu.KhaiSinhTinhThanh));
					// The ward text needs all three levels, in the order ward, district, province,
					// such as "X, A, B"; if any one is empty the cell gets null.
					dataRow["Khai sinh Xã phường"] = ((string.IsNullOrEmpty(ns_hosonhansu.KhaiSinhPhuongXa) || string.IsNullOrEmpty(ns_hosonhansu.KhaiSinhQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.KhaiSinhTinhThanh)) ? null : (ns_hosonhansu.KhaiSinhPhuongXa + ", " + ns_hosonhansu.KhaiSinhQuanHuyen + ", " + ns_hosonhansu.KhaiSinhTinhThanh));
					dataRow["Hộ khẩu tỉnh thành"] = ns_hosonhansu.HoKhauTinhThanh;
					dataRow["Hộ khẩu Quận huyện"] = ((string.IsNullOrEmpty(ns_hosonhansu.HoKhauQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.HoKhauTinhThanh)) ? null : (ns_hosonhansu.HoKhauQuanHuyen + ", " + ns_hosonhansu.HoKhauTinhThanh));
					dataRow["Hộ khẩu Xã phường"] = ((string.IsNullOrEmpty(ns_hosonhansu.HoKhauPhuongXa) || string.IsNullOrEmpty(ns_hosonhansu.HoKhauQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.HoKhauTinhThanh)) ? null : (ns_hosonhansu.HoKhauPhuongXa + ", " + ns_hosonhansu.HoKhauQuanHuyen + ", " + ns_hosonhansu.HoKhauTinhThanh));
					dataRow["Địa chỉ tỉnh thành"] = ns_hosonhansu.DiaChiTinhThanh;
					dataRow["Địa chỉ Quận huyện"] = ((string.IsNullOrEmpty(ns_hosonhansu.DiaChiQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.DiaChiTinhThanh)) ? null : (ns_hosonhansu.DiaChiQuanHuyen + ", " + ns_hosonhansu.DiaChiTinhThanh));
					dataRow["Địa chỉ Xã phường"] = ((string.IsNullOrEmpty(ns_hosonhansu.DiaChiPhuongXa) || string.IsNullOrEmpty(ns_hosonhansu.DiaChiQuanHuyen) || string.IsNullOrEmpty(ns_hosonhansu.DiaChiTinhThanh)) ? null : (ns_hosonhansu.DiaChiPhuongXa + ", " + ns_hosonhansu.DiaChiQuanHuyen + ", " + ns_hosonhansu.DiaChiTinhThanh));
					dataRow["Tỉnh thành nơi KCB"] = ns_hosonhansu.TinhThanhNoiKCB;
					// The order here is hospital first, then province; if either is empty the cell
					// gets null.
					dataRow["Nơi khám chữa bệnh"] = ((string.IsNullOrEmpty(ns_hosonhansu.TinhThanhNoiKCB) || string.IsNullOrEmpty(ns_hosonhansu.NoiKhamChuaBenh)) ? null : (ns_hosonhansu.NoiKhamChuaBenh + ", " + ns_hosonhansu.TinhThanhNoiKCB));
					if (!string.IsNullOrEmpty(ns_hosonhansu.NgayVaoCty))
					{
						dataRow["Ngày bắt đầu tham gia"] = ns_hosonhansu.NgayVaoCty.ConvertCultureVN();
					}
					if (!string.IsNullOrEmpty(ns_hosonhansu.NgayThoiViec))
					{
						dataRow["Ngày nghỉ việc"] = ns_hosonhansu.NgayThoiViec.ConvertCultureVN();
					}
					// Without a Ma no salary lookup is made, and all the salary columns of this
					// row keep their defaults.
					if (!string.IsNullOrEmpty(ns_hosonhansu.Ma))
					{
						list = this._ns_hosonhansuLuongSrv.Get_ByMaNhanVien(ns_hosonhansu.Ma);
					}
					else
					{
						list = null;
					}
					if (list != null)
					{
						// Takes the last record in the order the service returns them; an empty
						// list gives null, and then the salary columns are skipped.
						ns_hosonhansu_Luong = list.LastOrDefault<ns_hosonhansu_Luong>();
						if (ns_hosonhansu_Luong != null)
						{
							// These three string values become DBNull when StrIsNullOrEmpty is
							// true; the other salary fields are copied as they are.
							dataRow["Mức hưởng lương"] = (!ns_hosonhansu_Luong.MucLuong.StrIsNullOrEmpty() ? (object)ns_hosonhansu_Luong.MucLuong : DBNull.Value);
							dataRow["Hệ số lương cơ bản"] = ns_hosonhansu_Luong.HSL_CB;
							dataRow["Phụ cấp chức vụ"] = ns_hosonhansu_Luong.PC_CV;
							dataRow["Phụ cấp thâm niên vượt khung"] = ns_hosonhansu_Luong.PC_TNVK;
							dataRow["Phụ cấp thâm niên nghề"] = ns_hosonhansu_Luong.PC_TNN;
							dataRow["Phụ cấp lương"] = (!ns_hosonhansu_Luong.PC_Luong.StrIsNullOrEmpty() ? (object)ns_hosonhansu_Luong.PC_Luong : DBNull.Value);
							dataRow["Phụ cấp khu vực"] = ns_hosonhansu_Luong.PC_KV;
							dataRow["Phụ cấp khác"] = ns_hosonhansu_Luong.PC_Khac;
							dataRow["Các khoản bổ sung"] = (!ns_hosonhansu_Luong.CacKhoanBoSung.StrIsNullOrEmpty() ? (object)ns_hosonhansu_Luong.CacKhoanBoSung : DBNull.Value);
							dataRow["Bắt đầu tham gia BHTN"] = ns_hosonhansu_Luong.BHTN;
							dataRow["Bắt đầu tham gia BHYT"] = ns_hosonhansu_Luong.BHYT;
						}
					}
					// The guardian is written after the salary block, so it is set whether or not
					// a salary record was found.
					dataRow["Người giám hộ(50)"] = ns_hosonhansu.NguoiGiamHo;
					// The row is added to dt itself at the end of each pass, so the caller's table
					// grows in place and the returned reference is dt.
					dt.Rows.Add(dataRow);
				}
			}
			return dt;
		}

		private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

		private readonly Ins_ds_nghithaisanService _ns_ds_nghithaisanSrv;

		private readonly Ins_phongbanService _ns_phongbanSrv;

		private readonly Ins_trinhdoService _ns_trinhdoSrv;

		private readonly Ins_tongiaoService _ns_tongiaoSrv;

		private readonly Ins_dantocService _ns_dantocSrv;

		private readonly Ins_chucvuService _ns_chucvuService;

		private readonly Ins_hosonhansu_LuongService _ns_hosonhansuLuongSrv;

		private readonly Ins_hosonhansu_HDLDService _ns_hosonhansuHDLDSrv;

		private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhSrv;

		private readonly Ins_hopdongService _ns_hopdongSrv;

		private IList<ns_chucvu> _lstNsChucvu;

		private IValueList _vlst_dmTinhAll;

		private IValueList _vlst_dmHuyenAll;

		private IValueList _vlst_dmXaAll;

		private IValueList _vlst_dmBenhVienAll;

		private bool _loadPageInSearchMode;

		private int ID_NhanVien;

		/// <summary>
		/// Not readonly, because LoadForm reassigns it on each call.
		/// </summary>
		private List<ns_phongban> _listNsPhongbans;

		private readonly List<ns_trinhdo> _listNsTrinhdos;

		private readonly List<ns_tongiao> _listNsTongiaos;

		private readonly List<ns_dantoc> _listNsDantocs;

		private PropertyDefault<ns_hosonhansu> map;

		private int totalPage;

		/// <summary>
		/// Its reference is fixed once the constructor ends; only its rows and columns can change.
		/// </summary>
		private readonly DataTable _tableNhanSu;

		/// <summary>
		/// Created empty in the constructor, with int keys.
		/// </summary>
		private Dictionary<int, DataTable> ds_cache_DataTable;

		private IContainer components;

		private UltraPanel ultraPanel1;

		private UltraButton btnSua;

		private UltraButton btnXuatExcel;

		private UltraButton btnImport;

		private UltraButton ultraButton3;

		private UltraButton btnXoa;

		private UltraButton btnThem;

		private UltraTree ut_DMPB;

		private UltraGroupBox ultraGroupBox_PhongBan;

		private Panel panel1;

		/// <summary>
		/// Hidden by LoadForm unless the company's ThanhPhoId starts with "01000000" or "79000000".
		/// </summary>
		private UltraButton btnImportFromBHXHHN;

		private UltraPanel ultraPanel2;

		private UltraTextEditor txtTimKiem;

		private UltraButton btnTimKiem;

		private UltraLabel ultraLabel2;

		private UltraPanel ultraPanel3;

		private UltraGrid ugDanhSach;

		private UltraButton btnNhapLuong;

		private UltraButton btnXuatLuong;

		private UltraButton btnXoaAll;

		private UltraButton btnChuyenPhongBan;

		private UltraPanel up_paging;

		private UltraButton btnPagingPre;

		private UltraButton btnPagingLast;

		private UltraButton btnPagingFirst;

		private UltraButton btnPagingNext;

		private UltraLabel lblPaging;

		/// <summary>
		/// Filled with a single "-" item in the constructor.
		/// </summary>
		private ComboBox cbo_selectPage;

		/// <summary>
		/// Hidden by LoadForm unless ThanhPhoId starts with "01000000".
		/// </summary>
		private UltraButton btnKiemTra;

		private UltraButton btnSMSTemplateNew;

		private UltraButton btnImportSMSNew;

		private LinkLabel lbdmhc;

		private UltraButton btnGetDataFromWeb;

		/// <summary>
		/// Made visible by LoadForm when DangNhap.OrgLogin.IsWeb is positive.
		/// </summary>
		private UltraButton btnUploadDataToWeb;
	}
}
