/*
 * Shows a list of labor records in an editable grid and saves them as employee profiles with
 * matching salary and contract records, then sorts the saved staff into sub-departments of a
 * parent department. The caller passes the records to Import, which builds a fixed-order DataTable
 * with GetTable and binds it to the grid. Binding raises InitializeLayout, which attaches the
 * lookup lists and formats the columns. While the user edits, LoadValueListToRow narrows the
 * district, commune and hospital lists to the chosen province or district. The save handler reads
 * each row by column position, so GetTable's column order and the indexes in btnLuu_Click must
 * change together. The caller sets PhongBanId before the user saves.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using Castle.Core;
using vBHXH.Models.HoSoHN.HoSoLaoDong;
using sdenum;
using vBHXH.Utils;
using vBHXH.Base;
using System.IO;
using System.Security.Cryptography;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    /// <summary>
    /// Grid form for importing labor records; it inherits FGiaoDienMau, which supplies the fill
    /// panel it lays its controls into.
    /// </summary>
    public class FrmImport_BHXHHN : FGiaoDienMau
    {
        /// <summary>
        /// Checks the grid cells against InputValidate when the user saves; a false result from
        /// UltraGridError lets the save go ahead.
        /// </summary>
        readonly ValidateHighlight _validateHighlight = new ValidateHighlight();
        public string FileName { get; set; }
        /// <summary>
        /// Each service is resolved from the IoC container when the form is built, so the container
        /// must be set up before the form is created.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
        private readonly Ins_phongbanService _Ins_phongbanService = IoC.Resolve<Ins_phongbanService>();
        private readonly Ins_hosonhansu_LuongService _ns_luongService = IoC.Resolve<Ins_hosonhansu_LuongService>();
        private readonly Ins_chucvuService _ns_chucvuService = IoC.Resolve<Ins_chucvuService>();
        private readonly Ins_hosonhansu_HDLDService _ns_hdldService = IoC.Resolve<Ins_hosonhansu_HDLDService>();
        private readonly Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GiaDinhService = IoC.Resolve<Ins_hosonhansu_GiaDinhService>();
        public bool ImportFromSMS { get; set; }
        public int PhongBanId { get; set; }

        public bool ValidData { get; private set; }

        /// <summary>
        /// Turns property expressions into property-name strings, which serve as grid column keys,
        /// so the keys follow the property names and no literal strings are needed.
        /// </summary>
        PropertyDefault<ns_hosonhansu> map = new PropertyDefault<ns_hosonhansu>();
        PropertyDefault<hoso_laodongVN> _map_hsld = new PropertyDefault<hoso_laodongVN>();

        /// <summary>
        /// Static, so it is shared by every instance of the form; each successful save replaces it
        /// with the employees that save added.
        /// </summary>
        public static List<ns_hosonhansu> listResult { get; private set; }
        /// <summary>
        /// Column-key to input-rule map that UltraGridError reads during save; the constructor
        /// starts it empty.
        /// </summary>
        public IDictionary<string, InputType> InputValidate { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btSelectFile;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        /// <summary>
        /// The grid is created inside InitializeComponent, so the handlers can only be attached
        /// after that call. InitializeLayout must be attached before Import binds data, because
        /// binding is what raises it.
        /// </summary>
        public FrmImport_BHXHHN()
        {
            InitializeComponent();

            InputValidate = new Dictionary<string, InputType>();

            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            ugDanhSach.Error += ugDanhSach_Error;
            ugDanhSach.CellDataError += ugDanhSach_CellDataError;
            ugDanhSach.CellListSelect += ugDanhSach_CellListSelect;
        }

        /// <summary>
        /// Handles errors from multi-cell operations such as pasting a block of cells. Setting
        /// Cancel stops the grid's own error handling. A message is shown only when the failing
        /// cell is on the same row as the last selected cell, so a failed paste produces one
        /// message and not one per row.
        /// </summary>
        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            if (e.ErrorType == ErrorType.MultiCellOperation)
            {
                UltraGridCell ultraCell = e.MultiCellOperationErrorInfo.ErrorCell;
                e.Cancel = true;

                if (ugDanhSach.Selected.Cells.Count > 0 && ultraCell != null && ultraCell.Row.Index == ugDanhSach.Selected.Cells[ugDanhSach.Selected.Cells.Count - 1].Row.Index)
                {
                    e.ErrorText = "Dán quá số cột cho phép. Vui lòng thử lại.";
                    MessageBox.Show(e.ErrorText, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// bỏ qua help hiển thị khi nhập sai dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDanhSach_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = false;
                // Leaving edit mode on bad input lets the user move on; the bad value is not kept
                // in the cell.
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds one row's dependent dropdowns from the values already in the row. A district
        /// list is filtered by the province cell. A commune list needs both the district and the
        /// province. The hospital list is filtered by the treatment province. An empty bound cell
        /// holds DBNull, which prints as an empty string, so that branch is skipped and the row
        /// keeps its current list.
        /// </summary>
        private void LoadValueListToRow(UltraGridRow ultraRow)
        {
            //Dán tộc
            string value = ultraRow.Cells[_map_hsld.NameProperty(p => p.DanToc)].Value.ToString();
            // The ethnicity column gets the full list again only when the cell has a value.
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            }
            //Load tỉnh huyện xã lao động
            value = ultraRow.Cells[_map_hsld.NameProperty(p => p.Tinh_LH)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_LH)].ValueList = CaseClass.Vlsdm_huyenByma_tinh((value.ToString()));
            }
            // The commune list is built only when both district and province are filled; a
            // district without a province leaves the commune list as it was.
            value = ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_LH)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                var tinh = ultraRow.Cells[_map_hsld.NameProperty(p => p.Tinh_LH)].Value.ToString();
                if (!string.IsNullOrEmpty(tinh.ToString()))
                {
                    ultraRow.Cells[_map_hsld.NameProperty(p => p.Xa_LH)].ValueList = CaseClass.Vlsdm_xaByma_huyen(value, tinh);
                }
            }
            //Load tỉnh huyện xã hộ khẩu
            value = ultraRow.Cells[_map_hsld.NameProperty(p => p.Tinh_HK)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_HK)].ValueList = CaseClass.Vlsdm_huyenByma_tinh((value.ToString()));
            }
            value = ultraRow.Cells[_map_hsld.NameProperty(p => p.Huyen_HK)].Value.ToString();
            if (!string.IsNullOrEmpty(value.ToString()))
            {
                var tinh = ultraRow.Cells[_map_hsld.NameProperty(p => p.Tinh_HK)].Value.ToString();
                if (!string.IsNullOrEmpty(tinh.ToString()))
                {
                    ultraRow.Cells[_map_hsld.NameProperty(p => p.Xa_HK)].ValueList = CaseClass.Vlsdm_xaByma_huyen(value, tinh);
                }
            }

            // Load benh vien còn lại
            var tinhTenGT = ultraRow.Cells[_map_hsld.NameProperty(p => p.MaTinhKCB)].Value.ToString();
            // Treatment province set: the hospital column gets only that province's hospitals. For
            // example, picking a province code limits the MaBVKCB dropdown to hospitals with that
            // code.
            if (!string.IsNullOrEmpty(tinhTenGT.ToString()))
            {
                ultraRow.Cells[_map_hsld.NameProperty(p => p.MaBVKCB)].ValueList = CaseClass.Vlstdm_benhvienByma_tinh(tinhTenGT.ToString());
            }
            else
            {
                // With no treatment province, the row and the hospital column key are passed to
                // CaseClass.GetTinhThanhBenhVien, which handles the hospital list.
                CaseClass.GetTinhThanhBenhVien(ultraRow, _map_hsld.NameProperty(p => p.MaBVKCB), _map_hsld.NameProperty(p => p.MaBVKCB));
            }
        }

        /// <summary>
        /// Runs when the user picks an item from a dropdown. For each cascading column, the
        /// dependent cell is cleared first. The picked cell then takes the value that
        /// ConvertProcess.GetValueColumnList returns, and the row's lists are rebuilt. Clearing
        /// first matters: LoadValueListToRow reads the dependent cell, so a stale district would
        /// otherwise rebuild a commune list for the old district.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell != null && ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    // Home-address province changed: the home district is cleared before
                    // reloading, so its list is rebuilt for the new province.
                    if (e.Cell.Column.Key == _map_hsld.NameProperty(p => p.Tinh_HK))
                    {
                        e.Cell.Row.Cells[_map_hsld.NameProperty(p => p.Huyen_HK)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == _map_hsld.NameProperty(p => p.Huyen_HK))
                    {
                        e.Cell.Row.Cells[_map_hsld.NameProperty(p => p.Xa_HK)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == _map_hsld.NameProperty(p => p.Tinh_LH))
                    {
                        e.Cell.Row.Cells[_map_hsld.NameProperty(p => p.Huyen_LH)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == _map_hsld.NameProperty(p => p.Huyen_LH))
                    {
                        e.Cell.Row.Cells[_map_hsld.NameProperty(p => p.Xa_LH)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == _map_hsld.NameProperty(p => p.MaTinhKCB))
                    {
                        e.Cell.Row.Cells[_map_hsld.NameProperty(p => p.MaBVKCB)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                    else if (e.Cell.Column.Key == map.NameProperty(p => p.TonGiao))
                    {
                        e.Cell.Row.Cells[map.NameProperty(p => p.TonGiao)].Value = DBNull.Value;

                        e.Cell.Value = ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the dependent lists for every row after any edit ends, so the cost grows with
        /// the number of rows in the grid.
        /// </summary>
        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            foreach (UltraGridRow ultraRow in ugDanhSach.Rows)
            {
                LoadValueListToRow(ultraRow);
            }
        }

        private void AddValidate(string nameColumn, InputType typeValidate)
        {
            if (!InputValidate.ContainsKey(nameColumn)) InputValidate.Add(nameColumn, typeValidate);
        }

        /// <summary>
        /// Builds the empty table the grid binds to: 35 columns, indexes 0 to 34, keyed by
        /// hoso_laodongVN property names, with captions as the grid headers. Import fills values by
        /// position and btnLuu_Click reads them by index (for example, index 5 is the job title and
        /// 10 is the address text that holds the department), so inserting or moving a column
        /// shifts both.
        /// </summary>
        private DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Madvi), typeof(string)).Caption = "Mã BHXH";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.SoBHXH), typeof(string)).Caption = "Số BHXH";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.SoKCB), typeof(string)).Caption = "Số KCB";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Ho), typeof(string)).Caption = "Họ";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Ten), typeof(string)).Caption = "Tên";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.MaCV), typeof(string)).Caption = "Chức vụ";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.NgaySinh), typeof(string)).Caption = "Ngày sinh";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.GioiTinh), typeof(string)).Caption = "Giới tính";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.SoCMND), typeof(string)).Caption = "Số CMND";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.NgayCMND), typeof(string)).Caption = "Ngày Cấp";
            // This column's key is the DiaChi property but its header shows the department; on
            // save, the department name is cut out of this text.
            dt.Columns.Add(_map_hsld.NameProperty(p => p.DiaChi), typeof(string)).Caption = "Phòng ban";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.MaDoiTuong), typeof(string)).Caption = "Mã đối tượng";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.MaTinhKCB), typeof(string)).Caption = "Mã tỉnh KCB";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.MaBVKCB), typeof(string)).Caption = "Mã BV KCB";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.DanToc), typeof(string)).Caption = "Dân tộc";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.QuocTich), typeof(string)).Caption = "Quốc tịch";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.NoiSinh), typeof(string)).Caption = "Nơi sinh";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.DiaChiHK), typeof(string)).Caption = "Hộ khẩu";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.NoiCap), typeof(string)).Caption = "Nơi cấp";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.NoiCapSo), typeof(string)).Caption = "Nơi cấp sổ BHXH";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Tinh_LH), typeof(string)).Caption = "Tỉnh liên hệ";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Huyen_LH), typeof(string)).Caption = "Quận huyện liên hệ";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Xa_LH), typeof(string)).Caption = "Phường xã liên hệ";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Tinh_HK), typeof(string)).Caption = "Tỉnh hộ khẩu";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Huyen_HK), typeof(string)).Caption = "Quận huyện hộ khẩu";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.Xa_HK), typeof(string)).Caption = "Phường xã hộ khẩu";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.DoiTuong), typeof(string)).Caption = "Đối tượng";
            // The salary coefficient and allowance columns are float typed, so pasted text that is
            // not a number is rejected by the table and reaches CellDataError.
            dt.Columns.Add(_map_hsld.NameProperty(p => p.HSL), typeof(float)).Caption = "HSL";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PC1), typeof(float)).Caption = "PCCV";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PC2), typeof(float)).Caption = "PC TNVK";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PC3), typeof(float)).Caption = "PC TNN";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PC4), typeof(float)).Caption = "PC KV";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PC5), typeof(float)).Caption = "PC Khác";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.ML), typeof(float)).Caption = "Mức lương";
            dt.Columns.Add(_map_hsld.NameProperty(p => p.PCBoSung), typeof(float)).Caption = "PC NLQ";
            return dt;
        }

        /// <summary>
        /// Runs when the grid is bound. It gives the province, district, commune, gender,
        /// ethnicity, nationality, job-title and hospital columns their full lookup lists. Those
        /// lists are then narrowed per row by LoadValueListToRow. The handler also formats the
        /// money and coefficient columns, enables multi-cell copy and paste, and colors cells that
        /// have data errors.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            band.Columns[_map_hsld.NameProperty(p => p.Tinh_HK)].ValueList = CaseClass.VlstTinhsAll();
            band.Columns[_map_hsld.NameProperty(p => p.Huyen_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
            band.Columns[_map_hsld.NameProperty(p => p.Xa_HK)].ValueList = CaseClass.Vlstdm_huyenAlls();
            FormatProcess.CreateComboGioiTinh(band.Columns[_map_hsld.NameProperty(p => p.GioiTinh)], 1);
            band.Columns[_map_hsld.NameProperty(p => p.DanToc)].ValueList = CaseClass.VlstDantocAlls();
            band.Columns[_map_hsld.NameProperty(p => p.QuocTich)].ValueList = CaseClass.VlstQuocgiaAlls();
            band.Columns[_map_hsld.NameProperty(p => p.MaCV)].ValueList = CaseClass.VlstChucVuAlls();
            band.Columns[_map_hsld.NameProperty(p => p.Huyen_LH)].ValueList = CaseClass.Vlstdm_huyenAlls();
            band.Columns[_map_hsld.NameProperty(p => p.Tinh_LH)].ValueList = CaseClass.VlstTinhsAll();
            band.Columns[_map_hsld.NameProperty(p => p.Xa_LH)].ValueList = CaseClass.Vlstdm_huyenAlls();
            band.Columns[_map_hsld.NameProperty(p => p.MaTinhKCB)].ValueList = CaseClass.VlstTinhsAll();
            band.Columns[_map_hsld.NameProperty(p => p.MaBVKCB)].ValueList = CaseClass.Vlstdm_benhvienAlls();

            //Hệ số lương
            band.Columns[_map_hsld.NameProperty(p => p.ML)].FormatTienThapPhan();
            // The salary coefficient is shown with the precision given by FormatTienHeSo(2, 4),
            // unlike the other money columns, which use FormatTienThapPhan.
            band.Columns[_map_hsld.NameProperty(p => p.HSL)].FormatTienHeSo(2, 4);

            // Định dạng tiền lương
            band.Columns[_map_hsld.NameProperty(p => p.PC1)].FormatTienThapPhan();
            band.Columns[_map_hsld.NameProperty(p => p.PC2)].FormatTienThapPhan();

            band.Columns[_map_hsld.NameProperty(p => p.PC3)].FormatTienThapPhan();
            band.Columns[_map_hsld.NameProperty(p => p.PC4)].FormatTienThapPhan();
            band.Columns[_map_hsld.NameProperty(p => p.PC5)].FormatTienThapPhan();

            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.UseFixedHeaders = true;

            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            //thiet lập tính năng copy nhiều cell vào lưới
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            // Only columns whose data type is DateTime get the day/month/year display format and
            // input mask.
            foreach (var item in ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Select(column => new { column, type = column.DataType }).Where(a => a.type == typeof(DateTime)).Select(a => a.column))
            {
                item.Format = "dd/MM/yyyy";
                item.MaskInput = "{LOC}dd/mm/yyyy";
                item.CellAppearance.TextHAlign = HAlign.Center;
                item.CellAppearance.TextVAlign = VAlign.Middle;
                item.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                item.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            }

            //dữ liệu lỗi
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;
            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // Delete key mappings are removed from the grid, so pressing Delete does not trigger
            // the grid's built-in Delete actions.
            var removeMappings = ugDanhSach.KeyActionMappings.Cast<GridKeyActionMapping>().Where(mapping => mapping.KeyCode == Keys.Delete).ToList();
            foreach (var removeMapping in removeMappings)
                ugDanhSach.KeyActionMappings.Remove(removeMapping);

            // Every column is set to Activation.Disabled.
            foreach (var column in band.Columns)
            {
                column.CellActivation = Activation.Disabled;
            }

            // Rows that are already bound get their per-row lists right away, without waiting for
            // the first edit.
            foreach (var item in ugDanhSach.Rows)
            {
                LoadValueListToRow(item);
            }
            band.Override.CellClickAction = CellClickAction.Edit;
        }

        /// <summary>
        /// Loads the given records into the grid. Each record fills one row. Only the first N
        /// properties are read, where N is the table's column count, and each value lands in the
        /// column at the same position. A bound DataTable replaces whatever the grid showed before.
        /// If reading any record fails, the exception is shown and the grid keeps its old data
        /// source.
        /// </summary>
        public void Import(List<hoso_laodongVN> ds)
        {
            try
            {
                var dt = GetTable();
                // One value per grid column: the leading properties of hoso_laodongVN, in order.
                var props = TypeDescriptor.GetProperties(typeof(hoso_laodongVN));
                var values = new object[dt.Columns.Count];
                foreach (var item in ds)
                {
                    for (var i = 0; i < values.Length; i++)
                    {
                        values[i] = props[i].GetValue(item);
                        // A two-character value starting with a plus sign loses the sign. For
                        // example, "+1" becomes "1", while "+12" is three characters and is kept
                        // as it is.
                        if (values[i] != null && values[i].ToString().Count() == 2 && values[i].ToString().StartsWith("+"))
                        {
                            values[i] = values[i].ToString().Replace("+", "");
                        }
                    }
                    dt.Rows.Add(values);
                }
                // Assigning the data source raises InitializeLayout, which sets up the columns on
                // the new table.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void SetObjectProperty(ns_hosonhansu ns, string propertyName, object value)
        {
            PropertyInfo propInfo = ns.GetType().GetProperty(propertyName);
            if (propInfo == null) return;

            Type convertedType = Type.GetType(propInfo.PropertyType.FullName);
            if (propertyName == map.NameProperty(p => p.Ho))
            {
                if (value != null && !string.IsNullOrEmpty((value).ToString().Trim()))
                {
                    ns.Ho = value.ToString();
                }
            }
            if (propertyName == map.NameProperty(p => p.Ten))
            {
                if (value != null && !string.IsNullOrEmpty((value).ToString().Trim()))
                {
                    if (ConvertProcess.StrNotNullOrEmpty(ns.Ho))
                    {
                        ns.Ten = value.ToString();
                    }
                    else
                    {
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@" ");
                        string[] arrHovaTen = regex.Split((value).ToString().Trim());
                        ns.Ho = arrHovaTen[0].Trim();
                        ns.Ten = arrHovaTen[1].Trim() + @" " + arrHovaTen[2].Trim();
                    }

                }
            }
            else if (value is DateTime)
            {
                propInfo.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            }
            else if (value == DBNull.Value)
            {
                propInfo.SetValue(ns, null, null);
            }
            else if (convertedType == typeof(int?) && value is int)
            {
                propInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            }
            else if (convertedType == typeof(int?) && value is string)
            {
                try
                {
                    propInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    propInfo.SetValue(ns, Convert.ChangeType(value, convertedType), null);
                }
                catch
                {

                }
            }
        }

        private void SetObjectProperty(ns_hosonhansu_Luong luong, string propertyName, object value)
        {
            PropertyInfo propInfo = luong.GetType().GetProperty(propertyName);
            if (propInfo == null) return;

            Type convertedType = Type.GetType(propInfo.PropertyType.FullName);

            if (value is DateTime)
            {
                propInfo.SetValue(luong, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            }
            else if (value == DBNull.Value)
            {
                propInfo.SetValue(luong, null, null);
            }
            else if (convertedType == typeof(int?) && value is int)
            {
                propInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
            }
            else if (convertedType == typeof(int?) && value is string)
            {
                try
                {
                    propInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    propInfo.SetValue(luong, Convert.ChangeType(value, convertedType), null);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Saves the grid. Rows become employees, salary records and contracts. New job titles are
        /// added to the title table. All employees are written in one call, then contracts and
        /// salaries are linked to them. Finally, department names taken from the address text
        /// become child departments of PhongBanId, and the matching staff are moved into them. An
        /// exception in any step is shown, and whatever was saved before it stays saved.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            if (_validateHighlight.UltraGridError(ugDanhSach, InputValidate) == false)
            {
                var list = new List<ns_hosonhansu>();
                var listLuong = new List<ns_hosonhansu_Luong>();
                var listHopDong = new List<ns_hosonhansu_HDLD>();
                var listGiaDinh = new List<ns_hosonhansu_GiaDinh>();
                // Existing job titles, used to decide whether a row's title is new.
                var listChucVuCo = _ns_chucvuService.Get_All();
                var listHDLD = new List<ns_hosonhansu_HDLD>();

                try
                {
                    ShowThreadLoading();
                    var dt = (DataTable)ugDanhSach.DataSource;
                    var tenChucVu = new ns_chucvu();
                    foreach (DataRow dr in dt.Rows)
                    {
                        var isDuyet = false;
                        // A row counts as known when its title matches an existing title's Ten
                        // exactly or is empty; only other rows insert a new title.
                        foreach (var item in listChucVuCo)
                        {
                            if (dr[5].ToString().Equals(item.Ten) || dr[5].ToString().Equals(""))
                            {
                                isDuyet = true;
                                break;
                            }
                        }

                        if (!isDuyet)
                        {
                            tenChucVu.Ten = dr[5].ToString();
                            listChucVuCo.Add(tenChucVu);
                            //Insert tên chức vụ mới
                            _ns_chucvuService.Add_chucvu(tenChucVu);
                        }


                        var hopdong = new ns_hosonhansu_HDLD();

                        var hsns = new ns_hosonhansu();
                        var luong = new ns_hosonhansu_Luong();


                        if (dr[1] != null)
                        {
                            hsns.SoSoBHXH = dr[1].ToString();
                        }
                        if (dr[2] != null)
                        {
                            hsns.SoTheBHYT = dr[2].ToString();
                        }
                        if (dr[3] != null)
                        {
                            hsns.Ho = dr[3].ToString();
                        }
                        if (dr[4] != null)
                        {
                            hsns.Ten = dr[4].ToString();
                        }
                        // Full name is family name, a space, then given name; for family "A" and
                        // given "B" the result is "A B".
                        hsns.HovaTen = hsns.Ho + @" " + hsns.Ten;
                        if (dr[6] != null)
                            hsns.NgaySinh = dr[6].ToString().ConvertDateToStringFix2();
                        if (dr[7] != null && !String.IsNullOrEmpty(dr[7].ToString()))
                        {
                            // An empty cell leaves GioiTinh unset. Convert.ToInt32 still throws on
                            // non-numeric text, and that aborts the save for every row.
                            hsns.GioiTinh = Convert.ToInt32(dr[7]);
                        }
                        if (dr[8] != null)
                        {
                            hsns.CMT = dr[8].ToString();
                        }
                        if (dr[9] != null && !String.IsNullOrEmpty(dr[9].ToString()))
                        {
                            hsns.NgayCap = dr[9].ToString().ConvertDateToStringFix2();
                        }
                        if (dr[10] != null)
                        {
                            hsns.DiaChi = dr[10].ToString();
                            string StrReturn = "";
                            // The department name is the text after the "Phòng Ban: " marker,
                            // trimmed. For example, "X, Phòng Ban: Sales " gives "Sales". Text
                            // without the marker gives an empty name.
                            if (hsns.DiaChi.Contains(@"Phòng Ban: "))
                            {
                                int locate = hsns.DiaChi.IndexOf(@"Phòng Ban: ");
                                StrReturn = hsns.DiaChi.Substring(locate + @"Phòng Ban: ".Length);
                            }
                            hsns.TenPhongBan = StrReturn.Trim();
                        }
                        if (dr[11] != null)
                        {
                            hsns.DoiTuong = dr[11].ToString();
                        }

                        // With no treatment province in the row, the company's city is used, but
                        // only when it equals one of the two city names tested below; any other
                        // city leaves the field unset.
                        if (dr[12] != null && !String.IsNullOrEmpty(dr[12].ToString()))
                        {
                            hsns.TinhThanhNoiKCB = dr[12].ToString();
                        }
                        else
                        {
                            if (DangNhap.ThongTinCongTy.ThanhPhoId.Equals("Hà Nội"))
                            {
                                hsns.TinhThanhNoiKCB = "Hà Nội";
                            }
                            else if (DangNhap.ThongTinCongTy.ThanhPhoId.Equals("Thành phố Hồ Chí Minh"))
                            {
                                hsns.TinhThanhNoiKCB = "Thành phố Hồ Chí Minh";
                            }
                        }

                        if (dr[13] != null)
                        {
                            hsns.NoiKhamChuaBenh = dr[13].ToString();
                        }
                        if (dr[14] != null && !String.IsNullOrEmpty(dr[14].ToString()))
                        {
                            // Ethnicity must be numeric text. Int32.Parse throws otherwise, and
                            // the whole save stops in the catch before anything is written.
                            hsns.DanToc = Int32.Parse(dr[14].ToString());
                        }

                        // Nationality is always set to this fixed value; the nationality column in
                        // the grid is not read.
                        hsns.QuocTich = "Việt Nam";
                        if (dr[16] != null)
                        {
                            hsns.NoiSinh = dr[16].ToString();
                        }
                        if (dr[17] != null)
                        {
                            hsns.HoKhau = dr[17].ToString();
                        }
                        if (dr[18] != null)
                        {
                            hsns.NoiCap = dr[18].ToString();
                        }
                        
                        if (dr[19] != null)
                        {
                            hsns.NoiCapSoBHXH = dr[19].ToString();
                        }
                        if (dr[20] != null)
                        {
                            hsns.DiaChiTinhThanh = dr[20].ToString();
                        }
                        if (dr[21] != null)
                        {
                            hsns.DiaChiQuanHuyen = dr[21].ToString();
                        }
                        if (dr[22] != null)
                        {
                            hsns.DiaChiPhuongXa = dr[22].ToString();
                        }
                        if (dr[23] != null)
                        {
                            hsns.HoKhauTinhThanh = dr[23].ToString();
                        }
                        if (dr[24] != null)
                        {
                            hsns.HoKhauQuanHuyen = dr[24].ToString();
                        }
                        if (dr[25] != null)
                        {
                            hsns.HoKhauPhuongXa = dr[25].ToString();
                        }
                        if (dr[26] != null)
                        {
                            luong.TuyChonMucDong = (dr[26].ToString().Equals("Ngoài giờ") ? 1 : 0) > 0;
                        }
                        if (dr[27] != null)
                        {
                            luong.HSL_CB = dr[27].ToString();
                        }
                        if (dr[28] != null)
                        {
                            luong.PC_CV = dr[28].ToString();
                        }
                        
                        if (dr[29] != null)
                        {
                            luong.PC_TNVK = dr[29].ToString();
                        }
                        if (dr[30] != null)
                        {
                            luong.PC_TNN = dr[30].ToString();
                        }
                        
                        if (dr[31] != null)
                        {
                            luong.PC_KV = dr[31].ToString();
                        }
                        if (dr[32] != null)
                        {
                            luong.PC_Khac = dr[32].ToString();
                        }
                        if (dr[33] != null)
                        {
                            luong.MucLuong = dr[33].ToString();
                        }
                        if (!string.IsNullOrEmpty(dr[5].ToString()))
                        {
                            // The title was inserted earlier in this iteration when it was new, so
                            // the lookup by name finds it.
                            hsns.ChucVuNew = _ns_chucvuService.Get_ByTen(dr[5].ToString()).FirstOrDefault().Ten;
                        }

                        // The title list is reloaded after every row, so a title inserted for one
                        // row counts as known for later rows.
                        listChucVuCo = _ns_chucvuService.Get_All();

                        hsns.PhongBanId = PhongBanId;
                        hsns.CongTyId = DangNhap.ThongTinCongTy.ID;

                        //Gán Mã Phòng Ban
                        var pbancha = _Ins_phongbanService.Get_ByID(hsns.PhongBanId);
                        if (pbancha != null && pbancha.Count > 0)
                        {
                            foreach (var item in pbancha)
                            {
                                hsns.MaPhongBan = item.Ma;
                            }
                        }


                        luong.PhongBan = PhongBanId.ToString();

                        list.Add(hsns);

                        luong.TuyChonMucDong = !string.IsNullOrEmpty(luong.HSL_CB) && (Convert.ToDouble(luong.HSL_CB) > 0);

                        listLuong.Add(luong);
                        listHopDong.Add(hopdong);

                    }


                    // Employees are saved first, because the linking loop below reads their ID and
                    // Ma after this call.
                    _ns_hosonhansuSrv.Add(list);

                    listResult = new List<ns_hosonhansu>();
                    listResult.AddRange(list);

                    // Salaries and contracts are paired with employees by list position, which
                    // holds because each loop pass adds one item to each of the three lists.
                    for (int i = 0; i < list.Count; i++)
                    {
                        listLuong[i].MaNhanVien = list[i].ID;
                        listHopDong[i].MaNhanVien = list[i].ID;
                        listLuong[i].Ma_Luong = list[i].Ma;
                        listHopDong[i].Ma_HDLD = list[i].Ma;
                        listHopDong[i].PhongBan = list[i].PhongBanId.ToString();
                    }

                    _ns_hdldService.Add(listHopDong);
                    _ns_luongService.Add(listLuong);

                    // Thêm phòng ban
                    List<ns_phongban> pba = new List<ns_phongban>();

                    // This check runs only after employees, contracts and salaries are already
                    // saved. Returning here skips the sub-department step and closes the form.
                    var pbchaInfo = _Ins_phongbanService.Get_ByID(PhongBanId);
                    if (pbchaInfo == null || pbchaInfo.Count == 0)
                    {
                        ZMessageNotify.OkError("Vui lòng chọn phòng ban cha để chuyển phòng ban", "Lỗi");
                        Close();
                        return;
                    }

                    // The parent department is the first entry returned for PhongBanId.
                    ns_phongban pbcha = pbchaInfo.FirstOrDefault();

                    if (pbcha == null)
                    {
                        ZMessageNotify.OkError("Vui lòng chọn phòng ban cha để chuyển phòng ban", "Lỗi");
                        Close();
                        return;
                    }
                    // Existing child departments of the parent; their names decide which
                    // department names still need to be created.
                    var pbList = _Ins_phongbanService.Get_ByDVTrucThuoc(PhongBanId);

                    // Employees currently listed under the parent's code; their TenPhongBan values
                    // are the candidate child department names.
                    var hsnsInPhongBanCha = _ns_hosonhansuSrv.GetList(pbcha.Ma);

                    if (hsnsInPhongBanCha == null || hsnsInPhongBanCha.Count == 0)
                    {
                        ZMessageNotify.OkError("Phòng ban cha không có thông tin nhân viên", "Lỗi");
                        Close();
                        return;
                    }

                    // Distinct non-null department names; empty or blank names are dropped later,
                    // before departments are created.
                    var list_temp = hsnsInPhongBanCha.Where(x => x.TenPhongBan != null).Select(c => c.TenPhongBan).Distinct().ToList();

                    if (list_temp != null && list_temp.Count > 0)
                    {
                        List<string> pbTen;
                        // Only names with no existing child are created, compared against trimmed
                        // child names. For example, names {"A", "B"} and an existing child "A "
                        // give {"B"}.
                        if (pbList != null && pbList.Count > 0)
                        {
                            var pbTenExist = pbList.Where(c => c.Ten != null).Select(p => p.Ten.Trim()).ToList();
                            if (pbTenExist != null && pbTenExist.Count > 0)
                            {
                                pbTen = list_temp.Except(pbTenExist).ToList();
                            }
                            else
                            {
                                pbTen = list_temp;
                            }
                        }
                        else
                        {
                            pbTen = list_temp;
                        }

                        foreach (var item in pbTen)
                        {
                            if (!ConvertProcess.StrIsNullOrEmpty(item) && item.Trim().Length > 0)
                            {
                                // Each new department belongs to the current company and hangs
                                // under PhongBanId.
                                pba.Add(new ns_phongban
                                {
                                    Ten = item,
                                    CongTyId = DangNhap.ThongTinCongTy.ID,
                                    ChaId = PhongBanId
                                });
                            }
                        }
                        if (pba.Count > 0)
                        {
                            _Ins_phongbanService.Add(pba);
                        }
                    }

                    // Children are read again so that departments created just above are included
                    // when staff are moved.
                    pbList = _Ins_phongbanService.Get_ByDVTrucThuoc(PhongBanId);
                    if (list_temp != null && list_temp.Count > 0)
                    {
                        if (pbList != null && pbList.Count > 0)
                        {
                            foreach (var pb in pbList)
                            {
                                // Moves the parent's employees whose department name equals this
                                // child's name into the child, by employee code.
                                List<string> listhsns = hsnsInPhongBanCha.Where(x => x.TenPhongBan == pb.Ten && x.MaPhongBan == pbcha.Ma).Select(c => c.Ma).ToList();
                                if (listhsns != null && listhsns.Count > 0)
                                    _ns_hosonhansuSrv.ChuyenPhongBan(pb.Ma, listhsns, pb.Ten);
                            }
                        }
                        else
                        {
                            // Names were found but the parent still has no children, so no one can
                            // be moved; the form closes after the message.
                            ZMessageNotify.OkError("Chưa tạo phòng ban con. Vui lòng thử lại", "Lỗi");
                            Close();
                            return;
                        }
                    }


                    // The staff are saved by now, so the form closes here as after each error
                    // above. An exception goes to the catch and leaves the form open.
                    Close();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
                finally
                {
                    // Runs on every exit from the try, including each early return, so the loading
                    // indicator always closes.
                    CloseThreadLoading();
                }
            }
            else
            {
                MessageBox.Show("Dữ liệu không hợp lệ!");
            }
        }


        /// <summary>
        /// Lets the user pick an Excel file and stores its path in FileName; cancelling the dialog
        /// leaves FileName unchanged.
        /// </summary>
        private void btnChoosen_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Title = "Mở file excel",
                Filter = @"File excel |*.xls;*.xlsx;"
            };
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileName = ofd.FileName;
            }
        }

        private void ultraLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes designer components when called with disposing true, then lets the base form
        /// release the rest.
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
        /// Designer layout: a 96-pixel top panel holds the title and the Save button, and the grid
        /// fills the rest. The grid is added to panel4 before the top panel, so the top panel docks
        /// first. The file-select button starts hidden and disabled, so it cannot be clicked until
        /// other code shows and enables it.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImport_BHXHHN));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btSelectFile = new Infragistics.Win.Misc.UltraButton();
            this.btSave = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(972, 559);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(972, 559);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 96);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(972, 463);
            this.ugDanhSach.TabIndex = 37;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSelectFile);
            this.ultraPanel2.ClientArea.Controls.Add(this.btSave);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(972, 96);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(398, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(292, 24);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "DANH SÁCH LAO ĐỘNG";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
            // 
            // btSelectFile
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance1;
            this.btSelectFile.Enabled = false;
            this.btSelectFile.Location = new System.Drawing.Point(111, 6);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(100, 29);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file";
            this.btSelectFile.Visible = false;
            this.btSelectFile.Click += new System.EventHandler(this.btnChoosen_Click);
            // 
            // btSave
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btSave.Appearance = appearance2;
            this.btSave.Location = new System.Drawing.Point(5, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(100, 29);
            this.btSave.TabIndex = 0;
            this.btSave.Text = "Lưu";
            this.btSave.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 559);
            this.panel2.TabIndex = 41;
            // 
            // FrmImport_BHXHHN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 564);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImport_BHXHHN";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập dữ liệu lao động";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
