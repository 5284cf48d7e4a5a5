/*
 * A user control lists the logged-in company's holiday entries in an Infragistics grid and lets
 * the user add, edit or delete them. The constructor resolves the holiday service and calls
 * LoadDataNNL, which fetches the company's list, copies it into a DataTable shaped by GetTable and
 * binds that table to the grid. Binding raises the grid's layout event, and its handler hides the
 * helper columns and makes every data cell read-only. Clicking a row selects the matching cached
 * entity, which the Edit and Delete buttons then act on. Add and Edit open a detail dialog and
 * reload on OK, Delete asks for confirmation and reloads on success, and F1 to F3 trigger the
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using NHibernate;
using vBHXH.Base;
using vBHXH.Utils;
using System.Data;

namespace vBHXH.Frm
{
    public class QLDM_NgayNghiLe : BaseGridNhanSu
    {
        /// <summary>
        /// Resolved once in the constructor and used both to load the list and to delete an entry.
        /// </summary>
        private readonly Idanhmuc_ngaynghileService _danhmuc_ngaynghileService;
        /// <summary>
        /// The entity that Edit and Delete act on; ClickCell sets it to a cached item and a
        /// successful delete replaces it with a blank one.
        /// </summary>
        public danhmuc_ngaynghile _danhmuc_ngaynghile;
        /// <summary>
        /// Cache of the last loaded list; ClickCell looks the clicked ID up here, and both dialogs
        /// receive it.
        /// </summary>
        public List<danhmuc_ngaynghile> _lst_ngaynghile;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnThemMoi;
        private Infragistics.Win.Misc.UltraButton btnSua;
        private System.Windows.Forms.Panel panel_NNL;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        public QLDM_NgayNghiLe()
        {
            try
            {
                InitializeComponent();
                _danhmuc_ngaynghileService = IoC.Resolve<Idanhmuc_ngaynghileService>();
                ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
                _danhmuc_ngaynghile = new danhmuc_ngaynghile();
                _lst_ngaynghile = new List<danhmuc_ngaynghile>();
                // Edit and Delete stay disabled until a row with a known ID is clicked.
                btnSua.Enabled = false;
                btnXoa.Enabled = false;
                LoadDataNNL();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Column names here must match those used by the layout handler, LoadDataNNL and
        /// ClickCell; ID, CongTyId, FromDate and EndDate are hidden later but still carry data.
        /// </summary>
        public override DataTable GetTable()
        {
            DataTable dt = new DataTable();
            DataColumn tCol;
            tCol = dt.Columns.Add("STT", typeof(String)); tCol.Caption = "STT";
            tCol = dt.Columns.Add("ID", typeof(int));
            tCol = dt.Columns.Add("CongTyId", typeof(String));
            tCol = dt.Columns.Add("Name", typeof(String)); tCol.Caption = "Tên ngày nghỉ lễ";
            tCol = dt.Columns.Add("NgayNghi", typeof(String)); tCol.Caption = "Ngày nghỉ";
            tCol = dt.Columns.Add("FromDate", typeof(String));
            tCol = dt.Columns.Add("EndDate", typeof(String));
            tCol = dt.Columns.Add("Duration", typeof(String)); tCol.Caption = "Số ngày nghỉ";
            tCol = dt.Columns.Add("IsYearly", typeof(bool)); tCol.Caption = "Lặp hằng năm";
            return dt;
        }

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            UltraGridOverride ov = layout.Override;
            UltraGridBand band = layout.Bands[0];
            #region Cấu hình hiển thị grid
            // Hidden columns keep their values, so ClickCell can still read the row's ID.
            band.Columns["ID"].Hidden = true;
            band.Columns["CongTyId"].Hidden = true;
            band.Columns["FromDate"].Hidden = true; 
            band.Columns["EndDate"].Hidden = true;  
            band.Columns["STT"].Width = 5;  // Stt
            band.Columns["Name"].Width = 30; // Tên ngày nghỉ
            band.Columns["NgayNghi"].Width = 35; // Ngày nghỉ
            band.Columns["Duration"].Width = 15;  // Số ngày nghỉ
            band.Columns["IsYearly"].Width = 15; // lặp hằng năm
            layout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            ugDanhSach.Rows.ExpandAll(true);
            // Every data cell is locked, so the grid only displays data and all editing goes
            // through the detail dialog.
            var rows = ugDanhSach.Rows.GetRowEnumerator(GridRowType.DataRow, null, null);
            foreach (UltraGridRow row in rows)
            {
                row.Cells["STT"].Activation = Activation.NoEdit;
                row.Cells["Name"].Activation = Activation.NoEdit;
                row.Cells["NgayNghi"].Activation = Activation.NoEdit;
                row.Cells["Duration"].Activation = Activation.NoEdit;
                row.Cells["IsYearly"].Activation = Activation.NoEdit;
            }
            ugDanhSach.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ugDanhSach.DisplayLayout.Bands[0].Columns["STT"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            band.Columns["IsYearly"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center; // căn giữa lựa chọn lặp hằng năm
            band.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center; // căn giữa header
            band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True; // Set bold các dòng trên header grid
            ov.ActiveCellAppearance.Reset();
            ov.ActiveRowAppearance.Reset();
            ov.RowSizing = RowSizing.AutoFree;
            ov.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

            #endregion
        }
        /// <summary>
        /// Only a row whose ID is positive and present in the cache enables Edit and Delete;
        /// clicking any other row disables both buttons.
        /// </summary>
        private void ugDanhSach_ClickCell(object sender, ClickCellEventArgs e)
        {
            var ct = new
            {
                id = ConvertProcess.ToInt(e.Cell.Row.Cells["ID"].Value)
            };
            var hdrLstId = _lst_ngaynghile.Select(c => c.ID).ToList();

            if (ct.id > 0 && hdrLstId.Contains(ct.id))
            {
                _danhmuc_ngaynghile = new danhmuc_ngaynghile();
                _danhmuc_ngaynghile = _lst_ngaynghile.FirstOrDefault(c => c.ID == ct.id);
                btnSua.Enabled = true;
                btnXoa.Enabled = true;
            }
            else
            {
                btnSua.Enabled = false;
                btnXoa.Enabled = false;
            }
        }
        /// <summary>
        /// Rebuilds the whole table from the service on each call, so the grid reflects the stored
        /// data after every add, edit or delete.
        /// </summary>
        protected void LoadDataNNL()
        {
            var dt = GetTable();
            try
            {
                var stt = 0;
                // The cache is replaced here, so a selection made against an older list is looked
                // up again only on the next click.
                _lst_ngaynghile = _danhmuc_ngaynghileService.GetNNLByCongTyId(DangNhap.ThongTinCongTy.ID);
                if (_lst_ngaynghile != null && _lst_ngaynghile.Count > 0)
                {
                    foreach (var item in _lst_ngaynghile)
                    {
                        DataRow dr;
                        dr = dt.NewRow();
                        // The running number is 1-based; for example, the third item gets 3.
                        dr["STT"] = ++stt;
                        dr["ID"] = item.ID;
                        dr["CongTyId"] = item.CongTyId;
                        dr["Name"] = item.Name;
                        // NgayNghi stays empty unless both the start and end strings are present.
                        if (ConvertProcess.IsNotNullOrEmpty(item.StartDate) && ConvertProcess.IsNotNullOrEmpty(item.EndDate))
                        {
                            DateTime? dtStartDate = item.StartDate.ConvertStringToDateTimeFixToWeb2();
                            DateTime? dtEndDate = item.EndDate.ConvertStringToDateTimeFixToWeb2();
                            // Yearly entries show day and month only, so a holiday from 1 to 3
                            // January displays as "01.01 - 03.01". Other entries include the year,
                            // for example "01.01.2024 - 03.01.2024".
                            if (item.IsYearly.ToBool())
                            {
                                dr["NgayNghi"] = string.Format("{0} - {1}", dtStartDate.Value.ToString("dd.MM"), dtEndDate.Value.ToString("dd.MM"));
                            }
                            else
                            {
                                dr["NgayNghi"] = string.Format("{0} - {1}", dtStartDate.Value.ToString("dd.MM.yyyy"), dtEndDate.Value.ToString("dd.MM.yyyy"));
                            }
                        }
                        // The raw date strings go into hidden columns alongside the formatted
                        // text.
                        dr["FromDate"] = item.StartDate;
                        dr["EndDate"] = item.EndDate;
                        dr["Duration"] = item.Duration;
                        // An empty IsYearly value defaults to "false" before it is stored in the
                        // bool column.
                        dr["IsYearly"] = ConvertProcess.IsNotNullOrEmpty(item.IsYearly) ? item.IsYearly : "false";
                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // When nothing is loaded, a single blank row numbered 1 with the yearly box
                    // unchecked is shown instead of an empty grid.
                    DataRow dr;
                    dr = dt.NewRow();
                    dr["STT"] = 1;
                    dr["IsYearly"] = "false";
                    dt.Rows.Add(dr);
                }
                // Setting the data source raises InitializeLayout, which applies the hiding,
                // widths and read-only settings to the new rows.
                ugDanhSach.DataSource = dt;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void btnThemMoi_Click(object sender, EventArgs e)
        {
            // A fresh entity is passed as the add target together with the cache; the list is
            // reloaded only when the dialog returns OK.
            using (var frm = new FrmNgayNghiLeDetail(new danhmuc_ngaynghile(), _lst_ngaynghile))
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadDataNNL();
            }
        }
        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the cached object chosen by the last ClickCell, not a copy made here.
                var dmnnl = _danhmuc_ngaynghile;
                if (ConvertProcess.IsNotNullOrEmpty(dmnnl))
                {
                    using (var frm = new FrmNgayNghiLeDetail(dmnnl, _lst_ngaynghile))
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        LoadDataNNL();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    var dmnnl = _danhmuc_ngaynghile;
                    if (dmnnl.ID.IsNotNullOrEmpty())
                    {
                        bool result = _danhmuc_ngaynghileService.DeleteNNLByID(dmnnl.ID);
                        if (result)
                        {
                            ZMessageNotify.OkInformation("Xoá ngày nghỉ lễ thành công", "Xoá ngày nghỉ lễ");
                            // The deleted row no longer exists, so the selection and the buttons
                            // are reset before the reload.
                            _danhmuc_ngaynghile = new danhmuc_ngaynghile();
                            btnSua.Enabled = false;
                            btnXoa.Enabled = false;
                            LoadDataNNL();
                        }
                        else
                        {
                            // On failure the selection and the buttons stay as they were, so the
                            // user can retry.
                            ZMessageNotify.OkError("Xoá ngày nghỉ lễ thất bại!", "Xoá ngày nghỉ lễ");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// F1 always opens Add; F2 and F3 act only while Edit is enabled, and in this code Edit and
        /// Delete are always enabled or disabled together.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Tạo
                    case Keys.F1:
                        btnThemMoi.PerformClick();
                        break;
                    // Sửa
                    case Keys.F2:
                        if (btnSua.Enabled)
                            btnSua.PerformClick();
                        break;
                    // Xóa
                    case Keys.F3:
                        if (btnSua.Enabled)
                            btnXoa.PerformClick();
                        break;
                }
                // The key is still passed on to the base handler after any button action.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Any expand request on a group-by row is cancelled, while data rows are not affected.
        /// </summary>
        private void ugDanhSach_BeforeRowExpanded(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.IsGroupByRow)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container, if there is one, before the base control is
        /// disposed.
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
        /// Builds a bottom panel holding the three buttons and a fill panel holding a title strip
        /// above the grid, and wires the button clicks and the grid's layout, expand and click
        /// events.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.btnThemMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.panel_NNL = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            this.panel_NNL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSua);
            this.panel1.Controls.Add(this.btnThemMoi);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 431);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(860, 40);
            this.panel1.TabIndex = 56;
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Notepad;
            this.btnSua.Appearance = appearance1;
            this.btnSua.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSua.Location = new System.Drawing.Point(635, 3);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(106, 28);
            this.btnSua.TabIndex = 28;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnThemMoi
            // 
            this.btnThemMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Add1;
            this.btnThemMoi.Appearance = appearance2;
            this.btnThemMoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnThemMoi.Location = new System.Drawing.Point(521, 3);
            this.btnThemMoi.Name = "btnThemMoi";
            this.btnThemMoi.Size = new System.Drawing.Size(106, 28);
            this.btnThemMoi.TabIndex = 27;
            this.btnThemMoi.Text = "Thêm mới";
            this.btnThemMoi.Click += new System.EventHandler(this.btnThemMoi_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXoa.Location = new System.Drawing.Point(749, 3);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(106, 28);
            this.btnXoa.TabIndex = 12;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // panel_NNL
            // 
            this.panel_NNL.Controls.Add(this.ugDanhSach);
            this.panel_NNL.Controls.Add(this.panel2);
            this.panel_NNL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_NNL.Location = new System.Drawing.Point(0, 0);
            this.panel_NNL.Name = "panel_NNL";
            this.panel_NNL.Size = new System.Drawing.Size(860, 431);
            this.panel_NNL.TabIndex = 57;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDanhSach.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.Scroll;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Location = new System.Drawing.Point(0, 81);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(860, 350);
            this.ugDanhSach.TabIndex = 119;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ugDanhSach_BeforeRowExpanded);
            this.ugDanhSach.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugDanhSach_ClickCell);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(860, 81);
            this.panel2.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance4;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(207, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(441, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC NGÀY NGHỈ LỄ";
            // 
            // QLDM_NgayNghiLe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_NNL);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_NgayNghiLe";
            this.Size = new System.Drawing.Size(860, 471);
            this.panel1.ResumeLayout(false);
            this.panel_NNL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
