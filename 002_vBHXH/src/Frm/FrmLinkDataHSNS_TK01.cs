/*
 * Lets the user pick employee records of the logged-in company from a checkbox grid and hand the
 * chosen codes back to the caller. The constructor resolves the services, fills the object-type
 * combo and loads every employee into the grid. Name, department and object-type texts narrow the
 * visible rows through grid column filters, while the search button and the select-all box can
 * rebuild the grid with only employees whose BHYT expiry is on or before the chosen date. The
 * count label, the select-all box and the row checkboxes are kept in step by handlers that trigger
 * one another, with the fields flag and check stopping a programmatic uncheck of the select-all
 * box from clearing every row. Pressing "Lấy dữ liệu" copies the checked rows' codes and
 * department names into public lists, sets codulieu and xuattk1, and closes the form, so a caller
 * reads those fields once it has closed.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Base;
using vBHXH.Utils;

#endregion

namespace vBHXH.Frm
{
    /// <summary>
    /// The base form FGiaoDienMau supplies FGiaoDienMau_Fill_Panel, into which InitializeComponent
    /// places this form's whole layout.
    /// </summary>
    public class FrmLinkDataHSNS_TK01 : FGiaoDienMau
    {
        // Lưu lại thông tin nhân sự của đơn vị
        private readonly DataTable _tableNhanSu;

        private readonly ValidateHighlight
            _validateHighlight;

        private readonly ns_hosonhansu _nsHosonhansu;

        private List<ns_hosonhansu> _lstNhanSus;

        private readonly Ins_hosonhansuService
            _ns_hosonhansuSrv;
        private readonly Ins_phongbanService
            _Ins_phongbanService;
        private readonly Ins_hosonhansu_HDLDService
            _ns_hosonhansu_HDLDSrv;
        private readonly Ins_phongbanService
            _nsPhongBanSrv;
        private readonly Ins_doituongService
            _ns_doituongService;
        ns_phongban _PhongBan;
        private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// Codes (Ma) of the rows checked when "Lấy dữ liệu" is pressed; btnLinkData_Click appends
        /// to it without clearing it first.
        /// </summary>
        public List<string> listhsns = new List<string>();
        /// <summary>
        /// Codes matched by the last filtered select-all pass; it is cleared when everything is
        /// unchecked and when the selection is confirmed.
        /// </summary>
        public List<string> listNS = new List<string>();
        public string Datetime;
        /// <summary>
        /// Raised by txtTimKiem_ValueChanged around its own change of chball, so the uncheck branch
        /// of chball_CheckedChanged leaves the row marks alone; that branch lowers it again.
        /// </summary>
        private bool check = false;
        private string TuThang;
        /// <summary>
        /// Department names, not codes, of the checked rows, in the same order as listhsns, because
        /// the grid's PhongBan column holds the name from GetTenPhongBanbyMa.
        /// </summary>
        public List<string> PhongBan = new List<string>();
        /// <summary>
        /// Raised by ugDanhSach_CellChange when a row is unchecked, so the chball uncheck that
        /// follows does not clear every row; CellChange lowers it after recounting.
        /// </summary>
        private bool flag = false;

        private IContainer components = null;
        private Panel panel4;
        private Panel panel2;
        private UltraPanel ultraPanel2;
        private UltraGrid ugDanhSach;
        private UltraLabel ultraLabel2;
        private UltraTextEditor txtTimKiem;
        private UltraButton ultraButton1;
        private UltraPanel ultraPanel1;
        private UltraButton ultraButton3;
        private Label lbltongso;
        private Label label1;
        private CheckBox chball;
        private CheckBox chbxuattk1;
        /// <summary>Whether employees were handed over, and whether their rows are to be exported to TK01.</summary>
        public bool codulieu;
        public bool xuattk1;
        private UltraTextEditor txtphongban;
        private UltraLabel ultraLabel1;
        private UltraDateTimeEditor dtpNgay;
        private UltraLabel ultraLabel3;
        private UltraCombo ultraComboDoiTuong;
        private UltraLabel ultraLabel4;

        public string FileName { get; set; }

        /// <summary>
        /// InitializeComponent must run before the grid handlers are attached and before
        /// LoadComBoBox and LoadDetail, which use designer controls. GetTable builds the table that
        /// LoadDetail fills, so it must run before LoadDetail.
        /// </summary>
        public FrmLinkDataHSNS_TK01()
        {
            _tableNhanSu = new DataTable();
            InitializeComponent();
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _Ins_phongbanService = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
            _ns_hosonhansu_HDLDSrv
                = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            _nsPhongBanSrv = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
            _nsHosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _ns_doituongService = nhibernateHlp.IoC.Resolve<Ins_doituongService>();
            _validateHighlight =
                new ValidateHighlight();
            _tableNhanSu = GetTable();
            ugDanhSach.AfterExitEditMode += ugDanhSach_AfterExitEditMode;
            ugDanhSach.AfterCellUpdate += ugDanhSach_AfterCellUpdate;
            // Attached before LoadDetail sets DataSource, so the layout handler also runs for the
            // first bound table.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            LoadComBoBox();
            LoadDetail();
        }

        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }

        private void ugDanhSach_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an empty table with the grid's schema; every list shown in the grid is a fresh
        /// table of this shape, and the layout and filter code rely on these column names. None of
        /// the row builders in this form set Id, and NgayHetHanBHYT stays text while NgaySinh is a
        /// DateTime, so the date filter parses the expiry text on each pass.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable _dtTable = new DataTable();

            _dtTable.Columns.Add(@"Id", typeof(int)).Caption = @"Id";
            // IsCheck is the second column (index 1), which ugDanhSach_CellChange tests by
            // position rather than by name.
            _dtTable.Columns.Add(@"IsCheck", typeof(bool)).Caption =@"Có";
            _dtTable.Columns.Add(@"Ma", typeof(string));
            _dtTable.Columns.Add(@"HovaTen", typeof(string)).Caption = @"Họ và tên";
            _dtTable.Columns.Add(@"GioiTinh", typeof(string)).Caption = @"Giới tính";
            _dtTable.Columns.Add(@"SoSoBHXH", typeof(string)).Caption =@"Số sổ BHXH";
            _dtTable.Columns.Add(@"NgaySinh", typeof(DateTime)).Caption = @"Ngày sinh";
            _dtTable.Columns.Add(@"ChucVu", typeof(string)).Caption = @"Tên chức danh";
            _dtTable.Columns.Add(@"PhongBan", typeof(string)).Caption = @"Phòng ban";
            _dtTable.Columns.Add(@"NgayHetHanBHYT", typeof(string)).Caption = @"Ngày hết hạn BHYT";
            _dtTable.Columns.Add(@"DoiTuong", typeof(string)).Caption = @"Đối tượng";
            return _dtTable;
        }

        /// <summary>
        /// Runs when the grid binds a table: it hides the code column, makes every data column
        /// read-only so only IsCheck can be edited, and marks data errors in red.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand _band = e.Layout.Bands[0];
            _band.Columns["Ma"].Hidden = true;
            _band.Columns["HovaTen"].Width = 250;
            _band.Columns["SoSoBHXH"].Width = 150;
            _band.Columns["ChucVu"].Width = 250;
            

            // set các cột chỉ đọc
            _band.Columns["HovaTen"].CellActivation = Activation.NoEdit;
            _band.Columns["GioiTinh"].CellActivation = Activation.NoEdit;
            _band.Columns["SoSoBHXH"].CellActivation = Activation.NoEdit;
            _band.Columns["NgaySinh"].CellActivation = Activation.NoEdit;
            _band.Columns["ChucVu"].CellActivation = Activation.NoEdit;
            _band.Columns["NgayHetHanBHYT"].CellActivation = Activation.NoEdit;
            _band.Columns["DoiTuong"].CellActivation = Activation.NoEdit;
            _band.Columns["Id"].CellActivation = Activation.NoEdit;
            _band.Columns["Id"].CellAppearance.BackColor = Color.LightCyan;
            // Equal width, min and max of 1 keep Id practically invisible but still present and
            // pinned at the left.
            _band.Columns["Id"].Width = 1;
            _band.Columns["Id"].MinWidth = 1;
            _band.Columns["Id"].MaxWidth = 1;
            _band.Columns["Id"].Header.Fixed = true;


            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold =
                DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;
            _band.Columns["IsCheck"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // Starts every row unchecked so IsCheck holds a boolean; the ToString() == "True" and
            // bool.Parse checks elsewhere expect that rather than an empty DBNull value.
            foreach (UltraGridRow row in ugDanhSach.Rows)
            {
                row.Cells["IsCheck"].Value = false;
            }
        }



        /// <summary>
        /// Fetches all employees of DangNhap.ThongTinCongTy.ID and binds them; with a null or empty
        /// result the empty _tableNhanSu is bound so the grid still gets its columns. Errors are
        /// shown to the user and not rethrown.
        /// </summary>
        private void LoadDetail()
        {
            try
            {
                IList<ns_hosonhansu> lstNS = new List<ns_hosonhansu>();
                lstNS = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                if (lstNS != null && lstNS.Count > 0)
                {
                    ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, lstNS);
                }
                else
                {
                    ugDanhSach.DataSource = _tableNhanSu;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Appends one row per employee to the given table and returns that same table, so a second
        /// call on _tableNhanSu would add the rows again. Birth date is converted only when
        /// present, otherwise it stays DBNull; department and object-type codes become display
        /// names, which the text filters later match against.
        /// </summary>
        private DataTable
            ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            if (lst != null)
            {
                foreach (ns_hosonhansu it in lst)
                {
                    DataRow _dr = dt.NewRow();
                    _dr["Ma"] = it.Ma;
                    _dr["HovaTen"] = it.HovaTen;
                    _dr["GioiTinh"] = it.GetGioiTinhStr();
                    _dr["SoSoBHXH"] = it.SoSoBHXH;
                    if (!string.IsNullOrEmpty(it.NgaySinh))
                        _dr["NgaySinh"] = ConvertProcess.ConvertCultureVN(it.NgaySinh);
                    _dr["ChucVu"] = it.ChucVuNew;
                    _dr["PhongBan"] = CaseClass.GetTenPhongBanbyMa(it.MaPhongBan);
                    _dr["NgayHetHanBHYT"] = it.NgayHetHanBHYT;
                    _dr["DoiTuong"] = CaseClass.GetTenDoiTuong(it.DoiTuong);
                    dt.Rows.Add(_dr);
                }
            }
            return dt;
        }
        /// <summary>
        /// Binds object types to the combo, showing TenDoiTuong and keeping Ma as the value; with
        /// none the combo stays unbound. The filters read the combo's Text, so they match the shown
        /// name, not Ma.
        /// </summary>
        protected void LoadComBoBox()
        {
            List<ns_doituong> listdoituong = _ns_doituongService.GetAll();
            if (listdoituong != null && listdoituong.Count > 0)
            {
                CreateUltraCombo(ultraComboDoiTuong, listdoituong, @"TenDoiTuong", @"Ma");
            }
        }
        /// <summary>
        /// DataSource must be set first because the band's columns exist only after binding; then
        /// every column is hidden and only the value and display columns are shown, without
        /// headers. A wrong column name throws and is reported through ShowException.
        /// </summary>
        protected void CreateUltraCombo(UltraCombo uc, Object datasource, string display,
            string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.ValueMember = value;
                uc.DisplayMember = display;
                foreach (UltraGridColumn col in uc.Rows.Band.Columns)
                    col.Hidden = true;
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
        /// Uses the count label as its guard, so it depends on the other handlers keeping lbltongso
        /// current.
        /// </summary>
        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                if (lbltongso.Text == "" || lbltongso.Text == "0")
                {
                    ZMessageNotify.Ok("Bạn phải chọn ít nhất một nhân viên", "Xác nhận");
                }
                else
                {
                    foreach (UltraGridRow item in ugDanhSach.Rows)
                    {
                        // The cell value is compared as text, so only a true boolean passes; false
                        // or DBNull rows are skipped.
                        if (item.Cells["IsCheck"].Value.ToString().Equals("True"))
                        {
                            listhsns.Add(item.Cells["Ma"].Value.ToString());
                            PhongBan.Add(item.Cells["PhongBan"].Value.ToString());
                        }
                    }
                    listNS.Clear();
                    codulieu = true;
                    xuattk1 = chbxuattk1.Checked;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Fetches the full list on every change, checked or not. When checked with all three text
        /// filters empty it selects everything, rebuilding by expiry date if one is set; with any
        /// filter text it only adds matching rows to the selection. When unchecked it clears every
        /// row unless flag or check shows that a row edit or a filter reset caused the change.
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
            lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            if (chball.Checked == true && lst != null)
            {
                if (txtTimKiem.Text.Length == 0 && txtphongban.Text.Length == 0 && (ultraComboDoiTuong.Text == ""))
                {
                    DataTable dt = GetTable();
                    // A date rebuilds the grid, replacing the earlier list, with only employees
                    // whose BHYT expiry is on or before it; an expiry on the chosen day itself is
                    // kept since the test is <=.
                    if (dtpNgay.Value != null)
                    {

                        // Formats the editor's value as a dd/MM/yyyy date, e.g. 5 March 2024
                        // gives "05/03/2024", whatever the current culture.
                        string ngay = ((DateTime)dtpNgay.Value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                        DateTime dtpvalue = ConvertProcess.ConvertStringToDateTimeFix(ngay);
                        foreach (ns_hosonhansu it in lst)
                        {
                            // A null from the conversion makes the lifted <= comparison false, so
                            // employees without a usable expiry date are left out.
                            DateTime? item = ConvertProcess.ConvertCultureVN(it.NgayHetHanBHYT);
                            if (item <= dtpvalue)
                            {
                                DataRow _dr = dt.NewRow();
                                _dr["Ma"] = it.Ma;
                                _dr["HovaTen"] = it.HovaTen;
                                _dr["GioiTinh"] = it.GetGioiTinhStr();
                                _dr["SoSoBHXH"] = it.SoSoBHXH;
                                if (!string.IsNullOrEmpty(it.NgaySinh))
                                    _dr["NgaySinh"] = ConvertProcess.ConvertCultureVN(it.NgaySinh);
                                _dr["ChucVu"] = it.ChucVuNew;
                                _dr["PhongBan"] = CaseClass.GetTenPhongBanbyMa(it.MaPhongBan);
                                _dr["NgayHetHanBHYT"] = it.NgayHetHanBHYT;
                                _dr["DoiTuong"] = CaseClass.GetTenDoiTuong(it.DoiTuong);
                                dt.Rows.Add(_dr);
                            }
                        }
                        int dem = 0;
                        // Binding the new table runs InitializeLayout, which resets IsCheck to
                        // false, so the loop below sets it back to true; dem then ends equal to
                        // the row count.
                        ugDanhSach.DataSource = dt;
                        foreach (UltraGridRow item2 in ugDanhSach.Rows)
                        {
                            item2.Cells["IsCheck"].Value = true;
                            string check = item2.Cells["IsCheck"].Value.ToString();
                            if (check.Equals("True"))
                            {
                                dem += 1;
                            }
                        }
                        lbltongso.Text = dem.ToString();
                    }
                    else
                    {
                        // Without a date the count comes from the fetched list rather than from
                        // counting the grid's rows.
                        lbltongso.Text = lst.Count.ToString();
                        foreach (UltraGridRow item in ugDanhSach.Rows)
                        {
                            item.Cells["IsCheck"].Value = true;
                        }
                    }

                }
                else
                {
                    // tìm kiếm theo phòng ban
                    string TimKiem = txtTimKiem.Text.ToLower();
                    // Lowercased texts are matched with Contains, so an empty filter matches every
                    // row; for example pb "ke" with an empty name keeps every row whose department
                    // name contains "ke".
                    string pb = txtphongban.Text.ToLower();
                    string doituong = "";
                    doituong = ultraComboDoiTuong.Text.ToLower();

                    DataTable dataTable = ugDanhSach.DataSource as DataTable;
                    // Works on the rows already bound and refetches nothing, so a grid narrowed by
                    // date stays narrowed.
                    if (dataTable != null && dataTable.Rows.Count > 0 && chball.Checked)
                    {
                        EnumerableRowCollection<DataRow> query = from row in dataTable.AsEnumerable()
                                                                 where row.Field<string>("PhongBan").ToLower().Contains(pb)
                                                                          && row.Field<string>("HovaTen").ToLower().Contains(TimKiem)
                                                                          && row.Field<string>("DoiTuong").ToLower().Contains(doituong)
                                                                 select row;

                        listNS.Clear();
                        if (query.Count() > 0)
                        {
                            foreach (DataRow item in query)
                            {
                                // listNS holds only the codes matched by the current filter.
                                listNS.Add(item["Ma"].ToString());
                            }
                        }
                        int dem = 0;
                        // Matching rows are checked and the others keep their state; dem counts
                        // every checked row in ugDanhSach.Rows, not only the matches.
                        foreach (UltraGridRow item in ugDanhSach.Rows)
                        {
                            for (int i = 0; i < listNS.Count(); i++)
                            {
                                if (item.Cells["Ma"].Value.ToString() == listNS[i])
                                {
                                    item.Cells["IsCheck"].Value = true;
                                    break;
                                }
                            }

                            string check = item.Cells["IsCheck"].Value.ToString();
                            if (check.Equals("True"))
                            {
                                dem += 1;
                            }
                        }
                        lbltongso.Text = dem.ToString();
                    }
                }

            }
            else
            {
                // flag comes from a row being unchecked and check from txtTimKiem_ValueChanged; in
                // both cases the code itself changed chball and the row marks must survive. check
                // is reset here, flag in CellChange.
                if (flag == false && check == false)
                {
                    foreach (UltraGridRow item in ugDanhSach.Rows)
                    {
                        item.Cells["IsCheck"].Value = false;
                    }
                    lbltongso.Text = "0";
                    listNS.Clear();
                }
                else
                {
                    check = false;
                }

            }
        }

        /// <summary>
        /// Replaces the grid's column filters with Contains conditions on name, department and
        /// object type, using the trimmed texts. Filtering only hides rows, so IsCheck marks on
        /// hidden rows remain. With an empty grid it shows a message instead.
        /// </summary>
        private void LocPBall()
        {

            UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
            if (ugDanhSach.Rows.Count > 0)
            {

                // Xóa bỏ lọc trên các cột
                band.ColumnFilters.ClearAllFilters();
                // Lọc theo điều kiện trên cột "HovaTen"

                band.ColumnFilters["HovaTen"].FilterConditions.Add(FilterComparisionOperator.Contains,
                                                                   txtTimKiem.Text.Trim());

                // Lọc theo điều kiện trên cột "PhongBan"

                band.ColumnFilters["PhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains,
                                                          txtphongban.Text.Trim());
                // Lọc theo điều kiện đối tượng
                band.ColumnFilters[@"DoiTuong"].FilterConditions.Add(FilterComparisionOperator.Contains,
                                                                  ultraComboDoiTuong.Text.Trim());
                
            }
            else
            {
                ZMessageNotify.OkError("không có nhân sự nào", "Thông báo");
            }

        }

        /// <summary>
        /// Rebuilds the grid from a fresh fetch: with a date only employees expiring on or before
        /// it, otherwise everyone. The text filters are not applied to the new table here. Either
        /// way the previous selection is lost because a new table is bound.
        /// </summary>
        private void btnTimKiem_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable _dtTable = GetTable();
                if (dtpNgay.Value != null)
                {
                    // If chball was checked, unchecking it runs chball_CheckedChanged with flag
                    // and check false, which clears the current marks; the label is zeroed in any
                    // case since the new table starts unchecked.
                    chball.Checked = false;
                    lbltongso.Text = "0";
                    // Same dd/MM/yyyy round trip as in chball_CheckedChanged, so both paths
                    // compare expiry dates against the same value.
                    string ngay = ((DateTime)dtpNgay.Value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                    DateTime dtpvalue = ConvertProcess.ConvertStringToDateTimeFix(ngay);
                    IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
                    lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                    if (lst != null && lst.Count > 0)
                    {

                        foreach (ns_hosonhansu it in lst)
                        {
                            DateTime? item = ConvertProcess.ConvertCultureVN(it.NgayHetHanBHYT);
                            if (item <= dtpvalue)
                            {
                                DataRow _dr = _dtTable.NewRow();
                                _dr["Ma"] = it.Ma;
                                _dr["HovaTen"] = it.HovaTen;
                                _dr["GioiTinh"] = it.GetGioiTinhStr();
                                _dr["SoSoBHXH"] = it.SoSoBHXH;
                                if (!string.IsNullOrEmpty(it.NgaySinh))
                                    _dr["NgaySinh"] = ConvertProcess.ConvertCultureVN(it.NgaySinh);
                                _dr["ChucVu"] = it.ChucVuNew;
                                _dr["PhongBan"] = CaseClass.GetTenPhongBanbyMa(it.MaPhongBan);
                                _dr["NgayHetHanBHYT"] = it.NgayHetHanBHYT;
                                _dr["DoiTuong"] = CaseClass.GetTenDoiTuong(it.DoiTuong);
                                _dtTable.Rows.Add(_dr);
                            }
                        }

                    }
                    ugDanhSach.DataSource = _dtTable;
                }
                else
                {
                    IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
                    lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                    if (lst != null && lst.Count > 0)
                    {

                        foreach (ns_hosonhansu it in lst)
                        {
                            DataRow _dr = _dtTable.NewRow();
                            _dr["Ma"] = it.Ma;
                            _dr["HovaTen"] = it.HovaTen;
                            _dr["GioiTinh"] = it.GetGioiTinhStr();
                            _dr["SoSoBHXH"] = it.SoSoBHXH;
                            if (!string.IsNullOrEmpty(it.NgaySinh))
                                _dr["NgaySinh"] = ConvertProcess.ConvertCultureVN(it.NgaySinh);
                            _dr["ChucVu"] = it.ChucVuNew;
                            _dr["PhongBan"] = CaseClass.GetTenPhongBanbyMa(it.MaPhongBan);
                            _dr["NgayHetHanBHYT"] = it.NgayHetHanBHYT;
                            _dr["DoiTuong"] = CaseClass.GetTenDoiTuong(it.DoiTuong);
                            _dtTable.Rows.Add(_dr);
                        }

                    }
                
                    ugDanhSach.DataSource = _dtTable;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// With result 1 and an empty name box it removes all column filters and sets RowFilterMode
        /// to AllRowsInBand; with result 1 and a name, or any other result, it applies LocPBall.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                if (result == 1)
                {
                    if (txtTimKiem.Text.Trim() != "")
                    {
                        LocPBall();
                    }
                    else
                    {
                        UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                        // Xóa bỏ lọc trên các cột
                        band.ColumnFilters.ClearAllFilters();
                        band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
                    }
                }
                else
                {
                    LocPBall();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Shared by the name box, department box and object combo. When all three and the date are
        /// empty it drops the filters and sets chball to whether the count label equals the full
        /// list size, for example 12 employees with label "12" checks it and label "5" unchecks it;
        /// otherwise it reapplies LocPBall.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if ((txtTimKiem.Text.Length == 0) && (txtphongban.Text.Length==0) && dtpNgay.Value==null && (ultraComboDoiTuong.Text.Length==0))
            {
                IList<ns_hosonhansu> lst = new List<ns_hosonhansu>();
                lst = _ns_hosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
                //Xóa hết các filter đi
                UltraGridBand band = ugDanhSach.DisplayLayout.Bands[0];
                // Xóa bỏ lọc trên các cột
                band.ColumnFilters.ClearAllFilters();
                // check is raised only for the duration of the chball change so that an uncheck
                // keeps the current selection.
                check = true;
                if (lbltongso.Text.Equals(lst.Count.ToString()))
                {
                    // Checking here runs the select-all branch, which marks every row again.
                    chball.Checked = true;
                }
                else
                {
                    chball.Checked = false;
                }
                check = false;
            }
            else
            {
                LocPBall();
            }
        }

        /// <summary>
        /// Reacts only to the IsCheck column: StringComparer.Equals falls back to object equality
        /// for the boxed column index, so the test holds for index 1.
        /// </summary>
        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {

                // e.Cell.Text carries the edited state, "True" or "False", before the cell value
                // is updated, which is why the value is set explicitly below.
                bool res = bool.Parse(e.Cell.Text);
                if (res == false)
                {
                    // Unchecking one row breaks select-all; flag keeps chball_CheckedChanged from
                    // clearing every row, and the recount below gives the new total.
                    flag = true;
                    e.Cell.Value = false;
                    chball.Checked = false;
                }
                else
                {

                    e.Cell.Value = true;
                    DataTable dt = ugDanhSach.DataSource as DataTable;
                    int dem = 0;
                    // Counts from the DataTable, so rows hidden by the column filters are
                    // included; for example 3 rows all checked sets chball, which runs the
                    // select-all branch, and the label shows "3".
                    foreach (DataRow item in dt.Rows)
                    {
                        if (bool.Parse(item["IsCheck"].ToString()))
                        {
                            dem += 1;
                        }
                    }
                    if (dem == dt.Rows.Count)
                    {
                        chball.Checked = true;
                    }
                    lbltongso.Text = dem.ToString();
                }
                if (flag)
                {
                    int songay = 0;
                    foreach (UltraGridRow uGrid in ugDanhSach.Rows)
                    {
                        string check = uGrid.Cells["IsCheck"].Value.ToString();
                        if (check.Equals("True"))
                        {
                            songay += 1;
                        }
                    }
                    lbltongso.Text = songay.ToString();
                    flag = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the form when disposing is true.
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
        /// Lays out the filter panel at the top, the grid in the middle and the count label with
        /// the confirm button at the bottom. It also wires the buttons to btnLinkData_Click and
        /// btnTimKiem_Click, the three filter controls to txtTimKiem_ValueChanged, chball to
        /// chball_CheckedChanged and the grid's CellChange. dtpNgay starts null and has no change
        /// handler, so a date takes effect only through the search button or select-all, and
        /// chbxuattk1 starts checked.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLinkDataHSNS_TK01));
            this.panel4 = new Panel();
            this.ultraPanel1 = new UltraPanel();
            this.lbltongso = new Label();
            this.label1 = new Label();
            this.ultraButton3 = new UltraButton();
            this.ugDanhSach = new UltraGrid();
            this.ultraPanel2 = new UltraPanel();
            this.ultraLabel4 = new UltraLabel();
            this.ultraComboDoiTuong = new UltraCombo();
            this.ultraLabel3 = new UltraLabel();
            this.dtpNgay = new UltraDateTimeEditor();
            this.ultraLabel1 = new UltraLabel();
            this.txtphongban = new UltraTextEditor();
            this.chball = new CheckBox();
            this.chbxuattk1 = new CheckBox();
            this.ultraButton1 = new UltraButton();
            this.txtTimKiem = new UltraTextEditor();
            this.ultraLabel2 = new UltraLabel();
            this.panel2 = new Panel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(this.ultraComboDoiTuong)).BeginInit();
            ((ISupportInitialize)(this.dtpNgay)).BeginInit();
            ((ISupportInitialize)(this.txtphongban)).BeginInit();
            ((ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new Padding(4);
            this.FGiaoDienMau_Fill_Panel.Size = new Size(1135, 645);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Margin = new Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1135, 645);
            this.panel4.TabIndex = 35;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel1.Dock = DockStyle.Bottom;
            this.ultraPanel1.Location = new Point(0, 591);
            this.ultraPanel1.Margin = new Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(1135, 54);
            this.ultraPanel1.TabIndex = 38;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.Location = new Point(104, 23);
            this.lbltongso.Margin = new Padding(4, 0, 4, 0);
            this.lbltongso.Name = "lbltongso";
            this.lbltongso.Size = new Size(0, 15);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(4, 23);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 17);
            this.label1.TabIndex = 237;
            this.label1.Text = "Đã chọn:";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance1.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance1;
            this.ultraButton3.Location = new Point(949, 13);
            this.ultraButton3.Margin = new Padding(4);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new Size(144, 34);
            this.ultraButton3.TabIndex = 0;
            this.ultraButton3.Text = "Lấy dữ liệu";
            this.ultraButton3.Click += new EventHandler(this.btnLinkData_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new Point(0, 78);
            this.ugDanhSach.Margin = new Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new Size(1135, 505);
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.CellChange += new CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraComboDoiTuong);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.dtpNgay);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.chbxuattk1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = DockStyle.Top;
            this.ultraPanel2.Location = new Point(0, 0);
            this.ultraPanel2.Margin = new Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(1135, 78);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel4
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new Point(488, 4);
            this.ultraLabel4.Margin = new Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(171, 29);
            this.ultraLabel4.TabIndex = 255;
            this.ultraLabel4.Text = "Đối tượng";
            // 
            // ultraComboDoiTuong
            // 
            appearance3.BackColor = SystemColors.Window;
            appearance3.BorderColor = SystemColors.InactiveCaption;
            this.ultraComboDoiTuong.DisplayLayout.Appearance = appearance3;
            this.ultraComboDoiTuong.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.ultraComboDoiTuong.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance4.BackColor = SystemColors.ActiveBorder;
            appearance4.BackColor2 = SystemColors.ControlDark;
            appearance4.BackGradientStyle = GradientStyle.Vertical;
            appearance4.BorderColor = SystemColors.Window;
            this.ultraComboDoiTuong.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = SystemColors.GrayText;
            this.ultraComboDoiTuong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.ultraComboDoiTuong.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance6.BackColor = SystemColors.ControlLightLight;
            appearance6.BackColor2 = SystemColors.Control;
            appearance6.BackGradientStyle = GradientStyle.Horizontal;
            appearance6.ForeColor = SystemColors.GrayText;
            this.ultraComboDoiTuong.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.ultraComboDoiTuong.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraComboDoiTuong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = SystemColors.Window;
            appearance7.ForeColor = SystemColors.ControlText;
            this.ultraComboDoiTuong.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = SystemColors.Highlight;
            appearance8.ForeColor = SystemColors.HighlightText;
            this.ultraComboDoiTuong.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.ultraComboDoiTuong.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.ultraComboDoiTuong.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance9.BackColor = SystemColors.Window;
            this.ultraComboDoiTuong.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = Color.Silver;
            appearance10.TextTrimming = TextTrimming.EllipsisCharacter;
            this.ultraComboDoiTuong.DisplayLayout.Override.CellAppearance = appearance10;
            this.ultraComboDoiTuong.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.ultraComboDoiTuong.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = SystemColors.Control;
            appearance11.BackColor2 = SystemColors.ControlDark;
            appearance11.BackGradientAlignment = GradientAlignment.Element;
            appearance11.BackGradientStyle = GradientStyle.Horizontal;
            appearance11.BorderColor = SystemColors.Window;
            this.ultraComboDoiTuong.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.ultraComboDoiTuong.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ultraComboDoiTuong.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.ultraComboDoiTuong.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = SystemColors.Window;
            appearance13.BorderColor = Color.Silver;
            this.ultraComboDoiTuong.DisplayLayout.Override.RowAppearance = appearance13;
            this.ultraComboDoiTuong.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance14.BackColor = SystemColors.ControlLight;
            this.ultraComboDoiTuong.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.ultraComboDoiTuong.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraComboDoiTuong.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ultraComboDoiTuong.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.ultraComboDoiTuong.Location = new Point(488, 35);
            this.ultraComboDoiTuong.Name = "ultraComboDoiTuong";
            this.ultraComboDoiTuong.NullText = "Chọn đối tượng";
            this.ultraComboDoiTuong.Size = new Size(172, 24);
            this.ultraComboDoiTuong.TabIndex = 254;
            this.ultraComboDoiTuong.ValueChanged += new EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel3
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance15;
            this.ultraLabel3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
            this.ultraLabel3.Location = new Point(7, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(92, 27);
            this.ultraLabel3.TabIndex = 252;
            this.ultraLabel3.Text = "Hết hạn đến:";
            // 
            // dtpNgay
            // 
            this.dtpNgay.AutoSize = false;
            this.dtpNgay.FormatProvider = new CultureInfo("vi-VN");
            this.dtpNgay.Location = new Point(127, 10);
            this.dtpNgay.MaskInput = "dd/mm/yyyy";
            this.dtpNgay.Name = "dtpNgay";
            this.dtpNgay.Size = new Size(196, 27);
            this.dtpNgay.TabIndex = 251;
            this.dtpNgay.Value = null;
            // 
            // ultraLabel1
            // 
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance16;
            this.ultraLabel1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(667, 35);
            this.ultraLabel1.Margin = new Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(133, 26);
            this.ultraLabel1.TabIndex = 246;
            this.ultraLabel1.Text = "Phòng ban";
            // 
            // txtphongban
            // 
            this.txtphongban.Location = new Point(833, 38);
            this.txtphongban.Margin = new Padding(4);
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "Nhập tên phòng ban";
            this.txtphongban.Size = new Size(283, 23);
            this.txtphongban.TabIndex = 13;
            this.txtphongban.ValueChanged += new EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new Point(76, 50);
            this.chball.Margin = new Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new Size(106, 20);
            this.chball.TabIndex = 10;
            this.chball.Text = "Chọn tất cả";
            this.chball.UseVisualStyleBackColor = true;
            this.chball.CheckedChanged += new EventHandler(this.chball_CheckedChanged);
            this.chbxuattk1.AutoSize = true;
            this.chbxuattk1.Checked = true;
            this.chbxuattk1.Location = new Point(190, 50);
            this.chbxuattk1.Name = "chbxuattk1";
            this.chbxuattk1.Size = new Size(80, 20);
            this.chbxuattk1.Text = "Xuất TK1";
            // 
            // ultraButton1
            // 
            appearance17.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.ultraButton1.Appearance = appearance17;
            this.ultraButton1.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraButton1.Location = new Point(330, 10);
            this.ultraButton1.Margin = new Padding(4, 9, 4, 9);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new Size(130, 29);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "Tìm kiếm";
            this.ultraButton1.Click += new EventHandler(this.btnTimKiem_Click);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Location = new Point(833, 7);
            this.txtTimKiem.Margin = new Padding(4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "Nhập họ tên";
            this.txtTimKiem.Size = new Size(283, 23);
            this.txtTimKiem.TabIndex = 8;
            this.txtTimKiem.ValueChanged += new EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance18;
            this.ultraLabel2.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new Point(667, 7);
            this.ultraLabel2.Margin = new Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(123, 26);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "Họ và tên";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1135, 645);
            this.panel2.TabIndex = 41;
            // 
            // FrmLinkDataHSNS_TK01
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1137, 651);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.Name = "FrmLinkDataHSNS_TK01";
            this.Padding = new Padding(1, 0, 1, 6);
            this.Text = "Chọn nhân sự";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraComboDoiTuong)).EndInit();
            ((ISupportInitialize)(this.dtpNgay)).EndInit();
            ((ISupportInitialize)(this.txtphongban)).EndInit();
            ((ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
