namespace vBHXH.Frm
{
    partial class FrmLinkDataHSNS_CapThe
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLinkDataHSNS_CapThe));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lbltongso = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraCbvungdl = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnLinkData = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.txtDenThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTuThang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtThangDongLT = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtphongban = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chball = new System.Windows.Forms.CheckBox();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.txtTimKiem = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDenThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuThang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ugDanhSach);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(1045, 640);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lbltongso);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraCbvungdl);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLinkData);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 586);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1045, 54);
            this.ultraPanel1.TabIndex = 44;
            // 
            // lbltongso
            // 
            this.lbltongso.AutoSize = true;
            this.lbltongso.BackColor = System.Drawing.Color.Transparent;
            this.lbltongso.Location = new System.Drawing.Point(104, 23);
            this.lbltongso.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbltongso.Name = "lbltongso";
            this.lbltongso.Size = new System.Drawing.Size(0, 15);
            this.lbltongso.TabIndex = 238;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 17);
            this.label1.TabIndex = 237;
            this.label1.Text = "";
            // 
            // ultraCbvungdl
            // 
            this.ultraCbvungdl.AutoSize = false;
            this.ultraCbvungdl.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance1.BorderColor = System.Drawing.Color.Transparent;
            this.ultraCbvungdl.ButtonAppearance = appearance1;
            this.ultraCbvungdl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ultraCbvungdl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "1";
            valueListItem1.DisplayText = "Vùng 1";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "Vùng 2";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "Vùng 3";
            this.ultraCbvungdl.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraCbvungdl.Location = new System.Drawing.Point(565, 18);
            this.ultraCbvungdl.Margin = new System.Windows.Forms.Padding(4);
            this.ultraCbvungdl.Name = "ultraCbvungdl";
            this.ultraCbvungdl.NullText = "";
            this.ultraCbvungdl.Size = new System.Drawing.Size(288, 25);
            this.ultraCbvungdl.TabIndex = 236;
            // 
            // btnLinkData
            // 
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnLinkData.Appearance = appearance2;
            this.btnLinkData.Location = new System.Drawing.Point(866, 13);
            this.btnLinkData.Margin = new System.Windows.Forms.Padding(4);
            this.btnLinkData.Name = "btnLinkData";
            this.btnLinkData.Size = new System.Drawing.Size(144, 34);
            this.btnLinkData.TabIndex = 0;
            this.btnLinkData.Text = "";
            this.btnLinkData.Click += new System.EventHandler(this.btnLinkData_Click);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.txtDenThang);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTuThang);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtThangDongLT);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtphongban);
            this.ultraPanel2.ClientArea.Controls.Add(this.chball);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTimKiem);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1045, 94);
            this.ultraPanel2.TabIndex = 42;
            // 
            // txtDenThang
            // 
            this.txtDenThang.Location = new System.Drawing.Point(400, 41);
            this.txtDenThang.Margin = new System.Windows.Forms.Padding(4);
            this.txtDenThang.Name = "txtDenThang";
            this.txtDenThang.NullText = "";
            this.txtDenThang.Size = new System.Drawing.Size(77, 23);
            this.txtDenThang.TabIndex = 259;
            this.txtDenThang.Leave += new System.EventHandler(this.txtDenNgay_ValueChanged);
            // 
            // txtTuThang
            // 
            this.txtTuThang.Location = new System.Drawing.Point(400, 9);
            this.txtTuThang.Margin = new System.Windows.Forms.Padding(4);
            this.txtTuThang.Name = "txtTuThang";
            this.txtTuThang.NullText = "";
            this.txtTuThang.Size = new System.Drawing.Size(77, 23);
            this.txtTuThang.TabIndex = 258;
            this.txtTuThang.Leave += new System.EventHandler(this.txtTuNgay_ValueChanged);
            // 
            // txtThangDongLT
            // 
            this.txtThangDongLT.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtThangDongLT.Location = new System.Drawing.Point(203, 11);
            this.txtThangDongLT.Name = "txtThangDongLT";
            this.txtThangDongLT.Size = new System.Drawing.Size(78, 21);
            this.txtThangDongLT.TabIndex = 255;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(48, 6);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(148, 26);
            this.ultraLabel5.TabIndex = 251;
            this.ultraLabel5.Text = "";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(324, 39);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(74, 26);
            this.ultraLabel4.TabIndex = 249;
            this.ultraLabel4.Text = "";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(324, 6);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(74, 26);
            this.ultraLabel3.TabIndex = 247;
            this.ultraLabel3.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(507, 39);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(133, 26);
            this.ultraLabel1.TabIndex = 246;
            this.ultraLabel1.Text = "";
            // 
            // txtphongban
            // 
            this.txtphongban.Location = new System.Drawing.Point(648, 41);
            this.txtphongban.Margin = new System.Windows.Forms.Padding(4);
            this.txtphongban.Name = "txtphongban";
            this.txtphongban.NullText = "";
            this.txtphongban.Size = new System.Drawing.Size(240, 23);
            this.txtphongban.TabIndex = 13;
            this.txtphongban.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // chball
            // 
            this.chball.AutoSize = true;
            this.chball.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chball.Location = new System.Drawing.Point(79, 63);
            this.chball.Margin = new System.Windows.Forms.Padding(4);
            this.chball.Name = "chball";
            this.chball.Size = new System.Drawing.Size(106, 20);
            this.chball.TabIndex = 10;
            this.chball.Text = "";
            this.chball.UseVisualStyleBackColor = true;
            this.chball.CheckedChanged += new System.EventHandler(this.chball_CheckedChanged);
            // 
            // ultraButton1
            // 
            appearance7.Image = global::vBHXH.Properties.Resources.Untitled_1;
            this.ultraButton1.Appearance = appearance7;
            this.ultraButton1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraButton1.Location = new System.Drawing.Point(911, 33);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(4, 9, 4, 9);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(107, 29);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "";
            this.ultraButton1.Click += new System.EventHandler(this.btnTimKiem_Click);
            // 
            // txtTimKiem
            // 
            this.txtTimKiem.Location = new System.Drawing.Point(648, 8);
            this.txtTimKiem.Margin = new System.Windows.Forms.Padding(4);
            this.txtTimKiem.Name = "txtTimKiem";
            this.txtTimKiem.NullText = "";
            this.txtTimKiem.Size = new System.Drawing.Size(240, 23);
            this.txtTimKiem.TabIndex = 8;
            this.txtTimKiem.ValueChanged += new System.EventHandler(this.txtTimKiem_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Appearance = appearance8;
            this.ultraLabel2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(507, 6);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(114, 26);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = "";
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDanhSach.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDanhSach.Location = new System.Drawing.Point(0, 94);
            this.ugDanhSach.Margin = new System.Windows.Forms.Padding(4);
            this.ugDanhSach.Name = "ugDanhSach";
            this.ugDanhSach.Size = new System.Drawing.Size(1045, 492);
            this.ugDanhSach.TabIndex = 45;
            this.ugDanhSach.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSach_CellChange);
            // 
            // FrmLinkDataHSNS_CapThe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1047, 646);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmLinkDataHSNS_CapThe";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 6);
            this.Text = "";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCbvungdl)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDenThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTuThang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtphongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimKiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.UltraWinGrid.UltraGrid ugDanhSach;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Label lbltongso;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraCbvungdl;
        private Infragistics.Win.Misc.UltraButton btnLinkData;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtphongban;
        private System.Windows.Forms.CheckBox chball;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTimKiem;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtThangDongLT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDenThang;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTuThang;
    }
}
