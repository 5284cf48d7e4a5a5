/*
 * A WinForms form, built on FGiaoDienMau, shows personnel and insurance records in an Infragistics
 * grid (ugDanhSach). The constructor resolves data services from the IoC container, creates the
 * validation helpers and attaches the grid's event handlers. The error handlers silence the grid's
 * own error reporting and show at most a short message for validation errors. LoadValueListToRow
 * fills a row's dropdown cells from the codes already in that row: province to district to commune
 * for two addresses, and province to hospital.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using vBHXH;
using nhibernateCor.IService;
using vBHXH.Models;
using vBHXH.Utils;
using nhibernateHlp;

namespace vBHXH.Frm
{
    public partial class frmLayDuLieuBHXH : FGiaoDienMau
    {
        public string FileName { get; set; }

        /// <summary>
        /// Nạp dữ liệu từ SMS
        /// </summary>
        public bool ImportFromSMS { get; set; }

        public string MaPhongBan { get; set; }

        /// <summary>
        /// The setter is private, so only this form can set it.
        /// </summary>
        public bool ValidData { get; private set; }

        /// <summary>
        /// Static, so all instances of the form share one list, and only this class can replace it.
        /// </summary>
        public static List<nhibernateCor.Domain.ns_hosonhansu> listResult { get; private set; }
        /// <summary>
        /// Keyed by name, with a qualaza.InputType for each entry; the constructor starts it empty.
        /// </summary>
        public IDictionary<string, qualaza.InputType> InputValidate { get; set; }

        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _Ins_phongbanService;
        private readonly Ins_hosonhansu_LuongService _ns_luongService;
        private readonly Ins_chucvuService _ns_chucvuService;
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService;
        private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhService;
        /// <summary>
        /// Builds property names of ns_hosonhansu from lambda expressions, so names are not typed
        /// as string literals.
        /// </summary>
        PropertyDefault<nhibernateCor.Domain.ns_hosonhansu> map = new PropertyDefault<nhibernateCor.Domain.ns_hosonhansu>();
        /// <summary>
        /// Gives the hoso_laodongVN property names that LoadValueListToRow uses as grid cell keys.
        /// </summary>
        PropertyDefault<Models.HoSoHN.HoSoLaoDong.hoso_laodongVN> _map_hsld = new PropertyDefault<Models.HoSoHN.HoSoLaoDong.hoso_laodongVN>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btSelectFile;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        #region Khởi tạo

        public frmLayDuLieuBHXH()
        {
            // Must run first, because the event subscriptions below use ugDanhSach, which it
            // creates.
            InitializeComponent();

            _ns_hosonhansuSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            _ns_luongService = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_LuongService>();
            _ns_chucvuService = IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _ns_hosonhansu_GiaDinhService = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();

            _validateHighlight = new ValidateHighlight();
            InputValidate = new Dictionary<string, qualaza.InputType>();

            this.ugDanhSach.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_AfterCellUpdate);
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);   
            
            this.ugDanhSach.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(ugDanhSach_Error);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(ugDanhSach_CellDataError);
            this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellListSelect);
        }
        #endregion

        /// <summary>
        /// Only Validation errors are handled, and for these the grid's default handling is
        /// cancelled. The dialog appears only when the failing cell is on the row of the last
        /// selected cell. For example, if the selection covers rows 2 to 5 and cells fail on rows 3
        /// and 5, the message shows for row 5 only.
        /// </summary>
        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.Validation)
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell uGridCell = e.MultiCellOperationErrorInfo.ErrorCell;

                e.Cancel = true;
                if (ugDanhSach.Selected.Cells.Count > 0 && uGridCell != null && uGridCell.Row.Index == ugDanhSach.Selected.Cells[ugDanhSach.Selected.Cells.Count - 1].Row.Index)
                {
                    e.ErrorText = "Lỗi nhập liệu";
                    MessageBox.Show(e.ErrorText, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Stops the grid from raising its Error event for this data error and takes the cell out
        /// of edit mode. Any exception from these settings goes to FormatProcess.ShowException
        /// instead of escaping the handler.
        /// </summary>
        private void ugDanhSach_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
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

        private void ugDanhSach_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            
        }

        /// <summary>
        /// Each dependent cell gets a dropdown list only when the cell it depends on holds a
        /// non-empty value. When the value is empty, that cell keeps whatever ValueList it already
        /// had.
        /// </summary>
        private void LoadValueListToRow(Infragistics.Win.UltraWinGrid.UltraGridRow ultraRow)
        {
            var cells = ultraRow.Cells;
            // This local hides the field named map. Every key looked up below is therefore a
            // hoso_laodongVN property name.
            var map = _map_hsld;
            var dantoc = cells[map.NameProperty(p => p.DanToc)];
            if (!string.IsNullOrEmpty(dantoc.Value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.DanToc)].ValueList = Base.CaseClass.VlstDantocAlls();
            }
            var tinh_lh = cells[map.NameProperty(p => p.Tinh_LH)];
            if (!string.IsNullOrEmpty(tinh_lh.Value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_LH)].ValueList = Base.CaseClass.Vlsdm_huyenByma_tinh(tinh_lh.Value.ToString());
            }
            // Commune lists need both the district and its province. If Huyen_LH is set but
            // Tinh_LH is empty, Xa_LH is left unchanged.
            var huyen_lh = cells[map.NameProperty(p => p.Huyen_LH)];
            if (!string.IsNullOrEmpty(huyen_lh.Value.ToString()))
            {
                var tinh = cells[map.NameProperty(p => p.Tinh_LH)];
                if (!string.IsNullOrEmpty(tinh.Value.ToString()))
                {
                    ultraRow.Cells[_map_hsld.NameProperty(p => p.Xa_LH)].ValueList = Base.CaseClass.Vlsdm_xaByma_huyen(huyen_lh.Value.ToString(), tinh.Value.ToString());
                }
            }
            // Repeats the same province to district to commune chain for the HK address columns.
            var tinh_hk = cells[map.NameProperty(p => p.Tinh_HK)];
            if (!string.IsNullOrEmpty(tinh_hk.Value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_HK)].ValueList = Base.CaseClass.Vlsdm_huyenByma_tinh(tinh_hk.Value.ToString());
            }
            var huyen_hk = cells[map.NameProperty(p => p.Huyen_HK)];
            if (!string.IsNullOrEmpty(huyen_hk.Value.ToString()))
            {
                var tinh = cells[map.NameProperty(p => p.Tinh_HK)];
                if (!string.IsNullOrEmpty(tinh.Value.ToString()))
                {
                    ultraRow.Cells[_map_hsld.NameProperty(p => p.Xa_HK)].ValueList = Base.CaseClass.Vlsdm_xaByma_huyen(huyen_hk.Value.ToString(), tinh.Value.ToString());
                }
            }
            var cell_matinhkcb = ultraRow.Cells[_map_hsld.NameProperty(p => p.MaTinhKCB)];
            var matinhkcb = cell_matinhkcb.Value.ToString();
            // With a province code present, the hospital dropdown is limited to that province.
            // Otherwise the row, the current MaBVKCB value and the MaTinhKCB column key are passed
            // to Base.CaseClass.GetTinhThanhBenhVien.
            if (!string.IsNullOrEmpty(matinhkcb))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.MaBVKCB)].ValueList = Base.CaseClass.Vlstdm_benhvienByma_tinh(matinhkcb);
            }
            else
            {
                var cell_mabvkcb = ultraRow.Cells[_map_hsld.NameProperty(p => p.MaBVKCB)];
                var mabvkcb = cell_mabvkcb.Value.ToString();
                Base.CaseClass.GetTinhThanhBenhVien(ultraRow, mabvkcb, _map_hsld.NameProperty(p => p.MaTinhKCB));           
            }
        }

    }
}
