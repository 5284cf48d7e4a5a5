namespace vBHXH.Frm
{
    partial class FrmChuyenPB_NSHSNV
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChuyenPB_NSHSNV));
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblTongChon = new Infragistics.Win.Misc.UltraLabel();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.btnChuyen = new Infragistics.Win.Misc.UltraButton();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ucNhan = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucChuyen = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uCkAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.epm = new System.Windows.Forms.ErrorProvider(this.components);
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucNhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucChuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCkAll)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epm)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(972, 552);
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(972, 549);
            this.panel4.TabIndex = 35;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTongChon);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnThoat);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnChuyen);
            this.ultraPanel1.Location = new System.Drawing.Point(0, 481);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(972, 53);
            this.ultraPanel1.TabIndex = 38;
            // 
            // lblTongChon
            // 
            this.lblTongChon.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTongChon.Location = new System.Drawing.Point(68, 16);
            this.lblTongChon.Name = "lblTongChon";
            this.lblTongChon.Size = new System.Drawing.Size(177, 23);
            this.lblTongChon.TabIndex = 3;
            this.lblTongChon.Text = "";
            // 
            // btnThoat
            // 
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnThoat.Appearance = appearance1;
            this.btnThoat.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.25F);
            this.btnThoat.Location = new System.Drawing.Point(849, 10);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(100, 29);
            this.btnThoat.TabIndex = 1;
            this.btnThoat.Text = "Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnChuyen
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.KETXUATBAOCAO2;
            this.btnChuyen.Appearance = appearance2;
            this.btnChuyen.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.25F);
            this.btnChuyen.Location = new System.Drawing.Point(733, 10);
            this.btnChuyen.Name = "btnChuyen";
            this.btnChuyen.Size = new System.Drawing.Size(106, 29);
            this.btnChuyen.TabIndex = 2;
            this.btnChuyen.Text = "Chuyển";
            this.btnChuyen.Click += new System.EventHandler(this.btnChuyen_Click);
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 99);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(972, 376);
            this.ugDanhSach.SyncWithCurrencyManagerAfterRowDeletion = true;
            this.ugDanhSach.TabIndex = 37;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ucNhan);
            this.ultraPanel2.ClientArea.Controls.Add(this.ucChuyen);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.uCkAll);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(972, 102);
            this.ultraPanel2.TabIndex = 36;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.FontData.SizeInPoints = 10F;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(381, 61);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Chuyển đến";
            // 
            // ucNhan
            // 
            this.ucNhan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance4.FontData.SizeInPoints = 10F;
            this.ucNhan.Appearance = appearance4;
            this.ucNhan.AutoSize = false;
            this.ucNhan.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucNhan.Location = new System.Drawing.Point(490, 59);
            this.ucNhan.Name = "ucNhan";
            this.ucNhan.NullText = "";
            this.ucNhan.Size = new System.Drawing.Size(144, 27);
            this.ucNhan.TabIndex = 5;
            // 
            // ucChuyen
            // 
            this.ucChuyen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance5.FontData.SizeInPoints = 10F;
            this.ucChuyen.Appearance = appearance5;
            this.ucChuyen.AutoSize = false;
            this.ucChuyen.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucChuyen.Location = new System.Drawing.Point(226, 59);
            this.ucChuyen.Name = "ucChuyen";
            this.ucChuyen.NullText = "";
            this.ucChuyen.Size = new System.Drawing.Size(144, 27);
            this.ucChuyen.TabIndex = 5;
            this.ucChuyen.ValueChanged += new System.EventHandler(this.ucChuyen_ValueChanged);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtTimKiem.AutoSize = false;
            this.txtTimKiem.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F);
            this.txtTimKiem.Location = new System.Drawing.Point(682, 59);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "";
            appearance6.FontData.SizeInPoints = 10F;
            appearance6.ForeColor = System.Drawing.Color.Silver;
            this.txtTimKiem.NullTextAppearance = appearance6;
            this.txtTimKiem.Size = new System.Drawing.Size(270, 29);
            this.txtTimKiem.TabIndex = 3;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // uCkAll
            // 
            this.uCkAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.FontData.SizeInPoints = 10F;
            this.uCkAll.Appearance = appearance7;
            this.uCkAll.AutoSize = true;
            this.uCkAll.BackColor = System.Drawing.Color.Transparent;
            this.uCkAll.BackColorInternal = System.Drawing.Color.Transparent;
            this.uCkAll.Location = new System.Drawing.Point(76, 70);
            this.uCkAll.Name = "uCkAll";
            this.uCkAll.Size = new System.Drawing.Size(92, 20);
            this.uCkAll.TabIndex = 2;
            this.uCkAll.Text = "Chọn tất cả";
            this.uCkAll.CheckedChanged += new System.EventHandler(this.uCkAll_CheckedChanged);
            this.uCkAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uCkAll_MouseDown);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(966, 30);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(972, 552);
            this.panel2.TabIndex = 41;
            // 
            // epm
            // 
            this.epm.ContainerControl = this;
            // 
            // FrmChuyenPB_NSHSNV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(974, 557);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmChuyenPB_NSHSNV";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chuyển phòng ban";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucNhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucChuyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCkAll)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epm)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnThoat;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCkAll;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraButton btnChuyen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucNhan;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucChuyen;
        private System.Windows.Forms.ErrorProvider epm;
        private Infragistics.Win.Misc.UltraLabel lblTongChon;
    }
}
