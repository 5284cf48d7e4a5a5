/*
 * Edits one record, identified by the inherited IdRef, made of a master part (month, year, three
 * text fields and an optional shared file path) and a grid of detail rows grouped under header
 * rows. The grid's DataTable comes from GetTable and is filled by a merge: the rows stored under
 * IdRef -1 are walked in order, and after each one come the detail rows whose STT is one more than
 * its STT. LoadDetail, NapDuLIeu (Excel import) and SaoChep (copy from another record) all rebuild
 * the grid this way, sharing _tableD03TSDTK and _lstHsD03TsDTKDTSaoChep. A row whose Tinh cell
 * holds "3" to "9" or "" is treated as a locked header row, which InsertRow, DeleteRow and
 * SaveDetail refuse or skip. SaveDetail writes the master first, then adds or updates each data
 * row according to the ID in the hidden TT column, then runs the pending deletions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Utils;
using System.Data.SQLite;
using nhibernateCor.Domain;
using vBHXH.Base;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using nhibernateCor.IService;
using nhibernateHlp;
using System.IO;
using System.Data;
using Infragistics.Documents.Excel;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_DTK_HN : FunctionControlHasGrid
    {
        /// <summary>
        /// _hs_D03TSDTK_dtService reads, adds, updates and deletes the grid's detail rows,
        /// including the rows stored under IdRef -1 that the grid is built around.
        /// </summary>
        readonly Ihs_D03TSDTK_dtService _hs_D03TSDTK_dtService;
        /// <summary>
        /// Loads, adds, updates and deletes the single hs_D03TS_ms record for IdRef; every call in
        /// this class passes 2 as the second argument.
        /// </summary>
        readonly Ihs_D03TS_msService _hs_d03tsmssrv;
        readonly Idm_benhvienService _dm_benhvienSrv;
        /// <summary>
        /// Hospital list that uG_D03TS_CellListSelect searches to translate between a ma_bv code
        /// and a ten_bv name.
        /// </summary>
        private List<dm_benhvien> _dm_benhviens;
        /// <summary>
        /// DataTable bound to uG_D03TS. The loaders replace it with a fresh GetTable result, while
        /// InsertRow and DeleteRow read it back from DataSource, edit it in place and rebind it.
        /// </summary>
        private DataTable _tableD03TSDTK = new DataTable();
        /// <summary>
        /// Same literal that SaveDetail writes into LoaiHoSo as a separate string.
        /// </summary>
        public string DTK = "1136618";
        /// <summary>
        /// Turns property lambdas of hs_D03TSDTK_dt into names, so GetTable and
        /// uG_D03TS_InitializeLayout agree on column keys without repeating literal strings.
        /// </summary>
        private PropertyDefault<hs_D03TSDTK_dt> _mapName = new PropertyDefault<hs_D03TSDTK_dt>();
        private List<int> _idDelete = new List<int>();
        private bool _columnDefault = true;
        private UltraCombo ultraCombo = new UltraCombo();

        /// <summary>
        /// Thang and Nam reach txtThang and txtNam only when LoadMaster finds no stored record, so
        /// they must be set before LoadMaster runs.
        /// </summary>
        public int Thang { get; set; }
        public int Nam { get; set; }
        public IList<string> ID_D03_TS = new List<string>();

        public D03TS_DTK_HN()
        {
            // InitializeComponent runs first so every designer control exists; the three services
            // then come from the IoC container, which must be set up before the control is
            // created.
            InitializeComponent();

            _hs_D03TSDTK_dtService = IoC.Resolve<Ihs_D03TSDTK_dtService>();
            _hs_d03tsmssrv = IoC.Resolve<Ihs_D03TS_msService>();
            _dm_benhvienSrv = IoC.Resolve<Idm_benhvienService>();
        }
        /// <summary>
        /// Fills the top panel from the stored record of type 2 for IdRef. The text boxes take the
        /// stored values first; the early return keeps them for an existing record, while a new
        /// record (ID 0 or less) gets its year and month from Nam and Thang.
        /// </summary>
        protected override void LoadMaster()
        {
            hs_D03TS_ms hsd03tsms = _hs_d03tsmssrv.Load_hs_d03ts_ms(IdRef, 2);
            txtNam.Text = hsd03tsms.NamTinhThue;
            txtThang.Text = hsd03tsms.ThangTinhThue;
            txtDoiTuong.Text = hsd03tsms.DoiTuongThamGia;
            txtLuongChung.Text = hsd03tsms.LuongToiThieu;
            txtTyLeNsHt.Text = hsd03tsms.TyLeNSHoTro;
            // DKChung holds the text of a bool, "True" or "False", as SaveDetail writes it; empty
            // text means unticked. Setting Checked raises ckbFile_CheckedChanged, which enables
            // the file panel and hides grid column 10 to match.
            ckbFile.Checked = !string.IsNullOrEmpty(hsd03tsms.DKChung) ? bool.Parse(hsd03tsms.DKChung) : false;
            // The stored path is shown only while the shared-file box is ticked.
            txtFile.Text = ckbFile.Checked ? hsd03tsms.DKDuongDan : "";
            if (hsd03tsms.ID > 0) return;
            txtNam.Text = Nam.ToString();
            txtThang.Text = Thang.ToString();
        }
        /// <summary>
        /// Detail rows waiting to be merged with the header rows. LoadDetail fills it from the
        /// database, NapDuLIeu from Excel plus optionally the grid, and SaoChep from another
        /// record; each then rebuilds the grid from it.
        /// </summary>
        List<hs_D03TSDTK_dt> _lstHsD03TsDTKDTSaoChep = new List<hs_D03TSDTK_dt>();
        /// <summary>
        /// Builds the grid by walking the rows stored under IdRef -1 and placing after each one
        /// every detail row of this IdRef whose STT is one more than its STT. Any exception is
        /// shown, and the grid keeps whatever DataSource it had before.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on a non-numeric IdRef; the catch below shows it.
                _lstHsD03TsDTKDTSaoChep = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(int.Parse(IdRef));
                _tableD03TSDTK = GetTable();
                // s remembers the STT of the last detail row placed. A row from IdRef -1 is added
                // only when its STT differs from s. Example: rows with STT 3 and 4, details with
                // STT 4: row 3 is added, then its details (s becomes "4"), then row 4 is skipped.
                var s = "";
                // Rows stored under IdRef -1 form the frame of the grid and keep the order the
                // service returns them in.
                var lddb = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(-1);
                foreach (var item in lddb)
                {
                    if (!s.Equals(item.STT))
                    {
                        _tableD03TSDTK.Rows.Add(item.ID, item.CT01, item.HoTen, item.MaTheBHYT,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),

                                                string.IsNullOrEmpty(item.GioiTinh) ? DBNull.Value : (object)int.Parse(item.GioiTinh),
                                                item.Lop,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungTuThang),
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungDenThang),
                                                item.KCBBanDau, item.GhiChu, item.STT, false);
                    }
                    // The whole detail list is scanned for every frame row, so detail rows keep
                    // their list order within a group, and a detail row whose STT matches no frame
                    // row's STT plus one never reaches the grid.
                    if (_lstHsD03TsDTKDTSaoChep != null && _lstHsD03TsDTKDTSaoChep.Count > 0)
                    {
                        foreach (hs_D03TSDTK_dt item1 in _lstHsD03TsDTKDTSaoChep)
                        {
                            // STT texts are compared as numbers, so a detail STT of "04" still
                            // lands after a row with STT "3"; a non-numeric STT throws into the
                            // catch.
                            if (Convert.ToInt32(item1.STT) == (Convert.ToInt32(item.STT) + 1))
                            {
                                _tableD03TSDTK.Rows.Add(item1.ID, item1.CT01, item1.HoTen, item1.MaTheBHYT,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.NgaySinh),
                                                string.IsNullOrEmpty(item1.GioiTinh) ? DBNull.Value : (object)int.Parse(item1.GioiTinh),
                                                item1.Lop,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungTuThang),
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungDenThang),
                                                item1.KCBBanDau, item1.GhiChu, item1.STT, false);
                                s = item1.STT;
                            }
                        }
                    }
                }
                // Setting DataSource makes the grid build its layout and raise
                // uG_D03TS_InitializeLayout, which hides TT, ck and Sott and sets widths and
                // editors.
                uG_D03TS.DataSource = _tableD03TSDTK;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in uG_D03TS.Rows)
                {
                    // Marking is done after binding because grid rows exist only then. The test
                    // reads: Tinh equals one of "3" to "9", or equals "". Equals is called on the
                    // raw cell value, so it matches only string values; a DBNull value is not
                    // marked here.
                    if (!(!row.Cells["Tinh"].Value.Equals("3") &&
                        !row.Cells["Tinh"].Value.Equals("4") &&
                        !row.Cells["Tinh"].Value.Equals("5") &&
                        !row.Cells["Tinh"].Value.Equals("6") &&
                        !row.Cells["Tinh"].Value.Equals("7") &&
                        !row.Cells["Tinh"].Value.Equals("8") &&
                        !row.Cells["Tinh"].Value.Equals("9"))
                        || row.Cells["Tinh"].Value.Equals(""))
                    {
                        // A disabled row cannot be entered or edited; InsertRow, DeleteRow and
                        // SaveDetail skip the same rows with the same Tinh test.
                        row.Activation = Activation.Disabled;
                        row.Appearance.BackColor = Color.LightCyan;
                        row.CellAppearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Writes the master record, then each grid data row through the detail service, then the
        /// pending deletions. Each row goes to Add or Update as soon as it is read; any exception
        /// is shown and false is returned.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                // The record is loaded again, not built fresh, so that its ID decides between Add
                // and Update below.
                hs_D03TS_ms model = _hs_d03tsmssrv.Load_hs_d03ts_ms(IdRef, 2);
                model.IdRef = int.Parse(IdRef);
                model.ThangTinhThue = txtThang.Text;
                model.NamTinhThue = txtNam.Text;
                model.DoiTuongThamGia = txtDoiTuong.Text.Trim();
                model.LuongToiThieu = txtLuongChung.Text.Trim();
                model.TyLeNSHoTro = txtTyLeNsHt.Text.Trim();
                // ckbFile.Checked.ToString() gives "True" or "False", the form LoadMaster parses
                // back; the path is kept only for "True".
                model.DKChung = ckbFile.Checked.ToString();
                if (!string.IsNullOrEmpty(model.DKChung) && bool.Parse(model.DKChung))
                {
                    model.DKDuongDan = txtFile.Text;
                }
                else
                {
                    model.DKDuongDan = "";
                }

                model.LoaiHoSo = "1136618";
                // An ID of 0 or less means no stored record exists yet.
                if (model.ID <= 0) _hs_d03tsmssrv.Add_hs_d03ts_ms(model);
                else _hs_d03tsmssrv.Update_hs_d03ts_ms(model);

                var bl_huyen_ins_D03TS = new List<hs_D03TSDTK_dt>();
                var bl_huyen_upd_D03TS = new List<hs_D03TSDTK_dt>();
                string lddb = "";

                // Only data rows of the first band are enumerated; a row is skipped when it is a
                // header row by the Tinh test or when IsUltraRowEmpty finds cells 2 to 10 blank.
                UltraGridBand band = uG_D03TS.DisplayLayout.Bands[0];
                foreach (var row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    if (row.Cells["Tinh"].Value.Equals("3") ||
                        row.Cells["Tinh"].Value.Equals("4") ||
                        row.Cells["Tinh"].Value.Equals("5") ||
                        row.Cells["Tinh"].Value.Equals("6") ||
                        row.Cells["Tinh"].Value.Equals("7") ||
                        row.Cells["Tinh"].Value.Equals("8") ||
                        row.Cells["Tinh"].Value.Equals("9") ||
                        row.Cells["Tinh"].Value.Equals("") ||
                        IsUltraRowEmpty(row))
                    { }
                    else
                    {
                        var lddb_detail = new hs_D03TSDTK_dt();
                        UltraGridColumn Mcolumn = uG_D03TS.DisplayLayout.Bands[0].Columns[0];
                        // Column 0 is the hidden TT column, which carries the stored ID; rows made
                        // in the grid or imported hold the default 0.
                        lddb = row.Cells[Mcolumn].Value.ToString();
                        lddb_detail.IdRef = int.Parse(IdRef);
                        lddb_detail.CT01 = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[1]].Value.ToString();
                        lddb_detail.HoTen = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[2]].Value.ToString();
                        lddb_detail.MaTheBHYT = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[3]].Value.ToString();
                        // Date cells 4, 7 and 8 are turned back into strings by
                        // ConvertProcess.ConvertDateToString; the other cells go through ToString,
                        // so an empty cell becomes an empty string.
                        lddb_detail.NgaySinh = vBHXH.Utils.ConvertProcess.ConvertDateToString(row.Cells[4].Value);
                        lddb_detail.GioiTinh = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[5]].Value.ToString();
                        lddb_detail.Lop = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[6]].Value.ToString();
                        lddb_detail.SuDungTuThang = vBHXH.Utils.ConvertProcess.ConvertDateToString(row.Cells[7].Value);
                        lddb_detail.SuDungDenThang = vBHXH.Utils.ConvertProcess.ConvertDateToString(row.Cells[8].Value);
                        lddb_detail.KCBBanDau = row.Cells[uG_D03TS.DisplayLayout.Bands[0].Columns[9]].Value.ToString();
                        lddb_detail.GhiChu = row.Cells[10].Value.ToString();
                        // Sott, at index 11, becomes STT and so decides which frame row the detail
                        // follows on the next load.
                        lddb_detail.STT = row.Cells[11].Value.ToString();
                        // An ID above 15 is updated under that ID; 15 or less, or empty, adds a
                        // new row. SaoChep resets copied IDs to 0 so they take the add path.
                        // Example: TT 0 adds, TT 42 updates record 42.
                        if (!lddb.Equals("") && int.Parse(lddb) > 15)
                        {
                            lddb_detail.ID = int.Parse(lddb);
                            bl_huyen_upd_D03TS.Add(lddb_detail);
                            _hs_D03TSDTK_dtService.Update_hs_d03tsdtkdt(lddb_detail);
                        }
                        else
                        {
                            bl_huyen_ins_D03TS.Add(lddb_detail);
                            _hs_D03TSDTK_dtService.Add_hs_d03tsdtkdt(lddb_detail);
                        }
                    }
                }

                // Deletion of the IdDelete entries runs last, after every add and update has been
                // sent.
                _hs_D03TSDTK_dtService.Delete(IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes the active data row. If it is the only data row between two header rows, it is
        /// replaced by a blank row instead, so every group keeps one editable row. With no active
        /// row nothing changes and true is returned; an exception is shown and true is still
        /// returned.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                if (uG_D03TS.ActiveRow != null)
                {
                    // ActiveRow is already known to be non-null here, so rowIndex is always its
                    // index.
                    int rowIndex = uG_D03TS.ActiveRow != null ? uG_D03TS.ActiveRow.Index : uG_D03TS.ActiveCell != null ? uG_D03TS.ActiveCell.Row.Index : -1;
                    if (rowIndex == -1) return false;
                    UltraGridRow row = uG_D03TS.Rows[rowIndex];
                    // Header rows cannot be deleted. Here Tinh is compared through ToString, so a
                    // DBNull value reads as "" and counts as a header row.
                    if (row.Cells["Tinh"].Value.ToString().Equals("3") ||
                       row.Cells["Tinh"].Value.ToString().Equals("4") ||
                       row.Cells["Tinh"].Value.ToString().Equals("5") ||
                       row.Cells["Tinh"].Value.ToString().Equals("6") ||
                       row.Cells["Tinh"].Value.ToString().Equals("7") ||
                       row.Cells["Tinh"].Value.ToString().Equals("8") ||
                       row.Cells["Tinh"].Value.ToString().Equals("9") ||
                       row.Cells["Tinh"].Value.ToString().Equals(""))
                    { return false; }
                    // The row above always exists, because a data row follows a header. When no
                    // row follows, the row is treated as if a header came next.
                    UltraGridRow rowPrv = uG_D03TS.Rows[rowIndex - 1];
                    UltraGridRow rowNext = rowIndex + 1 < uG_D03TS.Rows.Count ? uG_D03TS.Rows[rowIndex + 1] : null;
                    bool kt1 = false; bool kt2 = false;
                    // kt1 is set when the row above is a header row.
                    if (!(!rowPrv.Cells["Tinh"].Value.ToString().Equals("3") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("4") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("5") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("6") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("7") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("8") &&
                     !rowPrv.Cells["Tinh"].Value.ToString().Equals("9")) ||
                     rowPrv.Cells["Tinh"].Value.ToString().Equals(""))
                    { kt1 = true; }

                    // kt2 is set when the row below is a header row or none exists; kt1 and kt2
                    // together mean the row is alone in its group.
                    if (rowNext == null || !(!rowNext.Cells["Tinh"].Value.ToString().Equals("3") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("4") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("5") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("6") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("7") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("8") &&
                     !rowNext.Cells["Tinh"].Value.ToString().Equals("9")) ||
                     rowNext.Cells["Tinh"].Value.ToString().Equals(""))
                    { kt2 = true; }
                    if (kt2 && kt1)
                    {
                        _tableD03TSDTK = (DataTable)uG_D03TS.DataSource;
                        // The grid row index is used as the DataTable row index here and below,
                        // which holds while the grid shows table rows in table order. A lone row
                        // that is already blank stays as it is and false is returned.
                        if (IsRowEmpty(_tableD03TSDTK.Rows[rowIndex])) return false;
                        int xoastt_lddb = Convert.ToInt32(row.Cells["Tinh"].Value);
                        string no_lddb = row.Cells["Sott"].Value.ToString();
                        // The row is removed, then a new blank row with Tinh 1 and the same Sott
                        // is inserted at the same index, so it stays under the same header and
                        // later saves with the same STT.
                        DeleteRowGrid(uG_D03TS);
                        DataRow nr = _tableD03TSDTK.NewRow();
                        nr["Tinh"] = 1;
                        nr["Sott"] = no_lddb;
                        _tableD03TSDTK.Rows.InsertAt(nr, rowIndex);
                        uG_D03TS.DataSource = _tableD03TSDTK;
                        uG_D03TS.UpdateData();
                        uG_D03TS.Update();
                        // Stt() runs after every rebind; focus then goes to cell 2 of the affected
                        // row in edit mode.
                        Stt();
                        uG_D03TS.ActiveCell = uG_D03TS.Rows[rowIndex].Cells[2];
                        uG_D03TS.Rows[rowIndex].Cells[2].Activate();
                        uG_D03TS.PerformAction(UltraGridAction.EnterEditMode);
                        return true;
                    }
                    else
                    {
                        // Otherwise the row is removed and every data row after it, up to the next
                        // header, has its Tinh lowered by one so the running numbers close the
                        // gap. Example: a following row with Tinh 2 becomes 1.
                        DeleteRowGrid(uG_D03TS);
                        _tableD03TSDTK = (DataTable)uG_D03TS.DataSource;
                        for (int i = rowIndex; i < _tableD03TSDTK.Rows.Count; i++)
                        {
                            DataRow r1 = _tableD03TSDTK.Rows[i];
                            // Equals is called on the stored DataRow value here; when the value
                            // matches a header, the loop stops at that row.
                            if (!r1["Tinh"].Equals("3") &&
                                !r1["Tinh"].Equals("4") &&
                                !r1["Tinh"].Equals("5") &&
                                !r1["Tinh"].Equals("6") &&
                                !r1["Tinh"].Equals("7") &&
                                !r1["Tinh"].Equals("8") &&
                                !r1["Tinh"].Equals("9") && !r1["Tinh"].Equals(""))
                            {
                                r1["Tinh"] = Convert.ToInt32(r1["Tinh"]) - 1;
                            }
                            else
                            {
                                // Reaching a header rebinds, renumbers and refocuses, then returns
                                // false although the row was removed; true comes only when the
                                // loop runs to the end of the table.
                                uG_D03TS.DataSource = _tableD03TSDTK;
                                uG_D03TS.UpdateData();
                                uG_D03TS.Update();
                                Stt();
                                uG_D03TS.ActiveCell = uG_D03TS.Rows[rowIndex].Cells[2];
                                uG_D03TS.Rows[rowIndex].Cells[2].Activate();
                                uG_D03TS.PerformAction(UltraGridAction.EnterEditMode);
                                return false;
                            }
                        }
                        uG_D03TS.DataSource = _tableD03TSDTK;
                        uG_D03TS.UpdateData();
                        uG_D03TS.Update();
                        Stt();
                        // After deleting the last row, the index is pulled back onto the new last
                        // row before focusing it.
                        if (rowIndex >= uG_D03TS.Rows.Count) rowIndex = uG_D03TS.Rows.Count - 1;
                        uG_D03TS.ActiveCell = uG_D03TS.Rows[rowIndex].Cells[2];
                        uG_D03TS.Rows[rowIndex].Cells[2].Activate();
                        uG_D03TS.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        /// <summary>
        /// Adds a blank data row just below the active data row, in the same group, and raises Tinh
        /// of the data rows after it by one. With no active row it returns true without changes; on
        /// a header row it returns false.
        /// </summary>
        protected override bool InsertRow()
        {
            if (uG_D03TS.ActiveRow != null)
            {
                int rowIndex = uG_D03TS.ActiveRow != null ? uG_D03TS.ActiveRow.Index : uG_D03TS.ActiveCell != null ? uG_D03TS.ActiveCell.Row.Index : -1;
                if (rowIndex == -1) return false;
                UltraGridRow row = uG_D03TS.Rows[rowIndex];
                if (row.Cells["Tinh"].Value.ToString().Equals("3") ||
                    row.Cells["Tinh"].Value.ToString().Equals("4") ||
                    row.Cells["Tinh"].Value.ToString().Equals("5") ||
                    row.Cells["Tinh"].Value.ToString().Equals("6") ||
                    row.Cells["Tinh"].Value.ToString().Equals("7") ||
                    row.Cells["Tinh"].Value.ToString().Equals("8") ||
                    row.Cells["Tinh"].Value.ToString().Equals("9") ||
                    row.Cells["Tinh"].Value.ToString().Equals(""))
                    return false;
                _tableD03TSDTK = (DataTable)uG_D03TS.DataSource;
                DataRow r = _tableD03TSDTK.NewRow();
                // The new row takes the next running number and the same Sott, so it saves under
                // the same header. Example: inserting below a row with Tinh 1 gives the new row
                // Tinh 2, and each following data row in the group goes up by one.
                r["Tinh"] = Convert.ToInt32(row.Cells["Tinh"].Value) + 1;
                r["Sott"] = row.Cells["Sott"].Value.ToString();
                _tableD03TSDTK.Rows.InsertAt(r, rowIndex + 1);
                // The shift starts two rows down, past the inserted row. On reaching a header row
                // the method returns false at once, before the rebind, Stt() and focus steps
                // below, which run only when the loop reaches the table end.
                for (int i = rowIndex + 2; i < _tableD03TSDTK.Rows.Count; i++)
                {
                    DataRow r1 = _tableD03TSDTK.Rows[i];
                    if (!r1["Tinh"].Equals("3") &&
                        !r1["Tinh"].Equals("4") &&
                        !r1["Tinh"].Equals("5") &&
                        !r1["Tinh"].Equals("6") &&
                        !r1["Tinh"].Equals("7") &&
                        !r1["Tinh"].Equals("8") &&
                        !r1["Tinh"].Equals("9") && !r1["Tinh"].Equals(""))
                    {
                        r1["Tinh"] = Convert.ToInt32(r1["Tinh"]) + 1;
                    }
                    else return false;
                }
                // Rebinding the edited table and calling Stt() refresh the grid; focus moves to
                // cell 2 of the new row in edit mode.
                uG_D03TS.DataSource = _tableD03TSDTK;
                uG_D03TS.UpdateData();
                uG_D03TS.Update();
                Stt();
                uG_D03TS.ActiveCell = uG_D03TS.Rows[rowIndex + 1].Cells[2];
                uG_D03TS.Rows[rowIndex + 1].Cells[2].Activate();
                uG_D03TS.PerformAction(UltraGridAction.EnterEditMode);
            }
            return true;
        }
        /// <summary>
        /// True for a null row, or when every value from index 2 up to but not including the last
        /// two columns is blank by ConvertProcess.StrNotNullOrEmpty. With the 13 columns of
        /// GetTable that is indices 2 to 10, so TT, the first named column, Sott and ck are
        /// ignored.
        /// </summary>
        public bool IsRowEmpty(DataRow row)
        {
            bool test = true;
            if (row == null) return test;
            for (int i = 2; i < row.ItemArray.Length - 2; i++)
            {
                if (ConvertProcess.StrNotNullOrEmpty(row.ItemArray[i].ToString()))
                {
                    test = false;
                    break;
                }
            }
            return test;
        }
        /// <summary>
        /// Grid counterpart of IsRowEmpty with fixed bounds, cells 2 to 10. The text tested comes
        /// from calling ToString on each cell object itself.
        /// </summary>
        public bool IsUltraRowEmpty(UltraGridRow row)
        {
            bool test = true;
            if (row == null) return test;
            for (int i = 2; i < 11; i++)
            {
                if (ConvertProcess.StrNotNullOrEmpty(row.Cells[i].ToString()))
                {
                    test = false;
                    break;
                }
            }
            return test;
        }
        /// <summary>
        /// Imports rows from an Excel sheet through FrmReadExcel, groups them by the header values
        /// found in the sheet, optionally keeps the rows already in the grid, and rebuilds the grid
        /// like LoadDetail. Nothing is saved here. Returns false only when the read table is empty;
        /// a cancelled dialog or an exception still returns true.
        /// </summary>
        public bool NapDuLIeu()
        {
            FrmReadExcel frm = new FrmReadExcel("QT_1", "");
            // The dialog receives GetTable's columns as the layout to fill; the rows are then read
            // by position, so the sheet's columns must follow GetTable's order.
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { "TT" }) == DialogResult.OK)
            {
                try
                {
                    // AddNew decides whether the rows already in the grid are kept next to the
                    // imported ones.
                    bool newIMport = frm.AddNew;
                    DataTable tble = frm.Table;
                    if (frm.Table.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // The import replaces whatever LoadDetail or SaoChep left in the list.
                    _lstHsD03TsDTKDTSaoChep = new List<hs_D03TSDTK_dt>();
                    hs_D03TSDTK_dt d03tksDTKDT;
                    // lddb is the group of the rows being read; it starts at "3", so rows before
                    // the first header row go to STT "3".
                    string lddb = "3";
                    foreach (DataRow dataRow in tble.Rows)//đọc file excel
                    {
                        d03tksDTKDT = new hs_D03TSDTK_dt();
                        // A row is skipped when IsRowEmpty finds it blank, when column 1 holds "3"
                        // to "9", or when column 1 is blank. Each skipped row writes its column 1
                        // text into lddb, so a header row opens a new group and a blank row with
                        // an empty column 1 sets lddb to "".
                        if (!(!IsRowEmpty(dataRow) &&
                            !dataRow.ItemArray[1].ToString().Equals("3") &&
                            !dataRow.ItemArray[1].ToString().Equals("4") &&
                            !dataRow.ItemArray[1].ToString().Equals("5") &&
                            !dataRow.ItemArray[1].ToString().Equals("6") &&
                            !dataRow.ItemArray[1].ToString().Equals("7") &&
                            !dataRow.ItemArray[1].ToString().Equals("8") &&
                            !dataRow.ItemArray[1].ToString().Equals("9")
                            && !dataRow.ItemArray[1].ToString().Equals(""))
                            || ConvertProcess.StrIsNullOrEmpty(dataRow.ItemArray[1].ToString()))
                        {
                            lddb = dataRow.ItemArray[1].ToString();
                            continue;
                        }
                        // ID 0 makes SaveDetail add these rows as new records.
                        d03tksDTKDT.ID = 0;
                        d03tksDTKDT.CT01 = dataRow.ItemArray[1].ToString();
                        d03tksDTKDT.HoTen = dataRow.ItemArray[2].ToString();
                        d03tksDTKDT.MaTheBHYT = dataRow.ItemArray[3].ToString();
                        d03tksDTKDT.NgaySinh = dataRow.ItemArray[4].ToString();
                        d03tksDTKDT.GioiTinh = dataRow.ItemArray[5].ToString();
                        d03tksDTKDT.Lop = dataRow.ItemArray[6].ToString();
                        d03tksDTKDT.SuDungTuThang = dataRow.ItemArray[7].ToString();
                        d03tksDTKDT.SuDungDenThang = dataRow.ItemArray[8].ToString();
                        d03tksDTKDT.KCBBanDau = dataRow.ItemArray[9].ToString();
                        d03tksDTKDT.GhiChu = dataRow.ItemArray[10].ToString();
                        // STT is set only for lddb "3" to "9"; any other lddb, such as "" after a
                        // blank row, leaves STT as the new object had it.
                        switch (lddb)
                        {
                            case "3":
                                d03tksDTKDT.STT = "3";
                                break;
                            case "4":
                                d03tksDTKDT.STT = "4";
                                break;
                            case "5":
                                d03tksDTKDT.STT = "5";
                                break;
                            case "6":
                                d03tksDTKDT.STT = "6";
                                break;
                            case "7":
                                d03tksDTKDT.STT = "7";
                                break;
                            case "8":
                                d03tksDTKDT.STT = "8";
                                break;
                            case "9":
                                d03tksDTKDT.STT = "9";
                                break;
                        }
                        _lstHsD03TsDTKDTSaoChep.Add(d03tksDTKDT);
                    }
                    // When AddNew is set, the grid's data rows are appended after the imported
                    // rows with their IDs and Sott, so SaveDetail updates them instead of adding
                    // them; header and blank rows are skipped by the same column 1 test.
                    if (newIMport)//lưu dữ liệu có từ trước vào danh sách
                    {
                        DataTable tb = (DataTable)uG_D03TS.DataSource;
                        foreach (DataRow dataRow in tb.Rows)
                        {
                            d03tksDTKDT = new hs_D03TSDTK_dt();
                            if (!(!IsRowEmpty(dataRow) &&
                                !dataRow.ItemArray[1].ToString().Equals("3") &&
                                !dataRow.ItemArray[1].ToString().Equals("4") &&
                                !dataRow.ItemArray[1].ToString().Equals("5") &&
                                !dataRow.ItemArray[1].ToString().Equals("6") &&
                                !dataRow.ItemArray[1].ToString().Equals("7") &&
                                !dataRow.ItemArray[1].ToString().Equals("8") &&
                                !dataRow.ItemArray[1].ToString().Equals("9"))
                                || dataRow.ItemArray[1].ToString().Equals(""))
                                continue;
                            d03tksDTKDT.ID = Convert.ToInt32(dataRow.ItemArray[0].ToString());
                            d03tksDTKDT.CT01 = dataRow.ItemArray[1].ToString();
                            d03tksDTKDT.HoTen = dataRow.ItemArray[2].ToString();
                            d03tksDTKDT.MaTheBHYT = dataRow.ItemArray[3].ToString();
                            d03tksDTKDT.NgaySinh = dataRow.ItemArray[4].ToString();
                            d03tksDTKDT.GioiTinh = dataRow.ItemArray[5].ToString();
                            d03tksDTKDT.Lop = dataRow.ItemArray[6].ToString();
                            d03tksDTKDT.SuDungTuThang = dataRow.ItemArray[7].ToString();
                            d03tksDTKDT.SuDungDenThang = dataRow.ItemArray[8].ToString();
                            d03tksDTKDT.KCBBanDau = dataRow.ItemArray[9].ToString();
                            d03tksDTKDT.GhiChu = dataRow.ItemArray[10].ToString();
                            d03tksDTKDT.STT = dataRow.ItemArray[11].ToString();
                            _lstHsD03TsDTKDTSaoChep.Add(d03tksDTKDT);
                        }
                    }
                    // The rebuild matches LoadDetail's merge, with one difference: date texts of
                    // 10 or more characters are cut to their first 10 before conversion.
                    _tableD03TSDTK = GetTable();
                    var s = "";
                    var lddb1 = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(-1);
                    foreach (var item in lddb1)
                    {
                        if (!s.Equals(item.STT))
                        {
                            _tableD03TSDTK.Rows.Add(item.ID, item.CT01, item.HoTen, item.MaTheBHYT,
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),

                                                    string.IsNullOrEmpty(item.GioiTinh) ? DBNull.Value : (object)int.Parse(item.GioiTinh),
                                                    item.Lop,
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungTuThang),
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungDenThang),
                                                    item.KCBBanDau, item.GhiChu, item.STT, false);
                        }
                        if (_lstHsD03TsDTKDTSaoChep != null && _lstHsD03TsDTKDTSaoChep.Count > 0)
                        {
                            foreach (hs_D03TSDTK_dt item1 in _lstHsD03TsDTKDTSaoChep)
                            {
                                if (Convert.ToInt32(item1.STT) == (Convert.ToInt32(item.STT) + 1))
                                {
                                    // Example: a 19-character date text keeps only its first 10
                                    // characters; shorter texts pass unchanged. The cut is written
                                    // back into the list objects.
                                    if (!(item1.NgaySinh.ToString().Length < 10))
                                    {
                                        item1.NgaySinh = item1.NgaySinh.Substring(0, 10);
                                    }
                                    if (!(item1.SuDungTuThang.ToString().Length < 10))
                                    {
                                        item1.SuDungTuThang = item1.SuDungTuThang.Substring(0, 10);
                                    }
                                    if (!(item1.SuDungDenThang.ToString().Length < 10))
                                    {
                                        item1.SuDungDenThang = item1.SuDungDenThang.Substring(0, 10);
                                    }
                                    _tableD03TSDTK.Rows.Add(item1.ID, item1.CT01, item1.HoTen, item1.MaTheBHYT,
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.NgaySinh),
                                                    string.IsNullOrEmpty(item1.GioiTinh) ? DBNull.Value : (object)int.Parse(item1.GioiTinh),
                                                    item1.Lop,
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungTuThang),
                                                    vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungDenThang),
                                                    item1.KCBBanDau, item1.GhiChu, item1.STT, false);
                                    s = item1.STT;
                                }
                            }
                        }
                    }
                    // Header rows are locked and coloured after binding, as in LoadDetail.
                    uG_D03TS.DataSource = _tableD03TSDTK;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in uG_D03TS.Rows)
                    {
                        if (!(!row.Cells["Tinh"].Value.Equals("3") &&
                            !row.Cells["Tinh"].Value.Equals("4") &&
                            !row.Cells["Tinh"].Value.Equals("5") &&
                            !row.Cells["Tinh"].Value.Equals("6") &&
                            !row.Cells["Tinh"].Value.Equals("7") &&
                            !row.Cells["Tinh"].Value.Equals("8") &&
                            !row.Cells["Tinh"].Value.Equals("9"))
                            || row.Cells["Tinh"].Value.Equals(""))
                        {
                            row.Activation = Activation.Disabled;
                            row.Appearance.BackColor = Color.LightCyan;
                            row.CellAppearance.FontData.Bold = DefaultableBoolean.True;
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            return true;
        }
        /// <summary>
        /// Copies the detail rows of record IdRefSaoChep into the grid with their IDs reset to 0,
        /// so a later SaveDetail adds them under this IdRef. With khongXoa the current grid rows
        /// are kept after the copied ones; otherwise they are dropped. The grid is rebuilt as in
        /// LoadDetail; nothing is written to the database here.
        /// </summary>
        private void SaoChep(int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                _tableD03TSDTK = GetTable();
                if (khongXoa)
                {
                    _lstHsD03TsDTKDTSaoChep = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(IdRefSaoChep);
                    _lstHsD03TsDTKDTSaoChep?.ForEach(x => x.ID = 0);
                    DataTable tb = (DataTable)uG_D03TS.DataSource;
                    hs_D03TSDTK_dt d03tksDTKDT;
                    foreach (DataRow dataRow in tb.Rows)
                    {
                        // Header rows and blank rows on screen are left out. Rows that are kept
                        // retain their stored ID, so saving updates them instead of adding them again.
                        if (IsRowEmpty(dataRow)) continue;
                        d03tksDTKDT = new hs_D03TSDTK_dt();
                        d03tksDTKDT.ID = Convert.ToInt32(dataRow.ItemArray[0].ToString());
                        d03tksDTKDT.CT01 = dataRow.ItemArray[1].ToString();
                        d03tksDTKDT.HoTen = dataRow.ItemArray[2].ToString();
                        d03tksDTKDT.MaTheBHYT = dataRow.ItemArray[3].ToString();
                        d03tksDTKDT.NgaySinh = dataRow.ItemArray[4].ToString();
                        d03tksDTKDT.GioiTinh = dataRow.ItemArray[5].ToString();
                        d03tksDTKDT.Lop = dataRow.ItemArray[6].ToString();
                        d03tksDTKDT.SuDungTuThang = dataRow.ItemArray[7].ToString();
                        d03tksDTKDT.SuDungDenThang = dataRow.ItemArray[8].ToString();
                        d03tksDTKDT.KCBBanDau = dataRow.ItemArray[9].ToString();
                        d03tksDTKDT.GhiChu = dataRow.ItemArray[10].ToString();
                        d03tksDTKDT.STT = dataRow.ItemArray[11].ToString();
                        _lstHsD03TsDTKDTSaoChep.Add(d03tksDTKDT);
                    }
                }
                else
                {
                    _lstHsD03TsDTKDTSaoChep = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(IdRefSaoChep);
                    _lstHsD03TsDTKDTSaoChep?.ForEach(x => x.ID = 0);
                }

                var lst = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(-1);
                _tableD03TSDTK = GetTable();
                var s = "";
                // The loop below repeats LoadDetail's merge, including the rule that skips a frame
                // row whose STT equals that of the last detail row placed.
                var lddblst = _hs_D03TSDTK_dtService.GetAll_hs_d03dtktsdt_ByIDRef(-1);
                foreach (var item in lddblst)
                {
                    if (!s.Equals(item.STT))
                    {
                        _tableD03TSDTK.Rows.Add(item.ID, item.CT01, item.HoTen, item.MaTheBHYT,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.NgaySinh),
                                                string.IsNullOrEmpty(item.GioiTinh) ? DBNull.Value : (object)int.Parse(item.GioiTinh),
                                                item.Lop,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungTuThang),
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item.SuDungDenThang),
                                                item.KCBBanDau, item.GhiChu, item.STT, false);
                    }
                    if (_lstHsD03TsDTKDTSaoChep != null && _lstHsD03TsDTKDTSaoChep.Count > 0)
                    {
                        foreach (hs_D03TSDTK_dt item1 in _lstHsD03TsDTKDTSaoChep)
                        {
                            if (Convert.ToInt32(item1.STT) == (Convert.ToInt32(item.STT) + 1))
                            {
                                _tableD03TSDTK.Rows.Add(item1.ID, item1.CT01, item1.HoTen, item1.MaTheBHYT,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.NgaySinh),
                                                string.IsNullOrEmpty(item1.GioiTinh) ? DBNull.Value : (object)int.Parse(item1.GioiTinh),
                                                item1.Lop,
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungTuThang),
                                                vBHXH.Utils.ConvertProcess.ConvertCultureVN(item1.SuDungDenThang),
                                                item1.KCBBanDau, item1.GhiChu, item1.STT, false);
                                s = item1.STT;
                            }
                        }
                    }
                }
                // Header rows are locked and coloured after binding, as in LoadDetail.
                uG_D03TS.DataSource = _tableD03TSDTK;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in uG_D03TS.Rows)
                {
                    if (!(!row.Cells["Tinh"].Value.Equals("3") &&
                        !row.Cells["Tinh"].Value.Equals("4") &&
                        !row.Cells["Tinh"].Value.Equals("5") &&
                        !row.Cells["Tinh"].Value.Equals("6") &&
                        !row.Cells["Tinh"].Value.Equals("7") &&
                        !row.Cells["Tinh"].Value.Equals("8") &&
                        !row.Cells["Tinh"].Value.Equals("9"))
                        || row.Cells["Tinh"].Value.Equals(""))
                    {
                        row.Activation = Activation.Disabled;
                        row.Appearance.BackColor = Color.LightCyan;
                        row.CellAppearance.FontData.Bold = DefaultableBoolean.True;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Opens the copy dialog modally; the copy itself is done by frm_Closed when the dialog
        /// closes, so nothing is done here with the ShowDialog result.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            frm.Closed += new EventHandler(frm_Closed);
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        /// <summary>
        /// Reads the source IdRef, the khongXoa choice and isSaoChep from the closed dialog and
        /// passes the first two on to SaoChep.
        /// </summary>
        void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                // The copy runs only when the dialog was confirmed with OK.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Builds the empty 13-column table used by the grid and handed to FrmReadExcel as the
        /// column layout. SaveDetail, NapDuLIeu and SaoChep read columns by position (TT 0, the ten
        /// named columns 1 to 10, Sott 11), and every Rows.Add call passes values in this order, so
        /// columns must not be reordered.
        /// </summary>
        public override DataTable GetTable()
        {
            var dt = new DataTable();
            // TT holds the stored row ID; the default 0 marks rows that SaveDetail will add.
            DataColumn colum = dt.Columns.Add("TT", typeof(int));
            colum.DefaultValue = 0;
            // Column names are hs_D03TSDTK_dt property names obtained through _mapName; the
            // captions are generic level labels.
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.CT01), typeof(string));
            colum.Caption = "Mức 1";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.HoTen), typeof(string));
            colum.Caption = "Mức 2";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.MaTheBHYT), typeof(string));
            colum.Caption = "Mức 3";
            // The three date columns are DateTime typed, which is why SaveDetail turns them back
            // into text with ConvertDateToString.
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.NgaySinh), typeof(DateTime));
            colum.Caption = "Mức 4";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.GioiTinh), typeof(string));
            colum.Caption = "Mức 5";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.Lop), typeof(string));
            colum.Caption = "Mức 6";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.SuDungTuThang), typeof(DateTime));
            colum.Caption = "Mức 7";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.SuDungDenThang), typeof(DateTime));
            colum.Caption = "Mức 8";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.KCBBanDau), typeof(string));
            colum.Caption = "Mức 9";
            colum = dt.Columns.Add(_mapName.NameProperty(x => x.GhiChu), typeof(string));
            colum.Caption = "Mức 10";
            // Sott carries the STT that ties a detail row to the row it follows after a reload.
            colum = dt.Columns.Add("Sott", typeof(string));
            colum.Caption = "STT";
            // ck defaults to false and is hidden by uG_D03TS_InitializeLayout.
            colum = dt.Columns.Add("ck", typeof(bool));
            colum.DefaultValue = false;
            return dt;
        }

        /// <summary>
        /// Deletes the record of type 2 for IdRef, then every detail row of that IdRef; an
        /// exception is shown and false returned.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                _hs_d03tsmssrv.Delete_hs_d03ts_ms(int.Parse(IdRef), 2);
                _hs_D03TSDTK_dtService.DeleteAll(int.Parse(IdRef));
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Hands the embedded Excel template resource and its two captions to
        /// FormatProcess.SaveAndRunFileEmbedded, with null as the last argument.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.FileMau.Mau_QT1_D03_TS_dinh_muc.xls", "Tải file mẫu QT_1(D03_TS)", "Mẫu QT_1(D03_TS)_định mức", null);
        }

        /// <summary>
        /// Returns false on every call.
        /// </summary>
        public override bool ValidateData()
        {
            try
            {
                return false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        /// <summary>
        /// Puts the cursor in cell 2 of the first grid row in edit mode; an empty grid is left
        /// alone.
        /// </summary>
        public override void FocusElement()
        {
            if (uG_D03TS.Rows.Count > 0)
            {
                this.uG_D03TS.Rows[0].Cells[2].Activate();
                uG_D03TS.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #region Event
        /// <summary>
        /// Raised when the grid builds its layout after DataSource is set. Hides TT, ck and Sott,
        /// sets widths, editors and date ranges, locks the first named column and keeps the first
        /// two in view. Any exception is shown and the rest of the setup is skipped.
        /// </summary>
        private void uG_D03TS_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["TT"].Hidden = true;
                band.Columns["ck"].Hidden = true;
                band.Columns["Sott"].Hidden = true;
                band.Columns[_mapName.NameProperty(x => x.CT01)].MinWidth = 65;
                band.Columns[_mapName.NameProperty(x => x.CT01)].Width = 65;
                band.Columns[_mapName.NameProperty(x => x.CT01)].MaxWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].Width = 250;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].MaxWidth = 400;
                band.Columns[_mapName.NameProperty(x => x.MaTheBHYT)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.MaTheBHYT)].Width = 150;
                band.Columns[_mapName.NameProperty(x => x.MaTheBHYT)].MaxWidth = 250;
                band.Columns[_mapName.NameProperty(x => x.NgaySinh)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.NgaySinh)].Width = 150;
                band.Columns[_mapName.NameProperty(x => x.NgaySinh)].MaxWidth = 200;
                band.Columns[_mapName.NameProperty(x => x.GioiTinh)].MinWidth = 50;
                band.Columns[_mapName.NameProperty(x => x.GioiTinh)].Width = 80;
                band.Columns[_mapName.NameProperty(x => x.GioiTinh)].MaxWidth = 100;
                // The gender column gets its combo from FormatProcess.CreateComboGioiTinh, called
                // with 1.
                FormatProcess.CreateComboGioiTinh(band.Columns[_mapName.NameProperty(x => x.GioiTinh)],1);
                band.Columns[_mapName.NameProperty(x => x.Lop)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.Lop)].Width = 90;
                band.Columns[_mapName.NameProperty(x => x.Lop)].MaxWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.SuDungTuThang)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.SuDungTuThang)].Width = 150;
                band.Columns[_mapName.NameProperty(x => x.SuDungTuThang)].MaxWidth = 250;
                band.Columns[_mapName.NameProperty(x => x.SuDungDenThang)].MinWidth = 100;
                band.Columns[_mapName.NameProperty(x => x.SuDungDenThang)].Width = 150;
                band.Columns[_mapName.NameProperty(x => x.SuDungDenThang)].MaxWidth = 250;
                // KCBBanDau takes its list from CaseClass.Vlstdm_benhvienByma_tinh with "22";
                // DropDownValidate checks typed text against that list, and Suggest with Contains
                // proposes entries that contain the typed text.
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh("22");
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].Width = 250;
                band.Columns[_mapName.NameProperty(x => x.KCBBanDau)].MaxWidth = 300;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].MinWidth = 150;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].Width = 300;
                band.Columns[_mapName.NameProperty(x => x.GhiChu)].MaxWidth = 400;
                // Date limits are computed from DateTime.Now each time the layout is built: birth
                // dates from 50 years ago up to now, the two usage dates within 10 years either
                // side of now.
                band.Columns[_mapName.NameProperty(x => x.NgaySinh)].MaxDate = DateTime.Now;
                band.Columns[_mapName.NameProperty(x => x.NgaySinh)].MinDate = DateTime.Now.AddYears(-50);
                band.Columns[_mapName.NameProperty(x => x.SuDungTuThang)].MaxDate = DateTime.Now.AddYears(10);
                band.Columns[_mapName.NameProperty(x => x.SuDungTuThang)].MinDate = DateTime.Now.AddYears(-10);
                band.Columns[_mapName.NameProperty(x => x.SuDungDenThang)].MaxDate = DateTime.Now.AddYears(10);
                band.Columns[_mapName.NameProperty(x => x.SuDungDenThang)].MinDate = DateTime.Now.AddYears(-10);
                // The first named column is read-only and styled like the header rows.
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellActivation = Activation.Disabled;
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns[_mapName.NameProperty(x => x.CT01)].CellAppearance.BackColor = Color.LightCyan;
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                // Fixed headers keep the CT01 and HoTen columns in view during horizontal
                // scrolling; the indicator button lets the user fix or release other columns.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[_mapName.NameProperty(x => x.CT01)].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(x => x.HoTen)].Header.Fixed = true;
                // BaseClass.FixGrid is applied after the column setup; row selectors then show row
                // indexes.
                BaseClass.FixGrid(uG_D03TS, false, false);
                uG_D03TS.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void _ucBenhVienId_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Turns off the grid's own confirmation prompt for every row deletion in this grid.
        /// </summary>
        private void uG_D03TS_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }
        /// <summary>
        /// Lets the user pick a file for a cell in the column at index 10. The path is stored only
        /// when the file is at most MainResource.txtFileSize bytes; otherwise
        /// MainResource.msgFileQuaLon is shown and the cell keeps its value.
        /// </summary>
        private void uG_D03TS_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (e.Cell.Row.Index >= 0 && e.Cell.Column.Index == 10)
                {
                    ofdFile.Filter = "Upload files (*.zip, *.rar, *.doc, *.docx, *.xls, xlsx, *.pdf)|*.zip; *.rar; *.doc; *.docx; *.xls; *.xlsx; *.pdf";
                    ofdFile.Multiselect = false;
                    ofdFile.Title = "Chọn tệp tin tải lên";
                    ofdFile.CheckFileExists = true;
                    ofdFile.CheckPathExists = true;
                    if (ofdFile.ShowDialog() == DialogResult.OK)
                    {
                        long repoSize = new FileInfo(ofdFile.FileName).Length;
                        // FileInfo.Length is in bytes; Convert.ToInt64 parses the resource text,
                        // and a non-numeric value ends in the catch.
                        if (repoSize <= Convert.ToInt64(MainResource.txtFileSize))
                        {
                            e.Cell.Value = ofdFile.FileName;
                        }
                        else
                        {
                            MessageBox.Show(MainResource.msgFileQuaLon);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Keeps the hospital code in cell 7 and the name in cell 8 in step: a pick in column 8
        /// writes the matching ma_bv into cell 7, and a pick in column 7 writes the matching ten_bv
        /// into cell 8. SingleOrDefault gives null on no match, leaving the other cell as it is,
        /// and throws on more than one match, which the catch shows.
        /// </summary>
        private void uG_D03TS_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Index == 8)
                {
                    var bv = _dm_benhviens.SingleOrDefault(bv1 => bv1.ten_bv == e.Cell.Text);
                    if (bv != null) uG_D03TS.Rows[e.Cell.Row.Index].Cells[7].Value = bv.ma_bv;
                }
                else if (e.Cell.Column.Index == 7)
                {
                    var id = e.Cell.Text;
                    var bv = _dm_benhviens.SingleOrDefault(bv1 => bv1.ma_bv == id);
                    if (bv != null) uG_D03TS.Rows[e.Cell.Row.Index].Cells[8].Value = bv.ten_bv;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
         
        private void uG_D03TS_AfterExitEditMode(object sender, EventArgs e)
        {
            
        }
        private void uG_D03TS_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Index == 8)
            {
                if (string.IsNullOrEmpty(e.Cell.Row.Cells[7].Value.ToString()))
                {
                    
                }
                else
                {
                   
                }
            }
        }
        /// <summary>
        /// Ticking the box enables the shared file panel and hides grid column 10; unticking does
        /// the reverse. LoadMaster raises this handler by setting Checked.
        /// </summary>
        private void ckbFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                upanelFile.Enabled = ckbFile.Checked;
                uG_D03TS.DisplayLayout.Bands[0].Columns[10].Hidden = ckbFile.Checked;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Fills txtFile with the chosen path; the filter and options match the cell button, but no
        /// size limit is applied here.
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            try
            {
                ofdFile.Filter = "Upload files (*.zip, *.rar, *.doc, *.docx, *.xls, xlsx, *.pdf)|*.zip; *.rar; *.doc; *.docx; *.xls; *.xlsx; *.pdf";
                ofdFile.Multiselect = false;
                ofdFile.Title = "Chọn tệp tin tải lên";
                ofdFile.CheckFileExists = true;
                ofdFile.CheckPathExists = true;
                if (ofdFile.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = ofdFile.FileName;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        private void ultraPanel1_PaintClient(object sender, PaintEventArgs e)
        {

        }
    }
}
