/*
 * A grid editor for the list records tied to one parent IdRef, optionally narrowed by BHXHType.
 * The grid's DataTable comes from GetTable; LoadDetail fills it from the service, and SaveDetail
 * turns its rows back into entities. Rows with ID 0 are inserted, and edited rows (Check set by
 * AfterCellUpdate) are updated. Deletions collected by the base class run last. Staff records
 * loaded once in LoadData let typing a code in the Ma column fill the rest of the row. Rows can
 * also come from an Excel import or be copied from another IdRef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Works inside the FunctionControlHasGrid lifecycle: the base calls LoadData, LoadDetail,
    /// SaveDetail, ValidateData, InsertRow, DeleteRow and Delete, and supplies IdRef, IdDelete and
    /// InputValidate.
    /// </summary>
    public class _03aDS_CLTH : FunctionControlHasGrid
    {
        /// <summary>Keys of the grid's columns that are not read from the entity's names.</summary>
        private static class DmHandles
        {
            public const string IdColumns = "ID";
            public const string SttColumns = "STT";
            public const string MaColumns = "Ma";
            public const string SoCMNDColumns = "SoCMND";
            public const string CheckColumns = "Check";
        }
        private readonly Ihs_03a_DSCLTH_dtService _hs_03a_DSCLTH_dtSrv;
        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Staff records for the logged-in company, filled by LoadData. They are only read in
        /// AfterExitEditMode to auto-fill a row, and stay null if the service returned null.
        /// </summary>
        private List<nhibernateCor.Domain.ns_hosonhansu> _nhansu;
        /// <summary>
        /// When non-null, restricts every list fetch to this type and is stamped on every entity
        /// saved. When null, fetches ignore the type.
        /// </summary>
        public string BHXHType { get; set; }
        private bool _isSaving;
        private UltraCombo _ucNhanSu;
        /// <summary>
        /// Derives grid column keys from entity property names, so the table, the layout and
        /// validation all refer to the same keys.
        /// </summary>
        private PropertyDefault<hs_03a_DSCLTH_dt> _mapName = new PropertyDefault<hs_03a_DSCLTH_dt>();
        private IContainer components = null;
        private Panel panel1;
        private UltraLabel label2;
        private UltraLabel label1;
        private UltraGrid ugDanhSach;
        private LinkLabel lblinkxuatdulieu;

        public _03aDS_CLTH()
        {
            InitializeComponent();
            _hs_03a_DSCLTH_dtSrv = IoC.Resolve<Ihs_03a_DSCLTH_dtService>();
            _validateHighlight = new ValidateHighlight();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _isSaving = false;
            // Subscribed here rather than in InitializeComponent. It keeps the Check column in
            // step with user edits, which SaveDetail relies on to find updated rows.
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
        }

        public void FileMau()
        {
            FormatProcess.SaveAndRunFileEmbedded("File mẫu danh sách đơn vị", "FileMau03aDanhSachCongLaoDong.xls", "vBHXH.Resources.FileMau03aDanhSachCongLaoDong.xls");
        }

        /// <summary>
        /// Runs the base load through Invoke, so base.LoadData executes on the thread that owns the
        /// control even when LoadData is called from another thread. Exceptions from either step
        /// are shown, not rethrown.
        /// </summary>
        protected override void LoadData()
        {
            try
            {
                var ds = _ns_hosonhansuSrv.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID);
                if (ds != null)
                    _nhansu = ds.ToList();

                Invoke(new Action(base.LoadData));

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public IList<hs_03a_DSCLTH_dt> GetList(int idRef)
        {
            // Returns the rows for idRef without the BHXHType filter that LoadDetail and SaoChep
            // apply.
            IList<hs_03a_DSCLTH_dt> ds = _hs_03a_DSCLTH_dtSrv.GetList(idRef.ToString());
            return ds;
        }
        /// <summary>
        /// Builds an empty table in the grid's column order. LoadDetail, SaoChep and the Excel
        /// import dialog use it as the schema.
        /// </summary>
        public override DataTable GetTable()
        {
            var table = new DataTable();
            var col = table.Columns.Add(DmHandles.IdColumns, typeof(int));
            // New rows start with ID 0, which SaveDetail treats as "insert".
            col.DefaultValue = 0;
            col = table.Columns.Add(DmHandles.SttColumns, typeof(string));
            col.DefaultValue = 0;
            col.Caption = "STT dòng";
            // Column keys come from the entity's property names, so they match
            // CreateRow/CreateEntity mapping.
            col = table.Columns.Add(_mapName.NameProperty(c => c.SoSoBHXH), typeof(string));
            col.Caption = "Số sổ BHXH";
            col.Map_Property<string>(Map_Column, c => c.SoSoBHXH);

            col = table.Columns.Add(DmHandles.MaColumns, typeof(string));
            col.Caption = "Họ và tên";
            col.AddValidate(Add_Validate, InputType.None);

            col = table.Columns.Add(_mapName.NameProperty(c => c.NgaySinh), typeof(DateTime));
            col.Caption = "Ngày sinh";
            col.Map_Property<string>(Map_Column, c => c.NgaySinh);

            // The key is the literal "SoCMND", but the column maps to the entity's CMT property.
            col = table.Columns.Add(DmHandles.SoCMNDColumns, typeof(string));
            col.Caption = "Số CMND";
            col.Map_Property<string>(Map_Column, c => c.CMT);

            col = table.Columns.Add(_mapName.NameProperty(c => c.QuaTrinhTuThangNam), typeof(DateTime));
            col.Caption = "Từ tháng/năm";
            col = table.Columns.Add(_mapName.NameProperty(c => c.QuaTrinhDenThangNam), typeof(DateTime));
            col.Caption = "Đến tháng/năm";


            col = table.Columns.Add(_mapName.NameProperty(c => c.ChucVu), typeof(string));
            col.Caption = "Làm công việc gì";
            col = table.Columns.Add(_mapName.NameProperty(c => c.MucThuNhap), typeof(double));
            col.Caption = "Tiền lương, phụ cấp";
            col = table.Columns.Add(_mapName.NameProperty(c => c.GhiChu), typeof(string));
            col.Caption = "Ghi chú";

            // Dirty flag per row. It starts false on load and is set by AfterCellUpdate.
            // SaveDetail only updates existing rows where it is true.
            var col2 = table.Columns.Add(DmHandles.CheckColumns, typeof(bool));
            col2.DefaultValue = false;

            return table;
        }

        /// <summary>
        /// Fetches the parent's rows, purges some by code, then shows what remains. Each failure is
        /// reported through ShowException, and the grid is left as it was.
        /// </summary>
        protected override void LoadDetail()
        {
            try
            {
                List<hs_03a_DSCLTH_dt> ds = BHXHType != null ? _hs_03a_DSCLTH_dtSrv.GetList(IdRef.ToString(), BHXHType) : _hs_03a_DSCLTH_dtSrv.GetList(IdRef.ToString());
                if (ds != null)
                {
                    foreach (var item in ds)
                    {
                        if (!string.IsNullOrEmpty(item.HoTen))
                        {
                            // A name containing ';' is compared against the staff codes of the
                            // current company. If no staff record has exactly that code, all
                            // records with that code are removed through DeleteByMa.
                            if (item.HoTen.Contains(";"))
                            {
                                bool kt = false;
                                // The staff list is fetched again for every such row rather than
                                // reusing _nhansu.
                                var da = _ns_hosonhansuSrv.Get_Alls(vBHXH.Frm.DangNhap.ThongTinCongTy.ID);
                                foreach (var dt in da)
                                {
                                    if (item.HoTen.Equals(dt.Ma))
                                    {
                                        kt = true;
                                        break;
                                    }
                                }

                                if (!kt)
                                {
                                    _hs_03a_DSCLTH_dtSrv.DeleteByMa(item.HoTen);
                                }
                            }
                        }
                        // Reassigning ds does not change the sequence the foreach is enumerating,
                        // so the loop still walks the first list. The table below is built from
                        // the last fetch, which reflects any deletions.
                        ds = BHXHType != null ? _hs_03a_DSCLTH_dtSrv.GetList(IdRef.ToString(), BHXHType) : _hs_03a_DSCLTH_dtSrv.GetList(IdRef.ToString());
                    }
                }


                var table = GetTable();
                if (ds != null)
                    foreach (var c in ds)
                    {
                        // Each grid row starts with Check false, so merely loading does not mark
                        // rows for update.
                        var row = table.CreateRow(c, DmHandles.SttColumns);
                        row[DmHandles.CheckColumns] = false;
                        table.Rows.Add(row);
                    }

                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Collects two batches from the grid and writes them through the service. It returns false
        /// after showing any exception, and true otherwise.
        /// </summary>
        protected override bool SaveDetail()
        {
            try
            {
                var insert = new List<hs_03a_DSCLTH_dt>();
                var update = new List<hs_03a_DSCLTH_dt>();
                // Commits any pending cell edit into the DataTable before rows are read.
                ugDanhSach.UpdateData();
                var dtSouce = (DataTable)ugDanhSach.DataSource;

                foreach (DataRow roTable in dtSouce.Rows)
                {
                    // A fresh map per row presets IdRef, parsed as an int, on the created entity.
                    // A non-numeric IdRef throws and the save returns false.
                    PropertyDefault<hs_03a_DSCLTH_dt> mapName = new PropertyDefault<hs_03a_DSCLTH_dt>();
                    mapName.Add(c => c.IdRef, int.Parse(IdRef));
                    var item = roTable.CreateEntity(mapName, DmHandles.SttColumns);
                    item.BHXHType = BHXHType;

                    // Example: ID 5 with Check true is updated, ID 5 with Check false is skipped,
                    // and ID 0 is inserted whatever its Check value.
                    if (item.ID > 0 && (bool)roTable[DmHandles.CheckColumns])
                        update.Add(item);
                    else if (item.ID <= 0)
                        insert.Add(item);
                }

                // Updates run first, then inserts, then the deletions gathered by the base class.
                _hs_03a_DSCLTH_dtSrv.Update(update);
                _hs_03a_DSCLTH_dtSrv.Add(insert);
                _hs_03a_DSCLTH_dtSrv.Delete(IdDelete);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            return true;
        }

        protected override bool Delete()
        {
            var ok = true;
            try
            {
                // Removes every record under the parent IdRef, whatever BHXHType is. It returns
                // false if the service throws.
                _hs_03a_DSCLTH_dtSrv.DeleteAll(int.Parse(IdRef));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                ok = false;
            }
            return ok;
        }

        protected override bool DeleteRow()
        {
            try
            {
                // Returns true even when removing the grid row throws; the exception is only
                // shown.
                DeleteRowGrid(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            return true;
        }

        protected override bool InsertRow()
        {
            // The new row's ID is set to 0 so SaveDetail inserts it. Focus moves to the Ma column
            // in edit mode, so the user starts by typing a code there.
            var ro = ugDanhSach.DisplayLayout.Bands[0].AddNew();
            ro.Cells[DmHandles.IdColumns].Value = 0;
            ro.Cells[DmHandles.MaColumns].Activate();
            ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            return true;
        }

        /// <summary>
        /// Returns true when any check fails, so callers treat true as "has errors". Offending
        /// cells are highlighted through ValidateHighlight.
        /// </summary>
        public override bool ValidateData()
        {
            DataTable dt = (DataTable)ugDanhSach.DataSource;

            bool HasError = false;
            _isSaving = true;

            if (InputValidate != null)
            {

                // Base input rules run first. The duplicate check only runs when they pass, but
                // the date checks below always run.
                if (ValidateHighlight.UltraGridError(ugDanhSach, InputValidate))
                    HasError = true;

            }

            if (!HasError)
            {
                // The duplicate result replaces HasError, which is still false at this point, so
                // no earlier error is lost.
                HasError = KiemTraTrungNhau(dt, _mapName.NameProperty(c => c.SoSoBHXH));

            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Highlights on both date cells are cleared before re-checking, so a corrected
                    // row loses its old error mark.
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)]);
                    ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)]);

                    // kiem tra tu thang nam va den thang nam khong duoc tre hon ngay hien tai
                    if (!string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)].ToString()) && !string.IsNullOrEmpty(row[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)].ToString()))
                    {
                        // clear format trên grid
                        ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)]);
                        ValidateHighlight.HighlightColumnInColumnClear(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)]);

                        DateTime tungay = (DateTime)row[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)];
                        DateTime denngay = (DateTime)row[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)];
                        DateTime today = DateTime.Today;

                        // Comparisons are inclusive. If Den equals today it is flagged, and if Tu
                        // equals Den, Tu is flagged. A row with Tu one month before Den, and both
                        // before today, passes.
                        if (denngay >= today)
                        {
                            ValidateHighlight.HighlightColumnInRowGet(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)], "Không được lớn hơn hoặc bằng ngày hiện tại.");
                            HasError = true;
                        }

                        if (tungay >= denngay)
                        {
                            ValidateHighlight.HighlightColumnInRowGet(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)], "Không được lớn hơn hoặc bằng ngày đến tháng năm.");
                            HasError = true;
                        }


                        if (tungay >= today)
                        {
                            ValidateHighlight.HighlightColumnInRowGet(row, row.Table.Columns[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)], "Không được lớn hơn hoặc bằng ngày hiện tại.");
                            HasError = true;
                        }
                    }
                }
            }
            return HasError;
        }

        /// <summary>
        /// Marks cells in column value whose text matches a later row, and returns true if any
        /// match. Empty values never count, and with fewer than two rows it only returns false.
        /// </summary>
        public bool KiemTraTrungNhau(DataTable dt, string value)
        {
            bool HasError = false;
            if (dt.Rows.Count > 1)
            {
                // Old duplicate marks in the column are cleared first, so only current duplicates
                // stay highlighted.
                for (int k = 0; k < dt.Rows.Count; k++)
                    ValidateHighlight.HighlightColumnInColumnClear(dt.Rows[k], dt.Rows[k].Table.Columns[value]);
                //so sánh giá trị hiện tại với giá trị tiếp theo trong tập dữ liệu
                for (int i = 0; i < dt.Rows.Count - 1; i++)
                {
                    for (int j = i + 1; j < dt.Rows.Count; j++)
                    {
                        // Example: values A, B, A. When i=0 it meets j=2, so both rows 0 and 2 are
                        // marked. The break stops scanning row 0 for further matches, and row 2 is
                        // handled again from its own i.
                        if (dt.Rows[i][value].ToString() == dt.Rows[j][value].ToString() && ConvertProcess.StrNotNullOrEmpty(dt.Rows[i][value].ToString()))
                        {
                            HasError = true;
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[i], dt.Columns[value], "'Số số BHXH' đã tồn tại.");
                            ValidateHighlight.HighlightColumnInRowGet(dt.Rows[j], dt.Columns[value], "'Số số BHXH' đã tồn tại.");
                            break;

                        }
                    }
                }
            }
            return HasError;
        }


        public void NapDuLIeu()
        {
            FrmReadExcel frmRead = new FrmReadExcel("", string.Empty);

            // The dialog receives the grid schema and excludes ID and STT, so imported sheets need
            // not carry them. The 2 is passed through unchanged to the dialog.
            if (frmRead.ShowDialog(GetTable().Columns, 2, new string[] { DmHandles.IdColumns, DmHandles.SttColumns }) == DialogResult.OK)
            {
                try
                {
                    if (frmRead.readexel.Equals("ok"))
                    {
                        // readexel must equal "ok" for the import to run. The negated AddNew flag
                        // is passed to the base loader, and the rows are keyed by the ID column.
                        NapDuLieu(frmRead.Table, !frmRead.AddNew, ugDanhSach, DmHandles.IdColumns);

                    }
                    else
                    {
                        MessageBox.Show("Sai tiền tố");
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Copies the rows of another parent into the grid as new, unsaved rows. Nothing is written
        /// until SaveDetail.
        /// </summary>
        private void SaoChep(int IdRefSaoChep, bool khongXoa)
        {
            try
            {
                var dt = GetTable();

                // The same BHXHType filter as LoadDetail applies to the source parent.
                List<hs_03a_DSCLTH_dt> ds = BHXHType != null ? _hs_03a_DSCLTH_dtSrv.GetList(IdRefSaoChep.ToString(), BHXHType) : _hs_03a_DSCLTH_dtSrv.GetList(IdRefSaoChep.ToString());
                if (ds != null && ds.Count() > 0)
                {
                    foreach (var c in ds)
                    {
                        var row = dt.CreateRow(c, DmHandles.SttColumns);
                        row[DmHandles.CheckColumns] = false;
                        // IDs are reset to 0 so the copies are inserted under the current parent
                        // instead of updating the source records.
                        row[DmHandles.IdColumns] = 0;
                        dt.Rows.Add(row);
                    }
                }
                else
                {
                    // An empty or null source leaves the grid untouched, even when the current
                    // rows would have been replaced.
                    return;
                }
                var dts = (DataTable)ugDanhSach.DataSource;
                // When khongXoa is true, the current grid rows are merged into the copied table.
                // Otherwise the copy replaces them in the view.
                if (khongXoa)
                    dt.Merge(dts);
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            var frm = new FrmCopyData(loai, idref, kyKeKhai);
            // The copy happens in the Closed handler rather than after ShowDialog returns; the
            // empty if-block adds nothing.
            frm.Closed += frm_Closed;
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
        }
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                var frm = (FrmCopyData)sender;
                // The copy runs only when the copy dialog was accepted.
                if (!string.IsNullOrEmpty(frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(frm.khongXoa.ToString()) && frm.isSaoChep)
                    SaoChep(frm.IdrefSaoChep, frm.khongXoa);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs when the grid binds the table. It sets captions, widths, formats and editors per
        /// column key, so those keys must exist in GetTable's schema.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                var band = e.Layout.Bands[0];

                band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                band.Override.HeaderAppearance.TextHAlign = HAlign.Center;

                band.Columns[DmHandles.IdColumns].Hidden = true;

                band.Columns[DmHandles.SttColumns].CellActivation = Activation.NoEdit;
                band.Columns[DmHandles.SttColumns].CellAppearance.BackColor = Color.LightCyan;
                // STT is kept in the layout but squeezed to one pixel, and cannot be edited.
                band.Columns[DmHandles.SttColumns].Width = 1;
                band.Columns[DmHandles.SttColumns].MinWidth = 1;
                band.Columns[DmHandles.SttColumns].MaxWidth = 1;

                // Birth dates are limited to 16 through 100 years before the current time,
                // computed each time the layout initializes.
                band.Columns[_mapName.NameProperty(c => c.NgaySinh)].MaxDate = DateTime.Now.AddYears(-16);
                band.Columns[_mapName.NameProperty(c => c.NgaySinh)].MinDate = DateTime.Now.AddYears(-100);

                band.Columns[_mapName.NameProperty(c => c.SoSoBHXH)].FormatSoSoBaoHiem();
                band.Columns[DmHandles.MaColumns].Width = 150;
                band.Columns[_mapName.NameProperty(c => c.MucThuNhap)].Width = 250;
                band.Columns[_mapName.NameProperty(c => c.MucThuNhap)].FormatTien();
                band.Columns[_mapName.NameProperty(c => c.ChucVu)].Width = 250;
                band.Columns[_mapName.NameProperty(c => c.GhiChu)].Width = 250;
                // Attaches the staff picker editor to the Ma column, using this control's
                // BindingContext.
                band.Columns[DmHandles.MaColumns].NhanSu(BindingContext);
                BaseClass.FixGrid(ugDanhSach, true, false);
                band.Columns[_mapName.NameProperty(c => c.QuaTrinhTuThangNam)].FormatThangNam();
                band.Columns[_mapName.NameProperty(c => c.QuaTrinhDenThangNam)].FormatThangNam();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Suppresses the grid's own confirmation prompt when rows are deleted.
            e.DisplayPromptMsg = false;
        }

        private void lblinkxuatdulieu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormatProcess.ExportDataToExcel(ugDanhSach, "File mẫu danh sách đơn vị");
        }

        private void ugDanhSach_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Acts on the cell just left, according to its column. Any exception is shown rather than
        /// rethrown.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (ugDanhSach.ActiveCell.Column.Key == DmHandles.MaColumns && _nhansu != null)
                {
                    // Looks up the typed code in the cached staff list. On a match the whole row
                    // is filled through MapTableName. If there is no match, or the list was never
                    // loaded, nothing changes.
                    var nhansu = _nhansu.FirstOrDefault(bv => bv.Ma == ugDanhSach.ActiveCell.Value.ToString());

                    if (nhansu != null)
                    {
                        ugDanhSach.Rows[ugDanhSach.ActiveCell.Row.Index].Fill_Data(nhansu, MapTableName);
                    }
                }
                else if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(c => c.SoCMND))
                {
                    if (ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.SoCMND)].Value != null && !string.IsNullOrEmpty(ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.SoCMND)].Value.ToString()))
                    {
                        int countCMT = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.SoCMND)].Value.ToString().Length;

                        // Only lengths 9 and 12 are accepted. Any other non-empty value shows an
                        // error and clears the cell.
                        if (countCMT != 9 && countCMT != 12)
                        {
                            MessageBox.Show("Số CMND không đúng." + Environment.NewLine + " Yêu cầu nhập số CMND 09 số hoặc 12 số.", " Cảnh báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.SoCMND)].Value = "";
                        }
                    }
                }
                else if (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(c => c.NgaySinh) && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value != null && ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value.ToString() != "")
                {
                    object dt = ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value;
                    // A birth date at or after the current moment is rejected and reset to DBNull.
                    if (dt != null && dt.ToString() != "" && (DateTime)dt >= DateTime.Now)
                    {
                        MessageBox.Show("Ngày tạo thẻ bảo hiểm không được lớn hơn hiện tại!", "Error");
                        ugDanhSach.ActiveCell.Row.Cells[_mapName.NameProperty(c => c.NgaySinh)].Value = DBNull.Value;
                    }
                }


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Any change to a visible cell other than STT flags its row as edited, so SaveDetail will
        /// update it if its ID is positive.
        /// </summary>
        private void ugDanhSach_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key != DmHandles.SttColumns)
            {
                // The hidden ID and the Check column itself are excluded by the Hidden test, so
                // setting Check here does not re-trigger the flag.
                if (e.Cell != null && e.Cell.Row.Cells[DmHandles.CheckColumns] != null && !e.Cell.Column.Hidden && (bool)e.Cell.Row.Cells[DmHandles.CheckColumns].Value == false)
                {
                    e.Cell.Row.Cells[DmHandles.CheckColumns].Value = true;
                }

            }
        }

        /// <summary>
        /// Disposes designer components before the base control.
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
        /// Lays out a header panel above the grid and wires the grid's layout, edit, delete, error
        /// and key events. The export link starts hidden and the labels have empty text.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel1 = new Panel();
            this.lblinkxuatdulieu = new LinkLabel();
            this.label2 = new UltraLabel();
            this.label1 = new UltraLabel();
            this.ugDanhSach = new UltraGrid();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblinkxuatdulieu);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(915, 70);
            this.panel1.TabIndex = 36;
            // 
            // lblinkxuatdulieu
            // 
            this.lblinkxuatdulieu.AutoSize = true;
            this.lblinkxuatdulieu.LinkColor = Color.Blue;
            this.lblinkxuatdulieu.Location = new Point(14, 54);
            this.lblinkxuatdulieu.Name = "lblinkxuatdulieu";
            this.lblinkxuatdulieu.Size = new Size(149, 13);
            this.lblinkxuatdulieu.TabIndex = 24;
            this.lblinkxuatdulieu.TabStop = true;
            this.lblinkxuatdulieu.Text = "";
            this.lblinkxuatdulieu.Visible = false;
            this.lblinkxuatdulieu.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblinkxuatdulieu_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(765, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(135, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            appearance1.ImageHAlign = HAlign.Center;
            this.label1.Appearance = appearance1;
            this.label1.AutoSize = true;
            this.label1.Font = new Font(FontFamily.GenericSansSerif, 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(222, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(480, 35);
            this.label1.TabIndex = 20;
            this.label1.Text = "";
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 70);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(915, 361);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.AfterExitEditMode += new EventHandler(this.ugDanhSach_AfterExitEditMode);
            this.ugDanhSach.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(this.ugDanhSach_BeforeRowsDeleted);
            this.ugDanhSach.CellDataError += new CellDataErrorEventHandler(this.ugDanhSach_CellDataError);
            this.ugDanhSach.KeyDown += new KeyEventHandler(this.ugDanhSach_KeyDown);
            // 
            // _03aDS_CLTH
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.panel1);
            this.Name = "_03aDS_CLTH";
            this.Size = new Size(915, 431);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
