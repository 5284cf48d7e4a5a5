/*
 * A WinForms user control that shows the logged-in company's transaction history records in an
 * Infragistics grid grouped by CT3, with filters for month, year, status and dossier number. The
 * constructor fills the month and year lists and loads every record through LoadGridViewFirst. The
 * search button turns the filters into numbers and a status code and calls LoadGrid. Both loaders
 * build rows on the schema from GetTable, so ugLSGD_InitializeLayout and ugLSGD_ClickCell can find
 * cells by the same keys through the shared _mapName helper. Clicking a B1 button opens a stored
 * result file. Clicking B2 on a GT_ or VT_ row looks up one dossier remotely, walks its steps and
 * saves the outcome, while the refresh button updates every dossier in one batch request and then
 * reloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Linq;
using System.Security.Cryptography;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Frm
{
    /// <summary>
    /// The only data state is the service, the column-name helper and the designer controls. Each
    /// load replaces the grid's DataSource with a new table, so nothing from a previous load
    /// carries over except what the service has saved.
    /// </summary>
    public class frmLichsugiaodich : UserControl
    {
        /// <summary>
        /// Holds the lichsugiaodich_dt records of the logged-in company,
        /// DangNhap.ThongTinCongTy.ID, which every query in this control uses.
        /// </summary>
        private readonly Ilichsugiaodich_dtService _lichsugiaodichDtSrv;  
         
        /// <summary>
        /// InitializeComponent must run first because the combo boxes are created there. The grid
        /// is loaded here, before the Load event picks the current month and year. Picking them
        /// does not reload the grid, so the first view is unfiltered even though the combos show a
        /// month and year.
        /// </summary>
        public frmLichsugiaodich()
        {
            
            InitializeComponent();
            // Every load, lookup and save in this control goes through this one service instance.
            _lichsugiaodichDtSrv = IoC.Resolve<Ilichsugiaodich_dtService>();
            // This second service is kept local because it is needed only for MinYear when the
            // year list is built.
            IkykekhaiService _iKyKeKhaiSrv = IoC.Resolve<IkykekhaiService>();
            // "Tất cả" goes in first in both combos. btnThucHien_Click checks the text for it and,
            // when it is chosen, leaves the filter at zero instead of parsing a number.
            cbbThang.Items.Add("Tất cả");
            for (int i = 0; i < 12; i++)
            {
                // Months are added as the integers 1 to 12. The search handler parses the selected
                // item's text back into an int.
                cbbThang.Items.Add(i + 1);
            }

            cbbNam.Items.Add("Tất cả");
            // Years run from the service's MinYear up to next year inclusive. For example, with
            // the current year 2024, the list ends at 2025.
            for (int i = _iKyKeKhaiSrv.MinYear(); i < DateTime.Now.Year + 2; i++)
            {
                cbbNam.Items.Add(i);
            }

            LoadGridViewFirst();
       
        }

        #region Load
        /// <summary>
        /// Turns a property lambda of lichsugiaodich_dt into its name. Every column key and cell
        /// lookup in this control uses it, apart from the literal B1 and B2 keys, so one entity
        /// rename updates all of them together.
        /// </summary>
        PropertyDefault<nhibernateCor.Domain.lichsugiaodich_dt> _mapName = new PropertyDefault<nhibernateCor.Domain.lichsugiaodich_dt>();
        /// <summary>
        /// Column names come from the lichsugiaodich_dt property names, so the cell lookups
        /// elsewhere stay in line with renames. B1 and B2 are extra button columns that only hold
        /// the text "Xem" when available.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable table = new DataTable();
            // ID is the only int column. Everything else is a string, so booleans and codes are
            // turned into display text by the loaders before they are assigned.
            table.Columns.Add(_mapName.NameProperty(x => x.ID), typeof(int));
            table.Columns.Add(_mapName.NameProperty(x => x.CT3), typeof(string)).Caption = "Mã đô thị/tỉnh";
            table.Columns.Add(_mapName.NameProperty(x => x.CT4), typeof(string)).Caption = "Mã quận";
            table.Columns.Add(_mapName.NameProperty(x => x.CT7), typeof(string)).Caption = "Số hồ sơ";
            table.Columns.Add(_mapName.NameProperty(x => x.CT6), typeof(string)).Caption = "Mã loại hồ sơ";
            table.Columns.Add("B1", typeof(string)).Caption = "Bước 1";
            table.Columns.Add(_mapName.NameProperty(x => x.TrangThaiKy), typeof(string)).Caption = "Trạng thái ký";
            table.Columns.Add(_mapName.NameProperty(x => x.TrangThaiGui), typeof(string)).Caption = "Trạng thái gửi";
            table.Columns.Add(_mapName.NameProperty(x => x.DuongDan), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.TrangThaiTraVe), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.LyDo), typeof(string)).Caption = "Mã trạng thái";
            table.Columns.Add("B2", typeof(string)).Caption = "Bước 2";
            table.Columns.Add(_mapName.NameProperty(x => x.MaLoiBuoc2), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.MoTaBuoc2), typeof(string)).Caption = "Mô tả bước 2";
            table.Columns.Add(_mapName.NameProperty(x => x.MaLoiBuoc3), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.MoTaBuoc3), typeof(string)).Caption = "Mô tả bước 3";
            table.Columns.Add(_mapName.NameProperty(x => x.MaLoiBuoc4), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.MoTaBuoc4), typeof(string)).Caption = "Mô tả bước 4";
            table.Columns.Add(_mapName.NameProperty(x => x.SoHoSo), typeof(string)).Caption = "Số định danh";
            table.Columns.Add(_mapName.NameProperty(x => x.MaTraVe), typeof(string));
            table.Columns.Add(_mapName.NameProperty(x => x.HoanThanhHS), typeof(string));
            return table;
        }
        /// <summary>
        /// Loads all of the company's records without filters. It is used at startup and again
        /// after btnLamMoi_Click. Cells a row does not fill stay DBNull and show blank.
        /// </summary>
        private void LoadGridViewFirst()
        {
            DataTable table = GetTable();
            // Holds the SoHoSo of the previous row so repeated dossier numbers can be detected. It
            // starts empty, so the first row always gets the step columns unless its SoHoSo is
            // also empty.
            string value = "";
            // The result is enumerated once. An empty list gives an empty table, and the grid is
            // still rebound.
            var listLSGDT = _lichsugiaodichDtSrv.Get_All_CongTyId(DangNhap.ThongTinCongTy.ID);

            foreach (var item in listLSGDT)
            {
                // NewRow gives a row with the table's schema. It is not part of the table until
                // Rows.Add at the end of the loop, so a throw partway through leaves that row out.
                var newRow = table.NewRow();
                newRow[_mapName.NameProperty(x => x.ID)] = item.ID;
                newRow[_mapName.NameProperty(x => x.CT3)] = item.CT3;
                newRow[_mapName.NameProperty(x => x.CT4)] = item.CT4;
                newRow[_mapName.NameProperty(x => x.CT7)] = item.CT7;
                // Any CT6 other than "0", including null, is shown as PDF.
                newRow[_mapName.NameProperty(x => x.CT6)] = (item.CT6 == "0" ? "XML" : "PDF");
                // Every row, continuation rows included, gets a step-1 button.
                newRow["B1"] = "Xem";
                // An unsigned row shows an empty cell instead of a negative text.
                newRow[_mapName.NameProperty(x => x.TrangThaiKy)] = (item.TrangThaiKy == true ? "Ký thành công" : "");
                newRow[_mapName.NameProperty(x => x.DuongDan)] = item.DuongDan;
                // Rows arrive in dossier-number order; only the first row of each run with the
                // same SoHoSo gets the send status, step results and completion flag. Later rows
                // of that run show just the signing columns. The check depends on the service
                // returning same-number rows next to each other, or the step columns repeat.
                if (item.SoHoSo != value)
                {
                    newRow[_mapName.NameProperty(x => x.TrangThaiGui)] = (item.TrangThaiGui == true ? "Gửi thành công" : "");
                    newRow[_mapName.NameProperty(x => x.TrangThaiTraVe)] = item.TrangThaiTraVe;
                    newRow[_mapName.NameProperty(x => x.LyDo)] = item.LyDo;
                    newRow[_mapName.NameProperty(x => x.SoHoSo)] = item.SoHoSo;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc2)] = item.MoTaBuoc2;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc3)] = item.MoTaBuoc3;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc4)] = item.MoTaBuoc4;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc2)] = item.MaLoiBuoc2;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc3)] = item.MaLoiBuoc3;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc4)] = item.MaLoiBuoc4;
                    newRow[_mapName.NameProperty(x => x.HoanThanhHS)] = item.HoanThanhHS;
                    // The step-2 button appears only for CT1 codes starting PHS01, PHS02 or PHS03,
                    // or for exactly PHS07 when CT3 contains one of 02, 04, 05, 06 or 07. CT1 and
                    // CT3 must not be null here, or StartsWith and Contains throw.
                    if (item.CT1.StartsWith("PHS01") || item.CT1.StartsWith("PHS02") || item.CT1.StartsWith("PHS03") || (item.CT1 == "PHS07" && (item.CT3.Contains("02") || item.CT3.Contains("04") || item.CT3.Contains("05") || item.CT3.Contains("06") || item.CT3.Contains("07"))))
                    {
                        newRow["B2"] = "Xem";
                    }
                    // Example: SoHoSo values A, A, B give step data on the first and third rows,
                    // and only signing columns on the second.
                    value = item.SoHoSo;
                }
                table.Rows.Add(newRow);
            }
            // Assigning DataSource rebinds the grid and raises InitializeLayout. There the columns
            // are hidden, grouped and sized again, and cell activation is reapplied to the new
            // rows.
            ugLSGD.DataSource = table;
        }

        /// <summary>
        /// A zero thang or nam means no month or year filter. trangThai is the code "1", "-1" or
        /// "0" built in btnThucHien_Click, and sohoso is already trimmed.
        /// </summary>
        private void LoadGrid(int thang, int nam, string trangThai, string sohoso)
        {
            // The schema is rebuilt for each search, so column keys always match GetTable.
            DataTable table = GetTable();
            string value = "";
            // SearchALL receives the company ID together with all four filters. Zero month or year
            // and the status code are passed exactly as btnThucHien_Click built them.
            var listLSGDT = _lichsugiaodichDtSrv.SearchALL(DangNhap.ThongTinCongTy.ID, thang, nam, trangThai, sohoso);

            foreach (var item in listLSGDT)
            {
                var newRow = table.NewRow();
                newRow[_mapName.NameProperty(x => x.ID)] = item.ID;
                newRow[_mapName.NameProperty(x => x.CT3)] = item.CT3;
                newRow[_mapName.NameProperty(x => x.CT4)] = item.CT4;
                newRow[_mapName.NameProperty(x => x.CT7)] = item.CT7;
                // CT6 is displayed the same way as in LoadGridViewFirst: "0" becomes XML and
                // anything else PDF.
                newRow[_mapName.NameProperty(x => x.CT6)] = (item.CT6 == "0" ? "XML" : "PDF");
                newRow["B1"] = "Xem";
                newRow[_mapName.NameProperty(x => x.TrangThaiKy)] = (item.TrangThaiKy == true ? "Ký thành công" : "");
                newRow[_mapName.NameProperty(x => x.DuongDan)] = item.DuongDan;

                // Same grouping rule as in LoadGridViewFirst. The first row of each run of equal
                // SoHoSo carries the step data, so the service must return rows ordered or grouped
                // by dossier number.
                if (item.SoHoSo != value)
                {
                    newRow[_mapName.NameProperty(x => x.TrangThaiGui)] = (item.TrangThaiGui == true ? "Gửi thành công" : "");
                    newRow[_mapName.NameProperty(x => x.TrangThaiTraVe)] = item.TrangThaiTraVe;
                    newRow[_mapName.NameProperty(x => x.LyDo)] = item.LyDo;
                    newRow[_mapName.NameProperty(x => x.SoHoSo)] = item.SoHoSo;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc2)] = item.MoTaBuoc2;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc3)] = item.MoTaBuoc3;
                    newRow[_mapName.NameProperty(x => x.MoTaBuoc4)] = item.MoTaBuoc4;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc2)] = item.MaLoiBuoc2;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc3)] = item.MaLoiBuoc3;
                    newRow[_mapName.NameProperty(x => x.MaLoiBuoc4)] = item.MaLoiBuoc4;
                    newRow[_mapName.NameProperty(x => x.HoanThanhHS)] = item.HoanThanhHS;
                    // Same rule as in LoadGridViewFirst for the step-2 button. Keep both copies in
                    // step when the list of codes changes.
                    if (item.CT1.StartsWith("PHS01") || item.CT1.StartsWith("PHS02") || item.CT1.StartsWith("PHS03") || (item.CT1 == "PHS07" && (item.CT3.Contains("02") || item.CT3.Contains("04") || item.CT3.Contains("05") || item.CT3.Contains("06") || item.CT3.Contains("07"))))
                    {
                        newRow["B2"] = "Xem";
                    }
                    value = item.SoHoSo;
                }
                table.Rows.Add(newRow);
            }
            // As in LoadGridViewFirst, rebinding raises InitializeLayout for the filtered rows.
            ugLSGD.DataSource = table;
        }

        #endregion

        /// <summary>
        /// Every key looked up here must exist in GetTable's schema, or the column indexer throws
        /// while the grid is bound.
        /// </summary>
        private void ugLSGD_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            UltraGridOverride objOverRide = layout.Override;
            UltraGridBand band = layout.Bands[0];

            // Hidden columns stay in the row. ugLSGD_ClickCell still reads and writes DuongDan,
            // the MaLoiBuoc columns and HoanThanhHS through them.
            band.Columns[_mapName.NameProperty(x => x.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.DuongDan)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.CT6)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaLoiBuoc2)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaLoiBuoc3)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaLoiBuoc4)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.TrangThaiTraVe)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.HoanThanhHS)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.MaTraVe)].Hidden = true;
            band.Columns[_mapName.NameProperty(x => x.TrangThaiKy)].Hidden = true;
            // Grouping by CT3 with OutlookGroupBy turns each CT3 value into a group-by row.
            // ExpandAll then opens the groups so the detail rows are visible.
            e.Layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            // The arguments are the key, descending set to false and groupBy set to true. The
            // result is an ascending sort on CT3 that also groups the rows, so the group order
            // follows CT3.
            layout.Bands[0].SortedColumns.Add(_mapName.NameProperty(x => x.CT3), false, true);
            // ExpandAll is called after grouping so the new group-by rows exist when they are
            // expanded.
            ugLSGD.Rows.ExpandAll(true);
            // Only data rows are enumerated here. Group-by rows do not expose the data columns as
            // cells, so changing this loop needs checking against the grid's row types.
            IEnumerable collection = ugLSGD.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow row in collection) 
            {
                row.Cells[_mapName.NameProperty(x => x.CT3)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.CT4)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.SoHoSo)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.CT7)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.CT6)].Activation = Activation.Disabled;
                row.Cells["B1"].Activation = Activation.Disabled;
                row.Cells["B2"].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.TrangThaiKy)].Activation = Activation.Disabled;
                // ActivateOnly lets users select step descriptions, the dossier number and LyDo,
                // for example to copy them, without editing them.
                row.Cells[_mapName.NameProperty(x => x.MoTaBuoc2)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(x => x.MoTaBuoc3)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(x => x.MoTaBuoc4)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(x => x.TrangThaiGui)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.SoHoSo)].Activation = Activation.ActivateOnly;
                row.Cells[_mapName.NameProperty(x => x.TrangThaiTraVe)].Activation = Activation.Disabled;
                row.Cells[_mapName.NameProperty(x => x.LyDo)].Activation = Activation.ActivateOnly;
            }
            band.Columns[_mapName.NameProperty(x => x.DuongDan)].Hidden = true;
            // The pixel widths set here are starting sizes. The ResizeAllColumns autofit at the
            // end scales every visible column to fill the grid width.
            band.Columns[_mapName.NameProperty(x => x.CT4)].Width = 380;
            band.Columns[_mapName.NameProperty(x => x.MoTaBuoc2)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.LyDo)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.MoTaBuoc3)].Width = 200;
            band.Columns[_mapName.NameProperty(x => x.MoTaBuoc4)].Width = 200;

            band.Columns["B2"].Width = 70;
            band.Columns[_mapName.NameProperty(x => x.CT7)].Width = 80;
            band.Columns[_mapName.NameProperty(x => x.TrangThaiGui)].Width = 50;
            band.Columns[_mapName.NameProperty(x => x.TrangThaiKy)].Width = 50;
            band.Columns[_mapName.NameProperty(x => x.CT6)].Width = 20;
            band.Columns["B1"].Width = 50;
            // The Button style draws B1 and B2 as buttons. Clicking one is handled in
            // ugLSGD_ClickCell by checking the column key.
            band.Columns["B1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["B2"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            objOverRide.ActiveCellAppearance.Reset();
            objOverRide.ActiveRowAppearance.Reset();
            // AutoFree row sizing together with multiline cells lets rows grow to show long step
            // descriptions.
            objOverRide.RowSizing = RowSizing.AutoFree;
            objOverRide.CellMultiLine = DefaultableBoolean.True;
            layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        /// <summary>
        /// Raised once for each group-by row that the CT3 grouping in InitializeLayout creates.
        /// e.Row.Value holds that group's CT3 value.
        /// </summary>
        private void ugLSGD_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            // The group header shows only the CT3 value, not the default column caption and row
            // count.
            e.Row.Description = e.Row.Value.ToString();
        }

        /// <summary>
        /// Checks the inputs in order: spaces first, then all filters empty. Only after both pass
        /// are the filters turned into search arguments.
        /// </summary>
        private void btnThucHien_Click(object sender, EventArgs e)
        {
            // Dossier numbers with spaces are refused before searching. Leading or trailing spaces
            // are also refused because this check runs before the Trim below.
            if (txtSoHoSo.Text.Contains(" "))
            {
                // Returns before any filter is read, so nothing is reloaded and the grid keeps its
                // current rows.
                ZMessageNotify.OkWarning(AlertResource.velraRia_65, AlertResource.Alert);
                return;
            }
            // Searching is refused only when all four filters are empty.
            if (ConvertProcess.IsNullOrEmpty(cbbNam.Text) && ConvertProcess.IsNullOrEmpty(cbbThang.Text) && ConvertProcess.IsNullOrEmpty(txtSoHoSo.Text) && ConvertProcess.IsNullOrEmpty(cbbTrangThaiTraVe.Text))
            {
                // Both warnings leave the grid as it was.
                ZMessageNotify.OkWarning(AlertResource.velraRia_66, AlertResource.Alert);
                return;
            }
            else
            {
                // "Chờ xử lý", "Tất cả" and any text the user types all map to "0". Because of
                // this, choosing "Tất cả" searches for the same code as "Chờ xử lý".
                string trangThai = cbbTrangThaiTraVe.Text != ""? cbbTrangThaiTraVe.Text:"";

                // Equals is an exact, case-sensitive match, so these strings must stay identical
                // to the item texts set in InitializeComponent. For example, "Lỗi nhận hồ sơ"
                // becomes "-1".
                if (trangThai.Equals("Gửi thành công"))
                {
                    trangThai = "1";
                }
                else if (trangThai.Equals("Lỗi nhận hồ sơ"))
                {
                    trangThai = "-1";
                }
                else if (trangThai.Equals("Chờ xử lý"))
                {
                    trangThai = "0";
                }
                else trangThai = "0";
                // A month or year left at 0 reaches SearchALL as "no filter", as described on
                // LoadGrid.
                int thang = 0;
                // "Tất cả" is the first item added in the constructor. It and an empty selection
                // both leave thang at 0, meaning no month filter. int.Parse would throw on typed
                // text that is not a number.
                if (ConvertProcess.IsNotNullOrEmpty(cbbThang.SelectedItem) && !cbbThang.Text.Contains("Tất cả"))
                {
                    // Example: choosing the item 7 gives thang = 7. The year handling below works
                    // the same way, so 2024 gives nam = 2024.
                    thang = int.Parse(cbbThang.SelectedItem.ToString());
                }
                int nam = 0;
                if (ConvertProcess.IsNotNullOrEmpty(cbbNam.SelectedItem) && !cbbNam.Text.Contains("Tất cả"))
                {
                    nam = int.Parse(cbbNam.SelectedItem.ToString());
                }
                // A text containing a space has already returned above, so Trim here only strips
                // other whitespace such as tabs or line breaks.
                LoadGrid(thang, nam, trangThai, txtSoHoSo.Text.Trim());
            }            
        }

        /// <summary>
        /// One handler serves both button columns. The B1 branch does not return after showing the
        /// file, but the B2 test that follows fails for it because the key is not B2.
        /// </summary>
        private void ugLSGD_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == "B1")
            {
                // The file is opened only after the Office version check passes. Otherwise a
                // message is shown and the handler ends.
                if (!FormatProcess.CheckOfficeVersion())
                {
                    ZMessageNotify.Ok(AlertResource.Error_VersionOffice, AlertResource.Alert);
                    return;
                }
                // The path is built from Application.StartupPath, so the XmlKetQua folder must sit
                // beside the executable.
                string _fileAppPath = Application.StartupPath;
                string pathFolder = @"\XmlKetQua\";
                // DuongDan is a file name relative to the XmlKetQua folder under the application
                // directory. If the file is missing, nothing is shown and the user gets no
                // message.
                string pathXml = _fileAppPath + pathFolder + this.ugLSGD.ActiveRow.Cells[_mapName.NameProperty(x => x.DuongDan)].Value;
                if (File.Exists(pathXml))
                {
                    FormatProcess.ShowFile(pathXml);
                }
            }
            // Online lookup is offered only for CT3 values starting with GT_ or VT_. Other rows
            // with a B2 button do nothing when clicked.
            if ((e.Cell.Column.Key == "B2" && e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT3)].Value.ToString().StartsWith("GT_"))
                || (e.Cell.Column.Key == "B2" && e.Cell.Row.Cells[_mapName.NameProperty(x => x.CT3)].Value.ToString().StartsWith("VT_"))
                )
            {
                // Any exception from the lookup, the XML parsing or the save is shown through
                // ShowException. Cells already written to the row before the throw keep their new
                // values.
                try
                {
                    object[] result = null;

                    // An empty signature array is sent with the request.
                    byte[] resultSig = new byte[0];
                    string soHoSo = e.Cell.Row.Cells[_mapName.NameProperty(x => x.SoHoSo)].Value.ToString();
                    // The lookup uses the SoHoSo of the clicked row. On a continuation row of the
                    // grouping that cell is empty, and the method is then called with an empty
                    // string.
                    nhibernateCor.Domain.lichsugiaodich_dt lichsugiaodichdt = _lichsugiaodichDtSrv.GetBySoHoSo(soHoSo);
                    // Only dossiers not yet finished ("0") are sent to the service. "1" means
                    // accepted, "-1" means rejected, and both only show a message. Any other value
                    // does nothing at all.
                    if(lichsugiaodichdt.HoanThanhHS == "0")
                    {
                        log2File.WriteLog("Gửi yêu cầu tra cứu kết quả xử lý hồ sơ");
                        // The request carries the account credentials from DangNhap, the
                        // KyKetQuaVNPT operation constant and the dossier number as its payload.
                        // The client fills result through the ref argument.
                        FormMainXp.Client.Process(vBHXH.Constant.ProcessLename, DangNhap.TenTaiKhoan, DangNhap.MatKhau, ConstantProcess.callngay, ConstantProcess.KyKetQuaVNPT, soHoSo, resultSig, ref result);
                        // The reply is used only if its first element contains the Ketqua_tracuu
                        // marker. Otherwise the record is still saved unchanged and the success
                        // message still appears.
                        if (result != null && result[0].ToString().IndexOf("<Ketqua_tracuu>") != -1)
                        {
                            // All elements of the result are concatenated before the marker is
                            // stripped, so the remaining text must deserialize as one Envelopes
                            // document.
                            string xmlResult = String.Concat(result);// VALUE RETURN TRA VE 
                            // Replace removes every copy of the marker, not only the first.
                            xmlResult = xmlResult.Replace("<Ketqua_tracuu>", "");
                            log2File.WriteLog("Nhận File Mô tả lịch sử xử lý");
                            #region Xử lý
                            XmlSerializer deserializer = new XmlSerializer(typeof(vBHXH.Models.Envelopes));
                            // Deserialize throws if the text does not match the Envelopes shape.
                            // That ends in the catch before anything is saved.
                            vBHXH.Models.Envelopes envelopes = (vBHXH.Models.Envelopes)deserializer.Deserialize(new StringReader(xmlResult));
                            // Step 1's code and description go into TrangThaiTraVe and LyDo. They
                            // then decide whether the later steps are read at all.
                            lichsugiaodichdt.TrangThaiTraVe = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_1.Ma_ketqua;
                            lichsugiaodichdt.LyDo = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_1.Mota_ketqua;
                            // Steps are evaluated in order, each only if the one before succeeded:
                            // step 1 needs "0", steps 2 and 3 need "00". The first failing step
                            // with a non-empty code sets HoanThanhHS to "-1". An empty code leaves
                            // it at "0", so the dossier is still looked up next time.
                            if (lichsugiaodichdt.TrangThaiTraVe == "0" && !ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.TrangThaiTraVe))
                            {
                                // A missing Buoc_2 stores empty strings. Example: step 1 "0" with
                                // no Buoc_2 gives MaLoiBuoc2 "", which takes the last else below
                                // and sets HoanThanhHS to "0".
                                lichsugiaodichdt.MaLoiBuoc2 = ConvertProcess.IsNotNullOrEmpty(envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_2)? envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_2.Ma_ketqua: "";
                                lichsugiaodichdt.MoTaBuoc2 = ConvertProcess.IsNotNullOrEmpty(envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_2) ? envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_2.Mota_ketqua: "";
                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaLoiBuoc2)].Value = lichsugiaodichdt.MaLoiBuoc2;
                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.MoTaBuoc2)].Value = lichsugiaodichdt.MoTaBuoc2;
                                if (lichsugiaodichdt.MaLoiBuoc2 == "00")
                                {
                                    // When step 2 is "00" but Buoc_3 is missing, HoanThanhHS is
                                    // not assigned. It keeps the "0" that let this branch run, so
                                    // the dossier is looked up again next time.
                                    if (ConvertProcess.IsNotNullOrEmpty(envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_3))
                                    {
                                        lichsugiaodichdt.MaLoiBuoc3 = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_3.Ma_ketqua;
                                        lichsugiaodichdt.MoTaBuoc3 = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_3.Mota_ketqua;
                                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaLoiBuoc3)].Value = lichsugiaodichdt.MaLoiBuoc3;
                                        e.Cell.Row.Cells[_mapName.NameProperty(x => x.MoTaBuoc3)].Value = lichsugiaodichdt.MoTaBuoc3;
                                        if (lichsugiaodichdt.MaLoiBuoc3 == "00")
                                        {
                                            // In the same way, a missing Buoc_4 leaves HoanThanhHS
                                            // at "0".
                                            if (ConvertProcess.IsNotNullOrEmpty(envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_4))
                                            {
                                                lichsugiaodichdt.MaLoiBuoc4 = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_4.Ma_ketqua;
                                                lichsugiaodichdt.MoTaBuoc4 = envelopes.Body.KetQuaTiepNhanHosoResponse.KetQuaTiepNhanHosoResult.Ketqua_tracuu.Buoc_4.Mota_ketqua;
                                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.MaLoiBuoc4)].Value = lichsugiaodichdt.MaLoiBuoc4;
                                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.MoTaBuoc4)].Value = lichsugiaodichdt.MoTaBuoc4;
                                                // Any non-empty step-4 code other than "0" completes
                                                // the dossier ("1"). Step 4 "0" marks it rejected
                                                // ("-1").
                                                if (lichsugiaodichdt.MaLoiBuoc4 != "0" && !ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.MaLoiBuoc4))
                                                {
                                                    // Example: step 4 code "1" completes the dossier,
                                                    // and later clicks only show the processed message.
                                                    lichsugiaodichdt.HoanThanhHS = "1";
                                                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoanThanhHS)].Value = lichsugiaodichdt.HoanThanhHS;
                                                }
                                                else if (!ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.MaLoiBuoc4))
                                                {
                                                    lichsugiaodichdt.HoanThanhHS = "-1";
                                                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoanThanhHS)].Value = lichsugiaodichdt.HoanThanhHS;
                                                }
                                                else lichsugiaodichdt.HoanThanhHS = "0";
                                            }
                                        }
                                        else if (!ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.MaLoiBuoc3))
                                        {
                                            // Example: step 3 code "05" marks the dossier
                                            // rejected, and step 4 is not read.
                                            lichsugiaodichdt.HoanThanhHS = "-1";
                                            e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoanThanhHS)].Value = lichsugiaodichdt.HoanThanhHS;
                                        }
                                        else lichsugiaodichdt.HoanThanhHS = "0";
                                    }
                                }
                                else if (!ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.MaLoiBuoc2))
                                {
                                    // Example: step 2 code "01" marks the dossier rejected, and
                                    // steps 3 and 4 are not read.
                                    lichsugiaodichdt.HoanThanhHS = "-1";
                                    e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoanThanhHS)].Value = lichsugiaodichdt.HoanThanhHS;
                                }
                                else lichsugiaodichdt.HoanThanhHS = "0";
                            }
                            else if(!ConvertProcess.StrIsNullOrEmpty(lichsugiaodichdt.TrangThaiTraVe))
                            {
                                // Example: step 1 code "1" marks the dossier rejected at once, and
                                // no step columns are changed.
                                lichsugiaodichdt.HoanThanhHS = "-1";
                                e.Cell.Row.Cells[_mapName.NameProperty(x => x.HoanThanhHS)].Value = lichsugiaodichdt.HoanThanhHS;
                            }
                            else lichsugiaodichdt.HoanThanhHS = "0";

                            #endregion
                        }
                        // The entity is saved by MaTraVe even when no step changed. The grid only
                        // receives cells set above; TrangThaiTraVe and LyDo are saved but are not
                        // pushed back to the row.
                        _lichsugiaodichDtSrv.UpdateByMaTraVe(lichsugiaodichdt);
                        // Shown after every save in this branch, whether or not the reply carried
                        // the marker.
                        ZMessageNotify.Ok("Cập nhật trạng thái mô tả thành công!", AlertResource.Alert);
                    }
                    else if(lichsugiaodichdt.HoanThanhHS == "1")
                    {
                        ZMessageNotify.Ok("Hồ sơ đã được xử lý thành công!", AlertResource.Alert);
                    }
                    else if(lichsugiaodichdt.HoanThanhHS == "-1")
                    {
                        ZMessageNotify.OkError("Hồ sơ đã bị từ chối tiếp nhận!", AlertResource.Error);
                    }
                    
                    
                }
                catch (Exception ex)
                {
                    // The false argument and empty text are passed unchanged to the shared
                    // exception display.
                    FormatProcess.ShowException(ex, false, "");
                }

            }
        }

        /// <summary>
        /// Assigning Value selects the matching integer items added in the constructor. It does not
        /// start a search.
        /// </summary>
        private void frmLichsugiaodich_Load(object sender, EventArgs e)
        {
            // The current month and year select the matching items added in the constructor.
            cbbThang.Value = DateTime.Now.Month;
            cbbNam.Value = DateTime.Now.Year;
        }

        /// <summary>
        /// Asks the remote client for updates on every return code the company has, in one request,
        /// and hands the parsed transactions to UpdateTrangThai. It runs only from btnLamMoi_Click,
        /// whose catch receives its exceptions.
        /// </summary>
        private void ExportDatainVN()
        {
            var client =  FormMainXp.Client;
            object[] result = null;
            byte[] resultSig = new byte[0];
            // The return codes are joined with commas, with no leading comma: codes A, B and C
            // give "A,B,C". An empty list sends an empty string.
            var list = _lichsugiaodichDtSrv.Get_All_MaTraVe(DangNhap.ThongTinCongTy.ID);
            string maTraVe ="";
            // flat marks whether the first code has been written yet, so only later codes get a
            // comma in front.
            int flat = 0;
            foreach (var i in list)
            {
                if(flat == 0)
                {
                    maTraVe +=i.MaTraVe;
                    flat = 1;
                }    
                else
                {
                    maTraVe = maTraVe + "," + i.MaTraVe;
                }    
            }
            log2File.WriteLog("Nhận File Mô tả lịch sử vn");
            // The same Process call as the single-dossier lookup, but with the
            // GiaoDichBHXHGetValueMessage operation and the joined code list as the payload.
            client.Process(vBHXH.Constant.ProcessLename, DangNhap.TenTaiKhoan, DangNhap.MatKhau, ConstantProcess.callngay, ConstantProcess.GiaoDichBHXHGetValueMessage, maTraVe, resultSig, ref result);
            // Only the first result element is parsed here, unlike the single-dossier lookup. Each
            // LstTransactionVN element becomes one TransactionVN. The DateTime cast throws if
            // amnd_date is missing or malformed.
            if (result != null && result[0].ToString().IndexOf("<Ketqua_tracuu>") != -1)
            {
                log2File.WriteLog("Xử lý File xml mô tả lịch sử vn");
                // Any further result elements are ignored here.
                string xmlResult = result[0].ToString();// VALUE RETURN TRA VE 
                xmlResult = xmlResult.Replace("<Ketqua_tracuu>", "");
                // Parse throws on text that is not well formed, for example if other content is
                // left after the marker is removed.
                XDocument sDoc = XDocument.Parse(xmlResult);
                // Only direct children of the root named LstTransactionVN are read. The string
                // casts return null for a missing element instead of throwing.
                var getResult = sDoc.Root.Elements("LstTransactionVN").Select(x => new nhibernateCor.Domain.TransactionVN()
                {
                    amnd_state = (string)x.Element("amnd_state"),
                    amnd_date = (DateTime)x.Element("amnd_date"),
                    amnd_officer = (string)x.Element("amnd_officer"),
                    amnd_prev = (string)x.Element("amnd_prev"),
                    id = (string)x.Element("id"),
                    ma_loi = (string)x.Element("ma_loi"),
                    ten_loi = (string)x.Element("ten_loi"),
                    so_ho_so = (string)x.Element("so_ho_so")
                }).ToList();

                // If no reply with the Ketqua_tracuu marker comes back, nothing is updated and no
                // message is shown.
                if (!_lichsugiaodichDtSrv.UpdateTrangThai(getResult))
                {
                    // This error appears only when the service returns false. Exceptions from the
                    // service propagate to btnLamMoi_Click instead.
                    ZMessageNotify.OkError(AlertResource.velraRia_57, AlertResource.Error);
                }
            }
        }

        /// <summary>
        /// Each byte is written as uppercase hex without padding, so byte values below 0x10 give
        /// one digit instead of two. For example, 0x0A becomes "A", and the result can be shorter
        /// than 32 characters. Input characters outside ASCII are encoded as '?' before hashing.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // MD5 always produces 16 bytes. With the unpadded formatting the result is 16 to 32
            // hex characters long.
            MD5 md5Hasher = MD5.Create();
            byte[] data = Encoding.ASCII.GetBytes(input);
            byte[] hashs = md5Hasher.ComputeHash(data);
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < hashs.Length; i++)
            {
                // Example: bytes 0xAB and 0x05 add "AB" and then "5".
                sBuilder.Append(hashs[i].ToString("X"));
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// Runs the batch status update and then reloads the unfiltered list. The loading form is
        /// shown before the try so it is visible during the remote call.
        /// </summary>
        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            // The loading form is closed on every path, including when ExportDatainVN throws.
            ZThreadLoadingFrm.ShowForm("Đang cập nhật trạng thái...", 0);
            try
            {
                // If ExportDatainVN throws, the filters are not cleared and the grid is not
                // reloaded. The grid keeps its previous rows.
                ExportDatainVN();
                txtSoHoSo.Text = "";
                // Filters are cleared before reloading, so the unfiltered company list is shown after
                // the refresh.
                cbbThang.Text = "";
                cbbNam.Text = "";
                cbbTrangThaiTraVe.Text = "";
                // The reload reads the records that ExportDatainVN has just updated, so the grid
                // shows the new states.
                LoadGridViewFirst();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// The usual designer disposal pattern. The components container is disposed only on an
        /// explicit Dispose, never from a finalizer call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a top panel with the filters and buttons and a bottom panel with the title and
        /// the grid. It also wires the click, grid and Load handlers that the rest of this control
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLichsugiaodich));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.ultralblNote = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoHoSo = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbTrangThaiTraVe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnThucHien = new Infragistics.Win.Misc.UltraButton();
            this.lblLoai = new Infragistics.Win.Misc.UltraLabel();
            this.cbbNam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbThang = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ugLSGD = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTrangThaiTraVe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbThang)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLSGD)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1333, 129);
            this.panel2.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLamMoi);
            this.groupBox1.Controls.Add(this.ultralblNote);
            this.groupBox1.Controls.Add(this.txtSoHoSo);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.cbbTrangThaiTraVe);
            this.groupBox1.Controls.Add(this.btnThucHien);
            this.groupBox1.Controls.Add(this.lblLoai);
            this.groupBox1.Controls.Add(this.cbbNam);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbbThang);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1333, 129);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // btnLamMoi
            // 
            appearance1.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance1;
            this.btnLamMoi.Location = new System.Drawing.Point(480, 88);
            this.btnLamMoi.Margin = new System.Windows.Forms.Padding(4);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(156, 33);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới";
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // ultralblNote
            // 
            this.ultralblNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.ultralblNote.Appearance = appearance2;
            this.ultralblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F);
            this.ultralblNote.Location = new System.Drawing.Point(691, 11);
            this.ultralblNote.Margin = new System.Windows.Forms.Padding(4);
            this.ultralblNote.Name = "ultralblNote";
            this.ultralblNote.Size = new System.Drawing.Size(635, 117);
            this.ultralblNote.TabIndex = 9;
            this.ultralblNote.Text = resources.GetString("ultralblNote.Text");
            // 
            // txtSoHoSo
            // 
            this.txtSoHoSo.Location = new System.Drawing.Point(433, 54);
            this.txtSoHoSo.Margin = new System.Windows.Forms.Padding(4);
            this.txtSoHoSo.MaxLength = 100;
            this.txtSoHoSo.Name = "txtSoHoSo";
            this.txtSoHoSo.Size = new System.Drawing.Size(203, 22);
            this.txtSoHoSo.TabIndex = 8;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(297, 58);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(62, 17);
            this.ultraLabel3.TabIndex = 7;
            this.ultraLabel3.Text = "Số hồ sơ";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(297, 26);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(113, 17);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Trạng thái";
            // 
            // cbbTrangThaiTraVe
            // 
            this.cbbTrangThaiTraVe.AutoSize = false;
            this.cbbTrangThaiTraVe.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem2";
            valueListItem1.DisplayText = "Tất cả";
            valueListItem2.DataValue = "ValueListItem0";
            valueListItem2.DisplayText = "Gửi thành công";
            valueListItem3.DataValue = "Chờ xử lý";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "Lỗi nhận hồ sơ";
            this.cbbTrangThaiTraVe.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.cbbTrangThaiTraVe.Location = new System.Drawing.Point(433, 20);
            this.cbbTrangThaiTraVe.Margin = new System.Windows.Forms.Padding(4);
            this.cbbTrangThaiTraVe.Name = "cbbTrangThaiTraVe";
            this.cbbTrangThaiTraVe.Size = new System.Drawing.Size(203, 27);
            this.cbbTrangThaiTraVe.TabIndex = 5;
            // 
            // btnThucHien
            // 
            appearance3.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.btnThucHien.Appearance = appearance3;
            this.btnThucHien.Location = new System.Drawing.Point(316, 87);
            this.btnThucHien.Margin = new System.Windows.Forms.Padding(4);
            this.btnThucHien.Name = "btnThucHien";
            this.btnThucHien.Size = new System.Drawing.Size(156, 33);
            this.btnThucHien.TabIndex = 4;
            this.btnThucHien.Text = "Thực hiện";
            this.btnThucHien.Click += new System.EventHandler(this.btnThucHien_Click);
            // 
            // lblLoai
            // 
            this.lblLoai.AutoSize = true;
            this.lblLoai.Location = new System.Drawing.Point(25, 207);
            this.lblLoai.Margin = new System.Windows.Forms.Padding(4);
            this.lblLoai.Name = "lblLoai";
            this.lblLoai.Size = new System.Drawing.Size(0, 0);
            this.lblLoai.TabIndex = 2;
            // 
            // cbbNam
            // 
            this.cbbNam.AllowDrop = true;
            this.cbbNam.AutoSize = false;
            this.cbbNam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbbNam.Location = new System.Drawing.Point(89, 52);
            this.cbbNam.Margin = new System.Windows.Forms.Padding(4);
            this.cbbNam.MaxDropDownItems = 5;
            this.cbbNam.Name = "cbbNam";
            this.cbbNam.Size = new System.Drawing.Size(200, 27);
            this.cbbNam.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 57);
            this.label3.Margin = new System.Windows.Forms.Padding(4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Năm";
            // 
            // cbbThang
            // 
            this.cbbThang.AutoSize = false;
            this.cbbThang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbbThang.Location = new System.Drawing.Point(89, 21);
            this.cbbThang.Margin = new System.Windows.Forms.Padding(4);
            this.cbbThang.Name = "cbbThang";
            this.cbbThang.Size = new System.Drawing.Size(200, 27);
            this.cbbThang.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tháng";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 129);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1333, 463);
            this.panel1.TabIndex = 3;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ugLSGD);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 59);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(1333, 404);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            // 
            // ugLSGD
            // 
            this.ugLSGD.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugLSGD.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugLSGD.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugLSGD.DisplayLayout.GroupByBox.Hidden = true;
            this.ugLSGD.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugLSGD.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugLSGD.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugLSGD.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugLSGD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugLSGD.Location = new System.Drawing.Point(4, 19);
            this.ugLSGD.Margin = new System.Windows.Forms.Padding(4);
            this.ugLSGD.Name = "ugLSGD";
            this.ugLSGD.Size = new System.Drawing.Size(1325, 381);
            this.ugLSGD.TabIndex = 19;
            this.ugLSGD.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugLSGD_InitializeLayout);
            this.ugLSGD.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugLSGD_ClickCell);
            this.ugLSGD.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.ugLSGD_InitializeGroupByRow);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ultraLabel1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(1333, 59);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(4, 19);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(1325, 36);
            this.ultraLabel1.TabIndex = 5;
            this.ultraLabel1.Text = "LỊCH SỬ GIAO DỊCH";
            // 
            // frmLichsugiaodich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmLichsugiaodich";
            this.Size = new System.Drawing.Size(1333, 592);
            this.Load += new System.EventHandler(this.frmLichsugiaodich_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTrangThaiTraVe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbThang)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugLSGD)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The container that Dispose releases. InitializeComponent never assigns it, so the null
        /// check in Dispose matters.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraButton btnThucHien;
        private Infragistics.Win.Misc.UltraLabel lblLoai;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbNam;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbThang;
        private Infragistics.Win.Misc.UltraLabel label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Its layout defaults are set in InitializeComponent, and each rebind adjusts them further
        /// in ugLSGD_InitializeLayout.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugLSGD;
        private System.Windows.Forms.TextBox txtSoHoSo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Its item texts are the strings that btnThucHien_Click compares when it builds the status
        /// code.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbTrangThaiTraVe;
        private Infragistics.Win.Misc.UltraLabel ultralblNote;
        /// <summary>
        /// Starts the batch refresh in btnLamMoi_Click.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
    }
}
