/*
 * Edits, as a grid, the rows stored under one IdRef, laid out along template rows that the detail
 * service returns for IdRef -1. LoadDetail builds a DataTable from GetTable, adds each template
 * STT's saved rows, or else the template row itself, and binds it; the hidden "xoa" column holds
 * each stored ID, 0 when the row is not yet stored. CheckEnumC70AHDPhan2 sorts rows by STT into
 * employee rows, title rows and others, and insert, delete, numbering and saving all key on it.
 * Deletes collect IDs in IdDelete, edits set HasDeleted, and SaveDetail sends both through
 * AddUpdateDelete. SaoChep and NapDuLIeu rebuild the table from another IdRef or from an Excel
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateDa;
using nhibernateHlp;
using System.Data;
using System.Drawing;

namespace vBHXH.FrmUserControl
{
    public partial class C70A_HD_Phan2 : FunctionControlHasGrid
    {
        #region Khởi tạo

        private readonly Ihs_D05TS_959_dtService _hsD05TS959DTSrv;
        private readonly Ihs_D05TS_959_msService _hsD05TS959MsSrv;
        /// <summary>
        /// Reads rows by IdRef (IdRef -1 returns the template rows), updates single rows, saves
        /// batches through AddUpdateDelete and removes all rows of an IdRef.
        /// </summary>
        private readonly Ihs_C70A_HD_P2_959_dtService _hsC70AHDPhan2959DTSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ins_chucvuService _iNsChucvuService;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly Ins_hosonhansu_LuongService _nsHosonhansu_LuongSrv;
        /// <summary>
        /// Employee records of the logged-in company, loaded by LocDuLieu before the grid is bound;
        /// they feed the HoTen combo and the fill-in after a HoTen edit. It stays null until a load
        /// returns a list.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSus;
        /// <summary>
        /// The table bound to ugDanhSach. LoadDetail, SaoChep and NapDuLIeu replace it with a new
        /// GetTable instance rather than clearing it, and SaveDetail and InsertUltraGridRow read it
        /// back from the grid's DataSource first, so they work on what the grid holds.
        /// </summary>
        private DataTable _tableNhanSu = new DataTable();
        private List<hs_D05TS_959_dt> _lstHsD05TS959DT = new List<hs_D05TS_959_dt>();
        /// <summary>
        /// Saved rows of the current IdRef after LoadDetail, or of the source IdRef while SaoChep
        /// runs.
        /// </summary>
        private List<hs_C70A_HD_P2_959_dt> _lstHsC70AHDPhan2959DT = new List<hs_C70A_HD_P2_959_dt>();
        public int Dot { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }

        /// <summary>
        /// Used only to turn hs_C70A_HD_P2_959_dt property expressions into their names, so table
        /// columns carry the entity's property names for CreateRow and CreateEntity.
        /// </summary>
        private PropertyDefault<hs_C70A_HD_P2_959_dt> _mapName = new PropertyDefault<hs_C70A_HD_P2_959_dt>();
        /// <summary>
        /// Maps a grid row index, taken when the HoTen edit ended, to the code entered there; the
        /// key is the row's position at that moment.
        /// </summary>
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// InitializeComponent must run first so ugDanhSach exists when the handlers below are
        /// attached; the services come from IoC.
        /// </summary>
        public C70A_HD_Phan2() : base()
        {
            InitializeComponent();
            _hsD05TS959DTSrv = IoC.Resolve<Ihs_D05TS_959_dtService>();
            _hsC70AHDPhan2959DTSrv = IoC.Resolve<Ihs_C70A_HD_P2_959_dtService>();
            _hsD05TS959MsSrv = IoC.Resolve<Ihs_D05TS_959_msService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _iNsChucvuService = IoC.Resolve<Ins_chucvuService>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterRowsDeleted += ugDanhSach_AfterRowsDeleted;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
        }
        #endregion
        #region Các phương thức override
        public override bool ValidateData()
        {
            try
            {
                // A DataSource that is not a DataTable makes the cast throw; the catch then shows
                // the error and the method returns false.
                DataTable table = (DataTable)ugDanhSach.DataSource;
                if (!KiemTraRong(table))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
        }

        /// <summary>
        /// Rewrites the message of data errors raised in the columns at index 10 and 3 of the band,
        /// and blanks the generic "Value cannot be null." text so that message shows empty.
        /// </summary>
        void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            try
            {
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
                {
                    e.ErrorText = @"Mã số BHXH gồm 10 ký tự số, bạn hãy nhập lại.";
                }
                if (e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 3)
                {
                    e.ErrorText = @"Họ tên không được tìm thấy, bạn hãy nhập lại.";
                }
                if (e.ErrorText == "Value cannot be null.")
                {
                    e.ErrorText = "";
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #region Sự kiện INPUT
        /// <summary>
        /// kiểm tra bảng có dữ liệu trả về true
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool KiemTraRong(DataTable dt)
        {
            // Returns true as soon as any cell of any row prints as non-empty; an empty table, or
            // one where every cell prints empty, gives false. DBNull prints as an empty string.
            bool kiemTra = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][j].ToString()))
                        {
                            kiemTra = true;
                            // The break leaves only the column loop; later rows are still scanned,
                            // but the result stays true.
                            break;
                        }
                    }
                }
            }
            return kiemTra;
        }

        protected override void LoadDetail()
        {
            try
            {
                // int.Parse throws on an IdRef that is not a number; the catch below then shows
                // the error and the grid stays unbound.
                _lstHsC70AHDPhan2959DT = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(int.Parse(IdRef));
                if (_lstHsC70AHDPhan2959DT != null && _lstHsC70AHDPhan2959DT.Count > 0)
                {
                    // Saved rows coded 231 (SinhConTongElbevo, a title code for IsColumnTitle) are
                    // re-coded to HTSinhConThongElbevo (232), an employee code, so they show and
                    // save as editable rows of that group.
                    if (_lstHsC70AHDPhan2959DT.Where(c => c.STT == 231).ToList().Count > 0)
                    {
                        foreach (var hs in _lstHsC70AHDPhan2959DT.Where(c => c.STT == 231).ToList())
                        {
                            hs.STT = (int)C70AHDP2Enum.HTSinhConThongElbevo;
                        }

                        // Runs only when some row had code 231: then every saved row, not only the
                        // re-coded ones, is cut to the limits that ugDanhSach_InitializeLayout
                        // sets as MaxLength and written back; e.g. a 300-character LyDoDieuChinh
                        // keeps its first 250 characters.
                        foreach (var hs in _lstHsC70AHDPhan2959DT)
                        {
                            hs.LyDoDieuChinh = !string.IsNullOrEmpty(hs.LyDoDieuChinh) && hs.LyDoDieuChinh.Length > 250 ? hs.LyDoDieuChinh.Substring(0, 250) : hs.LyDoDieuChinh;
                            hs.NoiDungDieuChinh = !string.IsNullOrEmpty(hs.NoiDungDieuChinh) && hs.NoiDungDieuChinh.Length > 250 ? hs.NoiDungDieuChinh.Substring(0, 250) : hs.NoiDungDieuChinh;
                            hs.DotGiaiQuyet = !string.IsNullOrEmpty(hs.DotGiaiQuyet) && hs.DotGiaiQuyet.Length > 150 ? hs.DotGiaiQuyet.Substring(0, 150) : hs.DotGiaiQuyet;
                            hs.HoTen = !string.IsNullOrEmpty(hs.HoTen) && hs.HoTen.Length > 150 ? hs.HoTen.Substring(0, 150) : hs.HoTen;
                            _hsC70AHDPhan2959DTSrv.Update(hs);
                        }
                        // Reloads so the list below holds the stored, re-coded values.
                        _lstHsC70AHDPhan2959DT = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(int.Parse(IdRef));
                    }
                }

                _tableNhanSu = GetTable();
                // The rows stored under IdRef -1 are the template: each gives one STT code, and
                // their order fixes the order of the grid's sections.
                var lstHsC70AHDPhan2959DTEnum = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(-1);
                if (lstHsC70AHDPhan2959DTEnum != null && lstHsC70AHDPhan2959DTEnum.Count > 0)
                {
                    foreach (var item in lstHsC70AHDPhan2959DTEnum)
                    {
                        var dsTsEnum = (C70AHDP2Enum)item.STT;
                        DataRow row;
                        // When saved rows share the template's STT they are added in its place,
                        // each with its stored ID in "xoa"; otherwise the template row goes in
                        // with xoa 0. A template code with saved rows therefore shows no template
                        // row of its own.
                        if (_lstHsC70AHDPhan2959DT != null && _lstHsC70AHDPhan2959DT.Count > 0 && _lstHsC70AHDPhan2959DT.Where(c => c.STT == item.STT).ToList().Count > 0)
                        {

                            foreach (var item2 in _lstHsC70AHDPhan2959DT.Where(c => c.STT == item.STT).ToList())
                            {
                                row = _tableNhanSu.CreateRow(item2, _mapName.NameProperty(x => x.HasDeleted));
                                // Loaded rows start with HasDeleted false;
                                // ugDanhSach_AfterCellUpdate sets it once a non-HoTen cell
                                // changes, and SaveDetail only updates stored rows that have it
                                // set.
                                row[_mapName.NameProperty(x => x.HasDeleted)] = false;
                                // The grid keeps the saved row's ID in "xoa".
                                row["xoa"] = item2.ID;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        else
                        {
                            row = _tableNhanSu.CreateRow(item, _mapName.NameProperty(x => x.HasDeleted));
                            row[_mapName.NameProperty(x => x.HasDeleted)] = false;
                            row["xoa"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }

                // The handlers are attached after the rows are in, so filling the table does not
                // run them; only the table built here gets them.
                _tableNhanSu.ColumnChanging += OnTableCellValueChanging;
                _tableNhanSu.ColumnChanged += table_ColumnChanged;
                _tableNhanSu.RowChanging += OnTableRowChanging;
                // Binding raises ugDanhSach_InitializeLayout, whose AddValueListNhanSu reads
                // _lstNhanSus, so the employee list is loaded before DataSource is set.
                LocDuLieu();
                ugDanhSach.DataSource = _tableNhanSu;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Column order matters: Stt opens cells by index 3 to 6, ugDanhSach_Error matches indexes,
        /// and NapDuLIeu hands these columns to FrmReadExcel as the import layout. "xoa" holds the
        /// stored ID (default 0), STTCaption the shown number, STT the C70AHDP2Enum code as int,
        /// and HasDeleted the edited flag (default false).
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dataTable = new DataTable();
            DataColumn dt = dataTable.Columns.Add("xoa", typeof(int));
            dt.DefaultValue = 0;

            dt = dataTable.Columns.Add("STTCaption", typeof(string));
            dt.Caption = "STT";

            dt = dataTable.Columns.Add("HoTen", typeof(string));
            dt.Caption = "Họ tên";
            // Map_Property registers in Map_Column which ns_hosonhansu property feeds this column,
            // HovaTen here and the same-named SoSoBHXH below.
            DataTableProcess.Map_Property<string>(dt, Map_Column, (ns_hosonhansu c) => c.HovaTen);

            dt = dataTable.Columns.Add(_mapName.NameProperty(x => x.SoSoBHXH), typeof(string));
            DataTableProcess.Map_Property<string>(dt, Map_Column, (ns_hosonhansu c) => c.SoSoBHXH);
            dt.Caption = "Số sổ BHXH";

            dt = dataTable.Columns.Add("DotGiaiQuyet", typeof(string));
            dt.Caption = "Đợt giải quyết";

            dt = dataTable.Columns.Add(_mapName.NameProperty(x => x.HinhThucTroCap), typeof(string));
            dt.Caption = "Lý do";

            dt = dataTable.Columns.Add("LyDoDieuChinh", typeof(string));
            dt.Caption = "Nguyên nhân dẫn đến điều chỉnh";

            dt = dataTable.Columns.Add("NoiDungDieuChinh", typeof(string));
            dt.Caption = "Nội dung điều chỉnh";

            dt = dataTable.Columns.Add("GhiChu", typeof(string));
            dt.Caption = "Ghi chú";

            dt = dataTable.Columns.Add(_mapName.NameProperty(x => x.STT), typeof(int));
            dt = dataTable.Columns.Add(_mapName.NameProperty(x => x.HasDeleted), typeof(bool));
            dt.DefaultValue = false;

            return dataTable;
        }

        /// <summary>
        /// Turns grid rows into entities and sends them in one AddUpdateDelete call together with
        /// IdDelete. Returns false, after showing the error, if anything throws.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var lstUpdate = new List<hs_C70A_HD_P2_959_dt>();
                var lstNew = new List<hs_C70A_HD_P2_959_dt>();
                var dt = new hs_C70A_HD_P2_959_dt();
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                foreach (DataRow row in _tableNhanSu.Rows)
                {
                    var item = new PropertyDefault<hs_C70A_HD_P2_959_dt>();
                    {
                        // The final else pairs with the outer if: rows that are not employee rows,
                        // or have no HoTen, are skipped unless they are the CongTong row, which is
                        // always built; employee rows with a HoTen are built too. E.g. a title row
                        // is skipped, an employee row with empty HoTen is skipped, the CongTong
                        // row is kept.
                        if (!CheckEnumC70AHDPhan2.IsColumnEdit(row) || string.IsNullOrEmpty(row["HoTen"].ToString()))
                            if (row[_mapName.NameProperty(x => x.STT)].ToString() != ((int)C70AHDP2Enum.CongTong).ToString())
                                continue;
                            else
                            {
                                // item carries the current IdRef into CreateEntity, so rows copied
                                // in by SaoChep or imported by NapDuLIeu are saved under this
                                // IdRef.
                                item.Add(x => x.IdRef, int.Parse(IdRef));
                                dt = DataTableProcess.CreateEntity<hs_C70A_HD_P2_959_dt>(row, item,
                                    null, "STTCaption", _mapName.NameProperty(x => x.HasDeleted));
                            }
                        else
                        {
                            item.Add(x => x.IdRef, int.Parse(IdRef));
                            dt = DataTableProcess.CreateEntity<hs_C70A_HD_P2_959_dt>(row, item,
                                null, "STTCaption", _mapName.NameProperty(x => x.HasDeleted));
                        }

                        // The ID comes from "xoa". A stored row (ID > 0) is sent only when
                        // HasDeleted is set, as an update; a row with ID 0 or less is sent as new;
                        // an unchanged stored row is not sent. E.g. xoa 15 with GhiChu edited goes
                        // to lstUpdate, xoa 15 untouched is left out, xoa 0 goes to lstNew.
                        dt.ID = (int)row["xoa"];
                        if (dt.ID > 0 && (bool)row[_mapName.NameProperty(x => x.HasDeleted)])
                            lstUpdate.Add(dt);
                        else
                            if (dt.ID <= 0)
                            lstNew.Add(dt);
                    }
                }
                // Both lists go in one call with IdDelete, which holds the IDs gathered by
                // DeleteUltraGridRow, SaoChep and NapDuLIeu.
                lstNew.AddRange(lstUpdate);
                _hsC70AHDPhan2959DTSrv.AddUpdateDelete(lstNew, IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes all rows stored under the current IdRef through DeleteAll; returns false, after
        /// showing the error, if a call throws.
        /// </summary>
        protected override bool Delete()
        {
            bool kiemTra = true;
            try
            {
                _hsC70AHDPhan2959DTSrv.DeleteAll(int.Parse(IdRef));
                _hsC70AHDPhan2959DTSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                kiemTra = false;
            }
            return kiemTra;
        }
        /// <summary>
        /// Walks the grid in order: each employee row gets the next number of a counter that
        /// restarts at every other row, so numbers run 1, 2, ... within a group; e.g. title,
        /// employee, employee, title, employee gives 1, 2, then 1. Other rows are locked, bold and
        /// PowderBlue, and the CongTong row keeps some cells open.
        /// </summary>
        protected override void Stt()
        {
            try
            {
                int rowCount = ugDanhSach.Rows.Count;
                if (rowCount <= 0)
                    return;

                int stt = 0;
                string sttCha = ""; ;

                foreach (var row in ugDanhSach.Rows)
                {
                    var sttColumn = row.Cells["STTCaption"].Value.ToString();

                    // Rows are sorted by STT into employee rows, the CongTong row and everything
                    // else; an empty STT on a non-employee row makes the CongTong cast throw and
                    // ends the pass in the outer catch.
                    if (CheckEnumC70AHDPhan2.IsColumnEdit(row))
                    {
                        // Per-row try, so one failing write shows its error and numbering goes on
                        // with the next row.
                        try
                        {
                            row.Cells["STTCaption"].Value = String.Format("{0}", (++stt).ToString());
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex, false, "");
                        }
                    }
                    else if ((C70AHDP2Enum)row.Cells["STT"].Value == C70AHDP2Enum.CongTong)
                    {

                        stt = 0;
                        sttCha = sttColumn;
                        foreach (var cell in row.Cells)
                        {
                            // Only columns 3 to 6 in the total row can be edited, by their index
                            // in the GetTable order: SoSoBHXH, DotGiaiQuyet, HinhThucTroCap and
                            // LyDoDieuChinh. Reordering columns in GetTable changes which cells
                            // stay open.
                            if (cell.Column.Index < 3 || cell.Column.Index > 6)
                            {
                                cell.Activation = Activation.NoEdit;
                                cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                                cell.Appearance.BackColor = Color.PowderBlue;
                            }
                            else
                                cell.Appearance.BackColor = Color.PowderBlue;
                        }
                    }
                    else
                    {
                        stt = 0;
                        sttCha = sttColumn;
                        foreach (var cell in row.Cells)
                        {
                            cell.Activation = Activation.NoEdit;
                            cell.Appearance.FontData.Bold = DefaultableBoolean.True;
                            cell.Appearance.BackColor = Color.PowderBlue;
                        }
                    }
                }
                // Clears any selection left after rebinding and restyling.
                ugDanhSach.Selected.Rows.Clear();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Chèn hàng giống hàng chức năng
        /// </summary>
        /// <returns></returns>
        protected override bool InsertRow()
        {
            try
            {
                // InsertUltraGridRow adds a row only when the active row or cell is an employee
                // row; otherwise nothing happens and true is still returned.
                InsertUltraGridRow();
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }

        /// <summary>
        /// Chèn hàng giống hàng bên dưới
        /// </summary>
        /// <returns></returns>
        public override bool KeyInsert()
        {
            try
            {
                // Same behaviour as InsertRow.
                return InsertRow();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }

        }

        /// <summary>
        /// Delete Row
        /// </summary>
        /// <returns></returns>
        protected override bool DeleteRow()
        {
            try
            {
                // Removes only employee rows from the grid and records their stored IDs in
                // IdDelete; the database delete happens on the next SaveDetail.
                DeleteUltraGridRow(ugDanhSach);
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return true;
            }
        }
        /// <summary>
        /// Opens FrmCopyData modally; the copy itself runs in frm_Closed, which is attached before
        /// ShowDialog so it is in place when the dialog closes.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            var frm = new FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }
        /// <summary>
        /// Sao chep 
        /// </summary>
        /// <param name="idrefSaoChep"></param>
        /// <param name="khongXoa"></param>
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            // Rebuilds the table along the template using rows stored under idrefSaoChep. For each
            // employee code it adds the source rows that have a HoTen as new rows; with khongXoa
            // it then copies the current grid's rows of that code with their IDs, otherwise it
            // adds their IDs to IdDelete and puts one template row in. Other codes get only their
            // template row.
            _tableNhanSu = GetTable();
            _lstHsC70AHDPhan2959DT = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(idrefSaoChep);
            if (_lstHsC70AHDPhan2959DT != null)
            {
                var table = (DataTable)ugDanhSach.DataSource;
                var lstHsC70AHDPhan2959DTEnum = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(-1);
                if (lstHsC70AHDPhan2959DTEnum != null && lstHsC70AHDPhan2959DTEnum.Count > 0)
                {
                    foreach (var item in lstHsC70AHDPhan2959DTEnum)
                    {
                        var dsTsEnum = (C70AHDP2Enum)item.STT;
                        DataRow row;
                        if (CheckEnumC70AHDPhan2.IsColumnEdit(dsTsEnum))
                        {
                            DataRow newRow;
                            if (_lstHsC70AHDPhan2959DT != null && _lstHsC70AHDPhan2959DT.Count > 0 &&
                                _lstHsC70AHDPhan2959DT.Where(c => c.STT == item.STT)
                                    .ToList()
                                    .Count >
                                0 && _tableNhanSu.Rows.Count >= 1)
                            {

                                // Source rows go in with xoa 0, so SaveDetail stores them as new
                                // rows of the current IdRef instead of updating the source's rows.
                                foreach (var item2 in _lstHsC70AHDPhan2959DT.Where(c => c.STT == item.STT && !string.IsNullOrEmpty(c.HoTen)).ToList())
                                {
                                    newRow = _tableNhanSu.CreateRow(item2);
                                    newRow["xoa"] = 0;
                                    _tableNhanSu.Rows.Add(newRow);
                                }
                            }

                            if (khongXoa && table.AsEnumerable().Any(c => c.Field<C70AHDP2Enum>("STT") == dsTsEnum) && _tableNhanSu.Rows.Count >= 1)
                            {
                                // Kept rows copy every column, "xoa" and HasDeleted included, so
                                // SaveDetail still treats them as the stored rows they are.
                                foreach (DataRow rows in table.AsEnumerable().Where(c => c.Field<C70AHDP2Enum>("STT") == dsTsEnum).CopyToDataTable().Rows)
                                {
                                    DataRow newrow = _tableNhanSu.NewRow();
                                    foreach (DataColumn column in newrow.Table.Columns)
                                    {
                                        newrow[column.ColumnName] = rows[column.ColumnName];
                                    }
                                    _tableNhanSu.Rows.Add(newrow);
                                }
                            }
                            else
                            {
                                // Without khongXoa, the current stored rows of this code are
                                // marked for deletion on save and replaced by one blank template
                                // row.
                                foreach (DataRow rows in table.AsEnumerable().Where(c => c.Field<C70AHDP2Enum>("STT") == dsTsEnum).ToList())
                                {
                                    if ((int)rows["xoa"] > 0)
                                        IdDelete.Add((int)rows["xoa"]);

                                }
                                _tableNhanSu.Rows.Add(_tableNhanSu.CreateRow(item));
                            }
                        }
                        else
                        {
                            row = _tableNhanSu.CreateRow(item);
                            row["xoa"] = 0;
                            _tableNhanSu.Rows.Add(row);
                        }
                    }
                }
                // Binding the new table raises InitializeLayout again; Stt then renumbers and
                // restyles.
                ugDanhSach.DataSource = _tableNhanSu;
                Stt();
            }

        }

        #endregion

        #endregion

        #region Code riêng

        /// <summary>
        /// Deletes either the row of the active cell, if it is an employee row, or else the
        /// selected employee rows; stored IDs (xoa &gt; 0) go to IdDelete for SaveDetail. Title,
        /// template and CongTong rows are never removed here.
        /// </summary>
        private void DeleteUltraGridRow(UltraGrid grid)
        {
            int rowActiveIndex = 0;
            if (grid.ActiveCell != null && CheckEnumC70AHDPhan2.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
            {
                var objID = grid.Rows[grid.ActiveCell.Row.Index].Cells["xoa"].Value.ToString();
                // An empty "xoa" counts as 0, so a row that was never stored adds nothing to
                // IdDelete.
                var id = int.Parse(string.IsNullOrEmpty(objID) ? "0" : objID);
                if (id > 0) IdDelete.Add(id);
                rowActiveIndex = grid.ActiveCell.Row.Index;
                // false turns off the grid's delete prompt.
                grid.Rows[grid.ActiveCell.Row.Index].Delete(false);
            }
            else if (grid.Selected.Rows.Count > 0)
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (UltraGridRow item in grid.Selected.Rows)
                {
                    var objID = item.Cells["xoa"].Value.ToString();
                    var id = int.Parse(string.IsNullOrEmpty(objID) ? "0" : objID);
                    if (CheckEnumC70AHDPhan2.IsColumnEdit(item))
                    {
                        if (id > 0) IdDelete.Add(id);
                        rows.Add(item);
                        rowActiveIndex = item.Index;
                    }
                }
                // The selection is replaced by the filtered employee rows, so DeleteSelectedRows,
                // again without a prompt, cannot take title rows with it.
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.AddRange(rows.ToArray());
                grid.DeleteSelectedRows(false);
            }

            // rowActiveIndex is the deleted row's old index (the last one for a multi-delete), so
            // afterwards the row above sits at index - 1 and the row that followed sits at the
            // index itself. Both checks can succeed, and the second then takes focus; e.g.
            // deleting row 5 of 10 tries row 4, then the row now at 6. Row 0 is never chosen since
            // the check needs index - 1 > 0.
            if (rowActiveIndex < grid.Rows.Count)
            {
                if (rowActiveIndex - 1 > 0 && CheckEnumC70AHDPhan2.IsColumnEdit(grid.Rows[rowActiveIndex - 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[rowActiveIndex - 1].Cells["HoTen"];
                    grid.Rows[rowActiveIndex - 1].Cells["HoTen"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
                if (rowActiveIndex + 1 < grid.Rows.Count && CheckEnumC70AHDPhan2.IsColumnEdit(grid.Rows[rowActiveIndex + 1]))
                {
                    grid.ActiveCell = ugDanhSach.Rows[rowActiveIndex + 1].Cells["HoTen"];
                    grid.Rows[rowActiveIndex + 1].Cells["HoTen"].Activate();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Clears any error text on the row's HoTen column and returns true; the three table change
        /// handlers call it, so each change wipes that error.
        /// </summary>
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool kiemTra = true;
            row.SetColumnError(row.Table.Columns["HoTen"], "");
            return kiemTra;
        }

        /// <summary>
        /// Inserts a blank row under the active employee row, taking ActiveRow first and else the
        /// active cell's row.
        /// </summary>
        private void InsertUltraGridRow()
        {
            if ((ugDanhSach.ActiveRow != null && CheckEnumC70AHDPhan2.IsColumnEdit(ugDanhSach.ActiveRow)) || (ugDanhSach.ActiveCell != null && CheckEnumC70AHDPhan2.IsColumnEdit(ugDanhSach.ActiveCell.Row)))
            {
                var activeRowIndex = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : (ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1);
                if (activeRowIndex == -1) return;
                var activeRow = ugDanhSach.Rows[activeRowIndex];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                var newrow = _tableNhanSu.NewRow();
                // Copying STT makes the new row an employee row of the same group; "xoa" takes its
                // default 0, so SaveDetail adds it as new.
                newrow["STT"] = activeRow.Cells["STT"].Value;
                _tableNhanSu.Rows.InsertAt(newrow, activeRowIndex + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                // UpdateData commits pending grid edits to the table; Stt then numbers and styles
                // the new row before focus moves to its HoTen cell in edit mode, e.g. active index
                // 4 gives the new row, and focus, at 5.
                ugDanhSach.UpdateData();
                ugDanhSach.Update();

                Stt();
                ugDanhSach.ActiveCell = ugDanhSach.Rows[activeRowIndex + 1].Cells["HoTen"];
                ugDanhSach.Rows[activeRowIndex + 1].Cells["HoTen"].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        #region Sự kiện
        private void LocDuLieu()
        {
            try
            {
                // int.Parse on IdRef can throw here; the catch shows it and _lstNhanSus stays as
                // it was.
                kykekhai kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                // Loads the employees of the logged-in company (DangNhap.ThongTinCongTy.ID); a
                // null result keeps the earlier list.
                IList<ns_hosonhansu> lst = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (lst != null)
                {
                    _lstNhanSus = lst.ToList();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Builds a ValueList with Ma as the stored value and Ten as the shown text; a null list
        /// gives an empty ValueList.
        /// </summary>
        private ValueList CreateValueList(List<ns_hosonhansu> lstHosonhansus)
        {
            var valueList = new ValueList();
            if (lstHosonhansus != null)
            {
                foreach (var nhanSu in lstHosonhansus)
                {
                    valueList.ValueListItems.Add(nhanSu.Ma, nhanSu.Ten);
                }
            }
            return valueList;
        }

        /// <summary>
        /// Imports rows from an Excel sheet through FrmReadExcel, which gets GetTable's columns
        /// with "xoa" listed apart. On OK the table is rebuilt along the template, and act.AddNew
        /// decides whether current rows are kept or their stored IDs go to IdDelete.
        /// </summary>
        public void NapDuLIeu()
        {
            var act = new Frm.FrmReadExcel("C70A_HD_Phan2", "");
            if (act.ShowDialog(GetTable().Columns, 2, new[] { "xoa" }) ==
                DialogResult.OK)
            {
                try
                {
                    var dtExcel = act.Table;
                    var value = act.AddNew;
                    // An empty sheet only shows the count and leaves the grid as it is.
                    if (dtExcel.Rows.Count <= 0)
                    {
                        MessageBox.Show(@"Hoàn thành! Tìm thấy " + dtExcel.Rows.Count +
                                        " bản ghi trong tệp Excel!", @"THÔNG BÁO",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                    _tableNhanSu = GetTable();

                    // Pairs of section codes: an Excel row coded with a key opens a block, and the
                    // first later row coded with its value closes it.
                    var dicComperC70AHDPhan2EnumSortProcess = new Dictionary<C70AHDP2Enum, C70AHDP2Enum>()
                    {
                        {C70AHDP2Enum.CDOmDau, C70AHDP2Enum.BanThanOmElbevo},
                        {C70AHDP2Enum.BanThanOmDaiNgay, C70AHDP2Enum.ConOm},
                        {C70AHDP2Enum.CDThaiSan, C70AHDP2Enum.KhamThai},
                        {C70AHDP2Enum.SayThai, C70AHDP2Enum.SinhCon},
                        {C70AHDP2Enum.MangThaiHo, C70AHDP2Enum.NhoMangThaiHo},
                        {C70AHDP2Enum.VoSinhCon, C70AHDP2Enum.HuongTroCap},
                        {C70AHDP2Enum.BienPhapTranhThai, C70AHDP2Enum.DuongSucPhucHoiSK},
                        {C70AHDP2Enum.NghiDsOmDau, C70AHDP2Enum.NghiSauTS},
                        {C70AHDP2Enum.NghiDSsauTNLĐ_NN, C70AHDP2Enum.CongTong}
                    };

                    if (dtExcel != null)
                    {
                        var tableOld = (DataTable)ugDanhSach.DataSource;
                        var lstHsC70AHDPhan2959DTEnum = _hsC70AHDPhan2959DTSrv.GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(-1);
                        if (lstHsC70AHDPhan2959DTEnum != null && lstHsC70AHDPhan2959DTEnum.Count > 0)
                        {
                            for (var i = 0; i < lstHsC70AHDPhan2959DTEnum.Count; i++)
                            {

                                var hs59 = lstHsC70AHDPhan2959DTEnum[i];
                                C70AHDP2Enum dsTsEnum = (C70AHDP2Enum)hs59.STT;

                                // Excel rows are only taken for employee codes, from the third
                                // template entry on (i > 1), when the old table has rows and the
                                // template entry just before is a key of the pairs above. E.g.
                                // with BanThanOmDaiNgay just before the current code, the Excel
                                // rows after the row coded BanThanOmDaiNgay, up to the row coded
                                // ConOm, are imported under the current code.
                                if (CheckEnumC70AHDPhan2.IsColumnEdit(dsTsEnum))
                                {
                                    #region Code đưa dữ liệu excel vào

                                    //Nếu thấy cùng STT
                                    if (dtExcel.Rows.Count > 0 && tableOld.Rows.Count >= 1 && i > 1 && dicComperC70AHDPhan2EnumSortProcess.ContainsKey((C70AHDP2Enum)lstHsC70AHDPhan2959DTEnum[i - 1].STT))
                                        for (int iExcel = 0; iExcel < dtExcel.Rows.Count; iExcel++)
                                        {

                                            if (string.IsNullOrEmpty(dtExcel.Rows[iExcel]["STT"].ToString()))
                                                continue;
                                            var C70AHDPhan2EnumExcel = (C70AHDP2Enum)dtExcel.Rows[iExcel]["STT"];
                                            // Only the first Excel row matching the previous
                                            // template code opens the block; the break after the
                                            // copy loop stops the search there.
                                            if (dicComperC70AHDPhan2EnumSortProcess.ContainsKey(C70AHDPhan2EnumExcel) && (int)C70AHDPhan2EnumExcel == lstHsC70AHDPhan2959DTEnum[i - 1].STT)
                                            {
                                                // The bound Count - 1 leaves the sheet's last row
                                                // out of any block.
                                                for (int j = (iExcel + 1); j < dtExcel.Rows.Count - 1; j++)
                                                {
                                                    // Reaching the closing code of the pair ends the
                                                    // block.
                                                    if (dicComperC70AHDPhan2EnumSortProcess.Any(c => c.Key == C70AHDPhan2EnumExcel && !string.IsNullOrEmpty(dtExcel.Rows[j]["STT"].ToString()) && c.Value == (C70AHDP2Enum)dtExcel.Rows[j]["STT"]))
                                                    {
                                                        iExcel = j - 1; break;
                                                    }
                                                    var newrow = _tableNhanSu.NewRow();
                                                    foreach (DataColumn column in newrow.Table.Columns)
                                                    {
                                                        newrow[column.ColumnName] = dtExcel.Rows[j][column.ColumnName];
                                                    }
                                                    // Each imported row takes the current employee code,
                                                    // whatever STT it had in the sheet, and rows without
                                                    // a HoTen are dropped.
                                                    newrow["STT"] = dsTsEnum;
                                                    if (!string.IsNullOrEmpty(newrow["HoTen"].ToString()))
                                                        _tableNhanSu.Rows.InsertAt(newrow, _tableNhanSu.Rows.Count);
                                                }
                                                break;
                                            }
                                        }

                                    #endregion
                                    //Trộng Data cũ vào dữ liệu mới.
                                    //Nếu phần đang sét có dl cũ và dữ liệu cũ có dl trong phần đang được đang sét
                                    if (value &&
                                        tableOld.AsEnumerable().Any(x => !string.IsNullOrEmpty(x.Field<C70AHDP2Enum>("STT").ToString()) && x.Field<C70AHDP2Enum>("STT") == dsTsEnum) &&
                                        tableOld.Rows.Count >= 1)
                                    {
                                        // With AddNew, the old rows of this code that have a HoTen
                                        // are appended after the imported ones, keeping their IDs.
                                        foreach (DataRow rows in tableOld.AsEnumerable().Where(x => !string.IsNullOrEmpty(x.Field<C70AHDP2Enum>("STT").ToString()) && x.Field<C70AHDP2Enum>("STT") == dsTsEnum).CopyToDataTable().Rows)
                                        {
                                            var newrow = _tableNhanSu.NewRow();
                                            foreach (DataColumn column in newrow.Table.Columns)
                                            {
                                                newrow[column.ColumnName] = rows[column.ColumnName];
                                            }
                                            if (!string.IsNullOrEmpty(newrow["HoTen"].ToString()))
                                                _tableNhanSu.Rows.InsertAt(newrow, _tableNhanSu.Rows.Count);
                                        }

                                    }
                                }
                                // Every template entry then adds its own row with xoa 0, after any
                                // rows taken for its code.
                                var row = _tableNhanSu.CreateRow(hs59);
                                row["xoa"] = 0;
                                _tableNhanSu.Rows.Add(row);
                            }
                        }
                        //Thêm id xóa nếu như không giữ lại dữ liệu cũ
                        if (!value)
                        {
                            // Without AddNew, every stored old row's ID goes to IdDelete, so
                            // SaveDetail removes the rows no longer shown.
                            foreach (DataRow rows in tableOld.Rows)
                            {
                                if (rows["xoa"] != null && (int)rows["xoa"] > 0)
                                {
                                    IdDelete.Add((int)rows["xoa"]);
                                }
                            }
                        }

                        // Binding raises InitializeLayout; Stt numbers and styles the rebuilt
                        // grid.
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
                    FormatProcess.ShowException(ex, false, "");
                }
            }
        }

        /// <summary>
        /// Marks a row as edited when any cell other than HoTen changes, so SaveDetail updates a
        /// stored row. Writing true here raises the event again for HasDeleted, which then stops
        /// because the flag is already true.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != "HoTen" && !string.IsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(x => x.HasDeleted)].Value.ToString()) && !(bool)e.Cell.Row.Cells[_mapName.NameProperty(x => x.HasDeleted)].Value)
                {
                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.HasDeleted)].Value = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveCell == null) return;
                //Cập nhật table từ HS nhân sự
                if (ugDanhSach.ActiveCell.Column.Key == "HoTen")
                {
                    // The HoTen cell holds the employee code (Ma) from the combo. The
                    // matching record fills the row's mapped columns. Codes that match no record
                    // are still stored in flagHoSoNS under the row index.
                    object ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_lstNhanSus != null)
                        {
                            // The match is on Ma; when several records share a code, the first one
                            // fills the row.
                            var hoSoNhanSu = _lstNhanSus.FirstOrDefault(c => c.Ma == ma.ToString());
                            if (hoSoNhanSu != null)
                            {
                                DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], hoSoNhanSu, MapTableName);
                            }
                            flagHoSoNS[ugDanhSach.ActiveCell.Row.Index] = ma.ToString();
                        }
                    }

                }
                //Data không được dài quá 250 ký tự
                if (ugDanhSach.ActiveCell.Row.Cells["STT"].Value.ToString() != ((int)C70AHDP2Enum.CongTong).ToString())
                    if (!string.IsNullOrEmpty(ugDanhSach.ActiveCell.Value.ToString()) && ugDanhSach.ActiveCell.Value.ToString().Length > 250 && (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(x => x.HinhThucTroCap) || ugDanhSach.ActiveCell.Column.Key == "LyDoDieuChinh"))
                    {
                        // Outside the CongTong row, HinhThucTroCap and LyDoDieuChinh are cut to
                        // 250 characters on leaving edit mode, e.g. 260 characters keep the first
                        // 250.
                        ugDanhSach.ActiveCell.Value = ugDanhSach.ActiveCell.Value.ToString().Substring(0, 250);
                    }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Runs each time DataSource is set. Hides the bookkeeping columns xoa, STT and HasDeleted,
        /// pins STTCaption and HoTen, and sets MaxLength to the same 250 and 150 limits that
        /// LoadDetail trims to.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                //------------------------------------Ẩn cột_________________________
                band.Columns["xoa"].Hidden = true;
                band.Columns["STT"].Hidden = true;
                band.Columns["HasDeleted"].Hidden = true;
                band.Columns["STTCaption"].MinWidth = 50;
                band.Columns["STTCaption"].MaxWidth = 60;
                band.Columns["STTCaption"].Header.Fixed = true;
                // HoTen is held at exactly 430 by equal minimum and maximum widths.
                band.Columns["HoTen"].MinWidth = 430;
                band.Columns["HoTen"].MaxWidth = 430;
                band.Columns["HoTen"].Header.Fixed = true;
                band.Columns[_mapName.NameProperty(x => x.HinhThucTroCap)].MaxLength = 250;
                band.Columns["LyDoDieuChinh"].MaxLength = 250;
                band.Columns["NoiDungDieuChinh"].MaxLength = 250;
                band.Columns["GhiChu"].MaxLength = 250;
                band.Columns["DotGiaiQuyet"].MaxLength = 150;
                band.Columns["HoTen"].MaxLength = 150;
                FormatProcess.FormatSoDinhDanh(band.Columns["SoSoBHXH"]);
                // STTCaption is filled only by Stt and ugDanhSach_AfterRowsDeleted, so its cells
                // are read-only.
                band.Columns["STTCaption"].CellActivation = Activation.NoEdit;
                band.Columns["STTCaption"].CellAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Columns["STTCaption"].CellAppearance.BackColor = Color.LightCyan;
                //----------------Làm mịn_________________________
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // Attaches the employee combo to HoTen; it relies on _lstNhanSus, loaded earlier
                // by LocDuLieu.
                AddValueListNhanSu();
                ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.None;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Puts a combo on HoTen that shows HovaTen, stores Ma, and lists Ma and SoSoBHXH as extra
        /// columns; Suggest with Contains lets a typed fragment match anywhere in the text. When
        /// the list is null or empty, the same combo is also set on each employee row's HoTen cell
        /// that has an STT.
        /// </summary>
        private void AddValueListNhanSu()
        {
            var band = ugDanhSach.DisplayLayout.Bands[0];
            if (_lstNhanSus != null && _lstNhanSus.Count > 0)
            {
                var itemColumns = new Dictionary<string, ItemCombo>()
                {
                    {"Ma", new ItemCombo(){Hidden = false, Caption = "Mã"}},
                    {"SoSoBHXH", new ItemCombo(){Hidden = false, Caption = "CCCD"}},
                };
                var c1 = CaseClass.CreateComboValueList(this, _lstNhanSus, "HovaTen", "Ma", itemColumns);
                var column = band.Columns["HoTen"];
                column.ValueList = c1;
                column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
            else
            {
                var itemColumns = new Dictionary<string, ItemCombo>()
                {
                    {"Ma", new ItemCombo(){Hidden = false, Caption = "Mã"}},
                    {"SoSoBHXH", new ItemCombo(){Hidden = false, Caption = "CCCD"}},
                };
                var c1 = CaseClass.CreateComboValueList(this, _lstNhanSus, "HovaTen", "Ma", itemColumns);
                var column = band.Columns["HoTen"];
                column.ValueList = c1;
                column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
                var cbHoTen = c1;
                foreach (var rowSum in ugDanhSach.Rows)
                {
                    if (CheckEnumC70AHDPhan2.IsColumnEdit(rowSum) && !string.IsNullOrEmpty(rowSum.Cells["STT"].Value.ToString()))
                    {
                        rowSum.Cells["HoTen"].ValueList = cbHoTen;
                    }
                }

                column.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
                column.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            }
        }

        /// <summary>
        /// Renumbers employee rows after a delete with a counter that restarts at any other row.
        /// The loop stops before the last row, so that row is not renumbered and Rows[index + 1]
        /// stays in range.
        /// </summary>
        private void ugDanhSach_AfterRowsDeleted(object sender, EventArgs e)
        {
            try
            {
                int rowCount = ugDanhSach.Rows.Count;
                if (rowCount <= 0)
                    return;

                int stt = 0;
                string sttCha = string.Empty;
                for (int index = 0; index < ugDanhSach.Rows.Count - 1; index++)
                {
                    var row = ugDanhSach.Rows[index];
                    var sttColumn = row.Cells["STTCaption"].Value.ToString();

                    if (CheckEnumC70AHDPhan2.IsColumnEdit(row))
                    {
                        // Employee rows get the running counter of their group.
                        row.Cells["STTCaption"].Value = String.Format("{0}", (++stt).ToString());
                    }
                    else
                    {
                        stt = 0;
                        if (CheckEnumC70AHDPhan2.IsColumnEdit(row))
                        {
                            row.Cells["STTCaption"].Value = String.Format("{0}", sttCha, ++stt);
                        }
                        else if (CheckEnumC70AHDPhan2.IsColumnTitle(ugDanhSach.Rows[row.Index]) && !CheckEnumC70AHDPhan2.IsColumnEdit(ugDanhSach.Rows[row.Index + 1]))
                        {
                            // A title row followed directly by a non-employee row gets a new row
                            // placed below it with STT one higher. Every title code in
                            // C70AHDP2Enum plus one is the matching employee code, e.g.
                            // BanThanOmElbevo 110 gives HTenOmElbevo 111.
                            var rowInsert = ugDanhSach.DisplayLayout.Bands[0].AddNew();
                            rowInsert.Cells[_mapName.NameProperty(x => x.STT)].Value = (int)row.Cells[_mapName.NameProperty(x => x.STT)].Value + 1;
                            rowInsert.Cells[_mapName.NameProperty(x => x.CT01)].Value = "Khác";
                            rowInsert.ParentCollection.Move(rowInsert, row.Index + 1);
                            // Skips over the inserted row so the loop resumes after it.
                            index++;
                        }
                    }
                }
                ugDanhSach.Selected.Rows.Clear();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }


        private void OnTableCellValueChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Each of the three table change handlers only calls BatLoiDongCotSai for the changed
            // row.
            BatLoiDongCotSai(e.Row, e.Column);
        }

        private void OnTableRowChanging(object sender, DataRowChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Row.Table.Columns["STT"]);
        }
        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            BatLoiDongCotSai(e.Row, e.Column);
        }

        /// <summary>
        /// Runs when FrmCopyData closes and passes its chosen source IdRef and khongXoa to SaoChep.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                // SaoChep runs only when the copy dialog was accepted.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #region 1.Phần code dành cho C70A_HD_P2

        /// <summary>
        /// STT codes. Each title code has its employee code one higher (110 and 111 through 330 and
        /// 331); CDOmDau, CDThaiSan, SinhCon, DuongSucPhucHoiSK and CongTong are neither, and
        /// CongTong marks the total row. Codes are stored as int in the STT column and cast back to
        /// this enum.
        /// </summary>
        public enum C70AHDP2Enum
        {
            CDOmDau = 100,
            BanThanOmElbevo = 110,
            HTenOmElbevo = 111,
            BanThanOmDaiNgay = 120,
            HTenBanThamOmDaiNgay = 121,
            ConOm = 130,
            HTenConOm = 131,
            CDThaiSan = 200,
            KhamThai = 210,
            HTenKhamThai = 211,
            SayThai = 220,
            HTenSayThai = 221,
            SinhCon = 230,
            SinhConTongElbevo = 231,
            HTSinhConThongElbevo = 232,
            SinhConKhoan3Dieu31 = 233,
            HTSinhConKhoan3Dieu31 = 234,
            SinhConKhoan4Dieu34 = 235,
            HTSinhConKhoan4Dieu34 = 236,
            SinhConKhoan6Dieu34 = 237,
            HTSinhConKhoan6Dieu34 = 238,
            MangThaiHo = 240,
            HTMangThaiHo = 241,
            NhoMangThaiHo = 250,
            HTNhoMangThaiHo = 251,
            VoSinhCon = 260,
            HTVoSinhCon = 261,
            HuongTroCap = 270,
            HTHuongTroCap = 271,
            BienPhapTranhThai = 280,
            HTenBienPhapTranhThai = 281,
            DuongSucPhucHoiSK = 300,
            NghiDsOmDau = 310,
            HTenNghiDsOmDau = 311,
            NghiSauTS = 320,
            HTenNghiSauTS = 321,
            NghiDSsauTNLĐ_NN = 330,
            HTNghiDSsauTNLĐ_NN = 331,
            CongTong = 500
        }

        /// <summary>
        /// Classifies rows by STT: 17 employee codes and 17 title codes; every other code, CongTong
        /// included, is neither.
        /// </summary>
        public static class CheckEnumC70AHDPhan2
        {
            /// <summary>
            /// Accepts a DataRow or an UltraGridRow; an empty STT, or any other object, falls back
            /// to CDOmDau and gives false.
            /// </summary>
            public static bool IsColumnEdit(object objectRow)
            {
                C70AHDP2Enum stt = C70AHDP2Enum.CDOmDau;
                var row = objectRow as UltraGridRow;
                var dataRow = objectRow as DataRow;
                if (dataRow != null && !string.IsNullOrEmpty(dataRow["STT"].ToString())) stt = (C70AHDP2Enum)dataRow["STT"];
                else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())) stt = (C70AHDP2Enum)row.Cells["STT"].Value;
                switch (stt)
                {
                    case C70AHDP2Enum.HTenOmElbevo:
                    case C70AHDP2Enum.HTenBanThamOmDaiNgay:
                    case C70AHDP2Enum.HTenConOm:
                    case C70AHDP2Enum.HTenKhamThai:
                    case C70AHDP2Enum.HTenSayThai:
                    case C70AHDP2Enum.HTSinhConThongElbevo:
                    case C70AHDP2Enum.HTSinhConKhoan3Dieu31:
                    case C70AHDP2Enum.HTSinhConKhoan4Dieu34:
                    case C70AHDP2Enum.HTSinhConKhoan6Dieu34:
                    case C70AHDP2Enum.HTMangThaiHo:
                    case C70AHDP2Enum.HTNhoMangThaiHo:
                    case C70AHDP2Enum.HTVoSinhCon:
                    case C70AHDP2Enum.HTHuongTroCap:
                    case C70AHDP2Enum.HTenBienPhapTranhThai:
                    case C70AHDP2Enum.HTenNghiDsOmDau:
                    case C70AHDP2Enum.HTenNghiSauTS:
                    case C70AHDP2Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                }
                return false;
            }
            /// <summary>
            /// Same lookup as IsColumnEdit(object), checked against the title codes instead.
            /// </summary>
            public static bool IsColumnTitle(object objectRow)
            {
                C70AHDP2Enum stt = C70AHDP2Enum.CDOmDau;
                var row = objectRow as UltraGridRow;
                var dataRow = objectRow as DataRow;
                if (dataRow != null && !string.IsNullOrEmpty(dataRow["STT"].ToString())) stt = (C70AHDP2Enum)dataRow["STT"];
                else if (row != null && !string.IsNullOrEmpty(row.Cells["STT"].Value.ToString())) stt = (C70AHDP2Enum)row.Cells["STT"].Value;
                switch (stt)
                {
                    case C70AHDP2Enum.BanThanOmElbevo:
                    case C70AHDP2Enum.BanThanOmDaiNgay:
                    case C70AHDP2Enum.ConOm:
                    case C70AHDP2Enum.KhamThai:
                    case C70AHDP2Enum.SayThai:
                    case C70AHDP2Enum.SinhConTongElbevo:
                    case C70AHDP2Enum.SinhConKhoan3Dieu31:
                    case C70AHDP2Enum.SinhConKhoan4Dieu34:
                    case C70AHDP2Enum.SinhConKhoan6Dieu34:
                    case C70AHDP2Enum.MangThaiHo:
                    case C70AHDP2Enum.NhoMangThaiHo:
                    case C70AHDP2Enum.VoSinhCon:
                    case C70AHDP2Enum.HuongTroCap:
                    case C70AHDP2Enum.BienPhapTranhThai:
                    case C70AHDP2Enum.NghiDsOmDau:
                    case C70AHDP2Enum.NghiSauTS:
                    case C70AHDP2Enum.NghiDSsauTNLĐ_NN:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Overload for callers that already hold the code, as SaoChep and NapDuLIeu do.
            /// </summary>
            public static bool IsColumnEdit(C70AHDP2Enum stt)
            {
                switch (stt)
                {
                    case C70AHDP2Enum.HTenOmElbevo:
                    case C70AHDP2Enum.HTenBanThamOmDaiNgay:
                    case C70AHDP2Enum.HTenConOm:
                    case C70AHDP2Enum.HTenKhamThai:
                    case C70AHDP2Enum.HTenSayThai:
                    case C70AHDP2Enum.HTSinhConThongElbevo:
                    case C70AHDP2Enum.HTSinhConKhoan3Dieu31:
                    case C70AHDP2Enum.HTSinhConKhoan4Dieu34:
                    case C70AHDP2Enum.HTSinhConKhoan6Dieu34:
                    case C70AHDP2Enum.HTMangThaiHo:
                    case C70AHDP2Enum.HTNhoMangThaiHo:
                    case C70AHDP2Enum.HTVoSinhCon:
                    case C70AHDP2Enum.HTHuongTroCap:
                    case C70AHDP2Enum.HTenBienPhapTranhThai:
                    case C70AHDP2Enum.HTenNghiDsOmDau:
                    case C70AHDP2Enum.HTenNghiSauTS:
                    case C70AHDP2Enum.HTNghiDSsauTNLĐ_NN:
                        return true;
                }
                return false;
            }
        }

        #endregion

        #endregion
    }
}
