/*
 * Shows the company's personnel records in a grid with a tick column, lets the user pick which
 * people to link, and hands that choice and a few entered values back to the caller once the form
 * closes. The constructor loads every record through the resolved service, copies the records into
 * a DataTable and binds it, and the grid layout handler then sets up the columns and clears every
 * tick. Ticks are mirrored in listhsns (codes) and PhongBan (department names), and the count
 * label shows how many rows are ticked. The name and department boxes filter the grid, and while a
 * filter is on, listsearch holds the matching unticked rows so that select-all acts only on the
 * filtered set. The KhongChay flag lets code set the select-all box without running its handler,
 * and only a mouse press on that box clears the flag.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;

namespace vBHXH.Frm
{
    public class FrmLinkDataHSNS_D03595 : FGiaoDienMau
    {
        /// <summary>
        /// Copy of the "Xuất TK1" box, written only when the Linkdata button passes its checks.
        /// </summary>
        public bool xuattk1;
        private readonly DataTable _tableNhanSu;
        /// <summary>
        /// Rows taken as (code in Ma_QuanHe, department in Ten_QuanHe). Search clears it on every
        /// keystroke and LocPBall refills it with unticked rows matching the filter. Unticking a row
        /// in filtered mode also appends that row.
        /// </summary>
        public List<MoiQuanHe> listsearch;
        /// <summary>
        /// Resolved once in the constructor and used there only, to load the records.
        /// </summary>
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Records for the current company. Its Count is the total shown when select-all is ticked
        /// with no filter.
        /// </summary>
        private IList<ns_hosonhansu> _lstHosonhansus;
        /// <summary>
        /// Codes of ticked rows. Every add checks Contains first, so each code appears at most
        /// once.
        /// </summary>
        public List<string> listhsns;
        /// <summary>
        /// Region value read by the caller. It is set to 0 whenever the Linkdata click fails
        /// validation.
        /// </summary>
        public int STTVungDL;
        /// <summary>
        /// Department names added and removed in the same steps as listhsns, so both lists keep the
        /// same length. Remove takes the first equal name, so only the number of entries per
        /// department stays tied to listhsns, not their positions.
        /// </summary>
        public List<string> PhongBan;
        /// <summary>
        /// When true, chball_CheckedChanged returns at once. Code sets it just before it changes
        /// chball.Checked itself, and chball_MouseDown clears it.
        /// </summary>
        private bool KhongChay = false;
        /// <summary>
        /// 0 while no filter is on, 1 once LocPBall has run. chball_CheckedChanged and
        /// ugDanhSach_CellChange choose their branch by it.
        /// </summary>
        private int KeySearch = 0;
        /// <summary>
        /// Trimmed, lowercased keys matched with Contains, so an empty key matches any row.
        /// </summary>
        private string KeySearchTen = "";
        private string KeySearchPB = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCbvungdl;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbphuongan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtTuNgay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private System.Windows.Forms.CheckBox chball;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoThangDong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTienDong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.CheckBox chbxuattk1;


        public string FileName { get; set; }

        /// <summary>
        /// Set from the month box text on the Linkdata click. It stays null while that box is left
        /// empty.
        /// </summary>
        public string TuThang { get; private set; }
        public string PhuongThuc { get; private set; }
        /// <summary>
        /// Value (Ma) of the chosen Phương án item as text, or an empty string when none is chosen.
        /// </summary>
        public string PhuongAn { get; private set; }
        public string TienDong { get; private set; }

        public string SoThangDong { get; private set; }

        /// <summary>
        /// HasTK01 sets the starting state of the export box. The layout handler is attached before
        /// DataSource is set, so it runs for the bound table and clears every tick.
        /// </summary>
        public FrmLinkDataHSNS_D03595(bool HasTK01 = true)
        {
            InitializeComponent();

            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _tableNhanSu = new DataTable();
            listsearch = new List<Base.MoiQuanHe>();
            _lstHosonhansus = new List<ns_hosonhansu>();
            listhsns = new List<string>();
            PhongBan = new List<string>();
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            // The combo shows the Ten column and returns the Ma column.
            CreateUltraCombo(cbbphuongan, vBHXH.Base.CaseClass.lstPhuongAnBHYT, "Ten", "Ma");
            _lstHosonhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            _tableNhanSu = GetTable();
            // With no records, whether null or empty, the empty table is still bound, so the grid
            // still has every column the layout handler names.
            if (_lstHosonhansus != null && _lstHosonhansus.Count > 0)
            {
                ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, _lstHosonhansus);
            }
            else
            {
                ugDanhSach.DataSource = _tableNhanSu;
            }

            chbxuattk1.Checked = HasTK01;
        }

        #region Function

        /// <summary>
        /// Binds a combo to a list, hides all its columns except the display one, hides the headers
        /// and sizes the list to fit. Any exception is shown to the user instead of being thrown.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;
                foreach (var c in uc.Rows.Band.Columns)
                {
                    c.Hidden = true;
                }
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.ColHeadersVisible = false;
                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Column order matters: LinkData sits at index 1, which is the index ugDanhSach_CellChange
        /// tests for. Ma is the key that every handler uses to match rows.
        /// </summary>
        private DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("Stt", typeof(int)).Caption = "Stt";
            dt.Columns.Add("LinkData", typeof(bool)).Caption = "Linkdata";
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("HovaTen", typeof(string)).Caption = "Họ và tên";
            dt.Columns.Add("GioiTinh", typeof(string)).Caption = "Giới tính";
            dt.Columns.Add("SoBHXH", typeof(string)).Caption = "Số BHXH";
            dt.Columns.Add("MaBHXH", typeof(string)).Caption = "Mã BHXH";
            dt.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "Ngày Sinh";
            dt.Columns.Add("ChucVu", typeof(string)).Caption = "Chức vụ";
            dt.Columns.Add("PhongBan", typeof(string)).Caption = "Phòng ban";

            return dt;
        }

        /// <summary>
        /// Ma is hidden but stays the row key. Stt is pinned at one pixel wide. LinkData is left
        /// enabled and drawn as a check box.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //init Layout of Ultrgrid
            var band = e.Layout.Bands[0];

            band.Columns["Ma"].Hidden = true;
            band.Columns["HovaTen"].Width = 250;
            band.Columns["SoBHXH"].Width = 150;
            band.Columns["MaBHXH"].Width = 150;
            band.Columns["ChucVu"].Width = 250;
            band.Columns["HovaTen"].CellActivation = Activation.Disabled;
            band.Columns["GioiTinh"].CellActivation = Activation.Disabled;
            band.Columns["SoBHXH"].CellActivation = Activation.Disabled;
            band.Columns["MaBHXH"].CellActivation = Activation.Disabled;
            band.Columns["NgaySinh"].CellActivation = Activation.Disabled;
            band.Columns["ChucVu"].CellActivation = Activation.Disabled;
            band.Columns["Stt"].CellActivation = Activation.Disabled;

            band.Columns["Stt"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["Stt"].Width = 1;
            band.Columns["Stt"].MinWidth = 1;
            band.Columns["Stt"].MaxWidth = 1;
            band.Columns["Stt"].Header.Fixed = true;
            //init ultragrid
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            // Row selectors show each row's index number in bold black.
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            band.Columns["LinkData"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // New rows hold DBNull in LinkData. Setting false here makes the later ToString tests
            // see "False" rather than an empty string.
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                row.Cells["LinkData"].Value = false;
            }
        }

        /// <summary>
        /// Appends one row per record to the given table and returns that same table. Stt and
        /// LinkData are left unset here, and the department name is looked up from the record's
        /// department code.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            if (lst != null)
                foreach (var item in lst)
                {
                    var row = dt.NewRow();
                    row["Ma"] = item.Ma;
                    row["HovaTen"] = item.HovaTen;
                    row["GioiTinh"] = item.GetGioiTinhStr();
                    row["SoBHXH"] = item.SoSoBHXH;
                    row["MaBHXH"] = item.MaSoBHXH;
                    // NgaySinh is text parsed into a DateTime column. An empty value or text that
                    // cannot be parsed leaves the cell as DBNull.
                    DateTime ngaySinh;
                    if (!string.IsNullOrEmpty(item.NgaySinh) && DateTime.TryParse(item.NgaySinh, out ngaySinh)) row["NgaySinh"] = ngaySinh;
                    row["ChucVu"] = item.ChucVuNew;
                    row["PhongBan"] = CaseClass.GetTenPhongBanbyMa(item.MaPhongBan);
                    dt.Rows.Add(row);
                }
            return dt;
        }

        #endregion

        #region Events


        /// <summary>
        /// Checks the region first and the selection count second, and only then copies the entries
        /// out and closes. For example, "Vùng khác" stores the string "999", and Convert.ToInt32
        /// turns it into 999 just as the numeric items give 111, 121 or 211.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty region text stops here, resets STTVungDL to 0 and leaves the form open.
                if (ultraCbvungdl.Text == "")
                {
                    ZMessageNotify.Ok(@"Vui lòng chọn vùng để linkdata", "Thông báo");
                    STTVungDL = 0;
                }
                else if ((lbltongso.Text == "") || (lbltongso.Text == "0"))
                {
                    // The count label also serves as the selection gate: empty or "0" means
                    // nothing is ticked.
                    ZMessageNotify.Ok(@"Chưa chọn nhân viên để xuất hồ sơ. Vui lòng chọn!", @"Thông báo");
                    STTVungDL = 0;
                }
                else
                {
                    STTVungDL = Convert.ToInt32(ultraCbvungdl.Value);
                    // With an empty month box, TuThang is left as it was, which is null on first
                    // use.
                    if (!string.IsNullOrEmpty(txtTuNgay.Text))
                    {
                        TuThang = txtTuNgay.Text;
                        if (string.IsNullOrEmpty(TuThang))
                        {
                            return;
                        }
                    }
                    TienDong = txtTienDong.Text;
                    SoThangDong = txtSoThangDong.Text;
                    PhuongAn = cbbphuongan.Value != null ? cbbphuongan.Value.ToString() : "";
                    xuattk1 = chbxuattk1.Checked;
                    // Closes the form. The caller reads the public properties set just
                    // above.
                    Close();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Chooses one of four branches by the tick state and KeySearch. With no filter it ticks or
        /// unticks every row and rebuilds or clears the lists. With a filter, ticking adds the
        /// unticked matches held in listsearch, and unticking removes only the ticked rows that
        /// match the filter.
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            if (!KhongChay)
            {
                if (_lstHosonhansus != null)
                {
                    var ds = ugDanhSach.DataSource as DataTable;
                    string manv;
                    if (chball.Checked && KeySearch == 0)
                    {
                        // The total comes from the loaded record list and not from listhsns.
                        lbltongso.Text = _lstHosonhansus.Count.ToString();
                        foreach (var row in ugDanhSach.Rows)
                        {
                            // Every grid row is ticked. A code already in listhsns is not added
                            // again, so earlier ticks keep their single entry.
                            manv = row.Cells["Ma"].Value != null ? row.Cells["Ma"].Value.ToString() : null;
                            row.Cells["LinkData"].Value = true;
                            if (!listhsns.Contains(manv))
                            {
                                listhsns.Add(manv);
                                PhongBan.Add((row.Cells["PhongBan"].Value).ToString());
                            }
                        }
                        listsearch.Clear();
                    }
                    else if (!chball.Checked && KeySearch == 0)
                    {
                        lbltongso.Text = "0";
                        foreach (var row in ugDanhSach.Rows)
                        {
                            row.Cells["LinkData"].Value = false;
                        }
                        listhsns.Clear();
                        PhongBan.Clear();
                        listsearch.Clear();
                    }
                    else if (chball.Checked && KeySearch != 0)
                    {
                        // Each pending entry is added to the lists and its grid row is ticked. The
                        // inner loop stops at the first row whose Ma matches.
                        foreach (var searchitem in listsearch)
                        {
                            if (!listhsns.Contains(searchitem.Ma_QuanHe))
                            {
                                listhsns.Add(searchitem.Ma_QuanHe);
                                PhongBan.Add(searchitem.Ten_QuanHe);

                            }
                            foreach (var row in ugDanhSach.Rows)
                            {
                                if (row.Cells["Ma"].Value != null &&
                                    row.Cells["Ma"].Value.ToString().Equals(searchitem.Ma_QuanHe))
                                {
                                    row.Cells["LinkData"].Value = true;
                                    break;
                                }
                            }
                        }
                        // Every pending row is now ticked, so nothing remains pending.
                        listsearch.Clear();
                        lbltongso.Text = listhsns.Count.ToString();
                    }
                    else if (!chball.Checked && KeySearch != 0)
                    {
                        // Runs the filter test again on the bound table. Each ticked row that
                        // matches goes into listsearch, leaves listhsns and PhongBan, and is
                        // unticked in the grid, while rows outside the filter keep their ticks.
                        // For example, with 5 ticked in all and 2 of them matching, the count
                        // drops to 3.
                        var dr = from row in ds.AsEnumerable()
                                 where row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) &&
                                    row.Field<string>("HovaTen").ToLower().Contains(KeySearchTen)
                                 select row;
                        if (dr.Count() > 0)
                        {
                            foreach (var item in dr)
                            {
                                // LinkData holds a bool, so ToString gives "True" for a ticked
                                // row.
                                if (item["LinkData"].ToString().Equals("True"))
                                {
                                    listsearch.Add(new MoiQuanHe()
                                    {
                                        Ma_QuanHe = item["Ma"].ToString(),
                                        Ten_QuanHe =
                                        item["PhongBan"].ToString()
                                    });
                                    if (listhsns.Contains(item["Ma"].ToString()))
                                    {
                                        listhsns.Remove(item["Ma"].ToString());
                                        PhongBan.Remove(item["PhongBan"].ToString());
                                    }
                                    foreach (var row in ugDanhSach.Rows)
                                    {
                                        if (row.Cells["Ma"].Value != null &&
                                            row.Cells["Ma"].Value.ToString().Equals(item["Ma"].ToString()))
                                        {
                                            row.Cells["LinkData"].Value = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            lbltongso.Text = listhsns.Count.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every change to either search box, and rebuilds listsearch from scratch each
        /// time.
        /// </summary>
        private void Search()
        {
            listsearch.Clear();
            // Both boxes empty: the filter is dropped and select-all is set by the guard flag. It
            // is ticked when every row is ticked and unticked otherwise, without changing any
            // row.
            if (ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) && ConvertProcess.StrIsNullOrEmpty(txtphongban.Text))
            {
                KeySearchTen = "";
                KeySearchPB = "";
                KeySearch = 0;
                // Setting Checked to the value it already has raises no event, so KhongChay then
                // stays true until the next mouse press on the box.
                if (!ugDanhSach.Rows.All(c => c.Cells["LinkData"].Value.ToString() == "True"))
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = true;
                }

                var band = ugDanhSach.DisplayLayout.Bands[0];
                // Removes the column filters so that all rows show again.
                band.ColumnFilters.ClearAllFilters();
                band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            }
            else
            {
                // For example, "  ABC " becomes the key "abc".
                KeySearchTen = !ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text)
                    ? txtTimKiem.Text.Trim().ToLower()
                    : "";
                KeySearchPB = !ConvertProcess.StrIsNullOrEmpty(txtphongban.Text)
                    ? txtphongban.Text.Trim().ToLower()
                    : "";
                // LocPBall sets KeySearch to 1 and fills listsearch before the branches below read
                // it.
                var all = LocPBall();
                // A filter that matches nothing unticks select-all. A match with unticked rows in
                // listsearch also unticks it. A match with no unticked rows ticks it.
                if (listsearch.Count <= 0 && !all)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else if (listsearch.Count > 0)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = true;
                }
            }
        }

        /// <summary>
        /// Applies the name and department keys as grid column filters and also runs the same test
        /// on the bound table. It returns true when at least one row matches, and collects the
        /// matching unticked rows into listsearch once per code. The table test lowercases both sides
        /// and uses Contains, so an empty key matches every row.
        /// </summary>
        private bool LocPBall()
        {
            // Marks the filter as on even when no row matches.
            KeySearch = 1;
            var band = ugDanhSach.DisplayLayout.Bands[0];
            // Old conditions are cleared first so that keys from an earlier keystroke do not pile
            // up.
            band.ColumnFilters.ClearAllFilters();
            band.ColumnFilters["HovaTen"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchTen);
            band.ColumnFilters["PhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchPB);
            var ds = ugDanhSach.DataSource as DataTable;
            // The same test as the grid filter, run on the table, so that unticked matches can be
            // collected.
            var dr = from row in ds.AsEnumerable()
                     where row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) &&
                        row.Field<string>("HovaTen").ToLower().Contains(KeySearchTen)
                     select row;

            if (dr.Count() > 0)
            {
                foreach (var item in dr)
                {
                    if (!item["LinkData"].ToString().Equals("True"))
                    {
                        // Skips codes that are already collected.
                        if (
                            listsearch.FirstOrDefault(c => c.Ma_QuanHe == item["Ma"].ToString()) ==
                            null)
                            listsearch.Add(new MoiQuanHe()
                            {
                                Ma_QuanHe = item["Ma"].ToString(),
                                Ten_QuanHe =
                                                            item["PhongBan"].ToString()
                            });
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wired to both the name box and the department box. On an empty grid nothing happens.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                Search();
            }
        }

        /// <summary>
        /// Handles only LinkData, which is column index 1. StringComparer.Equals falls back to
        /// Equals for values that are not strings, so a boxed 1 equals 1. The new state is read
        /// from Cell.Text and written back to Value.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                var value = bool.Parse(e.Cell.Text);
                var manv = e.Cell.Row.Cells["Ma"].Value != null ? e.Cell.Row.Cells["Ma"].Value.ToString() : null;
                var row = e.Cell.Row;
                // Unticking always unticks select-all without running its handler.
                if (!value)
                {
                    e.Cell.Value = false;
                    KhongChay = true;
                    chball.Checked = false;
                    if (listhsns.Contains(manv))
                    {
                        listhsns.Remove(manv);
                        PhongBan.Remove((row.Cells["PhongBan"].Value).ToString());
                    }

                    // With a filter on, the unticked row goes into listsearch, so ticking
                    // select-all again re-ticks it.
                    if (KeySearch != 0)
                    {
                        listsearch.Add(new MoiQuanHe()
                        {
                            Ma_QuanHe = (row.Cells["Ma"].Value).ToString(),
                            Ten_QuanHe =
                                                (row.Cells["PhongBan"].Value).ToString()
                        });
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else
                {
                    e.Cell.Value = true;
                    var ds = ugDanhSach.DataSource as DataTable;
                    if (!listhsns.Contains(manv))
                    {
                        listhsns.Add(manv);
                        PhongBan.Add((e.Cell.Row.Cells["PhongBan"].Value).ToString());
                    }
                    // For example, with 10 table rows and 9 ticked, ticking the tenth makes Count
                    // 10, and select-all is ticked without running its handler.
                    if (listhsns.Count == ds.Rows.Count)
                    {
                        KhongChay = true;
                        chball.Checked = true;
                    }
                    else if (KeySearch != 0)
                    {
                        // Under a filter, the row leaves the pending list, and once no unticked
                        // match remains, select-all is ticked.
                        var xoa = listsearch.FirstOrDefault(c => c.Ma_QuanHe == manv);
                        listsearch.Remove(xoa);
                        if (listsearch.Count <= 0)
                        {
                            KhongChay = true;
                            chball.Checked = true;
                        }

                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Shared by both number boxes. Only digits and backspace (char 8) get through, and Handled
        /// = true drops every other key, so a typed amount is always a whole number.
        /// </summary>
        private void txtSo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8);
        }

        /// <summary>
        /// Rewrites the number in plain form, for example "007" becomes "7". MaxLength 3 keeps the
        /// value within int range.
        /// </summary>
        private void txtSoThangDong_Leave(object sender, EventArgs e)
        {
            if (!ConvertProcess.StrIsNullOrEmpty(txtSoThangDong.Text))
            {
                txtSoThangDong.Text = int.Parse(txtSoThangDong.Text) + "";
            }
        }

        /// <summary>
        /// Rewrites the amount in plain form, for example "0500" becomes "500". Text that
        /// decimal.Parse rejects empties the box.
        /// </summary>
        private void txtTienDong_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!ConvertProcess.StrIsNullOrEmpty(txtTienDong.Text))
                {
                    txtTienDong.Text = decimal.Parse(txtTienDong.Text) + "";
                }
            }
            catch (Exception)
            {
                txtTienDong.Text = string.Empty;
            }
        }

        /// <summary>
        /// Clears the guard so that a mouse click on select-all runs its handler.
        /// </summary>
        private void chball_MouseDown(object sender, MouseEventArgs e)
        {
            KhongChay = false;
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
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
        /// Builds and lays out the controls and wires the events: grid cell change, select-all
        /// CheckedChanged and MouseDown, ValueChanged on both search boxes, key and leave handlers
        /// on the number boxes, and the Linkdata button. The region list holds the integers 111,
        /// 121 and 211 and the string "999".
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_D03595));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.chbxuattk1 = new System.Windows.Forms.CheckBox();
            this.cbbphuongan = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTuNgay = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chball = new System.Windows.Forms.CheckBox();
            this.txtSoThangDong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTienDong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbltongso = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraCbvungdl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoThangDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1135, 645);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1135, 645);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 92);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1135, 499);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.chbxuattk1);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbphuongan);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTuNgay);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtSoThangDong);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTienDong);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1135, 92);
            this.ultraPanel2.TabIndex = 1;
            // 
            // chbxuattk1
            // 
            this.chbxuattk1.AutoSize = true;
            this.chbxuattk1.BackColor = System.Drawing.Color.Transparent;
            this.chbxuattk1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbxuattk1.Checked = true;
            this.chbxuattk1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxuattk1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxuattk1.Location = new System.Drawing.Point(436, 36);
            this.chbxuattk1.Margin = new System.Windows.Forms.Padding(4);
            this.chbxuattk1.Name = "chbxuattk1";
            this.chbxuattk1.Size = new System.Drawing.Size(100, 24);
            this.chbxuattk1.TabIndex = 272;
            this.chbxuattk1.Text = "Xuất TK1";
            this.chbxuattk1.UseVisualStyleBackColor = false;
            // 
            // cbbphuongan
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbbphuongan.DisplayLayout.Appearance = appearance1;
            this.cbbphuongan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbbphuongan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.cbbphuongan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongan.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.cbbphuongan.DisplayLayout.MaxColScrollRegions = 1;
            this.cbbphuongan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbbphuongan.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbbphuongan.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.cbbphuongan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbbphuongan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbbphuongan.DisplayLayout.Override.CellAppearance = appearance8;
            this.cbbphuongan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbbphuongan.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.cbbphuongan.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.cbbphuongan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbbphuongan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.cbbphuongan.DisplayLayout.Override.RowAppearance = appearance11;
            this.cbbphuongan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbbphuongan.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.cbbphuongan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbbphuongan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbbphuongan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbbphuongan.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbbphuongan.Location = new System.Drawing.Point(208, 34);
            this.cbbphuongan.Name = "cbbphuongan";
            this.cbbphuongan.Size = new System.Drawing.Size(176, 27);
            this.cbbphuongan.TabIndex = 3;
            // 
            // ultraLabel6
            // 
            appearance13.TextHAlignAsString = "Right";
            appearance13.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance13;
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(64, 39);
            this.ultraLabel6.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel6.TabIndex = 271;
            this.ultraLabel6.Text = "Phương án:";
            // 
            // txtTuNgay
            // 
            this.txtTuNgay.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.txtTuNgay.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.txtTuNgay.FormatString = "MM/yyyy";
            this.txtTuNgay.Location = new System.Drawing.Point(208, 8);
            this.txtTuNgay.MaskInput = "mm/yyyy";
            this.txtTuNgay.Name = "txtTuNgay";
            this.txtTuNgay.Size = new System.Drawing.Size(176, 26);
            this.txtTuNgay.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.txtTuNgay.TabIndex = 0;
            this.txtTuNgay.Value = null;
            // 
            // ultraLabel5
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance14;
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(32, 10);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(166, 19);
            this.ultraLabel5.TabIndex = 268;
            this.ultraLabel5.Text = "Từ tháng:";
            // 
            // ultraLabel4
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance15;
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(394, 10);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel4.TabIndex = 268;
            this.ultraLabel4.Text = "Số tháng đóng:";
            // 
            // ultraLabel3
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance16;
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(719, 10);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel3.TabIndex = 268;
            this.ultraLabel3.Text = "Tiền đóng:";
            // 
            // txtphongban
            // 
            this.txtphongban.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.txtphongban.Location = new System.Drawing.Point(932, 62);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.MaxLength = 100;
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "Phòng ban";
            appearance17.ForeColor = System.Drawing.Color.Gray;
            this.txtphongban.NullTextAppearance = appearance17;
            this.txtphongban.Size = new System.Drawing.Size(199, 28);
            this.txtphongban.TabIndex = 5;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.BackColor = System.Drawing.Color.Transparent;
            this.chball.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(89, 66);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new System.Drawing.Size(130, 24);
            this.chball.TabIndex = 10;
            this.chball.Text = "Chọn tất cả";
            this.chball.UseVisualStyleBackColor = false;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            this.chball.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chball_MouseDown);
            // 
            // txtSoThangDong
            // 
            this.txtSoThangDong.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.txtSoThangDong.Location = new System.Drawing.Point(537, 7);
            this.txtSoThangDong.Margin = new System.Windows.Forms.Padding(4);
            this.txtSoThangDong.MaxLength = 3;
            this.txtSoThangDong.Name = "txtSoThangDong";
            this.txtSoThangDong.NullText = "Số tháng đóng";
            appearance18.ForeColor = System.Drawing.Color.Gray;
            this.txtSoThangDong.NullTextAppearance = appearance18;
            this.txtSoThangDong.Size = new System.Drawing.Size(172, 28);
            this.txtSoThangDong.TabIndex = 1;
            this.txtSoThangDong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSo_KeyPress);
            this.txtSoThangDong.Leave += new System.EventHandler(this.txtSoThangDong_Leave);
            // 
            // txtTienDong
            // 
            this.txtTienDong.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.txtTienDong.Location = new System.Drawing.Point(862, 7);
            this.txtTienDong.Margin = new System.Windows.Forms.Padding(4);
            this.txtTienDong.MaxLength = 18;
            this.txtTienDong.Name = "txtTienDong";
            this.txtTienDong.NullText = "Tiền đóng";
            appearance19.ForeColor = System.Drawing.Color.Gray;
            this.txtTienDong.NullTextAppearance = appearance19;
            this.txtTienDong.Size = new System.Drawing.Size(172, 28);
            this.txtTienDong.TabIndex = 2;
            this.txtTienDong.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSo_KeyPress);
            this.txtTienDong.Leave += new System.EventHandler(this.txtTienDong_Leave);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Font = new System.Drawing.Font("Times New Roman", 10F);
            this.txtTimKiem.Location = new System.Drawing.Point(719, 62);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.MaxLength = 100;
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Họ và tên";
            appearance20.ForeColor = System.Drawing.Color.Gray;
            this.txtTimKiem.NullTextAppearance = appearance20;
            this.txtTimKiem.Size = new System.Drawing.Size(205, 28);
            this.txtTimKiem.TabIndex = 4;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance21.TextHAlignAsString = "Right";
            appearance21.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance21;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(578, 65);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Tìm kiếm:";
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraCbvungdl);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 591);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1135, 54);
            this.ultraPanel1.TabIndex = 38;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.Location = new System.Drawing.Point(104, 23);
            this.lbltongso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltongso.Name = "lbltongso";
            this.lbltongso.Size = new System.Drawing.Size(0, 18);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 20);
            this.label1.TabIndex = 237;
            this.label1.Text = "Tổng số:";
            // 
            // ultraCbvungdl
            // 
            this.ultraCbvungdl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraCbvungdl.AutoSize = false;
            this.ultraCbvungdl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance22.BorderColor = System.Drawing.Color.Transparent;
            this.ultraCbvungdl.ButtonAppearance = appearance22;
            this.ultraCbvungdl.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraCbvungdl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraCbvungdl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = 111;
            valueListItem1.DisplayText = "Vùng 111";
            valueListItem2.DataValue = 121;
            valueListItem2.DisplayText = "Vùng 121";
            valueListItem3.DataValue = 211;
            valueListItem3.DisplayText = "Vùng 211";
            valueListItem4.DataValue = "999";
            valueListItem4.DisplayText = "Vùng khác";
            this.ultraCbvungdl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraCbvungdl.Location = new System.Drawing.Point(648, 13);
            this.ultraCbvungdl.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCbvungdl.Name = "ultraCbvungdl";
            this.ultraCbvungdl.NullText = "Chọn vùng linkdata";
            this.ultraCbvungdl.Size = new System.Drawing.Size(288, 34);
            this.ultraCbvungdl.TabIndex = 0;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance23;
            this.ultraButton3.Location = new System.Drawing.Point(949, 13);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(144, 34);
            this.ultraButton3.TabIndex = 1;
            this.ultraButton3.Text = "Linkdata";
            this.ultraButton3.Click += new System.EventHandler(this.btnLinkData_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1135, 645);
            this.panel2.TabIndex = 41;
            // 
            // FrmLinkDataHSNS_D03595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 651);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLinkDataHSNS_D03595";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Linkdata hồ sơ nhân sự";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoThangDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
