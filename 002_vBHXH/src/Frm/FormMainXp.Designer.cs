using System.Windows.Forms;
using vBHXH.Base;
namespace vBHXH.Frm
{
    public partial class FormMainXp : BaseForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraButton1 = new vBHXH.Base.button();
            this.ultraButton2 = new vBHXH.Base.button();
            this.button18 = new vBHXH.Base.button();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraButton19 = new vBHXH.Base.button();
            this.ultraButton18 = new vBHXH.Base.button();
            this.ultraButton17 = new vBHXH.Base.button();
            this.button89 = new vBHXH.Base.button();
            this.button36 = new vBHXH.Base.button();
            this.button2 = new vBHXH.Base.button();
            this.button29 = new vBHXH.Base.button();
            this.button30 = new vBHXH.Base.button();
            this.button26 = new vBHXH.Base.button();
            this.button27 = new vBHXH.Base.button();
            this.ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.button88 = new vBHXH.Base.button();
            this.button3 = new vBHXH.Base.button();
            this.button10 = new vBHXH.Base.button();
            this.button11 = new vBHXH.Base.button();
            this.button51 = new vBHXH.Base.button();
            this.button22 = new vBHXH.Base.button();
            this.button24 = new vBHXH.Base.button();
            this.button23 = new vBHXH.Base.button();
            this.button25 = new vBHXH.Base.button();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.button37 = new vBHXH.Base.button();
            this.button38 = new vBHXH.Base.button();
            this.button70 = new vBHXH.Base.button();
            this.button72 = new vBHXH.Base.button();
            this.button81 = new vBHXH.Base.button();
            this.button95 = new vBHXH.Base.button();
            this.button96 = new vBHXH.Base.button();
            this.ultraDropDownButton4 = new Infragistics.Win.Misc.UltraDropDownButton();
            this.popMenuThu896 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.menuThu_896 = new vBHXH.Base.ShadowPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.button102 = new vBHXH.Base.button();
            this.button104 = new vBHXH.Base.button();
            this.button105 = new vBHXH.Base.button();
            this.button106 = new vBHXH.Base.button();
            this.button107 = new vBHXH.Base.button();
            this.button108 = new vBHXH.Base.button();
            this.button109 = new vBHXH.Base.button();
            this.button110 = new vBHXH.Base.button();
            this.button111 = new vBHXH.Base.button();
            this.button112 = new vBHXH.Base.button();
            this.button113 = new vBHXH.Base.button();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraDropDownButton3 = new Infragistics.Win.Misc.UltraDropDownButton();
            this.popMenuCSBHXH896 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.Menu_CSBHXH = new vBHXH.Base.ShadowPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.button19 = new vBHXH.Base.button();
            this.button20 = new vBHXH.Base.button();
            this.button28 = new vBHXH.Base.button();
            this.button91 = new vBHXH.Base.button();
            this.button90 = new vBHXH.Base.button();
            this.button57 = new vBHXH.Base.button();
            this.button58 = new vBHXH.Base.button();
            this.button59 = new vBHXH.Base.button();
            this.button61 = new vBHXH.Base.button();
            this.button64 = new vBHXH.Base.button();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.button56 = new vBHXH.Base.button();
            this.button5 = new vBHXH.Base.button();
            this.button7 = new vBHXH.Base.button();
            this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button63 = new vBHXH.Base.button();
            this.button82 = new vBHXH.Base.button();
            this.button83 = new vBHXH.Base.button();
            this.button86 = new vBHXH.Base.button();
            this.button87 = new vBHXH.Base.button();
            this.button85 = new vBHXH.Base.button();
            this.button84 = new vBHXH.Base.button();
            this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
            this.popMenu595_9999 = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.menuThu = new vBHXH.Base.ShadowPanel();
            this.panel_menu595_9999 = new System.Windows.Forms.Panel();
            this.layout_TopDown_595 = new System.Windows.Forms.FlowLayoutPanel();
            this.button41 = new vBHXH.Base.button();
            this.button42 = new vBHXH.Base.button();
            this.button43 = new vBHXH.Base.button();
            this.button50 = new vBHXH.Base.button();
            this.button52 = new vBHXH.Base.button();
            this.button45 = new vBHXH.Base.button();
            this.button40 = new vBHXH.Base.button();
            this.button39 = new vBHXH.Base.button();
            this.button34 = new vBHXH.Base.button();
            this.button92 = new vBHXH.Base.button();
            this.button93 = new vBHXH.Base.button();
            this.button94 = new vBHXH.Base.button();
            this.button1 = new vBHXH.Base.button();
            this.button103 = new vBHXH.Base.button();
            this.button97 = new vBHXH.Base.button();
            this.button98 = new vBHXH.Base.button();
            this.button99 = new vBHXH.Base.button();
            this.button100 = new vBHXH.Base.button();
            this.button101 = new vBHXH.Base.button();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn1661 = new vBHXH.Base.button();
            this.button31 = new vBHXH.Base.button();
            this.button32 = new vBHXH.Base.button();
            this.button33 = new vBHXH.Base.button();
            this.button53 = new vBHXH.Base.button();
            this.button54 = new vBHXH.Base.button();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.button4 = new vBHXH.Base.button();
            this.button6 = new vBHXH.Base.button();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.button13 = new vBHXH.Base.button();
            this.btnChotHoSo = new vBHXH.Base.button();
            this.button46 = new vBHXH.Base.button();
            this.button21 = new vBHXH.Base.button();
            this.button14 = new vBHXH.Base.button();
            this.button15 = new vBHXH.Base.button();
            this.button16 = new vBHXH.Base.button();
            this.button17 = new vBHXH.Base.button();
            this.ultraDropDownButton2 = new Infragistics.Win.Misc.UltraDropDownButton();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.button8 = new vBHXH.Base.button();
            this.button12 = new vBHXH.Base.button();
            this.button9 = new vBHXH.Base.button();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel19 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel20 = new Infragistics.Win.Misc.UltraPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.button73 = new vBHXH.Base.button();
            this.button71 = new vBHXH.Base.button();
            this.button78 = new vBHXH.Base.button();
            this.button35 = new vBHXH.Base.button();
            this.button75 = new vBHXH.Base.button();
            this.button77 = new vBHXH.Base.button();
            this.button80 = new vBHXH.Base.button();
            this.button79 = new vBHXH.Base.button();
            this.btnFilterHSNS = new vBHXH.Base.button();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel17 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel18 = new Infragistics.Win.Misc.UltraPanel();
            this.button44 = new vBHXH.Base.button();
            this.button47 = new vBHXH.Base.button();
            this.button48 = new vBHXH.Base.button();
            this.button49 = new vBHXH.Base.button();
            this.button55 = new vBHXH.Base.button();
            this.button60 = new vBHXH.Base.button();
            this.button62 = new vBHXH.Base.button();
            this.button65 = new vBHXH.Base.button();
            this.button66 = new vBHXH.Base.button();
            this.button67 = new vBHXH.Base.button();
            this.button68 = new vBHXH.Base.button();
            this.button69 = new vBHXH.Base.button();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel23 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel24 = new Infragistics.Win.Misc.UltraPanel();
            this.dropMenuQLLD = new Infragistics.Win.Misc.UltraDropDownButton();
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblThongBaoSuDung = new Infragistics.Win.Misc.UltraLabel();
            this.button74 = new vBHXH.Base.button();
            this.button76 = new vBHXH.Base.button();
            this.lblNotification = new System.Windows.Forms.LinkLabel();
            this.panelchatbot = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.tabHoTro = new vBHXH.Base.ultraTab();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.popQLLD = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this.timer_Notification = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel7.ClientArea.SuspendLayout();
            this.ultraPanel7.SuspendLayout();
            this.ultraPanel8.ClientArea.SuspendLayout();
            this.ultraPanel8.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.ultraTabPageControl17.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.menuThu_896.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.Menu_CSBHXH.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl16.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.menuThu.SuspendLayout();
            this.panel_menu595_9999.SuspendLayout();
            this.layout_TopDown_595.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.ultraTabPageControl14.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.ultraTabPageControl15.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.ultraPanel19.ClientArea.SuspendLayout();
            this.ultraPanel19.SuspendLayout();
            this.ultraPanel20.ClientArea.SuspendLayout();
            this.ultraPanel20.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraPanel17.ClientArea.SuspendLayout();
            this.ultraPanel17.SuspendLayout();
            this.ultraPanel18.ClientArea.SuspendLayout();
            this.ultraPanel18.SuspendLayout();
            this.ultraTabPageControl12.SuspendLayout();
            this.ultraPanel23.ClientArea.SuspendLayout();
            this.ultraPanel23.SuspendLayout();
            this.ultraPanel24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelchatbot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHoTro)).BeginInit();
            this.tabHoTro.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraPanel5);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 26);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1682, 127);
            // 
            // ultraPanel5
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel5.Appearance = appearance1;
            this.ultraPanel5.AutoScroll = true;
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraPanel6);
            this.ultraPanel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel5.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel5.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel5.TabIndex = 12;
            this.ultraPanel5.UseAppStyling = false;
            this.ultraPanel5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPanel_MouseDown);
            this.ultraPanel5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabPanel_MouseUp);
            // 
            // ultraPanel6
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel6.Appearance = appearance2;
            // 
            // ultraPanel6.ClientArea
            // 
            this.ultraPanel6.ClientArea.Controls.Add(this.flowLayoutPanel8);
            this.ultraPanel6.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel6.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel6.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel6.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel6.TabIndex = 0;
            this.ultraPanel6.UseAppStyling = false;
            this.ultraPanel6.MouseEnterClient += new System.EventHandler(this.menuPanelClient_MouseEnter);
            this.ultraPanel6.MouseEnter += new System.EventHandler(this.menuPanelClient_MouseEnter);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.ultraButton1);
            this.flowLayoutPanel8.Controls.Add(this.ultraButton2);
            this.flowLayoutPanel8.Controls.Add(this.button18);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(1682, 127);
            this.flowLayoutPanel8.TabIndex = 5;
            // 
            // ultraButton1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance3.Image = vBHXH.Properties.Resources.HT_12;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraButton1.Appearance = appearance3;
            this.ultraButton1.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraButton1.HotTrackAppearance = appearance4;
            this.ultraButton1.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButton1.Key = "QTHT_ThongTinDonVi";
            this.ultraButton1.Location = new System.Drawing.Point(4, 4);
            this.ultraButton1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton1.Name = "ultraButton1";
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraButton1.PressedAppearance = appearance5;
            this.ultraButton1.Size = new System.Drawing.Size(108, 87);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "Thông tin doanh nghiệp";
            this.ultraButton1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton1.ToolTipText = null;
            this.ultraButton1.UseAppStyling = false;
            this.ultraButton1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton1.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraButton2
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.Image = vBHXH.Properties.Resources.HT_10;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance6.TextHAlignAsString = "Left";
            appearance6.TextVAlignAsString = "Middle";
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraButton2.Appearance = appearance6;
            this.ultraButton2.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraButton2.HotTrackAppearance = appearance7;
            this.ultraButton2.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButton2.Key = "ThongKeDonVi";
            this.ultraButton2.Location = new System.Drawing.Point(120, 4);
            this.ultraButton2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton2.Name = "ultraButton2";
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraButton2.PressedAppearance = appearance8;
            this.ultraButton2.Size = new System.Drawing.Size(108, 87);
            this.ultraButton2.TabIndex = 2;
            this.ultraButton2.Text = "Thống kê tỷ lệ hồ sơ";
            this.ultraButton2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton2.ToolTipText = null;
            this.ultraButton2.UseAppStyling = false;
            this.ultraButton2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton2.Click += new System.EventHandler(this.button_Click);
            // 
            // button18
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance9.Image = vBHXH.Properties.Resources.HT_01;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button18.Appearance = appearance9;
            this.button18.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button18.HotTrackAppearance = appearance10;
            this.button18.ImageSize = new System.Drawing.Size(32, 32);
            this.button18.Key = "QTHT_DongBo";
            this.button18.Location = new System.Drawing.Point(236, 4);
            this.button18.Margin = new System.Windows.Forms.Padding(4);
            this.button18.Name = "button18";
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance11.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance11.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button18.PressedAppearance = appearance11;
            this.button18.Size = new System.Drawing.Size(108, 87);
            this.button18.TabIndex = 4;
            this.button18.Text = "Đăng ký Kys số DN";
            this.button18.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button18.ToolTipText = null;
            this.button18.UseAppStyling = false;
            this.button18.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button18.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel7);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1682, 127);
            // 
            // ultraPanel7
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel7.Appearance = appearance12;
            this.ultraPanel7.AutoScroll = true;
            // 
            // ultraPanel7.ClientArea
            // 
            this.ultraPanel7.ClientArea.Controls.Add(this.ultraPanel8);
            this.ultraPanel7.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel7.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraPanel7.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel7.TabIndex = 17;
            this.ultraPanel7.UseAppStyling = false;
            this.ultraPanel7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabPanel_MouseDown);
            this.ultraPanel7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabPanel_MouseUp);
            // 
            // ultraPanel8
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraPanel8.Appearance = appearance13;
            // 
            // ultraPanel8.ClientArea
            // 
            this.ultraPanel8.ClientArea.Controls.Add(this.flowLayoutPanel3);
            this.ultraPanel8.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel8.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel8.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel8.Name = "ultraPanel8";
            this.ultraPanel8.Size = new System.Drawing.Size(1682, 127);
            this.ultraPanel8.TabIndex = 0;
            this.ultraPanel8.UseAppStyling = false;
            this.ultraPanel8.MouseEnterClient += new System.EventHandler(this.menuPanelClient_MouseEnter);
            this.ultraPanel8.MouseEnter += new System.EventHandler(this.menuPanelClient_MouseEnter);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.ultraButton19);
            this.flowLayoutPanel3.Controls.Add(this.ultraButton18);
            this.flowLayoutPanel3.Controls.Add(this.ultraButton17);
            this.flowLayoutPanel3.Controls.Add(this.button89);
            this.flowLayoutPanel3.Controls.Add(this.button36);
            this.flowLayoutPanel3.Controls.Add(this.button2);
            this.flowLayoutPanel3.Controls.Add(this.button29);
            this.flowLayoutPanel3.Controls.Add(this.button30);
            this.flowLayoutPanel3.Controls.Add(this.button26);
            this.flowLayoutPanel3.Controls.Add(this.button27);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(1682, 127);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // ultraButton19
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance14.Image = vBHXH.Properties.Resources.DKGDTT_02;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextVAlignAsString = "Middle";
            appearance14.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraButton19.Appearance = appearance14;
            this.ultraButton19.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraButton19.HotTrackAppearance = appearance15;
            this.ultraButton19.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButton19.Key = "DakyLinkGDTT";
            this.ultraButton19.Location = new System.Drawing.Point(4, 4);
            this.ultraButton19.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton19.Name = "ultraButton19";
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance16.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraButton19.PressedAppearance = appearance16;
            this.ultraButton19.Size = new System.Drawing.Size(151, 87);
            this.ultraButton19.TabIndex = 34;
            this.ultraButton19.Text = "Đăng ký liên thông GĐTT";
            this.ultraButton19.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton19.ToolTipText = null;
            this.ultraButton19.UseAppStyling = false;
            this.ultraButton19.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton19.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraButton18
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance17.Image = vBHXH.Properties.Resources.DKGDTT_06;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextVAlignAsString = "Middle";
            appearance17.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraButton18.Appearance = appearance17;
            this.ultraButton18.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraButton18.HotTrackAppearance = appearance18;
            this.ultraButton18.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButton18.Key = "HuyLinkGDTT";
            this.ultraButton18.Location = new System.Drawing.Point(163, 4);
            this.ultraButton18.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton18.Name = "ultraButton18";
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance19.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance19.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraButton18.PressedAppearance = appearance19;
            this.ultraButton18.Size = new System.Drawing.Size(151, 87);
            this.ultraButton18.TabIndex = 35;
            this.ultraButton18.Text = "Huỷ đăng ký liên thông GĐTT";
            this.ultraButton18.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton18.ToolTipText = null;
            this.ultraButton18.UseAppStyling = false;
            this.ultraButton18.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton18.Click += new System.EventHandler(this.button_Click);
            // 
            // ultraButton17
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance20.Image = vBHXH.Properties.Resources.stop;
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextVAlignAsString = "Middle";
            appearance20.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.ultraButton17.Appearance = appearance20;
            this.ultraButton17.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.ultraButton17.HotTrackAppearance = appearance21;
            this.ultraButton17.ImageSize = new System.Drawing.Size(32, 32);
            this.ultraButton17.Key = "DakyLinkGDTTADMIN";
            this.ultraButton17.Location = new System.Drawing.Point(322, 4);
            this.ultraButton17.Margin = new System.Windows.Forms.Padding(4);
            this.ultraButton17.Name = "ultraButton17";
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance22.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.ultraButton17.PressedAppearance = appearance22;
            this.ultraButton17.Size = new System.Drawing.Size(151, 87);
            this.ultraButton17.TabIndex = 38;
            this.ultraButton17.Text = "HỦY LIÊN THÔNG MASTER";
            this.ultraButton17.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton17.ToolTipText = null;
            this.ultraButton17.UseAppStyling = false;
            this.ultraButton17.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton17.Click += new System.EventHandler(this.button_Click);
            // 
            // button89
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance23.Image = vBHXH.Properties.Resources.KETXUATBAOCAO2;
            appearance23.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance23.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextVAlignAsString = "Middle";
            appearance23.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button89.Appearance = appearance23;
            this.button89.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button89.HotTrackAppearance = appearance24;
            this.button89.ImageSize = new System.Drawing.Size(32, 32);
            this.button89.Key = "DakyLinkGDTTADMIN_XML";
            this.button89.Location = new System.Drawing.Point(481, 4);
            this.button89.Margin = new System.Windows.Forms.Padding(4);
            this.button89.Name = "button89";
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance25.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button89.PressedAppearance = appearance25;
            this.button89.Size = new System.Drawing.Size(151, 87);
            this.button89.TabIndex = 36;
            this.button89.Text = "KÊ KHAI THÔNG TIN THEO XML MASTER";
            this.button89.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button89.ToolTipText = null;
            this.button89.UseAppStyling = false;
            this.button89.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button89.Click += new System.EventHandler(this.button_Click);
            // 
            // button36
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance26.Image = vBHXH.Properties.Resources.dkgd;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance26.TextHAlignAsString = "Left";
            appearance26.TextVAlignAsString = "Middle";
            appearance26.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button36.Appearance = appearance26;
            this.button36.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button36.HotTrackAppearance = appearance27;
            this.button36.ImageSize = new System.Drawing.Size(32, 32);
            this.button36.Key = "DangKyGDTT_XML";
            this.button36.Location = new System.Drawing.Point(640, 4);
            this.button36.Margin = new System.Windows.Forms.Padding(4);
            this.button36.Name = "button36";
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance28.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance28.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button36.PressedAppearance = appearance28;
            this.button36.Size = new System.Drawing.Size(151, 87);
            this.button36.TabIndex = 55;
            this.button36.Text = "Kê khai đăng ký GĐTT theo XML";
            this.button36.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button36.ToolTipText = null;
            this.button36.UseAppStyling = false;
            this.button36.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button36.Visible = false;
            this.button36.Click += new System.EventHandler(this.button_Click);
            // 
            // button2
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance29.Image = vBHXH.Properties.Resources.dkgd;
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextVAlignAsString = "Middle";
            appearance29.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button2.Appearance = appearance29;
            this.button2.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button2.HotTrackAppearance = appearance30;
            this.button2.ImageSize = new System.Drawing.Size(32, 32);
            this.button2.Key = "HuyLinkGDTT";
            this.button2.Location = new System.Drawing.Point(799, 4);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance31.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button2.PressedAppearance = appearance31;
            this.button2.Size = new System.Drawing.Size(151, 87);
            this.button2.TabIndex = 52;
            this.button2.Text = "Đề nghị Hủy LTGĐTT theo XML";
            this.button2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button2.ToolTipText = null;
            this.button2.UseAppStyling = false;
            this.button2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.button2.Click += new System.EventHandler(this.button_Click);
            // 
            // button29
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance32.Image = vBHXH.Properties.Resources.bhxh_buckup;
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance32.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance32.TextHAlignAsString = "Left";
            appearance32.TextVAlignAsString = "Middle";
            appearance32.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.button29.Appearance = appearance32;
            this.button29.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.button29.HotTrackAppearance = appearance33;
            this.button29.ImageSize = new System.Drawing.Size(32, 32);
            this.button29.Key = "DangKyGDTTSAO_LUU";
            this.button29.Location = new System.Drawing.Point(958, 4);
            this.button29.Margin = new System.Windows.Forms.Padding(4);
            this.button29.Name = "button29";
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(244)))));
            appearance34.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(161)))), ((int)(((byte)(226)))));
            this.button29.PressedAppearance = appearance34;
            this.button29.Size = new System.Drawing.Size(131, 87);
            this.button29.TabIndex = 47;
            this.button29.Text = "Đăng ký LTGĐTT";
            this.button29.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.button29.ToolTipText = null;
            this.button29.UseAppStyling = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
            InitializeComponentPart9();
        }

        #endregion
    }
}
