namespace vBHXH.FrmUserControl
{
    partial class NS_QLDS_SinhNhat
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnXuatExcel = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cbThangSinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbThangSinh)).BeginInit();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ugDanhSach.Location = new System.Drawing.Point(0, 40);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(933, 376);
            this.ugDanhSach.TabIndex = 34;
            this.ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDanhSach_DoubleClickRow);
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
            this.ultraPanel1.Location = new System.Drawing.Point(0, 416);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(933, 46);
            this.ultraPanel1.TabIndex = 37;
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnXuatExcel.Appearance = appearance1;
            this.btnXuatExcel.Location = new System.Drawing.Point(810, 7);
            this.btnXuatExcel.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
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
            this.btnXoa.Location = new System.Drawing.Point(682, 7);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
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
            this.btnSua.Location = new System.Drawing.Point(554, 7);
            this.btnSua.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(120, 29);
            this.btnSua.TabIndex = 2;
            this.btnSua.Text = "Sửa";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cbThangSinh);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(933, 40);
            this.ultraPanel2.TabIndex = 38;
            // 
            // cbThangSinh
            // 
            this.cbThangSinh.Location = new System.Drawing.Point(47, 6);
            this.cbThangSinh.Name = "cbThangSinh";
            this.cbThangSinh.Size = new System.Drawing.Size(64, 25);
            this.cbThangSinh.TabIndex = 4;
            this.cbThangSinh.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
            this.cbThangSinh.Click += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(51, 27);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Tháng";
            // 
            // ultraButton3
            // 
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.ultraButton3.Appearance = appearance5;
            this.ultraButton3.Location = new System.Drawing.Point(117, 4);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(95, 29);
            this.ultraButton3.TabIndex = 2;
            this.ultraButton3.Text = "Tìm Kiếm";
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // NS_QLDS_SinhNhat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "NS_QLDS_SinhNhat";
            this.Size = new System.Drawing.Size(933, 462);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbThangSinh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;

        private Infragistics.Win.Misc.UltraButton btnXuatExcel;

        private Infragistics.Win.Misc.UltraButton btnXoa;

        private Infragistics.Win.Misc.UltraButton btnSua;

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        private Infragistics.Win.Misc.UltraButton ultraButton3;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbThangSinh;
    }
}
