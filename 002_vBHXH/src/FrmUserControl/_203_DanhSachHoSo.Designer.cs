namespace vBHXH.FrmUserControl;

partial class _203_DanhSachHoSo
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel1;
    private Infragistics.Win.Misc.UltraLabel label4;
    private Infragistics.Win.Misc.UltraLabel label3;
    private Infragistics.Win.UltraWinGrid.UltraGrid uG_DanhMucHS;
    private Infragistics.Win.Misc.UltraLabel label6;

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
        this.panel1 = new System.Windows.Forms.Panel();
        this.label6 = new Infragistics.Win.Misc.UltraLabel();
        this.label4 = new Infragistics.Win.Misc.UltraLabel();
        this.label3 = new Infragistics.Win.Misc.UltraLabel();
        this.uG_DanhMucHS = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).BeginInit();
        this.SuspendLayout();
        // 
        // panel1
        // 
        this.panel1.AutoScroll = true;
        this.panel1.AutoScrollMinSize = new System.Drawing.Size(700, 129);
        this.panel1.Controls.Add(this.label6);
        this.panel1.Controls.Add(this.label4);
        this.panel1.Controls.Add(this.label3);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "";
        this.panel1.Size = new System.Drawing.Size(974, 130);
        this.panel1.TabIndex = 84;
        // 
        // label6
        // 
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
        appearance1.TextHAlignAsString = "";
        appearance1.TextVAlignAsString = "";
        this.label6.Appearance = appearance1;
        this.label6.AutoSize = true;
        this.label6.BackColorInternal = System.Drawing.Color.Transparent;
        this.label6.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Bold);
        this.label6.Location = new System.Drawing.Point(325, 75);
        this.label6.Name = "";
        this.label6.Size = new System.Drawing.Size(324, 22);
        this.label6.TabIndex = 88;
        this.label6.Text = "";
        // 
        // label4
        // 
        this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
        appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
        appearance2.TextHAlignAsString = "";
        this.label4.Appearance = appearance2;
        this.label4.AutoSize = true;
        this.label4.BackColorInternal = System.Drawing.Color.Transparent;
        this.label4.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label4.Location = new System.Drawing.Point(302, 47);
        this.label4.Name = "";
        this.label4.Size = new System.Drawing.Size(371, 22);
        this.label4.TabIndex = 84;
        this.label4.Text = "";
        // 
        // label3
        // 
        this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
        appearance3.TextHAlignAsString = "";
        appearance3.TextVAlignAsString = "";
        this.label3.Appearance = appearance3;
        this.label3.AutoSize = true;
        this.label3.BackColorInternal = System.Drawing.Color.Transparent;
        this.label3.Font = new System.Drawing.Font("", 20.25F, System.Drawing.FontStyle.Bold);
        this.label3.Location = new System.Drawing.Point(271, 4);
        this.label3.Name = "";
        this.label3.Size = new System.Drawing.Size(432, 40);
        this.label3.TabIndex = 82;
        this.label3.Text = "";
        // 
        // uG_DanhMucHS
        // 
        this.uG_DanhMucHS.AllowDrop = true;
        appearance4.BorderColor = System.Drawing.SystemColors.ActiveCaption;
        this.uG_DanhMucHS.DisplayLayout.Appearance = appearance4;
        this.uG_DanhMucHS.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.uG_DanhMucHS.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.uG_DanhMucHS.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.uG_DanhMucHS.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        this.uG_DanhMucHS.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uG_DanhMucHS.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uG_DanhMucHS.Location = new System.Drawing.Point(0, 130);
        this.uG_DanhMucHS.Name = "";
        this.uG_DanhMucHS.Size = new System.Drawing.Size(974, 411);
        this.uG_DanhMucHS.TabIndex = 86;
        this.uG_DanhMucHS.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDanhSachHs_InitializeLayout);
        this.uG_DanhMucHS.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDanhSachHs_CellChange);
        this.uG_DanhMucHS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDanhSachHs_KeyDown);
        this.uG_DanhMucHS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uG_DanhMucHS_KeyPress);
        // 
        // _203_DanhSachHoSo
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.uG_DanhMucHS);
        this.Controls.Add(this.panel1);
        this.Name = "_203_DanhSachHoSo";
        this.Size = new System.Drawing.Size(974, 541);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.uG_DanhMucHS)).EndInit();
        this.ResumeLayout(false);
    }
}
