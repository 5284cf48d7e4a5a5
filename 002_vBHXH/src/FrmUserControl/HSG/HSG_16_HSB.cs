/*
 * Loads one master record and its detail rows for the record number in IdRef, shows the master in
 * editors and the details in the ugDanhSach grid, and writes both back through their services.
 * LoadData fills the master first and then rebuilds the grid from a fresh DataTable shaped by
 * GetTable; Save runs SaveMaster and then SaveDetail. The flag run stops
 * cbbHovaTenNguoiChet_TextChanged from reacting while code fills the combo, and IsCheck marks
 * which stored rows were edited. IdDelete collects the ids of stored rows removed from the grid
 * until the next save. Rows can also be copied in from another record (SaoChep) or rebuilt from a
 * staff member's family list when the combo picks a known staff code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Utils;
using vBHXH.Base;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Frm;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl.HSG
{
    public partial class HSG_16_HSB : vBHXH.Base.FunctionControl
    {
        #region Define
        /// <summary>
        /// Master record for the current IdRef; null until LoadMaster finds one, and SaveMaster
        /// creates it when it is still empty.
        /// </summary>
        private nhibernateCor.Domain.hsg_16HSB_ms hsg_16hsb_ms;
        private List<nhibernateCor.Domain.hsg_16HSB_dt> hsg_16hsb_dt;
        private nhibernateCor.IService.Ihsg_16HSB_dtService ihsg_16HSB_dtservice;
        private nhibernateCor.IService.Ihsg_16HSB_msService ihsg_16HSB_msservice;
        private readonly nhibernateCor.IService.Ins_hosonhansuService _nsHosonhansuSrv;
        private readonly nhibernateCor.IService.IkykekhaiService _iKykekhaiService;
        private nhibernateCor.IService.Ins_hosonhansu_GiaDinhService _Ins_hosonhansu_GiaDinhService;
        /// <summary>
        /// Ids of stored detail rows that were removed from the grid; SaveDetail passes them to
        /// AddUpdateDelete, and LoadDetail resets the list after each load.
        /// </summary>
        public List<int> IdDelete = new List<int>();
        private nhibernateCor.IService.Idanhmuc_cqquanlyBHXHService idanhmuc_cqquanlybhxhservice;
        private readonly ValidateHighlight _validateHighlight;
        /// <summary>
        /// Matches if the text contains any one of the listed punctuation characters; ValidateData
        /// uses it on the names in the combo, in txtHovaTen_UQ and in the grid.
        /// </summary>
        public Regex regexHoTen = new Regex(@"[`~!@#$%^&*_()+=|{}';.<>/\\?]");
        /// <summary>
        /// Every staff record, loaded in LoadMaster; its Ma values are what the combo Value is
        /// compared against in SaveMaster and TextChanged.
        /// </summary>
        private List<ns_hosonhansu> _lstNhanSu;
        /// <summary>
        /// Biến để kiểm tra ở chỗ thay đổi combobox cũng như ở trên grid có thay đổi giá trị sẽ không nhảy sự kiện
        /// </summary>
        private bool run = true, checkTB = true;
        /// <summary>
        /// Working table that SaveDetail reads from the grid and SaoChep builds before binding it.
        /// </summary>
        private DataTable table;
        /// <summary>
        /// Turns property lambdas into their names, which are also the DataTable column keys, so a
        /// renamed property changes every column key used here.
        /// </summary>
        private PropertyDefault<hsg_16HSB_dt> _mapName = new PropertyDefault<hsg_16HSB_dt>();

        #endregion
        #region FormLoad
        /// <summary>
        /// Services come from the IoC container; the grid handlers are attached here rather than in
        /// the designer file.
        /// </summary>
        public HSG_16_HSB()
        {
            InitializeComponent();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            _iKykekhaiService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IkykekhaiService>();
            ihsg_16HSB_dtservice = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihsg_16HSB_dtService>();
            ihsg_16HSB_msservice = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihsg_16HSB_msService>();
            idanhmuc_cqquanlybhxhservice = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idanhmuc_cqquanlyBHXHService>();
            _Ins_hosonhansu_GiaDinhService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_GiaDinhService>();
            // Lắng nghe sự kiện InitializeLayout và AfterCellUpdate, dùng để bắt các thao tác trên lưới
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            _validateHighlight = new ValidateHighlight();
            // Starts the control with no highlighted errors.
            if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();
        }
        #endregion
        #region Load Data
        /// <summary>
        /// Lấy dữ liệu ở bảng form
        /// </summary>
        protected override void LoadData()
        {
            // The master must load before the detail, because LoadMaster also fills _lstNhanSu,
            // which the combo handler relies on.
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
        /// Get dữ liệu gán lên control
        /// </summary>
        private void LoadMaster()
        {
            // Blocks cbbHovaTenNguoiChet_TextChanged while the combo's list and Value are set
            // below; otherwise setting Value could rebuild the grid and queue stored rows for
            // deletion.
            run = false;
            hsg_16hsb_ms = ihsg_16HSB_msservice.GetByIdRef(ConvertProcess.ToInt(IdRef));
            _lstNhanSu = _nsHosonhansuSrv.GetAll();
            Dictionary<string, ItemCombo> _groupCol_HoTen = new Dictionary<string, ItemCombo>()
            {
                {"HovaTen", new ItemCombo() {Hidden = false, Caption = "Họ và tên",Width = 250} },
                {"Ma", new ItemCombo() {Hidden = false, Caption = "Mã NV",Width = 120} }
            };
            // The combo lists all staff with the HovaTen and Ma columns; elsewhere its Value is
            // compared with Ma.
            CaseClass.CreateComboValueList2(cbbHovaTenNguoiChet, _lstNhanSu, "Ma", "HovaTen", _groupCol_HoTen);
            cbbHovaTenNguoiChet.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            cbbHovaTenNguoiChet.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            // With a stored master, the editors take its values; without one, every editor is
            // cleared so nothing stays from an earlier record.
            if (hsg_16hsb_ms.IsNotNullOrEmpty())
            {
                txtGio.Value = hsg_16hsb_ms.Gio;
                txtPhut.Value = hsg_16hsb_ms.Phut;
                txtNgayLap.Value = hsg_16hsb_ms.NgayLap;
                txtNgayChet.Value = hsg_16hsb_ms.NgayChet;
                txtDiaChi.Text = hsg_16hsb_ms.DiaChi;
                cbbHovaTenNguoiChet.Value = hsg_16hsb_ms.HoTen_NC;
                txtSoSo_NC.Text = hsg_16hsb_ms.SoSoBHXH_NC;
                txtHovaTen_UQ.Text = hsg_16hsb_ms.HovaTen_UQ;
                txtCMT.Text = hsg_16hsb_ms.CMT_UQ;
            }
            else
            {
                txtGio.Value = "";
                txtPhut.Value = "";
                txtNgayLap.Value = "";
                txtNgayChet.Value = "";
                txtDiaChi.Text = "";
                cbbHovaTenNguoiChet.Value = "";
                txtSoSo_NC.Text = "";
                txtHovaTen_UQ.Text = "";
                txtCMT.Text = "";
            }
            // Re-enables the combo handler only after all programmatic assignments are done.
            run = true;
        }
        private void LoadDetail()
        {

            DataTable dt = GetTable();
            // A fresh load defines which rows are stored, so ids queued for an earlier state are
            // dropped.
            IdDelete = new List<int>();
            hsg_16hsb_dt = ihsg_16HSB_dtservice.GetByIdRef(ConvertProcess.ToInt(IdRef));

            int stt = 1;
            if (hsg_16hsb_dt.Count > 0)
            {
                foreach (var item in hsg_16hsb_dt)
                {
                    var dr = dt.CreateRow(item);
                    // Rows mapped from entities without an Id get 0, and 0 is what SaveDetail
                    // reads as a row to create.
                    if (dr[_mapName.NameProperty(c => c.Id)].IsNullOrEmpty())
                    {
                        dr[_mapName.NameProperty(c => c.Id)] = 0;
                    }
                    // Numbers rows from 1 in load order, e.g. three entities give stt 1, 2, 3.
                    dr["stt"] = stt;
                    stt++;
                    dt.Rows.Add(dr);
                }
            }
            // Binding a new table raises InitializeLayout, which sets widths, hidden columns and
            // value lists.
            ugDanhSach.DataSource = dt;
        }
        private DataTable GetTable()
        {
            DataTable table = new DataTable();
            // The counter gives consecutive captions: stt gets "Lần 1/", HovaTen_NT "Lần 2/" and
            // so on up to HovaTen_NDD with "Lần 7/"; Id and MaGiaDinh get none.
            int i = 1;
            var col = table.Columns.Add(_mapName.NameProperty(c => c.Id), typeof(int));
            col.DefaultValue = 0;
            col = table.Columns.Add("stt", typeof(string));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.HovaTen_NT), typeof(string));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.GioiTinh_NT), typeof(string));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.CCNS), typeof(string));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.NgaySinh_NT), typeof(DateTime));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.MoiQuanHe), typeof(string));
            col.Caption = "Lần " + i++ + "/";
            col = table.Columns.Add(_mapName.NameProperty(c => c.HovaTen_NDD), typeof(string));
            col.Caption = "Lần " + i++ + "/";
            // MaGiaDinh holds the family record ID used to avoid duplicate rows in the combo
            // handler; it is hidden in the grid.
            col = table.Columns.Add(_mapName.NameProperty(c => c.MaGiaDinh), typeof(string));
            // IsCheck starts false for every row and turns true when a user edits a cell other
            // than stt or Id; SaveDetail updates only stored rows that carry it.
            col = table.Columns.Add("IsCheck", typeof(bool));
            col.DefaultValue = false;
            return table;
        }
        #endregion

        #region Function
        /// <summary>
        /// Lưu dữ liệu
        /// </summary>
        public bool SaveMaster()
        {
            try
            {

                // A record without a stored master gets a new entity here, so the first save
                // inserts.
                if (hsg_16hsb_ms.IsNullOrEmpty()) hsg_16hsb_ms = new nhibernateCor.Domain.hsg_16HSB_ms();
                hsg_16hsb_ms.IdRef = ConvertProcess.ToInt(IdRef);
                // Hour and minute are kept as text; an empty editor becomes an empty string, not
                // null.
                hsg_16hsb_ms.Gio = txtGio.Value.IsNullOrEmpty() ? "" : txtGio.Value.ToString();
                hsg_16hsb_ms.Phut = txtPhut.Value.IsNullOrEmpty() ? "" : txtPhut.Value.ToString();
                // Dates are reparsed from the editor value and stored as dd/MM/yyyy text, e.g. 5
                // March 2020 becomes "05/03/2020".
                hsg_16hsb_ms.NgayLap = txtNgayLap.Value.IsNullOrEmpty() ? "" : DateTime.Parse(txtNgayLap.Value.ToString()).ToString("dd/MM/yyyy");
                hsg_16hsb_ms.NgayChet = txtNgayChet.Value.IsNullOrEmpty() ? "" : DateTime.Parse(txtNgayChet.Value.ToString()).ToString("dd/MM/yyyy");
                // If the combo value is a staff Ma, the staff member's HovaTen is stored; if not,
                // the typed text is stored trimmed; an empty combo stores an empty string.
                if (cbbHovaTenNguoiChet.Value.IsNotNullOrEmpty())
                {
                    if (!_lstNhanSu.Any(o => o.Ma.Equals(cbbHovaTenNguoiChet.Value.ToString())))
                        hsg_16hsb_ms.HoTen_NC = (cbbHovaTenNguoiChet.Value.ToString()).Trim();
                    else hsg_16hsb_ms.HoTen_NC = _lstNhanSu.First(o => o.Ma.Equals(cbbHovaTenNguoiChet.Value.ToString())).HovaTen;
                }
                else hsg_16hsb_ms.HoTen_NC = "";
                hsg_16hsb_ms.DiaChi = txtDiaChi.Text.Trim();
                hsg_16hsb_ms.SoSoBHXH_NC = txtSoSo_NC.Text.Trim();
                hsg_16hsb_ms.HovaTen_UQ = txtHovaTen_UQ.Text.Trim();
                hsg_16hsb_ms.CMT_UQ = txtCMT.Text.Trim();
                // An Id above 0 means the master already exists, so it is updated; otherwise it is
                // created.
                if (hsg_16hsb_ms.Id.IsNotNullOrEmpty() && hsg_16hsb_ms.Id > 0) ihsg_16HSB_msservice.Update(hsg_16hsb_ms);
                else ihsg_16HSB_msservice.CreateNew(hsg_16hsb_ms);
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        /// <summary>
        /// Lưu phần chi tiết
        /// </summary>
        public bool SaveDetail()
        {
            List<hsg_16HSB_dt> lstEdit = new List<hsg_16HSB_dt>();
            List<hsg_16HSB_dt> lstNew = new List<hsg_16HSB_dt>();
            hsg_16HSB_dt entity;
            // Reads rows back from the bound DataTable, so any table bound by LoadDetail, SaoChep
            // or the combo handler is what gets saved.
            table = (DataTable)ugDanhSach.DataSource;
            try
            {
                //Selec ra presData.
                foreach (DataRow presData in table.AsEnumerable().Where(c => !c[_mapName.NameProperty(o => o.HovaTen_NT)].IsNullOrEmpty()))
                {
                    // Copies the row's columns into an entity, skipping the grid-only stt and
                    // IsCheck columns and setting IdRef to this record.
                    entity = presData.CreateEntity<hsg_16HSB_dt>(new PropertyDefault<hsg_16HSB_dt>().Add<int>(c => c.IdRef, int.Parse(IdRef))
                        , new[] { "stt", "IsCheck" });
                    // A stored row (Id above 0) is saved only when IsCheck is set; a row with Id 0
                    // is always new; a stored row with no edit is not sent.
                    if (entity.Id > 0 && ((bool)presData["IsCheck"])) lstEdit.Add(entity);
                    else if (!(entity.Id > 0)) lstNew.Add(entity);
                }
                // Passes 1 on a normal save and 2 when SaveTemporary has cleared checkTB, then
                // restores the flag for later saves.
                _iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), checkTB ? 1 : 2);
                checkTB = true;
                // Edits and new rows go in one list, so a single AddUpdateDelete call writes them
                // together with the queued deletions.
                if (lstEdit != null) lstNew.AddRange(lstEdit);
                if (lstNew != null) ihsg_16HSB_dtservice.AddUpdateDelete(lstNew, IdDelete);
                return true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
        }
        #endregion
        #region Override method
        /// <summary>
        /// Lưu lại dữ liệu của từng phần của form
        /// </summary>
        protected override bool Save()
        {
            // && stops after a failed master save, so details are never written without their
            // master.
            return SaveMaster() && SaveDetail();
        }
        /// <summary>
        /// Validate data
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Returns true when any problem was found, so callers treat true as a failure.
            bool error = false;
            // Clears earlier highlights so each run shows only current errors.
            _validateHighlight.ClearHighlightErorr();

            // The combo is required and may not contain the characters in regexHoTen; the name
            // typed in txtHovaTen_UQ has the same two rules.
            if (cbbHovaTenNguoiChet.Value.IsNullOrEmpty())
            {
                _validateHighlight.HighlightSet(cbbHovaTenNguoiChet, AlertResource.Warning_RequiredField);
                error = true;
            }
            else if (regexHoTen.IsMatch((cbbHovaTenNguoiChet.Value.ToString()).Trim()))
            {
                _validateHighlight.HighlightSet(cbbHovaTenNguoiChet, AlertResource.Warning_SpecialCharField);
                error = true;
            }

            // Whitespace-only input counts as empty.
            if (txtSoSo_NC.Text.Trim().Length == 0)
            {
                _validateHighlight.HighlightSet(txtSoSo_NC, AlertResource.Warning_RequiredField);
                error = true;
            }

            if (txtNgayChet.Value.IsNullOrEmpty())
            {
                _validateHighlight.HighlightSet(txtNgayChet, AlertResource.Warning_RequiredField);
                error = true;
            }
            if (txtHovaTen_UQ.Text.Trim().Length == 0)
            {
                _validateHighlight.HighlightSet(txtHovaTen_UQ, AlertResource.Warning_RequiredField);
                error = true;
            }
            else if (regexHoTen.IsMatch((txtHovaTen_UQ.Text.Trim())))
            {
                _validateHighlight.HighlightSet(txtHovaTen_UQ, AlertResource.Warning_SpecialCharField);
                error = true;
            }
            // check collects the errors of one grid row and is reset at the end of each pass.
            bool check = true;
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            // The grid must have at least one row with a non-blank HovaTen_NT; otherwise the else
            // branch marks the whole form as failed.
            if (ugDanhSach.Rows.Count != 0 && ugDanhSach.Rows.Where(c => c.Cells[_mapName.NameProperty(o => o.HovaTen_NT)].Value.ToString().Trim() != string.Empty).Count() > 0)
            {

                foreach (DataRow item in dt.Rows)
                {
                    // Old row errors are cleared first so fixed rows lose their marks.
                    item.ClearErrors();
                    if (regexHoTen.IsMatch(item[_mapName.NameProperty(c => c.HovaTen_NDD)].ToString()))
                    {
                        item.SetColumnError(item.Table.Columns[_mapName.NameProperty(c => c.HovaTen_NDD)], AlertResource.Warning_SpecialCharField);
                        check = false;//Co ki tu dac biet
                    }
                    if (regexHoTen.IsMatch(item[_mapName.NameProperty(c => c.HovaTen_NT)].ToString()))
                    {
                        item.SetColumnError(item.Table.Columns[_mapName.NameProperty(c => c.HovaTen_NT)], AlertResource.Warning_SpecialCharField);
                        check = false;//Co ki tu dac biet
                    }
                    // A row with any bad column gets a row-level error as well, and the form
                    // fails.
                    if (!check)
                    {
                        item.RowError = AlertResource.Waring_RowHasError;
                        error = true;
                    }

                    check = true;
                }
            }
            else error = true;
            return error;
        }
        #endregion

        public void ShowDialogSaoChep(string loai, int idref, kykekhai kykekhai)
        {
            // Opens the copy dialog modally; its Closed handler does the copying.
            vBHXH.Frm.FrmCopyData frm = new vBHXH.Frm.FrmCopyData(loai, idref, kykekhai);
            frm.Closed += frm_Closed;
            frm.ShowDialog();
        }
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                FrmCopyData frmCopy = (FrmCopyData)sender;
                // Only an OK result copies anything, using the source IdRef and the keep flag the
                // dialog exposes.
                if (frmCopy.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frmCopy.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frmCopy.khongXoa.ToString()))
                        SaoChep(frmCopy.IdrefSaoChep, frmCopy.khongXoa);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /*    khongXoa là các dòng dữ liệu  đã lấy trước đó có được xóa hay không
            true: ko xóa
            false: xóa
         */
        private void SaoChep(int idrefSaoChep, bool khongXoa)
        {
            try
            {
                // The combo Value is set from the source master below, so the handler is blocked
                // to keep it from rebuilding the grid.
                run = false;
                var msSaoChep = ihsg_16HSB_msservice.GetByIdRef(idrefSaoChep);
                if (msSaoChep.IsNotNullOrEmpty())
                {
                    // The source master only fills the controls. The next SaveMaster writes them
                    // into this claim's own master, so the source claim's master is not touched.
                    msSaoChep.Id = 0;
                    txtGio.Value = msSaoChep.Gio;
                    txtPhut.Value = msSaoChep.Phut;
                    txtNgayLap.Value = msSaoChep.NgayLap;
                    txtNgayChet.Value = msSaoChep.NgayChet;
                    txtDiaChi.Text = msSaoChep.DiaChi;
                    cbbHovaTenNguoiChet.Value = msSaoChep.HoTen_NC;
                    txtSoSo_NC.Text = msSaoChep.SoSoBHXH_NC;
                    txtHovaTen_UQ.Text = msSaoChep.HovaTen_UQ;
                    txtCMT.Text = msSaoChep.CMT_UQ;
                    msSaoChep.IdRef = ConvertProcess.ToInt(IdRef);
                }
                // Detail rows of the source record, appended to this record's grid below.
                List<nhibernateCor.Domain.hsg_16HSB_dt> lstCheck = ihsg_16HSB_dtservice.GetByIdRef(idrefSaoChep);

                // When deletion is allowed, the grid starts from an empty table and every stored
                // row currently shown is queued in IdDelete.
                if (!khongXoa)//nếu cho xóa
                {
                    table = GetTable();
                    #region Lấy các Id detail để xóa
                    // An empty Id cell counts as 0 and is not queued.
                    foreach (var check in ugDanhSach.Rows)
                    {
                        string idStr = check.Cells[_mapName.NameProperty(c => c.Id)].Value.ToString();
                        int id = int.Parse(idStr.IsNullOrEmpty() ? "0" : idStr);
                        if (id > 0) IdDelete.Add(id);
                    }
                    #endregion
                }
                else
                {
                    // When existing rows are kept, the copied rows are added to the table already
                    // bound.
                    table = (DataTable)ugDanhSach.DataSource;
                }

                if (lstCheck != null && lstCheck.Count > 0)
                {
                    foreach (var item in lstCheck)
                    {
                        var dr = table.CreateRow(item);
                        // Copied rows get Id 0 so SaveDetail creates them under this record
                        // instead of changing the source's rows.
                        dr[_mapName.NameProperty(c => c.Id)] = 0;
                        table.Rows.Add(dr);
                    }
                    ugDanhSach.DataSource = table;
                    // Renumbers stt across kept and copied rows, e.g. two kept and three copied
                    // rows give 1 to 5.
                    Stt();
                }
                else
                {
                    // With no detail rows in the source, only the master fields change, except
                    // that the grid is rebound to the emptied table when deletion is allowed.
                    // run must still be restored before leaving.
                    if (!khongXoa) ugDanhSach.DataSource = table;
                    run = true;
                    return;
                }
                // run is restored on both exits of this method when no exception occurs.
                run = true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        protected override bool Delete()
        {
            bool result = true;
            try
            {
                // Details are deleted first, and the master is deleted only if that succeeded,
                // since && skips the second call.
                result = ihsg_16HSB_dtservice.DeleteByIdRef(int.Parse(IdRef)) && ihsg_16HSB_msservice.DeleteByIdRef(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                ex.ShowException();
                result = false;
            }

            return result;
        }

        public bool DeleteRow()
        {
            try
            {
                // With an active cell, only that cell's row is removed; otherwise all selected
                // rows are.
                if (ugDanhSach.ActiveCell != null)
                {
                    var str = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(c => c.Id)].Value.ToString();
                    int id = int.Parse(str.IsNullOrEmpty() ? "0" : str);

                    if (id > 0)
                    {
                        IdDelete.Add(id);
                    }
                    // false skips the confirmation prompt; a stored row's Id was queued above so
                    // the next save deletes it.
                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Delete(false);
                }
                else if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    // Selected rows are collected first and then reselected as one set before
                    // deletion.
                    List<UltraGridRow> lstTemp = new List<UltraGridRow>();
                    foreach (var item in ugDanhSach.Selected.Rows)
                    {
                        var str = item.Cells[_mapName.NameProperty(c => c.Id)].Value.ToString();
                        int id = int.Parse(str.IsNullOrEmpty() ? "0" : str);
                        if (id > 0) IdDelete.Add(id);
                        lstTemp.Add(item);
                    }
                    ugDanhSach.Selected.Rows.Clear();
                    ugDanhSach.Selected.Rows.AddRange(lstTemp.ToArray());
                    // Deletes the whole selection without a prompt; this method does not renumber
                    // stt.
                    ugDanhSach.DeleteSelectedRows(false);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return false;
            }
            return true;
        }
        public void SaveTemporary()
        {
            // Clearing checkTB makes SaveDetail send 2 instead of 1 for this save only.
            checkTB = false;
            Save();
            checkTB = true;
            // Reloads from storage so IdDelete, Ids and IsCheck match what was just saved.
            LoadData();
        }

        #region Grid Event
        /// <summary>
        /// Thiết lập các cột trong form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only band 0 exists, because the grid is bound to one flat DataTable.
            UltraGridBand band0 = e.Layout.Bands[0];
            band0.Columns[_mapName.NameProperty(c => c.HovaTen_NT)].Width = 250;
            band0.Columns[_mapName.NameProperty(c => c.MoiQuanHe)].Width = 200;
            band0.Columns[_mapName.NameProperty(c => c.NgaySinh_NT)].Width = 150;
            // Id and MaGiaDinh stay in the table for saving and deduplication but are hidden from
            // the user.
            band0.Columns[_mapName.NameProperty(c => c.Id)].Hidden = true;
            band0.Columns[_mapName.NameProperty(c => c.MaGiaDinh)].Hidden = true;
            FormatProcess.GetValueListCCNS(band0.Columns[_mapName.NameProperty(c => c.CCNS)], true);
            List<string> keys = new List<string>();
            keys.Add(_mapName.NameProperty(c => c.MoiQuanHe));
            keys.Add(_mapName.NameProperty(c => c.GioiTinh_NT));
            // MoiQuanHe and GioiTinh_NT become drop-down columns.
            CaseClass.CreateCombo(keys, band0);
            band0.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            band0.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.Layout.UseFixedHeaders = true; band0.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            ((UltraGrid)sender).FixGrid(true);
        }
        #region Event change cell đới value
        /// <summary>
        /// Thay đổi giá trị của cellcheck tuỳ thuộc vào sự thay đổi của nhứng dòng khác
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Changes to stt and Id come from code (Stt, Keys_Insert, SaoChep), so they must
                // not mark a row as edited.
                List<string> keyIngore = new List<string>() { "stt", _mapName.NameProperty(c => c.Id) };
                // IsCheck only ever moves from false to true here; later edits leave it set.
                if (!(bool)e.Cell.Row.Cells["IsCheck"].Value)
                {
                    if (keyIngore.All(c => c != e.Cell.Column.Key)) e.Cell.Row.Cells["IsCheck"].Value = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #endregion

        public void Keys_Insert()
        {
            // Adds an empty row with Id 0, which SaveDetail treats as new once HovaTen_NT is
            // filled.
            UltraGridRow rows = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            rows.Cells[_mapName.NameProperty(c => c.Id)].Value = 0;
            Stt();
        }

        private void Stt()
        {
            // Writes 1 to n into stt in grid order; stt is ignored by the edit tracker, so this
            // does not set IsCheck.
            if (ugDanhSach.Rows.Count > 0)
            {
                int i = 0;
                foreach (var item in ugDanhSach.Rows)
                {
                    item.Cells["stt"].Value = ++i;
                }
            }
        }
        public void XoaDong()
        {
            try
            {
                // Same removal rules as DeleteRow, but stt is renumbered after a multi-row
                // deletion.
                if (ugDanhSach.ActiveCell != null)
                {
                    var str = ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Cells[_mapName.NameProperty(c => c.Id)].Value.ToString();
                    Int32 lh_Id = Int32.Parse(str.IsNullOrEmpty() ? "0" : str);

                    if (lh_Id > 0)
                    {
                        IdDelete.Add(lh_Id);
                    }
                    ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Delete(false);
                }
                else if (ugDanhSach.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> lstTemp = new List<UltraGridRow>();
                    foreach (var item in ugDanhSach.Selected.Rows)
                    {
                        var str = item.Cells[_mapName.NameProperty(c => c.Id)].Value.ToString();
                        Int32 lh_Id = Int32.Parse(str.IsNullOrEmpty() ? "0" : str);
                        if (lh_Id > 0) IdDelete.Add(lh_Id);
                        lstTemp.Add(item);
                    }
                    ugDanhSach.Selected.Rows.Clear();
                    ugDanhSach.Selected.Rows.AddRange(lstTemp.ToArray());
                    ugDanhSach.DeleteSelectedRows(false);
                    Stt();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Tự dộng điền dữ liệu vào trường họ và tên người thân
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void cbbHovaTenNguoiChet_TextChanged(object sender, EventArgs e)
        {
            // Runs only for user changes; LoadMaster and SaoChep turn run off while they set the
            // combo.
            if (run) // check cho tự dộng nhảy sự kiện
            {
                if (cbbHovaTenNguoiChet.Value.IsNotNullOrEmpty())
                {
                    // Only a value equal to a staff Ma rebuilds the grid; free text leaves the
                    // rows as they are.
                    if (_lstNhanSu.Any(o => o.Ma.Equals(cbbHovaTenNguoiChet.Value.ToString())))
                    {
                        // Commits any pending cell edit before the grid is replaced.
                        ugDanhSach.UpdateData();
                        // Every stored row shown is queued for deletion once, because the grid is
                        // replaced by the staff member's family list.
                        foreach (var row in ugDanhSach.Rows)
                        {
                            int tg = row.Cells["Id"].Value.ToInt();
                            if (tg > 0)
                            {
                                if (!IdDelete.Exists(o => o == tg)) IdDelete.Add(tg);
                            }
                        }
                        // Fills txtSoSo_NC from the chosen staff member's MaSoBHXH, replacing what
                        // was typed.
                        txtSoSo_NC.Text = _lstNhanSu.First(o => o.Ma.Equals(cbbHovaTenNguoiChet.Value.ToString())).MaSoBHXH;// tự động điền số sổ bảo hiểm
                        var data = _Ins_hosonhansu_GiaDinhService.Get_ByMaNhanVien(((cbbHovaTenNguoiChet.Value.ToString())));
                        // A fresh table, so the new rows have Id 0 and IsCheck false and are saved
                        // as new.
                        DataTable dt = GetTable();
                        if (data != null && data.Count > 0)
                        {
                            foreach (var item in data)
                            {
                                // A family record whose ID is already in MaGiaDinh is added only
                                // once.
                                if (!dt.AsEnumerable().Any(c => c["MaGiaDinh"].ToInt().Equals(item.ID)))
                                {
                                    var datacreate = dt.NewRow();
                                    datacreate["HovaTen_NT"] = item.HoTen;
                                    datacreate["MaGiaDinh"] = item.ID;
                                    datacreate["CCNS"] = item.CCNS;
                                    datacreate["GioiTinh_NT"] = item.GioiTinh;
                                    // NamSinh holds the forms ToStringByCCNS writes (CCNS 0, 1, 2); the column takes a date.
                                    DateTime ngaySinh;
                                    // For example "12/05/1980" parses as dd/MM/yyyy, "05/1980"
                                    // gives 1 May 1980 and "1980" gives 1 January 1980; any other
                                    // text leaves the cell empty.
                                    datacreate["NgaySinh_NT"] = DateTime.TryParseExact(item.NamSinh, new[] { "dd/MM/yyyy", "MM/yyyy", "yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out ngaySinh) ? (object)ngaySinh : DBNull.Value;
                                    datacreate["MoiQuanHe"] = item.QuanHe;
                                    dt.Rows.Add(datacreate);
                                }
                            }
                        }
                        // Replaces the grid even when the family list is empty, which leaves an
                        // empty grid.
                        ugDanhSach.DataSource = dt;
                    }
                }
            }
        }
    }
}
