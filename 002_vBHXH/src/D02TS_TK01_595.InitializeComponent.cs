/*
 * Lays out a top panel of buttons and numeric editors above a fill-docked grid, wiring their
 * events to handlers.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Base;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Layout stays suspended until all controls are configured, then resumes once.
        /// </summary>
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
            this.ugDanhSach = new UltraGrid();
            this.panel2 = new Panel();
            this.ultraButton1 = new UltraButton();
            this.btnNapDuLieu = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnSaoChep = new UltraButton();
            this.panel1 = new Panel();
            this.ultraLabel2 = new UltraLabel();
            this.txtToRoi = new UltraNumericEditor();
            this.txtToBia = new UltraNumericEditor();
            this.txtsotheBHYT = new UltraNumericEditor();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.txtDotKeKhai = new UltraLabel();
            this.label14 = new UltraLabel();
            this.label1 = new UltraLabel();
            this.panel3 = new Panel();
            this.lnkFileMauTH = new LinkLabel();
            this.lnkFileMauTachRoi = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtToRoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToBia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsotheBHYT)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugDanhSach
            // 
            this.ugDanhSach.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
            this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.ugDanhSach.Dock = DockStyle.Fill;
            this.ugDanhSach.Location = new Point(0, 128);
            this.ugDanhSach.Margin = new Padding(4, 4, 4, 4);
            this.ugDanhSach.Name = "";
            this.ugDanhSach.Size = new Size(1449, 555);
            this.ugDanhSach.TabIndex = 47;
            this.ugDanhSach.AfterCellActivate += new EventHandler(this.ugDanhSach_AfterCellActivate);
            this.ugDanhSach.AfterCellUpdate += new CellEventHandler(this.ugDanhSach_AfterCellUpdate);
            this.ugDanhSach.InitializeLayout += new InitializeLayoutEventHandler(this.ugDanhSach_InitializeLayout);
            this.ugDanhSach.CellChange += new CellEventHandler(this.ugDanhSach_CellChange);
            this.ugDanhSach.ClickCell += new ClickCellEventHandler(this.ugDanhSach_ClickCell);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraButton1);
            this.panel2.Controls.Add(this.btnNapDuLieu);
            this.panel2.Controls.Add(this.btnXoa);
            this.panel2.Controls.Add(this.btnSaoChep);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.txtDotKeKhai);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Margin = new Padding(4, 4, 4, 4);
            this.panel2.Name = "";
            this.panel2.Size = new Size(1449, 128);
            this.panel2.TabIndex = 46;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = vBHXH.Properties.Resources.import_icon;
            this.ultraButton1.Appearance = appearance1;
            this.ultraButton1.Location = new Point(1115, 95);
            this.ultraButton1.Margin = new Padding(4, 4, 4, 4);
            this.ultraButton1.Name = "";
            this.ultraButton1.Size = new Size(179, 30);
            this.ultraButton1.TabIndex = 75;
            this.ultraButton1.Text = "";
            this.ultraButton1.Click += new EventHandler(this.ultraButton1_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = vBHXH.Properties.Resources.import_icon;
            this.btnNapDuLieu.Appearance = appearance2;
            this.btnNapDuLieu.Location = new Point(956, 95);
            this.btnNapDuLieu.Margin = new Padding(4, 4, 4, 4);
            this.btnNapDuLieu.Name = "";
            this.btnNapDuLieu.Size = new Size(151, 30);
            this.btnNapDuLieu.TabIndex = 74;
            this.btnNapDuLieu.Text = "";
            this.btnNapDuLieu.Click += new EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            appearance3.Image = vBHXH.Properties.Resources.Document_Delete_icon;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new Point(4, 95);
            this.btnXoa.Margin = new Padding(4, 4, 4, 4);
            this.btnXoa.Name = "";
            this.btnXoa.Size = new Size(140, 30);
            this.btnXoa.TabIndex = 73;
            this.btnXoa.Text = "";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            appearance4.BackColor = Color.FromArgb(128, 255, 128);
            appearance4.Image = vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance4;
            this.btnSaoChep.Location = new Point(1301, 95);
            this.btnSaoChep.Margin = new Padding(4, 4, 4, 4);
            this.btnSaoChep.Name = "";
            this.btnSaoChep.Size = new Size(141, 30);
            this.btnSaoChep.TabIndex = 72;
            this.btnSaoChep.Text = "";
            this.btnSaoChep.Click += new EventHandler(this.btnSaoChep_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.txtToRoi);
            this.panel1.Controls.Add(this.txtToBia);
            this.panel1.Controls.Add(this.txtsotheBHYT);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 61);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "";
            this.panel1.Size = new Size(1449, 31);
            this.panel1.TabIndex = 71;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            appearance5.TextVAlignAsString = "";
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new Point(84, 4);
            this.ultraLabel2.Margin = new Padding(4, 4, 4, 4);
            this.ultraLabel2.Name = "";
            this.ultraLabel2.Size = new Size(316, 23);
            this.ultraLabel2.TabIndex = 65;
            this.ultraLabel2.Text = "";
            // 
            // txtToRoi
            // 
            this.txtToRoi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.txtToRoi.AutoSize = false;
            this.txtToRoi.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtToRoi.Location = new Point(419, 4);
            this.txtToRoi.Margin = new Padding(4, 4, 4, 4);
            this.txtToRoi.MaxValue = 999999;
            this.txtToRoi.MinValue = 0;
            this.txtToRoi.Name = "";
            this.txtToRoi.Size = new Size(95, 23);
            this.txtToRoi.TabIndex = 66;
            this.txtToRoi.ValueChanged += new EventHandler(this.txtToRoi_ValueChanged);
            // 
            // txtToBia
            // 
            this.txtToBia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.txtToBia.AutoSize = false;
            this.txtToBia.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtToBia.Location = new Point(868, 4);
            this.txtToBia.Margin = new Padding(4, 4, 4, 4);
            this.txtToBia.MaxValue = 999999;
            this.txtToBia.MinValue = 0;
            this.txtToBia.Name = "";
            this.txtToBia.Size = new Size(95, 23);
            this.txtToBia.TabIndex = 68;
            this.txtToBia.ValueChanged += new EventHandler(this.txtToBia_ValueChanged);
            // 
            // txtsotheBHYT
            // 
            this.txtsotheBHYT.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.txtsotheBHYT.AutoSize = false;
            this.txtsotheBHYT.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtsotheBHYT.Location = new Point(1260, 4);
            this.txtsotheBHYT.Margin = new Padding(4, 4, 4, 4);
            this.txtsotheBHYT.MaxValue = 999999;
            this.txtsotheBHYT.MinValue = 0;
            this.txtsotheBHYT.Name = "";
            this.txtsotheBHYT.Size = new Size(95, 23);
            this.txtsotheBHYT.TabIndex = 63;
            this.txtsotheBHYT.ValueChanged += new EventHandler(this.txtsotheBHYT_ValueChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            appearance6.TextVAlignAsString = "";
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new Point(532, 4);
            this.ultraLabel3.Margin = new Padding(4, 4, 4, 4);
            this.ultraLabel3.Name = "";
            this.ultraLabel3.Size = new Size(317, 23);
            this.ultraLabel3.TabIndex = 67;
            this.ultraLabel3.Text = "";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            appearance7.TextVAlignAsString = "";
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Font = new Font("", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(981, 4);
            this.ultraLabel1.Margin = new Padding(4, 4, 4, 4);
            this.ultraLabel1.Name = "";
            this.ultraLabel1.Size = new Size(260, 23);
            this.ultraLabel1.TabIndex = 48;
            this.ultraLabel1.Text = "";
            // 
            // txtDotKeKhai
            // 
            appearance8.TextHAlignAsString = "";
            this.txtDotKeKhai.Appearance = appearance8;
            this.txtDotKeKhai.Dock = DockStyle.Top;
            this.txtDotKeKhai.Font = new Font("", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.txtDotKeKhai.Location = new Point(0, 43);
            this.txtDotKeKhai.Margin = new Padding(4, 4, 4, 4);
            this.txtDotKeKhai.Name = "";
            this.txtDotKeKhai.Size = new Size(1449, 18);
            this.txtDotKeKhai.TabIndex = 69;
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Font = new Font("", 9.5F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(1184, 6);
            this.label14.Margin = new Padding(4, 4, 4, 4);
            this.label14.Name = "";
            this.label14.Size = new Size(169, 30);
            this.label14.TabIndex = 41;
            this.label14.Text = "";
            // 
            // label1
            // 
            appearance9.TextHAlignAsString = "";
            appearance9.TextVAlignAsString = "";
            this.label1.Appearance = appearance9;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(163)));
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(4, 4, 4, 4);
            this.label1.Name = "";
            this.label1.Size = new Size(1449, 43);
            this.label1.TabIndex = 40;
            this.label1.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lnkFileMauTH);
            this.panel3.Controls.Add(this.lnkFileMauTachRoi);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Margin = new Padding(4, 4, 4, 4);
            this.panel3.Name = "";
            this.panel3.Size = new Size(1449, 683);
            this.panel3.TabIndex = 48;
            // 
            // lnkFileMauTH
            // 
            this.lnkFileMauTH.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkFileMauTH.AutoSize = true;
            this.lnkFileMauTH.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkFileMauTH.Location = new Point(1061, 4);
            this.lnkFileMauTH.Margin = new Padding(4, 0, 4, 0);
            this.lnkFileMauTH.Name = "";
            this.lnkFileMauTH.Size = new Size(228, 23);
            this.lnkFileMauTH.TabIndex = 25;
            this.lnkFileMauTH.TabStop = true;
            this.lnkFileMauTH.Text = "";
            this.lnkFileMauTH.Visible = false;
            // 
            // lnkFileMauTachRoi
            // 
            this.lnkFileMauTachRoi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkFileMauTachRoi.AutoSize = true;
            this.lnkFileMauTachRoi.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lnkFileMauTachRoi.Location = new Point(1307, 4);
            this.lnkFileMauTachRoi.Margin = new Padding(4, 0, 4, 0);
            this.lnkFileMauTachRoi.Name = "";
            this.lnkFileMauTachRoi.Size = new Size(137, 23);
            this.lnkFileMauTachRoi.TabIndex = 24;
            this.lnkFileMauTachRoi.TabStop = true;
            this.lnkFileMauTachRoi.Text = "";
            this.lnkFileMauTachRoi.Visible = false;
            // 
            // D02TS_TK01_595
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ugDanhSach);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "D02TS_TK01_595";
            this.Size = new Size(1449, 683);
            ((System.ComponentModel.ISupportInitialize)(this.ugDanhSach)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtToRoi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToBia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtsotheBHYT)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
