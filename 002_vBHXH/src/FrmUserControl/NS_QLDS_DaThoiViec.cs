/*
 * A WinForms user control shows, in an Infragistics grid, the staff records that Get_ByDaThoiViec
 * returns for the current MaPhongBan, and lets the user open, delete or export them. LoadDetail
 * stores the records in _danhsach, turns each one into a row of the table from
 * BaseNhanSuClass.GetTable, and binds that table to ugDanhSach. Setting DataSource raises
 * InitializeLayout, which applies the shared column layout and enables the action buttons only
 * when there are rows. Buttons, row double-click and hotkeys all call base-class helpers, and
 * every handler shows exceptions through FormatProcess.ShowException instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Runtime.CompilerServices;

namespace vBHXH.FrmUserControl
{
    public class NS_QLDS_DaThoiViec : BaseGridNhanSu
    {
        #region Khởi tạo

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NS_QLDS_DaThoiViec()
        {
            // The list starts empty rather than null, so it holds a valid value even before any
            // load.
            _danhsach = new List<ns_hosonhansu>();
            components = null;
            try
            {
                InitializeComponent();
                // LoadDetail needs this service; if InitializeComponent or this resolve throws,
                // the remaining lines are skipped and the error is only shown.
                _INsHosonhansuService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
                // Edit, delete and export stay disabled until the grid layout reports at least one
                // row.
                btnSua.Enabled = btnXoa.Enabled = btnXuatExcel.Enabled = false;
                // This handler must be attached before the first DataSource assignment, or the
                // layout and button state would not be applied.
                ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Khai báo biến toàn cục

        private List<ns_hosonhansu> _danhsach;

        #endregion

        #region load dữ liệu

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DataTable GetTable()
        {
            DataTable table = BaseNhanSuClass.GetTable();
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void LoadDetail()
        {
            // The table is built outside the try, so a failure in GetTable reaches the caller
            // instead of being shown here.
            DataTable table = GetTable();
            try
            {
                // A null or empty result still binds the empty table, which clears any rows left
                // from a previous load.
                _danhsach = _INsHosonhansuService.Get_ByDaThoiViec(this.MaPhongBan);
                if (_danhsach != null && _danhsach.Count > 0)
                {
                    foreach (var item in _danhsach)
                    {
                        BaseNhanSuClass.GetData(table, item);
                    }
                }
                ugDanhSach.DataSource = table;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region kiểm tra dữ liệu

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ValidateData()
        {
            List<qualaza.InputType> listError = new List<qualaza.InputType>();
            // The error list passed in is empty, so the result depends only on what
            // ValidateHighlight finds in the grid.
            return ValidateHighlight.UltraGridError(ugDanhSach, listError);
        }

        #endregion

        #region Khởi tạo lại cấu trúc

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                BaseNhanSuClass.InitializeLayout(sender, e);
                // Example: a grid with 0 rows disables all three buttons, and one with 5 rows
                // enables them.
                btnSua.Enabled = btnXoa.Enabled = btnXuatExcel.Enabled = ((UltraGrid)sender).Rows.Count > 0;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Xử lý sự kiện

        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnXuatExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The control's own name is passed as the report key for the export.
                KetXuatBaoCao("NS_QLDS_DaThoiViec", ugDanhSach);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region PhimNong

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F3 edits, F11 deletes and F12 exports, each through the matching button's click
                // handler.
                switch (keyData)
                {
                    case Keys.F3:
                        btnSua.PerformClick();
                        break;
                    case Keys.F11:
                        btnXoa.PerformClick();
                        break;
                    case Keys.F12:
                        btnXuatExcel.PerformClick();
                        break;
                }

                // The key is still passed to the base class, so handling a hotkey does not consume
                // it.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // After an error, key handling falls back to the default behaviour.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only for an explicit dispose, never during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            appearance17.Image = vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance17;
            this.btnXuatExcel.Location = new System.Drawing.Point(866, 5);
            this.btnXuatExcel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(120, 29);
            this.btnXuatExcel.TabIndex = 4;
            this.btnXuatExcel.Text = "Xuất Excel";
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXuatExcel);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnSua);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 422);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(989, 40);
            this.ultraPanel1.TabIndex = 37;
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            appearance18.Image = vBHXH.Properties.Resources.Error;
            this.btnXoa.Appearance = appearance18;
            this.btnXoa.Location = new System.Drawing.Point(738, 5);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(120, 29);
            this.btnXoa.TabIndex = 3;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
            appearance19.Image = vBHXH.Properties.Resources.Add1;
            this.btnSua.Appearance = appearance19;
            this.btnSua.Location = new System.Drawing.Point(610, 5);
            this.btnSua.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(120, 29);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("FontName", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(989, 422);
            this.ugDanhSach.TabIndex = 36;
            this.ugDanhSach.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDanhSach_DoubleClickRow);
            // 
            // NS_QLDS_DaThoiViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("FontName", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NS_QLDS_DaThoiViec";
            this.Size = new System.Drawing.Size(989, 462);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These fields are assigned in InitializeComponent, and the handlers above use them only
        /// after it has run.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton btnXuatExcel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnSua;
        private UltraGrid ugDanhSach;

        #endregion
    }
}
