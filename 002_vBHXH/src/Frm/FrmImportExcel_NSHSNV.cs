/*
 * Holds the state and setup of a form that shows personnel rows in an UltraGrid, backed by data
 * services resolved from the IoC container when the form is built. The constructor wires the main
 * grid's error events, hides the second grid with its label and cancel button, and docks the main
 * grid to fill the form. Employee records for the logged-in company load lazily on the first read
 * of lstHSNS and are cached after that. GetTableThanhVien supplies the empty column layout for
 * member rows, and AddValidate records which input check each column needs, keeping the first one
 * given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.IO;
using qualaza;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using Infragistics.Win;
using System.Collections.Generic;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_NSHSNV : FGiaoDienMau
    {

        public string FileName { get; set; }
        public bool ImportFromSMS { get; set; }
        public string MaPhongBan { get; set; }
        /// <summary>
        /// Static, so every instance of the form shares one list, and only this class can assign it
        /// through the private setter.
        /// </summary>
        public static List<ns_hosonhansu> listResult { get; private set; }
        /// <summary>
        /// Keyed by column name, and filled through AddValidate, so each column holds a single
        /// input type.
        /// </summary>
        public IDictionary<string, InputType> InputValidate { get; set; }

        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _Ins_phongbanService;

        private PropertyDefault<ns_hosonhansu> map = new PropertyDefault<ns_hosonhansu>();
        private PropertyDefault<ns_hosonhansu_GiaDinh> mapGiaDinh = new PropertyDefault<ns_hosonhansu_GiaDinh>();
        private readonly Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GDSrv;
        private readonly Ins_chucvuService _ns_chucvuService;
        private readonly Idm_huyenService IdmHuyenService;
        private readonly Idm_xaService IdmXaService;
        private readonly Idm_thonService IdmThonService;
        private readonly Idm_benhvienService IdmBenhVienService;

        private PropertyDefault<ns_hosonhansu_Luong> map_luong = new PropertyDefault<ns_hosonhansu_Luong>();
        private PropertyDefault<ns_hosonhansu_HDLD> map_HDLD = new PropertyDefault<ns_hosonhansu_HDLD>();

        private List<ThanhVien_595> listThanhVien595 = new List<ThanhVien_595>();

        private List<ns_hosonhansu> lstHSNS
        {
            // The first read queries the service with ThongTinCongTyID and stores the list in
            // _lstHSNS, and later reads return that same cached list, so records saved after the
            // first read do not appear in it.
            get
            {
                if (_lstHSNS == null)
                {
                    _lstHSNS = _ns_hosonhansuSrv.Get_Alls(ThongTinCongTyID).ToList();
                }
                return _lstHSNS;
            }

        }
        private Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();

		/// <summary>
		/// These value lists are built by field initializers, which run before the constructor body
		/// and so before InitializeComponent, once per form instance.
		/// </summary>
		private Infragistics.Win.ValueList _vlst_dmTinhAll = CaseClass.VlstTinhsAll();
		private Infragistics.Win.ValueList _vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls();
		private Infragistics.Win.ValueList _vlst_dmXaAll = CaseClass.Vlstdm_xaAlls();
		private Infragistics.Win.ValueList _vlst_dmBenhVienAll = CaseClass.Vlstdm_benhvienAlls();
        private List<dm_huyen> dmHuyen;
        private List<dm_xa> dmXa;
        private List<dm_benhvien> dmBenhVien;
        private List<dm_thon> dmThon;
        private List<ns_hosonhansu> _lstHSNS;
        private List<ThanhVien_595> lstThanhVien = new List<ThanhVien_595>();
		/// <summary>
		/// Captured once when the form is created, so the lazy employee query uses the company that
		/// was logged in at that moment, even if it changes later.
		/// </summary>
		private string ThongTinCongTyID = DangNhap.ThongTinCongTy.ID;
        public FrmImportExcel_NSHSNV()
        {
            this.InitializeComponent();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _Ins_phongbanService = IoC.Resolve<Ins_phongbanService>();
            _ns_hosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _ns_hosonhansu_GDSrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _ns_chucvuService = IoC.Resolve<Ins_chucvuService>();
            IdmHuyenService = IoC.Resolve<Idm_huyenService>();
            IdmXaService = IoC.Resolve<Idm_xaService>();
            IdmThonService = IoC.Resolve<Idm_thonService>();
            IdmBenhVienService = IoC.Resolve<Idm_benhvienService>();
            
            this._validateHighlight = new ValidateHighlight();
            this.InputValidate = new Dictionary<string, InputType>();

            // Handlers are attached only after InitializeComponent, because ugDanhSach does not
            // exist before it runs.
            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSach.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(ugDanhSach_Error);
            ugDanhSach.CellDataError += new CellDataErrorEventHandler(ugDanhSach_CellDataError);
            // The member grid, its label and the cancel button start hidden, and the main grid
            // docks to fill the freed space.
            ugThanhVien.Visible = false;
            ugDanhSach.Dock = DockStyle.Fill;
            lbltv.Visible = false;
            btncancel.Visible = false;
            
        }
        #region Errors

        /// <summary>
        /// Acts only on multi-cell operation errors, such as a paste over many cells, and cancels
        /// the grid's own error handling for every one of them.
        /// </summary>
        void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (ErrorType.MultiCellOperation == e.ErrorType)
            {
                var cellError = e.MultiCellOperationErrorInfo.ErrorCell;
                e.Cancel = true;

                // A message box appears only when the failing cell is on the row of the last
                // selected cell, and errors on other rows are cancelled silently; for example,
                // with cells selected on rows 2 to 5, only an error on row 5 shows the message.
                if (ugDanhSach.Selected.Cells.Count > 0 && cellError != null && cellError.Row.Index == ugDanhSach.Selected.Cells[ugDanhSach.Selected.Cells.Count - 1].Row.Index)
                {
                    e.ErrorText = "Bạn không thể thực hiện thao tác này.";
                    MessageBox.Show(e.ErrorText, "Lỗi ...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Turning off RaiseErrorEvent keeps a bad cell value from going on to the grid's Error
        /// event, and StayInEditMode false lets the cell leave edit mode instead of keeping the
        /// user stuck in it.
        /// </summary>
        void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion
        /// <summary>
        /// Duplicate column names are ignored, so the first type wins: calling AddValidate("HoTen",
        /// A) and then AddValidate("HoTen", B) leaves A in place.
        /// </summary>
        private void AddValidate(string nameColumn, InputType typeValidate)
        {
            if (!InputValidate.ContainsKey(nameColumn))
                InputValidate.Add(nameColumn, typeValidate);
        }
        /// <summary>
        /// Column names are the keys that rows and bindings use, while captions are the headers the
        /// user sees, where a trailing asterisk marks the fields shown as required.
        /// </summary>
        private DataTable GetTableThanhVien()
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("MaPhongBan", typeof(string)).Caption = "Mã đơn vị *";
            dataTable.Columns.Add("MaSoBHXH", typeof(string)).Caption = "Số sổ BHXH";
            dataTable.Columns.Add("HoTen", typeof(string)).Caption = "Họ và tên *";
            dataTable.Columns.Add("GioiTinh", typeof(string)).Caption = "Giới tính *";
            // Typed as DateTime, so only a value that converts to a date can be stored in the
            // birth date column.
            dataTable.Columns.Add("NamSinh", typeof(DateTime)).Caption = "Ngày tháng năm sinh *";
            // Typed as decimal, so a fractional coefficient can be stored.
            dataTable.Columns.Add("HSLuong", typeof(decimal)).Caption = "Hệ số lương gốc";
            // Typed as int, so an allowance can only be stored as a whole number, unlike the
            // decimal coefficient above it.
            dataTable.Columns.Add("PhuCap", typeof(int)).Caption = "PC lương";
            dataTable.Columns.Add("ChucVu", typeof(string)).Caption = "Chức vụ";
            dataTable.Columns.Add("ChuyenMon", typeof(string)).Caption = "Trình độ chuyên môn";
            dataTable.Columns.Add("TinhTranhHonNhan", typeof(string)).Caption = "Tình trạng hôn nhân *";
            dataTable.Columns.Add("CMND", typeof(string)).Caption = "Số CMND *";
            dataTable.Columns.Add("MauDan", typeof(string)).Caption = "Dân tộc *";
            // The save joins a member to the employee whose BoSung1 equals its stt, and reads the
            // member's birth place, relation and CCNS from these columns.
            dataTable.Columns.Add("stt", typeof(string)).Caption = "STT";
            dataTable.Columns.Add("MaTinh_KS", typeof(string)).Caption = "CT Khai sinh";
            dataTable.Columns.Add("MaHuyen_KS", typeof(string)).Caption = "QH Khai sinh";
            dataTable.Columns.Add("MaXa_KS", typeof(string)).Caption = "PX Khai sinh";
            dataTable.Columns.Add("QuanHe", typeof(string)).Caption = "Quan hệ";
            // Also typed as int, so a non-numeric identity value cannot be stored in this column.
            dataTable.Columns.Add("CCNS", typeof(int)).Caption = "Căn cước nhân sĩ";

            return dataTable;

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btSelectFile;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugThanhVien;
        private Infragistics.Win.Misc.UltraLabel lbltv;
        private System.Windows.Forms.Button btncancel;
    }
}
