/*
 * Edits a document of returned health-insurance cards: four header editors (from date, to date,
 * number, card count) above a grid of card rows holding name, social-insurance book number, card
 * code, note and a link Guid to a row of a D02 grid. Loading reads the header and the rows for
 * IdRef through injected services. Saving writes the header, then adds rows whose ID is zero or
 * less, updates saved rows flagged in checkRow and deletes the IDs queued in IdDelete. Rows also
 * arrive by copying another document (ShowDialogSaoChep, frm_Closed, SaoChep), by Excel import, or
 * by syncing with a D02 grid in GetDataBBTT. These paths share IdDelete, the _keyRow counter,
 * _dictionaryhsChiTiet and lstDeleteNapDuLieu, so a path that queues or numbers rows affects what
 * later saves and syncs do.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateDa;
using nhibernateHlp;
using sdenum;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using nhibernateCor.IService;

namespace vBHXH.FrmUserControl
{
    #region

    #endregion

    /// <summary>
    /// Supplies the GetTable, LoadData, LoadMaster, LoadDetail, SaveMaster, SaveDetail, InsertRow,
    /// ValidateData and FocusElement overrides of FunctionControlHasGrid. It works on the document
    /// whose key is IdRef, which most methods parse with int.Parse.
    /// </summary>
    public class BienBanTraTheBHYT : FunctionControlHasGrid
    {
        /// <summary>Key of the grid's ID column, captions of its columns and its duplicate notice.</summary>
        private static class hs_BienBanTraTheBHYT { public static class SystemColumns { public const string ID = "ID"; } }
        private static class HeaderCaption
        {
            public const string HoTen = "Họ và tên";
            public const string SoSoBHXH = "Số sổ BHXH";
            public const string MaTheBHYT = "Mã thẻ BHYT";
            public const string GhiChu = "Ghi chú";
        }
        private static class ErrorMessage { public const string TrungNhau = "Dữ liệu trùng nhau"; }
        private readonly Idm_tinhService _tinhSrv;
        private readonly Ihs_D07TS_dtService _hsD07TsDTSrv;
        private readonly Ihs_TK03TS_959_dtService _hstk03Service;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly IkykekhaiService _ikykekhaiService;
        private readonly Ihs_BangKe_959_dtService _bangkeService;
        private readonly Ihs_BienBanTraTheBHYT_dtService _bienbantraTheBHYT;
        private readonly Ihs_BienBanTraTheBHYT_msService _bienbantraTheBHYT_MS;
        private readonly Ihs_BangKe_959_msService _hs_BangKe_959MSSrv;
        private readonly Ihs_TK01TS_poService _hsChitietSrv;
        /// <summary>
        /// These three lists of link Guid strings make up the return value of GetDataBBTT. Entries
        /// in lstDeleteF11 are returned only when lstDeleteAll is empty.
        /// </summary>
        private List<string> lstDeleteF11 = new List<string>();
        private List<string> lstDeleteAll = new List<string>();
        /// <summary>
        /// NapDuLieuBBTraThe fills this list with the IDD02 values of grid rows it discards when an
        /// import replaces the grid.
        /// </summary>
        private List<string> lstDeleteNapDuLieu = new List<string>();
        /// <summary>
        /// Cache of hs_TK01TS_po lists fetched through _hsChitietSrv.GetList. Keys are either saved
        /// row IDs or _keyRow numbers given to copied rows (see ConvertBBTraTheToDatatable). An
        /// existing key is never overwritten, because every Add is guarded by ContainsKey.
        /// </summary>
        private Dictionary<int, IList<hs_TK01TS_po>> _dictionaryhsChiTiet = new Dictionary<int, IList<hs_TK01TS_po>>();
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Counter for the sttValue of rows created in code. InsertRow and GetDataBBTT
        /// pre-increment it, so with _keyRow at 0 the first new row gets 1.
        /// ConvertBBTraTheToDatatable post-increments it instead.
        /// </summary>
        private int _keyRow;
        private DataTable _dtBBTraTheTs = new DataTable();
        public List<trathebhyt> _trathe;
        public string Loai { get; set; }
        public int Thang { get; set; }
        public int Nam { get; set; }
        public string PhuongAn { get; set; }
        public string BB_TraThe { get; set; }
        /// <summary>
        /// The PropertyDefault instances turn property selectors into grid column keys. mapName
        /// (hs_TK03TS_959_dt) supplies the HoTen and ID keys that GetDataBBTT compares against.
        /// _mapNameBHYT supplies the keys of this control's own columns.
        /// </summary>
        PropertyDefault<hs_TK03TS_959_dt> mapName = new PropertyDefault<hs_TK03TS_959_dt>();
        PropertyDefault<hs_BangKe_959_dt> _mapName = new PropertyDefault<hs_BangKe_959_dt>();
        PropertyDefault<hs_BienBanTraTheBHYT_dt> _mapNameBHYT = new PropertyDefault<hs_BienBanTraTheBHYT_dt>();
        Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Snapshot of the detail rows read by LoadDetail, replaced on each load that finds rows.
        /// </summary>
        List<hs_BienBanTraTheBHYT_dt> listBackUp = new List<hs_BienBanTraTheBHYT_dt>();
        public BienBanTraTheBHYT()
        {
            // InitializeComponent must run first, because the grid and editors it creates are used
            // in the lines below.
            InitializeComponent();
            _hsD07TsDTSrv = IoC.Resolve<Ihs_D07TS_dtService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hs_BangKe_959MSSrv = IoC.Resolve<Ihs_BangKe_959_msService>();
            _hstk03Service = IoC.Resolve<Ihs_TK03TS_959_dtService>();
            _bangkeService = IoC.Resolve<Ihs_BangKe_959_dtService>();
            _bienbantraTheBHYT = IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>();
            _bienbantraTheBHYT_MS = IoC.Resolve<Ihs_BienBanTraTheBHYT_msService>();
            _hsChitietSrv = IoC.Resolve<Ihs_TK01TS_poService>();
            // AfterCellUpdate is wired only here. It keeps checkRow current, and SaveDetail relies
            // on checkRow to pick the rows to update.
            uG_TraTheBHYT.AfterCellUpdate += uG_TraTheBHYT_AfterCellUpdate;
            uG_TraTheBHYT.AfterExitEditMode += uG_TraTheBHYT_AfterExitEditMode;
            _keyRow = 0;
            // Binding an empty GetTable result now gives InitializeLayout the column keys it hides
            // and sizes before any data is loaded.
            uG_TraTheBHYT.DataSource = GetTable();
        }

        /// <summary>
        /// Mở file mẫu biên bản trả thẻ BHYT
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.FileMau.TuChamHo.BanTraBHYTDieuChinhSauSoatXet.xlsx", "BanTraBHYTDieuChinhSauSoatXet.xlsx");
        }
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws when IdRef is not numeric. The catch below shows the exception,
                // and _nhansu keeps its earlier value.
                kykekhai kykhaitam = _ikykekhaiService.Getbykey(int.Parse(this.IdRef));
                IList<ns_hosonhansu> lstnhansu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // If the service returns null, _nhansu is left unchanged rather than cleared.
                if (lstnhansu != null) _nhansu = lstnhansu.ToList();
                if (kykhaitam != null)
                {
                    var trangthai = kykhaitam.Loai;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void Fill_All_Data(bool fill = true)
        {
        }
        public IList<hs_TK02TS_dt> GetList(int idRef)
        {
            return new List<hs_TK02TS_dt>();
        }
        /// <summary>
        /// Hiển thị dữ liệu ra Grid
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                // LoadMaster must run before LoadDetail. LoadDetail checks whether the date
                // editors hold values, which LoadMaster sets or clears, to choose between stored
                // dates and current-year defaults.
                LoadMaster();
                LoadDetail();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Column order matters: LoadDetail and SaoChep add rows by position in this order: ID,
        /// checkAdd, HoTen, SoSoBHXH, MaTheBHYT, GhiChu, IDD02, sttValue, checkRow.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            var dc0 = table.Columns.Add(hs_BienBanTraTheBHYT.SystemColumns.ID, typeof(int));
            // A default ID of 0 means rows added through the grid count as new in SaveDetail,
            // since it inserts rows with ID <= 0.
            dc0.DefaultValue = 0;
            dc0 = table.Columns.Add("checkAdd", typeof(String));
            dc0.Caption = "checkAdd";
            dc0 = table.Columns.Add(_mapNameBHYT.NameProperty(x => x.HoTen), typeof(string));
            dc0.Caption = HeaderCaption.HoTen;
            dc0 = table.Columns.Add(_mapNameBHYT.NameProperty(x => x.SoSoBHXH), typeof(string));
            dc0.Caption = HeaderCaption.SoSoBHXH;
            dc0 = table.Columns.Add(_mapNameBHYT.NameProperty(x => x.MaTheBHYT), typeof(string));
            dc0.Caption = HeaderCaption.MaTheBHYT;
            dc0 = table.Columns.Add(_mapNameBHYT.NameProperty(x => x.GhiChu), typeof(string));
            dc0.Caption = HeaderCaption.GhiChu;
            dc0 = table.Columns.Add(_mapNameBHYT.NameProperty(x => x.IDD02), typeof(Guid));
            dc0 = table.Columns.Add("sttValue", typeof(int));
            // checkRow starts false and is set true by AfterCellUpdate on any edit. SaveDetail
            // updates a saved row only when this flag is true.
            dc0 = table.Columns.Add("checkRow", typeof(bool));
            dc0.DefaultValue = false;
            return table;
        }
        public override bool ValidateData()
        {
            // When the table has no non-empty cell, the method returns true before anything else
            // is checked. Otherwise the result is true only if InputValidate is set and
            // ValidateHighlight.UltraGridError returns true for it.
            var dt = (DataTable)uG_TraTheBHYT.DataSource; 
            var valid = false;
            if (InputValidate != null)
            {
                var checkvalidate = ValidateHighlight.UltraGridError(uG_TraTheBHYT, InputValidate);
                if (checkvalidate) valid = true;
            }
            if (!KiemTraRong(dt))
            {
                return true;
            }
            return valid;
        }

        /// <summary>
        /// Flags duplicate values of the column named by value by comparing every pair i &lt; j by
        /// their string form. Each matching pair gets ErrorMessage.TrungNhau highlighted on both
        /// rows. Empty values never count as duplicates, and tables with fewer than two rows return
        /// false.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            var result = false;
            if (dt.Rows.Count > 1)
            {
                //xóa highlight column sv
                for (var k = 1; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                // The break stops at the first later match for each i, but each later row gets its
                // own pass. Example: values A, B, A, A. Row 0 matches row 2, row 1 matches
                // nothing, and row 2 matches row 3, so all three A rows are highlighted and the
                // result is true.
                for (var i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && dt.Rows[i][value].ToString().StrNotNullOrEmpty())
                        {
                            result = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], ErrorMessage.TrungNhau);
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], ErrorMessage.TrungNhau);
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true as soon as any cell of any row has a non-empty string form. An empty table
        /// returns false. The break leaves only the inner column loop, so later rows are still
        /// scanned even after a hit.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            var result = false;
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (dt.Rows[i][j].ToString().StrNotNullOrEmpty())
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        protected override void LoadMaster()
        {
            // A header record counts as existing only when it is non-null with ID > 0. Otherwise
            // the editors are set to null, which LoadDetail reads as having no saved dates.
            var bangke = _bienbantraTheBHYT_MS.Get(this.IdRef);
            if (bangke != null && bangke.ID > 0)
            {
                ucTuNgay.Value = bangke.TuNgay;
                ucDenNgay.Value = bangke.DenNgay;
                txtSLThe.Value = bangke.SoLuong;
                txtSo.Value = bangke.So;
            }
            else
            {
                ucTuNgay.Value = null;
                ucDenNgay.Value = null;
                txtSLThe.Value = null;
                txtSo.Value = null;
            }
        }

        protected override void LoadDetail()
        {
            // IdDelete is reset on each load so that deletions queued against earlier grid
            // contents are not sent by the next save.
            IdDelete = new List<int>();
            DataTable dt = GetTable();
            try
            {
                int stt = 1;
                // With no IdRef the method returns before binding, so the grid keeps whatever it
                // showed before.
                if (this.IdRef == null)
                    return;
                var hs_bangke_mstam = _bienbantraTheBHYT_MS.Get(this.IdRef) ?? new hs_BienBanTraTheBHYT_ms();
                IList<hs_BienBanTraTheBHYT_dt> bangkedettam = _bienbantraTheBHYT.GetAll_hs_BienBanTraTheBHYT_ByIDRef(int.Parse(this.IdRef));
                if (bangkedettam.Count > 0)
                {
                    listBackUp = bangkedettam.ToList();
                    foreach (hs_BienBanTraTheBHYT_dt item in bangkedettam)
                    {
                        // Values go in by position in GetTable's column order. stt fills checkAdd,
                        // and the trailing false fills sttValue, which leaves checkRow at its
                        // default of false. So a freshly loaded row counts as unedited.
                        dt.Rows.Add(item.ID, stt, item.HoTen, item.SoSoBHXH, item.MaTheBHYT, item.GhiChu, item.IDD02, false);
                        stt++;
                    }
                }
                DateTime firstDay = new DateTime(DateTime.Now.Year, 1, 1);
                DateTime lastDay = new DateTime(DateTime.Now.Year, 12, 31);
                // Editors left non-null by LoadMaster are reloaded from the stored header.
                // Otherwise the whole current year is shown; for a year Y that is 1 January Y to
                // 31 December Y.
                if (ucTuNgay.Value != null && ucDenNgay.Value != null)
                {
                    ucTuNgay.Value = hs_bangke_mstam.TuNgay;
                    ucDenNgay.Value = hs_bangke_mstam.DenNgay;
                }
                else
                {
                    ucTuNgay.Value = firstDay;
                    ucDenNgay.Value = lastDay;
                }
                // LocDuLieu refreshes the period lookup and the company staff list before the new
                // table is bound.
                LocDuLieu();
                //Đổ dữ liệu ra lưới     
                uG_TraTheBHYT.DataSource = dt;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }

        }

        /// <summary>
        /// Lưu dữ liệu chung
        /// </summary>
        /// <returns></returns>
        protected override bool SaveMaster()
        {
            // LoadComboBox writes the current grid row count into txtSLThe first, so the SoLuong
            // saved below equals the number of card rows.
            LoadComboBox();
            // This reuses the stored header when one exists, so a save updates that header rather
            // than adding a second one for the same IdRef.
            var bangke_ms = _bienbantraTheBHYT_MS.Get(this.IdRef) ?? new hs_BienBanTraTheBHYT_ms();
            bangke_ms.IdRef = int.Parse(IdRef);
            var firstDay = new DateTime(DateTime.Now.Year, 1, 1);
            var lastDay = new DateTime(DateTime.Now.Year, 12, 31);
            // Both dates are stored as text produced by ConvertDateToString, taken from the editor
            // values.
            bangke_ms.TuNgay = (object)ucTuNgay.Value == (object)firstDay.ConvertDateToString()
                ? firstDay.ConvertDateToString()
                : ConvertProcess.ConvertDateToString(ucTuNgay.Value);
            bangke_ms.DenNgay = (object)ucDenNgay.Value == (object)firstDay.ConvertDateToString()
                ? firstDay.ConvertDateToString()
                : ConvertProcess.ConvertDateToString(ucDenNgay.Value);
            bangke_ms.SoLuong = txtSLThe.Value == null ? null : txtSLThe.Value.ToString();
            bangke_ms.So = txtSo.Value == null ? null : txtSo.Value.ToString();
            // ID > 0 marks a header that already exists, so it is updated. A new header is added.
            // Service exceptions are not caught here.
            if (bangke_ms.ID > 0)
                _bienbantraTheBHYT_MS.Update_BienBanTraTheBHYT(bangke_ms);
            else
                _bienbantraTheBHYT_MS.Add_BienBanTraTheBHYT(bangke_ms);
            return true;
        }


        /// <summary>
        /// Lưu dữ liệu chi tiết
        /// </summary>
        /// <returns></returns>
        protected override bool SaveDetail()
        {
            try
            {
                // The row count is refreshed before saving, as in SaveMaster.
                LoadComboBox();
                List<hs_BienBanTraTheBHYT_dt> lst_upadate = new List<hs_BienBanTraTheBHYT_dt>();
                List<hs_BienBanTraTheBHYT_dt> lst_all = new List<hs_BienBanTraTheBHYT_dt>();
                foreach (UltraGridRow row in uG_TraTheBHYT.Rows)
                {
                    hs_BienBanTraTheBHYT_dt dt = null;
                    hs_BienBanTraTheBHYT_dt bangke_dt = new hs_BienBanTraTheBHYT_dt();
                    bangke_dt.IdRef = int.Parse(IdRef);
                    // An empty ID cell is read as 0, so that row is treated as new.
                    bangke_dt.ID = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "0" : row.Cells[0].Value.ToString());
                    bangke_dt.HoTen = row.Cells[_mapNameBHYT.NameProperty(x => x.HoTen)].Value.ToString();
                    bangke_dt.SoSoBHXH = row.Cells[_mapNameBHYT.NameProperty(x => x.SoSoBHXH)].Value.ToString();
                    bangke_dt.MaTheBHYT = row.Cells[_mapNameBHYT.NameProperty(x => x.MaTheBHYT)].Value.ToString();
                    bangke_dt.GhiChu = row.Cells[_mapNameBHYT.NameProperty(x => x.GhiChu)].Value.ToString();
                    // An empty IDD02 cell is stored as null, not as an empty string.
                    bangke_dt.IDD02 = row.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString() != "" ? row.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString() : null;
                    dt = bangke_dt;
                    // Rows are sorted into three cases. ID > 0 with checkRow true is updated, ID >
                    // 0 with checkRow false is skipped, and ID <= 0 is added. Example: rows with
                    // IDs 5 (edited), 7 (unedited) and 0 give one update, nothing for 7, and one
                    // insert. A checkRow cell holding no bool makes the cast throw, which the
                    // catch reports by returning false.
                    if (dt.ID > 0 && (bool)row.Cells["checkRow"].Value)
                        lst_upadate.Add(dt);
                    else if (dt.ID <= 0)
                        lst_all.Add(dt);
                }
                // Adds run first, then updates, then deletes. A failure partway through returns
                // false, but service calls already made are not undone here.
                if (lst_all.Count > 0)
                {

                    foreach (var c19_dt in lst_all)
                    {
                        _bienbantraTheBHYT.Add_hs_BienBanTraTheBHYT(c19_dt);
                    }
                }
                if (lst_upadate.Count > 0)
                {

                    foreach (var c19_dt in lst_upadate)
                    {
                        _bienbantraTheBHYT.Update_hs_BienBanTraTheBHYT(c19_dt);
                    }
                }
                if (IdDelete.Count > 0)
                {
                    _bienbantraTheBHYT.Delete(IdDelete);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a grid table from stored detail rows. When thaydoi is true, each row keeps its
        /// database ID and its hs_TK01TS_po list is cached under that ID. When thaydoi is false,
        /// the row gets ID 0 (saved as new) and the current _keyRow as sttValue, and the list
        /// fetched for the source ID is cached under that _keyRow. Only SoSoBHXH, HoTen and IDD02
        /// are copied from each source row, and a fresh Guid text is used when the source has no
        /// IDD02.
        /// </summary>
        private DataTable ConvertBBTraTheToDatatable(IEnumerable<hs_BienBanTraTheBHYT_dt> BBTraThe, Boolean thaydoi = true)
        {
            DataTable dt = GetTable();
            foreach (var r in BBTraThe)
            {
                DataRow row = dt.NewRow();
                if (thaydoi)
                {
                    row[hs_BienBanTraTheBHYT.SystemColumns.ID] = r.ID;
                    if (!_dictionaryhsChiTiet.ContainsKey(r.ID)) _dictionaryhsChiTiet.Add(r.ID, _hsChitietSrv.GetList(r.ID) ?? new List<hs_TK01TS_po>());
                }
                else
                {
                    row[hs_BienBanTraTheBHYT.SystemColumns.ID] = 0;
                    row["sttValue"] = _keyRow;
                    if (!_dictionaryhsChiTiet.ContainsKey(_keyRow)) _dictionaryhsChiTiet.Add(_keyRow, _hsChitietSrv.GetList(r.ID) ?? new List<hs_TK01TS_po>());
                    _keyRow++;
                }
                row[_mapNameBHYT.NameProperty(x => x.SoSoBHXH)] = r.SoSoBHXH;
                row[_mapNameBHYT.NameProperty(x => x.HoTen)] = r.HoTen;
                row[_mapNameBHYT.NameProperty(x => x.IDD02)] = string.IsNullOrEmpty(r.IDD02) ? Guid.NewGuid().ToString() : r.IDD02;
                row["checkRow"] = false;
                dt.Rows.Add(row);
            }
            return dt;
        }

        protected override bool InsertRow()
        {
            // The new grid row gets ID 0 so SaveDetail inserts it, and it gets the next _keyRow as
            // sttValue. For example, the first insertion after loading gets 1.
            var addedRow = uG_TraTheBHYT.DisplayLayout.Bands[0].AddNew();
            addedRow.Cells[hs_BienBanTraTheBHYT.SystemColumns.ID].Value = 0;
            addedRow.Cells["sttValue"].Value = ++_keyRow;
            Stt();
            return true;
        }

        /// <summary>
        /// Copies the header and rows of the document IdRefSaoChep into the editors and grid.
        /// Copied rows get ID 0 and a null IDD02, so they are saved as new rows without a D02 link.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var hs_bangke_mstam = _bienbantraTheBHYT_MS.Get(IdRefSaoChep.ToString());
                if (hs_bangke_mstam != null && hs_bangke_mstam.ID > 0)
                {
                    ucTuNgay.Value = hs_bangke_mstam.TuNgay;
                    ucDenNgay.Value = hs_bangke_mstam.DenNgay;
                    txtSo.Value = hs_bangke_mstam.So;
                    txtSLThe.Value = hs_bangke_mstam.SoLuong;
                }
                else
                {
                    ucTuNgay.Value = null;
                    txtSo.Value = null;
                    ucDenNgay.Value = null;
                    txtSLThe.Value = null;
                }
                // If the source has no rows, the method returns here after the header editors have
                // already been overwritten, and the grid is left as it was.
                DataTable dt = GetTable();
                IList<hs_BienBanTraTheBHYT_dt> bBTraThe_dt;
                DataTable dtgrid;

                bBTraThe_dt = _bienbantraTheBHYT.GetAll_hs_BienBanTraTheBHYT_ByIDRef(IdRefSaoChep);
                if (bBTraThe_dt != null && bBTraThe_dt.Count > 0)
                {
                    foreach (var item in bBTraThe_dt)
                    {
                        dt.Rows.Add(0, 0, item.HoTen, item.SoSoBHXH, item.MaTheBHYT, item.GhiChu, null, null, false);
                    }
                }
                else
                {
                    return;
                }
                dtgrid = (DataTable)uG_TraTheBHYT.DataSource;
                // When khongXoa is true, the current grid rows are merged into the copied table,
                // so the copied rows come first and the existing rows follow. When it is false,
                // every saved row (ID > 0) is queued in IdDelete, so the next SaveDetail deletes
                // it from the database, and the grid shows only the copied rows.
                if (khongXoa)
                    dt.Merge(dtgrid);
                else
                {
                    foreach (DataRow row in dtgrid.Rows)
                    {
                        if (((int)row[hs_BienBanTraTheBHYT.SystemColumns.ID]) > 0)
                            IdDelete.Add((int)row[hs_BienBanTraTheBHYT.SystemColumns.ID]);
                    }
                }
                uG_TraTheBHYT.DataSource = dt;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// The copying itself happens in frm_Closed, which is subscribed before the modal dialog
        /// opens, so the dialog's result code has no effect here.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frmsaochep = new FrmCopyData(loai, idref, kyKeKhai);
            frmsaochep.Closed += frm_Closed;
            if (frmsaochep.ShowDialog() == DialogResult.OK)
            {
            }
            frmsaochep.Dispose();
        }
        public void NapDuLIeu()
        {
            // The table's columns are passed to the reader dialog together with the ID key. The
            // negated AddNew choice is forwarded with the grid, and CapNhatStt then runs on the
            // grid.
            FrmReadExcel frm = new FrmReadExcel("TuCham.NapDuLieuTraTheBHYT", "");
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { hs_BienBanTraTheBHYT.SystemColumns.ID }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(frm.Table, !frm.AddNew, uG_TraTheBHYT, hs_BienBanTraTheBHYT.SystemColumns.ID);
                    CapNhatStt(uG_TraTheBHYT);
                }
                catch (Exception exception)
                {
                    FormatProcess.ShowException(exception);
                }
            }
        }

        /// <summary>
        /// Loads imported rows into the grid. Before merging, each imported ID is set to 0 so the
        /// rows save as new, but only when the imported ID column is typed int.
        /// </summary>
        protected void NapDuLieuBBTraThe(DataTable data, bool deleteOld, UltraGrid grid, string nameColumnId)
        {
            if (data != null)
            {
                foreach (DataRow r in data.Rows)
                {
                    foreach (DataColumn col in data.Columns)
                    {
                        if ((col.ColumnName == hs_BienBanTraTheBHYT.SystemColumns.ID) && (col.DataType == typeof(int)))
                        {
                            r[hs_BienBanTraTheBHYT.SystemColumns.ID] = 0;
                        }
                    }
                }
                DataTable dt;
                // Replacing the grid records the IDD02 of every old row in lstDeleteNapDuLieu,
                // which GetDataBBTT later returns. It also queues every old ID other than empty or
                // "0" in IdDelete, so the next save deletes those rows.
                if (deleteOld)
                {
                    dt = GetTable();
                    if (grid.Rows.Count > 0)
                    {
                        foreach (UltraGridRow row in grid.Rows)
                        {
                            if (!string.IsNullOrEmpty(row.Cells[_mapNameBHYT.NameProperty(x=>x.IDD02)].Value.ToString()))
                            {
                                lstDeleteNapDuLieu.Add(row.Cells[_mapNameBHYT.NameProperty(x=>x.IDD02)].Value.ToString());
                            }
                            if (string.IsNullOrEmpty(row.Cells[nameColumnId].Value.ToString()))
                                continue;
                            else if (row.Cells[nameColumnId].Value.ToString().Equals("0"))
                                continue;

                            IdDelete.Add(int.Parse(row.Cells[nameColumnId].Value.ToString()));
                        }
                    }
                }
                else
                    dt = (DataTable)grid.DataSource;
                try
                {
                    // DataTable.Merge throws when column definitions clash, for example a column
                    // with the same name but another type. The fallback below copies each imported
                    // row by matching column names, and the target's other columns keep their
                    // defaults.
                    dt.Merge(data);
                }
                catch
                {
                    try
                    {
                        foreach (DataRow r in data.Rows)
                        {
                            DataRow row = dt.NewRow();
                            foreach (DataColumn col in dt.Columns)
                            {
                                bool check = false;
                                foreach (DataColumn cols in data.Columns)
                                {
                                    if (cols.ColumnName == col.ColumnName)
                                    {
                                        check = true;
                                        break;
                                    }
                                }
                                if (check)
                                    row[col.ColumnName] = r[col.ColumnName];
                            }
                            dt.Rows.Add(row);
                        }
                    }
                    catch (Exception exception)
                    {
                        FormatProcess.ShowException(exception);
                    }
                }
                // The grid is rebound to the merged table even when the fallback reported an
                // error, so rows copied before the failure stay in the grid.
                grid.DataSource = dt;
                Stt();
            }
        }

        public override void FocusElement()
        {
            // Column index 2 is HoTen in GetTable's order. Nothing happens on an empty grid.
            if (uG_TraTheBHYT.Rows.Count() <= 0) return;
            //Chọn focus ở row0 col2
            uG_TraTheBHYT.Rows[0].Cells[2].Activate();
            //Đưa dấu nháy vào textbox
            uG_TraTheBHYT.PerformAction(UltraGridAction.EnterEditMode);
        }

        #region Function

        public void LoadComboBox()
        {
            try
            {
                // Writes the number of grid rows into txtSLThe as text; for example, 3 rows give
                // "3". It runs after each edit ends and before both saves, so the card count
                // follows the rows.
                int soluongthe = 0;
                soluongthe = uG_TraTheBHYT.Rows.Count();
                txtSLThe.Text = soluongthe.ToString();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }

        }
        #endregion
        #region Events

        private void uG_TraTheBHYT_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // Turns off the grid's error event for cell input that cannot be stored, and lets
                // the cell leave edit mode instead of holding the user there.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        private void uG_TraTheBHYT_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                LoadComboBox();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }

        }

        private void uG_TraTheBHYT_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Rows are deleted without the grid's confirmation prompt.
            e.DisplayPromptMsg = false;
        }


        private void uG_TraTheBHYT_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Grid band
                UltraGridBand band = e.Layout.Bands[0];
                // ID, checkAdd, checkRow, IDD02 and sttValue are bookkeeping columns that the code
                // reads, so they are hidden but kept in the table.
                band.Columns[hs_BienBanTraTheBHYT.SystemColumns.ID].Hidden = true;
                band.Columns["checkAdd"].Hidden = true;
                band.Columns["checkRow"].Hidden = true;
                band.Columns[_mapNameBHYT.NameProperty(x => x.HoTen)].Width = 400;
                band.Columns[_mapNameBHYT.NameProperty(x => x.SoSoBHXH)].Width = 300;
                band.Columns[_mapNameBHYT.NameProperty(x => x.MaTheBHYT)].Width = 300;
                band.Columns[_mapNameBHYT.NameProperty(x => x.GhiChu)].Width = 300;
                //Canh giữa header
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
                //Freeze tat ca column
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                band.Columns[_mapNameBHYT.NameProperty(x => x.IDD02)].Hidden = true;
                band.Columns["sttValue"].Hidden = true;
                // HoTen and SoSoBHXH are disabled and shaded, so they can only be filled by code
                // such as GetDataBBTT, copying or import.
                band.Columns[_mapNameBHYT.NameProperty(x => x.HoTen)].CellActivation = Activation.Disabled;
                band.Columns[_mapNameBHYT.NameProperty(x => x.HoTen)].CellAppearance.BackColor = Color.LightCyan;
                band.Columns[_mapNameBHYT.NameProperty(x => x.SoSoBHXH)].CellActivation = Activation.Disabled;
                band.Columns[_mapNameBHYT.NameProperty(x => x.SoSoBHXH)].CellAppearance.BackColor = Color.LightCyan;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frmsaochep = (FrmCopyData)sender;
                // The copy runs only when the dialog set isSaoChep. The source key and the
                // keep-existing choice are read from the dialog.
                if (!string.IsNullOrEmpty(frmsaochep.IdrefSaoChep.ToString()) &&
                    !string.IsNullOrEmpty(frmsaochep.khongXoa.ToString()) && frmsaochep.isSaoChep)
                    SaoChep(frmsaochep.IdRef, frmsaochep.IdrefSaoChep, frmsaochep.khongXoa);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void uG_TraTheBHYT_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Any edit outside checkAdd marks the row as edited for SaveDetail. Setting
                // checkRow raises AfterCellUpdate again, and the inner test stops that second pass
                // from writing again once the flag is true.
                if (e.Cell != null && e.Cell.Column.Key != "checkAdd" && !string.IsNullOrEmpty(e.Cell.Row.Cells["checkRow"].Value.ToString()))
                    if (!(bool)e.Cell.Row.Cells["checkRow"].Value)
                        e.Cell.Row.Cells["checkRow"].Value = true;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// Syncs the card grid with a D02 grid. It collects candidate D02 rows, refreshes linked
        /// rows, queues and removes rows whose link no longer matches, and adds rows for unlinked
        /// candidates. dicMap_BBTraThe_D02 maps D02 column keys to card-grid column keys. The
        /// returned list joins lstDeleteNapDuLieu with either lstDeleteAll or lstDeleteF11, and it
        /// is returned even when ultraGridD02 is null.
        /// </summary>
        public List<string> GetDataBBTT(UltraGrid ultraGridD02, Dictionary<string, string> dicMap_BBTraThe_D02)
        {
            PropertyDefault<hs_D02TS_959_dt> cls_D02 = new PropertyDefault<hs_D02TS_959_dt>();
            List<string> lstDelete;
            if (ultraGridD02 != null)
            {
                List<Guid> lstId = new List<Guid>();
                Dictionary<Guid, int> dicAdd = new Dictionary<Guid, int>();
                foreach (UltraGridRow row in ultraGridD02.Rows)
                {
                    // A D02 row is skipped when IsColumnEdit rejects it, when STT is empty, when
                    // checkAdd starts with "⸙", or when the TraTheBool cell text is not "Drag row
                    // here...".
                    if (!CheckEnumD02TS.IsColumnEdit(row) || string.IsNullOrEmpty(Convert.ToString(row.Cells[cls_D02.NameProperty(x => x.STT)].Value)) || row.Cells["checkAdd"].Value.ToString().StartsWith("⸙") || row.Cells[cls_D02.NameProperty(x => x.TraTheBool)].Value.ToString() != "Drag row here...")
                        continue;
                    // A candidate needs a non-empty CT50, STT equal to "1" and a non-empty CT02.
                    // dicAdd maps its CT50 Guid to its row index. Two candidates with the same
                    // CT50 make Dictionary.Add throw, and this method does not catch it.
                    if (row.Cells[cls_D02.NameProperty(x => x.CT50)].Value != null && !(row.Cells[cls_D02.NameProperty(x => x.CT50)].Value is DBNull) && row.Cells[cls_D02.NameProperty(x => x.CT50)].Value.ToString().StrNotNullOrEmpty() && row.Cells[cls_D02.NameProperty(x => x.STT)].Value.ToString() == "1" && row.Cells[cls_D02.NameProperty(x => x.CT02)].Value.ToString().StrNotNullOrEmpty())
                    {
                        dicAdd.Add(row.Cells[cls_D02.NameProperty(x => x.CT50)].Value.CastGuid(), row.Index);
                    }
                }
                foreach (UltraGridRow ulgrBBTraThe in uG_TraTheBHYT.Rows)
                {
                    // A card row whose IDD02 matches a candidate is refreshed from the first D02
                    // row with that CT50 that passes the same tests and whose cell at index 53
                    // reads "1". Mapped values that are empty in D02 are never copied.
                    if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value != null && !(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value is DBNull) && dicAdd.Any(c => c.Key == ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.CastGuid()))
                    {
                        foreach (UltraGridRow row in ultraGridD02.Rows)
                        {
                            if (CheckEnumD02TS.IsColumnEdit(row) && !string.IsNullOrEmpty(Convert.ToString(row.Cells[cls_D02.NameProperty(x => x.STT)].Value)) && row.Cells[53].Value.ToString().Equals("1") && row.Cells[cls_D02.NameProperty(x => x.TraTheBool)].Value.ToString() == "Drag row here...")
                            {
                                if (row.Cells[cls_D02.NameProperty(x => x.CT50)].Value != null && !(row.Cells[cls_D02.NameProperty(x => x.CT50)].Value is DBNull) && row.Cells[cls_D02.NameProperty(x => x.CT50)].Value.ToString().StrNotNullOrEmpty() &&
                                    ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.CastGuid() ==
                                    row.Cells[cls_D02.NameProperty(x => x.CT50)].Value.CastGuid())
                                {
                                    foreach (var map in dicMap_BBTraThe_D02)
                                    {
                                        if (row.Cells[map.Key].Value != null && !string.IsNullOrEmpty(row.Cells[map.Key].Value.ToString()))
                                        {
                                            // The target whose key equals hs_TK03TS_959_dt's HoTen
                                            // key is always overwritten. Every other target is
                                            // filled only when it is null, DBNull or empty, so
                                            // text already typed in the card grid is kept.
                                            if (map.Value != mapName.NameProperty(x => x.HoTen))
                                            {
                                                if (ulgrBBTraThe.Cells[map.Value].Value == null || ulgrBBTraThe.Cells[map.Value].Value is DBNull || ulgrBBTraThe.Cells[map.Value].Value != null && string.IsNullOrEmpty(ulgrBBTraThe.Cells[map.Value].Value.ToString()))
                                                    ulgrBBTraThe.Cells[map.Value].Value = row.Cells[map.Key].Value;
                                            }
                                            else
                                            {
                                                ulgrBBTraThe.Cells[map.Value].Value = row.Cells[map.Key].Value;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A linked card row whose IDD02 is no longer among the candidates has its
                        // positive ID queued in IdDelete. The row itself is removed from the grid
                        // further down.
                        if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value != null && !(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value is DBNull) && ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString().StrNotNullOrEmpty() && dicAdd.All(c => c.Key != ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.CastGuid()))
                        {
                            if (ulgrBBTraThe.Cells[mapName.NameProperty(x => x.ID)].Value != null && !(ulgrBBTraThe.Cells[mapName.NameProperty(x => x.ID)].Value is DBNull) && ulgrBBTraThe.Cells[mapName.NameProperty(x => x.ID)].Value.CastInt() > 0)
                            {
                                string key = ulgrBBTraThe.Cells[mapName.NameProperty(x => x.ID)].Value.ToString();
                                int idFinal = int.Parse(string.IsNullOrEmpty(key)?"0":key);
                                if (idFinal > 0)
                                    IdDelete.Add(idFinal);
                            }

                            // When _dictionaryhsChiTiet has entries and the row has no positive
                            // sttValue, sttValue becomes the row index plus one, so the third row
                            // gets 3.
                            var dicChiTietMoi = new Dictionary<int, IList<hs_TK01TS_po>>();
                            for (int i = 0; i < _dictionaryhsChiTiet.Keys.Count; i++)
                            {
                                if (uG_TraTheBHYT.Rows.Count > 0)
                                    if (!string.IsNullOrEmpty(ulgrBBTraThe.Cells[hs_BienBanTraTheBHYT.SystemColumns.ID].Value.ToString()) && (int)ulgrBBTraThe.Cells[hs_BienBanTraTheBHYT.SystemColumns.ID].Value > 0 && _dictionaryhsChiTiet.ContainsKey((int)ulgrBBTraThe.Cells[hs_BienBanTraTheBHYT.SystemColumns.ID].Value))
                                        break;
                                if (!string.IsNullOrEmpty(ulgrBBTraThe.Cells["sttValue"].Value.ToString()) && (int)ulgrBBTraThe.Cells["sttValue"].Value > 0)
                                {
                                    if (_dictionaryhsChiTiet.ContainsKey((int)ulgrBBTraThe.Cells["sttValue"].Value))
                                        break;
                                    dicChiTietMoi[(int)ulgrBBTraThe.Cells["sttValue"].Value] = new List<hs_TK01TS_po>();
                                }
                                else
                                {
                                    ulgrBBTraThe.Cells["sttValue"].Value = ulgrBBTraThe.Index + 1;
                                    if (!dicChiTietMoi.ContainsKey(ulgrBBTraThe.Index + 1))
                                        dicChiTietMoi[ulgrBBTraThe.Index + 1] = new List<hs_TK01TS_po>();
                                }
                            }
                            foreach (var id in _dictionaryhsChiTiet.Keys.Where(key => !_dictionaryhsChiTiet.ContainsKey(key)))
                            {
                                _dictionaryhsChiTiet.Add(id, new List<hs_TK01TS_po>());
                            }
                        }

                    }
                    if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value != null && !(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value is DBNull))
                        lstId.Add(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.CastGuid());
                }
                // Each candidate that no card row links to becomes a new row with ID 0 and the
                // next _keyRow as sttValue. Its mapped values are copied and IDD02 is set to the
                // D02 row's CT50.
                foreach (var idAdd in dicAdd)
                {
                    if (lstId.All(c => c != idAdd.Key))
                    {
                        var idrowd02 = ultraGridD02.Rows[idAdd.Value];
                        var ulgrBBTraThe = uG_TraTheBHYT.DisplayLayout.Bands[0].AddNew();
                        ulgrBBTraThe.Cells[hs_BienBanTraTheBHYT.SystemColumns.ID].Value = 0;
                        ulgrBBTraThe.Cells["sttValue"].Value = ++_keyRow;
                        foreach (var map in dicMap_BBTraThe_D02)
                        {
                            // When the mapped TraTheBool value contains "Không sửa", that D02 cell
                            // is first overwritten with CT02's display text, so this method also
                            // changes the D02 grid.
                            if (map.Key == cls_D02.NameProperty(x => x.TraTheBool) && idrowd02.Cells[map.Key].Value.ToString().Contains("Không sửa"))
                            {
                                var cell = idrowd02.Cells[map.Key];
                                cell.Value = idrowd02.Cells[cls_D02.NameProperty(x => x.CT02)].Text;
                            }
                            ulgrBBTraThe.Cells[map.Value].Value = idrowd02.Cells[map.Key].Value;
                        }
                        ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value = idrowd02.Cells[cls_D02.NameProperty(x => x.CT50)].Value;
                        ActivateCell(uG_TraTheBHYT, ulgrBBTraThe.Index, _mapNameBHYT.NameProperty(x => x.HoTen));
                    }
                }
                // Collects rows with a non-empty IDD02 that matches no candidate and deletes them
                // without a prompt. Rows with an empty IDD02 stay. Example: candidates G1 and G2
                // against rows G1, G3 (ID 9) and one unlinked row. G1 is refreshed, ID 9 is
                // queued, a G2 row is added, the G3 row is removed, and the unlinked row remains.
                List<string> lstData = new List<string>();
                foreach (UltraGridRow ulgrBBTraThe in uG_TraTheBHYT.Rows)
                {
                    var checkId = false;
                    foreach (var itemAdd in dicAdd)
                    {
                        if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString() == itemAdd.Key.ToString())
                        {
                            if (!string.IsNullOrEmpty(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString()))
                                checkId = true;
                        }
                    }
                    if (!checkId)
                    {
                        if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString().StrNotNullOrEmpty())
                            lstData.Add(ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString());
                    }
                }
                if (lstData.Count > 0)
                {
                    foreach (var itemId in lstData)
                    {
                        foreach (UltraGridRow ulgrBBTraThe in uG_TraTheBHYT.Rows)
                        {
                            if (ulgrBBTraThe.Cells[_mapNameBHYT.NameProperty(x => x.IDD02)].Value.ToString() == itemId)
                            {
                                ulgrBBTraThe.Delete(false);
                                break;
                            }
                        }
                    }
                }
                // Updating the last row commits its pending cell values to the bound table.
                if (uG_TraTheBHYT.Rows.Count > 0)
                    uG_TraTheBHYT.Rows[uG_TraTheBHYT.Rows.Count - 1].Update();
            }
            // lstDeleteNapDuLieu entries always come first. lstDeleteF11 entries are added only
            // when lstDeleteAll is empty.
            lstDelete = new List<string>();
            foreach (var lst in lstDeleteNapDuLieu)
            {
                lstDelete.Add(lst);
            }
            if (lstDeleteAll.Count > 0)
            {
                foreach (var lst in lstDeleteAll)
                {
                    lstDelete.Add(lst);
                }
            }
            else
            {
                if (lstDeleteF11.Count > 0)
                {
                    foreach (var lst in lstDeleteF11)
                    {
                        lstDelete.Add(lst);
                    }
                }
            }
            return lstDelete;
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_TraTheBHYT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSLThe;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ucTuNgay;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ucDenNgay;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;

        /// <summary>
        /// Disposes the designer component container when it exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with the header editors centred in panel3, and the grid
        /// docked to fill the remaining area. It also wires the grid's InitializeLayout,
        /// AfterExitEditMode, BeforeRowsDeleted and CellDataError handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uG_TraTheBHYT = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ucDenNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ucTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSLThe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_TraTheBHYT)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDenNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLThe)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.uG_TraTheBHYT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 211);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 297);
            this.panel2.TabIndex = 23;
            // 
            // uG_TraTheBHYT
            // 
            this.uG_TraTheBHYT.AllowDrop = true;
            this.uG_TraTheBHYT.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_TraTheBHYT.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_TraTheBHYT.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_TraTheBHYT.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_TraTheBHYT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_TraTheBHYT.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_TraTheBHYT.Location = new System.Drawing.Point(0, 0);
            this.uG_TraTheBHYT.Name = "uG_TraTheBHYT";
            this.uG_TraTheBHYT.Size = new System.Drawing.Size(864, 297);
            this.uG_TraTheBHYT.TabIndex = 22;
            this.uG_TraTheBHYT.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_TraTheBHYT_InitializeLayout);
            this.uG_TraTheBHYT.AfterExitEditMode += new System.EventHandler(this.uG_TraTheBHYT_AfterExitEditMode);
            this.uG_TraTheBHYT.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_TraTheBHYT_BeforeRowsDeleted);
            this.uG_TraTheBHYT.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_TraTheBHYT_CellDataError);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 211);
            this.panel1.TabIndex = 22;
            // 
            // ultraLabel8
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel8.Appearance = appearance1;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.25F, System.Drawing.FontStyle.Italic);
            this.ultraLabel8.Location = new System.Drawing.Point(70, 160);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(18, 18);
            this.ultraLabel8.TabIndex = 65;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.txtSo);
            this.panel3.Controls.Add(this.ultraLabel2);
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Controls.Add(this.ucDenNgay);
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.ucTuNgay);
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.txtSLThe);
            this.panel3.Controls.Add(this.ultraLabel6);
            this.panel3.Location = new System.Drawing.Point(220, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(558, 211);
            this.panel3.TabIndex = 63;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(78, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(270, 32);
            this.label1.TabIndex = 0;
            // 
            // txtSo
            // 
            this.txtSo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSo.Location = new System.Drawing.Point(162, 66);
            this.txtSo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(122, 27);
            this.txtSo.TabIndex = 62;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.ultraLabel2.Location = new System.Drawing.Point(47, 99);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(72, 24);
            this.ultraLabel2.TabIndex = 2;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.ultraLabel1.Location = new System.Drawing.Point(82, 69);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(37, 24);
            this.ultraLabel1.TabIndex = 61;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.ultraLabel3.Location = new System.Drawing.Point(36, 131);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(83, 24);
            this.ultraLabel3.TabIndex = 3;
            // 
            // ucDenNgay
            // 
            this.ucDenNgay.AutoSize = false;
            this.ucDenNgay.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDenNgay.Location = new System.Drawing.Point(162, 130);
            this.ucDenNgay.Name = "ucDenNgay";
            this.ucDenNgay.Size = new System.Drawing.Size(122, 22);
            this.ucDenNgay.TabIndex = 60;
            this.ucDenNgay.Value = null;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Italic);
            this.ultraLabel4.Location = new System.Drawing.Point(41, 33);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(333, 24);
            this.ultraLabel4.TabIndex = 4;
            // 
            // ucTuNgay
            // 
            this.ucTuNgay.AutoSize = false;
            this.ucTuNgay.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucTuNgay.Location = new System.Drawing.Point(162, 100);
            this.ucTuNgay.Name = "ucTuNgay";
            this.ucTuNgay.Size = new System.Drawing.Size(122, 22);
            this.ucTuNgay.TabIndex = 59;
            this.ucTuNgay.Value = null;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.ultraLabel5.Location = new System.Drawing.Point(40, 171);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(79, 24);
            this.ultraLabel5.TabIndex = 5;
            // 
            // txtSLThe
            // 
            this.txtSLThe.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLThe.Location = new System.Drawing.Point(162, 168);
            this.txtSLThe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSLThe.Name = "txtSLThe";
            this.txtSLThe.Size = new System.Drawing.Size(122, 27);
            this.txtSLThe.TabIndex = 57;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.ultraLabel6.Location = new System.Drawing.Point(301, 171);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(29, 24);
            this.ultraLabel6.TabIndex = 6;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(13, 158);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(465, 44);
            this.ultraLabel7.TabIndex = 64;
            // 
            // BienBanTraTheBHYT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BienBanTraTheBHYT";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_TraTheBHYT)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucDenNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLThe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
