/*
 * Shows the logged-in company's personnel records in a grid with a tick column, so the user can
 * pick employees, narrow the grid by name and department, and confirm. The constructor loads the
 * records through the resolved service and copies them into one DataTable bound to the grid. Ticks
 * are tracked by employee code in listhsns, with each employee's department name kept alongside in
 * PhongBan; both are changed by single-cell ticks and by the select-all box. During a search,
 * listsearch holds the matching rows that are still unticked, so the select-all box acts only on
 * those rows. On confirm the form sets codulieu and closes, and the caller reads these public
 * fields.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
using ApplicationException = System.ApplicationException;
using BorderStyle = System.Windows.Forms.BorderStyle;
using Point = System.Drawing.Point;

#endregion

namespace vBHXH.Frm
{
    public partial class FrmLinkDataHSNS_BangKe : FGiaoDienMau
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;

        public string FileName
        {
            get => _fileName;

            set => _fileName = value;
        }
        /// <summary>
        /// The one table bound to the grid; ConvertListNhanSu fills this same instance, and later
        /// methods read it back through DataSource.
        /// </summary>
        private readonly DataTable _tableNhanSu;
        /// <summary>
        /// Records loaded in the constructor; chball_CheckedChanged uses its Count as the total
        /// when everything is ticked.
        /// </summary>
        private IList<ns_hosonhansu> _lstHosonhansus;
        private readonly Ins_hosonhansuService _nsHosonhansuSrv;
        /// <summary>
        /// While a search is active, holds matching rows not yet ticked, as code plus department
        /// name, so select-all can tick exactly those.
        /// </summary>
        public List<MoiQuanHe> listsearch;
        /// <summary>
        /// Employee codes of ticked rows, kept free of duplicates by Contains checks before each
        /// Add.
        /// </summary>
        public List<string> listhsns;
        /// <summary>
        /// Set to true only by the confirm button, and only when at least one row is ticked.
        /// </summary>
        public bool codulieu;
        /// <summary>
        /// Guard flag: set to true just before code assigns chball.Checked, so
        /// chball_CheckedChanged skips its bulk work; a mouse press on the box clears it.
        /// </summary>
        private bool KhongChay;
        /// <summary>
        /// Department names of ticked employees, one per entry in listhsns, so the same name can
        /// appear several times.
        /// </summary>
        public List<string> PhongBan;

        public FrmLinkDataHSNS_BangKe()
        {
            InitializeComponent();
            _nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _tableNhanSu = GetTable();
            listsearch = new List<MoiQuanHe>();
            listhsns = new List<string>();
            KhongChay = false;
            PhongBan = new List<string>();
            // The handler is attached before DataSource is assigned below, because binding raises
            // InitializeLayout and the column settings must already apply then.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            // A null or empty result still binds the empty table, so the grid always has the
            // expected columns.
            _lstHosonhansus = _nsHosonhansuSrv.Get_Alls(DangNhap.ThongTinCongTy.ID);
            //Load dataGrid
            if (_lstHosonhansus != null && _lstHosonhansus.Count > 0)
            {
                ugDanhSach.DataSource = ConvertListNhanSu(_tableNhanSu, _lstHosonhansus);
            }

            else ugDanhSach.DataSource = _tableNhanSu;
            codulieu = false;
        }

        /// <summary>
        /// Other methods look columns up by these keys, and CellChange finds "Nhập mới" by its
        /// position (index 1), so adding or reordering columns ahead of it changes which column
        /// counts as the tick.
        /// </summary>
        private DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("STT", typeof(int)).Caption = "STT";
            dt.Columns.Add("Nhập mới", typeof(bool)).Caption = "Chọn";
            dt.Columns.Add("MNS", typeof(string));
            dt.Columns.Add("Họ và Tên", typeof(string)).Caption = "Họ và tên";
            dt.Columns.Add("Giới Tính", typeof(string)).Caption = "Giới tính";
            dt.Columns.Add("Số sổ BHXH", typeof(string)).Caption = "Số sổ BHXH";
            dt.Columns.Add("Mã số BHXH", typeof(string)).Caption = "Mã số bảo hiểm XH";
            dt.Columns.Add("Ngày/Tháng/Năm", typeof(DateTime)).Caption = "Ngày sinh";
            dt.Columns.Add("Chức vụ", typeof(string)).Caption = "Chức vụ";
            dt.Columns.Add("Bộ phận", typeof(string)).Caption = "Phòng ban";
            return dt;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var band = e.Layout.Bands[0];
            // The hidden code column is the identity used in listhsns, listsearch and every row
            // lookup.
            band.Columns["MNS"].Hidden = true;
            band.Columns["Họ và Tên"].Width = 250;
            band.Columns["Số sổ BHXH"].Width = 150;
            band.Columns["Mã số BHXH"].Width = 150;
            band.Columns["Chức vụ"].Width = 250;
            //không cho edit
            band.Columns["Họ và Tên"].CellActivation = Activation.NoEdit;
            band.Columns["Giới Tính"].CellActivation = Activation.NoEdit;
            band.Columns["Số sổ BHXH"].CellActivation = Activation.NoEdit;
            band.Columns["Mã số BHXH"].CellActivation = Activation.NoEdit;
            band.Columns["Ngày/Tháng/Năm"].CellActivation = Activation.NoEdit;
            band.Columns["Chức vụ"].CellActivation = Activation.NoEdit;
            band.Columns["STT"].CellActivation = Activation.NoEdit;
            band.Columns["STT"].CellAppearance.BackColor = Color.LightCyan;
            // Pinning STT to a width of 1 keeps it effectively out of view while its header stays
            // fixed; "Nhập mới" and "Bộ phận" are not set to NoEdit here.
            band.Columns["STT"].Width = 1;
            band.Columns["STT"].MinWidth = 1;
            band.Columns["STT"].MaxWidth = 1;
            band.Columns["STT"].Header.Fixed = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;

            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.VisibleIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            //cấu hình hàng dữ liệu lỗi
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            band.Columns["Nhập mới"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // Every bound row starts unticked whenever the layout is initialised.
            foreach (var row in ugDanhSach.Rows) row.Cells["Nhập mới"].Value = false;

            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Appends rows to the table passed in and returns that same instance; STT is not filled,
        /// and the department code is turned into a display name through CaseClass.
        /// </summary>
        private DataTable ConvertListNhanSu(DataTable dt, IList<ns_hosonhansu> lst)
        {
            if (lst != null)
            {
                foreach (var ts in lst)
                {
                    DataRow row = dt.NewRow();
                    row["MNS"] = ts.Ma;
                    row["Họ và Tên"] = ts.HovaTen;
                    row["Giới Tính"] = ts.GetGioiTinhStr();
                    row["Số sổ BHXH"] = ts.SoSoBHXH;
                    row["Mã số BHXH"] = ts.MaSoBHXH;
                    // An empty birth date is left as DBNull, and so is text that cannot be parsed
                    // as a date.
                    DateTime ngaySinh;
                    if (!string.IsNullOrEmpty(ts.NgaySinh) && DateTime.TryParse(ts.NgaySinh, out ngaySinh))
                        row["Ngày/Tháng/Năm"] = ngaySinh;
                    row["Chức vụ"] = ts.ChucVuNew;
                    row["Bộ phận"] = vBHXH.Base.CaseClass.GetTenPhongBanbyMa(ts.MaPhongBan);
                    
                    dt.Rows.Add(row);
                }
            }
            return dt;
        }

        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                // "Tổng số" is the text chball_CheckedChanged writes when select-all is cleared
                // outside a search, and an empty label means no tick has been made yet.
                if (lbltongso.Text == "" || lbltongso.Text == "Tổng số")
                {
                    ZMessageNotify.Ok("Chưa chọn dòng dữ liệu cần lấy", "Thông báo");
                }

                else
                {
                    foreach (var row in ugDanhSach.Rows)
                    {
                        // Stops at the first ticked row; codulieu is not set back to false here.
                        if (row.Cells["Nhập mới"].Value.ToString().Equals("True"))
                        {
                            codulieu = true;
                            break;
                        }
                    }
                    // Close ends the dialog without setting a DialogResult, so the caller has
                    // to read codulieu, listhsns and PhongBan after the dialog returns.
                    Close();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #region searchData
        private bool flag = false;
        private int KeySearch = 0;
        private string KeySearchTen = "";
        private string KeySearchPB = "";
        #endregion
        /// <summary>
        /// This filters the grid on name and department and returns whether any row matches. Rows
        /// that match and are not ticked are recorded in listsearch without duplicates, matched by
        /// employee code. Returns false when nothing matches.
        /// </summary>
        private bool LocPBall()
        {
            // Marks search mode, which CellChange and chball_CheckedChanged check through
            // KeySearch != 0.
            KeySearch = 1;
            //Lọc phòng và tên
            var band = ugDanhSach.DisplayLayout.Bands[0];
            // Clearing first stops conditions from piling up as each keystroke calls this method
            // again.
            band.ColumnFilters.ClearAllFilters();
            band.ColumnFilters["Họ và Tên"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchTen);
            band.ColumnFilters["Bộ phận"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchPB);
            var tdt = ugDanhSach.DataSource as DataTable;
            // The match is worked out again over the whole DataTable, not over the grid's filtered
            // rows; the keys were already lowercased by Search, so only the row side is lowered
            // here. An empty key always matches, because Contains("") is true.
            var lst = tdt.AsEnumerable().Where(row => row.Field<string>("Bộ phận").ToLower().Contains(KeySearchPB) &&
                                                        row.Field<string>("Họ và Tên").ToLower().Contains(KeySearchTen));
            if (lst.Count() > 0)
            {
                foreach (var item in lst)
                {
                    if (!item["Nhập mới"].ToString().Equals("True"))
                    {
                        if (listsearch.FirstOrDefault(c => c.Ma_QuanHe == item["MNS"].ToString()) == null)
                        {
                            listsearch.Add(new MoiQuanHe()
                            {
                                Ma_QuanHe = item["MNS"].ToString(),
                                Ten_QuanHe = item["Bộ phận"].ToString()
                            });
                        }
                    }
                }
                return true;
            }
            return false;
        }

        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // Index 1 is the "Nhập mới" column, so ticks are the only edits handled here.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                // Text holds the edited state before it is committed, so "True" or "False" here is
                // the box's new state.
                var flag = bool.Parse(e.Cell.Text);
                var value = e.Cell.Row.Cells["MNS"].Value != null ? e.Cell.Row.Cells["MNS"].Value.ToString() : null;
                var row = e.Cell.Row;
                if (!flag)
                {
                    // Writing Value commits the tick at once, so loops that later read Value see
                    // it.
                    e.Cell.Value = false;
                    // The guard is raised first so the Checked change below only updates the box
                    // and does not untick every row.
                    this.KhongChay = true;
                    chball.Checked = false;
                    if (listhsns.Contains(value))
                    {
                        listhsns.Remove(value);
                        // Removes one occurrence of the department name, keeping PhongBan the same
                        // length as listhsns.
                        PhongBan.Remove(row.Cells["Bộ phận"].Value.ToString());
                    }
                    if (KeySearch != 0)
                    {
                        // In search mode an unticked match goes back into listsearch so that
                        // select-all can tick it again.
                        listsearch.Add(new MoiQuanHe()
                        {
                            Ma_QuanHe = row.Cells["MNS"].Value.ToString(),
                            Ten_QuanHe = row.Cells["Bộ phận"].Value.ToString()
                        });
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else
                {
                    e.Cell.Value = true;
                    var tdt = ugDanhSach.DataSource as DataTable;
                    if (!listhsns.Contains(value))
                    {
                        listhsns.Add(value);
                        PhongBan.Add(e.Cell.Row.Cells["Bộ phận"].Value.ToString());
                    }
                    // Compared with all table rows, not only filtered ones: with 40 rows, ticking
                    // the 40th checks the box.
                    if (listhsns.Count == tdt.Rows.Count)
                    {
                        KhongChay = true;
                        chball.Checked = true;
                    }
                    else
                    {
                        if (KeySearch != 0)
                        {
                            // FirstOrDefault gives null when the code is not listed, and
                            // Remove(null) then removes nothing.
                            MoiQuanHe quanHe = listsearch.FirstOrDefault(c => c.Ma_QuanHe == value);
                            listsearch.Remove(quanHe);
                            if (!(listsearch.Count > 0))
                            {
                                KhongChay = true;
                                chball.Checked = true;
                            }
                        }
                    }
                    lbltongso.Text = listhsns.Count.ToString();
                }
            }
        }

        private void Search()
        {
            // The list is rebuilt on every search, so it reflects only the current keys.
            listsearch.Clear();
            if (ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) &&
                ConvertProcess.StrIsNullOrEmpty(txtphongban.Text))//NEU TEXT BANG ""
            {
                KeySearchTen = "";
                KeySearchPB = "";
                KeySearch = 0;
                // Outside a search, the box shows checked only when every grid row is ticked.
                if (ugDanhSach.Rows.Any(c => c.Cells["Nhập mới"].Value.ToString() != "True"))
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
                band.ColumnFilters.ClearAllFilters();
                // Brings back the full band once no search terms remain.
                band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;//trlại tất cả khi không datasearch
            }
            else
            {
                // Keys are trimmed and lowercased, e.g. "  Nguyen " becomes "nguyen".
                KeySearchTen = !ConvertProcess.StrIsNullOrEmpty(txtTimKiem.Text) ? txtTimKiem.Text.Trim().ToLower() : "";
                KeySearchPB = !ConvertProcess.StrIsNullOrEmpty(txtphongban.Text) ? txtphongban.Text.Trim().ToLower() : "";
                var check = LocPBall();
                // No match and no unticked match leaves the box unchecked. Otherwise an empty
                // listsearch shows it checked and a non-empty one shows it unchecked.
                if (listsearch.Count <= 0 && !check)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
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
        }

        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler; nothing happens while the grid is empty.
            if (ugDanhSach.Rows.Count > 0)
            {
                Search();
            }
        }

        private void chball_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press comes before CheckedChanged on a click, so clearing the guard here
            // lets a user click run the bulk action.
            KhongChay = false;
        }

        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only for a user toggle, and only when records were loaded.
            if (!KhongChay && _lstHosonhansus != null)
            {
                String value;
                var tdt = ugDanhSach.DataSource as DataTable;
                if (chball.Checked && KeySearch == 0)
                {
                    // Shows the number of loaded records, which equals the table's row count
                    // because the table was built from them.
                    lbltongso.Text = _lstHosonhansus.Count.ToString();
                    foreach (var row in ugDanhSach.Rows)
                    {
                        value = row.Cells["MNS"].Value != null ? row.Cells["MNS"].Value.ToString() : null;
                        row.Cells["Nhập mới"].Value = true;
                        if (!listhsns.Contains(value))
                        {
                            listhsns.Add(value);
                            PhongBan.Add(row.Cells["Bộ phận"].Value.ToString());
                        }
                    }
                    listsearch.Clear();
                }
                else if (!chball.Checked && KeySearch == 0)
                {
                    // This text is what the confirm button reads as nothing selected.
                    lbltongso.Text = "Tổng số";
                    foreach (var row in ugDanhSach.Rows)
                    {
                        row.Cells["Nhập mới"].Value = false;
                    }
                    listhsns.Clear();
                    PhongBan.Clear();
                    listsearch.Clear();
                }
                else if(chball.Checked && KeySearch != 0)
                {
                    // In search mode select-all ticks only the pending unticked matches, leaving
                    // rows outside the filter as they are.
                    foreach(var quanHe in listsearch)
                    {
                        if (!listhsns.Contains(quanHe.Ma_QuanHe))
                        {
                            listhsns.Add(quanHe.Ma_QuanHe);
                            PhongBan.Add(quanHe.Ten_QuanHe);
                        }
                        // Linear scan for the row with this code; the break stops at the first
                        // match.
                        foreach(var row in ugDanhSach.Rows)
                        {
                            if (row.Cells["MNS"].Value != null && row.Cells["MNS"].Value.ToString().Equals(quanHe.Ma_QuanHe))
                            {
                                row.Cells["Nhập mới"].Value = true;
                                break;
                            }
                        }
                    }
                    listsearch.Clear();
                    lbltongso.Text = listhsns.Count.ToString();
                }
                else if (!chball.Checked && KeySearch != 0)
                {
                    // Unchecking during a search works out the matches again, unticks those that
                    // are ticked, removes them from the selection and moves them into listsearch.
                    var lst = tdt.AsEnumerable().Where(row => row.Field<string>("Bộ phận").ToLower().Contains(KeySearchPB) &&
                                                        row.Field<string>("Họ và Tên").ToLower().Contains(KeySearchTen));
                    if (lst.Count() > 0)
                    {
                        foreach (var item in lst)
                        {
                            if (item["Nhập mới"].ToString().Equals("True"))
                            {
                                listsearch.Add(new MoiQuanHe()
                                {
                                    Ma_QuanHe = item["MNS"].ToString(),
                                    Ten_QuanHe = item["Bộ phận"].ToString()
                                });
                                if (listhsns.Contains(item["MNS"].ToString()))
                                {
                                    listhsns.Remove(item["MNS"].ToString());
                                    PhongBan.Remove(item["Bộ phận"].ToString());
                                }
                                foreach (var row in ugDanhSach.Rows)
                                {
                                    if (row.Cells["MNS"].Value != null && row.Cells["MNS"].Value.ToString().Equals(item["MNS"].ToString()))
                                    {
                                        row.Cells["Nhập mới"].Value =false;
                                        break;
                                    }
                                }
                            }
                        }
                        // The label is updated only when the search has matches.
                        lbltongso.Text = listhsns.Count.ToString();
                    }

                }
            }
        }
    }
}
