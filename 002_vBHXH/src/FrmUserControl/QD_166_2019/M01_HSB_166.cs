/*
 * A WinForms user control that edits one declaration record set, identified by the inherited
 * IdRef. It has three grids, ugDanhSachOmDau, ugDanhSachThaiSan and ugDanhSachDuongSuc, which
 * share the same grid event handlers. Services resolved through IoC in the constructor feed the
 * Excel export and the bulk delete, and both look up their rows by IdRef. DeleteRow removes rows
 * from the grid picked by ugactive and records the IDs of saved rows in IdDelete. ValidateData
 * commits pending grid edits, then checks the grids and the unit code box, and returns true when
 * saving must be cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Frm;
using nhibernateCor;
using nhibernateHlp;
using vBHXH;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.IService;
using DocumentFormat.OpenXml.Math;
using System.Xml.Serialization;
using System.IO;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Data;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01_HSB_166 : FunctionControlHasGrid
    {

        /// <summary>
        /// OD, TS and DS are the codes that ugactive is compared with to pick a grid; DeleteRow
        /// treats any value other than OD or TS as ugDanhSachDuongSuc.
        /// </summary>
        int OD = 1;
        int TS = 2;
        int DS = 3;

        /// <summary>
        /// Gives the ID column key from a property expression, so the key used to read grid cells
        /// follows the property name of hs_M01_HSB_166_dt.
        /// </summary>
        PropertyDefault<hs_M01_HSB_166_dt> _mapName = new PropertyDefault<hs_M01_HSB_166_dt>();
        private Ihs_M01_HSB_166_dtService _M01HSBdtservice;
        private Ihs_M01_HSB_166_msService _M01HSBmsservice;
        private IkykekhaiService _iKykekhaiService;
        DataRow dr;
        public event CustomHandlerClearDT cleardt;
        public event CustomHandlerOpenDT opendt;
        public event SendDatatableToGrid SetDataForGridByKey;
        private DataTable _tableOmDau;
        private DataTable _tableThaiSan;
        private DataTable _tableDuongSuc;
        DataTable _table;
        List<ns_hosonhansu> _nhansu;

        string KEY = "00AAA0000";
        /// <summary>
        /// Starts at OD, so DeleteRow works on ugDanhSachOmDau until this value changes.
        /// </summary>
        int ugactive = 1;
        bool check = true;
        bool IsDelete;

        /// <summary>
        /// ValidateData clears this highlighter on each run and then uses it to mark an empty
        /// txtMaDonVi.
        /// </summary>
        readonly ValidateHighlight _validatehl;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private UltraLabel label1;
        private System.Windows.Forms.Panel panel1;
        private ultraTab ultraTab1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tab_DauOm;
        private UltraTabPageControl tab_ThaiSan;
        private UltraTabPageControl tab_DuongSuc;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        public UltraGrid ugDanhSachOmDau;
        public UltraGrid ugDanhSachThaiSan;
        public UltraGrid ugDanhSachDuongSuc;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel10;
        private UltraLabel txtDotKeKhai;
        private UltraTextEditor txtChiNhanh;
        private UltraTextEditor txtMoTai;
        private UltraTextEditor txtSoTaiKhoan;
        private UltraTextEditor txtSoDienThoai;
        private UltraTextEditor txtMaDonVi;
        private UltraTextEditor txtThuTruongDV;
        private UltraLabel ultraLabel7;
        private UltraTextEditor txtLyDoNopCham;
        private UltraCombo ulcbKemHSGiay;
        private UltraCombo ultraCBThuTuc;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraButton btnXoa;
        private UltraButton btnNapDuLieu;
        private UltraButton btnSaoChep;

        public M01_HSB_166()
        {
   
            // InitializeComponent must run first, because the grids and combos it creates are used
            // by the event wiring and by LoadComBoBox below.
            InitializeComponent();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _M01HSBdtservice = IoC.Resolve<Ihs_M01_HSB_166_dtService>();
            _M01HSBmsservice = IoC.Resolve<Ihs_M01_HSB_166_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            // The three grids get the same handler for each event, so any change to a handler
            // affects all three lists at once.
            ugDanhSachOmDau.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSachOmDau.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSachThaiSan.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSachDuongSuc.AfterCellUpdate += ugDanhSach_AfterCellUpdate;

            ugDanhSachOmDau.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSachThaiSan.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSachDuongSuc.AfterExitEditMode += ugDanhSach_AfterExitEditMode;

            ugDanhSachThaiSan.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSachDuongSuc.InitializeLayout += ugDanhSach_InitializeLayout;

            ugDanhSachDuongSuc.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSachThaiSan.AfterCellActivate += ugDanhSach_AfterCellActivate;
            ugDanhSachOmDau.AfterCellActivate += ugDanhSach_AfterCellActivate;

            ugDanhSachDuongSuc.CellChange += ugDanhSach_CellChange;
            ugDanhSachThaiSan.CellChange += ugDanhSach_CellChange;
            ugDanhSachOmDau.CellChange += ugDanhSach_CellChange;
            ugDanhSachDuongSuc.ClickCell += ugDanhSach_ClickCell;
            ugDanhSachThaiSan.ClickCell += ugDanhSach_ClickCell;
            ugDanhSachOmDau.ClickCell += ugDanhSach_ClickCell;

            // The validator is created after the combos are loaded, so it does not exist while
            // LoadComBoBox runs.
            LoadComBoBox();
            _validatehl = new ValidateHighlight();
        }




        #region Xuất excel
        public override void Declaration_ExportExcel()
        {
            try
            {
                bool bResult = false;
                // If IdRef is not numeric, int.Parse throws; the catch below shows the error and
                // no dialog opens. An empty result skips the dialog and shows the no-data message.
                var dt = _M01HSBdtservice.GetAll_ByIDRef(int.Parse(IdRef)).ToList();
                if (dt.Count > 0)
                {
                    Stream myStream;
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx";
                    saveFileDialog.FilterIndex = 2;
                    saveFileDialog.RestoreDirectory = true;

                    // The suffix depends on _kykekhai.Loai: 1661 gives an empty suffix, 1662 or
                    // 89619 gives "_sbs_00", 1663 or 89620 gives "_sbs_01", and any other value
                    // gives "_sbs".
                    string hauTo;
                    if (_kykekhai.Loai.Equals(1661))
                        hauTo = "";
                    else if (_kykekhai.Loai.Equals(1662) || _kykekhai.Loai.Equals(89619))
                        hauTo = "_sbs_00";
                    else if (_kykekhai.Loai.Equals(1663) || _kykekhai.Loai.Equals(89620))
                        hauTo = "_sbs_01";
                    else
                        hauTo = "_sbs";
                    // Dot and Thang are padded to two digits, so Loai 1662 with Dot 2 and Thang 7
                    // gives "TK1_TS_sbs_000207" followed by the year and ".xlsx".
                    saveFileDialog.FileName = "TK1_TS" + hauTo + _kykekhai.Dot.ToString("00") + _kykekhai.Thang.ToString("00") + _kykekhai.Nam.ToString() + ".xlsx";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Opening the chosen file through the dialog creates it, and closing it at
                        // once releases the handle before the exporter writes to the same path.
                        if ((myStream = saveFileDialog.OpenFile()) != null)
                        {
                            myStream.Close();
                        }
                        // The loading form opened here is closed in the finally block, whether the
                        // export returns or throws.
                        ZThreadLoadingFrm.ShowForm("TK1_TS", 0);
                        bResult = ExcelExporter.M01HSB_166_ExportExcel(saveFileDialog.FileName, dt, _kykekhai.Loai, Utils.ConvertProcess.ToInt(IdRef));
                        // The success message is shown only when the exporter returned true.
                        if (bResult)
                            ZMessageNotify.Ok("Thông báo", "Xuất Excel tờ khai/danh sách thành công !");
                        else
                            ZMessageNotify.OkError("Thông báo", "Xuất Excel tờ khai/danh sách không thành công !");
                    }
                }
                else
                {
                    ZMessageNotify.OkError("Thông báo", "Chưa có dữ liệu tờ khai/danh sách !");
                }


            }
            catch (Exception exp)
            {
                vBHXH.Utils.FormatProcess.ShowException(exp);
            }
            finally
            {
                // The check is needed because on the no-data and cancelled-dialog paths the
                // loading form was never shown.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }
        #endregion
        #region Thực hiện chức năng theo menu nút chức năng trên thanh công cụ

        /// <summary>
        /// Detail rows for IdRef are deleted before the master rows. Any exception is shown and
        /// turns the result into false; otherwise the result is true.
        /// </summary>
        protected override bool Delete()
        {
            bool d = true;
            try
            {
                _M01HSBdtservice.DeleteByIdRef(int.Parse(IdRef));
                _M01HSBmsservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception exp)
            {
                vBHXH.Utils.FormatProcess.ShowException(exp);
                d = false;
            }

            return d;
        }

        /// <summary>
        /// A row with an active cell takes priority: only that row is deleted, even when other rows
        /// are selected. The method returns true even when an exception was caught and shown.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                UltraGrid _gr;
                if (ugactive == OD)
                    _gr = ugDanhSachOmDau;
                else if (ugactive == TS)
                    _gr = ugDanhSachThaiSan;
                else
                    _gr = ugDanhSachDuongSuc;
                if (_gr.ActiveCell != null)
                {
                    // A DBNull cell gives an empty string and therefore 0, so new rows that were
                    // never saved are not added to IdDelete. A null Value throws, and the catch
                    // shows the error.
                    string id = _gr.Rows[_gr.ActiveCell.Row.Index].Cells[_mapName.NameProperty(p => p.ID)].Value.ToString();

                    int _xa = int.Parse(String.IsNullOrEmpty(id) ? "0" : id);
                    if (_xa > 0) IdDelete.Add(_xa);
                    DeleteDT(_gr.ActiveCell.Row);
                    // Passing false removes the row without the grid's confirmation prompt.
                    _gr.Rows[_gr.ActiveCell.Row.Index].Delete(false);
                }
                else if (_gr.Selected.Rows.Count > 0)
                {
                    // Rows are gathered into a list while the selection is read, and the selection
                    // is then rebuilt from that list, so the collection being iterated is never
                    // changed during the loop.
                    List<UltraGridRow> rw = new List<UltraGridRow>();
                    foreach (var row in _gr.Selected.Rows)
                    {
                        string id = row.Cells[_mapName.NameProperty(p => p.ID)].Value.ToString();
                        int _xa = int.Parse(String.IsNullOrEmpty(id) ? "0" : id);
                        if (_xa > 0) IdDelete.Add(_xa);
                        DeleteDT(row);
                        rw.Add(row);
                    }
                    _gr.Selected.Rows.Clear();
                    _gr.Selected.Rows.AddRange(rw.ToArray());
                    // Deletes every collected row at once, again without a prompt.
                    _gr.DeleteSelectedRows(false);
                }
            }
            catch (Exception exp)
            {
                vBHXH.Utils.FormatProcess.ShowException(exp);
            }

            return true;

        }
        public event vBHXH.Base.FunctionControlHasGrid.EventMS _event;
        void DeleteDT(UltraGridRow activeRow)
        {
        }


        #endregion
        #region Validate user control
        /// <summary>
        /// The result means "cancel": true signals invalid data. The checks do not stop at the
        /// first failure, so every error gets its highlight in one pass.
        /// </summary>
        public override bool ValidateData()
        {
            bool Cancel = false;
            _validatehl.ClearHighlightErorr();

            // UpdateData commits any cell still in edit mode to the data source before rows are
            // counted and checked, so a value still being typed is validated too.
            ugDanhSachDuongSuc.UpdateData();
            ugDanhSachThaiSan.UpdateData();
            ugDanhSachOmDau.UpdateData();
            // When all three grids are empty the data fails, whichever tabs are visible.
            if (ugDanhSachOmDau.Rows.Count() <= 0 && ugDanhSachThaiSan.Rows.Count() <= 0 && ugDanhSachDuongSuc.Rows.Count() <= 0)
            {
                Cancel = true;
            }
            else
            {
                // Only grids on visible tabs are checked with KiemTraRong, so rows on a hidden tab
                // never block saving.
                if (tab_DauOm.Tab.Visible)
                {
                    int count = ugDanhSachOmDau.Rows.Count();
                    if (count > 0)
                    {
                        if (KiemTraRong(ugDanhSachOmDau))
                        {
                            Cancel = true;
                        }
                    }
                }
                if (tab_ThaiSan.Tab.Visible)
                {
                    int count = ugDanhSachThaiSan.Rows.Count();
                    if (count > 0)
                    {
                        if (KiemTraRong(ugDanhSachThaiSan))
                        {
                            Cancel = true;
                        }
                    }
                }
                if (tab_DuongSuc.Tab.Visible)
                {
                    int count = ugDanhSachDuongSuc.Rows.Count();
                    if (count > 0)
                    {
                        if (KiemTraRong(ugDanhSachDuongSuc))
                        {
                            Cancel = true;
                        }
                    }
                }
            }
            // The unit code is required in every case, even when the grids have already failed.
            if (ConvertProcess.IsNullOrEmpty(txtMaDonVi.Text))
            {
                _validatehl.HighlightSet(txtMaDonVi, AlertResource.Warning_RequiredField);
                Cancel = true;
            }
            return Cancel;
        }
        #endregion

        List<dm_NganHang> dmNganHang;
        List<dm_NhomHuongC2> dmNhomHuong;
        bool editname = false;
        M01_HSB_166_Detail M01_Detail;

    }
}
