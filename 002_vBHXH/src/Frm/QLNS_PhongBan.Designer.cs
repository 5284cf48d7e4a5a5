namespace vBHXH.Frm
{
    partial class QLNS_PhongBan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QLNS_PhongBan));
            this.ut_DMPB = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ut_DMPB)).BeginInit();
            this.SuspendLayout();
            // 
            // ut_DMPB
            // 
            this.ut_DMPB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ut_DMPB.LeftImagesSize = new System.Drawing.Size(20, 20);
            this.ut_DMPB.Location = new System.Drawing.Point(0, 0);
            this.ut_DMPB.Name = "ut_DMPB";
            this.ut_DMPB.Size = new System.Drawing.Size(415, 293);
            this.ut_DMPB.TabIndex = 1;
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
            // QLNS_PhongBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ut_DMPB);
            this.Name = "QLNS_PhongBan";
            this.Size = new System.Drawing.Size(415, 293);
            ((System.ComponentModel.ISupportInitialize)(this.ut_DMPB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree ut_DMPB;
        private System.Windows.Forms.ImageList imageList1;
    }
}
