namespace vBHXH.FrmUserControl
{
    partial class DSK_HSSV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNamHoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtHocKy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.errorProviderManager = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamHoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHocKy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.AllowDrop = true;
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 103);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1120, 374);
            this.ugDanhSach.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.txtNamHoc);
            this.panel2.Controls.Add(this.txtHocKy);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1120, 103);
            this.panel2.TabIndex = 37;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Font = new System.Drawing.Font("", 10.25F);
            this.ultraLabel2.Location = new System.Drawing.Point(583, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(71, 23);
            this.ultraLabel2.TabIndex = 20;
            this.ultraLabel2.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Font = new System.Drawing.Font("", 10.25F);
            this.ultraLabel1.Location = new System.Drawing.Point(370, 68);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 23);
            this.ultraLabel1.TabIndex = 20;
            this.ultraLabel1.Text = "";
            // 
            // txtNamHoc
            // 
            this.txtNamHoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance3.FontData.SizeInPoints = 10F;
            this.txtNamHoc.Appearance = appearance3;
            this.txtNamHoc.Font = new System.Drawing.Font("", 9.25F);
            this.txtNamHoc.Location = new System.Drawing.Point(660, 70);
            this.txtNamHoc.Name = "txtNamHoc";
            this.txtNamHoc.NullText = "";
            this.txtNamHoc.Size = new System.Drawing.Size(72, 24);
            this.txtNamHoc.TabIndex = 19;
            // 
            // txtHocKy
            // 
            this.txtHocKy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance4.FontData.SizeInPoints = 10F;
            this.txtHocKy.Appearance = appearance4;
            this.txtHocKy.Font = new System.Drawing.Font("", 9.25F);
            this.txtHocKy.Location = new System.Drawing.Point(432, 70);
            this.txtHocKy.Name = "txtHocKy";
            this.txtHocKy.NullText = "";
            this.txtHocKy.Size = new System.Drawing.Size(72, 24);
            this.txtHocKy.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label10.Appearance = appearance5;
            this.label10.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(1114, 49);
            this.label10.TabIndex = 18;
            this.label10.Text = "";
            // 
            // errorProviderManager
            // 
            this.errorProviderManager.ContainerControl = this;
            // 
            // DSK_HSSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.panel2);
            this.Name = "DSK_HSSV";
            this.Size = new System.Drawing.Size(1120, 477);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNamHoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHocKy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderManager)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHocKy;
        private System.Windows.Forms.ErrorProvider errorProviderManager;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNamHoc;
    }
}
