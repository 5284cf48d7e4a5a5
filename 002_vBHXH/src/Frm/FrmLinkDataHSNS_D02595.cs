/*
 * Lists every personnel record of the logged-in company in a grid, lets the user tick employees
 * and choose a plan, a month range, a data area and options, then copies those choices into public
 * fields and closes. The ticks are tracked in several places that are kept in step: the Sel cells,
 * listhsns (employee codes), PhongBan (their department names) and the count shown in lbltongso.
 * Typing in either search box runs Search, which filters the grid and, through LocPBall, fills
 * listsearch with matching rows not yet ticked. The select-all handler and the cell handler use
 * KeySearch and listsearch to tick or untick only those matches. KhongChay is set before the code
 * changes chball.Checked itself so that the handler skips that change, and a mouse press on the
 * box clears it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class FrmLinkDataHSNS_D02595 : FGiaoDienMau
    {
        /// <summary>
        /// Backing table for the grid; it is built by GetTable and, when records exist, filled by
        /// ConvertListNhanSu in the constructor.
        /// </summary>
        private readonly DataTable _tableNhanSu;
        private readonly ValidateHighlight _validateHighlight;
        private readonly Ins_phongbanService _nsPhongBanSrv;
        private readonly Idm_phuonganService _IdmphuonganSrv;
        public string FileName { get; set; }
        private PropertyDefault<hs_D02TS_959_dt> _mapName = new PropertyDefault<hs_D02TS_959_dt>();

        private readonly Ins_hosonhansuService _nsHosonhansuSrv;

        /// <summary>
        /// Employee codes of the ticked rows, without duplicates; its Count is what lbltongso shows
        /// outside the plain select-all case.
        /// </summary>
        public List<string> listhsns = new List<string>();
        public List<string> listNS = new List<string>();
        /// <summary>
        /// While a search is active, holds matching rows that are not ticked; Ma_QuanHe carries the
        /// employee code and Ten_QuanHe the department name.
        /// </summary>
        public List<MoiQuanHe> listsearch = new List<MoiQuanHe>();
        private IList<ns_hosonhansu> _lstHosonhansus =new List<ns_hosonhansu>();
        /// <summary>
        /// Data-area code set from the combo text when Cập nhật passes validation (111, 121, 211,
        /// 221 or 231), and reset to 0 when validation fails.
        /// </summary>
        public int STTVungDL;
        public string PA;
        public string TuThang;
        public string DenThang;
        public bool Dacoso;
        public bool xuattk1;
        public bool tamtru;
        public string PhuongThuc { get; private set; }
        public bool CV_PB;
        /// <summary>
        /// True while the code itself is changing chball.Checked, so chball_CheckedChanged ignores
        /// that change; only chball_MouseDown sets it back to false.
        /// </summary>
        private bool KhongChay = false;
        /// <summary>
        /// One department name per ticked employee, added and removed together with listhsns;
        /// Remove drops the first equal name, so the list tracks how many ticked employees each
        /// department has, not which ones.
        /// </summary>
        public List<string> PhongBan = new List<string>();
        /// <summary>
        /// Set to true when the Cập nhật handler finds a ticked row; the shown code never sets it
        /// back to false.
        /// </summary>
        private bool codulieu;
        public FrmLinkDataHSNS_D02595(bool D02HasTK01)
        {
            InitializeComponent();
            _nsPhongBanSrv = IoC.Resolve<Ins_phongbanService>();
            _nsHosonhansuSrv = IoC.Resolve <Ins_hosonhansuService>();
                        _IdmphuonganSrv= IoC.Resolve<Idm_phuonganService>();
            _tableNhanSu = new DataTable();
            _validateHighlight = new ValidateHighlight();
            // Subscribed before DataSource is assigned so that the layout handler, including its
            // reset of every Sel cell to false, applies to the first binding.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            _lstHosonhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            _tableNhanSu = GetTable();
            // ConvertListNhanSu adds its rows to _tableNhanSu and returns that same table, so
            // either branch binds _tableNhanSu; it stays empty when no records came back.
            if (_lstHosonhansus != null && _lstHosonhansus.Count > 0)
                ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, _lstHosonhansus);
            else
                ugDanhSach.DataSource = _tableNhanSu;
            // The two boxes start opposite: passing true ticks Xuất TK1 and clears Đã có sổ, and
            // passing false does the reverse.
            chbxuattk1.Checked = D02HasTK01;
            chbdacoso.Checked = !D02HasTK01;
            var phuongan = _IdmphuonganSrv.GetAll();
            if (phuongan != null && phuongan.Count > 0)
            {
                CreateUltraCombo(ultraComboPA, phuongan, "TenMau", "SoHieu");
            }
        }
        /// <summary>
        /// Rebinds the plan combo in the same way as the constructor; when GetAll returns null or
        /// nothing, the combo keeps whatever it held before.
        /// </summary>
        protected void LoadComboBox()
        {
            var phuongan = _IdmphuonganSrv.GetAll();
            if (phuongan != null && phuongan.Count > 0)
            {
                CreateUltraCombo(ultraComboPA, phuongan, "TenMau", "SoHieu");
            }
        }
        /// <summary>
        /// Binds a list to an UltraCombo and shows only its value and display columns; an unknown
        /// column name throws inside the try, so the error is shown and the combo is left partly
        /// set up.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, Object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.ValueMember = value;
                uc.DisplayMember = display;
                // Hides every column first, so that only the two named columns become visible
                // again below.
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
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Column order matters: ID is at index 0 and Sel at index 1, and ugDanhSach_CellChange
        /// finds the tick column by that index.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int)).Caption = "ID";
            // Sel is not filled by ConvertListNhanSu; it starts as DBNull until the layout handler
            // sets it to false.
            table.Columns.Add("Sel", typeof(bool)).Caption = "Chọn";
            table.Columns.Add("MaNhanVien", typeof(string));
            table.Columns.Add("HoVaTen", typeof(string)).Caption = "Họ và tên";
            table.Columns.Add("GioiTinh", typeof(string)).Caption = "Giới tính";
            table.Columns.Add("MaBHXH", typeof(string)).Caption = "Mã BHXH";
            table.Columns.Add("SoBHXH", typeof(string)).Caption = "Số BHXH";
            table.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "Ngày sinh";
            table.Columns.Add("ChucDanh", typeof(string)).Caption = "Chức danh";
            table.Columns.Add("PhongBan", typeof(string)).Caption = "Phòng ban";
            return table;
        }
        /// <summary>
        /// Applies the grid layout when it binds: it hides the employee code, locks the display
        /// columns, shrinks ID to a fixed one-pixel column and shows Sel as a checkbox.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var b = e.Layout.Bands[0];
            b.Columns["MaNhanVien"].Hidden = true;
            b.Columns["HoVaTen"].Width = 250;
            b.Columns["SoBHXH"].Width = 150;
            b.Columns["MaBHXH"].Width = 150;
            b.Columns["ChucDanh"].Width = 250;
            // These columns are read-only in the grid; Sel and PhongBan are not in this list.
            b.Columns["HoVaTen"].CellActivation = Activation.Disabled;
            b.Columns["GioiTinh"].CellActivation = Activation.Disabled;
            b.Columns["SoBHXH"].CellActivation = Activation.Disabled;
            b.Columns["MaBHXH"].CellActivation = Activation.Disabled;
            b.Columns["NgaySinh"].CellActivation = Activation.Disabled;
            b.Columns["ChucDanh"].CellActivation = Activation.Disabled;
            b.Columns["ID"].CellActivation = Activation.Disabled;
            b.Columns["ID"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
            b.Columns["ID"].Width = 1;
            b.Columns["ID"].MinWidth = 1;
            b.Columns["ID"].MaxWidth = 1;
            b.Columns["ID"].Header.Fixed = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = System.Drawing.Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = System.Drawing.Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = System.Drawing.Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = System.Drawing.Color.Red;
            b.Columns["Sel"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;

            // Each Sel cell must hold a bool, because the handlers compare Value.ToString() with
            // "True" or "False" and would throw on a null value.
            foreach (var row in ugDanhSach.Rows)
            {
                row.Cells["Sel"].Value = false;
            }
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        /// <summary>
        /// Copies each record into a new row of dt and returns dt itself; ID and Sel are left unset
        /// here.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            if (lst != null)
            {
                foreach (var obj in lst)
                {
                    DataRow row = dt.NewRow();
                    row["MaNhanVien"] = obj.Ma;
                    row["HoVaTen"] = obj.HovaTen;
                    row["GioiTinh"] = obj.GetGioiTinhStr();
                    row["SoBHXH"] = obj.SoSoBHXH;
                    row["MaBHXH"] = obj.MaSoBHXH;
                    // An empty birth date leaves DBNull in the cell. Any other text is parsed as a
                    // date, and text that cannot be parsed also leaves DBNull.
                    DateTime ngaySinh;
                    if (!string.IsNullOrEmpty(obj.NgaySinh) && DateTime.TryParse(obj.NgaySinh, out ngaySinh))
                        row["NgaySinh"] = ngaySinh;
                    row["ChucDanh"] = obj.ChucVuNew;
                    row["PhongBan"] = CaseClass.GetTenPhongBanbyMa(obj.MaPhongBan);
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
        /// <summary>
        /// Validates the data area and the tick count, maps the area text to its code, checks the
        /// start month, copies the options into public fields, then closes; a failed check shows a
        /// message and keeps the form open.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                // This check comes first, so an empty area is reported even when no employee is
                // ticked.
                if (ultraCbvungdl.Text == "")
                {
                    ZMessageNotify.Ok("Bạn chưa chọn vùng dữ liệu mỗi " +
                                      "lần tải lên CSDL chỉ được chọn 1 vùng dữ liệu!", "Thông báo");
                    STTVungDL = 0;
                }

                else if (lbltongso.Text == "" || lbltongso.Text == "0")
                {
                    // lbltongso is the only tick count checked here; it is empty before any tick
                    // and "0" after everything is cleared.
                    ZMessageNotify.Ok("Bạn chưa chọn lao động để cập nhật!", "Thông báo");
                    STTVungDL = 0;
                }
                else
                {
                    // Matches the exact display texts set in the designer; text that matches none
                    // of them leaves STTVungDL at its previous value.
                    if (ultraCbvungdl.Text == "Khối khám chữa bệnh BHYT")
                    {
                        STTVungDL = 111;
                    }
                    else if (ultraCbvungdl.Text == "Khối thu BHXH, BHYT, BHTN, TNLĐ-BNN và hoạt động đầu tư quỹ BHXH, BHTN")
                    {
                        STTVungDL = 121;
                    }
                    else if (ultraCbvungdl.Text == "Dữ liệu Lao động + Lương + Đóng (MB01)")
                    {
                        STTVungDL = 211;
                    }
                    else if (ultraCbvungdl.Text == "Dữ liệu Lao động + Lương + Đóng (MB02)")
                    {
                        STTVungDL = 221;
                    }
                    else if (ultraCbvungdl.Text == "Dữ liệu đóng + lao động + lương (MB03)")
                    {
                        STTVungDL = 231;
                    }
                    // An empty start month skips this check. A non-empty one that
                    // CheckNhapThangNam turns into an empty string returns without closing the
                    // form.
                    if (!string.IsNullOrEmpty(txtTuThang.Text))
                    {
                        TuThang = CaseClass.CheckNhapThangNam(txtTuThang.Text);
                        if (string.IsNullOrEmpty(TuThang))
                        {
                            return;
                        }
                    }
                    // Stops at the first ticked row; bool true prints as "True".
                    foreach (var row in ugDanhSach.Rows)
                    {
                        if (row.Cells["Sel"].Value.ToString().Equals("True"))
                        {
                            codulieu = true;
                            break;
                        }
                    }
                    if (codulieu)
                    {
                        if (ultraComboPA.Value != null)
                            PA = ultraComboPA.Value.ToString();
                        // TuThang is replaced here by the raw box text; the checked value above
                        // only decides whether to continue.
                        TuThang = txtTuThang.Text;
                        Dacoso = chbdacoso.Checked;
                        CV_PB = chbcv_pb.Checked;
                        xuattk1 = chbxuattk1.Checked;
                        DenThang = txtDenThang.Text;
                    }
                    listNS.Clear();

                    // Closing happens even when codulieu is false, and in that case PA and the
                    // other option fields are not copied.
                    Close();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Handles the select-all box in four cases, chosen by whether it is ticked and whether a
        /// search is active (KeySearch is not 0).
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            if (!KhongChay && _lstHosonhansus != null)
            {
                string maHSNS;
                var dt = ugDanhSach.DataSource as DataTable;
                // Without a search, the count is taken from the full record list, and every row is
                // ticked. Example: 40 records give "40".
                if (chball.Checked && KeySearch == 0)
                {
                    lbltongso.Text = _lstHosonhansus.Count.ToString();

                    foreach (var row in ugDanhSach.Rows)
                    {
                        maHSNS = row.Cells["MaNhanVien"].Value != null ? row.Cells["MaNhanVien"].Value.ToString() : null;
                        row.Cells["Sel"].Value = true;
                        if (!(listhsns.Contains(maHSNS)))
                        {
                            listhsns.Add(maHSNS);
                            PhongBan.Add(row.Cells["PhongBan"].Value.ToString());
                        }
                    }
                    listsearch.Clear();
                }
                else if (!chball.Checked && KeySearch == 0)
                {
                    lbltongso.Text = "0";
                    foreach (var row in ugDanhSach.Rows)
                    {
                        row.Cells["Sel"].Value = false;
                    }
                    listhsns.Clear();
                    PhongBan.Clear();
                    listsearch.Clear();
                }
                else if (chball.Checked && KeySearch != 0)
                {
                    // With a search, only the unticked matches that LocPBall collected are ticked.
                    // Each one is added to listhsns and PhongBan, and its grid row is found by
                    // employee code.
                    foreach (var item in listsearch)
                    {

                        if (!(listhsns.Contains(item.Ma_QuanHe)))
                        {
                            listhsns.Add(item.Ma_QuanHe);
                            PhongBan.Add(item.Ten_QuanHe);
                        }

                        foreach (var row in ugDanhSach.Rows)
                        {
                            if (row.Cells["MaNhanVien"].Value != null && row.Cells["MaNhanVien"].Value.ToString().Equals(item.Ma_QuanHe))
                            {
                                row.Cells["Sel"].Value = true;
                                break;
                            }
                        }
                    }
                    listsearch.Clear();
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else if (!chball.Checked && KeySearch != 0)
                {
                    // Unticking with a search unticks only the rows that match both keys and are
                    // ticked. They move into listsearch and out of listhsns and PhongBan; with no
                    // matches, the count label is left unchanged.
                    var dtrow = dt.AsEnumerable().Where(row => row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) && row.Field<string>("HoVaTen").ToLower().Contains(KeySearchTen));
                    if (dtrow.Count() > 0)
                    {
                        foreach (var item in dtrow)
                        {
                            if (item["Sel"].ToString().Equals("True"))
                            {

                                listsearch.Add(new MoiQuanHe
                                {
                                    Ma_QuanHe = item["MaNhanVien"].ToString(),
                                    Ten_QuanHe = item["PhongBan"].ToString()
                                });
                                if (listhsns.Contains(item["MaNhanVien"].ToString()))
                                {
                                    listhsns.Remove(item["MaNhanVien"].ToString());
                                    PhongBan.Remove(item["PhongBan"].ToString());
                                }
                                foreach (var row in ugDanhSach.Rows)
                                {
                                    if (row.Cells["MaNhanVien"].Value != null && row.Cells["MaNhanVien"].Value.ToString().Equals(item["MaNhanVien"].ToString()))
                                    {
                                        row.Cells["Sel"].Value = false;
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
        /// Runs on every change to either search box. It resets the search state when both boxes
        /// are empty, and otherwise filters the grid and sets chball to show whether every match is
        /// ticked, using KhongChay so the select-all handler does not run.
        /// </summary>
        private void Search()
        {
            listsearch.Clear();
            if (ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) && ConvertProcess.StrIsNullOrEmpty(txtphongban.Text))
            {
                KeySearchTen = "";
                KeySearchPB = "";
                KeySearch = 0;
                // With no search, the select-all box is ticked only if no row in the grid is still
                // unticked.
                if (ugDanhSach.Rows.Any(c => c.Cells["Sel"].Value.ToString() == "False"))
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = true;
                }
                var b = ugDanhSach.DisplayLayout.Bands[0];
                b.ColumnFilters.ClearAllFilters();
                b.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            }
            else
            {
                // Keys are trimmed and lowercased to match the lowercased table values used in
                // LocPBall and chball_CheckedChanged.
                KeySearchTen = !ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) ? txtTimKiem.Text.Trim().ToLower() : "";
                KeySearchPB = !ConvertProcess.StrIsNullOrEmpty(txtphongban.Text) ? txtphongban.Text.Trim().ToLower() : "";
                var a = LocPBall();
                // No unticked matches and no matches at all clears the box; no unticked matches
                // but some matches ticks it, because every match is already ticked. Example: 3
                // matches, all ticked, ticks the box; 3 matches with 1 unticked clears it.
                if (listsearch.Count <= 0 && !a)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else if (listsearch.Count <= 0)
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
        /// Sets KeySearch to 1, replaces the grid filters with the two Contains conditions, and
        /// returns whether any table row matches both keys; it adds each unticked match to
        /// listsearch once.
        /// </summary>
        private bool LocPBall()
        {
            KeySearch = 1;
            var b = ugDanhSach.DisplayLayout.Bands[0];
            b.ColumnFilters.ClearAllFilters();
            b.ColumnFilters["HoVaTen"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchTen);
            b.ColumnFilters["PhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchPB);
            var dt = ugDanhSach.DataSource as DataTable;
            // An empty key matches every row, since every string contains "". A name key alone
            // therefore matches on name in any department.
            var dtrow = dt.AsEnumerable().Where(row => row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) && row.Field<string>("HoVaTen").ToLower().Contains(KeySearchTen));
            if (dtrow.Count() > 0)
            {
                foreach (var item in dtrow)
                {
                    // Only unticked rows are collected, so listsearch holds what the select-all
                    // box would still have to tick.
                    if (item["Sel"].ToString().Equals("False"))
                    {
                        if (listsearch.FirstOrDefault(c => c.Ma_QuanHe == item["MaNhanVien"].ToString()) == null)
                        {
                            listsearch.Add(new MoiQuanHe
                            {
                                Ma_QuanHe = item["MaNhanVien"].ToString(),
                                Ten_QuanHe = item["PhongBan"].ToString()
                            });
                        }

                    }
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Keeps listhsns, PhongBan, listsearch, the count label and the select-all box in step
        /// when a single Sel cell is toggled.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Column index 1 is Sel in GetTable's order; the boxed ints compare by value.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                // The new check state is read from the cell text and then written into the cell's
                // Value below.
                bool check = bool.Parse(e.Cell.Text);
                string maNhanVien = e.Cell.Row.Cells["MaNhanVien"].Value != null ? e.Cell.Row.Cells["MaNhanVien"].Value.ToString() : null;
                UltraGridRow k = e.Cell.Row;
                // Any untick clears the select-all box silently. Under a search, the row is added
                // to listsearch so that a later select-all ticks it again.
                if (!check)
                {
                    e.Cell.Value = false;
                    KhongChay = true;
                    chball.Checked = false;
                    if (listhsns.Contains(maNhanVien))
                    {
                        listhsns.Remove(maNhanVien);
                        PhongBan.Remove(k.Cells["PhongBan"].Value.ToString());
                    }

                    if (KeySearch != 0)
                    {
                        listsearch.Add(new MoiQuanHe()
                        {
                            Ma_QuanHe = k.Cells["MaNhanVien"].Value.ToString(),
                            Ten_QuanHe = k.Cells["PhongBan"].Value.ToString(),
                        });
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else
                {
                    e.Cell.Value = true;
                    var dt = ugDanhSach.DataSource as DataTable;
                    if (!(listhsns.Contains(maNhanVien)))
                    {
                        listhsns.Add(maNhanVien);
                        PhongBan.Add(e.Cell.Row.Cells["PhongBan"].Value.ToString());
                    }
                    // Compares the distinct ticked codes with all table rows. Example: 5 rows with
                    // 4 ticked; ticking the fifth gives 5 == 5, so the box is ticked. Rows that
                    // share a code are counted once here.
                    if (listhsns.Count == dt.Rows.Count)
                    {
                        KhongChay = true;
                        chball.Checked = true;
                    }

                    else if (KeySearch != 0)
                    {
                        // Under a search, the row leaves listsearch, and once no unticked match
                        // remains, the select-all box is ticked.
                        var quanHe = listsearch.FirstOrDefault(c => c.Ma_QuanHe == maNhanVien);
                        listsearch.Remove(quanHe);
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
        /// <summary>
        /// Replaces a non-empty start month with the result of CheckNhapThangNam, so a result of ""
        /// empties the box.
        /// </summary>
        private void txtTuThang_Leave(object sender, EventArgs e)
        {
            if (!ConvertProcess.StrIsNullOrEmpty(txtTuThang.Text))
            {
                string thang = CaseClass.CheckNhapThangNam(txtTuThang.Text);
                txtTuThang.Text = thang;
            }
        }
        /// <summary>
        /// Shared by the name box and the department box, so a change to either one runs Search;
        /// nothing happens while the grid has no rows.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (ugDanhSach.Rows.Count > 0)
            {
                Search();
            }
        }
        /// <summary>
        /// A mouse press means the user is about to toggle the box, so the next CheckedChanged runs
        /// its logic.
        /// </summary>
        private void chball_MouseDown(object sender, MouseEventArgs e)
        {
            KhongChay = false;
        }

        private void txtDenThang_Leave(object sender, EventArgs e)
        {
            if (!ConvertProcess.StrIsNullOrEmpty(txtDenThang.Text))
            {
                string thang = CaseClass.CheckNhapThangNam(txtDenThang.Text);
                txtDenThang.Text = thang;
            }
        }

        /// <summary>
        /// 0 means no search is active; LocPBall sets it to 1, and Search sets it back to 0 when
        /// both search boxes are empty.
        /// </summary>
        private int KeySearch = 0;
        private string KeySearchTen = "";
        private string KeySearchPB = "";
    }
}
