/*
 * Shows a paged history of submitted records for the logged-in company in an Infragistics grid,
 * with per-status counters and a button on each row that opens a stored file. Every load goes
 * through LoadGrid, which works in two passes. With isChange true (on open, search or refresh) it
 * rebuilds the page combo and sets its SelectedIndex. That selection raises
 * cbo_selectPage_SelectedIndexChanged, which calls LoadGrid again with isChange false to fill the
 * grid and counters. The paging buttons only move the combo's selection, so every page change
 * takes that same route, and all of them share the totalPage field that the service writes on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using vBHXH.Utils;
using nhibernateCor.IService;
using nhibernateHlp;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using System.IO;
using Infragistics.Shared;
using nhibernateCor.Domain;

namespace vBHXH.Frm
{
    public class frmLichsugiaodichNEW : UserControl
    {
        /// <summary>
        /// Returns the rows for a company, search key and page, and writes the page count back
        /// through a ref argument.
        /// </summary>
        readonly Ilichsugiaodich_dtService ilichsugiaodich_DtService;
        /// <summary>
        /// Looked up once per grid row to fill the Ky and denngay columns from the record's IdRef.
        /// </summary>
        readonly IkykekhaiService ikykekhaiService;

        /// <summary>
        /// Supplies the column names for the ID and DuongDan properties. GetTable, LoadGrid, the
        /// layout handler and the click handler all reach those columns through it, so their names
        /// stay in step.
        /// </summary>
        PropertyDefault<lichsugiaodich_dt> _mapName = new PropertyDefault<lichsugiaodich_dt>();
        /// <summary>
        /// Page count from the last SeachRecordByKey call. A value of 0 means no pages, which the
        /// paging code shows as a single empty page.
        /// </summary>
        int totalPage;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lblLoai;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton btnTraCuu;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraLabel lbLoi;
        private Infragistics.Win.Misc.UltraLabel lbDangXuLy;
        private Infragistics.Win.Misc.UltraLabel lbDaXuLyThanhCong;
        private Infragistics.Win.Misc.UltraLabel lbTatCaGiaoDich;
        private System.Windows.Forms.Panel panel3;
        private SMcMaster.TabSchemeProvider tabSchemeProvider1;
        private SMcMaster.TabSchemeProvider tabSchemeProvider2;
        private SMcMaster.TabSchemeProvider tabSchemeProvider3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.LinkLabel linkHosoloi;
        private System.Windows.Forms.LinkLabel linkHosodangxuly;
        private System.Windows.Forms.LinkLabel linkHosothanhcong;
        private System.Windows.Forms.LinkLabel linkTatcagiaodich;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraLabel txtGhiChu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSearch;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugLSGD;
        private Infragistics.Win.Misc.UltraPanel up_paging;
        private System.Windows.Forms.ComboBox cbo_selectPage;
        private Infragistics.Win.Misc.UltraLabel lblPaging;
        private Infragistics.Win.Misc.UltraButton btnPagingPre;
        private Infragistics.Win.Misc.UltraButton btnPagingLast;
        private Infragistics.Win.Misc.UltraButton btnPagingFirst;
        private Infragistics.Win.Misc.UltraButton btnPagingNext;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;

        /// <summary>
        /// InitializeComponent must run first, because LoadGrid writes into the combo, labels and
        /// grid it creates. The services must also be resolved before LoadGrid calls them.
        /// </summary>
        public frmLichsugiaodichNEW()
        {
            InitializeComponent();
            ilichsugiaodich_DtService = IoC.Resolve<Ilichsugiaodich_dtService>();
            ikykekhaiService = IoC.Resolve<IkykekhaiService>();
            var nhanthongbao = IoC.Resolve<IkykekhaiService>();
            LoadGrid();

        }

        /// <summary>
        /// The defaults give the first page of 25 unfiltered rows. With isChange true the grid is
        /// not filled here: only the paging controls are rebuilt, and the rows are loaded in the
        /// nested call raised by the combo selection.
        /// </summary>
        private void LoadGrid(string keySearch = "", int pageIndex = 0, int pageSize = 25, bool isChange = true)
        {
            // A fresh table is built on each call, so rows from an earlier page never carry over.
            DataTable table = GetTable();

            // totalPage is overwritten on both passes, so LoadPaging and the buttons always read
            // the count from the latest query.
            var list = ilichsugiaodich_DtService.SeachRecordByKey(DangNhap.ThongTinCongTy.ID, keySearch, ref totalPage, pageIndex, pageSize);
            if (isChange)
            {
                if (totalPage != 0)
                {
                    // Items are page numbers starting at 1, so combo index equals page index. For
                    // example, totalPage 3 gives the items 1, 2 and 3, and index 2 is the third
                    // page.
                    cbo_selectPage.Items.Clear();
                    for (int i = 1; i <= totalPage; i++)
                    {
                        cbo_selectPage.Items.Add(new cbItem<int, int>(i, i));
                    }
                    lblPaging.Text = "Trang: " + (pageIndex + 1) + "/" + totalPage;
                    LoadPaging(btnPagingFirst, btnPagingPre, btnPagingNext, btnPagingLast, cbo_selectPage);
                    // Clear leaves the index at -1, so setting it here is a change. That raises
                    // SelectedIndexChanged and so the second, filling pass of LoadGrid for this
                    // page.
                    cbo_selectPage.SelectedIndex = pageIndex;
                }
                else
                {
                    // With no pages, one blank item keeps the combo selectable. Selecting it still
                    // raises the handler, which loads page 0 and shows an empty grid with zero
                    // counters.
                    lblPaging.Text = "Trang: 1" + "/" + 1;
                    cbo_selectPage.Items.Clear();
                    cbo_selectPage.Items.Add(new cbItem<string, string>("", ""));
                    cbo_selectPage.SelectedIndex = 0;
                }                
            }
            else
            {
                // By now the combo already holds the chosen page, so the button states match it.
                LoadPaging(btnPagingFirst, btnPagingPre, btnPagingNext, btnPagingLast, cbo_selectPage);
                // The paging bar is usable only when there is more than one page; a totalPage of 1
                // or 0 disables it.
                if (totalPage > 1)
                {
                    up_paging.Enabled = true;
                }
                else
                {
                    up_paging.Enabled = false;
                }
                int i = 0;
                foreach (var item in list)
                {
                    DataRow r = table.NewRow();
                    // One service call per row, keyed by the record's IdRef. When it returns
                    // nothing usable, Ky and denngay stay empty.
                    var kykkhai = ikykekhaiService.ThongTinKykekhai(item.IdRef);
                    // Hidden counter that starts at 0 and restarts on every page. The visible
                    // numbering comes from the grid's sequential row selectors.
                    r[_mapName.NameProperty(o => o.ID)] = i++;
                    if (kykkhai.IsNotNullOrEmpty())
                    {
                        // Joined with hyphens in the order Dot, Thang, Nam.
                        r["Ky"] = string.Format("{0}-{1}-{2}", kykkhai.Dot, kykkhai.Thang, kykkhai.Nam);
                        r["denngay"] = kykkhai.MaThuTuc;
                    }
                    r["SoHoSo"] = item.SoHoSo;
                    // A true flag shows "Đã ký"; false leaves the cell blank.
                    r["TrangThaiKy"] = item.TrangThaiKy ? "Đã ký" : "";
                    r["CT7"] = item.CT7;
                    // The status that ECS_ThongTinChungTu's look-up fetched is kept in CheckNull (UpdateByMaTraVe);
                    // until one, the send's HoanThanhHS ("0").
                    r["HoanThanhHS"] = GetTrangThaiHoSo(item.CheckNull ?? item.HoanThanhHS);
                    r["button"] = "Nhận thông báo";
                    r[_mapName.NameProperty(o => o.DuongDan)] = item.DuongDan;

                    table.Rows.Add(r);
                }
                // Binding raises the grid's InitializeLayout, where UgLSGD_InitializeLayout hides
                // and styles the columns built in GetTable.
                ugLSGD.DataSource = table;

                // Counts are taken over list, the rows this call returned, and lbTatCaGiaoDich
                // shows that list's size. A status of "1" counts as success, "0" or "" as in
                // progress and "-1" as error. A null or any other code is labelled in progress by
                // GetTrangThaiHoSo but falls in none of the three counters.
                var trangThai = list.Select(x => x.CheckNull ?? x.HoanThanhHS).ToList();
                lbDaXuLyThanhCong.Text = string.Format("{0:N0}", trangThai.Where(x => x == "1").Count());
                lbDangXuLy.Text = string.Format("{0:N0}", trangThai.Where(x => x == "0" || x == "").Count());
                lbLoi.Text = string.Format("{0:N0}", trangThai.Where(x => x == "-1").Count());
                lbTatCaGiaoDich.Text = string.Format("{0:N0}", list.Count());
            }
        }

        /// <summary>
        /// Sets the four navigation buttons from the combo's selected index against totalPage.
        /// First and Previous are off at index 0, Next and Last are off at the last index, and all
        /// four are on in between. For example, totalPage 3 at index 1 turns all four on, while
        /// totalPage 1 at index 0 turns all four off.
        /// </summary>
        private void LoadPaging(UltraButton btnPagingFirst, UltraButton btnPagingPre, UltraButton btnPagingNext, UltraButton btnPagingLast, ComboBox cbo)
        {
            try
            {
                var page = Convert.ToInt32(cbo.SelectedIndex);
                if (page == 0)
                {
                    btnPagingFirst.Enabled = false;
                    btnPagingPre.Enabled = false;
                    // A single page is both first and last, so Next and Last are left to the check
                    // below.
                    if (page != totalPage - 1)
                    {
                        btnPagingNext.Enabled = true;
                        btnPagingLast.Enabled = true;
                    }
                }
                if (page == totalPage - 1)
                {
                    btnPagingNext.Enabled = false;
                    btnPagingLast.Enabled = false;
                    if (page != 0)
                    {
                        btnPagingFirst.Enabled = true;
                        btnPagingPre.Enabled = true;
                    }
                }
                if (page > 0 && page < totalPage - 1)
                {
                    btnPagingNext.Enabled = true;
                    btnPagingLast.Enabled = true;
                    btnPagingFirst.Enabled = true;
                    btnPagingPre.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Maps the status code to its label: "1" is success, "-1" is error, and anything else,
        /// including empty or null, is shown as in progress.
        /// </summary>
        string GetTrangThaiHoSo(string trangThai)
        {
            if (trangThai == "1")
                return "Thành cộng";
            else if (trangThai == "-1")
                return "Lỗi";
            else
                return "Đang xữ lý";
        }

        /// <summary>
        /// Runs when the table is bound. The column keys here must match those created in GetTable.
        /// The data columns become ActivateOnly, so their cells can be activated but not edited.
        /// </summary>
        private void UgLSGD_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            UltraGridBand band = layout.Bands[0];
            band.Columns[_mapName.NameProperty(o => o.ID)].Hidden = true;
            band.Columns[_mapName.NameProperty(o => o.DuongDan)].Hidden = true;
            ugLSGD.Rows.ExpandAll(true);
            // The enumeration covers data rows only, so any group-by rows are skipped when cells
            // are locked.
            var rows = ugLSGD.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow row in rows)
            {
                row.Cells["denngay"].Activation = Activation.ActivateOnly;
                row.Cells["SoHoSo"].Activation = Activation.ActivateOnly;
                row.Cells["Ky"].Activation = Activation.ActivateOnly;
                row.Cells["TrangThaiKy"].Activation = Activation.ActivateOnly;
                row.Cells["HoanThanhHS"].Activation = Activation.ActivateOnly;
                row.Cells["CT7"].Activation = Activation.ActivateOnly;
            }
            ((UltraGrid)sender).FixGrid();
            this.ugLSGD.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.SequentialNumber;
            // Turns the button column's cells into buttons; clicks on them are handled in
            // ugLSGD_ClickCell.
            this.ugLSGD.DisplayLayout.Bands[0].Columns["button"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            this.ugLSGD.DisplayLayout.Bands[0].Columns["button"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ugLSGD.DisplayLayout.Bands[0].Columns["button"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ugLSGD.DisplayLayout.Bands[0].Columns["denngay"].Width = 150;          
            this.ugLSGD.DisplayLayout.Bands[0].Columns["SoHoSo"].Width = 150;          
            this.ugLSGD.DisplayLayout.Bands[0].Columns["Ky"].Width = 100;          
            this.ugLSGD.DisplayLayout.Bands[0].Columns["TrangThaiKy"].Width = 150;       
            this.ugLSGD.DisplayLayout.Bands[0].Columns["CT7"].Width = 150;       
            this.ugLSGD.DisplayLayout.Bands[0].Columns["HoanThanhHS"].Width = 150;          
            this.ugLSGD.DisplayLayout.Bands[0].Columns["button"].Width = 80;
        }

        /// <summary>
        /// Builds the empty schema for one load. Captions become the grid headers, and the keys are
        /// what LoadGrid writes into and the layout code looks up.
        /// </summary>
        private DataTable GetTable()
        {
            DataTable table = new DataTable();
            DataColumn col = table.Columns.Add(_mapName.NameProperty(c => c.ID), typeof(int));
            col.Caption = "STT";

            col = table.Columns.Add("Ky", typeof(string));
            col.Caption = "Kỳ kê khai";

            col = table.Columns.Add("SoHoSo", typeof(string));
            col.Caption = "Số hồ sơ";

            // The key denngay holds the record's MaThuTuc value under the "File ký" header.
            col = table.Columns.Add("denngay", typeof(string));
            col.Caption = "File ký";

            col = table.Columns.Add("TrangThaiKy", typeof(string));
            col.Caption = "Trạng thái ký";

            col = table.Columns.Add("CT7", typeof(string));
            col.Caption = "Nhận thông báo";

            col = table.Columns.Add("HoanThanhHS", typeof(string));
            col.Caption = "Trạng thái gửi";

            col = table.Columns.Add("button", typeof(string));
            col.Caption = " ";

            // The stored file the button opens (hidden).
            table.Columns.Add(_mapName.NameProperty(c => c.DuongDan), typeof(string));

            return table;
        }

        /// <summary>
        /// Each group row's caption shows only the grouped value's text.
        /// </summary>
        private void UgLSGD_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
        {
            e.Row.Description = e.Row.Value.ToString();
        }

        #region Event
        /// <summary>
        /// Searches from the first page. The trimmed text is read from the box again by the combo
        /// handler on the second pass.
        /// </summary>
        private void btnTraCuu_Click(object sender, EventArgs e)
        {
            LoadGrid(txtSearch.Text.Trim());
        }

        /// <summary>
        /// The four link handlers only change the explanation shown in txtGhiChu; they do not
        /// filter the grid.
        /// </summary>
        private void linkTatcagiaodich_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtGhiChu.Text = "Tất cả giao dịch là các hồ sơ đã đồng bộ lên cổng giao dịch điện tử.";
        }

        private void linkHosothanhcong_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtGhiChu.Text = "Hồ sơ đã đồng bộ lên cổng giao dịch điện tử và được cổng giao dịch điện tử chấp nhận.";
        }

        private void linkHosodangxuly_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtGhiChu.Text = "Hồ sơ đã đồng bộ lên cổng giao dịch điện tử nhưng đang được cổng giao dịch điện tử xử lý.";
        }
        private void linkHosoloi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            txtGhiChu.Text = "Hồ sơ đã đồng bộ lên cổng giao dịch điện tử nhưng đang gặp sự cố. Vui lòng kiểm tra lại các thông báo trả về sau đó đồng bộ lại hồ sơ.";
        }
        /// <summary>
        /// Only the button column reacts. The path joins the application's start folder with the
        /// row's hidden DuongDan value; if no file exists there, the click does nothing.
        /// </summary>
        private void ugLSGD_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key == "button")
            {
                // The Office version check runs before the path is built, so a failed check stops
                // the open and shows a notice.
                if (!FormatProcess.CheckOfficeVersion())
                {
                    ZMessageNotify.Ok(AlertResource.Error_VersionOffice, "Thông báo.");
                    return;
                }
                string filePath = Application.StartupPath + @"\" + ugLSGD.ActiveRow.Cells[_mapName.NameProperty(o => o.DuongDan)].Value.ToString();

                if (File.Exists(filePath))
                {
                    filePath.ShowFile();
                }
            }
        }
        #endregion

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            // Reloads the list as the screen opens it: no search, first page.
            txtSearch.Text = string.Empty;
            LoadGrid();
        }

        #region Phân trang

        /// <summary>
        /// Moves the combo one index back, and the resulting SelectedIndexChanged does the reload.
        /// At index 0 nothing changes.
        /// </summary>
        private void btnPagingPre_Click(object sender, EventArgs e)
        {
            try
            {
                var page = Convert.ToInt32(cbo_selectPage.SelectedIndex);
                if (page - 1 >= 0)
                {
                    page--;
                    cbo_selectPage.SelectedIndex = page;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Setting the index is enough, because the change handler reloads that page.
        /// </summary>
        private void btnPagingFirst_Click(object sender, EventArgs e)
        {
            cbo_selectPage.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns the combo index into a page number starting at 1, treating no selection (-1) as
        /// page 1, then updates the label and loads that page. Passing isChange false stops
        /// LoadGrid from clearing and refilling this combo, which would set its index and raise
        /// this handler again.
        /// </summary>
        private void cbo_selectPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int page;
            if (cbo_selectPage.SelectedIndex == -1)
            {
                page = 1;
            }
            else
            {
                page = cbo_selectPage.SelectedIndex + 1;
            }
            // For example, index 2 with totalPage 5 shows "Trang: 3/5", and totalPage 0 shows
            // "/1".
            lblPaging.Text = "Trang: " + page + "/" + (totalPage == 0 ? 1 : totalPage);
            string timkiem = txtSearch.Text.Trim();
            // The search text is read again from the box, so paging keeps the current filter. Page
            // size stays at 25, the same as LoadGrid's default.
            LoadGrid(timkiem, page - 1, 25, false);
        }

        private void btnPagingNext_Click(object sender, EventArgs e)
        {
            try
            {
                var page = Convert.ToInt32(cbo_selectPage.SelectedIndex);
                // Stops at index totalPage - 1; with totalPage 4, index 3 does not move.
                if (page < totalPage - 1)
                {
                    page++;
                    cbo_selectPage.SelectedIndex = page;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnPagingLast_Click(object sender, EventArgs e)
        {
            // Uses the item count, which after LoadGrid equals totalPage, or 1 for the single
            // blank item when there are no pages.
            cbo_selectPage.SelectedIndex = cbo_selectPage.Items.Count - 1;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the search bar on top, the counters and status links docked left, and
        /// the grid above a bottom paging bar. The combo starts with one blank item and the paging
        /// bar starts disabled; LoadGrid replaces both states.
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugLSGD = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.up_paging = new Infragistics.Win.Misc.UltraPanel();
            this.cbo_selectPage = new System.Windows.Forms.ComboBox();
            this.lblPaging = new Infragistics.Win.Misc.UltraLabel();
            this.btnPagingPre = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingLast = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingFirst = new Infragistics.Win.Misc.UltraButton();
            this.btnPagingNext = new Infragistics.Win.Misc.UltraButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtGhiChu = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkHosoloi = new System.Windows.Forms.LinkLabel();
            this.linkHosodangxuly = new System.Windows.Forms.LinkLabel();
            this.linkHosothanhcong = new System.Windows.Forms.LinkLabel();
            this.linkTatcagiaodich = new System.Windows.Forms.LinkLabel();
            this.lbLoi = new Infragistics.Win.Misc.UltraLabel();
            this.lbDangXuLy = new Infragistics.Win.Misc.UltraLabel();
            this.lbDaXuLyThanhCong = new Infragistics.Win.Misc.UltraLabel();
            this.lbTatCaGiaoDich = new Infragistics.Win.Misc.UltraLabel();
            this.lblLoai = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.txtSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btnTraCuu = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabSchemeProvider1 = new SMcMaster.TabSchemeProvider();
            this.tabSchemeProvider2 = new SMcMaster.TabSchemeProvider();
            this.tabSchemeProvider3 = new SMcMaster.TabSchemeProvider();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLSGD)).BeginInit();
            this.up_paging.ClientArea.SuspendLayout();
            this.up_paging.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1533, 524);
            this.panel1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1533, 524);
            this.panel3.TabIndex = 22;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ultraPanel1);
            this.panel6.Controls.Add(this.up_paging);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(240, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1293, 524);
            this.panel6.TabIndex = 22;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugLSGD);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1293, 468);
            this.ultraPanel1.TabIndex = 38;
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
            this.ugLSGD.Location = new System.Drawing.Point(0, 0);
            this.ugLSGD.Margin = new System.Windows.Forms.Padding(4);
            this.ugLSGD.Name = "ugLSGD";
            this.ugLSGD.Size = new System.Drawing.Size(1293, 468);
            this.ugLSGD.TabIndex = 21;
            this.ugLSGD.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UgLSGD_InitializeLayout);
            this.ugLSGD.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugLSGD_ClickCell);
            // 
            // up_paging
            // 
            this.up_paging.ClientArea.Controls.Add(this.cbo_selectPage);
            this.up_paging.ClientArea.Controls.Add(this.lblPaging);
            this.up_paging.ClientArea.Controls.Add(this.btnPagingPre);
            this.up_paging.ClientArea.Controls.Add(this.btnPagingLast);
            this.up_paging.ClientArea.Controls.Add(this.btnPagingFirst);
            this.up_paging.ClientArea.Controls.Add(this.btnPagingNext);
            this.up_paging.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.up_paging.Enabled = false;
            this.up_paging.Location = new System.Drawing.Point(0, 468);
            this.up_paging.Name = "up_paging";
            this.up_paging.Size = new System.Drawing.Size(1293, 56);
            this.up_paging.TabIndex = 37;
            // 
            // cbo_selectPage
            // 
            this.cbo_selectPage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbo_selectPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_selectPage.FormattingEnabled = true;
            this.cbo_selectPage.Items.AddRange(new object[] {
            ""});
            this.cbo_selectPage.Location = new System.Drawing.Point(610, 18);
            this.cbo_selectPage.Name = "cbo_selectPage";
            this.cbo_selectPage.Size = new System.Drawing.Size(42, 24);
            this.cbo_selectPage.TabIndex = 3;
            this.cbo_selectPage.SelectedIndexChanged += new System.EventHandler(this.cbo_selectPage_SelectedIndexChanged);
            // 
            // lblPaging
            // 
            this.lblPaging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.None;
            appearance1.TextVAlignAsString = "Middle";
            this.lblPaging.Appearance = appearance1;
            this.lblPaging.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaging.Location = new System.Drawing.Point(1140, 8);
            this.lblPaging.Name = "lblPaging";
            this.lblPaging.Size = new System.Drawing.Size(138, 39);
            this.lblPaging.TabIndex = 2;
            this.lblPaging.Text = "Trang: 1/1";
            // 
            // btnPagingPre
            // 
            this.btnPagingPre.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.Image = global::vBHXH.Properties.Resources.pre;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnPagingPre.Appearance = appearance2;
            this.btnPagingPre.Location = new System.Drawing.Point(569, 16);
            this.btnPagingPre.Name = "btnPagingPre";
            this.btnPagingPre.Size = new System.Drawing.Size(29, 27);
            this.btnPagingPre.TabIndex = 0;
            this.btnPagingPre.Click += new System.EventHandler(this.btnPagingPre_Click);
            // 
            // btnPagingLast
            // 
            this.btnPagingLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.Image = global::vBHXH.Properties.Resources.Last;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnPagingLast.Appearance = appearance3;
            this.btnPagingLast.Location = new System.Drawing.Point(700, 16);
            this.btnPagingLast.Name = "btnPagingLast";
            this.btnPagingLast.Size = new System.Drawing.Size(29, 27);
            this.btnPagingLast.TabIndex = 0;
            this.btnPagingLast.Click += new System.EventHandler(this.btnPagingLast_Click);
            // 
            // btnPagingFirst
            // 
            this.btnPagingFirst.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.Image = global::vBHXH.Properties.Resources.First;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnPagingFirst.Appearance = appearance4;
            this.btnPagingFirst.Location = new System.Drawing.Point(534, 16);
            this.btnPagingFirst.Name = "btnPagingFirst";
            this.btnPagingFirst.Size = new System.Drawing.Size(29, 27);
            this.btnPagingFirst.TabIndex = 0;
            this.btnPagingFirst.Click += new System.EventHandler(this.btnPagingFirst_Click);
            // 
            // btnPagingNext
            // 
            this.btnPagingNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance5.Image = global::vBHXH.Properties.Resources.next;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnPagingNext.Appearance = appearance5;
            this.btnPagingNext.Location = new System.Drawing.Point(665, 16);
            this.btnPagingNext.Name = "btnPagingNext";
            this.btnPagingNext.Size = new System.Drawing.Size(29, 27);
            this.btnPagingNext.TabIndex = 0;
            this.btnPagingNext.Click += new System.EventHandler(this.btnPagingNext_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txtGhiChu);
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Controls.Add(this.linkHosoloi);
            this.panel4.Controls.Add(this.linkHosodangxuly);
            this.panel4.Controls.Add(this.linkHosothanhcong);
            this.panel4.Controls.Add(this.linkTatcagiaodich);
            this.panel4.Controls.Add(this.lbLoi);
            this.panel4.Controls.Add(this.lbDangXuLy);
            this.panel4.Controls.Add(this.lbDaXuLyThanhCong);
            this.panel4.Controls.Add(this.lbTatCaGiaoDich);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 524);
            this.panel4.TabIndex = 21;
            // 
            // txtGhiChu
            // 
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtGhiChu.Appearance = appearance6;
            this.txtGhiChu.Location = new System.Drawing.Point(4, 218);
            this.txtGhiChu.Margin = new System.Windows.Forms.Padding(4);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(217, 165);
            this.txtGhiChu.TabIndex = 33;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::vBHXH.Properties.Resources.Error;
            this.pictureBox4.Location = new System.Drawing.Point(4, 154);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(31, 30);
            this.pictureBox4.TabIndex = 32;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::vBHXH.Properties.Resources.info;
            this.pictureBox3.Location = new System.Drawing.Point(4, 108);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(31, 28);
            this.pictureBox3.TabIndex = 31;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::vBHXH.Properties.Resources.success;
            this.pictureBox2.Location = new System.Drawing.Point(4, 64);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(31, 28);
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.pictureBox1.Location = new System.Drawing.Point(4, 15);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(31, 28);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // linkHosoloi
            // 
            this.linkHosoloi.AutoSize = true;
            this.linkHosoloi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkHosoloi.Location = new System.Drawing.Point(43, 161);
            this.linkHosoloi.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkHosoloi.Name = "linkHosoloi";
            this.linkHosoloi.Size = new System.Drawing.Size(63, 17);
            this.linkHosoloi.TabIndex = 28;
            this.linkHosoloi.TabStop = true;
            this.linkHosoloi.Text = "Hồ sơ lỗi";
            this.linkHosoloi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHosoloi_LinkClicked);
            // 
            // linkHosodangxuly
            // 
            this.linkHosodangxuly.AutoSize = true;
            this.linkHosodangxuly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkHosodangxuly.Location = new System.Drawing.Point(43, 116);
            this.linkHosodangxuly.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkHosodangxuly.Name = "linkHosodangxuly";
            this.linkHosodangxuly.Size = new System.Drawing.Size(113, 17);
            this.linkHosodangxuly.TabIndex = 27;
            this.linkHosodangxuly.TabStop = true;
            this.linkHosodangxuly.Text = "Hồ sơ đang xử lý";
            this.linkHosodangxuly.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHosodangxuly_LinkClicked);
            // 
            // linkHosothanhcong
            // 
            this.linkHosothanhcong.AutoSize = true;
            this.linkHosothanhcong.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkHosothanhcong.Location = new System.Drawing.Point(43, 71);
            this.linkHosothanhcong.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkHosothanhcong.Name = "linkHosothanhcong";
            this.linkHosothanhcong.Size = new System.Drawing.Size(120, 17);
            this.linkHosothanhcong.TabIndex = 26;
            this.linkHosothanhcong.TabStop = true;
            this.linkHosothanhcong.Text = "Hồ sơ thành công";
            this.linkHosothanhcong.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHosothanhcong_LinkClicked);
            // 
            // linkTatcagiaodich
            // 
            this.linkTatcagiaodich.ActiveLinkColor = System.Drawing.Color.Brown;
            this.linkTatcagiaodich.AutoSize = true;
            this.linkTatcagiaodich.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.linkTatcagiaodich.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkTatcagiaodich.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkTatcagiaodich.Location = new System.Drawing.Point(43, 25);
            this.linkTatcagiaodich.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkTatcagiaodich.Name = "linkTatcagiaodich";
            this.linkTatcagiaodich.Size = new System.Drawing.Size(87, 17);
            this.linkTatcagiaodich.TabIndex = 25;
            this.linkTatcagiaodich.TabStop = true;
            this.linkTatcagiaodich.Text = "Tất cả giao dịch";
            this.linkTatcagiaodich.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTatcagiaodich_LinkClicked);
            // 
            // lbLoi
            // 
            appearance7.ForeColor = System.Drawing.Color.Firebrick;
            this.lbLoi.Appearance = appearance7;
            this.lbLoi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLoi.Location = new System.Drawing.Point(152, 161);
            this.lbLoi.Margin = new System.Windows.Forms.Padding(4);
            this.lbLoi.Name = "lbLoi";
            this.lbLoi.Size = new System.Drawing.Size(72, 28);
            this.lbLoi.TabIndex = 24;
            this.lbLoi.Text = "0";
            // 
            // lbDangXuLy
            // 
            appearance8.ForeColor = System.Drawing.Color.Firebrick;
            this.lbDangXuLy.Appearance = appearance8;
            this.lbDangXuLy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDangXuLy.Location = new System.Drawing.Point(167, 116);
            this.lbDangXuLy.Margin = new System.Windows.Forms.Padding(4);
            this.lbDangXuLy.Name = "lbDangXuLy";
            this.lbDangXuLy.Size = new System.Drawing.Size(57, 28);
            this.lbDangXuLy.TabIndex = 23;
            this.lbDangXuLy.Text = "0";
            // 
            // lbDaXuLyThanhCong
            // 
            appearance9.ForeColor = System.Drawing.Color.Firebrick;
            this.lbDaXuLyThanhCong.Appearance = appearance9;
            this.lbDaXuLyThanhCong.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDaXuLyThanhCong.Location = new System.Drawing.Point(169, 71);
            this.lbDaXuLyThanhCong.Margin = new System.Windows.Forms.Padding(4);
            this.lbDaXuLyThanhCong.Name = "lbDaXuLyThanhCong";
            this.lbDaXuLyThanhCong.Size = new System.Drawing.Size(55, 28);
            this.lbDaXuLyThanhCong.TabIndex = 22;
            this.lbDaXuLyThanhCong.Text = "0";
            // 
            // lbTatCaGiaoDich
            // 
            appearance10.ForeColor = System.Drawing.Color.Firebrick;
            this.lbTatCaGiaoDich.Appearance = appearance10;
            this.lbTatCaGiaoDich.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTatCaGiaoDich.Location = new System.Drawing.Point(152, 25);
            this.lbTatCaGiaoDich.Margin = new System.Windows.Forms.Padding(4);
            this.lbTatCaGiaoDich.Name = "lbTatCaGiaoDich";
            this.lbTatCaGiaoDich.Size = new System.Drawing.Size(67, 26);
            this.lbTatCaGiaoDich.TabIndex = 21;
            this.lbTatCaGiaoDich.Text = "0";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLamMoi);
            this.groupBox1.Controls.Add(this.txtSearch);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.btnTraCuu);
            this.groupBox1.Controls.Add(this.lblLoai);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(1533, 70);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance11.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance11;
            this.btnLamMoi.Location = new System.Drawing.Point(1418, 23);
            this.btnLamMoi.Margin = new System.Windows.Forms.Padding(4);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(107, 33);
            this.btnLamMoi.TabIndex = 14;
            this.btnLamMoi.Text = "Làm mới";
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.Image = global::vBHXH.Properties.Resources.Untitled_1;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.txtSearch.Appearance = appearance12;
            this.txtSearch.Location = new System.Drawing.Point(789, 23);
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.NullText = "Nhập từ khóa tìm kiếm";
            this.txtSearch.Size = new System.Drawing.Size(502, 33);
            this.txtSearch.TabIndex = 13;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.ultraLabel1.Location = new System.Drawing.Point(7, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(434, 37);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "Lịch sử giao dịch";
            // 
            // btnTraCuu
            // 
            this.btnTraCuu.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance13.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.btnTraCuu.Appearance = appearance13;
            this.btnTraCuu.Location = new System.Drawing.Point(1293, 23);
            this.btnTraCuu.Margin = new System.Windows.Forms.Padding(4);
            this.btnTraCuu.Name = "btnTraCuu";
            this.btnTraCuu.Size = new System.Drawing.Size(117, 33);
            this.btnTraCuu.TabIndex = 11;
            this.btnTraCuu.Text = "Tra cứu";
            this.btnTraCuu.Click += new System.EventHandler(this.btnTraCuu_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1533, 70);
            this.panel2.TabIndex = 4;
            // 
            // frmLichsugiaodichNEW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmLichsugiaodichNEW";
            this.Size = new System.Drawing.Size(1533, 594);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugLSGD)).EndInit();
            this.up_paging.ClientArea.ResumeLayout(false);
            this.up_paging.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
