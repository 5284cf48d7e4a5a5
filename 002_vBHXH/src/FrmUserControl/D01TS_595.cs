/*
 * Edits one master/detail list tied to the record whose key is IdRef, using one service for the
 * two header text boxes and another for the grid rows. LoadData calls LoadMaster and then
 * LoadDetail. LoadDetail calls LocDuLieu to load the staff list (_nhansu) and then rebinds the
 * grid, which lays out the columns in uG_D01TS_595_InitializeLayout. Rows can be typed in,
 * imported from Excel, copied from another record, taken from staff records, or taken from the
 * static staff table of another declaration control. Edits set IS_CHECK and issaved, and rows
 * removed by copying are queued in IdDelete. ValidateData flags bad cells, and SaveDetail and
 * SaveMaster write the data back. The panel buttons only raise _event with a name, so the host
 * decides which public method to call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D01TS_595 : FunctionControlHasGrid
    {
        #region Declaration

        public string Loai { get; set; }
        /// <summary>
        /// Detail service: reads, writes and deletes the grid rows by IdRef (GetAllByIDRef,
        /// AddOrUpdate, Delete, DeleteByIdRef).
        /// </summary>
        private readonly Ihs_D01TS_595_dtService _bangkeService;
        /// <summary>
        /// Master service: holds the single header record per IdRef, which carries TenBangKe and
        /// KemTheo.
        /// </summary>
        private readonly Ihs_D01TS_595_msService _hs_D01TS_595MSSrv;
        private readonly IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Shared slot that LayDuLieu_HSNS overwrites with each staff record it resolves. The event
        /// handlers use their own local ns instead.
        /// </summary>
        private ns_hosonhansu ns;
        private readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Staff list for the current company, filled by LocDuLieu. InitializeLayout uses it for
        /// the MaDinhDanh value list and the name combo, and the edit and select handlers use it to
        /// look up codes. It stays null until LocDuLieu succeeds.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        /// <summary>
        /// Turns lambda property references on hs_D01TS_595_dt into the string keys used as column
        /// names. GetTable, the validators and SaveDetail must all use it so that their keys match.
        /// </summary>
        private readonly PropertyDefault<hs_D01TS_595_dt> _mapName = new PropertyDefault<hs_D01TS_595_dt>();
        readonly Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        /// <summary>
        /// Copy of the rows last loaded from the database. It is replaced only when LoadDetail
        /// finds at least one row.
        /// </summary>
        private List<hs_D01TS_595_dt> listBackUp = new List<hs_D01TS_595_dt>();
        /// <summary>
        /// Chooses the status that SaveDetail passes to UpdateByID: true gives 1 and false gives 2.
        /// SaveTemporary clears it, and SaveDetail sets it back to true whether it succeeds or
        /// fails.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// Raised by the panel buttons with a handler name such as "btnXoa_Click". It is invoked
        /// directly, so a handler must be attached before any of these buttons is clicked.
        /// </summary>
        public event EventMS _event = null;
        /// <summary>
        /// Procedure codes (MaThuTuc) for which LocDuLieu hides the "get data" button. It starts
        /// empty here.
        /// </summary>
        private List<string> visibleFalse = new List<string>();
        #endregion

        #region Contructor
        /// <summary>
        /// Resolves the services through IoC, wires the two grid events that the designer does not
        /// wire, and binds an empty table from GetTable. The grid therefore has the full column
        /// schema before any data loads, and InitializeLayout can look the columns up by key.
        /// </summary>
        public D01TS_595()
        {
            InitializeComponent();
            _iKykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _hs_D01TS_595MSSrv = IoC.Resolve<Ihs_D01TS_595_msService>();
            _bangkeService = IoC.Resolve<Ihs_D01TS_595_dtService>();

            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            _nsgiadinhsrv = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
            _thanhvienSrv = IoC.Resolve<IThanhVien_595Service>();
            _nsHosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();

            // AfterCellUpdate marks edited rows (IS_CHECK). CellListSelect fills a row as soon as
            // a staff code is picked from the list.
            ugDanhSach.AfterCellUpdate += uG_D01TS_595_AfterCellUpdate;
            ugDanhSach.CellListSelect += uG_D01TS_595_CellListSelect;
            ugDanhSach.DataSource = GetTable();
            _validateHighlight = new ValidateHighlight();
        }

        #endregion

        #region Method

        /// <summary>
        /// Passes FileMauD01TS595.xlsx to FormatProcess.SaveAndRunFileEmbedded. NapDuLieu gives the
        /// same template name to FrmReadExcel, so the two must stay in step.
        /// </summary>
        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("DanhSachPhat_2.0", "FileMau", "FileMauD01TS595.xlsx",
                new[] { "FileMauD01TS595.xlsx" });
        }

        /// <summary>
        /// Loads the period record and the company staff list, then adapts the "get data" button to
        /// the period's procedure code. Any failure, including an IdRef that does not parse, is
        /// caught and shown, and in that case _nhansu keeps its previous value.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                // int.Parse throws when IdRef is null or not numeric. The catch below handles it,
                // and nothing after this line runs.
                var kykekhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                var nsTmp = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                // _nhansu is replaced only when the service returns a list, so a null result
                // leaves the earlier list in place.
                if (nsTmp != null) _nhansu = nsTmp.ToList();

                if (ConvertProcess.IsNotNullOrEmpty(kykekhai))
                {
                    // The button is hidden for listed codes and shown for all others, so each load
                    // resets it.
                    if (visibleFalse.Contains(kykekhai.MaThuTuc))
                    {
                        ulbtnGetDataToD01.Visible = false;
                    }
                    else
                    {
                        ulbtnGetDataToD01.Visible = true;
                    }

                    // These four code groups match the branches in ulbtnGetDataToD01_Click, where
                    // each group reads a different source table. A code outside all four groups
                    // keeps whatever caption the button already has. On first load that is the
                    // designer's text.
                    if (kykekhai.MaThuTuc == "D01-TS" || kykekhai.MaThuTuc == "D01D-TS" ||
                        kykekhai.MaThuTuc == "D01K-TS" || kykekhai.MaThuTuc == "D01-HSTCM" ||
                        kykekhai.MaThuTuc == "D01CD-TS" || kykekhai.MaThuTuc == "D01KQ-TS" ||
                        kykekhai.MaThuTuc == "D01S-TS" || kykekhai.MaThuTuc == "D01C-TS")
                        ulbtnGetDataToD01.Text = Resources.D01TS595__getDataFromD01;
                    else if (kykekhai.MaThuTuc == "D05-TS")
                        ulbtnGetDataToD01.Text = Resources.D01TS595__getDataFromD05;
                    else if (kykekhai.MaThuTuc == "D03-TS" || kykekhai.MaThuTuc == "D03KQ-TS")
                        ulbtnGetDataToD01.Text = Resources.D01TS595__getDataFromD03;
                    else if (kykekhai.MaThuTuc == "TK1-1B-TS" || kykekhai.MaThuTuc == "TK3-1B-TS" ||
                             kykekhai.MaThuTuc == "TK1-2B-TS" || kykekhai.MaThuTuc == "02-DDTN-TS" ||
                             kykekhai.MaThuTuc == "TK1-3B-TS" || kykekhai.MaThuTuc == "TK1-4B-TS")
                        ulbtnGetDataToD01.Text = Resources.D01TS595__getDataFromTK01;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loads the header boxes before the grid. Setting the box text can mark the control
        /// unsaved through ValueChanged, and LoadDetail's issaved = true runs afterwards, so a
        /// fresh load ends in the saved state.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                LoadMaster();
                LoadDetail();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Builds the grid schema. The column order is relied on elsewhere: LoadDetail and SaoChep
        /// add rows by position, SaveDetail reads Cells[0] as Id, and FocusElement activates
        /// Cells[2] (MaDinhDanh). The full order is Id, STT, MaDinhDanh, HoTen, MasoBHXH,
        /// TenLoaiVanBan, SoVanBan, NgayBanHanh, NgayHieuLuc, CoQuanBanHanh, TrichYeu,
        /// NoiDungThamDinh, IS_CHECK.
        /// </summary>
        public override DataTable GetTable()
        {
            var dtbDanhSach = new DataTable();
            // Id defaults to 0. A 0 marks a row that has not been stored, and SaveDetail and
            // SaoChep rely on that.
            var col = dtbDanhSach.Columns.Add("Id", typeof(int));
            col.DefaultValue = 0;
            col = dtbDanhSach.Columns.Add("STT", typeof(string));
            col.Caption = Resources.BangKe_STT;
            col = dtbDanhSach.Columns.Add("MaDinhDanh", typeof(string));
            col.Caption = Resources.TTDieuChuyen_MaDinhDanh;
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.HoTen), typeof(string));
            col.Caption = Resources.Column_HO_TEN;
            // Attaches the staff-record property name HovaTen to the name column through
            // Map_Column, and adds text validation to it. MasoBHXH below is mapped the same way,
            // to MaSoBHXH.
            DataTableProcess.Map_Property(col, Map_Column, c => c.HovaTen);
            DataTableProcess.AddValidate(col, Add_Validate, InputType.Text);

            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.MasoBHXH), typeof(string));
            col.Caption = Resources.BangKe_MaSoBHXH;
            DataTableProcess.Map_Property(col, Map_Column, c => c.MaSoBHXH);

            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.TenLoaiVanBan), typeof(string));
            col.Caption = Resources.BangKe_LoaiVanBan;
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.SoVanBan), typeof(string));
            col.Caption = Resources.BangKe_SoVanBan;
            // The two date columns are typed DateTime, so the grid parses what is typed. Text that
            // cannot be parsed is handled quietly by uG_D01TS_595_CellDataError.
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.NgayBanHanh), typeof(DateTime));
            col.Caption = Resources.BangKe_NgayBanHanh;
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.NgayHieuLuc), typeof(DateTime));
            col.Caption = Resources.BangKe_NgayHieuLuc;
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.CoQuanBanHanh), typeof(string));
            col.Caption = Resources.BangKe_CoQuanBanHanh;
            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.TrichYeu), typeof(string));
            col.Caption = Resources.BangKe_TrichYeu;

            col = dtbDanhSach.Columns.Add(_mapName.NameProperty(c => c.NoiDungThamDinh), typeof(string));
            col.Caption = Resources.BangKe_NoiDungThamDinh;
            // IS_CHECK defaults to false. uG_D01TS_595_AfterCellUpdate turns it to true on the
            // first edit of the row.
            col = dtbDanhSach.Columns.Add("IS_CHECK", typeof(bool));
            col.DefaultValue = false;
            return dtbDanhSach;
        }


        /// <summary>
        /// Commits pending grid edits, then validates every row and the two header boxes. A grid
        /// that is empty, or that has no row with a name, returns true at once without any checks.
        /// Otherwise the per-row part becomes true as soon as any row fails BatLoiDongCotSai, and
        /// it is OR'd with the text-box check.
        /// </summary>
        public override bool ValidateData()
        {
            // UpdateData pushes the value being edited into the DataTable. Without it, the last
            // typed cell would be missed by the row checks below.
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count == 0 || ugDanhSach.Rows.Count(c => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() != string.Empty) == 0)
            {
                return true;
            }
            IDictionary<Control, InputType> entry = new Dictionary<Control, InputType>
            {
                { txtKemTheo, InputType.Text }, { txtTenBangKe, InputType.Text }
            };
            // Runs the highlight check on TenBangKe and KemTheo. Its result is kept and combined
            // at the end, so the boxes are highlighted even when the rows also fail.
            var bl1 = _validateHighlight.TextBox(entry);
            var dataTable = (DataTable)ugDanhSach.DataSource;
            var result = false;
            // Every DataRow is visited, including rows with no name. BatLoiDongCotSai passes those
            // rows and leaves them without error marks.
            foreach (DataRow row in dataTable.Rows)
            {
                if (!BatLoiDongCotSai(row))
                    result = true;
            }
            return result | bl1;
        }

        /// <summary>
        /// Checks one row and sets per-column and row errors. It returns false when any check
        /// fails. Rows whose name is blank are skipped entirely and return true.
        /// </summary>
        public override bool BatLoiDongCotSai(DataRow row)
        {
            var result = true;
            // Removes the marks left by an earlier run, so a corrected cell loses its error.
            row.ClearErrors();

            if (row[_mapName.NameProperty(c => c.HoTen)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.HoTen)].ToString().Trim()))
            {
                // A name that matches regexHoTen is flagged as containing special characters.
                if (regexHoTen.IsMatch(row[_mapName.NameProperty(c => c.HoTen)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.HoTen)], AlertResource.Warning_SpecialCharField);
                    result = false;
                }
                // The BHXH number may be blank. If it is not blank, its length must be exactly 10,
                // measured without trimming. For example, "012345678" has 9 characters and is
                // flagged.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.MasoBHXH)].ToString().Trim()) && row[_mapName.NameProperty(c => c.MasoBHXH)].ToString().Length != 10)
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.MasoBHXH)], AlertResource.Warning_MaSoBHXH10);
                    result = false;
                }
                // The required fields are checked below. An empty DateTime cell holds DBNull,
                // which gives "" from ToString, so a blank date is caught by the same test.
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.NgayHieuLuc)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.NgayHieuLuc)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.NgayBanHanh)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.NgayBanHanh)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.CoQuanBanHanh)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.CoQuanBanHanh)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.TrichYeu)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.TrichYeu)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.TenLoaiVanBan)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.TenLoaiVanBan)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.SoVanBan)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.SoVanBan)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.NoiDungThamDinh)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.NoiDungThamDinh)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                if (string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.TrichYeu)].ToString().Trim()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(c => c.TrichYeu)], AlertResource.Warning_RequiredField);
                    result = false;
                }
                // The row-level message is set only when at least one column error was set above.
                if (!result)
                {
                    row.RowError = AlertResource.Waring_RowHasError;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the two header boxes from the master record for IdRef. When there is none (null or
        /// ID 0), it empties them, so text from an earlier load does not carry over.
        /// </summary>
        protected override void LoadMaster()
        {
            var Item = _hs_D01TS_595MSSrv.Get(IdRef);
            if (Item != null && Item.ID > 0)
            {
                txtTenBangKe.Text = Item.TenBangKe;
                txtKemTheo.Text = Item.KemTheo;
            }
            else
            {
                txtTenBangKe.Text = "";
                txtKemTheo.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the grid from the stored rows for IdRef and numbers them from 1 in STT. It also
        /// discards any queued deletions and clears the highlights.
        /// </summary>
        protected override void LoadDetail()
        {
            _validateHighlight.ClearHighlightLstControl();
            // Deletions queued by SaoChep are dropped here. This is also the only place in this
            // control where IdDelete is emptied after a save.
            IdDelete = new List<int>();
            DataTable dtbDanhSach = GetTable();
            try
            {
                var stt = 1;
                // With no IdRef, the method returns before rebinding, so the grid keeps its
                // current rows and issaved is left unchanged.
                if (IdRef == null) return;
                var _hanLaps = _bangkeService.GetAllByIDRef(int.Parse(IdRef));
                // When nothing is stored, the grid is bound to an empty table and listBackUp keeps
                // its old content.
                if (_hanLaps.Count > 0)
                {
                    listBackUp = _hanLaps.ToList();
                    foreach (var pl in _hanLaps)
                    {
                        // Stored dates are strings. A trailing midnight time in either the 24-hour
                        // or the AM/PM form is stripped before culture conversion, so "05/01/2020
                        // 00:00:00" becomes "05/01/2020". The staff picker (MaDinhDanh) is not stored.
                        dtbDanhSach.Rows.Add(pl.Id, stt, null, pl.HoTen, pl.MasoBHXH, pl.TenLoaiVanBan,
                            pl.SoVanBan, ConvertProcess.ConvertCultureVNFix(pl.NgayBanHanh.Replace("00:00:00", "").Replace("12:00:00 AM", "").Trim()),
                            ConvertProcess.ConvertCultureVNFix(pl.NgayHieuLuc.Replace("00:00:00", "").Replace("12:00:00 AM", "").Trim()), pl.CoQuanBanHanh, pl.TrichYeu, pl.NoiDungThamDinh, false);
                        stt++;
                    }
                }
                // LocDuLieu must run before the rebinding below. The new binding lays out the
                // columns in uG_D01TS_595_InitializeLayout, and that handler reads the _nhansu
                // list LocDuLieu loads.
                LocDuLieu();
                ugDanhSach.DataSource = dtbDanhSach;
                // The freshly loaded grid matches the database.
                issaved = true;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Updates the master record for IdRef, or creates one if none exists, with the trimmed box
        /// texts. Exceptions are not caught here, so they reach the caller, and the method
        /// otherwise always returns true.
        /// </summary>
        protected override bool SaveMaster()
        {
            var ms = _hs_D01TS_595MSSrv.Get(IdRef) ?? new hs_D01TS_595_ms();
            ms.IdRef = int.Parse(IdRef);
            ms.TenBangKe = txtTenBangKe.Text.Trim();
            ms.KemTheo = txtKemTheo.Text.Trim();
            _hs_D01TS_595MSSrv.AddOrUpdate(ms);
            return true;
        }

        /// <summary>
        /// Saves with status 2 instead of 1 (see check), then reloads. The reload clears IdDelete
        /// and resets issaved from the stored data. SaveDetail runs before SaveMaster here.
        /// </summary>
        public void SaveTemporary()
        {
            check = false;
            SaveDetail();
            SaveMaster();
            LoadDetail();
        }

        /// <summary>
        /// Writes every row that has a non-blank name. Rows with a blank name are neither saved nor
        /// deleted. It then deletes the queued IdDelete rows and updates the period status. On any
        /// exception it shows the error, resets check and returns false.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var _hocViens = new List<hs_D01TS_595_dt>();
                foreach (var row in ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() != string.Empty))
                {
                    hs_D01TS_595_dt d;
                    var hocVien = new hs_D01TS_595_dt();
                    hocVien.IdRef = int.Parse(IdRef);
                    // A blank Id cell counts as 0, which AddOrUpdate receives as a new record.
                    hocVien.Id = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "0" : row.Cells[0].Value.ToString());
                    // The cell's Text is read rather than its Value. When the name combo is
                    // attached, Value holds the staff code and Text holds the displayed name.
                    hocVien.HoTen = row.Cells[_mapName.NameProperty(c => c.HoTen)].Text.ToString().Trim();
                    hocVien.MasoBHXH = (row.Cells[_mapName.NameProperty(c => c.MasoBHXH)].Value).ToString().Trim();
                    hocVien.TenLoaiVanBan = row.Cells[_mapName.NameProperty(c => c.TenLoaiVanBan)].Value.ToString().Trim();
                    hocVien.SoVanBan = row.Cells[_mapName.NameProperty(c => c.SoVanBan)].Value.ToString().Trim();
                    // Dates are written as dd/MM/yyyy strings, the form LoadDetail and SaoChep read
                    // back (ConvertCultureVNFix), and a blank cell becomes an empty string.
                    // Convert.ToDateTime throws on text it cannot parse, and the catch below then
                    // shows the error.
                    hocVien.NgayBanHanh = row.Cells[_mapName.NameProperty(c => c.NgayBanHanh)].Value.ToString().Trim() == string.Empty ? string.Empty : Convert.ToDateTime(row.Cells[_mapName.NameProperty(c => c.NgayBanHanh)].Value).ToString("dd/MM/yyyy");
                    hocVien.NgayHieuLuc = row.Cells[_mapName.NameProperty(c => c.NgayHieuLuc)].Value.ToString().Trim() == string.Empty ? string.Empty : Convert.ToDateTime(row.Cells[_mapName.NameProperty(c => c.NgayHieuLuc)].Value).ToString("dd/MM/yyyy");
                    hocVien.CoQuanBanHanh = row.Cells[_mapName.NameProperty(c => c.CoQuanBanHanh)].Value.ToString().Trim();
                    hocVien.TrichYeu = row.Cells[_mapName.NameProperty(c => c.TrichYeu)].Value.ToString().Trim();
                    hocVien.NoiDungThamDinh = row.Cells[_mapName.NameProperty(c => c.NoiDungThamDinh)].Value.ToString().Trim();
                    d = hocVien;
                    _hocViens.Add(d);
                }
                // All rows go to AddOrUpdate in one call, and only when there is at least one row.
                if (_hocViens.Count > 0)
                {
                    _bangkeService.AddOrUpdate(_hocViens);
                }
                if (IdDelete.Count > 0)
                {
                    _bangkeService.Delete(IdDelete);
                }
                issaved = true;
                // The status is 1 for a normal save and 2 when SaveTemporary has cleared check.
                // Check is then restored so the next normal save uses 1.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check == true ? 1 : 2);
                check = true;
            }
            catch (Exception e)
            {
                check = true;
                FormatProcess.ShowException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the detail rows and then the master record for IdRef. It returns false and shows
        /// the error if either call throws.
        /// </summary>
        protected override bool Delete()
        {
            var success = true;
            try
            {
                _bangkeService.DeleteByIdRef(int.Parse(IdRef));
                _hs_D01TS_595MSSrv.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Removes the selected rows through DeleteRowGrid. uG_D01TS_595_BeforeRowsDeleted
        /// suppresses the grid's confirmation prompt.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
            // Returns true even when DeleteRowGrid threw, because the exception is only shown.
            return true;
        }

        /// <summary>
        /// Appends a grid row with Id 0, so it is saved as a new record, then renumbers STT through
        /// Stt().
        /// </summary>
        protected override bool InsertRow()
        {
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            row.Cells["Id"].Value = 0;
            Stt();
            return true;
        }

        /// <summary>
        /// Copies the header texts and rows of record IdRefSaoChep into this grid. When khongXoa is
        /// true, the current rows are kept after the copies. When it is false, the current stored
        /// rows are queued for deletion. Nothing is written until the next save.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var Item = _hs_D01TS_595MSSrv.Get(IdRefSaoChep.ToString());
                if (Item != null && Item.ID > 0)
                {
                    txtTenBangKe.Text = Item.TenBangKe;
                    txtKemTheo.Text = Item.KemTheo;
                }
                else
                {
                    txtTenBangKe.Text = "";
                    txtKemTheo.Text = "";
                }

                // Copied rows get Id 0 and STT 0, so the next save inserts them as new records
                // instead of moving the source rows.
                var dtbDanhSach = GetTable();
                var _hanLaps = _bangkeService.GetAllByIDRef(IdRefSaoChep);
                DataTable dtNoLoad;
                if (_hanLaps != null && _hanLaps.Count > 0)
                {
                    foreach (var pl in _hanLaps)
                    {
                        dtbDanhSach.Rows.Add(0, 0, null, pl.HoTen, pl.MasoBHXH, pl.TenLoaiVanBan, pl.SoVanBan, ConvertProcess.ConvertCultureVNFix(pl.NgayBanHanh), ConvertProcess.ConvertCultureVNFix(pl.NgayHieuLuc)
                            , pl.CoQuanBanHanh, pl.TrichYeu, pl.NoiDungThamDinh, false);
                    }
                }
                else
                {
                    // When the source has no rows, the method stops here. The header boxes have
                    // already been overwritten at this point, but the grid is unchanged.
                    return;
                }

                dtNoLoad = (DataTable)ugDanhSach.DataSource;
                // The schema has no primary key, so Merge appends the current rows after the
                // copied ones.
                if (khongXoa) dtbDanhSach.Merge(dtNoLoad);
                else
                {
                    // When the current rows are replaced, only rows that came from the database
                    // (Id > 0) need deleting. SaveDetail deletes them through IdDelete.
                    foreach (DataRow row in dtNoLoad.Rows)
                    {
                        if ((int)row[_mapName.NameProperty(c => c.Id)] > 0)
                            IdDelete.Add((int)row[_mapName.NameProperty(x => x.Id)]);
                    }
                }
                ugDanhSach.DataSource = dtbDanhSach;
                // The copy exists only in the grid until it is saved.
                issaved = false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Opens the copy dialog modally. frm_Closed runs SaoChep with the source record and keep
        /// flag the dialog returns, but only when the dialog closes with OK.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frmSaochep = new FrmCopyData(loai, idref, kyKeKhai);
            frmSaochep.Closed += frm_Closed;
            frmSaochep.ShowDialog();
        }

        /// <summary>
        /// Imports rows from an Excel file in the template layout. The grid schema from GetTable is
        /// passed so the dialog can match its columns. On OK, the rows are merged into the grid,
        /// STT is renumbered, and the grid is marked unsaved.
        /// </summary>
        public void NapDuLieu()
        {
            var frmsAddNew = new FrmReadExcel("Nạp dữ liệu cho D01TS mẫu 595", "FileMauD01TS595.xlsx");
            if (frmsAddNew.ShowDialog(GetTable().Columns, 2, new[] { "STT" }) == DialogResult.OK)
            {
                try
                {
                    // AddNew is passed negated, so the dialog's add-new choice decides how the
                    // base NapDuLieu treats the existing rows.
                    NapDuLieu(frmsAddNew.Table, !frmsAddNew.AddNew, ugDanhSach, "STT");
                    CapNhatStt(ugDanhSach);
                    issaved = false;
                }
                catch (Exception e)
                {
                    FormatProcess.ShowException(e);
                }
            }
        }

        /// <summary>
        /// Puts the cursor into the first row's MaDinhDanh cell (index 2 in GetTable's order), in
        /// edit mode, when the grid has any rows.
        /// </summary>
        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count(c => true) > 0)
            {
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Lay danh sach nguoi lao dong tu ho so nhan su
        /// </summary>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                // The dialog's list holds staff codes. Each code is resolved with GetNVbyMa, and
                // only the first match is used.
                var lst = frmLinkDataHSNS_BangKe.listhsns;
                if (lst.Count > 0)
                {
                    var i = 0;
                    DataTable dt = null;
                    dt = (DataTable)ugDanhSach.DataSource;
                    foreach (var code in lst)
                    {
                        // Blank or null codes add nothing.
                        if (code != null & !string.IsNullOrEmpty(code))
                        {
                            var nsTmp = _nsHosonhansuSrv.GetNVbyMa(code);
                            if (nsTmp != null)
                            {
                                ns = nsTmp.ToList().FirstOrDefault();
                                if (ns != null)
                                {
                                    // Only MaDinhDanh and MasoBHXH are set. The name column stays
                                    // empty, so SaveDetail skips these rows until a name is
                                    // entered.
                                    var r = dt.NewRow();
                                    r["MaDinhDanh"] = ns.Ma;
                                    r[_mapName.NameProperty(x => x.MasoBHXH)] = ns.MaSoBHXH;
                                    dt.Rows.Add(r);
                                }
                            }
                        }
                        i++;
                    }
                    // Rows were added to the bound table itself. Assigning it again rebinds the
                    // grid, and the control is marked unsaved.
                    ugDanhSach.DataSource = dt;
                    issaved = false;
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Lay danh sach nguoi lao dong tu to khai
        /// </summary>
        private void LayDuLieu_ToKhai(FrmGetData_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {
                // Each dictionary value holds a staff code and a BHXH number joined by a backtick.
                // For example, "NV01`0123456789" becomes MaDinhDanh "NV01" and MasoBHXH
                // "0123456789".
                var dictdata = frmLinkDataHSNS_BangKe.dic;
                if (dictdata.Count > 0)
                {
                    var i = 0;
                    DataTable dt = null;
                    dt = (DataTable)ugDanhSach.DataSource;
                    foreach (var d in dictdata)
                    {
                        var r = dt.NewRow();
                        // A value with no backtick makes Split return one element, so the index 1
                        // below throws. The catch shows the error, and rows added before that stay
                        // in the table.
                        r["MaDinhDanh"] = d.Value.Split('`')[0];
                        r[_mapName.NameProperty(x => x.MasoBHXH)] = d.Value.Split('`')[1];
                        dt.Rows.Add(r);
                        i++;
                    }
                    ugDanhSach.DataSource = dt;
                    issaved = false;
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        #endregion Method

        #region Event

        /// <summary>
        /// Invalid input, such as a date that cannot be parsed, raises no grid error message and
        /// does not hold the cell in edit mode.
        /// </summary>
        private void uG_D01TS_595_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// When the user leaves a MaDinhDanh cell that holds a code found in _nhansu, the row is
        /// filled from that staff record. Other columns, a blank code, an unknown code or a null
        /// _nhansu leave the row unchanged.
        /// </summary>
        private void uG_D01TS_595_AfterExitEditMode(object sender, EventArgs e)
        {
            var row = ugDanhSach.ActiveCell.Row;
            try
            {
                if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "MaDinhDanh")
                {
                    var ma = ugDanhSach.ActiveCell.Value;
                    if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                    {
                        if (_nhansu != null)
                        {
                            var ns = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                            if (ns != null)
                            {
                                // Fill_Data copies the staff record into the grid row through
                                // MapTableName.
                                DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], ns, MapTableName);
                                // When the record has no BHXH number but does have SoSoBHXH,
                                // SoSoBHXH is written into the BHXH column instead.
                                if (ConvertProcess.IsNullOrEmpty(ns.MaSoBHXH) && ConvertProcess.IsNotNullOrEmpty(ns.SoSoBHXH))
                                {
                                    CaseClass.SetValue(row, _mapName.Name(c => c.MasoBHXH), ns.SoSoBHXH);
                                }
                            }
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
        /// Rows are deleted without the grid's own confirmation prompt.
        /// </summary>
        private void uG_D01TS_595_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Sets up the columns each time the grid is bound: a hidden Id, the staff value list on
        /// MaDinhDanh, widths, date formats, length limits, the optional name combo and fixed
        /// headers. Any failure is shown, and the rest of the layout is skipped.
        /// </summary>
        private void uG_D01TS_595_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];
                band.Columns["Id"].Hidden = true;

                // The MaDinhDanh list is built from _nhansu, so its content depends on LocDuLieu
                // having run before this binding.
                FormatProcess.GetValueListNhanSu(band.Columns["MaDinhDanh"], _nhansu);
                band.Columns[_mapName.NameProperty(x => x.MasoBHXH)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.TenLoaiVanBan)].Width = 250;
                band.Columns[_mapName.NameProperty(c => c.SoVanBan)].Width = 200;
                band.Columns[_mapName.NameProperty(c => c.NgayBanHanh)].Width = 200;
                FormatProcess.FormatNgayThangNam(band.Columns[_mapName.NameProperty(c => c.NgayBanHanh)]);
                band.Columns[_mapName.NameProperty(c => c.NgayHieuLuc)].Width = 200;
                FormatProcess.FormatNgayThangNam(band.Columns[_mapName.NameProperty(c => c.NgayHieuLuc)]);
                // The BHXH column accepts digits only, up to 10. This matches the exact-10 rule in
                // BatLoiDongCotSai.
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(c => c.MasoBHXH)], 10);
                // These limits follow the same order as the fields. For example, the name allows
                // 100 characters, the document number 50 and the summary 500.
                band.Columns[_mapName.NameProperty(c => c.HoTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.HoTen)].Width = 250;
                band.Columns[_mapName.NameProperty(c => c.MasoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(c => c.TenLoaiVanBan)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(c => c.SoVanBan)].MaxLength = 50;
                band.Columns[_mapName.NameProperty(c => c.CoQuanBanHanh)].MaxLength = 255;
                band.Columns[_mapName.NameProperty(c => c.TrichYeu)].MaxLength = 500;
                // The name combo is only attached when HR records exist. Without them the name
                // column stays free text. It keeps the staff code (Ma) and shows the name, the
                // cell's Text that SaveDetail stores.
                if (_nhansu != null && _nhansu.Count > 0)
                {
                    var dicHosonhansu = new Dictionary<string, ItemCombo>();
                    dicHosonhansu.Add("Ma", new ItemCombo { Hidden = false, Caption = "Mã NV" });
                    dicHosonhansu.Add("HovaTen", new ItemCombo { Hidden = false, Caption = "Họ và tên" });
                    dicHosonhansu.Add("MaSoBHXH", new ItemCombo { Hidden = false, Caption = "Mã số BHXH" });
                    var combotemp = CaseClass.CreateComboValueList(_nhansu, "Ma", "HovaTen", dicHosonhansu, 150);
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].ValueList = combotemp;
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
                    band.Columns[_mapName.NameProperty(c => c.HoTen)].AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
                }

                band.Columns[_mapName.NameProperty(c => c.NoiDungThamDinh)].MaxLength = 1000;
                // header
                band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                // Fixed headers with a button indicator let the user pin columns while scrolling.
                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;

                // BaseClass.FixGrid runs after all the per-column settings above.
                BaseClass.FixGrid((UltraGrid)sender);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs SaoChep only when the copy dialog closed with OK, passing the selected source
        /// record and the keep-existing flag.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) & !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Exports the rows stored for IdRef to an .xlsx file. It reads from the database, not the
        /// grid, so unsaved edits are not exported. The loading form is closed in finally on every
        /// path.
        /// </summary>
        public override void Declaration_ExportExcel()
        {
            try
            {
                var resul = false;
                // ToList makes the Count check below possible. An empty result gives the "no data"
                // message instead of a dialog.
                var _hocViens = _bangkeService.GetAllByIDRef(int.Parse(IdRef)).ToList();
                if (_hocViens.Count > 0)
                {
                    // The suggested name is "D01-TS_" followed by Dot and Thang as two digits
                    // each, then Nam. For example, Dot 1 and Thang 3 give "0103" before the year.
                    var saveFileDialog = new SaveFileDialog
                    {
                        Filter = @"Excel Workbook|*.xlsx",
                        FilterIndex = 2,
                        RestoreDirectory = true,
                        FileName = "D01-TS_" + _kykekhai.Dot.ToString("00") + _kykekhai.Thang.ToString("00") + _kykekhai.Nam.ToString() + ".xlsx"
                    };
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // OpenFile creates the chosen file. The stream is closed at once so the
                        // exporter can open the path itself.
                        var myStream = saveFileDialog.OpenFile();
                        myStream?.Close();
                        ZThreadLoadingFrm.ShowForm("Đang kết xuất dữ liệu...", 0);
                        resul = ExcelExporter.D01_ExportExcel(saveFileDialog.FileName, _hocViens);
                        BaseClass.SaveFileDanhMucHanhChinh(Path.GetDirectoryName(saveFileDialog.FileName));
                        // The success message is shown only when the exporter reports success.
                        if (resul) ZMessageNotify.Ok("Kết xuất thành công !!!", AlertResource.Warning_Tile);
                        else ZMessageNotify.OkError("Kết xuất không thành công !!!", "Thông báo");
                    }
                }
                else
                    ZMessageNotify.OkError("Không có dữ liệu để xuất excel !!!", "Thông báo");
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
            finally
            {
                // The loading form may already be closed, or may never have been shown, so it is
                // closed only when it is showing.
                if (ZThreadLoadingFrm.IsLoaddingShow()) ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// Marks a row as edited the first time any cell other than STT changes. STT is excluded so
        /// that renumbering does not flag rows.
        /// </summary>
        private void uG_D01TS_595_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && e.Cell.Column.Key != "STT")
                {
                    // A DBNull IS_CHECK gives "" from ToString and is skipped. A row already
                    // marked true is not touched again, so issaved is only cleared on the first
                    // change.
                    if (!string.IsNullOrEmpty(e.Cell.Row.Cells["IS_CHECK"].Value.ToString()) && !(bool)e.Cell.Row.Cells["IS_CHECK"].Value)
                    {
                        e.Cell.Row.Cells["IS_CHECK"].Value = true;
                        issaved = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fills the row as soon as a staff code is picked from the MaDinhDanh list, so the user
        /// does not have to wait for the cell to leave edit mode. Unlike the exit handler, it does
        /// not fall back to SoSoBHXH.
        /// </summary>
        private void uG_D01TS_595_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                if (ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    try
                    {
                        if (ugDanhSach.ActiveCell != null && ugDanhSach.ActiveCell.Column.Key == "MaDinhDanh")
                        {
                            // The code is read from the resolved value list's selected item, not
                            // from the cell's Value.
                            var index = ugDanhSach.ActiveCell.ValueListResolved.SelectedItemIndex;
                            var ma = ugDanhSach.ActiveCell.ValueListResolved.GetValue(index);
                            if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                            {
                                if (_nhansu != null)
                                {
                                    var ns = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                    if (ns != null)
                                    {
                                        DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], ns, MapTableName);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }

                }
            }
        }

        /// <summary>
        /// Handles TenBangKe changes. Text longer than 255 characters is cut to 255 after a
        /// warning. The shortened text raises this handler again, but it is then within the limit,
        /// so it does not repeat.
        /// </summary>
        private void txtNoiDung_ValueChanged(object sender, EventArgs e)
        {
            if (txtTenBangKe.Text.Length > 255)
            {
                MessageBox.Show(Resources.D01TS1_TenKT, AlertResource.Warning_Tile, MessageBoxButtons.OK);
                txtTenBangKe.Text = txtTenBangKe.Text.Substring(0, 255);
            }
            // Any change to the header box marks the control unsaved.
            issaved = false;
        }

        /// <summary>
        /// Works the same way as the TenBangKe handler, with the same 255-character cut and its own
        /// message.
        /// </summary>
        private void txtKemTheo_ValueChanged(object sender, EventArgs e)
        {
            if (txtKemTheo.Text.Length > 255)
            {

                MessageBox.Show(Resources.D01_KemTheo255Ky, AlertResource.Warning_Tile, MessageBoxButtons.OK);
                txtKemTheo.Text = txtKemTheo.Text.Substring(0, 255);
            }
            issaved = false;
        }


        /// <summary>
        /// Opens the staff picker modally. Rows are added only when the dialog reports data
        /// (codulieu), and the dialog is disposed afterwards in either case.
        /// </summary>
        public void GetDataFromPersonnelProfile() //nhap du lieu
        {
            try
            {
                var frmLinkDataHSNS_BangKe = new FrmLinkDataHSNS_BangKe();
                frmLinkDataHSNS_BangKe.ShowDialog();
                if (frmLinkDataHSNS_BangKe.codulieu)
                {
                    LayDuLieu_HSNS(frmLinkDataHSNS_BangKe);
                }
                frmLinkDataHSNS_BangKe.Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Any cell change marks the control unsaved, before AfterCellUpdate sets IS_CHECK.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            issaved = false;
        }
        /// <summary>
        /// These handlers only forward a name through _event. The template button sends
        /// "btnFileMau_Click", not its own control name.
        /// </summary>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            _event("btnNapDuLieu_Click");
        }
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            _event("btnSaoChep_Click");
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            _event("btnFileMau_Click");
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            _event("btnXoa_Click");
        }
        /// <summary>
        /// Collects people from the static staff table (_tableNhanSu) of the declaration control
        /// that matches _kykekhai.MaThuTuc. It removes duplicates and lets the user choose in
        /// FrmGetData_BangKe, and LayDuLieu_ToKhai then adds the chosen people. An unmatched code
        /// or an empty table gives a warning.
        /// </summary>
        private void ulbtnGetDataToD01_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable tempTable = new DataTable();
                GetDataToD01 dataD01 = new GetDataToD01();
                List<GetDataToD01> listData = new List<GetDataToD01>();
                if (ConvertProcess.IsNotNullOrEmpty(_kykekhai))
                {
                    if (_kykekhai.MaThuTuc == "D01-TS" || _kykekhai.MaThuTuc == "D01D-TS"
                        || _kykekhai.MaThuTuc == "D01K-TS" || _kykekhai.MaThuTuc == "D01-HSTCM" || _kykekhai.MaThuTuc == "D01CD-TS"
                        || _kykekhai.MaThuTuc == "D01KQ-TS" || _kykekhai.MaThuTuc == "D01S-TS" || _kykekhai.MaThuTuc == "D01C-TS")
                    {
                        tempTable = D02TS_TK01_595._tableNhanSu;
                        // Only rows with a staff code are read in this group. The first such row
                        // without a name ends the scan, so any named rows after it are never read.
                        foreach (var item in tempTable.AsEnumerable().Where(item => item["MaDinhDanh"].IsNotNullOrEmpty()))
                        {
                            // Missing optional fields become "". This group is the only one that
                            // also copies Phong and ChucVu.
                            if (ConvertProcess.IsNotNullOrEmpty(item["HoTen"]))
                            {
                                dataD01 = new GetDataToD01();
                                dataD01.HovaTen = item["HoTen"].ToString();
                                dataD01.MaSoBHXH = item["MaSoBHXH"].IsNotNullOrEmpty() ? item["MaSoBHXH"].ToString() : "";
                                dataD01.GioiTinh = item["GioiTinh"].IsNotNullOrEmpty() ? item["GioiTinh"].ToString() : "";
                                dataD01.NgaySinh = item["NgaySinh"].IsNotNullOrEmpty() ? item["NgaySinh"].ToString() : "";
                                dataD01.PhongBan = item["Phong"].IsNotNullOrEmpty() ? item["Phong"].ToString() : "";
                                dataD01.ChucVu = item["ChucVu"].IsNotNullOrEmpty() ? item["ChucVu"].ToString() : "";
                                // A person is kept once per name and BHXH pair. For example, if
                                // rows 1 and 3 have the same name and the same number, only row 1
                                // is listed.
                                var dd = listData.Where(c => c.HovaTen == dataD01.HovaTen && c.MaSoBHXH == dataD01.MaSoBHXH)
                                    .FirstOrDefault();
                                if (dd == null) listData.Add(dataD01);
                            }
                            else
                            {
                                // Stops the whole scan, not just this row. If row 4 of 10 has no
                                // name, rows 5 to 10 are skipped.
                                break;
                            }
                        }
                    }

                    else if (_kykekhai.MaThuTuc == "D05-TS")
                    {
                        // The D05 group reads its own control's table, skips the scan when the
                        // table is empty, and copies no Phong or ChucVu.
                        tempTable = D05TS_595._tableNhanSu;
                        if (tempTable.Rows.Count > 0)
                        {
                            foreach (var item in tempTable.AsEnumerable().Where(item => item["MaDinhDanh"].IsNotNullOrEmpty()))
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(item["HoTen"]))
                                {
                                    dataD01 = new GetDataToD01();
                                    dataD01.HovaTen = item["HoTen"].ToString();
                                    dataD01.MaSoBHXH = item["MaSoBHXH"].IsNotNullOrEmpty() ? item["MaSoBHXH"].ToString() : "";
                                    dataD01.GioiTinh = item["GioiTinh"].IsNotNullOrEmpty() ? item["GioiTinh"].ToString() : "";
                                    dataD01.NgaySinh = item["NgaySinh"].IsNotNullOrEmpty() ? item["NgaySinh"].ToString() : "";
                                    var dd = listData.Where(c => c.HovaTen == dataD01.HovaTen && c.MaSoBHXH == dataD01.MaSoBHXH)
                                        .FirstOrDefault();
                                    if (dd == null) listData.Add(dataD01);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    else if (_kykekhai.MaThuTuc == "D03-TS" || _kykekhai.MaThuTuc == "D03KQ-TS")
                    {
                        // The D03 group also copies Phong, but not ChucVu.
                        tempTable = D03TS_595._tableNhanSu;
                        if (tempTable.Rows.Count > 0)
                        {
                            foreach (var item in tempTable.AsEnumerable().Where(item => item["MaDinhDanh"].IsNotNullOrEmpty()))
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(item["HoTen"]))
                                {
                                    dataD01 = new GetDataToD01();
                                    dataD01.HovaTen = item["HoTen"].ToString();
                                    dataD01.MaSoBHXH = item["MaSoBHXH"].IsNotNullOrEmpty() ? item["MaSoBHXH"].ToString() : "";
                                    dataD01.GioiTinh = item["GioiTinh"].IsNotNullOrEmpty() ? item["GioiTinh"].ToString() : "";
                                    dataD01.NgaySinh = item["NgaySinh"].IsNotNullOrEmpty() ? item["NgaySinh"].ToString() : "";
                                    dataD01.PhongBan = item["Phong"].IsNotNullOrEmpty() ? item["Phong"].ToString() : "";
                                    var dd = listData.Where(c => c.HovaTen == dataD01.HovaTen && c.MaSoBHXH == dataD01.MaSoBHXH)
                                        .FirstOrDefault();
                                    if (dd == null) listData.Add(dataD01);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }

                    else if (_kykekhai.MaThuTuc == "TK1-1B-TS" || _kykekhai.MaThuTuc == "TK3-1B-TS" || _kykekhai.MaThuTuc == "TK1-2B-TS"
                        || _kykekhai.MaThuTuc == "02-DDTN-TS" || _kykekhai.MaThuTuc == "TK1-3B-TS" || _kykekhai.MaThuTuc == "TK1-4B-TS")
                    {
                        tempTable = TK01_TS_595._tableNhanSu;
                        if (tempTable.Rows.Count > 0)
                        {
                            // Unlike the other groups, this one does not filter on MaDinhDanh, so
                            // every row is read until the first row without a name.
                            foreach (var item in tempTable.AsEnumerable())
                            {
                                if (ConvertProcess.IsNotNullOrEmpty(item["HoTen"]))
                                {
                                    dataD01 = new GetDataToD01();
                                    dataD01.HovaTen = item["HoTen"].ToString();
                                    dataD01.MaSoBHXH = item["MaSoBHXH"].IsNotNullOrEmpty() ? item["MaSoBHXH"].ToString() : "";
                                    dataD01.GioiTinh = item["GioiTinh"].IsNotNullOrEmpty() ? item["GioiTinh"].ToString() : "";
                                    dataD01.NgaySinh = item["NgaySinh"].IsNotNullOrEmpty() ? item["NgaySinh"].ToString() : "";
                                    var dd = listData.Where(c => c.HovaTen == dataD01.HovaTen && c.MaSoBHXH == dataD01.MaSoBHXH)
                                        .FirstOrDefault();
                                    if (dd == null) listData.Add(dataD01);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                // The picker is shown only when at least one person was collected. Otherwise a
                // warning is shown.
                if (listData != null && listData.Count > 0)
                {
                    FrmGetData_BangKe frmLinkDataHSNS_BangKe = new FrmGetData_BangKe(listData);
                    frmLinkDataHSNS_BangKe.ShowDialog();
                    // Rows are added only when the picker reports a selection. The picker is
                    // disposed in either case.
                    if (frmLinkDataHSNS_BangKe.codulieu)
                    {
                        LayDuLieu_ToKhai(frmLinkDataHSNS_BangKe);
                    }
                    frmLinkDataHSNS_BangKe.Dispose();
                }
                else
                    ZMessageNotify.OkWarning("Chưa có dữ liệu để lấy !!!", AlertResource.Warning_Tile);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion Event
    }
}
