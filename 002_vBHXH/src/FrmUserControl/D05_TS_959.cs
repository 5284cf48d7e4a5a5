/*
 * A WinForms user control that edits one declaration's list of employee lines in an Infragistics
 * grid bound to a DataTable. LoadDetail builds the grid from a skeleton of heading and placeholder
 * rows stored under IdRef -1, and puts the saved rows for the current IdRef in place of each
 * placeholder. SaoChep and NapDuLIeu rebuild the same skeleton from another declaration or from an
 * Excel sheet. Grid events recalculate the money columns and the two total rows, and picking an
 * employee code in CT02 fills that row from the employee's contract and salary records. SaveMaster
 * and SaveDetail write through the injected services, sending deleted IDs from the base's IdDelete
 * list, and every calculation reads the shared _tableNhanSu, so it must be the grid's data source
 * whenever they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using static vBHXH.Frm.DangNhap;
using vBHXH.Base;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The overrides below (LoadMaster, LoadDetail, SaveMaster, SaveDetail, Delete, Stt, InsertRow,
    /// DeleteRow, ValidateData, GetTable) are the hooks this control gives to the
    /// FunctionControlHasGrid base, which also supplies IdRef, IdDelete, MapTableName and
    /// Map_Column.
    /// </summary>
    public class D05_TS_959 : FunctionControlHasGrid
    {
        /// <summary>
        /// Detail service: rows are read by IdRef, and IdRef -1 returns the template rows that
        /// define the order of headings and placeholder rows in every rebuild.
        /// </summary>
        private readonly Ihs_D05TS_959_dtService _hsD05TS959DTSrv;
        /// <summary>
        /// Master service: one header record per IdRef, read by SaveMaster and LoadMaster and
        /// removed by Delete.
        /// </summary>
        private readonly Ihs_D05TS_959_msService _hsD05TS959MsSrv;
        /// <summary>
        /// Resolved here and read only by LocDuLieu.
        /// </summary>
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        /// <summary>
        /// Employee service: supplies the company's employee list for CT02 lookups and the check
        /// that drops saved rows whose code contains "TST" in LoadDetail.
        /// </summary>
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Salary history per employee code; the last record's MucLuong goes into CT04 when an
        /// employee is picked.
        /// </summary>
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        /// <summary>
        /// Source of the plan list shown as the CT14 drop-down.
        /// </summary>
        private readonly Idm_phuongan_BHXHTNService _ns_phuonganService;
        /// <summary>
        /// Company employees loaded by LocDuLieu; used to build the CT02 value lists and to find
        /// the employee whose code is typed into CT02.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus;
        /// <summary>
        /// Checked by AddValueListNhanSu and Fill_All_Data to choose between one value list for the
        /// whole column and value lists set per cell.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSuBenGiams;
        private List<ns_hosonhansu> _lstNhanSuBenTang;
        /// <summary>
        /// Last contract record fetched in AfterExitEditMode; as a field it keeps its value from
        /// one call to the next.
        /// </summary>
        private ns_hosonhansu_HDLD _HDLD;
        /// <summary>
        /// Last salary record fetched in AfterExitEditMode; its MucLuong is copied into CT04 of the
        /// active row.
        /// </summary>
        private ns_hosonhansu_Luong _Luong;
        /// <summary>
        /// Plan list cached once in the constructor by GetDataPhuongAn, so the grid layout can
        /// build the CT14 combo without a query.
        /// </summary>
        private List<dm_phuongan_BHXHTN> _lstPhuongAn;

        #region vitridonvi
        /// <summary>
        /// Contract history per employee code, read when an employee is picked in CT02.
        /// </summary>
        private readonly Ins_hosonhansu_HDLDService _nsHosonhansu_HDLDSrv;

        /// <summary>
        /// Working table behind the grid. LoadDetail, SaoChep and NapDuLIeu replace it with a fresh
        /// GetTable schema, while InsertUltraGridRow and SaveDetail re-read it from the grid's
        /// DataSource.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();
        /// <summary>
        /// Saved detail rows for the current IdRef; SaoChep overwrites it with the rows of the
        /// declaration being copied, and Fill_All_Data treats null as "nothing saved yet".
        /// </summary>
        private List<hs_D05TS_959_dt> _lstHsD05TS959DT = new List<hs_D05TS_959_dt>();

        /// <summary>
        /// Period values set by the caller and shown read-only by LoadMaster; SaveMaster reads the
        /// text boxes rather than these properties.
        /// </summary>
        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Used only through NameProperty, to turn a property of hs_D05TS_959_dt into the column
        /// key string.
        /// </summary>
        private PropertyDefault<hs_D05TS_959_dt> _mapName =new PropertyDefault<hs_D05TS_959_dt>();

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel labelDot;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel LabelThang;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel labelNam;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;

        /// <summary>
        /// Components must exist before the grid events are attached. The plan list is cached here
        /// so it is ready when setting the data source in LoadDetail raises InitializeLayout, which
        /// builds the CT14 combo from it.
        /// </summary>
        public D05_TS_959()
        {
            InitializeComponent();

            _hsD05TS959DTSrv = IoC.Resolve<Ihs_D05TS_959_dtService>();
            _hsD05TS959MsSrv = IoC.Resolve<Ihs_D05TS_959_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            _nsHosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_phuonganService = IoC.Resolve<Idm_phuongan_BHXHTNService>();
            //AddEvents
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            // Edits recalculate on leaving a cell and after any cell update; deleting rows
            // triggers renumbering, and Error only rewrites the message text.
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            GetDataPhuongAn();
        }

        /// <summary>
        /// Grid row index → employee code last entered in CT02 on that row; written in
        /// AfterExitEditMode only.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Marks the row as changed and recomputes. SaveDetail sends a row with an ID of 1 or more
        /// only when its GROUP is true, so this flag decides which saved rows get updated.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // CT01 holds the computed line label, so updating it does not count as a user
                // change.
                if (e.Cell != null && e.Cell.Column.Key != "CT01")
                {
                    // GROUP set to DBNull prints as an empty string and is left alone. Setting
                    // GROUP to true fires this handler again, but the second pass finds it already
                    // true and only recomputes.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells["GROUP"].Value.ToString()) &&
                        !(bool)e.Cell.Row.Cells["GROUP"].Value)
                        e.Cell.Row.Cells["GROUP"].Value = true;
                }

                //Tính tiền và tổng tiền
                TinhSoTienNguoiThamGiaDong();
                // Runs after CT08 is refreshed because CT07 is built from CT08 and CT09; the total
                // rows are computed last because they sum CT07.
                TinhTongSoTienDong();
                TinhCongTang();
                TinhCongGiam();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Recomputes all derived columns, then reacts to the column that was being edited: an
        /// employee code in CT02 pulls in that employee's data, and a CT05 entry is normalised as
        /// month/year text.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                // The order matters: CT08, then CT07 from CT08, then the sums for the two total
                // rows, which read CT04 and CT07.
                TinhSoTienNguoiThamGiaDong();
                TinhTongSoTienDong();
                TinhCongTang();
                TinhCongGiam();
                // Only an edit that ends in the employee code column triggers the lookup, and an
                // empty code leaves the row as it is.
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "CT02")
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_lstNhanSus != null)
                        {
                            // Matches on the exact code string; a code not in the company list
                            // fills nothing but is still recorded in flagHoSoNS.
                            ns_hosonhansu nhanSu = _lstNhanSus.FirstOrDefault(bv => bv.Ma == ma.ToString());
                            if (nhanSu != null)
                            {
                                // Both histories are fetched by code and the last entry of each is
                                // used, so the order the services return decides which contract
                                // and salary apply.
                                var hdldLst = _nsHosonhansu_HDLDSrv.Get_ByMaNhanVien(nhanSu.Ma);
                                var luongLst = _nsHosonhansu_LuongSrv.Get_ByMaNhanVien(nhanSu.Ma);
                                if (hdldLst != null)
                                    _HDLD = hdldLst.ToList().LastOrDefault();
                                if (luongLst != null)
                                    _Luong = luongLst.ToList().LastOrDefault();
                                // Fill order is contract, then salary, then the employee record,
                                // each through MapTableName. A column mapped in more than one of
                                // them ends with the value from the last fill.
                                if (hdldLst != null && _HDLD != null)
                                    DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _HDLD,
                                        MapTableName);
                                if (luongLst != null && _Luong != null)
                                    DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _Luong,
                                        MapTableName);
                                DataTableProcess.Fill_Data<ns_hosonhansu>(
                                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nhanSu, MapTableName);
                                // CT04 is set straight from MucLuong after the fills, so the
                                // salary amount overrides whatever the mapping put in that column.
                                if (_Luong != null && _Luong.MucLuong != null)
                                {
                                    ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(bv=>bv.CT04)].Value = _Luong.MucLuong;
                                }
                            }
                            // Recorded whenever _lstNhanSus is loaded, even when the code matched
                            // no employee.
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                        }
                    }
                }

                // ActiveCell is read again here for the month/year column; an empty value stops
                // the handler before normalising.
                if (ugDanhSach.ActiveCell.Column.Key == "CT05")
                {
                    if (string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString())) 
                        return;
                    object val = ugDanhSach.ActiveCell.Value;
                    // CaseClass.CheckNhapThangNam turns the typed text into its month/year form,
                    // and the cell is overwritten with that result.
                    string thangNam = CaseClass.CheckNhapThangNam(val.ToString());
                    ugDanhSach.ActiveCell.Value = thangNam;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Raised when the data source is assigned. It styles the columns, attaches the CT02, CT14
        /// and GROUPTEXT drop-downs, and recomputes so that freshly bound data shows derived values
        /// at once.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                // ID, STT and GROUP are bookkeeping for saving, section type and the change flag,
                // so they stay in the table but are not shown.
                band.Columns["ID"].Hidden = true;
                band.Columns["STT"].Hidden = true;
                band.Columns["GROUP"].Hidden = true;

                // Equal min and max widths pin the label column at 50 pixels and the name column
                // at 200.
                band.Columns["CT01"].MinWidth = 50;
                band.Columns["CT01"].MaxWidth = 50;

                band.Columns["CT02"].MinWidth = 200;
                band.Columns["CT02"].MaxWidth = 200;

                // CT01 is filled by the numbering routines, so it is read-only and tinted to set
                // it apart.
                band.Columns["CT01"].CellActivation = Activation.NoEdit;
                band.Columns["CT01"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["CT01"].CellAppearance.BackColor = Color.LightCyan;

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                // Money columns get money formatting; CT07 and CT08 are computed and locked
                // against editing.
                FormatProcess.FormatTien(band.Columns["CT04"]); //Mức lương,phụ cấp đóng
                FormatProcess.FormatTien(band.Columns["CT07"]);
                band.Columns["CT07"].CellActivation = Activation.NoEdit;
                band.Columns["CT07"].CellAppearance.BackColor = Color.LightCyan;

                FormatProcess.FormatTien(band.Columns["CT06"]);
                FormatProcess.FormatTien(band.Columns["CT08"]);
                band.Columns["CT08"].CellActivation = Activation.NoEdit;
                band.Columns["CT08"].CellAppearance.BackColor = Color.LightCyan;
                FormatProcess.FormatTien(band.Columns["CT09"]);
                FormatProcess.FormatTien(band.Columns["CT12"]);
                FormatProcess.FormatTien(band.Columns["CT13"]);
                FormatProcess.FormatTien(band.Columns["CT14"]);
                // CT14 is formatted first as money and then with the two- and four-digit
                // coefficient format; CT12 and CT13 end with the decimal money format. Each later
                // format call is applied on top of the one before it.
                FormatProcess.FormatTienHeSo(band.Columns["CT14"], 2, 4);
                FormatProcess.FormatTienThapPhan(band.Columns["CT13"]);
                FormatProcess.FormatTienThapPhan(band.Columns["CT12"]);

                // Fixed headers keep the label, name and book-number columns in view while
                // scrolling sideways.
                band.Columns["CT01"].Header.Fixed = true;
                band.Columns["CT02"].Header.Fixed = true;
                band.Columns["CT03"].Header.Fixed = true;
                FormatProcess.FormatSoDinhDanh(band.Columns["CT03"]);
                ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                // CT02 needs its value list before CT10 is auto-sized and before FixGrid runs.
                AddValueListNhanSu();
                band.Columns["CT10"].PerformAutoResize();
                BaseClass.FixGrid(ugDanhSach, false, false);
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
                // CT14 gets a combo of plans and GROUPTEXT a validating drop-down with suggestions
                // that match anywhere in the text.
                AddValuePhuongAn();
                FormatProcess.GetValueListPhuongthucTK1_959(band.Columns[_mapName.NameProperty(bv=>bv.GROUPTEXT)],true);
                band.Columns[_mapName.NameProperty(bv => bv.GROUPTEXT)].Style=Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(bv => bv.GROUPTEXT)].AutoCompleteMode = AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(bv => bv.GROUPTEXT)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

                // The total rows are recomputed with editGrid false; the result is the same,
                // because neither total method reads that flag.
                TinhSoTienNguoiThamGiaDong();
                TinhTongSoTienDong();
                TinhCongTang(false);
                TinhCongGiam(false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Walks the rows after a delete. Each heading row resets the counter and becomes the
        /// prefix for the rows below it, and each editable row is relabelled prefix.n. A heading
        /// whose section was emptied gets a new placeholder row.
        /// </summary>
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                // An empty grid has nothing to renumber.
                int countHang = ugDanhSach.Rows.Count;
                if (countHang <= 0) return;
                int dem = 0;
                string strTemp = string.Empty;
                // The last row is never visited, which keeps the Rows[row.Index + 1] lookup below
                // in range; Rows.Count is read on every pass, so inserted rows are counted.
                for (int i = 0; i < ugDanhSach.Rows.Count - 1; i++)
                {
                    UltraGridRow row = ugDanhSach.Rows[i];
                    string value = row.Cells["CT01"].Value.ToString();
                    // Example: after a heading whose CT01 is "X", the next three editable rows
                    // become "X.1", "X.2", "X.3".
                    if (CheckEnumD05TS.IsColumnEdit(row))
                    {
                        row.Cells["CT01"].Value = string.Format("{0}.{1}", strTemp, ++dem);
                    }
                    else
                    {
                        // A heading row restarts the count and is locked, bolded and tinted for
                        // display.
                        dem = 0;
                        strTemp = value;
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.Tan;
                        }
                        // Top headings (100, 200) and total rows (199, 299) never get a
                        // placeholder. Any other heading followed by a non-editable row has no
                        // lines left, so one blank line is added.
                        if (!string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())
                            && (D05TSEnum)row.Cells["STT"].Value != D05TSEnum.TangTieuDe
                            && (D05TSEnum)row.Cells["STT"].Value != D05TSEnum.GiamTieuDe
                            && (D05TSEnum)row.Cells["STT"].Value != D05TSEnum.CongTang
                            && (D05TSEnum)row.Cells["STT"].Value != D05TSEnum.CongGiam
                            && !CheckEnumD05TS.IsColumnEdit(ugDanhSach.Rows[row.Index + 1])
                            )
                        {
                            // The new row's type is the heading's STT + 1; for example, heading
                            // 110 gives 111 and heading 220 gives 221, the editable code of the
                            // same section.
                            UltraGridRow rowNew = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                            rowNew.Cells["STT"].Value = (int)row.Cells["STT"].Value + 1;
                            rowNew.Cells["CT01"].Value = string.Format("{0}.{1}", strTemp, ++dem);
                            // AddNew appends at the end, so the row is moved to sit right under
                            // its heading.
                            rowNew.ParentCollection.Move(rowNew, row.Index + 1);
                            // Skips the row just placed so it is not processed again on the next
                            // pass.
                            i++;
                        }
                    }
                }
                // Value lists are re-applied because some are set per cell and the rows have
                // changed.
                AddValueListNhanSu();
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        #region Các sự kiện của DataTable

        /// <summary>
        /// ColumnChanging, ColumnChanged and RowChanging re-run the row check on every change. Only
        /// the table built in LoadDetail gets these handlers; the tables built by SaoChep,
        /// NapDuLIeu and GetTable elsewhere are bound without them.
        /// </summary>
        private void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        private void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            // STT is passed as the changed column so the CT04 rule, which is skipped when CT04
            // itself is the column, still applies on a whole-row change.
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["STT"]);
        }

        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        #endregion

        #region Các Override region

        /// <summary>
        /// Returns true as soon as a row fails BatLoiDongCotSai, or when KiemTraRong finds no
        /// filled cell; returns false otherwise and when an exception is shown.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                // The rows are read straight from the grid's DataSource, so the check covers what
                // the grid shows, not a separate copy.
                DataTable dt = (DataTable)ugDanhSach.DataSource;
                //Bắt ngoại lệ dịng dữ liệu lỗi
                foreach (DataRow dr in ((DataTable)ugDanhSach.DataSource).Rows)
                {
                    // CT02 is passed as the column so the CT04 rule is included in the check.
                    if (!BatLoiDongCotSai(dr, dr.Table.Columns["CT02"])) return true;
                }
                //Kiểm tra dòng rỗng
                if (!KiemTraRong(dt))
                {
                    // Reached only when the table has no rows or every cell is empty by
                    // StrNotNullOrEmpty.
                    return true;
                }
                return false;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Hàm kiểm tra dòng bị rổng
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool KiemTraRong(DataTable dt)
        {
            // True once any cell in any row is non-empty by StrNotNullOrEmpty; the break only
            // leaves the inner loop, which does not change the result. A table with no rows gives
            // false.
            bool trung = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            trung = true;
                            break;
                        }
                    }
                }
            }
            return trung;
        }

        /// <summary>
        /// Shows the period in the three read-only boxes from the Dot, Nam and Thang properties,
        /// not from the stored master record.
        /// </summary>
        protected override void LoadMaster()
        {
            try
            {
                var objMaster = _hsD05TS959MsSrv.Get(IdRef.ToString());
                txtDot.Text = Dot.ToString();
                txtNam.Text = Nam.ToString();
                txtThang.Text = Thang.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the grid table from the template rows under IdRef -1. Each template row whose STT
        /// has saved rows for this IdRef is replaced by those rows; every other template row,
        /// headings included, is added as it is with ID 0.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef, and the exception is shown by the catch
                // below.
                _lstHsD05TS959DT = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(int.Parse(IdRef));

                _tableNhanSu = GetTable();
                List<hs_D05TS_959_dt> hs_D05TS959_dtlst;
                if (_lstHsD05TS959DT != null)
                {
                    foreach (var hs_D05TS959_dt in _lstHsD05TS959DT)
                    {
                        // A saved row whose code contains "TST" and matches no current company
                        // employee is deleted from storage before the grid is built.
                        if (!string.IsNullOrEmpty(hs_D05TS959_dt.CT02))
                            if (hs_D05TS959_dt.CT02.Contains("TST"))
                            {
                                bool flat = false;
                                if (
                                    _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID)
                                        .Any(bv => hs_D05TS959_dt.CT02.Equals(bv.Ma)))
                                {
                                    flat = true;
                                }
                                if (!flat)
                                {
                                    // Deletes by employee code, not by row ID.
                                    _hsD05TS959DTSrv.DeleteByMa(hs_D05TS959_dt.CT02);
                                }
                            }
                        // Reloads the saved rows after each entry. The foreach keeps walking the
                        // list it started with, and the reloaded list is what the merge below
                        // reads.
                        _lstHsD05TS959DT = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(int.Parse(IdRef));
                    }
                }
                // IdRef -1 holds the skeleton: headings, one placeholder per editable section and
                // the total rows, in display order.
                hs_D05TS959_dtlst = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(-1);

                // Example: a template of 110, 111, 120, 121 with three saved 111 rows gives
                // heading 110, the three saved rows, heading 120, then a blank 121. SaveDetail
                // stores only editable rows, so headings always come from the template.
                if (hs_D05TS959_dtlst != null && hs_D05TS959_dtlst.Count > 0)
                {
                    foreach (hs_D05TS_959_dt hs_D05TS959_dt in hs_D05TS959_dtlst)
                    {
                        D05TSEnum dsTsEnum = (D05TSEnum) hs_D05TS959_dt.STT;
                        if (_lstHsD05TS959DT != null && _lstHsD05TS959DT.Count > 0 &&
                            _lstHsD05TS959DT.Where(
                                c => c.STT == (int) dsTsEnum).ToList().Count > 0)
                        {
                            // Only saved rows with a non-empty CT02 are shown. GROUP starts false,
                            // so they stay untouched on save unless edited.
                            foreach (hs_D05TS_959_dt hs_D05TS959_dt2 in
                                _lstHsD05TS959DT.Where(
                                    c => c.STT == (int) dsTsEnum && !string.IsNullOrEmpty(c.CT02))
                                    .ToList())
                            {
                                // "GROUP" is passed to CreateRow, which leaves that column for the
                                // explicit false set on the next line.
                                DataRow drTemp = DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt2, "GROUP");
                                drTemp["GROUP"] = false;
                                _tableNhanSu.Rows.Add(drTemp);
                            }

                        }
                        else
                        {
                            // Template rows get ID 0 so they are never taken for stored detail
                            // rows when saving or deleting.
                            DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt, "GROUP");
                            dr["GROUP"] = false;
                            dr["ID"] = 0;
                            _tableNhanSu.Rows.Add(dr);
                        }
                    }
                }
                // The check handlers are attached only after all rows are added, so loading does
                // not run the check on each row.
                _tableNhanSu.ColumnChanging += OnTableCellValueChanging;
                _tableNhanSu.ColumnChanged += table_ColumnChanged;
                _tableNhanSu.RowChanging += OnTableRowChanging;
                // Employees must be loaded before the table is bound, because binding raises
                // InitializeLayout, which builds the CT02 value list from _lstNhanSus.
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// Defines the grid schema shared by every rebuild and passed to the Excel reader. Column
        /// names must match hs_D05TS_959_dt properties, because rows and entities are converted by
        /// name.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            // ID 0 marks a row not yet stored; SaveDetail inserts such rows and updates rows with
            // a positive ID.
            var dataColumn = dt.Columns.Add("ID", typeof(Int32));
            dataColumn.DefaultValue = 0;
            dataColumn = dt.Columns.Add("CT01", typeof(String));
            dataColumn.Caption = "Ký hiệu";
            dataColumn = dt.Columns.Add("CT02", typeof(String));
            dataColumn.Caption = "Họ và tên";
            var datacolma = dataColumn;
            // Map_Property, and Map_Property_Luong for CT04, register these columns in Map_Column
            // so the Fill_Data calls can copy employee name, book number and salary into them.
            DataTableProcess.Map_Property(datacolma, Map_Column, bv => bv.HovaTen);
            dataColumn = dt.Columns.Add("CT03", typeof(String));
            dataColumn.Caption = "Số sổ BHXH";

            var datacolten = dataColumn;
            DataTableProcess.Map_Property(datacolten, Map_Column, bv => bv.SoSoBHXH);
            // CT04 is a double, so BatLoiDongCotSai can cast it directly; most other amount
            // columns are strings parsed when used.
            dataColumn = dt.Columns.Add("CT04", typeof(double));
            dataColumn.Caption = "Mức lương,phụ cấp đóng";
            var datacolchucvu = dataColumn;
            DataTableProcess.Map_Property_Luong(datacolchucvu, Map_Column, bv => bv.MucLuong);
            dataColumn = dt.Columns.Add("CT05", typeof(String));
            dataColumn.Caption = "Số tháng đóng";
            dataColumn = dt.Columns.Add("CT06", typeof(String));
            dataColumn.Caption = "Tỷ lệ đóng";
            dataColumn = dt.Columns.Add("CT07", typeof(String));
            dataColumn.Caption = "Số tiền đóng/tháng ";
            dataColumn = dt.Columns.Add("CT08", typeof(String));
            dataColumn.Caption = "Tháng bắt đầu đóng";
            dataColumn = dt.Columns.Add("CT09", typeof(String));
            dataColumn.Caption = "Số tiền không đóng";
            dataColumn = dt.Columns.Add("CT10", typeof(String));
            dataColumn.Caption = "Tổng số tiền đóng";
            dataColumn = dt.Columns.Add("CT11", typeof(String));
            dataColumn.Caption = "Số tiền đơn vị tiếp tục đóng";
            dataColumn = dt.Columns.Add("CT12", typeof(double));
            dataColumn.Caption = "Số tiền đơn vị đóng lại";
            dataColumn = dt.Columns.Add("CT13", typeof(double));
            dataColumn.Caption = "Số tiền Người LĐ tiếp tục đóng";
            dataColumn = dt.Columns.Add("CT14", typeof(double));
            dataColumn.Caption = _mapName.NameProperty(bv=>bv.GROUPTEXT);
            dataColumn = dt.Columns.Add("GROUPTEXT", typeof(String));
            dataColumn.Caption = "Phương thức";

            // Column names here come from NameProperty, so they follow the entity's property
            // names.
            dataColumn = dt.Columns.Add(_mapName.NameProperty(bv => bv.CCNS), typeof(bool));
            dataColumn.Caption = "CCNS";
            dataColumn = dt.Columns.Add(_mapName.NameProperty(bv => bv.DaCoSo), typeof(bool));
            dataColumn.Caption = "Đã có sổ";

            // STT holds the D05TSEnum code that sets each row's section and whether it can be
            // edited.
            dt.Columns.Add("STT", typeof(int));
            // GROUP is the per-row change flag and defaults to false for new rows.
            dataColumn = dt.Columns.Add("GROUP", typeof(bool));
            dataColumn.DefaultValue = false;
            return dt;
        }

        /// <summary>
        /// This method will save master data.   
        /// </summary>
        /// <returns></returns>
        protected override bool SaveMaster()
        {
            try
            {
                // Loads the master for IdRef or starts a new one. An ID of 0 or less means it was
                // never stored, so it is created; otherwise it is updated.
                var objMaster = _hsD05TS959MsSrv.Get(IdRef.ToString()) ?? new hs_D05TS_959_ms();
                objMaster.IdRef = int.Parse(IdRef);
                objMaster.Dot = txtDot.Text.Trim();
                objMaster.Thang = txtThang.Value.ToString().ConvertToInt();
                objMaster.Nam = txtNam.Value.ToString().ConvertToInt();

                // Thang and Nam come from the read-only text boxes through ConvertToInt.
                if (objMaster.ID <= 0)
                    _hsD05TS959MsSrv.CreateNew(objMaster);
                else
                    _hsD05TS959MsSrv.Update(objMaster);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method will save detail data.   
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            try
            {
                // Only editable rows with an employee code are turned into entities. New rows (ID
                // ≤ 0) are created, stored rows flagged by GROUP are updated, and stored rows left
                // unchanged are not sent.
                List<hs_D05TS_959_dt> objs = new List<hs_D05TS_959_dt>();
                List<hs_D05TS_959_dt> objUpdates = new List<hs_D05TS_959_dt>();
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    // Headings, total rows and blank placeholders are skipped, which is why
                    // LoadDetail takes headings from the template.
                    if (!CheckEnumD05TS.IsColumnEdit(row) || string.IsNullOrEmpty(row["CT02"].ToString())) continue;
                    var mapngungId = new PropertyDefault<hs_D05TS_959_dt>();
                    mapngungId.Add(p => p.IdRef, int.Parse(IdRef));
                    // CT01 and GROUP exist only in the grid and are left out of the entity; IdRef
                    // is set from the current declaration.
                    hs_D05TS_959_dt obj = DataTableProcess.CreateEntity(row, mapngungId, null, "CT01", "GROUP");
                    if (obj.CT02 != null)
                    {
                        obj.CT02 = obj.CT02.Trim();
                    }
                    if (obj.CT03 != null)
                    {
                        obj.CT03 = obj.CT03.Trim();
                    }
                    if (obj.CT08 != null)
                    {
                        obj.CT08 = obj.CT08.Trim();
                    }
                    if (obj.CT14 != null)
                    {
                        obj.CT14 = obj.CT14.Trim();
                    }
                    // A stored row with GROUP false is sent in neither list.
                    if (obj.ID >= 1 && (bool)row["GROUP"])
                        objUpdates.Add(obj);
                    else
                        if (obj.ID <= 0 && (obj.CT02 != null && !string.IsNullOrEmpty(obj.CT02.Trim())))

                            objs.Add(obj);

                }
                // New and updated entities go in one call, together with the IDs collected for
                // deletion.
                objs.AddRange(objUpdates);
                _hsD05TS959DTSrv.AddUpdateDelete(objs, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method will delete data.   
        /// </summary>
        /// <returns></returns>
        protected override bool Delete()
        {
            // Removes master then details for IdRef; an exception leaves the result false, and the
            // master may already be gone at that point.
            bool flat = true;
            try
            {
                _hsD05TS959MsSrv.DeleteAll(int.Parse(IdRef));
                _hsD05TS959DTSrv.DeleteAll(int.Parse(IdRef));

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                flat = false;

            }
            return flat;
        }

        /// <summary>
        /// Renumbers CT01 like the after-delete handler but never inserts rows. Editable rows that
        /// come before any heading get the prefix "1"; for example, the first two become "1.1" and
        /// "1.2".
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int countHang = ugDanhSach.Rows.Count;
                if (countHang <= 0) return;
                int dem = 0;
                string strTemp = string.Empty;
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {
                    var value = row.Cells["CT01"].Value.ToString();
                    // Each editable row's relabel has its own catch, so one failing cell does not
                    // stop the rest.
                    if (CheckEnumD05TS.IsColumnEdit(row))
                    {
                        try
                        {
                            var ctCell = row.Cells["CT01"];
                            ctCell.Value = string.IsNullOrEmpty(strTemp) ? $"1.{++dem}" : $"{strTemp}.{++dem}";
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
                        }
                    }
                    else
                    {
                        // Headings lock their cells and use PowderBlue, where the after-delete
                        // handler uses Tan.
                        dem = 0;
                        strTemp = value;
                        foreach (UltraGridCell cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.PowderBlue;
                        }
                    }
                }
                ugDanhSach.Selected.Rows.Clear();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        #endregion

        /// <summary>
        /// Inserts under the active editable row.
        /// </summary>
        protected override bool InsertRow()
        {
            try
            {
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// The Insert key goes through the same path as InsertRow.
        /// </summary>
        public override bool KeyInsert()
        {
            try
            {
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        /// <summary>
        /// Removes the active row or the editable rows in the selection.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return true;
            }
        }

        #region SaoChep

        /// <summary>
        /// Opens the copy dialog modally; the copy itself runs in the Closed handler.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref,kykekhai kykekhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref,kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }

        /// <summary>
        /// Reads the chosen source IdRef and the keep-current flag from the closed dialog and
        /// starts the copy.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the table from the template, filling editable sections with copies of the
        /// source declaration's rows as new rows (ID 0). With khongXoa set, the current rows of
        /// each section are kept as well; otherwise their stored IDs are queued for deletion.
        /// </summary>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // The new table replaces the grid data only at the end, so tbl below still reads the
            // rows being replaced.
            _tableNhanSu = GetTable();
            _lstHsD05TS959DT = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(idrefSaoChep);
            if (_lstHsD05TS959DT != null)
            {
                DataTable tbl = (DataTable)ugDanhSach.DataSource;
                // The template order drives the rebuild exactly as in LoadDetail.
                var hs_D05TS959_dtlst = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(-1);
                if (hs_D05TS959_dtlst != null && hs_D05TS959_dtlst.Count > 0)
                {
                    foreach (hs_D05TS_959_dt hs_D05TS959_dt in hs_D05TS959_dtlst)
                    {
                        D05TSEnum dsTsEnum = (D05TSEnum)hs_D05TS959_dt.STT;
                        // Only editable sections take copied rows; headings and totals are copied
                        // from the template.
                        if (CheckEnumD05TS.IsColumnEdit(dsTsEnum))
                        {

                            // Rows are copied only once the new table already has a row, which
                            // holds once a template heading has been added ahead of the section.
                            if (_lstHsD05TS959DT != null && _lstHsD05TS959DT.Count > 0 &&
                           _lstHsD05TS959DT.Where(
                               c => c.STT == (int)dsTsEnum).ToList().Count > 0)
                              
                                if (_tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (hs_D05TS_959_dt hs_D05TS959_dt2 in
                                 _lstHsD05TS959DT.Where(
                                     c => c.STT == (int)dsTsEnum && !string.IsNullOrEmpty(c.CT02))
                                     .ToList())
                                {
                                    // ID 0 turns the copied rows into new rows, so saving inserts
                                    // them under the current IdRef.
                                    DataRow drTemp = DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt2);
                                    drTemp["ID"] = 0;
                                    _tableNhanSu.Rows.Add(drTemp);
                                }
                            }

                            // Keeps the current rows of this section, with their IDs, after the
                            // copied ones.
                            if (khongXoa && tbl.AsEnumerable().Any(c => c.Field<D05TSEnum>("STT") == dsTsEnum) && _tableNhanSu.Rows.Count >= 1)
                            {
                                foreach (DataRow t in tbl.AsEnumerable()
                                    .Where(c => c.Field<D05TSEnum>("STT") == dsTsEnum).CopyToDataTable().Rows)
                                {
                                    DataRow r = _tableNhanSu.NewRow();
                                    foreach (DataColumn col in r.Table.Columns)
                                    {
                                        // Copies column by column, since both tables use the
                                        // GetTable schema.
                                        r[col.ColumnName] = t[col.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(r);
                                }
                            }
                            else
                            {
                                // Current rows with a stored ID are queued for deletion, and a
                                // blank template placeholder is added for the section.
                                foreach (DataRow t in tbl.AsEnumerable()
                                    .Where(c => c.Field<D05TSEnum>("STT") == dsTsEnum).ToList())
                                {
                                    if ((int)t["ID"] > 0)
                                        IdDelete.Add((int)t["ID"]);
                                }
                                _tableNhanSu.Rows.Add(DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt));
                            }
                        }

                        else
                        {
                            // Headings and total rows are taken from the template with ID 0.
                            DataRow dr = DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt);
                            dr["ID"] = 0;
                            _tableNhanSu.Rows.Add(dr);
                        }
                    }
                }
                // Binding raises InitializeLayout again, which recomputes and reattaches value
                // lists; Stt then relabels CT01.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }
        }

        #endregion

        #region XóaDòng

        /// <summary>
        /// Deletes the active editable row, or else the editable rows in the selection. Stored IDs
        /// go into IdDelete so SaveDetail can remove them, and the focus then moves to a nearby
        /// editable row's CT02.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int indexDelete = 0;
            // Heading and total rows can never be deleted this way.
            if (grid.ActiveCell != null && CheckEnumD05TS.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                string tmp = grid.Rows[grid.ActiveCell.Row.Index].Cells["ID"].Value.ToString();
                // An empty ID cell counts as 0, meaning not stored, so nothing is queued.
                int idDelete = int.Parse(string.IsNullOrEmpty(tmp) ? "0" : tmp);
                if (idDelete > 0) IdDelete.Add(idDelete);
                indexDelete = grid.ActiveCell.Row.Index;
                // Delete(false) removes the row without a confirmation prompt.
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                // Non-editable rows are dropped from the selection before the delete, so headings
                // survive a mixed selection.
                List<UltraGridRow> lstRow = new List<UltraGridRow>();
                foreach (UltraGridRow row in grid.Selected.Rows)
                {
                    string tmp = row.Cells["ID"].Value.ToString();
                    int idDelete = int.Parse(string.IsNullOrEmpty(tmp) ? "0" : tmp);
                    if (CheckEnumD05TS.IsColumnEdit(row))
                    {
                        if (idDelete > 0) IdDelete.Add(idDelete);
                        lstRow.Add(row);
                        indexDelete = row.Index;
                    }
                }
                // The selection is replaced with the filtered rows because DeleteSelectedRows acts
                // on whatever is selected.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(lstRow.ToArray());
                grid.DeleteSelectedRows(false);
            }
            // indexDelete is the last deleted row's index. The focus goes to the row above it when
            // that is editable and its index is above 0, and then to the row at index + 1; when
            // both qualify, the second wins.
            if (indexDelete < grid.Rows.Count)

            {
                if (indexDelete - 1 > 0 && CheckEnumD05TS.IsColumnEdit(grid.Rows[indexDelete - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[indexDelete - 1].Cells["CT02"];
                    grid.Rows[indexDelete - 1].Cells["CT02"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (indexDelete + 1 < grid.Rows.Count && CheckEnumD05TS.IsColumnEdit(grid.Rows[indexDelete + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[indexDelete + 1].Cells["CT02"];
                    grid.Rows[indexDelete + 1].Cells["CT02"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        #endregion

        #region BẮT LỖI
        /// <summary>
        /// Clears old errors on CT02, CT03, CT04 and CT06, then checks only editable rows. A code
        /// with no positive CT04 (unless CT04 is the column just changed), the same code in
        /// sections 111 and 211, or a repeated CT03 book number sets an error and returns false.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool flag = true;
            // Errors are cleared first so a fixed value stops showing its old message.
            row.SetColumnError(row.Table.Columns["CT04"], String.Empty);
            row.SetColumnError(row.Table.Columns["CT02"], String.Empty);
            row.SetColumnError(row.Table.Columns["CT03"], String.Empty);
            row.SetColumnError(row.Table.Columns["CT06"], String.Empty);
            if (CheckEnumD05TS.IsColumnEdit(row))
            {
                // The double cast runs only after the empty checks fail, so an empty CT04 never
                // reaches the cast.
                if (!string.IsNullOrEmpty(row["CT02"].ToString()) && (column1.ColumnName != "CT04") && ((row["CT04"] == null || string.IsNullOrEmpty(row["CT04"].ToString().Trim()) || (double)row["CT04"] <= 0)))
                {
                    row.SetColumnError(row.Table.Columns["CT04"], "Vui lòng nhập giá trị lớn hơn 0");
                    flag = false;

                }
                else
                    if (row["CT02"] != null && !string.IsNullOrEmpty(row["CT02"].ToString().Trim()))
                    {
                        // Duplicates are searched in the grid's data source, which is _tableNhanSu
                        // after binding.
                        var tbl = (DataTable)ugDanhSach.DataSource;
                        // The code is checked only between the 111 and 211 sections; the same code
                        // twice within one section does not trip this rule.
                        if (tbl.AsEnumerable().Any(bv => bv.Field<string>("CT02") == row["CT02"].ToString() && bv.Field<int>("STT") == 211 && (int)row["STT"] == 111))
                        {
                            row.SetColumnError(row.Table.Columns["CT02"], "Mã số nhân viên đã tồn tại ở Mã số tăng mới");
                            flag = false;
                        }
                        else if (tbl.AsEnumerable().Any(bv => bv.Field<string>("CT02") == row["CT02"].ToString() && bv.Field<int>("STT") == 111 && (int)row["STT"] == 211))
                        {
                            row.SetColumnError(row.Table.Columns["CT02"], "Mã số nhân viên đã tồn tại ở Mã số giảm mới");
                            flag = false;
                        }
                        else if (row["CT03"].ToString().Trim() != "" && tbl.AsEnumerable().Any(bv => bv != row && bv.Field<string>("CT03") == row["CT03"].ToString() && CheckEnumD05TS.IsColumnEdit((D05TSEnum)bv.Field<int>("STT")) && CheckEnumD05TS.IsColumnEdit((D05TSEnum)(int)row["STT"])))
                        {
                            // Any other editable row with the same non-empty CT03 triggers this,
                            // and the message is set on CT02.
                            row.SetColumnError(row.Table.Columns["CT02"], "Số BHXH đã tồn tại");
                            flag = false;
                            return flag;
                        }

                    }
            }
            return flag;
        }
        #endregion

        #region Hàm Private

        #region NapDanhMucPhuongAn

        /// <summary>
        /// Loads all plans once; a null result leaves _lstPhuongAn null, and AddValuePhuongAn then
        /// does nothing.
        /// </summary>
        private void GetDataPhuongAn()
        {
            try
            {
                var hs_phuonganlst = _ns_phuonganService.Get_All();
                if (hs_phuonganlst != null)
                {
                    _lstPhuongAn = hs_phuonganlst.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Attaches the plan combo to CT14 when plans were loaded; with none, CT14 stays a plain
        /// cell.
        /// </summary>
        private void AddValuePhuongAn()
        {
            UltraGridBand bandGocBaoHiem = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstPhuongAn != null && _lstPhuongAn.Count > 0)
            {
                // The combo is built from the ID and Phuongan members, with both columns shown
                // under the given captions.
                UltraCombo duLieuBHXHTN = CaseClass.CreateComboValueList1(this, _lstPhuongAn, "ID", "Phuongan", new Dictionary<string, ItemCombo>()
                        {
                            {"ID", new ItemCombo() {Hidden = false, Caption = "Mã đóng"}},
                            {"Phuongan", new ItemCombo() {Hidden = false, Caption = "Phương án"}},
                         });

                bandGocBaoHiem.Columns[_mapName.NameProperty(bv=>bv.CT14)].ValueList = duLieuBHXHTN;
                bandGocBaoHiem.Columns[_mapName.NameProperty(bv => bv.CT14)].AutoCompleteMode = AutoCompleteMode.Suggest;
                bandGocBaoHiem.Columns[_mapName.NameProperty(bv => bv.CT14)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            }
        }

        #endregion

        #region Thêm dòng được chọn

        /// <summary>
        /// Inserts a blank row of the same section right under the active editable row, rebinds,
        /// relabels, reattaches lists and opens CT02 of the new row for editing. Nothing happens
        /// when the active row is a heading or a total.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if (ugDanhSach.ActiveRow != null && CheckEnumD05TS.IsColumnEdit(ugDanhSach.ActiveRow) ||
                ugDanhSach.ActiveCell != null && CheckEnumD05TS.IsColumnEdit(ugDanhSach.ActiveCell.Row))
            {
                // The active row wins over the active cell; -1 means neither is set.
                int index = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (index == -1) return;
                var activeRow = ugDanhSach.Rows[index];
                // The grid index is used as the DataTable index, so this expects the grid to show
                // the table's rows in order.
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var newRow = _tableNhanSu.NewRow();
                newRow["STT"] = activeRow.Cells["STT"].Value;
                // Copying STT puts the new row in the same section; for example, under a 121 row
                // the new row is 121.
                _tableNhanSu.Rows.InsertAt(newRow, index + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                //Làm mới dữ liệu griđ và fill dữ liệu cho danh mục chọn
                ugDanhSach.UpdateData();
                // Stt runs after the refresh so the new row gets its label, for example "X.3"
                // after "X.2".
                ugDanhSach.Update();
                Stt();
                AddValueListNhanSu();
                AddValuePhuongAn();
                // The row at index + 1 is the one just inserted.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[index + 1].Cells["CT02"];
                ugDanhSach.Rows[index + 1].Cells["CT02"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region NhanSu
        /// <summary>
        /// One value list goes on the whole CT02 column when only _lstNhanSus is loaded. Otherwise
        /// lists are set cell by cell for editable rows, with both tăng and giảm rows getting the
        /// list built from _lstNhanSus.
        /// </summary>
        private void AddValueListNhanSu()
        {
            var bandGocBaoHiem = ugDanhSach.DisplayLayout.Bands[0];
            // Needs a non-empty employee list; an empty one falls to the per-cell branch, which
            // then gives empty lists.
            if (_lstNhanSus != null && _lstNhanSuBenGiams == null && _lstNhanSuBenTang == null && _lstNhanSus.Count > 0)
            {
                bandGocBaoHiem.Columns["CT02"].ValueList = CreateValueList(_lstNhanSus);
                bandGocBaoHiem.Columns["CT02"].AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                bandGocBaoHiem.Columns["CT02"].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

            }
            else
            {
                var tangLaoDongValueList = CreateValueList(_lstNhanSus);
                var tangmucdongValueList = CreateValueList(_lstNhanSuBenTang);
                var giamValueList = CreateValueList(_lstNhanSuBenGiams);
                foreach (UltraGridRow row in ugDanhSach.Rows)
                {

                    // Headings, totals and rows without STT keep no per-cell list.
                    if (!CheckEnumD05TS.IsColumnEdit(row)) continue;
                    if (string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())) continue;
                    D05TSEnum dsTsEnum = (D05TSEnum)row.Cells["STT"].Value;
                    switch (dsTsEnum)
                    {
                        #region Tăng lao động

                        case D05TSEnum.TangLaoDong:
                        case D05TSEnum.TangLaoDongMucDong:
                        case D05TSEnum.TangLaoDongBHTN:
                        case D05TSEnum.TangLaoDongBHYT:
                            row.Cells["CT02"].ValueList = tangLaoDongValueList;
                            break;

                        #endregion

                        #region Giảm lao động

                        case D05TSEnum.GiamLaoDong:
                        case D05TSEnum.GiamLaoDongBHTN:
                        case D05TSEnum.GiamLaoDongBHYT:
                        case D05TSEnum.GiamLaoDongMucDong:
                            row.Cells["CT02"].ValueList = tangLaoDongValueList;
                            break;

                            #endregion
                    }
                }
                // Suggest-only mode here; the single-list branch uses SuggestAppend.
                bandGocBaoHiem.Columns[_mapName.NameProperty(bv=>bv.CT02)].AutoCompleteMode = AutoCompleteMode.Suggest;
                bandGocBaoHiem.Columns[_mapName.NameProperty(bv => bv.CT02)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }

        private void LocDuLieu()
        {
            try
            {
                var kekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // Loads the company's employees; a null result keeps any earlier list.
                var nhanSuLst = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (nhanSuLst != null)
                {
                    _lstNhanSus = nhanSuLst.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Tạo danh sách nhân sự

        /// <summary>
        /// Each item stores the employee code as its value and shows the full name. A null list
        /// gives an empty ValueList instead of failing.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            ValueList valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var hosonhansu in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(hosonhansu.Ma, hosonhansu.HovaTen);
                }
            }
            return valueList;
        }

        #endregion
        #endregion

        #region Hàm Tính toán
        /// <summary>
        /// When _lstHsD05TS959DT is null, inserts one row per employee from the tăng and giảm lists
        /// at the TangLaoDong and GiamLaoDong rows, filling each from the employee record through
        /// MapTableName.
        /// </summary>
        private void Fill_All_Data()
        {
            //Dành cho tháng đầu tiên
            if (_lstHsD05TS959DT == null)//Bắt tăng giảm
            {
                for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i]["STT"].ToString())
                        && (D05TSEnum)_tableNhanSu.Rows[i]["STT"] == D05TSEnum.TangLaoDong)
                    {
                        if (_lstNhanSuBenTang != null && _lstNhanSuBenTang.Count > 0)
                        {
                            foreach (var ns_hosonhansu in _lstNhanSuBenTang)
                            {
                                DataRow dr = _tableNhanSu.NewRow();
                                dr["STT"] = _tableNhanSu.Rows[i]["STT"];
                                dr["CT02"] = ns_hosonhansu.Ma;
                                DataTableProcess.Fill_Data(dr, ns_hosonhansu, MapTableName);
                                // InsertAt(i) puts the new row before the section row; i++ steps
                                // past it so the same section row is examined next.
                                _tableNhanSu.Rows.InsertAt(dr, i);
                                i++;
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(_tableNhanSu.Rows[i]["STT"].ToString())
                        && (D05TSEnum)_tableNhanSu.Rows[i]["STT"] == D05TSEnum.GiamLaoDong)
                    {
                        if (_lstNhanSuBenGiams != null && _lstNhanSuBenGiams.Count > 0)
                        {
                            foreach (var ns_hosonhansu in _lstNhanSuBenGiams)
                            {
                                // In the giảm loop, i advances for each employee even when no row
                                // is inserted.
                                if (_lstHsD05TS959DT == null)
                                {
                                    DataRow dr = _tableNhanSu.NewRow();
                                    dr["STT"] = _tableNhanSu.Rows[i]["STT"];
                                    dr["CT02"] = ns_hosonhansu.Ma;
                                    DataTableProcess.Fill_Data(dr, ns_hosonhansu, MapTableName);
                                    _tableNhanSu.Rows.InsertAt(dr, i);
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For editable rows of types 111, 121, 211 and 221 with CT04 or CT06 filled: CT08 = CT04 ×
        /// CT06 × 22 / 100 − CT09, floored at zero. The BHYT and BHTN types are left unchanged.
        /// </summary>
        private void TinhSoTienNguoiThamGiaDong()
        {
            double soTienThamGiaDong = 0;
            double tyleDong = 0;
            double soThangThamGia = 0;
            double soTienKhongDong = 0;
            for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
            {
                // Rows where both inputs are empty are skipped entirely, so their CT08 keeps its
                // old value.
                if (!(string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT04"].ToString())) || !(string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT06"].ToString())))
                {
                    if (CheckEnumD05TS.IsColumnEdit(_tableNhanSu.Rows[i]))
                    {
                        // IsColumnEdit is false when STT is empty, so the cast only sees real
                        // codes.
                        D05TSEnum dsTsEnum = (D05TSEnum)_tableNhanSu.Rows[i]["STT"];
                        switch (dsTsEnum)
                        {
                            #region tăng lao động

                            case D05TSEnum.TangLaoDong:
                            case D05TSEnum.TangLaoDongMucDong:
                            case D05TSEnum.GiamLaoDong:
                            case D05TSEnum.GiamLaoDongMucDong:
                                // Empty cells count as 0; a non-numeric string makes double.Parse
                                // throw, which the calling handler shows.
                                tyleDong = string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT04"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[i]["CT04"].ToString());
                                soThangThamGia = string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT06"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[i]["CT06"].ToString());
                                soTienKhongDong = string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT09"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[i]["CT09"].ToString());
                                // Example: CT04 5,000,000, CT06 2, CT09 0 → 5,000,000 × 2 × 22 /
                                // 100 = 2,200,000. With CT09 3,000,000 the result is −800,000, and
                                // CT08 becomes "0".
                                soTienThamGiaDong = tyleDong * soThangThamGia * 22 / 100 - soTienKhongDong;
                                // The result is stored as text because CT08 is a string column.
                                _tableNhanSu.Rows[i]["CT08"] = soTienThamGiaDong < 0 ? "0" : soTienThamGiaDong.ToString();
                                break;
                            #endregion

                            #region Tăng BHYT

                            case D05TSEnum.TangLaoDongBHYT:
                            case D05TSEnum.TangTieuDeBHYT:
                                break;

                            #endregion

                            #region Tăng BHTN

                            case D05TSEnum.TangLaoDongBHTN:
                            case D05TSEnum.TangTieuDeBHTN:
                                break;

                            #endregion

                            default:
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// For editable rows of types 111, 121, 211 and 221 with CT08 or CT09 filled, sets CT07 =
        /// CT08 + CT09. It must run after TinhSoTienNguoiThamGiaDong so it reads the fresh CT08.
        /// </summary>
        private void TinhTongSoTienDong()
        {
            double soTienThamGiaDong = 0;
            double soTienBangChu = 0;
            double soTienKhongDong = 0;
            for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
            {
                if (!(string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT09"].ToString())) || !(string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT08"].ToString())))
                {

                    if (CheckEnumD05TS.IsColumnEdit(_tableNhanSu.Rows[i]))
                    {

                        D05TSEnum dsTsEnum = (D05TSEnum)_tableNhanSu.Rows[i]["STT"];
                        switch (dsTsEnum)
                        {

                            #region tăng lao động

                            case D05TSEnum.TangLaoDong:
                            case D05TSEnum.TangLaoDongMucDong:
                            case D05TSEnum.GiamLaoDong:
                            case D05TSEnum.GiamLaoDongMucDong:
                                soTienBangChu = string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT08"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[i]["CT08"].ToString());
                                soTienKhongDong = string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT09"].ToString()) ? 0 : double.Parse(_tableNhanSu.Rows[i]["CT09"].ToString());
                                // Example: CT08 2,200,000 and CT09 300,000 give CT07 2,500,000.
                                soTienThamGiaDong = soTienBangChu + soTienKhongDong;
                                _tableNhanSu.Rows[i]["CT07"] = soTienThamGiaDong.ToString();
                                break;
                            #endregion

                            #region Tăng BHYT

                            case D05TSEnum.TangLaoDongBHYT:
                            case D05TSEnum.TangTieuDeBHYT:
                                break;

                            #endregion

                            #region Tăng BHTN

                            case D05TSEnum.TangLaoDongBHTN:
                            case D05TSEnum.TangTieuDeBHTN:
                                break;

                            #endregion

                            default:
                                break;
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Sums CT04 and CT07 over the 111 and 121 rows into the first row with STT 199.
        /// </summary>
        private void TinhCongTang(bool editGrid = true)
        {
            double CT04 = 0;
            double CT07 = 0;
            for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
            {
                // A row with an empty STT is not editable, so the cast below always has a code.
                if (CheckEnumD05TS.IsColumnEdit(_tableNhanSu.Rows[i]))
                    {

                        D05TSEnum dsTsEnum = (D05TSEnum)_tableNhanSu.Rows[i]["STT"];
                        switch (dsTsEnum)
                        {
                            #region tăng lao động

                            case D05TSEnum.TangLaoDong:
                            case D05TSEnum.TangLaoDongMucDong:
                                CT04 += string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT04"].ToString())
                                    ? 0
                                    : double.Parse(_tableNhanSu.Rows[i]["CT04"].ToString());
                                CT07 += string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT07"].ToString())
                                    ? 0
                                    : double.Parse(_tableNhanSu.Rows[i]["CT07"].ToString());
                                break;

                            #endregion

                            #region Tăng BHYT

                            case D05TSEnum.TangLaoDongBHYT:
                            case D05TSEnum.TangTieuDeBHYT:
                                break;

                            #endregion

                            #region Tăng BHTN

                            case D05TSEnum.TangLaoDongBHTN:
                            case D05TSEnum.TangTieuDeBHTN:
                                break;

                            #endregion

                            default:
                                break;
                        }
                    }
            }
            // Boxed int equality matches STT 199; only the first such row is written, because of
            // the break.
            foreach (DataRow dataRow in _tableNhanSu.Rows)
            {
                if (dataRow["STT"].Equals(199))
                {
                    // A sum of zero is written as DBNull, leaving the total cell blank instead of
                    // showing 0.
                    dataRow["CT04"] = (CT04 == 0) ? DBNull.Value : (object)CT04;
                    dataRow["CT07"] = (CT07 == 0) ? DBNull.Value : (object)CT07;
                    break;
                }
            }
        }

        /// <summary>
        /// Sums CT04 and CT07 over the 211 and 221 rows into every row with STT 299; a zero sum is
        /// stored as DBNull.
        /// </summary>
        private void TinhCongGiam(bool editGrid = true)
        {
            double CT04 = 0;
            double CT07 = 0;
            for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
            {
                // The extra empty-STT check mirrors IsColumnEdit, which already returns false for
                // such rows.
                if (CheckEnumD05TS.IsColumnEdit(_tableNhanSu.Rows[i]) && !string.IsNullOrEmpty(_tableNhanSu.Rows[i]["STT"].ToString()))
                {
                    D05TSEnum dsTsEnum = (D05TSEnum)_tableNhanSu.Rows[i]["STT"];
                    switch (dsTsEnum)
                    {
                        #region giảm lao động

                        case D05TSEnum.GiamLaoDong:
                        case D05TSEnum.GiamLaoDongMucDong:
                            CT04 += string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT04"].ToString())
                                ? 0
                                : double.Parse(_tableNhanSu.Rows[i]["CT04"].ToString());
                            CT07 += string.IsNullOrEmpty(_tableNhanSu.Rows[i]["CT07"].ToString())
                                ? 0
                                : double.Parse(_tableNhanSu.Rows[i]["CT07"].ToString());
                            break;

                        #endregion

                        #region Tăng BHYT

                        case D05TSEnum.TangLaoDongBHYT:
                        case D05TSEnum.TangTieuDeBHYT:
                            break;

                        #endregion

                        #region Tăng BHTN

                        case D05TSEnum.TangLaoDongBHTN:
                        case D05TSEnum.TangTieuDeBHTN:
                            break;

                        #endregion

                        default:
                            break;
                    }
                }

            }
            // No break here, so every 299 row gets the totals.
            foreach (DataRow dataRow in _tableNhanSu.Rows)
            {
                if (dataRow["STT"].Equals(299))
                {
                    dataRow["CT04"] = (CT04 == 0) ? DBNull.Value : (object)CT04;
                    dataRow["CT07"] = (CT07 == 0) ? DBNull.Value : (object)CT07;
                }
            }
        }

        /// <summary>
        /// Decides from a row's STT code whether it is an editable employee line: exactly the eight
        /// codes ending in 1 (111–141 and 211–241).
        /// </summary>
        public static class CheckEnumD05TS
        {
            /// <summary>
            /// Hàm kiểm tra cột cho chỉnh sửa hay không
            /// </summary>
            /// <param name="objectRow"></param>
            /// <returns></returns>
            public static bool IsColumnEdit(object objectRow)
            {
                // TangTieuDe is the fallback, so a missing STT or an object that is neither a
                // DataRow nor an UltraGridRow reports not editable.
                var dsTsEnum = D05TSEnum.TangTieuDe;
                // Accepts both row kinds, so grid code and table code share one rule; a DataRow is
                // checked first.
                UltraGridRow objectRowUltraRow = objectRow as UltraGridRow;
                DataRow objectRowDatatowRow = objectRow as DataRow;
                if (objectRowDatatowRow != null && !string.IsNullOrEmpty(objectRowDatatowRow["STT"].ToString()))
                    dsTsEnum = (D05TSEnum)objectRowDatatowRow["STT"];
                else if (objectRowUltraRow != null && !string.IsNullOrEmpty(objectRowUltraRow.Cells["STT"].Value.ToString()))
                    dsTsEnum = (D05TSEnum)objectRowUltraRow.Cells["STT"].Value;
                // Headings (ending in 0) and totals (199, 299) fall to default and return false.
                switch (dsTsEnum)
                {
                    case D05TSEnum.GiamLaoDong:
                    case D05TSEnum.TangLaoDong:
                    case D05TSEnum.GiamLaoDongMucDong:
                    case D05TSEnum.TangLaoDongMucDong:
                    case D05TSEnum.GiamLaoDongBHTN:
                    case D05TSEnum.TangLaoDongBHTN:
                    case D05TSEnum.GiamLaoDongBHYT:
                    case D05TSEnum.TangLaoDongBHYT:
                        {
                            return true;
                        }
                    default:
                        return false;
                }
            }
            /// <summary>
            /// Hàm kiểm tra cột cho chỉnh sửa hay không
            /// </summary>
            /// <param name="stt"></param>
            /// <returns></returns>
            public static bool IsColumnEdit(D05TSEnum stt)
            {
                // Same rule for a bare code; used where only the template's STT is at hand.
                switch (stt)
                {
                    case D05TSEnum.GiamLaoDong:
                    case D05TSEnum.TangLaoDong:
                    case D05TSEnum.GiamLaoDongMucDong:
                    case D05TSEnum.TangLaoDongMucDong:
                    case D05TSEnum.GiamLaoDongBHTN:
                    case D05TSEnum.TangLaoDongBHTN:
                    case D05TSEnum.GiamLaoDongBHYT:
                    case D05TSEnum.TangLaoDongBHYT:
                    {
                        return true;
                    }
                    default:
                        return false;
                }
            }
        }
        #endregion

        #region Import Excel

        /// <summary>
        /// Napdulieu
        /// </summary>
        public void NapDuLIeu()
        {
            // The reader gets the GetTable columns, the number 2 and an exclusion list holding
            // "ID".
            FrmReadExcel frmReadExcel = new FrmReadExcel("D05_TS_959", "");
            // Excel rows are matched to grid columns by name, so the sheet's headers must follow
            // GetTable.
            DialogResult result = frmReadExcel.ShowDialog(GetTable().Columns, 2,new string[]{"ID"});
            if (result == DialogResult.OK)
            {
                try
                {
                    //Điều chỉnh Cấp trên - cấp dưới
                    var tempSTT = new Dictionary<D05TSEnum, D05TSEnum> { { D05TSEnum.TangTieuDeLaoDong, D05TSEnum.TangTieuDeMucDong },
                                                              { D05TSEnum.TangTieuDeMucDong, D05TSEnum.CongTang },
                                                              { D05TSEnum.GiamTieuDeLaoDong, D05TSEnum.GiamTieuDeMucDong },
                                                              { D05TSEnum.GiamTieuDeMucDong, D05TSEnum.CongGiam },
                                                          };
                    // AddNew keeps the current rows of each section; otherwise all stored rows are
                    // queued for deletion at the end.
                    bool addnew = frmReadExcel.AddNew;
                    DataTable dtExcel = frmReadExcel.Table;
                    // An empty sheet stops with a message and leaves the grid unchanged.
                    if (dtExcel.Rows.Count <= 0)
                    {
                        MessageBox.Show("Dữ liệu nhập Excel không có dòng nào được nhập. Xin vui lòng kiểm tra lại ", "Thông Báo", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Rebuilt from the template like LoadDetail; tbl below still holds the current
                    // grid data.
                    _tableNhanSu = GetTable();
                    if (dtExcel != null)
                    {
                        DataTable tbl = (DataTable)ugDanhSach.DataSource;
                        // The template row just after a tăng/giảm heading pulls in the Excel rows
                        // under the same heading in the sheet. tempSTT maps each heading to the
                        // code that ends its block: 110→120, 120→199, 210→220, 220→299.
                        var hs_D05TS959_dtlst = _hsD05TS959DTSrv.GetAll_hs_D05TS959dt_ByIDRef(-1);
                        if (hs_D05TS959_dtlst != null && hs_D05TS959_dtlst.Count > 0)
                        {
                            for (var index = 0; index < hs_D05TS959_dtlst.Count; index++)
                            {
                                hs_D05TS_959_dt hs_D05TS959_dt = hs_D05TS959_dtlst[index];
                                D05TSEnum dsTsEnum = (D05TSEnum)hs_D05TS959_dt.STT;
                                DataRow dr;
                                // Only editable template rows take imported rows; BHYT and BHTN
                                // headings (130, 140, 230, 240) are not in tempSTT, so their
                                // sections get no Excel rows.
                                if (CheckEnumD05TS.IsColumnEdit(dsTsEnum))
                                {
                                    //Đặc biệt cần chú ý tăng tiêu đề, mặc định là tăng lao động
                                    if (dtExcel.Rows.Count > 0 && tbl.Rows.Count >= 1)
                                        if (index > 1)
                                            if (tempSTT.ContainsKey((D05TSEnum)hs_D05TS959_dtlst[index - 1].STT))
                                                for (int i = 0; i < dtExcel.Rows.Count; i++)
                                                {
                                                    // Excel rows without STT are skipped while looking
                                                    // for the heading.
                                                    if (string.IsNullOrEmpty(dtExcel.Rows[i]["STT"].ToString())) continue;
                                                    D05TSEnum d05TSEnumExcel = (D05TSEnum)dtExcel.Rows[i]["STT"];
                                                    // Looks for the sheet row carrying the same heading
                                                    // code as the template row before this one.
                                                    if (tempSTT.ContainsKey(d05TSEnumExcel) &&// xét cấp trên cấp dưới
                                                       (int)d05TSEnumExcel == hs_D05TS959_dtlst[index - 1].STT)
                                                    {
                                                        // Copies the rows after the heading until the
                                                        // block's end code. The bound Count − 1 means the
                                                        // sheet's last row is never copied.
                                                        for (int j = i + 1; j < dtExcel.Rows.Count - 1; j++)
                                                        {
                                                            // Example: sheet rows 110, A, B, 120 → at template
                                                            // row 111, rows A and B are copied and the scan
                                                            // stops at 120.
                                                            if (tempSTT.Any(c => c.Key == d05TSEnumExcel && !string.IsNullOrEmpty(dtExcel.Rows[j]["STT"].ToString()) &&
                                                                    c.Value == (D05TSEnum)dtExcel.Rows[j]["STT"]))//Nếu stt xấp xỉ nhau và không phải đồng cấp thì break
                                                            {
                                                                //thay đổi lại i sau cùng đồng thời break
                                                                i = j - 1;
                                                                // Moving i to j − 1 has no effect, since the outer
                                                                // loop ends at the next break.
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                DataRow r = _tableNhanSu.NewRow();
                                                                foreach (DataColumn col in r.Table.Columns)
                                                                {
                                                                    r[col.ColumnName] = dtExcel.Rows[j][col.ColumnName];
                                                                }
                                                                // Imported rows take the template's editable code,
                                                                // whatever STT the sheet gave them, and rows with no
                                                                // CT02 are dropped.
                                                                r["STT"] = dsTsEnum;
                                                                if (!string.IsNullOrEmpty(r["CT02"].ToString()))
                                                                    _tableNhanSu.Rows.InsertAt(r, _tableNhanSu.Rows.Count);
                                                            }
                                                        }
                                                        // Only the first matching heading in the sheet is
                                                        // used.
                                                        break;
                                                    }
                                                }


                                    // With AddNew, the section's current rows follow the imported
                                    // ones and keep their IDs, so they are updated rather than
                                    // duplicated.
                                    if (addnew && tbl.AsEnumerable().Any(data => data.Field<D05TSEnum>("STT") == dsTsEnum) && tbl.Rows.Count >= 1)
                                    {
                                        foreach (var item in tbl.AsEnumerable()
                                            .Where(data => data.Field<D05TSEnum>("STT") == dsTsEnum).CopyToDataTable().Rows)
                                        {
                                            DataRow rowNew = (DataRow)item;
                                            DataRow r = _tableNhanSu.NewRow();
                                            foreach (DataColumn col in r.Table.Columns)
                                            {
                                                r[col.ColumnName] = rowNew[col.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(r["CT02"].ToString()))
                                                _tableNhanSu.Rows.InsertAt(r, _tableNhanSu.Rows.Count);

                                        }

                                    }
                                }

                                // Every template row is added after its imported rows, so each
                                // editable section ends with a blank placeholder with ID 0.
                                dr = DataTableProcess.CreateRow(_tableNhanSu, hs_D05TS959_dt);
                                dr["ID"] = 0;
                                _tableNhanSu.Rows.Add(dr);
                            }
                        }
                        // Replacing the data queues every stored row for deletion on the next
                        // save.
                        if (!addnew)
                        {
                            foreach (DataRow dr in tbl.Rows)
                            {
                                if (dr["ID"] != null && (int)dr["ID"] > 0)
                                {
                                    IdDelete.Add((int)dr["ID"]);
                                }
                            }
                        }
                        // Binding raises InitializeLayout, which recomputes totals and reattaches
                        // lists; Stt then labels the new rows.
                        ugDanhSach.DataSource = _tableNhanSu;
                        Stt();
                    }
                    else
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// FileMẫu
        /// </summary>
        public void FileMau()
        {
            // Passes the embedded template's resource path, its file name and a temp file name to
            // SaveAndRunFileEmbedded.
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Assets.Template.VBHXH", "d05_ts_959.xls", "tempD05_ts_959.xls", null);
        }

        #endregion
        /// <summary>
        /// Only replaces the message text: column index 10 (CT10 in GetTable order) gets a
        /// duplicate-employee message, index 3 (CT03) a duplicate book-number message, and the
        /// grid's Double type error is translated.
        /// </summary>
        private void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null)
                {
                    // Both index checks need DataErrorInfo; non-data errors reach only the text
                    // check.
                    if (e.DataErrorInfo.Cell.Column.Index == 10)
                    {
                        e.ErrorText = "Có 2 hoặc nhiều hơn lao động tăng nhưng trùng Mã Nhân viên.";
                    }
                }
                if (e.DataErrorInfo != null)
                {
                    if (e.DataErrorInfo.Cell.Column.Index == 3)
                    {
                        e.ErrorText = "Số sổ bảo hiểm trùng lắp.";
                    }
                }
                // Compares the exact English message text, so a different wording would pass
                // through unchanged.
                if (e.ErrorText == "The value must be of type Double.")
                {
                    e.ErrorText = "Dữ liệu phải là kiểu số dấu phảy.";
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the rest is left to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelNam = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LabelThang = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelDot = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 101);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 407);
            this.panel2.TabIndex = 23;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(864, 407);
            this.ugDanhSach.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.labelNam);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.LabelThang);
            this.panel1.Controls.Add(this.txtDot);
            this.panel1.Controls.Add(this.labelDot);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 101);
            this.panel1.TabIndex = 22;
            // 
            // txtNam
            // 
            this.txtNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtNam.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(482, 67);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(66, 26);
            this.txtNam.TabIndex = 50;
            // 
            // labelNam
            // 
            this.labelNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelNam.AutoSize = true;
            this.labelNam.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNam.Location = new System.Drawing.Point(446, 71);
            this.labelNam.Name = "labelNam";
            this.labelNam.Size = new System.Drawing.Size(39, 19);
            this.labelNam.TabIndex = 49;
            this.labelNam.Text = "Năm";
            // 
            // txtThang
            // 
            this.txtThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtThang.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(384, 67);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(56, 26);
            this.txtThang.TabIndex = 48;
            // 
            // LabelThang
            // 
            this.LabelThang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.LabelThang.AutoSize = true;
            this.LabelThang.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelThang.Location = new System.Drawing.Point(339, 71);
            this.LabelThang.Name = "LabelThang";
            this.LabelThang.Size = new System.Drawing.Size(48, 19);
            this.LabelThang.TabIndex = 47;
            this.LabelThang.Text = "Tháng";
            // 
            // txtDot
            // 
            this.txtDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtDot.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDot.Location = new System.Drawing.Point(277, 67);
            this.txtDot.Name = "txtDot";
            this.txtDot.ReadOnly = true;
            this.txtDot.Size = new System.Drawing.Size(56, 26);
            this.txtDot.TabIndex = 46;
            // 
            // labelDot
            // 
            this.labelDot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelDot.AutoSize = true;
            this.labelDot.Font = new System.Drawing.Font("Times New Roman", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDot.Location = new System.Drawing.Point(250, 71);
            this.labelDot.Name = "labelDot";
            this.labelDot.Size = new System.Drawing.Size(32, 19);
            this.labelDot.TabIndex = 45;
            this.labelDot.Text = "Đợt";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(724, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mẫu: D05-S-959-TS";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(165, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(536, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "BẢNG KÊ THU BHXH, BHYT, BHTN";
            // 
            // D05_TS_959
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "D05_TS_959";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Section codes: the hundreds digit splits tăng (1) from giảm (2), codes ending in 0 are
        /// headings, codes ending in 1 are editable employee lines, and 199 and 299 are the total
        /// rows.
        /// </summary>
        public enum D05TSEnum
        {
            TangTieuDe = 100,
            TangTieuDeLaoDong = 110,
            TangLaoDong = 111,
            TangTieuDeMucDong = 120,
            TangLaoDongMucDong = 121,
            TangTieuDeBHYT = 130,
            TangLaoDongBHYT = 131,
            TangTieuDeBHTN = 140,
            TangLaoDongBHTN = 141,

            /// <summary>
            /// Row that TinhCongTang fills with the tăng sums and that AfterRowsDeleted never gives
            /// a placeholder.
            /// </summary>
            CongTang = 199,

            GiamTieuDe = 200,

            GiamTieuDeLaoDong = 210,
            GiamLaoDong = 211,
            GiamTieuDeMucDong = 220,
            GiamLaoDongMucDong = 221,
            GiamTieuDeBHYT = 230,

            GiamLaoDongBHYT = 231,

            GiamTieuDeBHTN = 240,

            GiamLaoDongBHTN = 241,

            /// <summary>
            /// Row that TinhCongGiam fills with the giảm sums; NapDuLIeu uses it as the end of the
            /// 220 block.
            /// </summary>
            CongGiam = 299,
        }


    }
}
