/*
 * Hosts a Windows Forms data-entry control with three grids, one each for sick-leave, maternity
 * and convalescence rows, on top of FunctionControlHasGrid. The constructor resolves the detail,
 * master and declaration-period services through IoC and attaches one shared set of handlers to
 * all three grids. Export loads the detail rows for the current IdRef, asks for a target file and
 * writes them to Excel. Delete removes both the detail and master records for that IdRef.
 * DeleteRow works on whichever grid ugactive points to, queuing saved row IDs in IdDelete before
 * the rows leave the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Data;
using System.IO;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {        
        private int OD; // ốm đau
        private int TS; // thai sản
        private int DS; // dưỡng sức
        /// <summary>
        /// Chooses the grid that DeleteRow acts on: 1 is sick leave, 2 is maternity, and any other
        /// value is convalescence. It starts at 1, so the sick-leave grid is the target until
        /// something changes it.
        /// </summary>
        private int ugactive = 1;

        /// <summary>
        /// Turns a property expression into its name, so the ID column key follows the C70A_636_dt
        /// property name rather than a literal string.
        /// </summary>
        private readonly PropertyDefault<nhibernateCor.Domain.C70A_636_dt> _mapName = new PropertyDefault<C70A_636_dt>();

        private nhibernateCor.IService.IC70A_636_dtService _c70adtservice = null;
        private nhibernateCor.IService.IC70A_636_msService _c70amsservice = null;
        private nhibernateCor.IService.IkykekhaiService _iKykekhaiService = null;

        DataRow dr = null;
        private DataTable _tableOmDau, _tableThaiSan, _tableDuongSuc;
        private DataTable _table;
        private List<ns_hosonhansu> _nhansu;
        private bool check = true, IsDelete = false;

        private string KEY = EncryptedStrings.Get(1300372);

        private readonly ValidateHighlight _validatehl;

        #region Constructor

        public C70A_636()
            : base()
        {
            // This must run before the subscriptions below, because the grids it creates are the
            // objects whose events are wired here.
            InitializeComponent();

            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _c70adtservice = IoC.Resolve<IC70A_636_dtService>();
            _c70amsservice = IoC.Resolve<IC70A_636_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();

            // Each event uses one handler for all three grids, so any change to a handler affects
            // every tab.
            ugDanhSachOmDau.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSachOmDau.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSachThaiSan.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSachDuongSuc.AfterCellUpdate += new CellEventHandler(ugDanhSach_AfterCellUpdate);
            ugDanhSachOmDau.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
            ugDanhSachThaiSan.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
            ugDanhSachDuongSuc.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
            ugDanhSachThaiSan.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSachDuongSuc.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            ugDanhSachDuongSuc.AfterCellActivate += new EventHandler(ugDanhSach_AfterCellActivate);
            ugDanhSachThaiSan.AfterCellActivate += new EventHandler(ugDanhSach_AfterCellActivate);
            ugDanhSachOmDau.AfterCellActivate += new EventHandler(ugDanhSach_AfterCellActivate);
            ugDanhSachDuongSuc.CellChange += new CellEventHandler(ugDanhSach_CellChange);
            ugDanhSachThaiSan.CellChange += new CellEventHandler(ugDanhSach_CellChange);
            ugDanhSachOmDau.CellChange += new CellEventHandler(ugDanhSach_CellChange);
            ugDanhSachDuongSuc.ClickCell += new ClickCellEventHandler(ugDanhSach_ClickCell);
            ugDanhSachThaiSan.ClickCell += new ClickCellEventHandler(ugDanhSach_ClickCell);
            ugDanhSachOmDau.ClickCell += new ClickCellEventHandler(ugDanhSach_ClickCell);
            _validatehl = new ValidateHighlight();
        }

        #endregion

        #region CustomFunction

        public override void Declaration_ExportExcel()
        {
            try
            {
                var succ = false;

                // Int32.Parse throws when IdRef is not numeric. The catch below turns that into a
                // displayed exception instead of a crash.
                var listexport = _c70adtservice.GetAll_ByIDRef(Int32.Parse(IdRef)).ToList();
                // When no detail rows exist for this IdRef, an error notice is shown and no save
                // dialog opens.
                if (listexport.Count > 0)
                {
                    Stream myStream;
                    SaveFileDialog save = new SaveFileDialog();
                    save.Filter = EncryptedStrings.Get(978038);
                    save.FilterIndex = 2;
                    save.RestoreDirectory = true;
                    // The default name joins a prefix, a segment chosen by the declaration kind
                    // (first, adjustment or supplementary, otherwise empty), the batch and month
                    // in the same number format, the year and an extension.
                    save.FileName = EncryptedStrings.Get(1300418) + (_kykekhai.Loai.Equals((int)eKyKeKhai.KeKhaiLan1) ? EncryptedStrings.Get(1026642) : _kykekhai.Loai.Equals((int)eKyKeKhai.KeKhaiDieuChinh) ? EncryptedStrings.Get(1026656) : _kykekhai.Loai.Equals((int)eKyKeKhai.KeKhaiBoSung) ? EncryptedStrings.Get(1026674) : "") + _kykekhai.Dot.ToString(EncryptedStrings.Get(977922)) + _kykekhai.Thang.ToString(EncryptedStrings.Get(977922)) + _kykekhai.Nam.ToString() + EncryptedStrings.Get(978104);
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates or truncates the chosen file. It is closed at once, so
                        // the exporter can then open the path by name.
                        if ((myStream = save.OpenFile()) != null)
                        {
                            myStream.Close();
                        }

                        ZThreadLoadingFrm.ShowForm(EncryptedStrings.Get(952252), 0);
                        succ = ExcelExporter.C70AHD_ExportExcel(save.FileName, listexport, _kykekhai.Loai, ConvertProcess.ToInt(IdRef));

                        ZMessageNotify.Ok(EncryptedStrings.Get(978130), EncryptedStrings.Get(958766));
                    }
                }
                else
                {
                    ZMessageNotify.OkError(EncryptedStrings.Get(978198), EncryptedStrings.Get(955170));
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                // Running this in finally means the loading form is closed even when the export
                // throws.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        #endregion

        #region Override Function

        protected override bool Delete()
        {
            var succ = true;

            try
            {
                // Detail rows are deleted before the master rows for the same IdRef. If either
                // call throws, the exception is shown and false is returned.
                _c70adtservice.DeleteByIdRef(Int32.Parse(IdRef));
                _c70amsservice.DeleteByIdRef(Int32.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                succ = false;
            }

            return succ;
        }
        private List<string> listkey = null;
        private int _IdC70A = 0;

        protected override bool DeleteRow()
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGrid ug;
                // The grid is picked from ugactive, so the value must match the tab the user is
                // working in before DeleteRow is called.
                if (ugactive == 1)
                {
                    ug = ugDanhSachOmDau;
                }
                else if (ugactive == 2)
                {
                    ug = ugDanhSachThaiSan;
                }
                else
                {
                    ug = ugDanhSachDuongSuc;
                }
                // An active cell takes priority: only its row is removed, even when other rows are
                // selected.
                if (ug.ActiveCell != null)
                {
                    string dt1 = ug.Rows[ug.ActiveCell.Row.Index].Cells[_mapName.NameProperty(x => x.ID)].Value.ToString();
                    // An empty ID cell becomes 0. Only positive IDs, which are rows already
                    // stored, go into IdDelete. For example, "" gives 0 and is skipped, while "15"
                    // queues 15.
                    int dt2 = Int32.Parse(string.IsNullOrEmpty(dt1) ? "0" : dt1);
                    if (dt2 > 0) this.IdDelete.Add(dt2);

                    // DeleteDT is given the row while it is still in the grid, before the grid
                    // removes it.
                    DeleteDT(ug.ActiveCell.Row);
                    // Passing false deletes the row without the grid's confirmation prompt.
                    ug.Rows[ug.ActiveCell.Row.Index].Delete(false);
                }
                else if (ug.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> listrow = new List<UltraGridRow>();

                    foreach (UltraGridRow item in ug.Selected.Rows)
                    {
                        string dt1 = item.Cells[_mapName.NameProperty(x => x.ID)].Value.ToString();
                        int dt2 = Int32.Parse(string.IsNullOrEmpty(dt1) ? "0" : dt1);
                        if (dt2 > 0) this.IdDelete.Add(dt2);

                        DeleteDT(item);
                        listrow.Add(item);
                    }
                    // The selection is rebuilt from the collected rows, so DeleteSelectedRows
                    // removes exactly the rows handled in the loop, again with no prompt.
                    ug.Selected.Rows.Clear();

                    ug.Selected.Rows.AddRange(listrow.ToArray());
                    ug.DeleteSelectedRows(false);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            // True is returned even after an exception, which has already been shown to the user
            // by then.
            return true;
        }
        #endregion

        #region CustomsEvent        
        public event CustomHandler ChangeData = null;
        public event C70ADetail c70adetail = null;

        public event CustomHandlerCopy SaoChepToTab = null;

        public event CustomHandlerClearDT cleardt = null;

        public event CustomHandlerOpenDT opendt = null;

        public event SendDatatableToGrid SetDataForGridByKey = null;

        #endregion

        #region SubCode

        private List<dm_NganHang> dmNganHang = null;

        public BV01_636 bv01 = null;
        public GCN2_636 gcn2 = null;

        private bool editname = false;

        #endregion

        /// <summary>
        /// Holds components created by the designer so they can be disposed together with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel1;
        private Base.ultraTab ultraTab1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DauOm;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_ThaiSan;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DuongSuc;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// These grids are public, so code outside this control can reach the three benefit lists
        /// directly.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSachOmDau;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSachThaiSan;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSachDuongSuc;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboDinhKem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel txtDotKeKhai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChiNhanh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMoTai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTaiKhoan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
    }
}
