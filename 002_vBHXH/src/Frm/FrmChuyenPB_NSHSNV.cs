/*
 * Moves selected employees from one department to another through a grid with a check column. The
 * constructor resolves the two services and calls LoadDetail, which fills both department combos
 * and, when a department code is given, loads that department's employees into the grid through
 * LoadGrid. GetTable builds the DataTable that the grid binds to, and the search box, the
 * check-all box and the per-row check cells all read and write that same table. A typed name hides
 * grid rows through a column filter, and checks change only the rows whose name contains that
 * text. btnChuyen_Click sends the codes of checked rows to ChuyenPhongBan and then reloads the
 * source department.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;

#endregion

namespace vBHXH.Frm
{
    public partial class FrmChuyenPB_NSHSNV : FGiaoDienMau
    {
        /// <summary>
        /// Turns HoSoNhanSu_Luong property expressions into column names, so the names GetTable
        /// creates match the names the grid and row loops look up.
        /// </summary>
        private PropertyDefault<HoSoNhanSu_Luong> map = new PropertyDefault<HoSoNhanSu_Luong>();
        /// <summary>
        /// When true, uCkAll_CheckedChanged does nothing. ChangeCheckAll sets it before changing
        /// uCkAll in code, so that change does not rewrite the rows. Only a mouse press on the
        /// checkbox clears it again.
        /// </summary>
        private bool khongchay = false;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ins_phongbanService _ns_phongbanSrv;
        private readonly ValidateHighlight _validateHighlight;

        public IDictionary<string, InputType> InputValidate { get; set; }
        public string FileName { get; set; }

        public bool ImportFromSMS { get; set; }

        public string MaPhongBan { get; set; }

        public string MaNhanVien_QLLD { get; set; }

        /// <summary>
        /// Holds the number of checked rows across the whole table, including rows hidden by the
        /// filter. It is shown as the total in lblTongChon.
        /// </summary>
        private int _totalCheck { get; set; }

        public FrmChuyenPB_NSHSNV(string MaPhongBan)
        {
            InitializeComponent();
            this.MaPhongBan = MaPhongBan;
            _ns_phongbanSrv = IoC.Resolve<Ins_phongbanService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            // The handler is attached before LoadDetail binds the first table, so the first bind
            // already gets the hidden columns and read-only cells.
            ugDanhSach.InitializeLayout +=
                ugDanhSach_InitializeLayout;
            _validateHighlight = new ValidateHighlight();
            InputValidate = new Dictionary<string, InputType>();
            LoadDetail();
        }

        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The value 1 picks the branch that clears all filters when the box is empty, so
                // every keystroke filters again or shows every row.
                LoadThongTin(1);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ucChuyen_ValueChanged(object sender, EventArgs e)
        {
            if (ucChuyen.Value != null)
            {
                // The target department is cleared because it was picked against the old source
                // list. This also makes btnChuyen_Click reject a click until a new target is
                // chosen.
                ucNhan.Text = "";
                ucNhan.Value = "";
                LoadGrid(new ns_phongban {Ma = ucChuyen.Value.ToString(), Ten = ucChuyen.Text.ToString()});
                txtTimKiem.Text = "";

                var band0 = ugDanhSach.DisplayLayout.Bands[0];
                band0.ColumnFilters.ClearAllFilters();

                // Refills the target combo for the new source department, after the grid has been
                // rebuilt.
                CaseClass.GetPhongBanAlls(ucNhan, DangNhap.ThongTinCongTy.ID, ucChuyen.Value.ToString());
            }
        }

        private void ugDanhSach_InitializeLayout(object sender,
            InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];

            // Department code and employee code stay in the table for the move, but are not shown.
            // The row selector's sequence number stands in for the one-pixel STT column.
            band.Columns[map.NameProperty(x => x.MaPhongBan)].Hidden = true;
            band.Columns[map.NameProperty(x => x.Ma)].Hidden = true;

            band.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            band.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            //Khóa các cột lại
            band.Columns["STT"].CellActivation = Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
            band.Columns["STT"].Width = 1;
            band.Columns["STT"].MinWidth = 1;
            band.Columns["STT"].MaxWidth = 1;
            band.Columns["STT"].RowLayoutColumnInfo.Column.CellAppearance.TextHAlign = HAlign.Center;
            // Every data column is read-only here, which leaves the Chon check cell as the only
            // editable one.
            band.Columns[map.NameProperty(x => x.Ten)].CellActivation = Activation.NoEdit;
            band.Columns[map.NameProperty(x => x.SoTheBHYT)].CellActivation =
                Activation.NoEdit;
            band.Columns[map.NameProperty(x => x.NgaySinh)].CellActivation = Activation.NoEdit;
            band.Columns[map.NameProperty(x => x.TenPhongBan)].CellActivation = Activation.NoEdit;
            band.Columns[map.NameProperty(x => x.GioiTinh)].CellActivation = Activation.NoEdit;

            //Bật chế độ dính
            e.Layout.UseFixedHeaders = true;
            e.Layout.Bands[0].Columns["STT"].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.Chon)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.Ten)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.NgaySinh)].Header.Fixed = true;
            band.Columns[map.NameProperty(x => x.SoTheBHYT)].Header.Fixed = true;
            //Cấu hình combobox loại giới tính
            band.Columns[map.NameProperty(x => x.GioiTinh)].CreateComboGioiTinh();

            // Only one scroll region in each direction, so the fixed columns stay aligned with a
            // single scrollable area.
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;

            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;


            //Cấu hình hiển thị giá trị STT
            this.ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle =
                RowSelectorNumberStyle.SequenceNumber;

            //Cấu hình font & màu chữ Row
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            this.ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;
            //Định dạng dd/MM/yyyy
            foreach (var column in ugDanhSach.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>()
                .Select(column => new {column, column.DataType})
                .Where(a => a.DataType == typeof(DateTime))
                .Select(a => a.column))
            {
                column.Format = FormatTime.dd_MM_yyyy;
                column.MaskInput = "dd/mm/yyyy";
                column.CellAppearance.TextHAlign = HAlign.Center;
                column.CellAppearance.TextVAlign = VAlign.Middle;
                column.MaskDisplayMode = MaskMode.IncludeLiterals;
                column.MaskDataMode = MaskMode.IncludeLiterals;
            }



            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            ugDanhSach.DisplayLayout.UseFixedHeaders = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            // This band-level setting overrides the layout-wide EditAndSelectText set above, so a
            // click edits the cell without selecting its text.
            band.Override.CellClickAction = CellClickAction.Edit;
        }

        /// <summary>
        /// Button thoát
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnThoat_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = MessageBox.Show(this, MessageThongBao._00025, MainResource.textCaption,
        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dlgResult == DialogResult.OK)
            {
                // Closed, not hidden: under Mono a modal form hidden inside its own ShowDialog leaves
                // its owner disabled. The caller disposes it afterwards.
                this.Close();
            }
        }

        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Index 1 is the Chon column, because GetTable adds STT first and Chon second. Changes
            // to any other cell are ignored.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                // The cell's text holds the value being edited. Writing it back to Value puts the
                // new state into the bound row before the counters below read the table.
                var chon = bool.Parse(e.Cell.Text);
                if (!chon)
                {
                    e.Cell.Value = false;
                }
                else
                {
                    e.Cell.Value = true;
                }
                ChangeCheckAll();
                UpdateTongChon();
            }
        }

        /// <summary>
        /// Kiểm tra khi thay đổi giá trị của checkbox
        /// </summary>
        private void ChangeCheckAll()
        {
            // An empty search text matches every name, because every string contains "". The
            // check-all state then covers the whole table.
            var filter = txtTimKiem.Text;
            if (filter != null) filter = filter.Trim().ToLower();
            var tableSource = ugDanhSach.DataSource as DataTable;
            var totalRow = 0;
            var rowSelected = 0;
            foreach (DataRow item in tableSource.Rows)
            {
                if (item[map.NameProperty(x => x.Ten)].ToString().ToLower().Contains(filter))
                {
                    totalRow++;
                    if (bool.Parse(item["Chon"].ToString()))
                        rowSelected++;
                }
            }

            // uCkAll is checked only when at least one row matches and every matching row is
            // checked. With three matches and two checked, it is cleared. With zero matches, it is
            // also cleared.
            if (totalRow == rowSelected && rowSelected != 0)
            {
                //Có check lại chức năng cũ
                khongchay = true;
                uCkAll.Checked = true;
            }
            else
            {
                //Bỏ check lại chức năng cũ
                khongchay = true;
                uCkAll.Checked = false;
            }
        }

        /// <summary>
        /// Chức năng chuyển phòng ban
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChuyen_Click(object sender, EventArgs e)
        {
            // Both combos are checked before returning, so the user sees an error marker on each
            // missing field at once.
            epm.Clear();
            var check = true;
            if (ucChuyen.Value == null)
            {
                check = false;
                epm.SetError(ucChuyen, "Cần chọn trường");
            }
            if (ucNhan.Value == null || ucNhan.Value.ToString() == "")
            {
                check = false;
                epm.SetError(ucNhan, "Cần chọn trường");
            }

            if (!check)
                return;

            var lstRemoveMaHoSo = new List<string>();
            var tableRemove = ugDanhSach.DataSource as DataTable;
            var maPhongBanNhan = ucNhan.Value.ToString();
            var tenPhongBan = ucNhan.Text.ToString();
            if (tableRemove.Rows.Count == 0)
            {
                ZMessageNotify.OkWarning("Danh sách nhân viên đã rỗng", "Thông báo");
                return;
            }

            // Collects from every row of the table, not only the rows the search filter shows.
            // Hidden rows that are still checked are moved too.
            foreach (DataRow item in tableRemove.Rows)
            {
                if (item[map.NameProperty(x => x.Chon)].CastBool())
                    lstRemoveMaHoSo.Add(item[map.NameProperty(x => x.Ma)].ToString());
            }
            if (lstRemoveMaHoSo.Count > 0)
            {
                if (
                    MessageBox.Show(this, string.Format("Chuyển nhân viên thuộc phòng ban: {0} sang phòng ban: {1}",
                        ucChuyen.Text, ucNhan.Text), MainResource.textCaption, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The service gets the target department's code and name plus the list of
                    // employee codes. A false result leaves the grid unchanged and shows an error.
                    if (_ns_hosonhansuSrv.ChuyenPhongBan(maPhongBanNhan, lstRemoveMaHoSo, tenPhongBan))
                    {
                        ZMessageNotify.Ok("Chuyển phòng ban thành công.", "Thông báo");
                        // Clearing the search before reloading makes sure the freshly loaded list
                        // is not left filtered by the old text.
                        txtTimKiem.Text = "";
                        LoadGrid(new ns_phongban {Ma = ucChuyen.Value.ToString(), Ten = ucChuyen.Text.ToString()});
                    }
                    else
                    {
                        ZMessageNotify.OkError(MainResource.textCaption, MessageThongBao._00279);
                    }
                }
            }
            else
            {
                ZMessageNotify.OkWarning("Chưa có nhân viên nào được chọn.", "Thông báo");
            }
        }

        /// <summary>
        /// Process key chức năng
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // F5 and F12 act like clicks on Chuyển and Thoát. The key still goes to the
                    // base class afterwards.
                    case Keys.F5:
                        btnChuyen.PerformClick();
                        break;
                    case Keys.F12:
                        btnThoat.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Lấy tên các cột gốc trong grid
        /// </summary>
        /// <returns></returns>
        public DataTable GetTable()
        {
            // STT numbers itself as rows are added. Chon defaults to true, so a newly loaded
            // employee starts checked unless CreateRow fills that column.
            var dtbl = new DataTable();
            dtbl.Columns.Add("STT", typeof(int)).Caption = "STT";
            dtbl.Columns["STT"].AutoIncrement = true;
            dtbl.Columns.Add(map.NameProperty(x => x.Chon), typeof(bool)).Caption = "Chọn";
            dtbl.Columns[map.NameProperty(x => x.Chon)].DefaultValue = true;
            dtbl.Columns.Add(map.NameProperty(x => x.Ma), typeof(string)).Caption = "Mã nhân viên";
            dtbl.Columns.Add(map.NameProperty(x => x.Ten), typeof(string)).Caption = "Họ và tên";
            dtbl.Columns.Add(map.NameProperty(x => x.NgaySinh), typeof(DateTime)).Caption = "Ngày sinh";
            dtbl.Columns.Add(map.NameProperty(x => x.GioiTinh), typeof(string)).Caption = "Giới tính";
            dtbl.Columns.Add(map.NameProperty(x => x.SoTheBHYT), typeof(string)).Caption = "Số thẻ BHYT";

            dtbl.Columns.Add(map.NameProperty(x => x.MaPhongBan), typeof(string)).Caption = "Mã phòng ban";
            dtbl.Columns.Add(map.NameProperty(x => x.TenPhongBan), typeof(string)).Caption = "Tên phòng ban";
            return dtbl;
        }

        /// <summary>
        /// Replaces any earlier filter with a single Contains condition on the given column, using
        /// the trimmed search text. An empty grid shows an error message instead of filtering.
        /// </summary>
        private void LocTT(string fieldFilter)
        {
            try
            {
                if (ugDanhSach.Rows.Count > 0)
                {
                    var band0 = ugDanhSach.DisplayLayout.Bands[0];
                    band0.ColumnFilters.ClearAllFilters();
                    band0.ColumnFilters[fieldFilter].FilterConditions.Add(FilterComparisionOperator.Contains,
                        txtTimKiem.Value.ToString().Trim() ?? "");
                    UpdateTongChon();
                }
                else
                {
                    ZMessageNotify.OkError(MainResource.textCaption, MessageThongBao._00279);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Counts checked rows over the whole table, so rows hidden by the filter still count. It
        /// expects a bound DataTable whose Chon cells hold booleans.
        /// </summary>
        private void UpdateTongChon()
        {
            var tableSource = ugDanhSach.DataSource as DataTable;
            _totalCheck = tableSource.AsEnumerable().Count(r => (bool)r[map.NameProperty(x => x.Chon)]);
            lblTongChon.Text = string.Format("Tổng số: {0}", _totalCheck);
        }

        /// <summary>
        /// Only result 1 clears the filters when the search box is empty. Any other value always
        /// filters. Both paths then refresh the total and the check-all box from the table.
        /// </summary>
        private void LoadThongTin(int result)
        {
            try
            {
                switch (result)
                {
                    case 1:
                        if (txtTimKiem.Text.IsNotNullOrEmpty())
                        {
                            LocTT(map.NameProperty(x => x.Ten));
                        }
                        else
                        {
                            //Hiển thị lại toàn bộ item
                            var band0 = ugDanhSach.DisplayLayout.Bands[0];
                            band0.ColumnFilters.ClearAllFilters();
                        }
                        break;
                    default:
                        LocTT(map.NameProperty(x => x.Ten));
                        break;
                }
                UpdateTongChon();
                ChangeCheckAll();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Cấu hình form thêm
        /// </summary>
        public void LoadDetail()
        {
            // The source combo lists the company's departments. The target combo is filled with
            // the current source value, or an empty string when none is selected yet.
            CaseClass.GetPhongBanAlls(ucChuyen, DangNhap.ThongTinCongTy.ID);
            CaseClass.GetPhongBanAlls(ucNhan,
                DangNhap.ThongTinCongTy.ID, ucChuyen.Value != null ? ucChuyen.Value.ToString() : "");
            // With a department code, the form opens with that department selected and its
            // employees loaded. Without one, the grid gets an empty table with the same columns,
            // so later handlers still find a DataTable.
            if (MaPhongBan.IsNotNullOrEmpty())
            {
                var donVi = _ns_phongbanSrv.Get_ByMaPhongBan(MaPhongBan).FirstOrDefault();
                ucChuyen.Value = donVi.Ma;
                LoadGrid(donVi);
            }
            else
            {
                ugDanhSach.DataSource = GetTable();
            }
        }

        /// <summary>
        /// Each call builds a fresh table, so a reload never keeps rows or checks from an earlier
        /// load.
        /// </summary>
        private void LoadGrid(ns_phongban PhongBan)
        {
            var dt = GetTable();
            var dsHoSo = _ns_hosonhansuSrv.GetList(PhongBan.Ma);

            // An empty or null result still binds a table with the right columns, and the total
            // shows 0.
            if (dsHoSo == null || dsHoSo.Count == 0)
            {
                _totalCheck = 0;
                ugDanhSach.DataSource = dt;
                lblTongChon.Text = string.Format("Tổng số: {0}", _totalCheck);
            }
            else
            {
                var isSpl = false;
                try
                {
                    // The loading indicator is shown only above 1000 employees. With 1200 it is
                    // shown and then closed after binding; with 50 it never appears.
                    if (dsHoSo.Count > 1000)
                    {
                        ShowThreadLoading();
                        isSpl = true;
                    }
                    foreach (var i in dsHoSo)
                    {
                        // STT and Chon are excluded from the copy, so the table's auto-number and
                        // its default check value fill them. Department name and full name are set
                        // by hand because their source differs from the column names.
                        var rowNew = DataTableProcess.CreateRow(dt, i,
                            new[] {"STT", map.NameProperty(x => x.Chon)});
                        rowNew[map.NameProperty(x => x.TenPhongBan)] = PhongBan.Ten;
                        rowNew[map.NameProperty(x => x.Ten)] = i.HovaTen;
                        dt.Rows.Add(rowNew);
                    }
                    ugDanhSach.DataSource = dt;
                    // Every new row starts checked, so the check-all box is set to match and the
                    // total equals the row count.
                    uCkAll.Checked = true;
                    _totalCheck = dt.Rows.Count;
                    if (isSpl)
                    {
                        CloseThreadLoading();
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                lblTongChon.Text = string.Format("Tổng số: {0}", _totalCheck);
            }
        }

        /// <summary>
        /// A user's click on the check-all box sets or clears Chon on the rows whose name contains
        /// the search text. Rows hidden by the filter keep their state.
        /// </summary>
        private void uCkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!khongchay)
            {
                var flg = uCkAll.Checked;
                var tableSource = ugDanhSach.DataSource as DataTable;

                var filter = txtTimKiem.Text;
                if (filter != null) filter = filter.Trim().ToLower();
                foreach (DataRow item in tableSource.Rows)
                {
                    //Kiểm tra xem có phải item bị ẩn không?
                    if (item[map.NameProperty(x => x.Ten)].ToString().ToLower().Contains(filter))
                    {
                        item["Chon"] = flg;
                    }
                }
                UpdateTongChon();
            }
        }

        private void uCkAll_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press means the next checkbox change comes from the user, so the row update
            // in uCkAll_CheckedChanged runs again.
            khongchay = false;
        }
    }
}
