/*
 * Keeps two employee lists for one record, cards already collected and cards not yet collected,
 * each held in a DataTable bound to its own grid, plus a header row with month, year and the two
 * counts. LoadData reads the header and both detail lists for IdRef. DanhSachTra_ChuaTraThe (whole
 * grid) and ChangeOneRowOfD02 (one row) then move rows between the two grids using the flags on
 * the employee change grid. When a row that carries a stored ID leaves a grid, that ID is queued,
 * and SaveDetail adds, updates and then deletes the queued IDs. The two delete queues and the
 * scratch value tg are shared by every sync path; LoadDetail resets the queues, so they only ever
 * hold IDs removed since the last load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using nhibernateCor;
using System.Drawing;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Screen with two grids: cards already collected (uG_TraTheBHYT) and cards not yet collected
    /// (uG_ChuaTraTheBHYT). Both grids are filled from the employee change grid, and their rows are
    /// saved as detail rows under the header keyed by IdRef.
    /// </summary>
    public class BanCamKetDaThuTheBHYT : FunctionControlHasGrid
    {
        private readonly IkykekhaiService _ikykekhaiService;
        /// <summary>
        /// Resolved in the constructor alongside the card-list services.
        /// </summary>
        private readonly Ihs_BienBanTraTheBHYT_dtService _bienbantraTheBHYT;
        /// <summary>
        /// Detail service for the collected list: read by IdRef, add, update, delete by ID list,
        /// and delete by IdRef.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_BanCamKetDaThuTheBHYT_dtService _bancamketThuTheBHYT;
        /// <summary>
        /// Detail service for the not-collected list, with the same calls as the collected one.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_BanCamKetChuaThuTheBHYT_dtService _bancamketChuaThuTheBHYT;
        /// <summary>
        /// Header service keyed by IdRef; LoadMaster, LoadDetail and SaveMaster call Get with the
        /// IdRef string, and Delete removes the header last.
        /// </summary>
        private readonly nhibernateCor.IService.Ihs_BanCamKetThuTheBHYT_msService _bancamketThuTheBHYT_MS;
        private readonly nhibernateCor.IService.Ihs_BienBanTraTheBHYT_msService _bienbantraTheBHYT_MS;
        private List<string> lstDeleteF11;
        private List<string> lstDeleteAll;
        private List<string> lstDeleteNapDuLieu;
        private Dictionary<int, IList<hs_TK01TS_po>> _dictionaryhsChiTiet;
        private List<ns_hosonhansu> _nhansu;
        private DataTable _dtBBTraTheTs;
        public List<nhibernateCor.Domain.trathebhyt> _trathe;

        public string Loai { get; set; }
        /// <summary>
        /// Read by LoadMaster only when no stored header exists, and shown in the month box through
        /// ToString.
        /// </summary>
        public int Thang { get; set; }
        public int Nam { get; set; }
        public string PhuongAn { get; set; }
        public string BB_TraThe { get; set; }

        public BanCamKetDaThuTheBHYT()
        {
            lstDeleteF11 = new List<string>();
            lstDeleteAll = new List<string>();
            lstDeleteNapDuLieu = new List<string>();
            _dictionaryhsChiTiet = new Dictionary<int, IList<hs_TK01TS_po>>();
            _dtBBTraTheTs = new DataTable();
            mapName = new PropertyDefault<hs_TK03TS_959_dt>();
            _mapName = new PropertyDefault<hs_BangKe_959_dt>();
            _mapNameBHYT = new PropertyDefault<hs_BienBanTraTheBHYT_dt>();
            // The two name maps must exist before GetTable and GetTable2 run below, because both
            // build column names from them.
            _mapNameDaTraTheBHYT = new PropertyDefault<hs_BanCamKetDaThuTheBHYT_dt>();
            _mapNameChuaTraTheBHYT = new PropertyDefault<hs_BanCamKetChuaThuTheBHYT_dt>();
            flagHoSoNS = new Dictionary<int, string>();
            listBackUp = new List<hs_BanCamKetDaThuTheBHYT_dt>();
            listBackUp2 = new List<hs_BanCamKetChuaThuTheBHYT_dt>();
            // Creates both grids and wires their InitializeLayout and BeforeRowsDeleted handlers,
            // so it has to run before any DataSource is assigned below.
            InitializeComponent();
            // Services come from the IoC container here, after the controls exist and before
            // anything is loaded.
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _bienbantraTheBHYT = IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>();
            _bienbantraTheBHYT_MS = IoC.Resolve<Ihs_BienBanTraTheBHYT_msService>();
            _bancamketThuTheBHYT = IoC.Resolve<Ihs_BanCamKetDaThuTheBHYT_dtService>();
            _bancamketChuaThuTheBHYT = IoC.Resolve<Ihs_BanCamKetChuaThuTheBHYT_dtService>();
            _bancamketThuTheBHYT_MS = IoC.Resolve<Ihs_BanCamKetThuTheBHYT_msService>();
            // Binding here fires InitializeLayout, which looks columns up by name, so the tables
            // must already hold every column it hides or sizes.
            uG_TraTheBHYT.DataSource = GetTable();
            uG_ChuaTraTheBHYT.DataSource = GetTable2();
            // Starts both delete queues empty; LoadDetail replaces them again on each load.
            IdDeleteDaTraThe = new List<int>();
            IdDeleteChuaTraThe = new List<int>();
        }
        
        /// <summary>
        /// The header is read before the details. Any exception is shown and swallowed, so a
        /// failure in LoadMaster skips LoadDetail, and both grids keep whatever they held before.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadMaster();
                LoadDetail();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        
        /// <summary>
        /// Column order is a contract. LoadDetail adds rows by position and SaveDetail reads
        /// Cells[0] as ID, so reordering or inserting a column shifts values into the wrong fields.
        /// </summary>
        public override DataTable GetTable()
        {
            // ID and IsSelected carry defaults, so a row added with only some values set still has
            // 0 and false in those cells.
            var dt = new DataTable();
            DataColumn dc = dt.Columns.Add("ID", typeof(int));
            // An ID of 0 marks a row not yet stored. SaveDetail adds such rows, and the delete
            // queues skip them because only IDs above 0 are queued.
            dc.DefaultValue = 0;
            // b1_sott is typed string, so the int counter LoadDetail passes is stored as its text,
            // for example 1 becomes "1".
            dc = dt.Columns.Add("b1_sott", typeof(string));
            dc.Caption = "b1_sott";
            dc = dt.Columns.Add("b1_hoten", typeof(string));
            dc.Caption = "Họ tên";
            dc = dt.Columns.Add(_mapNameDaTraTheBHYT.NameProperty(x => x.MaTheBHYT), typeof(string));
            dc.Caption = "Mã thẻ BHYT";
            // IDD02 is typed Guid, so the string the sync methods write is converted on
            // assignment, and lookups compare it back through ToString.
            dc = dt.Columns.Add(_mapNameDaTraTheBHYT.NameProperty(x => x.IDD02), typeof(Guid));
            dc = dt.Columns.Add("FLAG", typeof(int));
            // IsSelected is hidden in both grids.
            dc = dt.Columns.Add("IsSelected", typeof(bool));
            dc.DefaultValue = false;
            // MaSoBHXH is filled only by the sync methods and is hidden; SaveDetail does not read
            // it, so it is not written to the store.
            dc = dt.Columns.Add("MaSoBHXH", typeof(string));
            return dt;
        }
        /// <summary>
        /// Same layout as GetTable, but with names taken from the not-collected entity. Keep the
        /// two in step, because the same cell names are used on both grids.
        /// </summary>
        public DataTable GetTable2()
        {
            // Fresh table on each call; LoadDetail calls it to start from an empty not-collected
            // list.
            var dt = new DataTable();
            DataColumn dc = dt.Columns.Add("ID", typeof(int));
            dc.DefaultValue = 0;
            dc = dt.Columns.Add("b1_sott", typeof(string));
            dc.Caption = "b1_sott";
            dc = dt.Columns.Add("b1_hoten", typeof(string));
            dc.Caption = "Họ tên";
            dc = dt.Columns.Add(_mapNameChuaTraTheBHYT.NameProperty(x => x.MaTheBHYT), typeof(string));
            dc.Caption = "Mã thẻ BHYT";
            dc = dt.Columns.Add(_mapNameChuaTraTheBHYT.NameProperty(x => x.IDD02), typeof(Guid));
            dc = dt.Columns.Add("FLAG", typeof(int));
            dc = dt.Columns.Add("IsSelected", typeof(bool));
            dc.DefaultValue = false;
            dc = dt.Columns.Add("MaSoBHXH", typeof(string));
            return dt;
        }

        /// <summary>
        /// Any row counts as non-empty, because ID defaults to 0 and IsSelected to false. So this
        /// returns true outright only when both grids have no rows. Otherwise the result depends on
        /// the highlight check, and is false when InputValidate is null.
        /// </summary>
        public override bool ValidateData()
        {
                // Both casts assume the grids are bound to DataTables, as the constructor and
                // LoadDetail set them.
                DataTable dt = (DataTable)uG_TraTheBHYT.DataSource;
                DataTable dt2 = (DataTable)uG_ChuaTraTheBHYT.DataSource;
                var kiemTra = false;
                if (InputValidate != null)
                {
                    // Only the collected grid is checked against InputValidate; the not-collected
                    // grid gets no highlight check.
                    bool ktr = ValidateHighlight.UltraGridError(uG_TraTheBHYT, InputValidate);
                    if (ktr) kiemTra = true;
                }
                if (!KiemTraRong(dt) && !KiemTraRong(dt2))
                {
                    return true;
                }

                return kiemTra;


            }

        /// <summary>
        /// Returns true as soon as any cell in any row prints as non-empty. The break only leaves
        /// the column loop, and this does not change the result.
        /// </summary>
        public bool KiemTraRong(DataTable dt)
        {
            bool kiemtra_dong_rong = false;
            // With zero rows the loops are skipped and the result stays false.
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int y = 0; y < dt.Columns.Count; y++)
                    {
                        // DBNull prints as an empty string, so an unset cell does not count, while
                        // the default ID of 0 prints as "0".
                        if (dt.Rows[i][y].ToString().StrNotNullOrEmpty())
                        {
                            kiemtra_dong_rong = true;
                            break;
                        }
                    }
                }
            }
            return kiemtra_dong_rong;
        }
        
        /// <summary>
        /// With no stored header (null, or ID 0 or less), month and year fall back to the Thang and
        /// Nam properties set by the caller.
        /// </summary>
        protected override void LoadMaster()
        {
            // IdRef is passed as text; the header is looked up before the boxes are filled.
            var domain = _bancamketThuTheBHYT_MS.Get(IdRef);
            if (domain != null && domain.ID > 0)
            {
                // Month and year are stored as strings and copied into the read-only boxes
                // unchanged.
                txtThang.Text = domain.Thang;
                txtNam.Text = domain.Nam;
                // The counts go through Value, which is also what SaveMaster reads back.
                txtSLTheDaThu.Value = domain.SoLuongDaThu;
                txtSLTheChuaThu.Value = domain.SoLuongChuaThu;
            }
            else
            {
                txtThang.Text = Thang.ToString();
                txtNam.Text = Nam.ToString();
                // The collected count box is cleared through Text and the not-collected box
                // through Value; both end up empty.
                txtSLTheDaThu.Text = string.Empty;
                txtSLTheChuaThu.Value = string.Empty;
            }
        }

        /// <summary>
        /// The delete queues are reset first, so IDs queued while editing an earlier record are
        /// never deleted against this one.
        /// </summary>
        protected override void LoadDetail()
        {
            IdDeleteDaTraThe = new List<int>();
            IdDeleteChuaTraThe = new List<int>();

            // Both lists start from new, empty tables, so rows of an earlier record never carry
            // over into this one.
            DataTable dt = GetTable();
            DataTable dt2 = GetTable2();

            // Counter for b1_sott on the collected list; the not-collected list has its own
            // counter j.
            int i = 1;
            try
            {
                // A null IdRef returns before either grid is rebound, so the grids keep their
                // current data source.
                if (IdRef == null) return;
                var domain = _bancamketThuTheBHYT_MS.Get(IdRef) ?? new hs_BanCamKetThuTheBHYT_ms();
              
                // int.Parse throws on a non-numeric IdRef; the catch below shows the error, and
                // neither grid has been rebound by that point.
                var listBCTheDa = _bancamketThuTheBHYT.GetAll_hs_BanCamKetDaThuTheBHYT_ByIDRef(int.Parse(IdRef));
                if (listBCTheDa.Count > 0)
                {
                    // The backup list is replaced only when rows exist, so an empty result leaves
                    // the previous backup in place.
                    listBackUp = listBCTheDa.ToList();

                    foreach (var hs in listBCTheDa)
                    {
                        // b1_sott is the 1-based load order. For example, three stored rows get 1,
                        // 2 and 3.
                        dt.Rows.Add(hs.ID, i, hs.HoTen, hs.MaTheBHYT, hs.IDD02, false);
                        i++;
                    }
                }
                // The collected grid is rebound even when no rows were read, so an empty result
                // clears it.
                uG_TraTheBHYT.DataSource = dt;

                int j = 1;
                if (IdRef == null) return;
                // If this read throws, the collected grid is already rebound while the
                // not-collected grid keeps its old table.
                var listBCTheChua = _bancamketChuaThuTheBHYT.GetAll_hs_BanCamKetChuaThuTheBHYT_ByIDRef(int.Parse(IdRef));
                if (listBCTheChua.Count > 0)
                {
                    listBackUp2 = listBCTheChua.ToList();

                    foreach (var hs in listBCTheChua)
                    {
                        // Same row layout as the collected list: ID, order, name, card code,
                        // IDD02, then false.
                        dt2.Rows.Add(hs.ID, j, hs.HoTen, hs.MaTheBHYT, hs.IDD02, false);
                        j++;
                    }
                }
                // Rebinding fires the grid's InitializeLayout again, which hides and sizes the
                // columns of the new table.
                uG_ChuaTraTheBHYT.DataSource = dt2;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Name maps turn entity properties into column names, so grid columns and entity fields
        /// share one spelling.
        /// </summary>
        private PropertyDefault<hs_TK03TS_959_dt> mapName;
        private PropertyDefault<hs_BangKe_959_dt> _mapName;
        private PropertyDefault<hs_BienBanTraTheBHYT_dt> _mapNameBHYT;
        private PropertyDefault<hs_BanCamKetDaThuTheBHYT_dt> _mapNameDaTraTheBHYT;
        private PropertyDefault<hs_BanCamKetChuaThuTheBHYT_dt> _mapNameChuaTraTheBHYT;
        /// <summary>
        /// IDs of stored collected rows that were removed from the grid; SaveDetail deletes them,
        /// and LoadDetail resets the list.
        /// </summary>
        private List<int> IdDeleteDaTraThe;
        /// <summary>
        /// Same queue for the not-collected list.
        /// </summary>
        private List<int> IdDeleteChuaTraThe;
        /// <summary>
        /// Shared out value for int.TryParse of a row ID; each check reads it right after its own
        /// parse, so no value is carried between checks.
        /// </summary>
        private int tg;

        /// <summary>
        /// The count fields are refreshed from the grid row counts first, so the header stores the
        /// counts as they stand at save time. For example, 5 collected rows and 2 not collected
        /// store "5" and "2".
        /// </summary>
        protected override bool SaveMaster()
        {
            // Both count boxes are rewritten from the grids before they are read below.
            LoadComboBox();
            LoadComboBox2();
            // IdRef must parse as an int, or int.Parse throws. ID above 0 means the header exists
            // and is updated; otherwise a new header is added.
            var domain = _bancamketThuTheBHYT_MS.Get(IdRef) ?? new hs_BanCamKetThuTheBHYT_ms();
            // The header is tied to the record by IdRef, so a non-numeric IdRef throws here before
            // anything is stored.
            domain.IdRef = int.Parse(IdRef);
            domain.Thang = txtThang.Text;
            domain.Nam = txtNam.Text;
            // A null Value is stored as null; otherwise its text is stored, for example 5 rows
            // give "5".
            domain.SoLuongDaThu = txtSLTheDaThu.Value == null ? null : txtSLTheDaThu.Value.ToString();
            domain.SoLuongChuaThu = txtSLTheChuaThu.Value == null ? null : txtSLTheChuaThu.Value.ToString();
            if (domain.ID > 0)
                _bancamketThuTheBHYT_MS.Update_BanCamKetThuTheBHYT(domain);
            else
                _bancamketThuTheBHYT_MS.Add_BanCamKetThuTheBHYT(domain);
            return true;
        }
        private Dictionary<int, string> flagHoSoNS;
        /// <summary>
        /// Holds the collected rows last read by LoadDetail.
        /// </summary>
        List<hs_BanCamKetDaThuTheBHYT_dt> listBackUp;
        /// <summary>
        /// Holds the not-collected rows last read by LoadDetail.
        /// </summary>
        List<hs_BanCamKetChuaThuTheBHYT_dt> listBackUp2;

        /// <summary>
        /// Each grid is saved in three steps: rows with ID 0 or less are added, rows with ID above
        /// 0 are updated, and then the queued IDs of rows removed from the grid are deleted.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                // Keeps the count boxes in line with the grids at save time.
                LoadComboBox();
                LoadComboBox2();
                // lst holds rows to update (ID above 0) and lst2 holds rows to add (ID 0 or less).
                List<hs_BanCamKetDaThuTheBHYT_dt> lst = new List<hs_BanCamKetDaThuTheBHYT_dt>();
                List<hs_BanCamKetDaThuTheBHYT_dt> lst2 = new List<hs_BanCamKetDaThuTheBHYT_dt>();
                // Walks the grid's rows rather than the table, so rows already deleted from the
                // grid are not saved.
                foreach (UltraGridRow Row in uG_TraTheBHYT.Rows)
                {
                    hs_BanCamKetDaThuTheBHYT_dt domain = null;
                    var domain2 = new hs_BanCamKetDaThuTheBHYT_dt();
                    // Every detail row is tied to the same IdRef as the header. A parse failure is
                    // caught below: add and update calls already made stay applied, and the method
                    // returns false.
                    domain2.IdRef = int.Parse(IdRef);
                    // An empty ID cell is read as 0 and so treated as a new row.
                    domain2.ID = int.Parse(string.IsNullOrEmpty(Row.Cells[0].Value.ToString()) ? "0" : Row.Cells[0].Value.ToString());
                    // A DBNull name prints as an empty string, so it is stored as "" rather than
                    // null.
                    domain2.HoTen = Row.Cells["b1_hoten"].Value.ToString();
                    domain2.MaTheBHYT = Row.Cells[_mapNameDaTraTheBHYT.NameProperty(x => x.MaTheBHYT)].Value.ToString();
                    // An empty IDD02 is stored as null, not as an empty string.
                    domain2.IDD02 = Row.Cells[_mapNameDaTraTheBHYT.NameProperty(x => x.IDD02)].Value.ToString() == "" ? null : Row.Cells[_mapNameDaTraTheBHYT.NameProperty(x => x.IDD02)].Value.ToString();

                    domain = domain2;
                    if (domain.ID > 0)
                        lst.Add(domain);
                    else if (domain.ID <= 0)
                        lst2.Add(domain);
                }

                // Adds run before updates, and both run before the queued deletes.
                if (lst2.Count > 0)
                {
                    foreach (hs_BanCamKetDaThuTheBHYT_dt domain2 in lst2)
                    {
                        _bancamketThuTheBHYT.Add_hs_BanCamKetDaThuTheBHYT(domain2);
                    }
                }
                if (lst.Count > 0)
                {
                    foreach (hs_BanCamKetDaThuTheBHYT_dt domain2 in lst)
                    {
                        _bancamketThuTheBHYT.Update_hs_BanCamKetDaThuTheBHYT(domain2);
                    }
                }
                // Only IDs that came from stored rows are in this queue. Rows that were added and
                // removed before saving never reach the store.
                if (IdDeleteDaTraThe.Count > 0)
                {
                    // The queue is not cleared after the delete, so only a new LoadDetail empties
                    // it.
                    _bancamketThuTheBHYT.Delete(IdDeleteDaTraThe);
                }
                // The not-collected list is saved only after the collected list has finished; an
                // exception in the first part skips this part entirely.
                List<hs_BanCamKetChuaThuTheBHYT_dt> lstChuaTraThe = new List<hs_BanCamKetChuaThuTheBHYT_dt>();
                List<hs_BanCamKetChuaThuTheBHYT_dt> lst2ChuaTraThe = new List<hs_BanCamKetChuaThuTheBHYT_dt>();
                // Same three steps as for the collected grid, using the not-collected entity and
                // service.
                foreach (UltraGridRow Row in uG_ChuaTraTheBHYT.Rows)
                {
                    hs_BanCamKetChuaThuTheBHYT_dt domain = null;
                    var domain2 = new hs_BanCamKetChuaThuTheBHYT_dt();
                    domain2.IdRef = int.Parse(IdRef);
                    domain2.ID = int.Parse(string.IsNullOrEmpty(Row.Cells[0].Value.ToString()) ? "0" : Row.Cells[0].Value.ToString());
                    domain2.HoTen = Row.Cells["b1_hoten"].Value.ToString();
                    domain2.MaTheBHYT = Row.Cells[_mapNameChuaTraTheBHYT.NameProperty(x => x.MaTheBHYT)].Value.ToString();
                    domain2.IDD02 = Row.Cells[_mapNameChuaTraTheBHYT.NameProperty(x => x.IDD02)].Value.ToString() == "" ? null : Row.Cells[_mapNameChuaTraTheBHYT.NameProperty(x => x.IDD02)].Value.ToString();

                    domain = domain2;
                    if (domain.ID > 0)
                        lstChuaTraThe.Add(domain);
                    else if (domain.ID <= 0)
                        lst2ChuaTraThe.Add(domain);
                }
                // New not-collected rows are added first.
                if (lst2ChuaTraThe.Count > 0)
                {
                    foreach (hs_BanCamKetChuaThuTheBHYT_dt domain2 in lst2ChuaTraThe)
                    {
                        _bancamketChuaThuTheBHYT.Add_hs_BanCamKetChuaThuTheBHYT(domain2);
                    }
                }
                // Then existing not-collected rows are updated.
                if (lstChuaTraThe.Count > 0)
                {
                    foreach (hs_BanCamKetChuaThuTheBHYT_dt domain2 in lstChuaTraThe)
                    {
                        _bancamketChuaThuTheBHYT.Update_hs_BanCamKetChuaThuTheBHYT(domain2);
                    }
                }
                // Removed not-collected rows are deleted last, from their own queue.
                if (IdDeleteChuaTraThe.Count > 0)
                {
                    _bancamketChuaThuTheBHYT.Delete(IdDeleteChuaTraThe);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the collected grid's row count into its count box. It is called after every grid
        /// change and before saving, so the box tracks the grid.
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                // Counts the grid's rows, so rows deleted from the grid are no longer counted.
                txtSLTheDaThu.Text = uG_TraTheBHYT.Rows.Count().ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Same as LoadComboBox, for the not-collected grid and its count box.
        /// </summary>
        public void LoadComboBox2()
        {
            try
            {
                // Writes the not-collected grid's row count as text into its read-only box.
                txtSLTheChuaThu.Text = uG_ChuaTraTheBHYT.Rows.Count().ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Rows are removed from code during syncing. Turning the prompt off keeps every removal
        /// silent.
        /// </summary>
        private void uG_TraTheBHYT_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        private void uG_TraTheBHYT_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Each table is flat, so only the first band is configured.
                UltraGridBand band = e.Layout.Bands[0];
                // Hidden columns still hold their values in the DataTable; ID in particular is
                // read back by SaveDetail.
                band.Columns["ID"].Hidden = true;
                band.Columns["b1_sott"].Hidden = true;
                band.Columns["IsSelected"].Hidden = true;
                band.Columns["b1_hoten"].Width = 400;
                band.Columns[_mapNameDaTraTheBHYT.NameProperty(x => x.MaTheBHYT)].Width = 600;

                // Bold, centred headers that can be fixed through the header button.
                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // IDD02 is only a matching key between grids, so it is hidden.
                band.Columns[_mapNameDaTraTheBHYT.NameProperty(x => x.IDD02)].Hidden = true;
                band.Columns["FLAG"].Hidden = true;
                band.Columns["MaSoBHXH"].Hidden = true;


                // Names come from the employee change grid. They are shown read-only here and
                // refreshed on each sync.
                band.Columns["b1_hoten"].CellActivation = Activation.Disabled;
                band.Columns["b1_hoten"].CellAppearance.BackColor = Color.LightCyan;

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Moves one employee change row between the two grids. Only rows whose b2_noidung is "x"
        /// are acted on. With b2_dathutheBHYT "1" and b2_chuathutheBHYT "1", the row goes to the
        /// not-collected grid and leaves the collected grid. With b2_dathutheBHYT "1" and anything
        /// else in b2_chuathutheBHYT, it goes to the collected grid and leaves the other. With
        /// b2_dathutheBHYT not "1", it leaves both grids. Rows are matched across grids by the
        /// string form of IDD02.
        /// </summary>
        public bool ChangeOneRowOfD02(UltraGridRow uGD02Row)
        {
            try
            {
                // Equals is case-sensitive, so only a lower-case "x" is acted on; any other value
                // goes straight to the count refresh.
                if (uGD02Row.Cells["b2_noidung"].Value.ToString().Equals("x"))
                {
                    // The row's IDD02 text is the key used to find the matching row in either
                    // grid.
                    var idD02 = uGD02Row.Cells["IDD02"].Value.ToString();
                    // Flag cells are compared as text, so "1" matches but a value such as 1.0
                    // would not.
                    if (uGD02Row.Cells["b2_dathutheBHYT"].Value.ToString() == "1")
                    {
                        if (uGD02Row.Cells["b2_chuathutheBHYT"].Value.ToString() == "1")
                        {
                            // The not-collected table is read from the grid's DataSource; as casts
                            // it, so a non-DataTable source gives null.
                            var dSourceo = uG_ChuaTraTheBHYT.DataSource as DataTable;
                            // If the employee is already listed, only the name and
                            // social-insurance number are refreshed, so the stored ID and any
                            // delete queue entry stay as they are.
                            if (dSourceo.AsEnumerable().Any(c => c.Field<Guid>("IDD02").ToString().Equals(idD02)))
                            {
                                var rowFinded2 =
                                    uG_ChuaTraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                                // The name is taken from the cell's display Text, and MaSoBHXH
                                // from its Value.
                                rowFinded2.Cells["b1_hoten"].Value = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                rowFinded2.Cells["MaSoBHXH"].Value = uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                            }
                            else
                            {
                                // A new row gets the default ID of 0, so SaveDetail will add it as
                                // a new record.
                                var drNew = dSourceo.NewRow();
                                drNew["IDD02"] = uGD02Row.Cells["IDD02"].Value.ToString();
                                drNew["b1_hoten"] = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                drNew["MaSoBHXH"] = uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                dSourceo.Rows.Add(drNew);
                                uG_ChuaTraTheBHYT.DataSource = dSourceo;

                            }

                            // The collected grid is searched by its rows, not its table, matching
                            // IDD02 as text.
                            var rowD02Chuatra = uG_TraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                            if (rowD02Chuatra != null)
                            {
                                // Only rows that carry a stored ID above 0 are queued for
                                // deletion. Unsaved rows are simply dropped from the grid.
                                if ((rowD02Chuatra.Cells["ID"].Value != DBNull.Value) && int.TryParse(rowD02Chuatra.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                {
                                    IdDeleteDaTraThe.Add(tg);
                                }
                                // Deleted without a prompt; the BeforeRowsDeleted handler also
                                // turns the prompt off.
                                rowD02Chuatra.Delete(false);
                            }
                        }
                        else
                        {
                            // Same steps as the branch above, with the grids swapped.
                            var dSource = uG_TraTheBHYT.DataSource as DataTable;
                            if (dSource.AsEnumerable().Any(c => c.Field<Guid>("IDD02").ToString().Equals(idD02)))
                            {
                                var rowFinded1 =
                                 uG_TraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                                rowFinded1.Cells["b1_hoten"].Value = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                rowFinded1.Cells["MaSoBHXH"].Value = uGD02Row.Cells["MaSoBHXH"].Value.ToString();

                            }
                            else
                            {
                                // New collected row, ID 0, added to the collected table.
                                var drNew = dSource.NewRow();
                                drNew["IDD02"] = uGD02Row.Cells["IDD02"].Value.ToString();
                                drNew["b1_hoten"] = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                drNew["MaSoBHXH"] = uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                dSource.Rows.Add(drNew);
                                uG_TraTheBHYT.DataSource = dSource;

                            }

                            // Any copy of this employee in the not-collected grid is removed.
                            var rowFinded1x =
                                uG_ChuaTraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                            if (rowFinded1x != null)
                            {
                                if ((rowFinded1x.Cells["ID"].Value != DBNull.Value) && int.TryParse(rowFinded1x.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                {
                                    IdDeleteChuaTraThe.Add(tg);
                                }
                                rowFinded1x.Delete(false);
                            }
                        }
                    }
                    else
                    {
                        // b2_dathutheBHYT is not "1", so the employee is taken out of both grids.
                        var rowx =
                            uG_TraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                        if (rowx != null)
                        {
                            if ((rowx.Cells["ID"].Value != DBNull.Value) && int.TryParse(rowx.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                            {
                                IdDeleteDaTraThe.Add(tg);
                            }
                            rowx.Delete(false);
                        }
                        // Cleared so the second search below starts fresh.
                        rowx = null;

                        // Same removal for the not-collected grid, queueing its stored ID in the
                        // matching queue.
                        rowx = uG_ChuaTraTheBHYT.Rows.AsEnumerable().FirstOrDefault(c => c.Cells["IDD02"].Value.ToString().Equals(idD02));
                        if (rowx != null)
                        {
                            if ((rowx.Cells["ID"].Value != DBNull.Value) && int.TryParse(rowx.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                            {
                                IdDeleteChuaTraThe.Add(tg);
                            }
                            rowx.Delete(false);
                        }
                    }
                }

                // The counts are refreshed whether or not the row was acted on.
                LoadComboBox();
                LoadComboBox2();
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }


        /// <summary>
        /// Rebuilds both grids from the whole employee change grid. listID collects every editable,
        /// named row marked "x", and afterwards any grid row whose IDD02 is not in listID is
        /// removed. For a marked row: "1"/"1" puts it in the not-collected grid; "1" with "0" or
        /// empty puts it in the collected grid; "0"/"0" removes it from both. Any other pair is
        /// neither added nor removed, so the row stays wherever it already is.
        /// </summary>
        public bool DanhSachTra_ChuaTraThe(UltraGrid ultraGridD02, Dictionary<string, string> dicMap_BBTraThe_D02)
        {
            try
            {
                // A name map for the employee change entity is built here, but no column name
                // below is read through it.
                var mapCaption_D02 = new PropertyDefault<hs_D02TS_959_dt>();
                var listID = new List<string>();
                // Rows are added straight to the bound tables; the grids pick them up when rebound
                // after the loop.
                var dt = (DataTable)uG_TraTheBHYT.DataSource;
                DataRow drDaTraThe;

                var dt2 = (DataTable)uG_ChuaTraTheBHYT.DataSource;
                DataRow drChuaTraThe;

                // Every row of the employee change grid is visited once, in grid order.
                foreach (UltraGridRow uGD02Row in ultraGridD02.Rows)
                {
                    // Only rows that pass CheckEnumD02TS.IsColumnEdit and have a non-empty name
                    // are considered at all; other rows do not reach listID and are removed by the
                    // cleanup passes.
                    if (CheckEnumD02TS.IsColumnEdit(uGD02Row) && !string.IsNullOrEmpty(uGD02Row.Cells["b2_hoten"].Value.ToString()))
                    {
                        if (uGD02Row.Cells["b2_noidung"].Value.ToString() == "x")
                        {
                            // The ID is recorded before the flag checks, so a marked row with any
                            // flag pair is kept by the cleanup pass below.
                            listID.Add(uGD02Row.Cells["IDD02"].Value.ToString());
                            // find is reset for each row and records whether the employee was
                            // already in the target grid.
                            var find = false;
                            var temp = uGD02Row.Cells["IDD02"].Value.ToString();

                            // "1"/"1": the employee goes to the not-collected grid.
                            if (uGD02Row.Cells["b2_dathutheBHYT"].Value.ToString() == "1" && uGD02Row.Cells["b2_chuathutheBHYT"].Value.ToString() == "1")
                            {
                                foreach (UltraGridRow uGChuaTraTheRow in uG_ChuaTraTheBHYT.Rows)
                                {
                                    if (uGChuaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        uGChuaTraTheRow.Cells["b1_hoten"].Value =
                                            uGD02Row.Cells["b2_hoten"].Text.ToString();
                                        uGChuaTraTheRow.Cells["MaSoBHXH"].Value =
                                            uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                        find = true;
                                        // Only the first grid row with this IDD02 is refreshed or
                                        // removed. Duplicates beyond the first are left as they
                                        // are.
                                        break;
                                    }
                                }

                                if (!find)
                                {
                                    // New not-collected row with ID 0, so it is added on save.
                                    drChuaTraThe = dt2.NewRow();
                                    drChuaTraThe["IDD02"] = uGD02Row.Cells["IDD02"].Value.ToString();
                                    drChuaTraThe["b1_hoten"] = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                    drChuaTraThe["MaSoBHXH"] = uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                    dt2.Rows.Add(drChuaTraThe);
                                }

                                foreach (UltraGridRow uGDaTraTheRow in uG_TraTheBHYT.Rows)
                                {
                                    if (uGDaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        if ((uGDaTraTheRow?.Cells["ID"].Value != DBNull.Value) && int.TryParse(uGDaTraTheRow.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                        {
                                            IdDeleteDaTraThe.Add(tg);
                                        }
                                        // The loop breaks right after deleting, so enumeration
                                        // does not continue over a changed row collection.
                                        uGDaTraTheRow.Delete(false);
                                        break;
                                    }
                                }
                            }
                            else if (uGD02Row.Cells["b2_dathutheBHYT"].Value.ToString() == "1" && (uGD02Row.Cells["b2_chuathutheBHYT"].Value.ToString() == "0" || uGD02Row.Cells["b2_chuathutheBHYT"].Value == DBNull.Value))
                            {
                                foreach (UltraGridRow uGDaTraTheRow in uG_TraTheBHYT.Rows)
                                {
                                    if (uGDaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        uGDaTraTheRow.Cells["b1_hoten"].Value =
                                            uGD02Row.Cells["b2_hoten"].Text.ToString();
                                        uGDaTraTheRow.Cells["MaSoBHXH"].Value =
                                            uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                        find = true;
                                        break;
                                    }
                                }

                                if (!find)
                                {
                                    // New collected row with ID 0.
                                    drDaTraThe = dt.NewRow();
                                    drDaTraThe["IDD02"] = uGD02Row.Cells["IDD02"].Value.ToString();
                                    drDaTraThe["b1_hoten"] = uGD02Row.Cells["b2_hoten"].Text.ToString();
                                    drDaTraThe["MaSoBHXH"] = uGD02Row.Cells["MaSoBHXH"].Value.ToString();
                                    dt.Rows.Add(drDaTraThe);
                                }

                                // The employee now belongs to the collected list, so the first
                                // match in the not-collected grid is removed and its stored ID
                                // queued.
                                foreach (UltraGridRow uGChuaTraTheRow in uG_ChuaTraTheBHYT.Rows)
                                {
                                    if (uGChuaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        if ((uGChuaTraTheRow?.Cells["ID"].Value != DBNull.Value) && int.TryParse(uGChuaTraTheRow.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                        {
                                            IdDeleteChuaTraThe.Add(tg);
                                        }
                                        uGChuaTraTheRow.Delete(false);
                                        break;
                                    }
                                }
                            }
                            else if (uGD02Row.Cells["b2_dathutheBHYT"].Value.ToString() == "0" && uGD02Row.Cells["b2_chuathutheBHYT"].Value.ToString() == "0")
                            {
                                foreach (UltraGridRow uGChuaTraTheRow in uG_ChuaTraTheBHYT.Rows)
                                {
                                    if (uGChuaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        if ((uGChuaTraTheRow.Cells["ID"].Value != DBNull.Value) && int.TryParse(uGChuaTraTheRow.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                        {
                                            IdDeleteChuaTraThe.Add(tg);
                                        }
                                        uGChuaTraTheRow.Delete(false);
                                        break;
                                    }
                                }

                                foreach (UltraGridRow uGDaTraTheRow in uG_TraTheBHYT.Rows)
                                {
                                    if (uGDaTraTheRow.Cells["IDD02"].Value.ToString() == temp)
                                    {
                                        if ((uGDaTraTheRow.Cells["ID"].Value != DBNull.Value) && int.TryParse(uGDaTraTheRow.Cells["ID"].Value.ToString(), out tg) && tg > 0)
                                        {
                                            IdDeleteDaTraThe.Add(tg);
                                        }
                                        uGDaTraTheRow.Delete(false);
                                        break;
                                    }
                                }
                            }

                        }
                    }

                }
                // Rebinding the same tables makes rows added to dt and dt2 in the loop show up
                // before the cleanup passes read the grid rows.
                uG_TraTheBHYT.DataSource = dt;
                uG_ChuaTraTheBHYT.DataSource = dt2;

                //xoa dong thua
                var length = uG_ChuaTraTheBHYT.Rows.Count;
                // Deleting shifts the later rows down by one. Stepping i back and shrinking length
                // re-checks the same index. For example, with 3 rows and row 0 removed, the old
                // row 1 is checked next at index 0, and the loop ends after 2 more checks.
                for (int i = 0; i < length; i++)
                {
                    // listID is a plain list, so each check is a linear search; duplicate IDs in
                    // it do no harm.
                    if (!listID.Contains(uG_ChuaTraTheBHYT.Rows[i].Cells["IDD02"].Value.ToString()))
                    {
                        // As in the sync step, only stored IDs above 0 are queued, and new rows
                        // just disappear.
                        if ((uG_ChuaTraTheBHYT.Rows[i]?.Cells["ID"].Value != DBNull.Value) && int.TryParse(uG_ChuaTraTheBHYT.Rows[i].Cells["ID"].Value.ToString(), out tg) && tg > 0)
                        {
                            IdDeleteChuaTraThe.Add(tg);
                        }
                        uG_ChuaTraTheBHYT.Rows[i].Delete(false);
                        i -= 1;
                        length -= 1;
                    }
                }

                // Same cleanup for the collected grid, using the same listID.
                length = uG_TraTheBHYT.Rows.Count;
                for (int i = 0; i < length; i++)
                {
                    // A grid row whose IDD02 matches no marked, editable employee row is removed.
                    if (!listID.Contains(uG_TraTheBHYT.Rows[i].Cells["IDD02"].Value.ToString()))
                    {
                        if ((uG_TraTheBHYT.Rows[i]?.Cells["ID"].Value != DBNull.Value) && int.TryParse(uG_TraTheBHYT.Rows[i].Cells["ID"].Value.ToString(), out tg) && tg > 0)
                        {
                            IdDeleteDaTraThe.Add(tg);
                        }
                        uG_TraTheBHYT.Rows[i].Delete(false);
                        i -= 1;
                        length -= 1;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }

        /// <summary>
        /// Mirrors the collected grid's layout. The hidden columns must exist in GetTable2.
        /// </summary>
        private void uG_ChuaTraTheBHYT_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Same settings as the collected grid's layout, applied to the not-collected
                // grid's single band.
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns["ID"].Hidden = true;
                band.Columns["b1_sott"].Hidden = true;
                band.Columns["IsSelected"].Hidden = true;
                band.Columns["b1_hoten"].Width = 400;

                band.Columns[_mapNameChuaTraTheBHYT.NameProperty(x => x.MaTheBHYT)].Width = 600;

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                // IDD02, FLAG and MaSoBHXH are hidden, as in the collected grid.
                band.Columns[_mapNameChuaTraTheBHYT.NameProperty(x => x.IDD02)].Hidden = true;
                band.Columns["FLAG"].Hidden = true;
                band.Columns["MaSoBHXH"].Hidden = true;


                // Names are read-only and tinted, as in the collected grid.
                band.Columns["b1_hoten"].CellActivation = Activation.Disabled;
                band.Columns["b1_hoten"].CellAppearance.BackColor = Color.LightCyan;

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Same as the collected grid: rows removed from code are deleted without a prompt.
        /// </summary>
        private void uG_ChuaTraTheBHYT_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Detail rows of both lists are deleted before the header. If a detail delete throws, the
        /// header is kept and false is returned.
        /// </summary>
        protected override bool Delete()
        {
            try
            {
                // Convert.ToInt32 gives 0 for a null IdRef instead of throwing, so a null IdRef
                // runs all three deletes against 0.
                _bancamketChuaThuTheBHYT.DeleteByIdRef(Convert.ToInt32(IdRef));
                _bancamketThuTheBHYT.DeleteByIdRef(Convert.ToInt32(IdRef));
                // The header goes last, so a failed detail delete leaves the header in place.
                _bancamketThuTheBHYT_MS.DeleteAll(Convert.ToInt32(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drops the grid's error event and leaves edit mode when a cell value cannot be converted.
        /// </summary>
        private void uG_ChuaTraTheBHYT_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                // The error event is not raised, and the cell leaves edit mode.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Stays null unless a component is added to it; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_TraTheBHYT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThang;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNam;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_ChuaTraTheBHYT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSLTheChuaThu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSLTheDaThu;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;

        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the collected grid is docked at the top of panel2, and the not-collected grid
        /// fills ultraPanel1 below its count bar. The month, year and count boxes are read-only, so
        /// only code writes them. Only the InitializeLayout and BeforeRowsDeleted handlers are
        /// wired to the grids.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uG_ChuaTraTheBHYT = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSLTheChuaThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uG_TraTheBHYT = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSLTheDaThu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNam = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_ChuaTraTheBHYT)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLTheChuaThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uG_TraTheBHYT)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLTheDaThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ultraPanel1);
            this.panel2.Controls.Add(this.uG_TraTheBHYT);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 145);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 363);
            this.panel2.TabIndex = 23;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoSize = true;
            this.ultraPanel1.ClientArea.Controls.Add(this.uG_ChuaTraTheBHYT);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 140);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(864, 223);
            this.ultraPanel1.TabIndex = 23;
            // 
            // uG_ChuaTraTheBHYT
            // 
            this.uG_ChuaTraTheBHYT.AllowDrop = true;
            this.uG_ChuaTraTheBHYT.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_ChuaTraTheBHYT.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_ChuaTraTheBHYT.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_ChuaTraTheBHYT.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_ChuaTraTheBHYT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_ChuaTraTheBHYT.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_ChuaTraTheBHYT.Location = new System.Drawing.Point(0, 49);
            this.uG_ChuaTraTheBHYT.Name = "uG_ChuaTraTheBHYT";
            this.uG_ChuaTraTheBHYT.Size = new System.Drawing.Size(864, 174);
            this.uG_ChuaTraTheBHYT.TabIndex = 23;
            this.uG_ChuaTraTheBHYT.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_ChuaTraTheBHYT_InitializeLayout);
            this.uG_ChuaTraTheBHYT.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_ChuaTraTheBHYT_BeforeRowsDeleted);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoSize = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtSLTheChuaThu);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(864, 49);
            this.ultraPanel2.TabIndex = 0;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("FontFamily2", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(548, 16);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(67, 21);
            this.ultraLabel6.TabIndex = 70;
            this.ultraLabel6.Text = "LabelText1";
            // 
            // txtSLTheChuaThu
            // 
            this.txtSLTheChuaThu.Font = new System.Drawing.Font("FontFamily2", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLTheChuaThu.Location = new System.Drawing.Point(411, 16);
            this.txtSLTheChuaThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSLTheChuaThu.Name = "txtSLTheChuaThu";
            this.txtSLTheChuaThu.ReadOnly = true;
            this.txtSLTheChuaThu.Size = new System.Drawing.Size(122, 24);
            this.txtSLTheChuaThu.TabIndex = 69;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("FontFamily2", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(17, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(354, 21);
            this.ultraLabel1.TabIndex = 68;
            this.ultraLabel1.Text = "LabelText2";
            // 
            // uG_TraTheBHYT
            // 
            this.uG_TraTheBHYT.AllowDrop = true;
            this.uG_TraTheBHYT.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.uG_TraTheBHYT.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uG_TraTheBHYT.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uG_TraTheBHYT.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_TraTheBHYT.Dock = System.Windows.Forms.DockStyle.Top;
            this.uG_TraTheBHYT.Font = new System.Drawing.Font("FontFamily1", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_TraTheBHYT.Location = new System.Drawing.Point(0, 0);
            this.uG_TraTheBHYT.Name = "uG_TraTheBHYT";
            this.uG_TraTheBHYT.Size = new System.Drawing.Size(864, 140);
            this.uG_TraTheBHYT.TabIndex = 22;
            this.uG_TraTheBHYT.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_TraTheBHYT_InitializeLayout);
            this.uG_TraTheBHYT.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_TraTheBHYT_BeforeRowsDeleted);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.ultraLabel9);
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.txtSLTheDaThu);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.txtNam);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.txtThang);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 145);
            this.panel1.TabIndex = 22;
            // 
            // ultraLabel9
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColor2 = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.Red;
            this.ultraLabel9.Appearance = appearance1;
            this.ultraLabel9.Font = new System.Drawing.Font("FontFamily1", 9.25F, System.Drawing.FontStyle.Italic);
            this.ultraLabel9.Location = new System.Drawing.Point(75, 43);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(24, 16);
            this.ultraLabel9.TabIndex = 71;
            this.ultraLabel9.Text = "LabelText3";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("FontFamily1", 11.25F, System.Drawing.FontStyle.Italic);
            this.ultraLabel8.Location = new System.Drawing.Point(17, 41);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(446, 40);
            this.ultraLabel8.TabIndex = 70;
            this.ultraLabel8.Text = "LabelText4";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("FontFamily2", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(548, 111);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(67, 21);
            this.ultraLabel5.TabIndex = 69;
            this.ultraLabel5.Text = "LabelText1";
            // 
            // txtSLTheDaThu
            // 
            this.txtSLTheDaThu.Font = new System.Drawing.Font("FontFamily2", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSLTheDaThu.Location = new System.Drawing.Point(411, 111);
            this.txtSLTheDaThu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSLTheDaThu.Name = "txtSLTheDaThu";
            this.txtSLTheDaThu.ReadOnly = true;
            this.txtSLTheDaThu.Size = new System.Drawing.Size(122, 24);
            this.txtSLTheDaThu.TabIndex = 68;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("FontFamily2", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(17, 114);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(337, 21);
            this.ultraLabel7.TabIndex = 67;
            this.ultraLabel7.Text = "LabelText5";
            // 
            // txtNam
            // 
            this.txtNam.Font = new System.Drawing.Font("FontFamily2", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNam.Location = new System.Drawing.Point(770, 65);
            this.txtNam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNam.Name = "txtNam";
            this.txtNam.ReadOnly = true;
            this.txtNam.Size = new System.Drawing.Size(94, 24);
            this.txtNam.TabIndex = 66;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("FontFamily1", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(708, 67);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 22);
            this.ultraLabel3.TabIndex = 65;
            this.ultraLabel3.Text = "LabelText6";
            // 
            // txtThang
            // 
            this.txtThang.Font = new System.Drawing.Font("FontFamily2", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThang.Location = new System.Drawing.Point(637, 66);
            this.txtThang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtThang.Name = "txtThang";
            this.txtThang.ReadOnly = true;
            this.txtThang.Size = new System.Drawing.Size(57, 24);
            this.txtThang.TabIndex = 64;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("FontFamily1", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(560, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(60, 22);
            this.ultraLabel2.TabIndex = 63;
            this.ultraLabel2.Text = "LabelText7";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("FontFamily1", 12F, System.Drawing.FontStyle.Italic);
            this.ultraLabel4.Location = new System.Drawing.Point(623, 35);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(182, 24);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "LabelText8";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("FontFamily1", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(637, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "LabelText9";
            // 
            // BanCamKetDaThuTheBHYT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("FontFamily3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BanCamKetDaThuTheBHYT";
            this.Size = new System.Drawing.Size(864, 508);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_ChuaTraTheBHYT)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLTheChuaThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uG_TraTheBHYT)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSLTheDaThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThang)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
