/*
 * Loads employee records from an Excel sheet into an editable grid, checks them, and saves them as
 * personnel profiles with their salary and contract records. Import builds an empty typed table
 * and reads the file through ExcelProcess, using either the SMS layout for MaPhongBan or the
 * regular layout. It then binds the result to ugDanhSach, marks duplicate rows and fills each
 * row's lookup lists; the per-edit duplicate check is attached only after a load that has rows.
 * Column keys are domain property names, so the save path can copy each cell into the matching
 * property by reflection. Saving runs grid validation, the duplicate and gender checks and a
 * lookup of existing profiles, then writes positions, profiles, contracts and salary rows through
 * the IoC-resolved services; temp and the static listResult carry state within and out of a save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using qualaza;

namespace vBHXH.Frm
{
    /// <summary>
    /// The base form supplies FGiaoDienMau_Fill_Panel, which hosts the controls, and the
    /// ShowThreadLoading and CloseThreadLoading pair used around the save.
    /// </summary>
    public class FrmImportSMS_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Path of the workbook to read; btnChoosen_Click sets it from the file dialog, and because
        /// it is public it can also be set before Import is called.
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Chooses the reader in Import: true uses the SMS layout for MaPhongBan and makes four
        /// columns writable; false uses the regular layout and fills in the department of every
        /// row.
        /// </summary>
        public bool ImportFromSMS { get; set; }
        /// <summary>
        /// Department code; the SMS reader receives it as its argument, while the regular path
        /// looks it up in LstPhongBan and falls back to the department with the lowest ID when it
        /// is empty.
        /// </summary>
        public string MaPhongBan { get; set; }
        public bool ValidData { get; private set; }
        /// <summary>
        /// Static, so all instances of the form share it; each save that gets past SaveOrUpdate
        /// without throwing replaces it with the profiles just written, and it stays null until
        /// then.
        /// </summary>
        public static List<nhibernateCor.Domain.ns_hosonhansu> listResult { get; private set; }
        /// <summary>
        /// Maps a column key to its validation kind; AddValidate fills it while GetTable builds the
        /// columns, and btnLuu_Click passes it to UltraGridError.
        /// </summary>
        public IDictionary<string, InputType> InputValidate { get; set; }
        /// <summary>
        /// Checks the grid against InputValidate in btnLuu_Click; its result decides whether the
        /// save continues.
        /// </summary>
        private readonly vBHXH.Utils.ValidateHighlight _validateHighlight;
        /// <summary>
        /// Reassigned for each row and again for each saved profile, so after a save it holds the
        /// last contract object passed to Add_HDLD.
        /// </summary>
        public nhibernateCor.Domain.ns_hosonhansu_HDLD _nsHosonhansuHdld { get; set; }
        private readonly nhibernateCor.IService.Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly nhibernateCor.IService.Ins_phongbanService _Ins_phongbanService;
        private readonly nhibernateCor.IService.Ins_hosonhansu_LuongService _ns_luongService;
        private readonly nhibernateCor.IService.Ins_chucvuService _ns_chucvuService;
        private readonly nhibernateCor.IService.Ins_hosonhansu_HDLDService _ns_hdldService;
        /// <summary>
        /// Turns property lambdas into property names; those names are the table's column keys,
        /// which is what lets SetObjectProperty match cells to profile properties.
        /// </summary>
        readonly vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.ns_hosonhansu> map = new vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.ns_hosonhansu>();
        /// <summary>
        /// Same role for the salary properties, whose names become the salary columns of the table.
        /// </summary>
        readonly vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.ns_hosonhansu_Luong> map_Luong = new vBHXH.Utils.PropertyDefault<nhibernateCor.Domain.ns_hosonhansu_Luong>();
        /// <summary>
        /// During a save it pairs each profile object (key) with its salary object (value), so that
        /// after SaveOrUpdate each salary can receive its profile's ID and Ma.
        /// </summary>
        Hashtable temp = new Hashtable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btSelectFile;
        private Infragistics.Win.Misc.UltraButton btSave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        /// <summary>
        /// Khởi tạo màn hình
        /// </summary>
        public FrmImportSMS_NSHSNV()
        {
            // InitializeComponent has to run first because the handlers wired below attach to
            // ugDanhSach, which it creates.
            InitializeComponent();
            // The services come from the IoC container and serve the department list, the
            // existence checks and every write made in btnLuu_Click.
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
            _Ins_phongbanService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
            _ns_luongService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_LuongService>();
            _ns_chucvuService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
            _ns_hdldService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_HDLDService>();
            _validateHighlight = new vBHXH.Utils.ValidateHighlight();
            //Khởi tạo bộ lọc kiểm tra nhập liệu
            InputValidate = new Dictionary<string, InputType>();

            // AfterExitEditMode is not wired here; Import attaches it once a file with rows has
            // been loaded.
            this.ugDanhSach.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(ugDanhSach_AfterCellUpdate);
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
            this.ugDanhSach.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(ugDanhSach_Error);
            this.ugDanhSach.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(ugDanhSach_CellDataError);
            this.ugDanhSach.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(ugDanhSach_CellListSelect);
        }

        #region Control event

        /// <summary>
        /// Handles failures of operations that touch several cells at once, such as a paste. Every
        /// such error is canceled, and a message box appears only when the failing cell lies in the
        /// row of the last selected cell, so failures in other rows stay silent.
        /// </summary>
        private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {

            if (e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.MultiCellOperation)
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell cell = e.MultiCellOperationErrorInfo.ErrorCell;
                // Canceling suppresses the grid's own error display, so the message box below is
                // the only one the user sees.
                e.Cancel = true;
                if (ugDanhSach.Selected.Cells.Count > 0 && cell != null &&
                    cell.Row.Index == ugDanhSach.Selected.Cells[ugDanhSach.Selected.Cells.Count - 1].Row.Index)
                {
                    e.ErrorText = @"Sai định dạng hoặc giá trị đầu vào";
                    MessageBox.Show(e.ErrorText,
                                    "Thông báo",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        private void ugDanhSach_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            try
            {
                // Turning off RaiseErrorEvent keeps a bad typed value from also raising the Error
                // event, and StayInEditMode = false lets the cell leave edit mode instead of
                // holding focus on that value.
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            { vBHXH.Utils.FormatProcess.ShowException(ex, false, string.Empty); }
        }

        void ugDanhSach_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        /// <summary>
        /// Gives one row its own value lists: the hospital cell is narrowed to the hospitals of the
        /// row's treatment province, and a filled issue-place cell gets the full province list.
        /// Import calls it for every row, and the province drop-down calls it again after a pick.
        /// </summary>
        private void LoadValueListToRow(Infragistics.Win.UltraWinGrid.UltraGridRow ultraRow)
        {
            var cells = ultraRow.Cells;
            // tinh noi kham
            string tinhNoiKCB = cells[map.NameProperty(x => x.TinhThanhNoiKCB)].Value.ToString();
                // A DBNull cell turns into an empty string through ToString, which sends it to the
                // else branch.
                if (!string.IsNullOrEmpty(tinhNoiKCB.ToString()))
                {
                    ultraRow.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].ValueList = vBHXH.Base.CaseClass.Vlstdm_benhvienByma_tinh(tinhNoiKCB.ToString());
                }
                else
                {
                    // When there is no province, the row and both column keys are handed to
                    // GetTinhThanhBenhVien instead.
                    vBHXH.Base.CaseClass.GetTinhThanhBenhVien(ultraRow, map.NameProperty(x => x.TinhThanhNoiKCB), map.NameProperty(x => x.NoiKhamChuaBenh));
                }
            //noi cap
            var noiCapValue = ultraRow.Cells[map.NameProperty(x => x.NoiCap)].Value;
            // An empty issue place keeps the column-wide list set in ugDanhSach_InitializeLayout.
            if (!string.IsNullOrEmpty(noiCapValue.ToString()))
            {
                ultraRow.Cells[map.NameProperty(x => x.NoiCap)].ValueList = vBHXH.Base.CaseClass.VlstTinhsAll();
            }
        }

        /// <summary>
        /// Runs when an item is picked from a cell's drop-down, and acts only on the
        /// treatment-province column. The old hospital is cleared first because it belongs to the
        /// previous province and would not be in the narrower list; then the picked value is
        /// written and the row's lists are rebuilt.
        /// </summary>
        private void ugDanhSach_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                // A null from GetValueColumnList ends the handler without any change.
                if (e.Cell != null && vBHXH.Utils.ConvertProcess.GetValueColumnList(e.Cell) != null)
                {
                    //Xử lý combobox tỉnh
                    if (e.Cell.Column.Key == map.NameProperty(x => x.TinhThanhNoiKCB))
                    {
                        e.Cell.Row.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].Value = DBNull.Value;
                        e.Cell.Value = vBHXH.Utils.ConvertProcess.GetValueColumnList(e.Cell);
                        LoadValueListToRow(e.Cell.Row);
                    }
                }
            }
            catch (Exception ex)
            { vBHXH.Utils.FormatProcess.ShowException(ex, false, string.Empty); }
        }

        /// <summary>
        /// Re-checks one row for duplicates after the user leaves a CMND or BHXH book number cell,
        /// comparing it against every other grid row that has no RowError.
        /// </summary>
        void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            if (ugDanhSach.ActiveCell != null)
            {
                // From here on, dt.Rows is indexed with grid row indexes, so the check relies on
                // the grid showing the table rows in table order.
                DataTable dt = ugDanhSach.DataSource as DataTable;
                // Only edits of these two columns start the check; leaving any other cell does
                // nothing.
                if (ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty(x => x.CMT)) || ugDanhSach.ActiveCell.Column.Key.Equals(map.NameProperty(x => x.SoSoBHXH)))
                {
                    object valueHolder = null;
                    object cmnd = null;
                    object valueCompare = null;
                    bool okExit = true;
                    valueHolder = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.SoSoBHXH)].Value;
                    cmnd = ugDanhSach.ActiveCell.Row.Cells[map.NameProperty(x => x.CMT)].Value;
                    // A filled book number decides the check on its own; CMND is compared only
                    // when the active row has no book number.
                    if (valueHolder != null && valueHolder.ToString().Length > 0)
                    {
                        //Kiểm tra trùng lặp
                        for (int rowIndex = 0; rowIndex < ugDanhSach.Rows.Count; rowIndex++)
                        {
                            // Rows that already carry a RowError are never used as comparison
                            // targets, so a row marked as a copy does not mark other rows.
                            if (ugDanhSach.ActiveCell.Row.Index == rowIndex || dt.Rows[rowIndex].RowError.Length
                                != 0) continue;
                            valueCompare = ugDanhSach.Rows[rowIndex].Cells[map.NameProperty(x => x.SoSoBHXH)].Value;
                            if (valueCompare != null && (!vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(valueCompare.ToString()))
                                && valueHolder.ToString().Equals(valueCompare.ToString()))
                            {
                                // The message names the other row 1-based: a match at rowIndex 2
                                // gives "Trùng với dòng 3".
                                dt.Rows[ugDanhSach.ActiveCell.Row.Index]
                                    .SetColumnError(map.NameProperty(x => x.SoSoBHXH), @"Trùng với dòng " + (rowIndex + 1));
                                dt.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = @"Trùng dữ liệu";
                                okExit = false;
                                // The first match is enough; later duplicates of the same value
                                // are not listed.
                                break;
                            }
                        }
                    }
                    else
                    {
                        //Kiểm tra trùng lặp
                        for (int rowIndex = 0; rowIndex < ugDanhSach.Rows.Count; rowIndex++)
                        {
                            if (ugDanhSach.ActiveCell.Row.Index == rowIndex || dt.Rows[rowIndex].RowError.Length
                                != 0) continue;
                            valueCompare = ugDanhSach.Rows[rowIndex].Cells[map.NameProperty(x => x.SoSoBHXH)].Value;
                            // Rows that have a book number are compared by that number only, so
                            // they are left out of the CMND comparison.
                            if (valueCompare != null && valueCompare.ToString().Length > 0)
                            {
                                continue;
                            }
                            valueCompare = ugDanhSach.Rows[rowIndex].Cells[map.NameProperty(x => x.CMT)].Value;
                            if (valueCompare != null &&
                                !vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(valueCompare.ToString())
                                && cmnd.ToString().Equals(valueCompare.ToString()))
                            {
                                // Earlier errors on the active row are cleared before the new CMND
                                // error is set, so only this error remains.
                                dt.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                                dt.Rows[ugDanhSach.ActiveCell.Row.Index]
                                    .SetColumnError(map.NameProperty(x => x.CMT), @"Trùng với dòng " + (rowIndex + 1));
                                dt.Rows[ugDanhSach.ActiveCell.Row.Index].RowError = @"Trùng dữ liệu";
                                okExit = false;

                                break;
                            }
                        }
                    }
                    // With no match, the row's cell appearance and all its errors are reset, which
                    // also removes the gray or yellow-green coloring set by the other checks.
                    if (okExit)
                    {
                        ugDanhSach.ActiveCell.Row.CellAppearance.Reset();
                        dt.Rows[ugDanhSach.ActiveCell.Row.Index].ClearErrors();
                    }
                }
            }
        }

        /// <summary>
        /// Add validate
        /// </summary>
        /// <param name="nameColumn">Name column</param>
        /// <param name="typeValidate">Escape or Number or Float or Day</param>
        private void AddValidate(string nameColumn, InputType typeValidate)
        {
            // The first registration for a column wins; a repeated call with the same key is
            // ignored, so the dictionary never throws a duplicate-key error.
            if (!InputValidate.ContainsKey(nameColumn))
                InputValidate.Add(nameColumn, typeValidate);
        }

        /// <summary>
        /// tạo bảng dữ liệu
        /// </summary>
        /// <returns></returns>
        private DataTable GetTable()
        {
            // Column keys are the property names from map and map_Luong. The Excel reader receives
            // these columns, and the save loop looks cells up by these keys; the captions are only
            // header text. The order here is the column order shown in the grid.
            DataTable dt = new DataTable();
            // ID and RowIndex match no domain property; Import tells the regular reader to leave
            // them out, and the save loop skips them.
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("RowIndex", typeof(int)).Caption = @"RowIndex";
            dt.Columns.Add(map.NameProperty(x => x.BoSung1), typeof(string)).Caption = @"STT";
            // DataTableProcess.AddValidate receives this form's AddValidate as a callback, and its
            // return value takes the caption, just as the plain columns below do.
            vBHXH.Utils.DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.PhongBanId), typeof(int)), AddValidate, InputType.Escape).Caption = @"Phòng/ban";
            dt.Columns.Add(map.NameProperty(x => x.SoSoBHXH), typeof(string)).Caption = @"Số sổ BHXH";
            dt.Columns.Add(map.NameProperty(x => x.Ho), typeof(string)).Caption = @"Họ lót";
            vBHXH.Utils.DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.Ten), typeof(string)), AddValidate, InputType.Escape).Caption = @"Tên";
            // NgaySinh and NgayCap are the two DateTime columns; the layout handler formats them
            // as dd/MM/yyyy, and SetObjectProperty writes their values to the objects as text in
            // that same format.
            vBHXH.Utils.DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.NgaySinh), typeof(DateTime)), AddValidate, InputType.Day).Caption = @"Ngày sinh";
            // Gender is an int column, and ValidateData accepts only 0 or 1 in it.
            vBHXH.Utils.DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.GioiTinh), typeof (int)), AddValidate, InputType.Number).Caption = @"Giới tính";
            dt.Columns.Add(map.NameProperty(x => x.SoTheBHYT), typeof(string)).Caption = @"Mã thẻ BHYT";
            dt.Columns.Add(map.NameProperty(x => x.CMT), typeof(string)).Caption = @"CMND";
            dt.Columns.Add(map.NameProperty(x => x.NgayCap), typeof(DateTime)).Caption = @"Ngày cấp";
            dt.Columns.Add(map.NameProperty(x => x.NoiCap), typeof(string)).Caption = @"Nơi cấp";
            vBHXH.Utils.DataTableProcess.AddValidate(dt.Columns.Add(map.NameProperty(x => x.DiaChi), typeof(string)), AddValidate, InputType.Escape).Caption = @"Địa chỉ";
            dt.Columns.Add(map.NameProperty(x => x.TinhThanhNoiKCB), typeof(string)).Caption = @"Tỉnh nơi KCB";
            dt.Columns.Add(map.NameProperty(x => x.NoiKhamChuaBenh), typeof(string)).Caption = @"Nơi khám chữa bệnh";
            dt.Columns.Add(map.NameProperty(x => x.BoSung3), typeof(string)).Caption = @"Hạn thẻ BHYT";
            dt.Columns.Add(map.NameProperty(x => x.BoSung2), typeof(string)).Caption = @"Ngày phát sinh";
            // The salary columns are strings, so SetObjectProperty converts them to the salary
            // property types at save time; HSL_CB is also read as a number to set TuyChonMucDong.
            dt.Columns.Add(map_Luong.NameProperty(x => x.MucLuong), typeof(string)).Caption = @"Lương chính";
            dt.Columns.Add(map_Luong.NameProperty(x => x.BHYT), typeof(string)).Caption = @"BHXH, CĐLĐ";
            dt.Columns.Add(map_Luong.NameProperty(x => x.HSL_CB), typeof(string)).Caption = @"HSL CB";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_CV), typeof(string)).Caption = @"PC Chức vụ";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_TNVK), typeof(string)).Caption = @"PC TNVK";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_TNN), typeof(string)).Caption = @"PC Thu hút";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_KV), typeof(string)).Caption = @"PC Khu vực";
            dt.Columns.Add(map_Luong.NameProperty(x => x.PC_Khac), typeof(string)).Caption = @"PC Khác";
            dt.Columns.Add(map.NameProperty(x => x.PhuongAn), typeof(string)).Caption = @"PA hưởng";
            dt.Columns.Add(map_Luong.NameProperty(x => x.BHTN), typeof(string)).Caption = @"BHTN";
            dt.Columns.Add(map.NameProperty(x => x.ChucVuNew), typeof(string)).Caption = @"Chức vụ";
            dt.Columns.Add(map.NameProperty(x => x.BoSung5), typeof(string)).Caption = @"Ngạch C";
            return dt;
        }

        /// <summary>
        /// Runs whenever a table is bound to ugDanhSach, so both Import's first binding of the
        /// empty table and its later binding of the read data pass through here.
        /// </summary>
        void ugDanhSach_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // ID and BoSung3 (the "Hạn thẻ BHYT" caption) stay in the table but are hidden from
            // view.
            band.Columns["ID"].Hidden = true;
            band.Columns[map.NameProperty(x => x.BoSung3)].Hidden = true;
            band.Columns[map.NameProperty(x => x.ChucVuNew)].Width = 250;
            band.Columns[map.NameProperty(x => x.DiaChi)].Width = 300;
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // RowIndex is shrunk to 1 pixel, with equal minimum and maximum widths so it cannot be
            // widened.
            band.Columns["RowIndex"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["RowIndex"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
            band.Columns["RowIndex"].Width = 1;
            band.Columns["RowIndex"].MinWidth = 1;
            band.Columns["RowIndex"].MaxWidth = 1;
            // Fixed headers keep the row index, name and department columns in place while the
            // other columns scroll sideways.
            e.Layout.UseFixedHeaders = true;
            band.Columns["RowIndex"].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.Ho)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.Ten)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.PhongBanId)].Header.Fixed = true;

            //Giới tính
            vBHXH.Utils.FormatProcess.CreateComboGioiTinh(band.Columns[map.NameProperty(x => x.GioiTinh)], 1);

            //load phong ban
            var columnPhongBan = band.Columns[map.NameProperty(x => x.PhongBanId)];
            
            // Department cells show a department name but store its ID; the list holds the
            // departments of the logged-in company.
            vBHXH.Utils.FormatProcess.GetValueList(columnPhongBan, _Ins_phongbanService.Get_All(DangNhap.ThongTinCongTy.ID), map.NameProperty(x => x.Ten), "ID");
            
            // These column-wide lists serve every row; LoadValueListToRow later replaces the lists
            // of individual cells.
            band.Columns[map.NameProperty(x => x.NoiCap)].ValueList = vBHXH.Base.CaseClass.VlstTinhsAll();
            band.Columns[map.NameProperty(x => x.TinhThanhNoiKCB)].ValueList = vBHXH.Base.CaseClass.VlstTinhsAll();
            band.Columns[map.NameProperty(x => x.NoiKhamChuaBenh)].ValueList = vBHXH.Base.CaseClass.Vlstdm_benhvienAlls();
            band.Columns[map.NameProperty(x => x.PhuongAn)].ValueList = vBHXH.Base.CaseClass.Vlstdm_phuonganAlls();
            band.Columns[map.NameProperty(x => x.ChucVuNew)].ValueList = vBHXH.Base.CaseClass.VlstChucVuAlls();
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // Multi-cell operations such as paste are allowed, and their failures go to
            // ugDanhSach_Error.
            e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;

            this.ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = System.Drawing.Color.Black;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

            // Selects every column whose data type is DateTime, which for GetTable's table means
            // NgaySinh and NgayCap.
            var dateColumns = from column in ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>()
                              select new { column, type = column.DataType } into a
                              where a.type == typeof(DateTime)
                              select a.column;

            foreach (var col in dateColumns)
            {
                col.Format = "dd/MM/yyyy";
                // The mask writes the month as lower-case mm, the mask's own month placeholder,
                // while Format uses the .NET month code MM.
                col.MaskInput = "dd/mm/yyyy";
                col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                col.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            }

            // Turning on data error display for rows and cells shows the RowError and
            // SetColumnError texts set by the duplicate and gender checks: red text in cells and a
            // red row selector.
            this.ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = System.Drawing.Color.Red;
            this.ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.Transparent;
            this.ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Red;
            this.ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            this.ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // Every key mapping bound to Delete is collected first and then removed, so the Delete
            // key no longer triggers any grid action.
            var removeDeleteKeyMappings = ugDanhSach.KeyActionMappings.Cast<Infragistics.Win.UltraWinGrid.GridKeyActionMapping>()
                .Where(mapping => mapping.KeyCode == Keys.Delete).ToList();
           
            foreach (var mapping in removeDeleteKeyMappings)
            {
                ugDanhSach.KeyActionMappings.Remove(mapping);
            }
            // This loop runs last, so AllowEdit overrides any activation set earlier in this
            // handler.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in band.Columns)
            {
                col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            // A band-level override takes precedence over the layout-level CellSelect set above,
            // so a click enters edit mode.
            band.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
        }

        #endregion

        #region Function private

        #region Nhập dữ liệu từ excel

        /// <summary>
        /// Import dữ liệu từ Excel
        /// </summary>
        public DialogResult Import()
        {
            // Returns OK after any load that does not throw, even one with no rows; returns Cancel
            // when the file cannot be read or when a later step throws.
            try
            {
                // The empty typed table is bound first, so when the read fails the grid still
                // shows the expected columns.
                var table = GetTable();
                ugDanhSach.DataSource = table;
                vBHXH.Utils.ExcelProcess process = new vBHXH.Utils.ExcelProcess(FileName, "EXCEL_PASSWORD_PLACEHOLDER");
                DataTable dtResult = null;
                try
                {
                    if (ImportFromSMS)
                    {
                        dtResult = process.readFileXLSFromSMS(MaPhongBan);
                        // The SMS reader builds its own columns, so captions are copied by
                        // matching column names; columns that match nothing keep the reader's
                        // caption.
                        foreach (DataColumn dtCol in dtResult.Columns)
                        {
                            foreach (DataColumn dc in table.Columns)
                            {
                                if (dtCol.ColumnName.Equals(dc.ColumnName))
                                {
                                    dtCol.Caption = dc.Caption;
                                }
                            }
                        }
                    }
                    else
                    {
                        List<KeyValuePair<int, int>> lstMergeExcelCell = new List<KeyValuePair<int, int>>();
                        // ID and RowIndex are named so the reader leaves them out; the other
                        // arguments are passed as they stand.
                        dtResult = process.read_file_hsnv_xls(table.Columns, 4, lstMergeExcelCell, new []{"ID","RowIndex"});
                    }
                }
                catch (Exception e)
                {
                    // The file-in-use case is recognised only by the exception's message text, so
                    // it depends on that wording; every other read failure is reported as a wrong
                    // template.
                    if (e.Message.Contains("process cannot access the file"))
                    {
                        new vBHXH.FrmHeThong.FMessage(new vBHXH.FrmHeThong.Error("", e.Message, ""), MainResource.textCaption, AlertResource.Error_FileBeUsed_Key).Ok(e);
                    }
                    else
                    {
                        new vBHXH.FrmHeThong.FMessage(new vBHXH.FrmHeThong.Error("", e.Message, ""), MainResource.textCaption, AlertResource.Error_InvalidFileTemplate).Ok(e);
                    }
                    // Both cases return Cancel and leave the empty table bound.
                    return DialogResult.Cancel;
                }
                // A null or empty result skips all of the steps below and leaves the empty table
                // bound, with no edit check attached.
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    if (ImportFromSMS)
                    {
                        // These four columns are made writable so the user can correct CMND,
                        // address, book number and card number in SMS data.
                        dtResult.Columns[map.NameProperty(x => x.CMT)].ReadOnly = false;
                        dtResult.Columns[map.NameProperty(x => x.DiaChi)].ReadOnly = false;
                        dtResult.Columns[map.NameProperty(x => x.SoSoBHXH)].ReadOnly = false;
                        dtResult.Columns[map.NameProperty(x => x.SoTheBHYT)].ReadOnly = false;
                    }
                    ugDanhSach.DataSource = dtResult;
                    // Duplicates are marked right after binding, because the check also colors
                    // grid rows and needs those rows to exist.
                    KiemTraTrungLapDuLieu(dtResult);
                    foreach (var row in ugDanhSach.Rows)
                    {
                        //Nơi cấp
                        var betweenValue = row.Cells[map.NameProperty(x => x.NoiCap)].Value.ToString();
                        // DBNull cells give an empty string and are skipped; a value is written
                        // back only when it matches a known province code, and other text stays as
                        // it was read.
                        if (!string.IsNullOrEmpty(betweenValue) && vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(c => c.ma_tinh == betweenValue) != null)
                        {
                            row.Cells[map.NameProperty(x => x.NoiCap)].Value = vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(c => c.ma_tinh == betweenValue).ma_tinh;
                        }
                        //Phương án
                        betweenValue = row.Cells[map.NameProperty(x => x.PhuongAn)].Value.ToString();
                        if (!string.IsNullOrEmpty(betweenValue) && vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(c => c.ma_phuong_an == betweenValue) != null)
                        {
                            row.Cells[map.NameProperty(x => x.PhuongAn)].Value = vBHXH.Base.CaseClass.Lstdm_phuongans.FirstOrDefault(c => c.ma_phuong_an == betweenValue).ma_phuong_an;
                        }

                        //Tỉnh thành
                        betweenValue = row.Cells[map.NameProperty(x => x.TinhThanhNoiKCB)].Value.ToString();
                        if (!string.IsNullOrEmpty(betweenValue) && vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(c => c.ma_tinh == betweenValue) != null)
                        {
                            row.Cells[map.NameProperty(x => x.TinhThanhNoiKCB)].Value = vBHXH.Base.CaseClass.LstTinhs.FirstOrDefault(c => c.ma_tinh == betweenValue).ma_tinh;
                        }
                        //Nơi khám
                        betweenValue = row.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].Value.ToString();
                        if (!string.IsNullOrEmpty(betweenValue) && vBHXH.Base.CaseClass.Lstdm_benhviens.FirstOrDefault(c => c.ma_bv == betweenValue) != null)
                        {
                            row.Cells[map.NameProperty(x => x.NoiKhamChuaBenh)].Value = vBHXH.Base.CaseClass.Lstdm_benhviens.FirstOrDefault(c => c.ma_bv == betweenValue).ma_bv;
                        }
                        //Phòng ban
                        if (!ImportFromSMS)
                        {
                            int? phongbanId = null;
                            if (vBHXH.Utils.ConvertProcess.IsNullOrEmpty(MaPhongBan))
                            {
                                // Example: with no code given and departments with IDs 7 and 3,
                                // department 3 is used for every row.
                                var pb = vBHXH.Base.CaseClass.LstPhongBan.OrderBy(x => x.ID).FirstOrDefault();
                                if (pb != null)
                                    phongbanId = pb.ID;
                            }
                            else
                            {
                                var pb = vBHXH.Base.CaseClass.LstPhongBan.Where(c => c.Ma == MaPhongBan).FirstOrDefault();
                                if (pb != null)
                                {
                                    phongbanId = pb.ID;
                                }
                            }
                            // When no department is found, the cell is set to null and left for
                            // the user to fill.
                            row.Cells[map.NameProperty(x => x.PhongBanId)].Value = phongbanId;
                        }
                        LoadValueListToRow(row);
                    }
                    // The edit check is attached only after a file loads with rows. Any earlier
                    // attachment is removed first, so the handler runs once per edit.
                    ugDanhSach.AfterExitEditMode -= new EventHandler(ugDanhSach_AfterExitEditMode);
                    ugDanhSach.AfterExitEditMode += new EventHandler(ugDanhSach_AfterExitEditMode);
                }
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failure after binding also returns Cancel, but the grid may already hold the
                // rows that were read.
                vBHXH.Utils.FormatProcess.ShowException(ex, false, string.Empty);
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Convert giá trị thành kiểu dữ liệu của hồ sơ nhân sự
        /// </summary>
        private void SetObjectProperty(nhibernateCor.Domain.ns_hosonhansu ns, string propertyName, object value)
        {
            // Copies one cell into the profile property of the same name by reflection. Names with
            // no matching property are ignored, which lets the save loop offer every column to
            // both this overload and the salary one.
            System.Reflection.PropertyInfo proInfo = ns.GetType().GetProperty(propertyName);
            if (proInfo == null) return;
            Type propertyType = Type.GetType(proInfo.PropertyType.FullName);
            // Dates are stored as dd/MM/yyyy text; for example, 5 March 1990 becomes "05/03/1990".
            if (value is DateTime)
                proInfo.SetValue(ns, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                proInfo.SetValue(ns, null, null);
            else if (propertyType == typeof(Nullable<int>) && value is int)
                proInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
            else if (propertyType == typeof(Nullable<int>) && value is string)
            {
                try
                {
                    proInfo.SetValue(ns, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    // Other conversion failures are swallowed the same way and leave the old
                    // value, so a bad cell here does not stop the save.
                    proInfo.SetValue(ns, Convert.ChangeType(value, propertyType), null);
                }
                catch { }
            }
        }

        /// <summary>
        /// Convert giá trị thành kiểu dữ liệu của hồ sơ nhân sự
        /// </summary>
        private void SetObjectProperty(nhibernateCor.Domain.ns_hosonhansu_Luong luong, string propertyName, object value)
        {
            // Applies the same conversion rules to the salary object; the save loop calls it with
            // the same column and value it passes to the profile overload.
            System.Reflection.PropertyInfo proInfo = luong.GetType().GetProperty(propertyName);
            if (proInfo == null) return;
            Type propertyType = Type.GetType(proInfo.PropertyType.FullName);
            if (value is DateTime)
                proInfo.SetValue(luong, ((DateTime)value).ToString("dd/MM/yyyy"), null);
            else if (value == DBNull.Value)
                proInfo.SetValue(luong, null, null);
            else if (propertyType == typeof(Nullable<int>) && value is int)
                proInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
            else if (propertyType == typeof(Nullable<int>) && value is string)
            {
                try
                {
                    proInfo.SetValue(luong, Convert.ChangeType(value, typeof(int)), null);
                }
                catch { }
            }
            else
            {
                try
                {
                    proInfo.SetValue(luong, Convert.ChangeType(value, propertyType), null);
                }
                catch { }
            }
        }


        /// <summary>
        /// Validates the grid, asks for confirmation when some records already exist, then writes
        /// positions, profiles, contracts and salaries and closes the form. Any exception during
        /// the writes is shown, and the form stays open.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            // temp is emptied so that it holds only the pairs from this save.
            temp.Clear();
            var dt = (DataTable)ugDanhSach.DataSource;


            if (dt == null || dt.Rows.Count == 0)
            {
                ZMessageNotify.OkError("Không có dữ liệu.", "Chú ý");
                return;
            }

            // A false result from UltraGridError lets the save continue; a true result shows the
            // general data error at the end.
            if (!_validateHighlight.UltraGridError(ugDanhSach, InputValidate))
            {
                // Errors are cleared so the checks below start fresh, including marks left by
                // earlier edits.
                foreach (DataRow row in dt.Rows)
                {
                    row.ClearErrors();
                }

                KiemTraTrungLapDuLieu(dt);

                // HasErrors is read before ValidateData runs. The order matters because
                // ValidateData clears every row's errors before its gender check, which would
                // otherwise hide the duplicates just found.
                if (dt.HasErrors || ValidateData() == true)
                {
                    ZMessageNotify.OkError("Dữ liệu nhập vào chưa đúng mẫu quy định.", "Chú ý");
                    return;
                }
                else
                {
                    //Kiểm tra tồn tại trong db
                    bool okSave = false;
                    // Rows that already exist are colored and given a tooltip; if the user chooses
                    // OK, those profiles are loaded below and passed to SaveOrUpdate with the new
                    // values.
                    if (CheckInDB() == true)
                    {
                        if (DialogResult.OK == MessageBox.Show(AlertResource.Warning_DataExist, MainResource.textCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        {
                            okSave = true;
                        }
                        else
                        {
                            okSave = false;
                        }
                    }
                    else
                    {
                        okSave = true;
                    }
                    if (okSave)
                    {
                        List<nhibernateCor.Domain.ns_hosonhansu> lstInsert = new List<nhibernateCor.Domain.ns_hosonhansu>();
                        List<nhibernateCor.Domain.ns_hosonhansu_Luong> lstLuong = new List<nhibernateCor.Domain.ns_hosonhansu_Luong>();
                        // The position list is loaded once here and reloaded after each row, so a
                        // position added for one row counts as known for the next row.
                        var chucVus = _ns_chucvuService.Get_All();
                        List<nhibernateCor.Domain.ns_hosonhansu_HDLD> lstHDLD = new List<nhibernateCor.Domain.ns_hosonhansu_HDLD>();
                        string companyId = DangNhap.ThongTinCongTy.ID;
                        try
                        {
                            // The loading indicator is closed in finally, whether the save
                            // completes or throws.
                            ShowThreadLoading(null);
                            // Every row with an unknown name gets its own new position instance
                            // before it is added.
                            nhibernateCor.Domain.ns_chucvu newChucvu = new nhibernateCor.Domain.ns_chucvu();
                            foreach (DataRow row in dt.Rows)
                            {
                                bool hasCv = false;
                                foreach (var a in chucVus)
                                {
                                    // Reads the position name from the position column by its
                                    // name. An empty value
                                    // counts as a match, so rows without a position never create a
                                    // new one.
                                    if (row[map.NameProperty(x => x.ChucVuNew)].ToString().Equals(a.Ten) || row[map.NameProperty(x => x.ChucVuNew)].ToString().Equals(""))
                                    {
                                        hasCv = true;
                                        break;
                                    }
                                }
                                // A new position is added both to the in-memory list and to the
                                // database.
                                if (hasCv == false)
                                {
                                    newChucvu = new nhibernateCor.Domain.ns_chucvu();
                                    newChucvu.Ten = row[map.NameProperty(x => x.ChucVuNew)].ToString();
                                    chucVus.Add(newChucvu);
                                    _ns_chucvuService.Add_chucvu(newChucvu);
                                }

                                var ns = new nhibernateCor.Domain.ns_hosonhansu();
                                // An existing profile is found by book number when the row has
                                // one, and by CMND only when the book number is empty; otherwise
                                // ns stays a new, empty profile.
                                if (row[map.NameProperty(x => x.SoSoBHXH)].ToString().Length != 0 &&
                                    _ns_hosonhansuSrv.CheckSoSoBHXH(row[map.NameProperty(x => x.SoSoBHXH)].ToString(), "", companyId))
                                {
                                    ns = _ns_hosonhansuSrv.GetNSBySoSoBHXH(companyId, row[map.NameProperty(x => x.SoSoBHXH)].ToString());
                                }
                                else if (row[map.NameProperty(x => x.SoSoBHXH)].ToString().Length == 0 && row[map.NameProperty(x => x.CMT)].ToString().Length != 0
                                    && _ns_hosonhansuSrv.CheckCMND(row[map.NameProperty(x => x.CMT)].ToString(), "", companyId))
                                {
                                    ns = _ns_hosonhansuSrv.GetNSByCMT(companyId, row[map.NameProperty(x => x.CMT)].ToString());
                                }
                                var ns_luong = new nhibernateCor.Domain.ns_hosonhansu_Luong();
                                 _nsHosonhansuHdld = new nhibernateCor.Domain.ns_hosonhansu_HDLD();
                                // The pair is registered before the cells are copied and read back
                                // after SaveOrUpdate.
                                temp.Add(ns, ns_luong);
                                // Every column except ID and RowIndex is offered to both objects,
                                // and each object takes only the columns that match its own
                                // properties.
                                for (int col = 0; col < row.ItemArray.Length; col++)
                                {
                                    if (dt.Columns[col].ColumnName == "ID" || dt.Columns[col].ColumnName == "RowIndex")
                                        continue;
                                    SetObjectProperty(ns, dt.Columns[col].ColumnName, row[col]);
                                    SetObjectProperty(ns_luong, dt.Columns[col].ColumnName, row[col]);
                                }

                                //Xử lý họ tên
                                if (!string.IsNullOrEmpty(ns.Ho))
                                {
                                    // HovaTen is built from Ho and Ten: Ho " A B " and Ten " C "
                                    // give "A B C"; with only Ten " C", the result " C" is trimmed
                                    // to "C".
                                    ns.HovaTen = ns.Ho.Trim();
                                }
                                else
                                {
                                    ns.HovaTen = "";
                                }
                                if (!string.IsNullOrEmpty(ns.Ten))
                                {
                                    ns.HovaTen = ns.HovaTen + " " + ns.Ten.Trim();
                                }
                                if (ns.HovaTen != null)
                                {
                                    ns.HovaTen = ns.HovaTen.Trim();
                                }
                                //Phòng ban
                                if (vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(ns.MaPhongBan) || ns.PhongBanId == 0)
                                {
                                    // This step runs only when the profile has no department code
                                    // or its ID is 0, so a loaded profile keeps its department. A
                                    // string cell is parsed with int.Parse; any other value is
                                    // cast to int.
                                    var phongBanIdType = row[map.NameProperty(x => x.PhongBanId)].GetType();
                                    if (phongBanIdType == typeof(string))
                                    {
                                        ns.PhongBanId =
                                            int.Parse(row[map.NameProperty(x => x.PhongBanId)].ToString());
                                    }
                                    else
                                    {
                                        ns.PhongBanId =
                                        (int)row[map.NameProperty(x => x.PhongBanId)];
                                    }
                                    // MaPhongBan is taken from the departments returned for that
                                    // ID; when there are several, the last one's code is kept.
                                    var pbs = _Ins_phongbanService.Get_ByID(ns.PhongBanId);
                                    if (pbs != null && pbs.Count > 0)
                                    {
                                        foreach (var pb in pbs)
                                        {
                                            ns.MaPhongBan = pb.Ma;
                                        }
                                    }
                                } 
                                ns.CongTyId = companyId;
                                if (!string.IsNullOrEmpty(row[map.NameProperty(x => x.ChucVuNew)].ToString()))
                                {
                                    // The stored name is read back from the service, and at this
                                    // point that includes any position added above for this row.
                                    ns.ChucVuNew = _ns_chucvuService.Get_ByTen(row[map.NameProperty(x => x.ChucVuNew)].ToString()).FirstOrDefault().Ten;
                                }
                                // The salary record keeps the department ID from the cell as text.
                                ns_luong.PhongBan = row[map.NameProperty(x => x.PhongBanId)].ToString();
                                chucVus = _ns_chucvuService.Get_All();
                                lstInsert.Add(ns);
                                // TuyChonMucDong is true only for a positive HSL_CB: "2.34" gives
                                // true, while "0" or an empty cell gives false. Non-numeric text
                                // throws, and the catch below ends the save.
                                ns_luong.TuyChonMucDong = !string.IsNullOrEmpty(ns_luong.HSL_CB) &&
                                                       Convert.ToDouble(ns_luong.HSL_CB) > 0;
                                lstLuong.Add(ns_luong);
                            }
                            // When SaveOrUpdate reports success, the isSyncHSNS setting is set to
                            // false; when it returns false, the steps below still run.
                            if ( _ns_hosonhansuSrv.SaveOrUpdate(lstInsert))
                              vBHXH.Properties.Settings.Default.isSyncHSNS = false;
                            listResult = new List<nhibernateCor.Domain.ns_hosonhansu>();
                            listResult.AddRange(lstInsert);
                            // This loop runs after SaveOrUpdate, so the ID and Ma copied into each
                            // salary are the values the profiles hold after saving.
                            foreach (nhibernateCor.Domain.ns_hosonhansu ns in lstInsert)
                            {
                                var ns_luong = (nhibernateCor.Domain.ns_hosonhansu_Luong)temp[ns];
                                ns_luong.MaNhanVien = ns.ID;
                                ns_luong.Ma_Luong = ns.Ma;
                            }
                            // Writes a new contract object for each saved profile, with its
                            // department, employee and contract code.
                            foreach (var ns in  lstInsert)
                            {
                                _nsHosonhansuHdld = new nhibernateCor.Domain.ns_hosonhansu_HDLD();
                                _nsHosonhansuHdld.PhongBan = ns.PhongBanId.ToString();
                                _nsHosonhansuHdld.MaNhanVien = ns.ID;
                                _nsHosonhansuHdld.Ma_HDLD = ns.Ma;
                                _ns_hdldService.Add_HDLD(_nsHosonhansuHdld);
                            }
                            
                            // Salary rows are written last, once they carry the profile IDs; the
                            // form closes only when no step above has thrown.
                            _ns_luongService.Add(lstLuong);
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            vBHXH.Utils.FormatProcess.ShowException(ex, false, string.Empty);
                        }
                        finally
                        {
                            CloseThreadLoading(null);
                        }
                    }
                }
            }
            else
            {
                new vBHXH.FrmHeThong.FMessage(new vBHXH.FrmHeThong.Error("", "", ""), MainResource.textCaption, MainResource.msgDataError).Ok();
            }
        }

        private void btnChoosen_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            // The chosen path is stored in FileName and Import runs at once; canceling the dialog
            // leaves the grid as it was.
            file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            file.Title = "Chọn File dữ liệu Excel";
            file.Filter = "File Excel 97 - 2021 (*.xls;*.xlsx)|*.xls;*.xlsx";

            if (file.ShowDialog() == DialogResult.OK)
            {
                FileName = file.FileName;
                this.Import();
            }
        }

        #endregion

        /// <summary>
        /// Flags gender cells that are not "0" or "1" and returns true when any row fails. Each
        /// row's errors are cleared first, so earlier marks are lost. A DBNull cell becomes an
        /// empty string and is flagged as well: values 1, 0, empty and 2 give errors on the last
        /// two.
        /// </summary>
        bool ValidateData()
        {
            bool flg = false;
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                row.ClearErrors();
                if (row[map.NameProperty(x => x.GioiTinh)] != null && row[map.NameProperty(x => x.GioiTinh)].ToString() != "0" &&
                    row[map.NameProperty(x => x.GioiTinh)].ToString() != "1")
                {
                    row.SetColumnError(map.NameProperty(x => x.GioiTinh), "Định dạng hoặc giá trị nhập không đúng");
                    flg = true;
                }
            }
            return flg;
        }

        /// <summary>
        /// Returns true when any row is already stored for the company. Each such grid row is
        /// colored yellow-green and given a tooltip, and every other row's tooltip is cleared.
        /// Table row positions are used as grid row positions.
        /// </summary>
        bool CheckInDB()
        {
            bool flg = false;
            DataTable dt = (DataTable)ugDanhSach.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                row.ClearErrors();
                ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText = "";
                if (!CheckExitsDataInDB(row))
                {
                    ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).CellAppearance.BackColor = Color.YellowGreen;
                    ugDanhSach.Rows.ElementAt(dt.Rows.IndexOf(row)).ToolTipText = @"Tồn tại trên hệ thống";
                    flg = true;
                }
            }
            return flg;
        }

        /// <summary>
        /// Returns false when the record is found, by book number if the row has one and otherwise
        /// by CMND; a row with neither value returns true. The service decides what counts as
        /// found, within the logged-in company.
        /// </summary>
        bool CheckExitsDataInDB(DataRow row)
        {
            row.ClearErrors();
            if (row[map.NameProperty(x => x.SoSoBHXH)] != null && row[map.NameProperty(x => x.SoSoBHXH)].ToString().Length != 0)
            {
                if (_ns_hosonhansuSrv.CheckSoSoBHXH(row[map.NameProperty(x => x.SoSoBHXH)].ToString(), "",
                  DangNhap.ThongTinCongTy.ID))
                {
                    return false;
                }
            }
            else if (row[map.NameProperty(x => x.CMT)] != null && row[map.NameProperty(x => x.CMT)].ToString().Length != 0)
            {
                if (_ns_hosonhansuSrv.CheckCMND(row[map.NameProperty(x => x.CMT)].ToString(), "",
                  DangNhap.ThongTinCongTy.ID))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares each row with every later row and marks only the later copy with a column
        /// error, a RowError and a gray grid row; returns true when any row was marked.
        /// </summary>
        bool KiemTraTrungLapDuLieu(DataTable dt)
        {
            bool flg = true;
            bool error = false;
            // The outer loop stops one row early because the last row has no later row to compare
            // with.
            for (int idx = 0; idx < dt.Rows.Count - 1; idx++)
            {
                // Rows already marked are skipped both as sources and as targets. With three equal
                // book numbers, rows 2 and 3 both get "Trùng với dòng 1", and row 2 is not
                // compared again.
                if (dt.Rows[idx].RowError.Length != 0) continue;
                object tempObj = null;
                object value = null;
                object valueSompare = null;
                tempObj = dt.Rows[idx][map.NameProperty(x => x.SoSoBHXH)];
                value = dt.Rows[idx][map.NameProperty(x => x.CMT)];
                if (tempObj != null && tempObj.ToString().Length > 0)
                {
                    for (int j = idx + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j].RowError.Length != 0) continue;
                        // flg is reset for each pair, so only the pair that matched sets RowError.
                        flg = true;
                        valueSompare = dt.Rows[j][map.NameProperty(x => x.SoSoBHXH)];
                        if (valueSompare != null && (!vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(valueSompare.ToString())) && tempObj.ToString().Equals(valueSompare.ToString()))
                        {
                            dt.Rows[j]
                                   .SetColumnError(map.NameProperty(x => x.SoSoBHXH), @"Trùng với dòng " + (idx + 1));

                            // Grid row j is colored here, which requires the grid to be bound to
                            // dt and to show its rows in the same order.
                            ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                            flg = false;
                        }
                        if (flg == false)
                        {
                            dt.Rows[j].RowError = "Trùng dữ liệu";
                            error = true;
                        }
                    }
                }
                else
                {
                    // Without a book number, CMND is compared, but only against later rows that
                    // also have no book number.
                    for (int j = idx + 1; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j].RowError.Length != 0) continue;

                        valueSompare = dt.Rows[j][map.NameProperty(x => x.SoSoBHXH)];
                        if (valueSompare != null && !vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(valueSompare.ToString()))
                        {
                            continue;
                        }
                        flg = true;
                        valueSompare = dt.Rows[j][map.NameProperty(x => x.CMT)];
                        if (valueSompare != null && (!vBHXH.Utils.ConvertProcess.StrIsNullOrEmpty(valueSompare.ToString())) && value.ToString().Equals(valueSompare.ToString()))
                        {
                            dt.Rows[j]
                                   .SetColumnError(map.NameProperty(x => x.CMT), @"Trùng với dòng " + (idx + 1));
                            ugDanhSach.Rows.ElementAt(j).CellAppearance.BackColor = Color.Gray;
                            flg = false;
                        }
                        if (flg == false)
                        {
                            dt.Rows[j].RowError = "Trùng dữ liệu";
                            error = true;
                        }

                    }
                }
            }
            return error;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit dispose, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: ugDanhSach fills panel4 below the top strip ultraPanel2, which
        /// holds the save button, the file button and a note label; the two buttons are wired to
        /// btnLuu_Click and btnChoosen_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportSMS_NSHSNV));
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
            // FGiaoDienMau_Fill_Panel.ClientArea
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
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 96);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(972, 463);
            this.ugDanhSach.TabIndex = 37;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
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
            this.ultraLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(292, 11);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(465, 73);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = @"Lưu ý: Để hiển thị dữ liệu hãy chọn đến tham chiếu phòng ban và đơn vị. Chọn \""Tải Excel Mẫu\"" để lấy mẫu nhập liệu";
            // 
            // btSelectFile
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btSelectFile.Appearance = appearance1;
            this.btSelectFile.Location = new System.Drawing.Point(111, 6);
            this.btSelectFile.Name = "btSelectFile";
            this.btSelectFile.Size = new System.Drawing.Size(100, 29);
            this.btSelectFile.TabIndex = 0;
            this.btSelectFile.Text = "Chọn file";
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
            // FrmImportSMS_NSHSNV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 564);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportSMS_NSHSNV";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nhập dữ liệu từ Excel";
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
