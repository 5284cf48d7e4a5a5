namespace vBHXH.FrmUserControl
{
    partial class DM_PhongBan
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DM_PhongBan));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ut_DMPB = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ut_DMPB)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.ut_DMPB);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(547, 340);
            this.panel3.TabIndex = 119;
            // 
            // ut_DMPB
            // 
            this.ut_DMPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ut_DMPB.ImageList = this.imageList1;
            this.ut_DMPB.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.ut_DMPB.Location = new System.Drawing.Point(0, 0);
            this.ut_DMPB.Name = "ut_DMPB";
            this.ut_DMPB.Size = new System.Drawing.Size(547, 340);
            this.ut_DMPB.TabIndex = 0;
            this.ut_DMPB.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ut_DMPB_AfterCollapse);
            this.ut_DMPB.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ut_DMPB_AfterExpand);
            this.ut_DMPB.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ut_DMPB_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image0");
            this.imageList1.Images.SetKeyName(1, "image1");
            this.imageList1.Images.SetKeyName(2, "image2");
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.label3.Appearance = appearance1;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(71, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(418, 35);
            this.label3.TabIndex = 28;
            this.label3.Text = "DANH MỤC PHÒNG BAN";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(547, 81);
            this.panel2.TabIndex = 118;
            // 
            // DM_PhongBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "DM_PhongBan";
            this.Size = new System.Drawing.Size(547, 421);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ut_DMPB)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel label3;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinTree.UltraTree ut_DMPB;
        private System.Windows.Forms.ImageList imageList1;
    }
}
