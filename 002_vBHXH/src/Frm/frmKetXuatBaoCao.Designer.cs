using vBHXH.Utils;

namespace vBHXH.Frm
{
    partial class frmKetXuatBaoCao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private readonly nhibernateCor.IService.Idanhmuc_tempbaocaoService _danhmuc_tempbaocaoSrv;
        public System.Collections.Generic.IList<int> Loai = new System.Collections.Generic.List<int>();
        public int check = 0;
        private System.Windows.Forms.GroupBox groupBox2;

        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinGrid.UltraGrid uG_ChonToKhai;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraPanel frmKetXuatBaoCao_Fill_Panel;
        private Infragistics.Win.Misc.UltraButton btnDon;
        private Infragistics.Win.Misc.UltraButton btnChapNhan;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(vBHXH.Frm.frmKetXuatBaoCao));
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uG_ChonToKhai = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDon = new Infragistics.Win.Misc.UltraButton();
            this.btnChapNhan = new Infragistics.Win.Misc.UltraButton();
            this.frmKetXuatBaoCao_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uG_ChonToKhai)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.SuspendLayout();
            this.frmKetXuatBaoCao_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel
            // 
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(623, 630);
            // 
            // label1
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.label1.Appearance = appearance1;
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(623, 35);
            this.label1.TabIndex = 0;
            this.label1.Text = "CHỌN BIỂU BÁO CÁO CẦN ĐẾN";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.uG_ChonToKhai);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 35);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(623, 540);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // uG_ChonToKhai
            // 
            this.uG_ChonToKhai.AllowDrop = true;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uG_ChonToKhai.DisplayLayout.Appearance = appearance5;
            this.uG_ChonToKhai.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uG_ChonToKhai.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_ChonToKhai.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_ChonToKhai.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.uG_ChonToKhai.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uG_ChonToKhai.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uG_ChonToKhai.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uG_ChonToKhai.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.uG_ChonToKhai.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.uG_ChonToKhai.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uG_ChonToKhai.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.uG_ChonToKhai.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uG_ChonToKhai.DisplayLayout.Override.CellAppearance = appearance6;
            this.uG_ChonToKhai.DisplayLayout.Override.CellPadding = 0;
            this.uG_ChonToKhai.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.Button;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.uG_ChonToKhai.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance12.TextHAlignAsString = "Left";
            this.uG_ChonToKhai.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.uG_ChonToKhai.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uG_ChonToKhai.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.uG_ChonToKhai.DisplayLayout.Override.RowAppearance = appearance11;
            this.uG_ChonToKhai.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uG_ChonToKhai.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.uG_ChonToKhai.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.uG_ChonToKhai.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uG_ChonToKhai.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uG_ChonToKhai.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.uG_ChonToKhai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uG_ChonToKhai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uG_ChonToKhai.Location = new System.Drawing.Point(3, 22);
            this.uG_ChonToKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uG_ChonToKhai.Name = "uG_ChonToKhai";
            this.uG_ChonToKhai.Size = new System.Drawing.Size(617, 514);
            this.uG_ChonToKhai.TabIndex = 0;
            this.uG_ChonToKhai.Text = "uGD_ThongTin";
            this.uG_ChonToKhai.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uG_ChonToKhai_InitializeLayout);
            this.uG_ChonToKhai.InitializeGroupByRow += new Infragistics.Win.UltraWinGrid.InitializeGroupByRowEventHandler(this.uG_ChonToKhai_InitializeGroupByRow);
            this.uG_ChonToKhai.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.uG_ChonToKhai_ClickCell);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnDon);
            this.groupBox3.Controls.Add(this.btnChapNhan);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(0, 575);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(623, 55);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // btnDon
            // 
            this.btnDon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance14.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDon.Appearance = appearance14;
            this.btnDon.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDon.Location = new System.Drawing.Point(315, 8);
            this.btnDon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDon.Name = "btnDon";
            this.btnDon.Size = new System.Drawing.Size(124, 39);
            this.btnDon.TabIndex = 5;
            this.btnDon.Text = "Hủy(F12)";
            this.btnDon.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnChapNhan
            // 
            this.btnChapNhan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance15.Image = global::vBHXH.Properties.Resources.Check;
            this.btnChapNhan.Appearance = appearance15;
            this.btnChapNhan.ImageSize = new System.Drawing.Size(20, 20);
            this.btnChapNhan.Location = new System.Drawing.Point(183, 8);
            this.btnChapNhan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnChapNhan.Name = "btnChapNhan";
            this.btnChapNhan.Size = new System.Drawing.Size(124, 39);
            this.btnChapNhan.TabIndex = 4;
            this.btnChapNhan.Text = "OK(F2)";
            this.btnChapNhan.Click += new System.EventHandler(this.btnChapNhan_Click);
            // 
            // frmKetXuatBaoCao_Fill_Panel.ClientArea
            // 
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.Controls.Add(this.groupBox2);
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.Controls.Add(this.label1);
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.Controls.Add(this.groupBox3);
            this.frmKetXuatBaoCao_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmKetXuatBaoCao_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmKetXuatBaoCao_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.frmKetXuatBaoCao_Fill_Panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.frmKetXuatBaoCao_Fill_Panel.Name = "frmKetXuatBaoCao_Fill_Panel";
            this.frmKetXuatBaoCao_Fill_Panel.Size = new System.Drawing.Size(623, 630);
            this.frmKetXuatBaoCao_Fill_Panel.TabIndex = 0;
            // 
            // frmKetXuatBaoCao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 635);
            this.Controls.Add(this.frmKetXuatBaoCao_Fill_Panel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resourceManager.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKetXuatBaoCao";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "In chứng từ NSNN";
            this.Controls.SetChildIndex(this.FGiaoDienMau_Fill_Panel, 0);
            this.Controls.SetChildIndex(this.frmKetXuatBaoCao_Fill_Panel, 0);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uG_ChonToKhai)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.ResumeLayout(false);
            this.frmKetXuatBaoCao_Fill_Panel.ClientArea.PerformLayout();
            this.frmKetXuatBaoCao_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
