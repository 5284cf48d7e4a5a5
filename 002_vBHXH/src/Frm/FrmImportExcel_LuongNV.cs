/*
 * Loads employee salary rows from an .xls file into an editable grid, checks them, and saves them
 * as salary records along with one contract record per employee. The constructor resolves the
 * services and binds the empty table from GetTable, which also sets the grid layout through
 * ugDanhSach_InitializeLayout. Choosing a file stores its path in FileName and calls Import, which
 * puts the rows read from Excel in place of the grid's table. Saving runs ValidateData, requires
 * the file's department to match MaPhongBan, asks for confirmation, then adds both lists through
 * the services and closes with success set. F5 and F6 trigger the same two buttons.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using vBHXH.FrmHeThong;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmImportExcel_LuongNV : FGiaoDienMau
    {
        /// <summary>
        /// Turns HoSoNhanSu_Luong property expressions into name strings. GetTable, the layout
        /// handler, ValidateData and btSave_Click all use these names, so a column is always found
        /// by the same name.
        /// </summary>
        private PropertyDefault<HoSoNhanSu_Luong> map = new PropertyDefault<HoSoNhanSu_Luong>();
        private PropertyDefault<ns_hosonhansu_Luong> map_luong = new PropertyDefault<ns_hosonhansu_Luong>();
        private PropertyDefault<ns_hosonhansu_HDLD> map_HDLD = new PropertyDefault<ns_hosonhansu_HDLD>();
        private PropertyDefault<ns_phongban> map_PhongBan = new PropertyDefault<ns_phongban>();

        /// <summary>
        /// Resolved from the IoC container in the constructor. The phòng ban service checks the
        /// department, and the lương and HDLD services read and add records during save.
        /// </summary>
        private readonly Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;
        private readonly Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _ns_phongbanSrv;

        private readonly ValidateHighlight _validateHighlight;

        public IDictionary<string, InputType> InputValidate { get; set; }

        public string FileName { get; set; }

        public bool ImportFromSMS { get; set; }
        /// <summary>
        /// Set by the caller before the form is shown. btSave_Click saves only when the department
        /// found for the first row's code has this Ma, and fills TenPhongBan from that lookup.
        /// </summary>
        public string MaPhongBan { get; set; }
        public string TenPhongBan { get; set; }

        public string MaNhanVien_QLLD { get; set; }

        /// <summary>
        /// Becomes true only after both Add calls in btSave_Click return, just before Close. It
        /// stays false if the user cancels, a check fails or an exception occurs.
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// The layout handler is attached before DataSource is assigned, so the empty table bound
        /// here already gets the hidden columns, fixed headers and date formats. The empty table
        /// also lets the grid show headers before any file is imported.
        /// </summary>
        public FrmImportExcel_LuongNV()
        {
            InitializeComponent();

            _ns_hosonhansu_LuongSrv = IoC.Resolve<Ins_hosonhansu_LuongService>();
            _ns_hosonhansu_HDLDSrv = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _ns_phongbanSrv = IoC.Resolve<Ins_phongbanService>();

            ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            _validateHighlight = new ValidateHighlight();
            this.InputValidate = new Dictionary<string, InputType>();

            ugDanhSach.DataSource = this.GetTable();
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Runs each time a new table is bound, both the empty one from the constructor and the
            // table Import reads. Column lookups by name throw if the bound table lacks one of
            // these columns.
            UltraGridBand band = e.Layout.Bands[0];
            band.Columns[map.NameProperty(m => m.MaPhongBan)].Hidden = true;
            band.Columns[map.NameProperty(m => m.Ma)].Hidden = true;

            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

            band.Columns["Stt"].CellActivation = Activation.Disabled;
            band.Columns["Stt"].CellAppearance.BackColor = Color.LightCyan;
            // Width, MinWidth and MaxWidth are all 1, so the auto-incremented Stt column is pinned
            // to a one-pixel strip. The row selector's visible-index number takes its place on
            // screen.
            band.Columns["Stt"].Width = 1;
            band.Columns["Stt"].MinWidth = 1;
            band.Columns["Stt"].MaxWidth = 1;
            band.Columns["Stt"].RowLayoutColumnInfo.Column.CellAppearance.TextHAlign = HAlign.Center;

            band.Columns[map.NameProperty(m => m.Ten)].CellActivation = Activation.Disabled;
            band.Columns[map.NameProperty(m => m.SoSoBHXH)].CellActivation = Activation.Disabled;
            band.Columns[map.NameProperty(m => m.MaSoBHXH)].CellActivation = Activation.Disabled;
            band.Columns[map.NameProperty(m => m.NgaySinh)].CellActivation = Activation.Disabled;
            band.Columns[map.NameProperty(m => m.GioiTinh)].CellActivation = Activation.Disabled;
            band.Columns[map.NameProperty(m => m.ChucVuNew)].CellActivation = Activation.Disabled;
            band.Columns["TenPhongBan"].CellActivation = Activation.Disabled;

            // Fixed headers keep Stt, name and the two BHXH identifiers on the left while the
            // salary columns scroll horizontally.
            e.Layout.UseFixedHeaders = true;
            band.Columns["Stt"].Header.Fixed = true;
            band.Columns[map.NameProperty(m => m.Ten)].Header.Fixed = true;
            band.Columns[map.NameProperty(m => m.SoSoBHXH)].Header.Fixed = true;
            band.Columns[map.NameProperty(m => m.MaSoBHXH)].Header.Fixed = true;

            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // multirow
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;

            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            // Picks only columns whose DataType is DateTime. In the GetTable layout that is
            // NgaySinh, which then shows and takes input as day/month/year with the separators
            // kept in both display and data.
            foreach (UltraGridColumn col in ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Select(column => new { column, type = column.DataType }).Where(a => a.type == typeof(DateTime)).Select(a => a.column))
            {
                col.Format = "dd/MM/yyyy";
                col.MaskInput = "dd/mm/yyyy";
                col.CellAppearance.TextHAlign = HAlign.Center;
                col.CellAppearance.TextVAlign = VAlign.Middle;
                col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                col.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            }

            // error
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            // With RowsAndCells, the RowError and SetColumnError values that ValidateData writes
            // on DataRows show up in the grid: red text in the bad cells and a red row selector.
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;



            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            // disable deleting
            List<GridKeyActionMapping> deleteCommandKeyActionMaps =
              (from GridKeyActionMapping mapping in ugDanhSach.KeyActionMappings
               where mapping.KeyCode == Keys.Delete
               select mapping).ToList();

            // Removes every key mapping bound to the Delete key, so pressing Delete triggers none
            // of the grid's built-in actions on rows or cells.
            foreach (GridKeyActionMapping actionMapping in deleteCommandKeyActionMaps)
                ugDanhSach.KeyActionMappings.Remove(actionMapping);
            foreach (var column in band.Columns)
            {
                column.CellActivation = Activation.AllowEdit;
            }
            band.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;

        }

        /// <summary>
        /// Import can throw, for example when the file is open elsewhere, and those exceptions land
        /// in the catch blocks below rather than propagating.
        /// </summary>
        private void btSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialogFile = new OpenFileDialog()
                {
                    Title = @"Chọn file",
                    FileName = @"",
                    Filter = @"Excel Files|*.xls;",
                    RestoreDirectory = true,
                    Multiselect = false,
                    ValidateNames = true,
                    CheckFileExists = true,
                    CheckPathExists = true
                };

                if (dialogFile.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // FileName keeps the full path of the chosen file. Import passes this value
                // to ExcelProcess.
                this.FileName = dialogFile.FileName;
                // The extension check is an ordinal, case-insensitive comparison, so a file ending
                // in ".XLS" is accepted.
                if (!File.Exists(dialogFile.FileName) || !".xls".Equals(Path.GetExtension(dialogFile.FileName), StringComparison.OrdinalIgnoreCase))
                {
                    new FMessage(new Error(), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok();
                    return;
                }

                Import();
            }
            catch (IOException ex)
            {
                // Matches the English text of the system message for a locked file to show the
                // file-in-use alert key. Any other IOException gets the generic display.
                if (ex.Message.Contains("because it is being used by another process"))
                {
                    FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
                }
                else
                {
                    FormatProcess.ShowException(ex);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            var _showThreadLoading = false;
            try
            {
                // ValidateData returns true when at least one row has an error, so true means
                // stop. The errors are left on the rows for the grid to highlight.
                if (ValidateData((DataTable)ugDanhSach.DataSource))
                {
                    MessageBox.Show(this, MainResource.msgDataError, MainResource.textCaption);
                    return;
                }

                var dataSource = (DataTable)ugDanhSach.DataSource;
                // An empty table does nothing and shows no message.
                if (dataSource.Rows.Count > 0)
                {
                    var row = dataSource.Rows[0];
                    // Only the first row's department code is looked up and compared with
                    // MaPhongBan. The other rows' codes are compared with it in the loop.
                    var _maphongban = row[map.NameProperty(m => m.MaPhongBan)].ToString();
                    var phongban_list = _ns_phongbanSrv.Get_ByMaPhongBan(_maphongban);
                    if (phongban_list != null && phongban_list.Count > 0)
                    {
                        var phongban = phongban_list.FirstOrDefault();
                        // The list from Get_ByMaPhongBan may hold several departments, and only
                        // its first entry is compared. A null or empty list, or a mismatch, gives
                        // the same incorrect-department error below.
                        if (phongban.Ma == MaPhongBan)
                        {
                            TenPhongBan = phongban.Ten;

                            DialogResult result = MessageBox.Show(this,
                                String.Format(@"Danh sách sẽ được nhập vào Phòng ban " + "{0}" + ". Bạn có chắc chắn chứ?", TenPhongBan),
                                MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.OK)
                            {

                                // The loading indicator appears only for more than 10 rows. The
                                // flag lets the outer finally close it only when it was shown,
                                // including on the early return inside the loop.
                                if (dataSource.Rows.Count > 10)
                                {
                                    ShowThreadLoading();
                                    _showThreadLoading = true;
                                }

                                var addList_Luong = new List<ns_hosonhansu_Luong>();
                                var addList_HDLD = new List<ns_hosonhansu_HDLD>();
                                try
                                {

                                    foreach (DataRow item in dataSource.Rows)
                                    {
                                        var _detail_Luong = new ns_hosonhansu_Luong();
                                        var _detail_HDLD = new ns_hosonhansu_HDLD();
                                        // Ma_Luong takes the employee code from the hidden Ma
                                        // column. It is also the key used below to look up
                                        // existing contract records.
                                        _detail_Luong.Ma_Luong = item[map.NameProperty(m => m.Ma)].ToString();
                                        _maphongban = item[map.NameProperty(m => m.MaPhongBan)].ToString();
                                        if (_maphongban != row[map.NameProperty(m => m.MaPhongBan)].ToString())
                                        {
                                            // Returning here skips both Add calls, so no row of
                                            // the batch is saved, and the outer finally still
                                            // closes the loading indicator.
                                            ZMessageNotify.OkError(AlertResource.Error_IncorrectRoomData, "Lỗi");
                                            return;
                                        }
                                        // Starts at position 8, which is MaPhongBan in the
                                        // GetTable layout, and hands each later cell to
                                        // SetObject_LuongProperty by column name. Columns with no
                                        // matching property on ns_hosonhansu_Luong are skipped
                                        // there.
                                        for (int i = 8; i < item.ItemArray.Length; i++)
                                        {
                                            SetObject_LuongProperty(_detail_Luong, dataSource.Columns[i].ColumnName, item[i]);
                                        }

                                        _detail_Luong.TuyChonMucDong = !string.IsNullOrEmpty(_detail_Luong.HSL_CB) && Convert.ToDouble(_detail_Luong.HSL_CB) > 0;
                                        // When the employee already has contract records, the last
                                        // one in the returned list goes into the HDLD list.
                                        // Otherwise a new record keyed by the employee code is
                                        // created. Either way the salary record is queued
                                        // alongside it.
                                        var list_hdld = _ns_hosonhansu_HDLDSrv.Get_ByMaNhanVien(_detail_Luong.Ma_Luong);
                                        if (list_hdld != null && list_hdld.Count > 0)
                                        {
                                            var _hdload_detail = list_hdld.LastOrDefault();
                                            if (_hdload_detail != null)
                                            {
                                                addList_HDLD.Add(_hdload_detail);
                                                addList_Luong.Add(_detail_Luong);
                                            }
                                        }
                                        else
                                        {
                                            var ns_hdld = new ns_hosonhansu_HDLD();
                                            ns_hdld.Ma_HDLD = _detail_Luong.Ma_Luong;
                                            if (ns_hdld != null)
                                            {
                                                addList_HDLD.Add(ns_hdld);
                                                addList_Luong.Add(_detail_Luong);
                                            }
                                        }
                                    }

                                    // Both lists are built in full before either Add call, so an
                                    // error while reading rows saves nothing. Salary records are
                                    // added before contract records.
                                    _ns_hosonhansu_LuongSrv.Add(addList_Luong);
                                    _ns_hosonhansu_HDLDSrv.Add(addList_HDLD);

                                    success = true;
                                    Close();
                                }

                                catch (Exception ex)
                                {
                                    FormatProcess.ShowException(ex);
                                }
                            }
                        }
                        else
                        {
                            ZMessageNotify.OkError(AlertResource.Error_IncorrectRoomData, "Lỗi");
                        }
                    }
                    else
                    {
                        ZMessageNotify.OkError(AlertResource.Error_IncorrectRoomData, "Lỗi");
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            finally
            {
                if (_showThreadLoading) CloseThreadLoading();
            }

            return;
        }

        public DataTable GetTable()
        {
            // Column order matters: btSave_Click reads from position 8 on, and ValidateData checks
            // from the MucLuong column to the end. Every salary field is a string column, so the
            // Excel text reaches validation unchanged.
            DataTable table = new DataTable();

            table.Columns.Add("Stt", typeof(int)).Caption = "Stt";
            // AutoIncrement numbers new rows with the default seed and step, 0, 1, 2 and so on.
            table.Columns["Stt"].AutoIncrement = true;
            table.Columns.Add(map.NameProperty(m => m.Ma), typeof(string)).Caption = "Mã";
            table.Columns.Add(map.NameProperty(m => m.Ten), typeof(string)).Caption = "Họ và tên";
            table.Columns.Add(map.NameProperty(m => m.SoSoBHXH), typeof(string)).Caption = "Số sổ BHXH";

            table.Columns.Add(map.NameProperty(m => m.MaSoBHXH), typeof(string)).Caption = "Mã số BHXH";
            table.Columns.Add(map.NameProperty(m => m.NgaySinh), typeof(DateTime)).Caption = "Ngày sinh";
            table.Columns.Add(map.NameProperty(m => m.GioiTinh), typeof(string)).Caption = "Giới tính";
            table.Columns.Add(map.NameProperty(m => m.ChucVuNew), typeof(string)).Caption = "Chức vụ";
            table.Columns.Add(map.NameProperty(m => m.MaPhongBan), typeof(string)).Caption = "Mã phòng ban";

            table.Columns.Add(map.NameProperty(m => m.TenPhongBan), typeof(string)).Caption = "Tên phòng ban";
            table.Columns.Add(map.NameProperty(m => m.MucLuong), typeof(string)).Caption = "Mức lương";
            table.Columns.Add(map.NameProperty(m => m.HSL_CB), typeof(string)).Caption = "HSL_CB";
            table.Columns.Add(map.NameProperty(m => m.PC_CV), typeof(string)).Caption = "PC_CV";
            table.Columns.Add(map.NameProperty(m => m.PC_TNVK), typeof(string)).Caption = "PC_TNVK";

            table.Columns.Add(map.NameProperty(m => m.PC_TNN), typeof(string)).Caption = "PC_TNN";
            table.Columns.Add(map.NameProperty(m => m.PC_Luong), typeof(string)).Caption = "PC_Luong";
            table.Columns.Add(map.NameProperty(m => m.PC_KV), typeof(string)).Caption = "PC_KV";
            table.Columns.Add(map.NameProperty(m => m.PC_Khac), typeof(string)).Caption = "PC_Khac";
            table.Columns.Add(map.NameProperty(m => m.CacKhoanBoSung), typeof(string)).Caption = "Khoản bổ sung";

            return table;
        }

        public bool Import()
        {

            try
            {
                // A fresh GetTable is built only to pass its Columns as the expected layout. The
                // reader also gets the Stt name in its array, along with the error list it fills.
                var dt = this.GetTable();

                var excel = new ExcelProcess(FileName, "1");

                DataTable dtTemp = null;
                List<KeyValuePair<int, int>> LstLoi = new List<KeyValuePair<int, int>>();
                dtTemp = excel.read_file_hsnv_xls(dt.Columns, 2, LstLoi, new string[] { "Stt" });

                if (LstLoi.Count > 0)
                {
                    var attention = new System.Text.StringBuilder();
                    attention.Append(@"<br/><text style=""margin-left: 10px"">Dữ liệu không đúng định dạng. Vui lòng kiểm tra lại.</text><br/>");
                    foreach (var i in LstLoi)
                    {
                        // Each error pair is shown as Key + 1 with Value cast to CellExcel. An
                        // entry with Key 4 is listed as "dòng số: 5".
                        attention.Append(string.Format(@"<br/><text style=""margin-left: 10px"">dòng số: <b>{0}</b> - mã lỗi {1}</text>", i.Key + 1, (CellExcel)i.Value));
                    }
                    var sMsg = attention.ToString();
                    var error = new Error("", sMsg, "");
                    var fMessage = new FMessage(error, MainResource.textCaption, AlertResource.Error_InvalidDataInExcelImport);
                    fMessage.OkDetail();

                    return false;
                }
                else if (dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // The grid's table is replaced only when rows were read. A file with no rows
                    // returns false and leaves the current grid contents in place.
                    ugDanhSach.DataSource = dtTemp;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // The rethrow sends errors to btSelectFile_Click, which picks the message to show.
                throw;
            }
        }

        private void SetObject_LuongProperty(ns_hosonhansu_Luong ns, string propertyName, object value)
        {
            // Looks up a public instance property by the column name. A missing property ends the
            // call silently, so extra grid columns cause no error.
            var property = ns.GetType().GetProperty(propertyName);
            if (property == null) return;
            Type propertyType = Type.GetType(property.PropertyType.FullName);
            // A DateTime is stored as "dd/MM/yyyy" text and DBNull as null. An int? property takes
            // an int directly, or a string converted to int: "12" sets 12, while "abc" fails
            // inside the empty catch and leaves the property as it was. Every other value goes
            // through Convert.ChangeType to the property type, with failures likewise ignored.
            if (value is DateTime)
                property.SetValue(ns, (((DateTime)value).ToString("dd/MM/yyyy")), null);
            else if (value == DBNull.Value)
                property.SetValue(ns, null, null);
            else if (propertyType == typeof(int?) && value is int)
                property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (propertyType == typeof(int?) && value is string)
            {
                try { property.SetValue(ns, Convert.ChangeType(value, typeof(int)), null); }
                catch { }
            }
            else
            {
                try { property.SetValue(ns, Convert.ChangeType(value, propertyType), null); }
                catch { }
            }
        }

        private bool ValidateData(DataTable dt)
        {
            foreach (DataRow row in dt.Rows)
            {
                // Clears errors from a previous save attempt first, so a corrected cell loses its
                // highlight. HasErrors then reflects only the current pass.
                row.ClearErrors();
                // The grid column's Index marks where checking starts in the row's ItemArray. In
                // the GetTable layout that is MucLuong through CacKhoanBoSung. Blank or
                // whitespace-only cells pass, and any other value must satisfy IsNumberFormatVN.
                var startMucLuong = ugDanhSach.DisplayLayout.Bands[0].Columns[map.Name(m => m.MucLuong)].Index;
                for (var i = startMucLuong; i < row.ItemArray.Length; i++)
                {
                    if (!row.ItemArray[i].ToString().Trim().StrIsNullOrEmpty() && !row.ItemArray[i].ToString().Trim().IsNumberFormatVN())
                    {
                        row.RowError = "Lỗi định dạng";
                        row.SetColumnError(i, "Mức lương phải là số, có 2 chữ số thập phân và kiểm soát bởi dấu ','");
                    }
                }
            }
            return dt.HasErrors;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {

                // F5 and F6 click the save and file buttons, and the key then still goes to the
                // base handler. Exceptions from either click are shown before falling back to
                // base.
                switch (keyData)
                {
                    case Keys.F5:
                        btSave.PerformClick();
                        break;
                    case Keys.F6:
                        btSelectFile.PerformClick();
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }
    }
}
