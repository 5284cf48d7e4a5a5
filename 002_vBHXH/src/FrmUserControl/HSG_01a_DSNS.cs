/*
 * Edits one declaration period's list of people in a grid, together with a header holding the unit
 * name, code and address, both keyed by the period's IdRef. LoadData reads the header (or the
 * company's details) and the stored rows, refreshes the personnel list in _nhansu, and binds a
 * DataTable built by GetTable. The positional row adds and the Cells[0] and Cells[2] lookups
 * depend on that table's column order. Saving writes only rows with a non-blank name, keeps their
 * count in TongSo for the header, deletes ids queued in IdDelete and sets the period status
 * through the period service. Rows can also come from another period (SaoChep), an Excel import or
 * picked personnel records, and these paths set issaved to false after filling the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Frm;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Overrides the load, validate, save, delete and row hooks of FunctionControlHasGrid for the
    /// one declaration period identified by IdRef.
    /// </summary>
    public class HSG_01a_DSNS : FunctionControlHasGrid
    {
        /// <summary>
        /// Detail-row service: reads rows by IdRef, saves them with AddOrUpdate, and deletes them
        /// either by an id list or by IdRef.
        /// </summary>
        private readonly Ihsg_01A_DSNS_dtService _ihsg_01a_dsns_dtservice;
        /// <summary>
        /// Header service. GetByIdref returns the header for a period, or null when none is saved,
        /// and both LoadMaster and SaoChep handle that null case.
        /// </summary>
        private readonly Ihsg_01A_DSNS_msService _Ihsg_01A_DSNS_msService;
        /// <summary>
        /// Header loaded by LoadMaster. SaveMaster creates it when it is still empty, then updates
        /// or inserts it depending on its Id.
        /// </summary>
        private hsg_01A_DSNS_ms _hsg_01a_dsns_ms;
        /// <summary>
        /// Period service that SaveDetail uses to set the period's status after the rows are
        /// written.
        /// </summary>
        private readonly IkykekhaiService _iKykekhaiService;
        /// <summary>
        /// Personnel records of the current company, filled by LocDuLieu. The name column's value
        /// list and the row-filling handlers read it, and the handlers skip their lookup while it
        /// is null.
        /// </summary>
        private List<ns_hosonhansu> _nhansu;
        private string _loai;

        public string Loai
        {
            get { return _loai; }
            set { _loai = value; }
        }

        /// <summary>
        /// Last personnel record found by LayDuLieu_HSNS; each code it processes overwrites it.
        /// </summary>
        private ns_hosonhansu ns;

        #region Map_TableName
        /// <summary>
        /// Turns entity property expressions into names that serve as the grid's column keys, so
        /// each such key equals the matching property name of hsg_01A_DSNS_dt.
        /// </summary>
        private readonly PropertyDefault<hsg_01A_DSNS_dt> _mapName = new PropertyDefault<hsg_01A_DSNS_dt>();
        #endregion

        /// <summary>
        /// Status switch read by SaveDetail: true writes status 1 and false writes 2. SaveDetail
        /// and SaveTemporary both set it back to true.
        /// </summary>
        private bool check = true;
        /// <summary>
        /// Number of rows sent by the last successful SaveDetail. SaveMaster stores it as TongSoSo,
        /// and it stays 0 before any detail save.
        /// </summary>
        private int TongSo;

        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label1;
        private Panel panel2;
        private UltraGrid ugDanhSach;
        private Button button1;
        private UltraLabel ultraLabel10;
        private UltraTextEditor txtDiaChi;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtMaDVi;
        private UltraLabel ultraLabel1;
        private UltraTextEditor txttenDVi;
        private UltraLabel ultraLabel7;

        /// <summary>
        /// Resolves the services from the IoC container, hooks the two grid events the designer
        /// does not wire, and binds an empty table so the grid has its columns before any data is
        /// loaded.
        /// </summary>
        public HSG_01a_DSNS()
        {
            InitializeComponent();

            _iKykekhaiService = nhibernateHlp.IoC.Resolve<IkykekhaiService>();

            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();

            _ikykekhaiService = IoC.Resolve<IkykekhaiService>();

            _ihsg_01a_dsns_dtservice = IoC.Resolve<Ihsg_01A_DSNS_dtService>();

            _Ihsg_01A_DSNS_msService = nhibernateHlp.IoC.Resolve<Ihsg_01A_DSNS_msService>();

            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();

            // declaration has grid
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
            ugDanhSach.DataSource = GetTable();
        }

        #region hiển thị file mẫu
        public void FileMau()
        {
        }
        #endregion




        #region Nghiệp vụ :load dự liệu
        /// <summary>
        /// Refreshes _nhansu from the company's personnel records. If the service returns null, or
        /// an error is shown first, the previous list stays.
        /// </summary>
        private void LocDuLieu()
        {
            try
            {
                var kyKeKhai = _ikykekhaiService.Getbykey(int.Parse(IdRef));
                IList<ns_hosonhansu> nhansu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
                if (nhansu != null)
                    _nhansu = nhansu.ToList();
                if (kyKeKhai == null) return;
                int loai = kyKeKhai.Loai;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);

            }
        }
        #endregion

        #region Nghiệp vụ :loading master
        /// <summary>
        /// Fills the three unit boxes from this period's saved header. When no header exists yet,
        /// it uses the logged-in company's details, so a new period starts with the company's name,
        /// code and address.
        /// </summary>
        protected override void LoadMaster()
        {
            _hsg_01a_dsns_ms = _Ihsg_01A_DSNS_msService.GetByIdref(ConvertProcess.ToInt(IdRef));
            if (_hsg_01a_dsns_ms != null)
            {
                txttenDVi.Text = _hsg_01a_dsns_ms.TenDonVi;
                txtMaDVi.Text = _hsg_01a_dsns_ms.MaDonVi;
                txtDiaChi.Text = _hsg_01a_dsns_ms.DiaChi;
            }
            else
            {
                txttenDVi.Text = ThongTinCongTy.TenCongTy;
                txtMaDVi.Text = ThongTinCongTy.MaDonVi;
                txtDiaChi.Text = ThongTinCongTy.DiaChi;
            }
        }

        #endregion 

        #region Nghiệp vụ :loading dữ liệu
        /// <summary>
        /// Loads the header, then the rows. Both share one try, so an exception in LoadMaster is
        /// shown and LoadDetail is skipped, leaving the grid as it was.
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
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Nghiệp vụ :map datatable
        /// <summary>
        /// Builds the empty grid schema, and its column order is a contract. LoadDetail and SaoChep
        /// add rows by position (id, stt, name, book number, note, employee code, flag), SaveDetail
        /// reads the id from Cells[0], and FocusElement opens Cells[2], the name.
        /// </summary>
        public override DataTable GetTable()
        {
			#region helpper
			string cotId = "Mã_ms";
			string cotStt = "stt";
			string tieuDeStt = "HovaTen";
			string tieuDeHoTen = "HovaTen";
			string tieuDeSoSo = "Mã_ms";
			string tieuDeGhiChu = "Mã_nhân_sự";
			string cotChon = "chkRow";
			#endregion
            var table = new DataTable();
            // Id column. The default 0 marks a row with no stored record yet, which InsertRow and
            // LayDuLieu_HSNS rely on.
            var col = table.Columns.Add(cotId, typeof(int));
            col.DefaultValue = 0;
            col = table.Columns.Add(cotStt, typeof(string));
            col.Caption = tieuDeStt;
            col = table.Columns.Add(_mapName.NameProperty(m => m.HovaTen), typeof(string));
            col.Caption = tieuDeHoTen;
            // Records in Map_Column which property of the source record feeds this column: HovaTen
            // here, MaSoBHXH for the book column and Ma for the employee code column.
            DataTableProcess.Map_Property<string>(col, Map_Column, x => x.HovaTen);
            col = table.Columns.Add(_mapName.NameProperty(m => m.SoSoBHXH), typeof(string));
            col.Caption = tieuDeSoSo;
            DataTableProcess.Map_Property<string>(col, Map_Column, x => x.MaSoBHXH);
            col = table.Columns.Add(_mapName.NameProperty(m => m.GhiChu), typeof(string));
            col.Caption = tieuDeGhiChu;
            col = table.Columns.Add(_mapName.NameProperty(m => m.MaNV), typeof(string));
            DataTableProcess.Map_Property<string>(col, Map_Column, x => x.Ma);
            // Row-changed flag. AfterCellUpdate sets it to true on edits, and the default false
            // keeps freshly added rows unmarked.
            col = table.Columns.Add(cotChon, typeof(bool));
            col.DefaultValue = false;
            return table;
        }
        #endregion

        #region Nghiệp vụ: kiểm tra tính đúng đắn của dữ liệu
        /// <summary>
        /// Calls UpdateData first so a cell still in edit mode is committed and checked. Returns
        /// false when the grid is empty or every name is blank. Otherwise it checks every row
        /// without stopping at the first failure, so each bad row gets its mark; for example, a
        /// good row plus one with a 9-digit book number gives false with only the second row
        /// marked.
        /// </summary>
        public override bool ValidateData()
        {
            ugDanhSach.UpdateData();
            if (ugDanhSach.Rows.Count == 0 || ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(m => m.HovaTen)].Value.ToString().Trim() != string.Empty).Count() == 0)
            {
                return false;
            }

            var dataTable = (DataTable)ugDanhSach.DataSource;

            bool check = true;
            foreach (DataRow row in dataTable.Rows)
            {
                if (!BatLoiDongCotSai(row)) check = false;

            }
            return check;
        }

        /// <summary>
        /// Clears old marks, then checks only rows with a non-blank name. A name that regexHoTen
        /// matches is rejected as having special characters, and a non-blank book number must be
        /// exactly 10 characters long, so "123456789" fails while an empty value passes. Any
        /// failure also sets a row-level error, and rows with a blank name always pass, matching
        /// SaveDetail, which skips them.
        /// </summary>
        public override bool BatLoiDongCotSai(DataRow row)
        {
            bool kiemTraLoi = true;
            #region clear lỗi
            row.ClearErrors();
            
            #endregion
            #region Họ và tên
            if (row[_mapName.NameProperty(m => m.HovaTen)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(m => m.HovaTen)].ToString().Trim()))
            {
                Regex regex = regexHoTen;
                if (regex.IsMatch(row[_mapName.NameProperty(m => m.HovaTen)].ToString()))
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(m => m.HovaTen)], AlertResource.Warning_SpecialCharField);
                    kiemTraLoi = false;
                }
                // Emptiness is tested on the trimmed value but length on the raw value, so
                // surrounding spaces count toward the 10 characters.
                if (!string.IsNullOrEmpty(row[_mapName.NameProperty(m => m.SoSoBHXH)].ToString().Trim()) && row[_mapName.NameProperty(m => m.SoSoBHXH)].ToString().Length != 10)
                {
                    row.SetColumnError(row.Table.Columns[_mapName.NameProperty(m => m.SoSoBHXH)], AlertResource.Warning_MaSoBHXH10);
                    kiemTraLoi = false;
                }

                if (!kiemTraLoi)
                {
                    row.RowError = AlertResource.Waring_RowHasError;
                }

            }
            return kiemTraLoi;
            #endregion
        }
        #endregion

        #region Nghiệp vụ :hiển thị dữ liệu lên grid
        /// <summary>
        /// Resets the pending deletions and rebuilds the table from the period's stored rows,
        /// numbered 1, 2, 3 in service order. It refreshes _nhansu before binding, so the name
        /// column's value list, built when the grid binds, sees the current personnel. When IdRef
        /// is null it returns before binding and leaves the grid as it was.
        /// </summary>
        protected override void LoadDetail()
        {
            IdDelete = new List<int>();
            var table = GetTable();
            try
            {
                int stt = 1;
                if (IdRef == null) return;
                List<hsg_01A_DSNS_dt> datalist = _ihsg_01a_dsns_dtservice.GetAllByIdref(int.Parse(IdRef));
                if (datalist.Count > 0)
                {
                    foreach (hsg_01A_DSNS_dt data in datalist)
                    {
                        table.Rows.Add(
                                data.Id,
                                stt,
                                data.HovaTen, //họ tên

                                data.SoSoBHXH,// số sổ BHXH
                                data.GhiChu,//	ghi chu
                                data.MaNV,
                                false
                                );
                        stt++;
                    }
                }
                LocDuLieu();
                ugDanhSach.DataSource = table;
                // A fresh load matches what is stored, so the control counts as saved.
                issaved = true;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Nghiêp vụ :lưu dữ liệu tạm để các tờ khai xử lý
        /// <summary>
        /// Saves the detail rows, then reloads them. Setting check to false makes SaveDetail record
        /// status 2 instead of 1 for this period. The reload brings the generated ids back into the
        /// grid, so a second save updates these rows instead of inserting them again. A failed save
        /// is not reloaded, so the unsaved edits stay.
        /// </summary>
        public void SaveTemporary()
        {
            // Must be set before SaveDetail reads it. SaveDetail resets it itself on success, and
            // the next line resets it when the save fails.
            check = false;
            bool saved = SaveDetail();
            check = true;
            if (saved) LoadDetail();

        }
        #endregion

        #region Nghiệp vụ :lưu master
        /// <summary>
        /// Copies the trimmed unit boxes and TongSo into the header, creating the header object
        /// when none was loaded. It updates when the Id is positive and inserts otherwise. Errors
        /// go to the log file instead of a message box and return false.
        /// </summary>
        protected override bool SaveMaster()
        {
            try
            {
                if (ConvertProcess.IsNullOrEmpty(_hsg_01a_dsns_ms)) _hsg_01a_dsns_ms = new hsg_01A_DSNS_ms();
                _hsg_01a_dsns_ms.IdRef = ConvertProcess.ToInt(IdRef);
                _hsg_01a_dsns_ms.TenDonVi = txttenDVi.Text.Trim();
                _hsg_01a_dsns_ms.MaDonVi = txtMaDVi.Text.Trim();
                _hsg_01a_dsns_ms.DiaChi = txtDiaChi.Text.Trim();
                _hsg_01a_dsns_ms.TongSoSo = TongSo;

                if (_hsg_01a_dsns_ms.Id > 0) _Ihsg_01A_DSNS_msService.Update(_hsg_01a_dsns_ms);
                else _Ihsg_01A_DSNS_msService.CreateNew(_hsg_01a_dsns_ms);
                return true;
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(ex);
                return false;
            }
        }
        #endregion

        #region Nghiệp vụ:lưu dữ liệu chi tiết
        /// <summary>
        /// Builds one entity for each grid row with a non-blank name; blank-name rows are neither
        /// saved nor deleted. The id comes from the first cell, or 0 when that is blank. TongSo
        /// becomes the number of rows sent, for example 2 when three rows include one blank name.
        /// Queued ids are then deleted and the period status set from check; IdDelete itself is
        /// emptied only by LoadDetail.
        /// </summary>
        protected override  bool SaveDetail()
        {
            try
            {
                List<hsg_01A_DSNS_dt> dataList = new List<hsg_01A_DSNS_dt>();
                foreach (var row in ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(m => m.HovaTen)].Value.ToString().Trim() != string.Empty))
                {
                    hsg_01A_DSNS_dt data = null;
                    // The name comes from the cell's displayed Text, while the edit handlers treat
                    // the cell's Value as a personnel code. The other fields use Value.
                    hsg_01A_DSNS_dt hsg01appTm = new hsg_01A_DSNS_dt
                    {
                        IdRef = int.Parse(IdRef),
                        Id = int.Parse(string.IsNullOrEmpty(row.Cells[0].Value.ToString()) ? "0" : row.Cells[0].Value.ToString()),
                        HovaTen = row.Cells[_mapName.NameProperty(m => m.HovaTen)].Text.ToString().Trim(),


                        SoSoBHXH = row.Cells[_mapName.NameProperty(m => m.SoSoBHXH)].Value.ToString().Trim(),
                        GhiChu = row.Cells[_mapName.NameProperty(m => m.GhiChu)].Value.ToString().Trim(),
                        MaNV = row.Cells[_mapName.NameProperty(m => m.MaNV)].Value.ToString().Trim(),


                    };
                    data = hsg01appTm;
                    dataList.Add(data);
                }
                if (dataList.Count > 0)
                {
                    _ihsg_01a_dsns_dtservice.AddOrUpdate(dataList);
                }
                TongSo = dataList.Count;
                if (IdDelete.Count > 0)
                {
                    _ihsg_01a_dsns_dtservice.Delete(IdDelete);
                }
                issaved = true;
                // Status 1 for a normal save and 2 when SaveTemporary has cleared check.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
                check = true;
            }
            catch (Exception ex)
            {
                // The error is shown to the user and the save reports failure.
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }
        #endregion

        #region Nghiệp vụ  :xóa tờ khai
        /// <summary>
        /// Removes every detail row of the period through the detail service; the header is not
        /// touched here. Shows the error and returns false if the delete throws.
        /// </summary>
        protected override bool Delete()
        {
            bool kiemtra = true;
            try
            {
                _ihsg_01a_dsns_dtservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                kiemtra = false;
            }
            return kiemtra;
        }
        #endregion

        #region Nghiệp vụ : delete row
        /// <summary>
        /// Removes rows through the base DeleteRowGrid. It returns true even when that call throws,
        /// after showing the error.
        /// </summary>
        protected override bool DeleteRow()
        {
            try
            {
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }
        #endregion

        #region Nghiệp vụ : Insert row
        /// <summary>
        /// Adds a row to the first band with id 0, so SaveDetail sends it as a row with no stored
        /// record, then runs Stt.
        /// </summary>
        protected override bool InsertRow()
        {
			#region helpper
			string cotId = "Mã_ms";
			#endregion
            var row = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            row.Cells[cotId].Value = 0;
            Stt();
            return true;
        }
        #endregion

        #region Nghiệp vụ Sao Chep
        /// <summary>
        /// Copies another period's header and rows into this one. Each copied row gets id 0, so
        /// saving inserts new records and leaves the source period unchanged. The copied header
        /// only fills the unit boxes: this period's own header stays, so saving updates it (or
        /// inserts one if there is none yet). If the source has no rows, the grid is kept as it is.
        /// </summary>
        private void SaoChep(int IdRef, int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                // Copied rows go into a fresh table from GetTable, so they carry id 0 and stt 0
                // and keep no link to the source records.
                var dataTable = GetTable();
                var saoChep = _Ihsg_01A_DSNS_msService.GetByIdref(IdRefSaoChep);
                // Without a source header, the unit boxes keep their current text.
                if (saoChep != null)
                {
                    txttenDVi.Text = saoChep.TenDonVi;
                    txtMaDVi.Text = saoChep.MaDonVi;
                    txtDiaChi.Text = saoChep.DiaChi;
                }



                List<hsg_01A_DSNS_dt> datalist = _ihsg_01a_dsns_dtservice.GetAllByIdref(IdRefSaoChep);
                if (datalist != null && datalist.Count > 0)
                {
                    foreach (hsg_01A_DSNS_dt data in datalist)
                    {
                        dataTable.Rows.Add(
                                 0,//id
                                0, //stt
                                data.HovaTen, //họ tên

                                data.SoSoBHXH,// số sổ BHXH
                                data.GhiChu,//	ghi chu
                                data.MaNV,
                                false);
                    }

                }
                else
                {
                    // With nothing to copy, it returns before touching the grid, IdDelete or
                    // issaved.
                    return;
                }
                var table = (DataTable)ugDanhSach.DataSource;



                // When khongXoa is true, the current rows are merged into the copied table and
                // keep their ids. When false, they leave the grid, and each current row with a
                // positive id is queued in IdDelete, so the next SaveDetail deletes those records.
                if (khongXoa)
                    dataTable.Merge(table);
                else
                {
                    foreach (DataRow row in table.Rows)
                    {
                        if ((int)row[_mapName.NameProperty(m => m.Id)] > 0)
                        {
                            IdDelete.Add((int)row[_mapName.NameProperty(m => m.Id)]);
                        }

                    }
                }
                // The new table replaces the grid's source and the control is marked unsaved,
                // since nothing is written until a save.
                ugDanhSach.DataSource = dataTable;
                issaved = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the copy dialog modally. frm_Closed runs when it closes and performs the copy if
        /// the dialog returned OK.
        /// </summary>
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData copyData = new FrmCopyData(loai, idref, kyKeKhai);
            copyData.Closed += frm_Closed;
            copyData.ShowDialog();
        }

        #endregion

        #region Nghiêp vụ : nạp dữ liệu
        /// <summary>
        /// Imports spreadsheet rows through a dialog given GetTable's columns, with the id column
        /// listed separately. The base overload fills ugDanhSach, taking !frm.AddNew as its flag,
        /// then CapNhatStt runs and the control is marked unsaved. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        public void NapDuLieu()
        {
			#region helpper
			string cotId = "Mã_ms";
			#endregion
            FrmReadExcel frm = new FrmReadExcel("Nạp bảng kê cho BHXH", "");
            if (frm.ShowDialog(GetTable().Columns, 2, new string[] { cotId }) == DialogResult.OK)
            {
                try
                {
                    NapDuLieu(frm.Table, !frm.AddNew, ugDanhSach, cotId);
                    CapNhatStt(ugDanhSach);
                    issaved = false;
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }
        #endregion

        #region Nghiệp vụ :tự động trả lại con trỏ vào trong mục cần nhập
        /// <summary>
        /// Puts the cursor on the first row's third cell, which is the name column by GetTable's
        /// order, and opens it for editing. An empty grid is left alone.
        /// </summary>
        public override void FocusElement()
        {
            if (ugDanhSach.Rows.Count() > 0)
            {
                ugDanhSach.Rows[0].Cells[2].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion

        #region Nghiệp vụ :load danh sách từ hồ sơ nhân sự
        /// <summary>
        /// For each non-empty code picked in the link form, looks up the record and appends a row
        /// holding its code in the name column and its book number. The handlers match the name
        /// column's value to Ma, and the id and flag take their column defaults of 0 and false.
        /// Codes with no match are skipped, and the grid is rebound and marked unsaved whenever the
        /// form returned at least one code.
        /// </summary>
        private void LayDuLieu_HSNS(FrmLinkDataHSNS_BangKe frmLinkDataHSNS_BangKe)
        {
            try
            {

                List<string> listdmans = frmLinkDataHSNS_BangKe.listhsns;
                if (listdmans.Count > 0)
                {
                    DataTable dt = null;
                    dt = (DataTable)ugDanhSach.DataSource;
                    foreach (var row in listdmans)
                    {
                        if (row != null && !string.IsNullOrEmpty(row))
                        {
                            var freset = _nsHosonhansuSrv.GetNVbyMa(row);
                            if (freset != null)
                            {
                                ns = freset.ToList().FirstOrDefault();
                                if (ns != null)
                                {

                                    DataRow dr = dt.NewRow();
                                    dr[_mapName.NameProperty(m => m.HovaTen)] = ns.Ma; //mã
                                    dr[_mapName.NameProperty(m => m.SoSoBHXH)] = ns.MaSoBHXH;
                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                    }

                    ugDanhSach.DataSource = dt;
                    issaved = false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion




        #region Nghiệp vụ : format gird khi databind lên, bỏ các cột mã dm, mã nv, định dạng nhập số cho cột
        /// <summary>
        /// Suppresses the grid's own message for a value that does not fit its cell, and leaves
        /// edit mode instead of keeping the user in the cell.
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
        /// When editing leaves the name cell, treats its value as a personnel code. If a record in
        /// _nhansu has that Ma, the active row is filled from it through MapTableName. Unknown
        /// codes, empty values and a null _nhansu leave the row unchanged.
        /// </summary>
        private void uG_D01TS_595_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {

                #region Họ và tên
                if (ugDanhSach.ActiveCell != null)
                {
                    if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(m => m.HovaTen))
                    {
                        var ma = ugDanhSach.ActiveCell.Value;
                        if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                        {
                            if (_nhansu != null)
                            {
                                ns_hosonhansu nhanSu = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                if (nhanSu != null)
                                {
                                    // Gán giá trị dữ liệu lên lại trên dàn lưới
                                    DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], nhanSu, MapTableName);

                                }

                            }

                        }

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// Deletes rows without the grid's confirmation prompt.
        /// </summary>
        private void uG_D01TS_595_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }
        /// <summary>
        /// Runs when the grid binds a source. It hides the id and employee code columns, builds the
        /// name column's value list from _nhansu, and applies FormatChiNhapSo with 10 to the book
        /// column. It also sets widths, maximum lengths and fixed-header styling. Because it reads
        /// _nhansu, that list has to be loaded before binding, as LoadDetail does.
        /// </summary>
        private void uG_D01TS_595_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
			#region helpper
			string cotId = "Mã_ms";
			#endregion
            try
            {
                UltraGridBand band = e.Layout.Bands[0];
                band.Columns[cotId].Hidden = true;
                band.Columns[_mapName.NameProperty(m => m.MaNV)].Hidden = true;
                FormatProcess.GetValueListNhanSu(band.Columns[_mapName.NameProperty(m => m.HovaTen)], _nhansu, false);
                band.Columns[_mapName.NameProperty(m => m.SoSoBHXH)].Width = 200;
                band.Columns[_mapName.NameProperty(m => m.HovaTen)].Width = 250;
                FormatProcess.FormatChiNhapSo(band.Columns[_mapName.NameProperty(m => m.SoSoBHXH)], 10);
                band.Columns[_mapName.NameProperty(m => m.HovaTen)].MaxLength = 100;
                band.Columns[_mapName.NameProperty(m => m.SoSoBHXH)].MaxLength = 10;
                band.Columns[_mapName.NameProperty(m => m.GhiChu)].MaxLength = 255;


                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                e.Layout.UseFixedHeaders = true;
                band.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
                BaseClass.FixGrid((UltraGrid)sender, true, false);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// On OK, copies from the period chosen in the dialog using its khongXoa choice; any other
        /// dialog result does nothing.
        /// </summary>
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frm = (FrmCopyData)sender;
                if (frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()))
                        SaoChep(frm.IdRef, frm.IdrefSaoChep, frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        public override void Declaration_ExportExcel()
        {
        }
        /// <summary>
        /// Any edit outside the stt column sets the row's chkRow flag and marks the control
        /// unsaved. Setting chkRow raises this handler again for chkRow, but the flag is already
        /// true by then, so it stops. Renumbering stt never flags rows, and a flag cell with no
        /// value is skipped.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
			#region helpper
			string cotStt = "stt";
			string cotChon = "chkRow";
			#endregion
            try
            {
                if (e.Cell != null)
                {
                    if (e.Cell.Column.Key != cotStt)
                    {
                        if (!string.IsNullOrEmpty(e.Cell.Row.Cells[cotChon].Value.ToString()))
                        {
                            if (!(bool)e.Cell.Row.Cells[cotChon].Value)
                            {
                                e.Cell.Row.Cells[cotChon].Value = true;
                                issaved = false;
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
        /// When an item is chosen from the name column's list, takes that item's value as a
        /// personnel code and fills the active row from the matching _nhansu record through
        /// MapTableName. The row is filled at the moment of picking, before edit mode ends.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            if (e.Cell != null)
            {
                if (ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    try
                    {
                        if (ugDanhSach.ActiveCell != null)
                        {
                            if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(m => m.HovaTen))
                            {
                                int index = ugDanhSach.ActiveCell.ValueListResolved.SelectedItemIndex;
                                var ma = ugDanhSach.ActiveCell.ValueListResolved.GetValue(index);
                                if (ma != null && !string.IsNullOrEmpty(ma.ToString()))
                                {
                                    if (_nhansu != null)
                                    {
                                        ns_hosonhansu _nhanSu = _nhansu.FirstOrDefault(bv => bv.Ma == ma.ToString());
                                        if (_nhanSu != null)
                                        {
                                            // Gán giá trị dữ liệu lên lại trên dàn lưới
                                            DataTableProcess.Fill_Data(ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index], _nhanSu, MapTableName);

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
            }
        }
        /// <summary>
        /// Opens the personnel link form modally and adds its chosen records to the grid only when
        /// the form reports codulieu.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLinkDataHSNS_BangKe frm = new FrmLinkDataHSNS_BangKe();
                frm.ShowDialog();
                if (frm.codulieu)
                {
                    LayDuLieu_HSNS(frm);
                    frm.Dispose();

                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }



        }
        #endregion

        #region Nghiệp vụ : Dispose component
    
        /// <summary>
        /// Disposes the designer's components container, then lets the base control dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a 125-pixel header panel docked on top holds the title, the three unit
        /// boxes and the button, and the grid fills the rest. The grid's layout, edit-exit, delete
        /// and data-error events are wired here, while AfterCellUpdate and CellListSelect are wired
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txttenDVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttenDVi)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDiaChi);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.txtMaDVi);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.txttenDVi);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.ultraLabel10);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "";
            this.panel1.Size = new System.Drawing.Size(1000, 125);
            this.panel1.TabIndex = 22;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.TextHAlignAsString = "";
            appearance1.TextVAlignAsString = "";
            this.txtDiaChi.Appearance = appearance1;
            this.txtDiaChi.AutoSize = false;
            this.txtDiaChi.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.Location = new System.Drawing.Point(682, 61);
            this.txtDiaChi.MaxLength = 255;
            this.txtDiaChi.Name = "";
            this.txtDiaChi.Size = new System.Drawing.Size(275, 29);
            this.txtDiaChi.TabIndex = 151;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "";
            appearance2.TextVAlignAsString = "";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(614, 61);
            this.ultraLabel2.Name = "";
            this.ultraLabel2.Size = new System.Drawing.Size(62, 29);
            this.ultraLabel2.TabIndex = 150;
            this.ultraLabel2.Tag = "";
            this.ultraLabel2.Text = "";
            // 
            // txtMaDVi
            // 
            this.txtMaDVi.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "";
            appearance3.TextVAlignAsString = "";
            this.txtMaDVi.Appearance = appearance3;
            this.txtMaDVi.AutoSize = false;
            this.txtMaDVi.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDVi.Location = new System.Drawing.Point(478, 61);
            this.txtMaDVi.MaxLength = 100;
            this.txtMaDVi.Name = "";
            this.txtMaDVi.Size = new System.Drawing.Size(130, 29);
            this.txtMaDVi.TabIndex = 149;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.TextHAlignAsString = "";
            appearance4.TextVAlignAsString = "";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(392, 61);
            this.ultraLabel1.Name = "";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 29);
            this.ultraLabel1.TabIndex = 148;
            this.ultraLabel1.Tag = "";
            this.ultraLabel1.Text = "";
            // 
            // txttenDVi
            // 
            this.txttenDVi.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance5.TextHAlignAsString = "";
            appearance5.TextVAlignAsString = "";
            this.txttenDVi.Appearance = appearance5;
            this.txttenDVi.AutoSize = false;
            this.txttenDVi.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txttenDVi.Location = new System.Drawing.Point(111, 61);
            this.txttenDVi.MaxLength = 255;
            this.txttenDVi.Name = "";
            this.txttenDVi.Size = new System.Drawing.Size(275, 29);
            this.txttenDVi.TabIndex = 147;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.TextHAlignAsString = "";
            appearance6.TextVAlignAsString = "";
            this.ultraLabel7.Appearance = appearance6;
            this.ultraLabel7.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(15, 61);
            this.ultraLabel7.Name = "";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 29);
            this.ultraLabel7.TabIndex = 146;
            this.ultraLabel7.Tag = "";
            this.ultraLabel7.Text = "";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.TextHAlignAsString = "";
            appearance7.TextVAlignAsString = "";
            this.ultraLabel10.Appearance = appearance7;
            this.ultraLabel10.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.ultraLabel10.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(850, 3);
            this.ultraLabel10.Name = "";
            this.ultraLabel10.Size = new System.Drawing.Size(146, 30);
            this.ultraLabel10.TabIndex = 133;
            this.ultraLabel10.Text = "";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("", 10F);
            this.button1.Location = new System.Drawing.Point(850, 92);
            this.button1.Name = "";
            this.button1.Size = new System.Drawing.Size(146, 29);
            this.button1.TabIndex = 60;
            this.button1.Text = "";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            appearance8.TextHAlignAsString = "";
            appearance8.TextVAlignAsString = "";
            this.label1.Appearance = appearance8;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("", 16F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "";
            this.label1.Size = new System.Drawing.Size(1000, 58);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.ugDanhSach);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 125);
            this.panel2.Name = "";
            this.panel2.Size = new System.Drawing.Size(1000, 383);
            this.panel2.TabIndex = 23;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "";
            this.ugDanhSach.Size = new System.Drawing.Size(1000, 383);
            this.ugDanhSach.TabIndex = 22;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_D01TS_595_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new System.EventHandler(this.uG_D01TS_595_AfterExitEditMode);
            this.ugDanhSach.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.uG_D01TS_595_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.uG_D01TS_595_CellDataError);
            // 
            // HSG_01a_DSNS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 8.25F);
            this.Name = "HSG_01a_DSNS";
            this.Size = new System.Drawing.Size(1000, 508);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttenDVi)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
