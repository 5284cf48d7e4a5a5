namespace vBHXH.FrmUserControl
{
    partial class NS_HSNV_KTKL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btXoa = new Infragistics.Win.Misc.UltraButton();
            this.btThemMoi = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 0);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(541, 282);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btXoa);
            this.ultraPanel1.ClientArea.Controls.Add(this.btThemMoi);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(541, 41);
            this.ultraPanel1.TabIndex = 35;
            // 
            // btXoa
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btXoa.Appearance = appearance1;
            this.btXoa.Enabled = false;
            this.btXoa.Location = new System.Drawing.Point(202, 3);
            this.btXoa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btXoa.Name = "btXoa";
            this.btXoa.Size = new System.Drawing.Size(171, 30);
            this.btXoa.TabIndex = 1;
            this.btXoa.Text = "Xóa dòng";
            this.btXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btThemMoi
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Add1;
            this.btThemMoi.Appearance = appearance2;
            this.btThemMoi.Enabled = false;
            this.btThemMoi.Location = new System.Drawing.Point(3, 4);
            this.btThemMoi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btThemMoi.Name = "btThemMoi";
            this.btThemMoi.Size = new System.Drawing.Size(181, 30);
            this.btThemMoi.TabIndex = 0;
            this.btThemMoi.Text = "Thêm mới";
            this.btThemMoi.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ugDanhSach);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 41);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(541, 282);
            this.ultraPanel2.TabIndex = 36;
            // 
            // NS_HSNV_KTKL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NS_HSNV_KTKL";
            this.Size = new System.Drawing.Size(541, 323);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btXoa;
        private Infragistics.Win.Misc.UltraButton btThemMoi;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    }
}
