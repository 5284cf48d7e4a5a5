namespace vBHXH.Frm
{
    partial class FrmLinkDataHSNS_BangKe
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_BangKe));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbltongso = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chball = new System.Windows.Forms.CheckBox();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(998, 494);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "";
            this.panel2.Size = new System.Drawing.Size(998, 494);
            this.panel2.TabIndex = 41;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.ugDanhSach);
            this.panel4.Controls.Add(this.ultraPanel1);
            this.panel4.Controls.Add(this.ultraPanel2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "";
            this.panel4.Size = new System.Drawing.Size(998, 494);
            this.panel4.TabIndex = 35;
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font("", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 48);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "";
            this.ugDanhSach.Size = new System.Drawing.Size(998, 392);
            this.ugDanhSach.TabIndex = 39;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton3);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 440);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "";
            this.ultraPanel1.Size = new System.Drawing.Size(998, 54);
            this.ultraPanel1.TabIndex = 38;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.Location = new System.Drawing.Point(104, 23);
            this.lbltongso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltongso.Name = "";
            this.lbltongso.Size = new System.Drawing.Size(0, 15);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 237;
            this.label1.Text = "";
            // 
            // ultraButton3
            // 
            this.ultraButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.ultraButton3.Appearance = appearance1;
            this.ultraButton3.Location = new System.Drawing.Point(812, 13);
            this.ultraButton3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton3.Name = "";
            this.ultraButton3.Size = new System.Drawing.Size(144, 34);
            this.ultraButton3.TabIndex = 0;
            this.ultraButton3.Text = "";
            this.ultraButton3.Click += new System.EventHandler(this.btnLinkData_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.AutoScroll = true;
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "";
            this.ultraPanel2.Size = new System.Drawing.Size(998, 48);
            this.ultraPanel2.TabIndex = 36;
            // 
            // txtphongban
            // 
            this.txtphongban.Font = new System.Drawing.Font("", 10F);
            this.txtphongban.Location = new System.Drawing.Point(807, 16);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.Name = "";
            this.txtphongban.NullText = "";
            appearance2.ForeColor = System.Drawing.Color.Silver;
            this.txtphongban.NullTextAppearance = appearance2;
            this.txtphongban.Size = new System.Drawing.Size(186, 24);
            this.txtphongban.TabIndex = 13;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.BackColor = System.Drawing.Color.Transparent;
            this.chball.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(75, 18);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "";
            this.chball.Size = new System.Drawing.Size(106, 20);
            this.chball.TabIndex = 10;
            this.chball.Text = "";
            this.chball.UseVisualStyleBackColor = false;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            this.chball.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chball_MouseDown);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Font = new System.Drawing.Font("", 10F);
            this.txtTimKiem.Location = new System.Drawing.Point(613, 16);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.Name = "";
            this.txtTimKiem.NullText = "";
            appearance3.ForeColor = System.Drawing.Color.Silver;
            this.txtTimKiem.NullTextAppearance = appearance3;
            this.txtTimKiem.Size = new System.Drawing.Size(186, 24);
            this.txtTimKiem.TabIndex = 8;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlignAsString = "";
            appearance4.TextVAlignAsString = "";
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(482, 18);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "";
            this.ultraLabel2.Size = new System.Drawing.Size(123, 20);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "";
            // 
            // FrmLinkDataHSNS_BangKe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 500);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private System.Windows.Forms.CheckBox chball;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
    }
}
