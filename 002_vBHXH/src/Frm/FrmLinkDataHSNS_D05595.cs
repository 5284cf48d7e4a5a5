/*
 * Shows the current company's personnel records in a grid with a tick column, lets the user narrow
 * them by name and department text and tick rows one by one or through a select-all box, and on
 * confirm copies the chosen data region, month, amounts and combo choices into public members
 * before closing. The constructor loads the records through the resolved service, turns them into
 * a DataTable and binds it, after which ugDanhSach_InitializeLayout shapes the columns. The
 * handlers share three pieces of state: listhsns holds the MaNS keys of ticked rows, listsearch
 * holds search-matching rows that are not ticked, and lbltongso shows the tick count. KhongChay is
 * set before each programmatic change of chball so chball_CheckedChanged ignores it, and
 * chball_MouseDown clears it so a user click is handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using ConvertProcess = vBHXH.Utils.ConvertProcess;
using FormatProcess = vBHXH.Utils.FormatProcess;

namespace vBHXH.Frm
{
    public class FrmLinkDataHSNS_D05595 : FGiaoDienMau
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tuThang;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tienDong;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phuongThuc;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _phuongAn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _soThangDong;
        /// <summary>
        /// Copied from chbxuattk1 only when the user confirms in btnLinkData_Click.
        /// </summary>
        public bool xuattk1 = false;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// The setters of this and the next four properties are private; btnLinkData_Click fills
        /// them from the input controls just before closing.
        /// </summary>
        public string TuThang
        {
            get { return _tuThang; }
            private set { _tuThang = value; }
        }

        public string TienDong
        {
            get { return _tienDong; }
            private set { _tienDong = value; }
        }

        public string PhuongThuc
        {
            get { return _phuongThuc; }
            private set { _phuongThuc = value; }
        }

        public string PhuongAn
        {
            get { return _phuongAn; }
            private set { _phuongAn = value; }
        }

        public string SoThangDong
        {
            get { return _soThangDong; }
            private set { _soThangDong = value; }
        }

        /// <summary>
        /// Shape comes from GetTable; the rows are added by ConvertListNhanSu.
        /// </summary>
        private readonly DataTable _tableNhanSu;
        /// <summary>
        /// While a search is active, holds the matching rows that are not ticked, keyed by MaNS in
        /// Ma_QuanHe with the department text in Ten_QuanHe. Ticking a row removes it, unticking
        /// adds it, and a select-all click empties it.
        /// </summary>
        public List<MoiQuanHe> listsearch = new List<MoiQuanHe>();
        private readonly ValidateHighlight _validateHighlight;
        private readonly ns_hosonhansu _nsHosonhansu;
        private List<ns_hosonhansu> _lstHosonhansus;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        /// <summary>
        /// Resolved in the constructor and used there to load the company's personnel records.
        /// </summary>
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// MaNS keys of all ticked rows, kept free of duplicates by Contains checks before each
        /// Add. Its count is what lbltongso shows.
        /// </summary>
        public List<string> listhsns = new List<string>();
        /// <summary>
        /// Emptied on confirm.
        /// </summary>
        public List<string> listNS = new List<string>();
        /// <summary>
        /// Set to the chosen data-region value on confirm and reset to 0 when validation stops the
        /// confirm.
        /// </summary>
        public int STTVungDL = 0;
        /// <summary>
        /// When true, chball_CheckedChanged returns at once, so code can set chball.Checked to
        /// reflect the ticks without re-ticking or unticking rows. Only chball_MouseDown sets it
        /// back to false.
        /// </summary>
        private bool KhongChay = false;
        int KeySearch = 0; //0.Khong tim kiem, 1.tim kiem
        /// <summary>
        /// Trimmed, lower-cased name text used as a substring filter on HovaTen; empty matches
        /// every name.
        /// </summary>
        string KeySearchTen = ""; 
        /// <summary>
        /// Trimmed, lower-cased department text used as a substring filter on the MaPhongBan
        /// column.
        /// </summary>
        string KeySearchPB = "";

        /// <summary>
        /// HasTK01 gives chbxuattk1 its starting state.
        /// </summary>
        public FrmLinkDataHSNS_D05595(bool HasTK01 = true)
        {
            InitializeComponent();

            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _validateHighlight = new ValidateHighlight();
            _tableNhanSu = GetTable();

            // Hooked before DataSource is set so the layout handler runs when the grid is first
            // bound.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            LoadComboBox();
            // Loads every personnel record for the logged-in company.
            _lstHosonhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID).ToList();
            _tableNhanSu = GetTable();
            // With no records the empty table is still bound, so the grid has its columns and the
            // layout handler can find them by name.
            if (_lstHosonhansus != null && _lstHosonhansus.Count > 0)
                ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, _lstHosonhansus);
            else ugDanhSach.DataSource = _tableNhanSu;

            chbxuattk1.Checked = HasTK01;
        }

        /// <summary>
        /// Builds the empty table that backs the grid. Chon is the second column (index 1), which
        /// ugDanhSach_CellChange relies on to spot tick edits; MaNS and Ma both carry the record
        /// code.
        /// </summary>
        private DataTable GetTable()
        {

            var tb = new DataTable();

            tb.Columns.Add("MaNS", typeof(string)).Caption = "MaNS";
            tb.Columns.Add("Chon", typeof(bool)).Caption = "Chọn";
            tb.Columns.Add("Ma", typeof(string));
            tb.Columns.Add("HovaTen", typeof(string)).Caption = "Họ và tên";
            tb.Columns.Add("GioiTinh", typeof(string)).Caption = "Giới tính";
            tb.Columns.Add("SoSoBHXH", typeof(string)).Caption = "Số sổ BHXH";
            tb.Columns.Add("MaSoBHXH", typeof(string)).Caption = "Mã số BHXH";
            tb.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "Ngày sinh";
            tb.Columns.Add("ChucVuNew", typeof(string)).Caption = "Chức vụ";
            tb.Columns.Add("MaPhongBan", typeof(string)).Caption = "Phòng ban";
            return tb;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // Runs when the grid binds. Columns are looked up by name, so every name used here
            // must exist in GetTable.
            UltraGridBand band0 = e.Layout.Bands[0];
            band0.Columns["Ma"].Hidden = true;
            band0.Columns["HovaTen"].Width = 250;
            band0.Columns["SoSoBHXH"].Width = 150;
            band0.Columns["MaSoBHXH"].Width = 150;
            band0.Columns["ChucVuNew"].Width = 250;
            band0.Columns["HovaTen"].CellActivation = Activation.NoEdit;
            band0.Columns["GioiTinh"].CellActivation = Activation.NoEdit;
            band0.Columns["SoSoBHXH"].CellActivation = Activation.NoEdit;
            band0.Columns["MaSoBHXH"].CellActivation = Activation.NoEdit;
            band0.Columns["NgaySinh"].CellActivation = Activation.NoEdit;
            band0.Columns["ChucVuNew"].CellActivation = Activation.NoEdit;
            band0.Columns["MaNS"].CellActivation = Activation.NoEdit;
            band0.Columns["MaNS"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;

            // MaNS is squeezed to one pixel and fixed on the left: it stays in the grid as the row
            // key for the tick logic but is barely visible.
            band0.Columns["MaNS"].Width = 1;
            band0.Columns["MaNS"].MinWidth = 1;
            band0.Columns["MaNS"].MaxWidth = 1;
            band0.Columns["MaNS"].Header.Fixed = true;

            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;

            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle
                = RowSelectorNumberStyle.SequentialNumber;

            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor
                = System.Drawing.Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold
                = Infragistics.Win.DefaultableBoolean.True;

            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo
                = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor
                = System.Drawing.Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor
                = System.Drawing.Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor
                = System.Drawing.Color.Red;

            ugDanhSach.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            band0.Columns["Chon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // Starts every row unticked, so the Chon value is never null when the search and
            // select-all code call ToString on it.
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells["Chon"].Value = false;
            }
        }

        /// <summary>
        /// Fills the two combos from lists held by CaseClass; a null or empty list leaves that
        /// combo unbound.
        /// </summary>
        protected void LoadComboBox()
        {
            var phuonganbhxhtns = CaseClass.Lstdm_phuongans_bhxhtn;
            if (phuonganbhxhtns != null && phuonganbhxhtns.Count > 0)
            {
                CreateUltraCombo(cbbphuongan, phuonganbhxhtns, "TenPhuongAn", "MaPhuongAn");
            }

            var lstPTs = CaseClass.phuongthucBHYT;
            if (lstPTs != null && lstPTs.Count > 0)
            {
                CreateUltraCombo(cbbphuongthuc, lstPTs, "Ten_QuanHe", "Ma_QuanHe");
            }
        }

        /// <summary>
        /// Binds a list to an UltraCombo, hides all columns except the value and display ones, and
        /// hides the headers. Any failure is shown to the user rather than thrown.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.ValueMember = value;
                uc.DisplayMember = display;

                foreach (UltraGridColumn column in uc.Rows.Band.Columns)
                {
                    column.Hidden = true;
                }
                uc.Rows.Band.Columns[value].Hidden = false;
                uc.Rows.Band.Columns[display].Hidden = false;

                uc.Rows.Band.Columns[display].MaxWidth = 800;
                uc.Rows.Band.ColHeadersVisible = false;

                uc.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
                uc.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }

        }

        /// <summary>
        /// Appends one row per record to dt and returns the same table. A null list returns dt
        /// unchanged.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            int i = 0;
            if (lst != null)
                foreach (var row in lst)
                {
                    DataRow myrow = dt.NewRow();
                    myrow["MaNS"] = row.Ma;
                    myrow["Ma"] = row.Ma;
                    myrow["HovaTen"] = row.HovaTen;
                    myrow["GioiTinh"] = row.GetGioiTinhStr();
                    myrow["SoSoBHXH"] = row.SoSoBHXH;
                    myrow["MaSoBHXH"] = row.MaSoBHXH;
                    // An empty birth date leaves the cell as DBNull instead of converting it.
                    if (!string.IsNullOrEmpty(row.NgaySinh))
                        myrow["NgaySinh"] = row.NgaySinh.ConvertCultureVN();
                    myrow["ChucVuNew"] = row.ChucVuNew;
                    // Stores the value CaseClass.GetTenPhongBanbyMa returns for the record's code;
                    // the department filter compares against this text, not the raw code.
                    myrow["MaPhongBan"] = CaseClass.GetTenPhongBanbyMa(row.MaPhongBan);
                    dt.Rows.Add(myrow);
                }
            return dt;
        }

        /// <summary>
        /// Confirms the dialog. It requires a data region and a non-zero tick count, then copies
        /// the inputs into the public members and closes.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                if (ultraCbvungdl.Text == "")
                {
                    ZMessageNotify.Ok("Bạn chưa chọn vùng dữ liệu cần xuất.", "Cảnh báo");
                    STTVungDL = 0;
                    return;
                }
                else
                if (lbltongso.Text == "" || lbltongso.Text == "0")
                {
                    ZMessageNotify.Ok("Bạn chưa chọn nhân sự cần xuất", "Cảnh báo");
                    STTVungDL = 0;
                    return;
                }
                

                // STTVungDL is set before the month is checked, so a rejected month returns with
                // it already set and the dialog still open.
                STTVungDL = ConvertProcess.ToInt(ultraCbvungdl.Value);
                if (!string.IsNullOrEmpty(txtTuNgay.Text))
                {
                    // A month that fails CheckNhapThangNam gives an empty result and stops the
                    // confirm. When the box is empty, TuThang keeps its earlier value.
                    TuThang = CaseClass.CheckNhapThangNam(txtTuNgay.Text);
                    if (string.IsNullOrEmpty(TuThang)) return;
                }
                // An unselected combo gives null, while an empty numeric editor gives an empty
                // string.
                PhuongAn = (cbbphuongan.Value != null ? cbbphuongan.Value.ToString() : null);
                PhuongThuc = (cbbphuongthuc.Value != null ? cbbphuongthuc.Value.ToString() : null);
                TienDong = (!txtTienDong.Value.IsNullOrEmpty() ? txtTienDong.Value.ToString() : "");
                SoThangDong = (!txtSoThangDong.Value.IsNullOrEmpty() ? txtSoThangDong.Value.ToString() : "");
                listNS.Clear();
                xuattk1 = chbxuattk1.Checked;
                // Closing ends the dialog. Callers read STTVungDL, the public
                // properties and listhsns after this returns.
                Close();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        
        /// <summary>
        /// Handles a user click on the select-all box in four cases, chosen by its new state and by
        /// whether a search is active (KeySearch).
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            if (!KhongChay)
            {
                if (_lstHosonhansus == null) return;
                string key;
                DataTable tableNhanSu = ugDanhSach.DataSource as DataTable;
                // No search: the count is set from the record list size and every grid row is
                // ticked and added to listhsns.
                if (chball.Checked && KeySearch == 0)
                {
                    lbltongso.Text = _lstHosonhansus.Count.ToString();
                    foreach (var row in ugDanhSach.Rows)
                    {
                        key = row.Cells["MaNS"].Value != null ? row.Cells["MaNS"].Value.ToString() : null;
                        row.Cells["Chon"].Value = true;
                        if (!listhsns.Contains(key)) listhsns.Add(key);
                    }
                    listsearch.Clear();
                }
                else
                if (!chball.Checked && KeySearch == 0)
                {
                    lbltongso.Text = "0";
                    foreach (var row in ugDanhSach.Rows)
                        row.Cells["Chon"].Value = false;
                    listhsns.Clear();
                    listsearch.Clear();
                }
                else
                if (chball.Checked && KeySearch != 0)
                {
                    foreach (MoiQuanHe item in listsearch)
                    {
                        if (!listhsns.Contains(item.Ma_QuanHe)) listhsns.Add(item.Ma_QuanHe);
                        foreach (UltraGridRow row in ugDanhSach.Rows)
                        {
                            if (row.Cells["MaNS"].Value != null && row.Cells["MaNS"].Value.ToString().Equals(item.Ma_QuanHe))
                            {
                                row.Cells["Chon"].Value = true;
                                break;
                            }
                        }
                    }
                    listsearch.Clear();
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else
                if (!chball.Checked && KeySearch != 0)
                {
                    // Uses the same lower-case substring test as LocPBall so that both handlers
                    // see the same matching rows.
                    var list = tableNhanSu.AsEnumerable().Where(row => row.Field<string>("MaPhongBan").ToLower().Contains(KeySearchPB)
                                                            && row.Field<string>("HovaTen").ToLower().Contains(KeySearchTen));

                    if (list.Count() > 0)
                    {
                        foreach (var row in list)
                        {
                            if (row["Chon"].ToString().Equals("True"))
                            {
                                listsearch.Add(new MoiQuanHe { Ma_QuanHe = row["MaNS"].ToString(), Ten_QuanHe = row["MaPhongBan"].ToString() });
                                if (listhsns.Contains(row["MaNS"].ToString())) listhsns.Remove(row["MaNS"].ToString());
                                foreach (UltraGridRow _row in ugDanhSach.Rows)
                                {
                                    if (_row.Cells["MaNS"].Value != null && _row.Cells["MaNS"].Value.ToString().Equals(row["MaNS"].ToString()))
                                    {
                                        _row.Cells["Chon"].Value = false;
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

        /// <summary>
        /// Runs on each change of the search boxes. listsearch is rebuilt from scratch on each
        /// call.
        /// </summary>
        private void Search()
        {
            listsearch.Clear();
            // Both boxes empty ends the search: chball is set to show whether every row is ticked,
            // and the grid filters are cleared.
            if (ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) && ConvertProcess.StrIsNullOrEmpty(txtphongban.Text))
            {
                KeySearchTen = "";
                KeySearchPB = "";
                KeySearch = 0;
                if (ugDanhSach.Rows.Any(c => c.Cells["Chon"].Value.ToString() != "True"))
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = true;
                }

                var layout = ugDanhSach.DisplayLayout;
                UltraGridBand band = layout.Bands[0];
                band.ColumnFilters.ClearAllFilters();
                band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            }
            else
            {
                KeySearchTen = !ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) ? txtTimKiem.Text.Trim().ToLower() : "";
                KeySearchPB = !ConvertProcess.StrIsNullOrEmpty(txtphongban.Text) ? txtphongban.Text.Trim().ToLower() : "";
                // The result is true when at least one row matches, and listsearch then holds the
                // matching rows that are not yet ticked. The three branches below set chball from
                // those two facts.
                var t = LocPBall();
                if (!(listsearch.Count > 0) && !t)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                if (!(listsearch.Count > 0))
                {
                    KhongChay = true;
                    chball.Checked = true;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
            }
        }
        /// <summary>
        /// Marks the search as active, applies Contains filters on name and department to the
        /// grid's display, and runs the same test on the bound table to collect unticked matches.
        /// </summary>
        private bool LocPBall()
        {
            KeySearch = 1;
            var layout = ugDanhSach.DisplayLayout;
            UltraGridBand band = layout.Bands[0];
            band.ColumnFilters.ClearAllFilters();
            band.ColumnFilters["HovaTen"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchTen);
            band.ColumnFilters["MaPhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchPB);

            DataTable tableNhanSu = ugDanhSach.DataSource as DataTable;

            // Contains with an empty key is true for every string, so with only a name entered
            // every department matches, and the other way round.
            var list = tableNhanSu.AsEnumerable().Where(row => row.Field<string>("MaPhongBan").ToLower().Contains(KeySearchPB)
                                                               && row.Field<string>("HovaTen").ToLower().Contains(KeySearchTen));
            if (list.Count() > 0)
            {
                foreach (var row in list)
                {
                    if (!row["Chon"].ToString().Equals("True"))
                    {
                        // Skips keys already in listsearch, so a row is listed only once.
                        var item = listsearch.FirstOrDefault(c => c.Ma_QuanHe == row["MaNS"].ToString());
                        if ((item == null))
                        {
                            listsearch.Add(new MoiQuanHe { Ma_QuanHe = row["MaNS"].ToString(), Ten_QuanHe = row["MaPhongBan"].ToString() });
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wired to the name, department and month boxes. It does nothing while the grid has no
        /// rows.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                Search();
            }
        }

        /// <summary>
        /// Tracks edits in the tick column. The column index is compared by value, so only index 1
        /// (Chon) is handled.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                string key;
                // UpdateMode is OnUpdate, so the new state is read from the cell text and then
                // written to Value here.
                bool value = Boolean.Parse(e.Cell.Text);
                key = e.Cell.Row.Cells["MaNS"].Value != null ? e.Cell.Row.Cells["MaNS"].Value.ToString() : null;
                UltraGridRow row = e.Cell.Row;
                // Unticking always clears chball without running its handler. During a search the
                // row goes back into listsearch.
                if (!value)
                {
                    e.Cell.Value = false;
                    KhongChay = true;
                    chball.Checked = false;
                    if (listhsns.Contains(key)) listhsns.Remove(key);
                    if (KeySearch != 0)
                    {
                        listsearch.Add(new MoiQuanHe
                        {
                            Ma_QuanHe = row.Cells["MaNS"].Value.ToString(),
                            Ten_QuanHe = row.Cells["MaPhongBan"].Value.ToString()
                        });
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else
                {
                    e.Cell.Value = true;
                    DataTable tableNhanSu = ugDanhSach.DataSource as DataTable;
                    if (!listhsns.Contains(key)) listhsns.Add(key);
                    // When every table row is ticked, chball is shown checked. For example, with 3
                    // rows and 2 ticked, ticking the third makes the count 3, which equals the row
                    // count.
                    if (listhsns.Count == tableNhanSu.Rows.Count)
                    {
                        KhongChay = true;
                        chball.Checked = true;
                    }
                    else if (KeySearch != 0)
                    {
                        var item = listsearch.FirstOrDefault(c => c.Ma_QuanHe == key);
                        listsearch.Remove(item);
                        if (!(listsearch.Count > 0))
                        {
                            KhongChay = true;
                            chball.Checked = true;
                        }
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
            }
        }

        /// <summary>
        /// A mouse click means the next CheckedChanged comes from the user, so the guard is lifted.
        /// </summary>
        private void chball_MouseDown(object sender, MouseEventArgs e)
        {
            KhongChay = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and places the controls and wires their events: CellChange on the grid,
        /// ValueChanged on the three text boxes, CheckedChanged and MouseDown on chball, and Click
        /// on the confirm button.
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
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_D05595));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.chbxuattk1 = new System.Windows.Forms.CheckBox();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTienDong = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSoThangDong = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbbphuongthuc = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbbphuongan = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.chball = new System.Windows.Forms.CheckBox();
            this.txtTuNgay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoThangDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongthuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuNgay)).BeginInit();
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
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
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
            this.ugDanhSach.Location = new System.Drawing.Point(0, 106);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1135, 485);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.chbxuattk1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTienDong);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtSoThangDong);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbphuongthuc);
            this.ultraPanel2.ClientArea.Controls.Add(this.cbbphuongan);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTuNgay);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1135, 106);
            this.ultraPanel2.TabIndex = 36;
            // 
            // chbxuattk1
            // 
            this.chbxuattk1.AutoSize = true;
            this.chbxuattk1.BackColor = System.Drawing.Color.Transparent;
            this.chbxuattk1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbxuattk1.Checked = true;
            this.chbxuattk1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbxuattk1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbxuattk1.Location = new System.Drawing.Point(737, 42);
            this.chbxuattk1.Margin = new System.Windows.Forms.Padding(4);
            this.chbxuattk1.Name = "chbxuattk1";
            this.chbxuattk1.Size = new System.Drawing.Size(80, 20);
            this.chbxuattk1.TabIndex = 14;
            this.chbxuattk1.Text = "";
            this.chbxuattk1.UseVisualStyleBackColor = false;
            // 
            // txtphongban
            // 
            this.txtphongban.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtphongban.Location = new System.Drawing.Point(932, 78);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.MaxLength = 100;
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "";
            appearance1.ForeColor = System.Drawing.Color.Gray;
            this.txtphongban.NullTextAppearance = appearance1;
            this.txtphongban.Size = new System.Drawing.Size(199, 24);
            this.txtphongban.TabIndex = 12;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtTimKiem.Location = new System.Drawing.Point(719, 78);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.MaxLength = 100;
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "";
            appearance2.ForeColor = System.Drawing.Color.Gray;
            this.txtTimKiem.NullTextAppearance = appearance2;
            this.txtTimKiem.Size = new System.Drawing.Size(205, 24);
            this.txtTimKiem.TabIndex = 11;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Default";
            appearance3.TextVAlignAsString = "Default";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(578, 81);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "";
            // 
            // txtTienDong
            // 
            this.txtTienDong.FormatProvider = new System.Globalization.CultureInfo("");
            this.txtTienDong.Location = new System.Drawing.Point(823, 9);
            this.txtTienDong.MaskInput = "";
            this.txtTienDong.MaxValue = new decimal(new int[] {
            -1486618624,
            232830643,
            0,
            0});
            this.txtTienDong.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTienDong.Name = "txtTienDong";
            this.txtTienDong.Nullable = true;
            this.txtTienDong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTienDong.Size = new System.Drawing.Size(172, 23);
            this.txtTienDong.TabIndex = 5;
            this.txtTienDong.Value = null;
            // 
            // txtSoThangDong
            // 
            this.txtSoThangDong.Location = new System.Drawing.Point(478, 9);
            this.txtSoThangDong.MaskInput = "";
            this.txtSoThangDong.MaxValue = 999;
            this.txtSoThangDong.MinValue = 0;
            this.txtSoThangDong.Name = "txtSoThangDong";
            this.txtSoThangDong.Nullable = true;
            this.txtSoThangDong.Size = new System.Drawing.Size(172, 23);
            this.txtSoThangDong.TabIndex = 3;
            this.txtSoThangDong.Value = null;
            // 
            // cbbphuongthuc
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbbphuongthuc.DisplayLayout.Appearance = appearance4;
            this.cbbphuongthuc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbbphuongthuc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongthuc.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.cbbphuongthuc.DisplayLayout.MaxColScrollRegions = 1;
            this.cbbphuongthuc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbbphuongthuc.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbbphuongthuc.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.cbbphuongthuc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbbphuongthuc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbbphuongthuc.DisplayLayout.Override.CellAppearance = appearance11;
            this.cbbphuongthuc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbbphuongthuc.DisplayLayout.Override.CellPadding = 0;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongthuc.DisplayLayout.Override.GroupByRowAppearance = appearance12;
            appearance13.TextHAlignAsString = "Default";
            this.cbbphuongthuc.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.cbbphuongthuc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbbphuongthuc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.cbbphuongthuc.DisplayLayout.Override.RowAppearance = appearance14;
            this.cbbphuongthuc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbbphuongthuc.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.cbbphuongthuc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbbphuongthuc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbbphuongthuc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbbphuongthuc.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbbphuongthuc.Location = new System.Drawing.Point(478, 41);
            this.cbbphuongthuc.Name = "cbbphuongthuc";
            this.cbbphuongthuc.Size = new System.Drawing.Size(172, 24);
            this.cbbphuongthuc.TabIndex = 9;
            // 
            // cbbphuongan
            // 
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbbphuongan.DisplayLayout.Appearance = appearance16;
            this.cbbphuongan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbbphuongan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.cbbphuongan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbbphuongan.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.cbbphuongan.DisplayLayout.MaxColScrollRegions = 1;
            this.cbbphuongan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbbphuongan.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbbphuongan.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.cbbphuongan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbbphuongan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbbphuongan.DisplayLayout.Override.CellAppearance = appearance23;
            this.cbbphuongan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbbphuongan.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cbbphuongan.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Default";
            this.cbbphuongan.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cbbphuongan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbbphuongan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.cbbphuongan.DisplayLayout.Override.RowAppearance = appearance26;
            this.cbbphuongan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbbphuongan.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.cbbphuongan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbbphuongan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbbphuongan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbbphuongan.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbbphuongan.Location = new System.Drawing.Point(182, 41);
            this.cbbphuongan.Name = "cbbphuongan";
            this.cbbphuongan.Size = new System.Drawing.Size(172, 24);
            this.cbbphuongan.TabIndex = 7;
            // 
            // ultraLabel7
            // 
            appearance28.TextHAlignAsString = "Default";
            appearance28.TextVAlignAsString = "Default";
            this.ultraLabel7.Appearance = appearance28;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(364, 45);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(107, 19);
            this.ultraLabel7.TabIndex = 8;
            this.ultraLabel7.Text = "";
            // 
            // ultraLabel6
            // 
            appearance29.TextHAlignAsString = "Default";
            appearance29.TextVAlignAsString = "Default";
            this.ultraLabel6.Appearance = appearance29;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(38, 45);
            this.ultraLabel6.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "";
            // 
            // ultraLabel5
            // 
            appearance30.TextHAlignAsString = "Default";
            appearance30.TextVAlignAsString = "Default";
            this.ultraLabel5.Appearance = appearance30;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(38, 11);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(133, 19);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "";
            // 
            // ultraLabel4
            // 
            appearance31.TextHAlignAsString = "Default";
            appearance31.TextVAlignAsString = "Default";
            this.ultraLabel4.Appearance = appearance31;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(362, 11);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(109, 19);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "";
            // 
            // ultraLabel3
            // 
            appearance32.TextHAlignAsString = "Default";
            appearance32.TextVAlignAsString = "Default";
            this.ultraLabel3.Appearance = appearance32;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(723, 11);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(80, 19);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "";
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.BackColor = System.Drawing.Color.Transparent;
            this.chball.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(65, 80);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new System.Drawing.Size(106, 20);
            this.chball.TabIndex = 10;
            this.chball.Text = "";
            this.chball.UseVisualStyleBackColor = false;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            this.chball.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chball_MouseDown);
            // 
            // txtTuNgay
            // 
            this.txtTuNgay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtTuNgay.Location = new System.Drawing.Point(182, 8);
            this.txtTuNgay.Margin = new System.Windows.Forms.Padding(4);
            this.txtTuNgay.Name = "txtTuNgay";
            this.txtTuNgay.NullText = "";
            appearance33.ForeColor = System.Drawing.Color.Gray;
            this.txtTuNgay.NullTextAppearance = appearance33;
            this.txtTuNgay.Size = new System.Drawing.Size(172, 24);
            this.txtTuNgay.TabIndex = 1;
            this.txtTuNgay.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraPanel1
            // 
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
            this.lbltongso.Size = new System.Drawing.Size(0, 15);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 237;
            this.label1.Text = "";
            // 
            // ultraCbvungdl
            // 
            this.ultraCbvungdl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraCbvungdl.AutoSize = false;
            this.ultraCbvungdl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.BackColor = System.Drawing.Color.Transparent;
            appearance34.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance34.BorderColor = System.Drawing.Color.Transparent;
            this.ultraCbvungdl.ButtonAppearance = appearance34;
            this.ultraCbvungdl.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnterOrFocus;
            this.ultraCbvungdl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraCbvungdl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = 111;
            valueListItem1.DisplayText = "";
            valueListItem2.DataValue = 121;
            valueListItem2.DisplayText = "";
            valueListItem3.DataValue = 211;
            valueListItem3.DisplayText = "";
            valueListItem4.DataValue = "";
            valueListItem4.DisplayText = "";
            this.ultraCbvungdl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ultraCbvungdl.Location = new System.Drawing.Point(648, 13);
            this.ultraCbvungdl.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCbvungdl.Name = "ultraCbvungdl";
            this.ultraCbvungdl.NullText = "";
            this.ultraCbvungdl.Size = new System.Drawing.Size(288, 34);
            this.ultraCbvungdl.TabIndex = 236;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance35.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance35;
            this.ultraButton3.Location = new System.Drawing.Point(949, 13);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(144, 34);
            this.ultraButton3.TabIndex = 0;
            this.ultraButton3.Text = "";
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
            // FrmLinkDataHSNS_D05595
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 651);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmLinkDataHSNS_D05595";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTienDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoThangDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongthuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbphuongan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuNgay)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Bound to the personnel table; its Chon column carries the ticks.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// Its selected value becomes STTVungDL through ConvertProcess.ToInt, and its empty text
        /// blocks the confirm.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCbvungdl;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        /// <summary>
        /// Shows the number of ticked rows, and btnLinkData_Click reads it to check that something
        /// is selected.
        /// </summary>
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Select-all box; its Checked state is also set by code under the KhongChay guard.
        /// </summary>
        private System.Windows.Forms.CheckBox chball;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTuNgay;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbphuongan;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbbphuongthuc;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSoThangDong;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTienDong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.CheckBox chbxuattk1;
    }
}
