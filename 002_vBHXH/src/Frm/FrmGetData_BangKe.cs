/*
 * Lets the user tick people from a supplied list in an Infragistics grid and records the ticked
 * ones in dic, keyed by the hidden MaDinhDanh column with a "HoVaTen-BHXH" value. The constructor
 * copies the list into a DataTable bound to the grid. The name and department boxes call Search,
 * which applies grid filters and, through LocPBall, gathers the still-unticked matching rows in
 * listsearch. Single-cell ticks and the select-all box both keep dic, listsearch, the count label
 * and the select-all state in step, with KhongChay telling the select-all handler whether a change
 * came from code or from a click. The get-data button sets codulieu when any row is ticked and
 * then disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public class FrmGetData_BangKe : FGiaoDienMau
    {
        /// <summary>
        /// Backing store for the FileName property; the attribute hides it from debugger variable
        /// views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _fileName;

        /// <summary>
        /// Empty schema from GetTable, built once. ConvertList fills and returns this same table,
        /// so the grid's DataSource is this DataTable in both constructor branches.
        /// </summary>
        private readonly DataTable _table;
        /// <summary>
        /// Rows matching the current search that are not ticked, each held as MaDinhDanh plus
        /// "HoVaTen-BHXH". It is only meaningful while KeySearch is 1, and an empty list during a
        /// search means every visible match is ticked.
        /// </summary>
        private List<MoiQuanHe> listsearch;
        /// <summary>
        /// Set to true by the get-data button only when at least one row is ticked at the moment it
        /// is pressed.
        /// </summary>
        public bool codulieu;
        /// <summary>
        /// While KhongChay is true, chball_CheckedChanged does nothing. Code can therefore set
        /// chball.Checked to mirror the grid without re-ticking or clearing rows, and a mouse press
        /// on the box clears the flag before the user's own change.
        /// </summary>
        private bool KhongChay, flag;
        /// <summary>
        /// 0 when both search boxes are empty and 1 once LocPBall has applied a filter. It picks
        /// between the whole-grid and filtered-only branches of the tick handlers.
        /// </summary>
        private int KeySearch;
        /// <summary>
        /// Trimmed, lower-cased search text for the name; an empty string matches every row because
        /// Contains("") is true.
        /// </summary>
        private string KeySearchTen;
        private string KeySearchPB;

        /// <summary>
        /// Source records as passed to the constructor; its Count is shown as the total when
        /// select-all is ticked with no search.
        /// </summary>
        private List<GetDataToD01> lstData = new List<GetDataToD01>();
        public List<GetDataToD01> lstDataIsCheck = new List<GetDataToD01>();
        public string FileName
        {
            get => _fileName;
            set => _fileName = value;
        }

        /// <summary>
        /// Ticked rows keyed by MaDinhDanh with a "HoVaTen-BHXH" value; its Count is what the
        /// handlers write to lbltongso.
        /// </summary>
        public Dictionary<string, string> dic = new Dictionary<string, string>();

        private IContainer components = null;
        private Panel panel2;
        private Panel panel4;
        private UltraPanel ultraPanel1;
        private Label lbltongso;
        private Label label1;
        private UltraButton ultraButton3;
        private UltraPanel ultraPanel2;
        private UltraTextEditor txtphongban;
        private CheckBox chball;
        private UltraTextEditor txtTimKiem;
        private UltraLabel ultraLabel2;
        private UltraGrid ugDanhSach;

        public FrmGetData_BangKe(List<GetDataToD01> lst)
        {
            InitializeComponent();
            _table = GetTable();
            // The layout handler is attached before DataSource is assigned, so it runs for the
            // first binding and sets up the columns and the unticked boxes.
            ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            lstData = lst;
            if (lstData != null && lstData.Count > 0)
                ugDanhSach.DataSource = ConvertList(_table, lstData);
            else
                ugDanhSach.DataSource = _table;
            codulieu = false;
            listsearch = new List<MoiQuanHe>();
        }

        /// <summary>
        /// These column names are the keys used by every handler and by the layout code. Chon is
        /// added second, so it sits at index 1, which ugDanhSach_CellChange relies on.
        /// </summary>
        private DataTable GetTable()
        {
            var dt = new DataTable();
            dt.Columns.Add("Index", typeof(int)).Caption = "Index";
            dt.Columns.Add("Chon", typeof(bool)).Caption = "Chọn";
            dt.Columns.Add("MaDinhDanh", typeof(string));
            dt.Columns.Add("HoVaTen", typeof(string)).Caption = "Họ và tên";
            dt.Columns.Add("GioiTinh", typeof(string)).Caption = "Giới tính";
            dt.Columns.Add("BHXH", typeof(string)).Caption = "Số BHXH";
            dt.Columns.Add("NgaySinh", typeof(DateTime)).Caption = "Ngày sinh";
            dt.Columns.Add("ChucVu", typeof(string)).Caption = "Chức vụ";
            dt.Columns.Add("PhongBan", typeof(string)).Caption = "Phòng Ban";
            return dt;
        }

        /// <summary>
        /// Locks every data column except Chon against editing, hides the key column and squeezes
        /// Index into a fixed column one pixel wide.
        /// </summary>
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var ultraGridBand = e.Layout.Bands[0];
            ultraGridBand.Columns["MaDinhDanh"].Hidden = true;
            ultraGridBand.Columns["HoVaTen"].Width = 250;
            ultraGridBand.Columns["BHXH"].Width = 150;
            ultraGridBand.Columns["ChucVu"].Width = 250;
            ultraGridBand.Columns["HoVaTen"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["GioiTinh"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["BHXH"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["NgaySinh"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["ChucVu"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["PhongBan"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["Index"].CellActivation = Activation.NoEdit;
            ultraGridBand.Columns["Index"].CellAppearance.BackColor = Color.LightCyan;
            ultraGridBand.Columns["Index"].Width = 1;
            ultraGridBand.Columns["Index"].MinWidth = 1;
            ultraGridBand.Columns["Index"].MaxWidth = 1;
            ultraGridBand.Columns["Index"].Header.Fixed = true;
            ugDanhSach.DisplayLayout.MaxColScrollRegions = 1;
            ugDanhSach.DisplayLayout.MaxRowScrollRegions = 1;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            ugDanhSach.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ugDanhSach.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsAndRows;
            ugDanhSach.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ugDanhSach.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ugDanhSach.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;
            ultraGridBand.Columns["Chon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            // Each row starts as an explicit false rather than DBNull, which keeps the true.Equals
            // checks elsewhere consistent.
            foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                ultraGridRow.Cells["Chon"].Value = false;
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }

        /// <summary>
        /// Adds one row per record to dt and returns that same table, leaving Index and Chon unset.
        /// Null text fields become empty strings, so the later ToLower().Contains searches never
        /// see null.
        /// </summary>
        private DataTable ConvertList(DataTable dt, IList<GetDataToD01> lst)
        {
            if (lst != null)
                foreach (var bHXHGiaDinhModels in lst)
                {
                    var dataRow = dt.NewRow();
                    dataRow["MaDinhDanh"] = bHXHGiaDinhModels.Key ?? "";
                    dataRow["HoVaTen"] = bHXHGiaDinhModels.HovaTen ?? "";
                    // A GioiTinh of "0" shows as Nam, any other non-empty value as Nữ, and an
                    // empty value as "".
                    dataRow["GioiTinh"] = bHXHGiaDinhModels.GioiTinh.IsNotNullOrEmpty()
                        ? bHXHGiaDinhModels.GioiTinh == "0" ? "Nam" : "Nữ"
                        : "";
                    dataRow["BHXH"] = bHXHGiaDinhModels.MaSoBHXH ?? "";
                    // A missing birth date is not written and stays DBNull.
                    if (bHXHGiaDinhModels.NgaySinh.IsNotNullOrEmpty())
                        dataRow["NgaySinh"] = bHXHGiaDinhModels.NgaySinh;
                    dataRow["ChucVu"] = bHXHGiaDinhModels.ChucVu ?? "";
                    dataRow["PhongBan"] = bHXHGiaDinhModels.PhongBan ?? "";
                    dt.Rows.Add(dataRow);
                }

            return dt;
        }

        private void btnLinkData_Click(object sender, EventArgs e)
        {
            try
            {
                // The check reads the label text rather than dic, so a count that is empty or "0"
                // shows the message and keeps the form open.
                if (lbltongso.Text == "" || lbltongso.Text == "0")
                {
                    ZMessageNotify.Ok("Chưa có dữ liệu, vui lòng chọn dữ liệu để lấy.", "Thông báo");
                }
                else
                {
                    foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                        if (true.Equals(ultraGridRow.Cells["Chon"].Value))
                        {
                            codulieu = true;
                            break;
                        }

                    // Closes the form whether or not a tick was found; the public dic and codulieu
                    // keep their values afterwards.
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Sets KeySearch to 1, replaces the grid filters with Contains conditions on name and
        /// department, and applies the same test to the DataTable by lower-casing the cell text.
        /// Each matching unticked row not already listed is added to listsearch. It returns true
        /// when anything matched, even if every match is ticked. Example: three matching rows with
        /// one ticked give a listsearch of two and true.
        /// </summary>
        private bool LocPBall()
        {
            KeySearch = 1;
            var uGridBand = ugDanhSach.DisplayLayout.Bands[0];
            uGridBand.ColumnFilters.ClearAllFilters();
            uGridBand.ColumnFilters["HoVaTen"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchTen);
            uGridBand.ColumnFilters["PhongBan"].FilterConditions.Add(FilterComparisionOperator.Contains, KeySearchPB);
            var dt = ugDanhSach.DataSource as DataTable;
            var item = from row in dt.AsEnumerable()
                       where row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) && row.Field<string>("HoVaTen").ToLower().Contains(KeySearchTen)
                       select row;
            if (item.Count() > 0)
            {
                foreach (var row in item)
                    if (!true.Equals(row["Chon"]))
                    {
                        if (listsearch.FirstOrDefault(c => c.Ma_QuanHe == row["MaDinhDanh"].ToString()) == null)
                        {
                            listsearch.Add(new MoiQuanHe()
                            {
                                Ma_QuanHe = row["MaDinhDanh"].ToString(),
                                Ten_QuanHe = row["HoVaTen"].ToString() + "-" + row["BHXH"].ToString()
                            });
                        }
                    }

                return true;
            }
            else return false;
        }

        private void ugDanhSach_CellChange(object sender, CellEventArgs e)
        {
            // StringComparer.Equals on two boxed ints falls back to object equality, so this is a
            // plain test for the Chon column at index 1.
            if (StringComparer.OrdinalIgnoreCase.Equals(e.Cell.Column.Index, 1))
            {
                // Inside CellChange, the cell's Text holds the new state being entered, which is
                // parsed as a bool.
                var isCheck = bool.Parse(e.Cell.Text);
                var key = e.Cell.Row.Cells["MaDinhDanh"].Value == null ? null : e.Cell.Row.Cells["MaDinhDanh"].Value.ToString();
                var row = e.Cell.Row;
                // Unticking removes the key from dic and clears select-all without running its
                // handler. While a search is active, the row goes back into listsearch as an
                // unticked match.
                if (!isCheck)
                {
                    e.Cell.Value = false;
                    KhongChay = true;
                    chball.Checked = false;
                    if (dic.Keys.Contains(key))
                    {
                        dic.Remove(key);
                    }
                    if (KeySearch != 0)
                    {
                        listsearch.Add(new MoiQuanHe()
                        {
                            Ma_QuanHe = row.Cells["MaDinhDanh"].Value.ToString(),
                            Ten_QuanHe = row.Cells["HoVaTen"].Value.ToString() + "-" + row.Cells["BHXH"].Value.ToString()
                        });
                    }
                    lbltongso.Text = dic.Count.ToString();
                }
                else
                {
                    e.Cell.Value = true;
                    var x = ugDanhSach.DataSource as DataTable;
                    if (!dic.Keys.Contains(key))
                    {
                        dic.Add(row.Cells["MaDinhDanh"].Value.ToString(), row.Cells["HoVaTen"].Value.ToString() + "-" + row.Cells["BHXH"].Value.ToString());
                    }
                    // Select-all is ticked when dic covers every DataTable row or, during a
                    // search, when removing this row leaves no unticked matches. Example: with two
                    // unticked matches, ticking one leaves one and select-all stays off; ticking
                    // the second empties the list and turns it on.
                    if (dic.Count == x.Rows.Count)
                    {
                        KhongChay = true;
                        chball.Checked = true;
                    }
                    else if (KeySearch != 0)
                    {
                        var quanHe = listsearch.FirstOrDefault(c => c.Ma_QuanHe == key);
                        listsearch.Remove(quanHe);
                        if (!(listsearch.Count > 0))
                        {
                            KhongChay = true;
                            chball.Checked = true;
                        }
                    }
                    lbltongso.Text = dic.Count.ToString();
                }
            }
        }


        /// <summary>
        /// Always starts from an empty listsearch. With both boxes empty, it drops the filters and
        /// turns select-all on only if no grid row is unticked. Otherwise LocPBall filters the grid
        /// and refills listsearch.
        /// </summary>
        private void Search()
        {
            listsearch.Clear();
            if (txtTimKiem.Text.StrIsNullOrEmpty() && txtphongban.Text.StrIsNullOrEmpty())
            {
                KeySearchTen = "";
                KeySearchPB = "";
                KeySearch = 0;
                if (ugDanhSach.Rows.Any(c => !true.Equals(c.Cells["Chon"].Value)))
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else
                {
                    KhongChay = true;
                    chball.Checked = true;
                } 

                var uGridBand = ugDanhSach.DisplayLayout.Bands[0];
                uGridBand.ColumnFilters.ClearAllFilters();
                uGridBand.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            }
            else
            {
                KeySearchTen = !txtTimKiem.Text.StrIsNullOrEmpty() ? txtTimKiem.Text.Trim().ToLower() : "";
                KeySearchPB = !txtphongban.Text.StrIsNullOrEmpty() ? txtphongban.Text.Trim().ToLower() : "";
                var loc = LocPBall();
                // No match leaves select-all off, matches with none unticked turn it on, and any
                // unticked match turns it off. KhongChay is set first each time, so the rows
                // themselves are not changed.
                if (listsearch.Count <= 0 && !loc)
                {
                    KhongChay = true;
                    chball.Checked = false;
                }
                else if (!(listsearch.Count > 0))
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
        /// Shared by both search boxes; it is skipped when the grid has no rows, as when the
        /// constructor got an empty list.
        /// </summary>
        private void txtTimKiem_ValueChanged(object sender, EventArgs e)
        {
            if (ugDanhSach.Rows.Count > 0) Search();
        }
        private void chball_MouseDown(object sender, MouseEventArgs e)
        {
            // Clearing the flag makes the CheckedChanged that follows this click act as a user
            // action that changes the rows.
            KhongChay = false;
        }
        /// <summary>
        /// Runs only for user-driven changes, with four cases set by the box state and KeySearch.
        /// With no search, it ticks every row and adds each to dic, or unticks all and empties dic.
        /// With a search, it ticks only the rows in listsearch, or unticks the ticked rows matching
        /// the search text and removes them from dic.
        /// </summary>
        private void chball_CheckedChanged(object sender, EventArgs e)
        {
            if (!KhongChay)
            {
                if (lstData != null)
                {
                    var dt = ugDanhSach.DataSource as DataTable;
                    if (chball.Checked && KeySearch == 0)
                    {
                        // This equals the row count because the table was filled from lstData.
                        lbltongso.Text = lstData.Count.ToString();
                        foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                        {
                            ultraGridRow.Cells["Chon"].Value = true;
                            var maDinhDanh = ultraGridRow.Cells["MaDinhDanh"].Value.ToString();
                            if (!dic.ContainsKey(maDinhDanh))
                                dic.Add(maDinhDanh, ultraGridRow.Cells["HoVaTen"].Value.ToString() + "-" + ultraGridRow.Cells["BHXH"].Value.ToString());
                        }

                        listsearch.Clear();
                    }
                    else if (!chball.Checked && KeySearch == 0)
                    {
                        lbltongso.Text = "0";
                        foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                        {
                            ultraGridRow.Cells["Chon"].Value = false;
                        }
                        dic.Clear();
                        listsearch.Clear();
                    }
                    else if (chball.Checked && KeySearch != 0)
                    {
                        // Each listed key is added to dic, and its grid row is found by MaDinhDanh
                        // and ticked. The list is then emptied because no unticked matches remain.
                        foreach (var mu in listsearch)
                        {
                            if (!dic.ContainsKey(mu.Ma_QuanHe))
                            {
                                dic.Add(mu.Ma_QuanHe, mu.Ten_QuanHe);
                            }
                            foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                            {
                                if (ultraGridRow.Cells["MaDinhDanh"].Value != null && ultraGridRow.Cells["MaDinhDanh"].Value.ToString().Equals(mu.Ma_QuanHe))
                                {
                                    ultraGridRow.Cells["Chon"].Value = true;
                                    break;
                                }
                            }
                        }
                        listsearch.Clear();
                        lbltongso.Text = dic.Count.ToString();
                    }
                    else if (!chball.Checked && KeySearch != 0)
                    {
                        // Matches use the same lower-cased Contains test as LocPBall. Ticked ones
                        // go back into listsearch, so ticking select-all later re-selects them.
                        var item = from row in dt.AsEnumerable()
                                   where row.Field<string>("PhongBan").ToLower().Contains(KeySearchPB) && row.Field<string>("HoVaTen").ToLower().Contains(KeySearchTen)
                                   select row;
                        if (item.Count() > 0)
                        {
                            foreach (var row in item)
                                if (true.Equals(row["Chon"]))
                                {
                                    listsearch.Add(new MoiQuanHe()
                                    {
                                        Ma_QuanHe = row["MaDinhDanh"].ToString(),
                                        Ten_QuanHe = row["HoVaTen"].ToString() + "-" + row["BHXH"].ToString()
                                    });
                                    if (dic.Keys.Contains(row["MaDinhDanh"].ToString()))
                                    {
                                        dic.Remove(row["MaDinhDanh"].ToString());
                                    }
                                    foreach (UltraGridRow ultraGridRow in ugDanhSach.Rows)
                                    {
                                        if (ultraGridRow.Cells["MaDinhDanh"].Value != null && ultraGridRow.Cells["MaDinhDanh"].Value.ToString().Equals(row["MaDinhDanh"].ToString()))
                                        {
                                            ultraGridRow.Cells["Chon"].Value = false;
                                            break;
                                        }
                                    }
                                }
                            lbltongso.Text = dic.Count.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container and then the base form; the parameterless Dispose called
        /// by the get-data button ends up here.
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
        /// Builds the layout: the search bar is docked at the top, the grid fills the middle, and
        /// the count label and get-data button are docked at the bottom. It also wires the grid,
        /// button, search-box and select-all events used above, with both search boxes sharing
        /// txtTimKiem_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var resources = new ComponentResourceManager(typeof(FrmGetData_BangKe));
            panel2 = new Panel();
            panel4 = new Panel();
            ugDanhSach = new UltraGrid();
            ultraPanel1 = new UltraPanel();
            lbltongso = new Label();
            label1 = new Label();
            ultraButton3 = new UltraButton();
            ultraPanel2 = new UltraPanel();
            txtphongban = new UltraTextEditor();
            chball = new CheckBox();
            txtTimKiem = new UltraTextEditor();
            ultraLabel2 = new UltraLabel();
            FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            FGiaoDienMau_Fill_Panel.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            ((ISupportInitialize)ugDanhSach).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ((ISupportInitialize)txtphongban).BeginInit();
            ((ISupportInitialize)txtTimKiem).BeginInit();
            SuspendLayout();

            FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(panel2);
            FGiaoDienMau_Fill_Panel.Location = new Point(1, 0);
            FGiaoDienMau_Fill_Panel.Size = new Size(998, 494);

            panel2.Controls.Add(panel4);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new Size(998, 494);
            panel2.TabIndex = 41;

            panel4.AutoScroll = true;
            panel4.BackColor = SystemColors.GradientInactiveCaption;
            panel4.Controls.Add(ugDanhSach);
            panel4.Controls.Add(ultraPanel1);
            panel4.Controls.Add(ultraPanel2);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(0, 0);
            panel4.Margin = new Padding(4);
            panel4.Name = "panel4";
            panel4.Size = new Size(998, 494);
            panel4.TabIndex = 35;

            ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.Scroll;
            ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ugDanhSach.Dock = DockStyle.Fill;
            ugDanhSach.Font = new Font("Segoe UI", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ugDanhSach.Location = new Point(0, 48);
            ugDanhSach.Margin = new Padding(4);
            ugDanhSach.Name = "ugDanhSach";
            ugDanhSach.Size = new Size(998, 392);
            ugDanhSach.TabIndex = 39;
            ugDanhSach.CellChange += ugDanhSach_CellChange;

            ultraPanel1.ClientArea.Controls.Add(lbltongso);
            ultraPanel1.ClientArea.Controls.Add(label1);
            ultraPanel1.ClientArea.Controls.Add(ultraButton3);
            ultraPanel1.Dock = DockStyle.Bottom;
            ultraPanel1.Location = new Point(0, 440);
            ultraPanel1.Margin = new Padding(4);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(998, 54);
            ultraPanel1.TabIndex = 38;

            lbltongso.AutoSize = true;
            lbltongso.Location = new Point(104, 23);
            lbltongso.Margin = new Padding(4, 0, 4, 0);
            lbltongso.Name = "lbltongso";
            lbltongso.Size = new Size(0, 18);
            lbltongso.TabIndex = 238;

            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.Location = new Point(4, 23);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(87, 20);
            label1.TabIndex = 237;
            label1.Text = "Tổng số chọn:";

            ultraButton3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearance1.Image = Resources.Untitled_1_24x24;
            ultraButton3.Appearance = appearance1;
            ultraButton3.Location = new Point(812, 13);
            ultraButton3.Margin = new Padding(4);
            ultraButton3.Name = "ultraButton3";
            ultraButton3.Size = new Size(144, 34);
            ultraButton3.TabIndex = 0;
            ultraButton3.Text = "Lấy dữ liệu";
            ultraButton3.Click += btnLinkData_Click;

            ultraPanel2.AutoScroll = true;
            ultraPanel2.ClientArea.Controls.Add(txtphongban);
            ultraPanel2.ClientArea.Controls.Add(chball);
            ultraPanel2.ClientArea.Controls.Add(txtTimKiem);
            ultraPanel2.ClientArea.Controls.Add(ultraLabel2);
            ultraPanel2.Dock = DockStyle.Top;
            ultraPanel2.Location = new Point(0, 0);
            ultraPanel2.Margin = new Padding(4);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new Size(998, 48);
            ultraPanel2.TabIndex = 36;

            txtphongban.Font = new Font("Tahoma", 10f);
            txtphongban.Location = new Point(807, 16);
            txtphongban.Margin = new Padding(4);
            txtphongban.Name = "txtphongban";
            txtphongban.NullText = "Phòng ban";
            appearance2.ForeColor = Color.Silver;
            txtphongban.NullTextAppearance = appearance2;
            txtphongban.Size = new Size(186, 28);
            txtphongban.TabIndex = 13;
            txtphongban.ValueChanged += txtTimKiem_ValueChanged;

            chball.AutoSize = true;
            chball.BackColor = Color.Transparent;
            chball.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            chball.Location = new Point(75, 18);
            chball.Margin = new Padding(4);
            chball.Name = "chball";
            chball.Size = new Size(130, 24);
            chball.TabIndex = 10;
            chball.Text = "Chọn tất cả";
            chball.UseVisualStyleBackColor = false;
            chball.CheckedChanged += chball_CheckedChanged;
            chball.MouseDown += chball_MouseDown;

            txtTimKiem.Font = new Font("Tahoma", 10f);
            txtTimKiem.Location = new Point(613, 16);
            txtTimKiem.Margin = new Padding(4);
            txtTimKiem.Name = "txtTimKiem";
            txtTimKiem.NullText = "Họ và tên";
            appearance3.ForeColor = Color.Silver;
            txtTimKiem.NullTextAppearance = appearance3;
            txtTimKiem.Size = new Size(186, 28);
            txtTimKiem.TabIndex = 8;
            txtTimKiem.ValueChanged += txtTimKiem_ValueChanged;

            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance4;
            ultraLabel2.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ultraLabel2.Location = new Point(482, 18);
            ultraLabel2.Margin = new Padding(4);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(123, 20);
            ultraLabel2.TabIndex = 7;
            ultraLabel2.Text = "Tìm kiếm:";

            AutoScaleDimensions = new SizeF(9f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1000, 500);
            Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmGetData_BangKe";
            Padding = new Padding(1, 0, 1, 6);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lấy dữ liệu từ bảng kê";

            FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((ISupportInitialize)ugDanhSach).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ClientArea.PerformLayout();
            ultraPanel1.ResumeLayout(false);
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ClientArea.PerformLayout();
            ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)txtphongban).EndInit();
            ((ISupportInitialize)txtTimKiem).EndInit();
            ResumeLayout(false);
        }
    }
}
