/*
 * Lists the staff records from the departments in DsMaPhongBan for which the _nsHosonhansuHdldSrv
 * lookup returns null, showing them in an Infragistics grid with Sửa, Xóa and Xuất Excel buttons.
 * LoadDetail builds a fresh table, asks the contract service about each employee and binds the
 * result to ugDanhSach. Binding raises InitializeLayout, which applies the shared layout and turns
 * the buttons on or off. ProcessCmdKey maps F3, F11 and F12 to those buttons. Every handler shows
 * exceptions through FormatProcess.ShowException instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_ChuaCoHD : BaseGridNhanSu
    {
        #region Khai báo biến

        private List<ns_hosonhansu> _lstNsHosonhansus;
        /// <summary>
        /// Resolved from the IoC container in the constructor, after InitializeComponent, and
        /// queried once per employee in LoadDetail.
        /// </summary>
        private readonly Ins_hosonhansu_HDLDService _nsHosonhansuHdldSrv;
        private readonly List<ns_hosonhansu_HDLD> LstNsHosonhansuHdlds;

        private System.ComponentModel.IContainer components = null;
        private UltraGrid ugDanhSach;
        private UltraPanel ultraPanel1;
        private UltraButton btnXoa;
        private UltraButton btnSua;
        private UltraButton btnXuatExcel;

        #endregion

        #region Khởi tạo

        public NS_QLDS_ChuaCoHD()
        {
            _lstNsHosonhansus = new List<ns_hosonhansu>();
            LstNsHosonhansuHdlds = new List<ns_hosonhansu_HDLD>();
            try
            {
                InitializeComponent();
                // Shares the try block with InitializeComponent, so a failure here is shown to the
                // user and the control is still constructed.
                _nsHosonhansuHdldSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansu_HDLDService>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override DataTable GetTable()
        {
            var table = BaseNhanSuClass.GetTable();
            return table;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hiển thị thông tin chi tiết
        /// </summary>
        protected override void LoadDetail()
        {
            // A new table on each call means rows from an earlier load are never carried over when
            // the department selection changes.
            var table = GetTable();
            try
            {
                LstNsHosonhansuHdlds.Clear();
                _lstNsHosonhansus = _INsHosonhansuService.GetList(DsMaPhongBan);
                if (_lstNsHosonhansus is {Count: > 0})
                {
                    foreach (var item in _lstNsHosonhansus)
                    {
                        // One service call per employee, so a department list of 50 staff costs 50
                        // lookups.
                        var lstNsHosonhansuHdlds = _nsHosonhansuHdldSrv.Get_ByIDNhanVien(item.ID);
                        // Only a null result adds the employee; a non-null result, even an empty
                        // list, leaves them out of the table.
                        if (lstNsHosonhansuHdlds == null)
                        {
                            BaseNhanSuClass.GetData(table, item);
                        }
                    }
                }

                // Assigning the data source fires ugDanhSach_InitializeLayout, which sets the
                // button states from the new row count.
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public override bool ValidateData()
        {
            var errors = new List<InputType>();
            // No input rules are supplied, so the result depends only on what UltraGridError
            // checks in the grid itself.
            return ValidateHighlight.UltraGridError(ugDanhSach, errors);
        }


        #endregion

        #region Control Events

        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                BaseNhanSuClass.InitializeLayout(sender, e);
                // With zero rows all three buttons are disabled, which also blocks their
                // F3/F11/F12 shortcuts.
                btnSua.Enabled = btnXoa.Enabled = btnXuatExcel.Enabled = ((UltraGrid)sender).Rows.Count > 0;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ugDanhSach_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                OpenChiTietNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                XoaNhanSu(ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                KetXuatBaoCao("BaoCao_DanhSachNhanSuHopLe", ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // A shortcut only clicks its button when that button is enabled; the key is still
                // passed to the base method afterwards so normal handling continues.
                switch (keyData)
                {
                    case Keys.F3:
                        if (btnSua.Enabled)
                            btnSua.PerformClick();
                        break;
                    case Keys.F11:
                        if (btnXoa.Enabled)
                            btnXoa.PerformClick();
                        break;
                    case Keys.F12:
                        if (btnXuatExcel.Enabled)
                            btnXuatExcel.PerformClick();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // Even after an error the base handler still runs, so key processing is never cut
                // short.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the control above a 40-pixel bottom panel whose three buttons are
        /// anchored to the top right edge.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(634, 422);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDanhSach_DoubleClickRow);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnSua);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 422);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(634, 40);
            this.ultraPanel1.TabIndex = 35;
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance1;
            this.btnXuatExcel.Location = new System.Drawing.Point(511, 5);
            this.btnXuatExcel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(120, 29);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnXoa.Appearance = appearance2;
            this.btnXoa.Location = new System.Drawing.Point(383, 5);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(120, 29);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Add1;
            this.btnSua.Appearance = appearance3;
            this.btnSua.Location = new System.Drawing.Point(255, 5);
            this.btnSua.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(120, 29);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // NS_QLDS_ChuaCoHD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NS_QLDS_ChuaCoHD";
            this.Size = new System.Drawing.Size(634, 462);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
