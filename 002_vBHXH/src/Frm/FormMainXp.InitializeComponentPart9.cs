/*
 * Finishes building the main window by styling the ribbon buttons, the home tab page, the
 * seven-panel status bar and the central panel, then fills the fourteen-tab control and sets the
 * form's own properties. It ends by resuming layout on the containers and ending initialization of
 * the status bar and tab control.
 */
using System.ServiceModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using CertCheckInfo;
using vBHXH.Base;
using System.Xml.Schema;
using PerpetuumSoft.Reporting.Data;
using Infragistics.Win.UltraWinGrid;
using System.Web.Script.Serialization;
using Infragistics.Win.UltraWinStatusBar;
using System.Diagnostics.Eventing.Reader;
using System.Security.Cryptography;
using Infragistics.Win.Misc;
using Appearance = Infragistics.Win.Appearance;
using Resources = vBHXH.Properties.Resources;

namespace vBHXH.Frm
{
    public partial class FormMainXp : BaseForm
    {
        /// <summary>
        /// NoInlining keeps this method a separate call rather than letting the JIT merge it into
        /// its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponentPart9()
        {
            var appearance1 = new Appearance();
            var appearance2 = new Appearance();
            var appearance3 = new Appearance();
            var appearance4 = new Appearance();
            var appearance5 = new Appearance();
            var appearance6 = new Appearance();
            var appearance7 = new Appearance();
            var appearance8 = new Appearance();
            var appearance9 = new Appearance();
            var appearance10 = new Appearance();
            var appearance11 = new Appearance();
            var appearance12 = new Appearance();
            var statusPanel1 = new UltraStatusPanel();
            var statusPanel2 = new UltraStatusPanel();
            var statusPanel3 = new UltraStatusPanel();
            var statusPanel4 = new UltraStatusPanel();
            var appearance13 = new Appearance();
            var statusPanel5 = new UltraStatusPanel();
            var appearance14 = new Appearance();
            var statusPanel6 = new UltraStatusPanel();
            var appearance15 = new Appearance();
            var statusPanel7 = new UltraStatusPanel();
            var appearance16 = new Appearance();
            var appearance17 = new Appearance();
            var appearance18 = new Appearance();
            var appearance19 = new Appearance();
            var appearance20 = new Appearance();
            var appearance21 = new Appearance();
            var appearance22 = new Appearance();
            var appearance23 = new Appearance();
            var appearance24 = new Appearance();
            var appearance25 = new Appearance();
            var appearance26 = new Appearance();
            var appearance27 = new Appearance();
            var appearance28 = new Appearance();
            var appearance29 = new Appearance();
            var tab1 = new UltraTab();
            var appearance30 = new Appearance();
            var tab2 = new UltraTab();
            var appearance31 = new Appearance();
            var tab3 = new UltraTab();
            var tab4 = new UltraTab();
            var tab5 = new UltraTab();
            var tab6 = new UltraTab();
            var tab7 = new UltraTab();
            var tab8 = new UltraTab();
            var tab9 = new UltraTab();
            var tab10 = new UltraTab();
            var tab11 = new UltraTab();
            var tab12 = new UltraTab();
            var appearance32 = new Appearance();
            var tab13 = new UltraTab();
            var appearance33 = new Appearance();
            var tab14 = new UltraTab();
            var appearance34 = new Appearance();

            button67.TextRenderingMode = TextRenderingMode.GDIPlus;
            button67.ToolTipText = null;
            button67.UseAppStyling = false;
            button67.UseFlatMode = DefaultableBoolean.True;
            button67.Click += button_Click;

            appearance1.BackColor = Color.Transparent;
            appearance1.BorderAlpha = Alpha.UseAlphaLevel;
            appearance1.Image = Resources.document;
            appearance1.ImageHAlign = HAlign.Center;
            appearance1.ImageVAlign = VAlign.Top;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Bottom";
            appearance1.ThemedElementAlpha = Alpha.UseAlphaLevel;
            button68.Appearance = appearance1;

            appearance2.BackColor = Color.FromArgb(209, 226, 242);
            button68.HotTrackAppearance = appearance2;

            button68.ImageSize = new Size(32, 32);
            button68.Key = nameof(button68);
            button68.Location = new Point(1425, 10);
            button68.Margin = new Padding(4, 4, 4, 4);
            button68.Name = nameof(button68);

            appearance3.BackColor = Color.FromArgb(180, 212, 244);
            appearance3.BorderAlpha = Alpha.Opaque;
            appearance3.BorderColor = Color.FromArgb(96, 161, 226);
            button68.PressedAppearance = appearance3;

            button68.Size = new Size(107, 87);
            button68.TabIndex = 4;
            button68.Text = "Bàn";
            button68.TextRenderingMode = TextRenderingMode.GDIPlus;
            button68.ToolTipText = null;
            button68.UseAppStyling = false;
            button68.UseFlatMode = DefaultableBoolean.True;
            button68.Visible = false;
            button68.Click += button_Click;

            appearance4.BackColor = Color.Transparent;
            appearance4.BorderAlpha = Alpha.UseAlphaLevel;
            appearance4.Image = Resources.document;
            appearance4.ImageHAlign = HAlign.Center;
            appearance4.ImageVAlign = VAlign.Top;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Bottom";
            appearance4.ThemedElementAlpha = Alpha.UseAlphaLevel;
            button69.Appearance = appearance4;

            appearance5.BackColor = Color.FromArgb(209, 226, 242);
            button69.HotTrackAppearance = appearance5;

            button69.ImageSize = new Size(32, 32);
            button69.Key = nameof(button69);
            button69.Location = new Point(1116, 10);
            button69.Margin = new Padding(4, 4, 4, 4);
            button69.Name = nameof(button69);

            appearance6.BackColor = Color.FromArgb(180, 212, 244);
            appearance6.BorderAlpha = Alpha.Opaque;
            appearance6.BorderColor = Color.FromArgb(96, 161, 226);
            button69.PressedAppearance = appearance6;

            button69.Size = new Size(107, 87);
            button69.TabIndex = 6;
            button69.Text = nameof(button69);
            button69.TextRenderingMode = TextRenderingMode.GDIPlus;
            button69.ToolTipText = null;
            button69.UseAppStyling = false;
            button69.UseFlatMode = DefaultableBoolean.True;
            button69.Visible = false;
            button69.Click += button_Click;

            ultraTabPageControl12.Controls.Add(ultraPanel23);
            ultraTabPageControl12.Location = new Point(-10000, -10000);
            ultraTabPageControl12.Margin = new Padding(4, 4, 4, 4);
            ultraTabPageControl12.Name = nameof(ultraTabPageControl12);
            ultraTabPageControl12.Size = new Size(1682, 127);

            appearance7.BackColor = Color.Transparent;
            appearance7.ThemedElementAlpha = Alpha.UseAlphaLevel;
            ultraPanel23.Appearance = appearance7;
            ultraPanel23.AutoScroll = true;
            ultraPanel23.ClientArea.Controls.Add(ultraPanel24);
            ultraPanel23.Cursor = Cursors.Default;
            ultraPanel23.Dock = DockStyle.Fill;
            ultraPanel23.Location = new Point(0, 0);
            ultraPanel23.Margin = new Padding(4, 4, 4, 4);
            ultraPanel23.Name = nameof(ultraPanel23);
            ultraPanel23.Size = new Size(1682, 127);
            ultraPanel23.TabIndex = 18;
            ultraPanel23.UseAppStyling = false;
            ultraPanel23.MouseDown += tabPanel_MouseDown;
            ultraPanel23.MouseUp += tabPanel_MouseUp;

            appearance8.BackColor = Color.Transparent;
            appearance8.ThemedElementAlpha = Alpha.UseAlphaLevel;
            ultraPanel24.Appearance = appearance8;
            ultraPanel24.Cursor = Cursors.Default;
            ultraPanel24.Dock = DockStyle.Fill;
            ultraPanel24.Font = new Font("Arial", 8.25f);
            ultraPanel24.Location = new Point(0, 0);
            ultraPanel24.Margin = new Padding(4, 4, 4, 4);
            ultraPanel24.Name = nameof(ultraPanel24);
            ultraPanel24.Size = new Size(1682, 127);
            ultraPanel24.TabIndex = 0;
            ultraPanel24.UseAppStyling = false;
            ultraPanel24.MouseEnterClient += menuPanelClient_MouseEnter;
            ultraPanel24.MouseEnter += menuPanelClient_MouseEnter;

            appearance9.BackColor = Color.FromArgb(245, 246, 247);
            appearance9.Image = Resources.HT_05;
            appearance9.ImageHAlign = HAlign.Center;
            appearance9.ImageVAlign = VAlign.Top;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Bottom";
            appearance9.ThemedElementAlpha = Alpha.UseAlphaLevel;
            dropMenuQLLD.Appearance = appearance9;

            appearance10.BackColor = Color.FromArgb(209, 226, 242);
            appearance10.BorderAlpha = Alpha.UseAlphaLevel;
            dropMenuQLLD.HotTrackAppearance = appearance10;

            dropMenuQLLD.ImageSize = new Size(32, 32);
            dropMenuQLLD.Location = new Point(1121, 508);
            dropMenuQLLD.Margin = new Padding(4, 4, 4, 4);
            dropMenuQLLD.Name = nameof(dropMenuQLLD);

            appearance11.BackColor = Color.FromArgb(180, 212, 244);
            appearance11.BorderAlpha = Alpha.Opaque;
            appearance11.BorderColor = Color.FromArgb(96, 161, 226);
            dropMenuQLLD.PressedAppearance = appearance11;

            dropMenuQLLD.Size = new Size(109, 87);
            dropMenuQLLD.Style = SplitButtonDisplayStyle.DropDownButtonOnly;
            dropMenuQLLD.TabIndex = 48;
            dropMenuQLLD.Text = "Quản lý cấu hình";
            dropMenuQLLD.UseAppStyling = false;
            dropMenuQLLD.UseFlatMode = DefaultableBoolean.True;
            dropMenuQLLD.Visible = false;

            appearance12.FontData.SizeInPoints = 9f;
            statusBar.Appearance = appearance12;
            statusBar.Location = new Point(0, 766);
            statusBar.Margin = new Padding(4, 4, 4, 4);
            statusBar.Name = nameof(statusBar);
            statusPanel1.Padding = new Size(10, 0);
            statusPanel1.SizingMode = PanelSizingMode.Automatic;
            statusPanel1.Text = nameof(statusPanel1);
            statusPanel1.Width = 400;
            statusPanel2.SizingMode = PanelSizingMode.Automatic;
            statusPanel3.SizingMode = PanelSizingMode.Spring;
            statusPanel3.Width = 200;

            appearance13.FontData.BoldAsString = DefaultableBoolean.True.ToString();
            appearance13.FontData.Name = "Tahoma";
            appearance13.FontData.SizeInPoints = 9f;
            appearance13.ForeColor = Color.White;
            statusPanel4.Appearance = appearance13;
            statusPanel4.Text = nameof(statusPanel4);
            statusPanel4.Width = 400;

            appearance14.Image = Resources.tv;
            statusPanel5.Appearance = appearance14;
            statusPanel5.Key = nameof(statusPanel5);
            statusPanel5.Text = nameof(statusPanel5);

            appearance15.Image = Resources.DKGDTT_05;
            statusPanel6.Appearance = appearance15;
            statusPanel6.Key = nameof(statusPanel6);
            statusPanel6.Text = nameof(statusPanel6);
            statusPanel6.Width = 150;

            appearance16.Image = Resources.calendar_black;
            statusPanel7.Appearance = appearance16;
            statusPanel7.DateTimeFormat = "dd/MM/yyyy";
            statusPanel7.Padding = new Size(5, 0);
            statusPanel7.SizingMode = PanelSizingMode.Automatic;
            statusPanel7.Style = PanelStyle.Date;
            statusPanel7.ToolTipText = "ToolTipText";

            statusBar.Panels.AddRange(new UltraStatusPanel[]
            {
                statusPanel1, statusPanel2, statusPanel3, statusPanel4, statusPanel5, statusPanel6, statusPanel7
            });
            statusBar.Size = new Size(1684, 34);
            statusBar.TabIndex = 11;
            statusBar.Text = "ultraStatusBar1";
            statusBar.PanelClick += statusBar_PanelClick;

            appearance17.BackColor = Color.White;
            appearance17.ImageBackground = Resources.LogoBHXH;
            appearance17.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
            appearance17.ThemedElementAlpha = Alpha.UseAlphaLevel;
            panel1.Appearance = appearance17;
            panel1.ClientArea.Controls.Add(menuThu_896);
            panel1.ClientArea.Controls.Add(Menu_CSBHXH);
            panel1.ClientArea.Controls.Add(menuThu);
            panel1.ClientArea.Controls.Add(lblThongBaoSuDung);
            panel1.ClientArea.Controls.Add(dropMenuQLLD);
            panel1.ClientArea.Controls.Add(button74);
            panel1.ClientArea.Controls.Add(button76);
            panel1.ClientArea.Controls.Add(lblNotification);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 154);
            panel1.Margin = new Padding(4, 4, 4, 4);
            panel1.Name = nameof(panel1);
            panel1.Size = new Size(1684, 612);
            panel1.TabIndex = 12;

            appearance18.ForeColor = Color.OrangeRed;
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Bottom";
            lblThongBaoSuDung.Appearance = appearance18;
            lblThongBaoSuDung.Dock = DockStyle.Bottom;
            lblThongBaoSuDung.Font = new Font("Arial", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblThongBaoSuDung.Location = new Point(0, 427);
            lblThongBaoSuDung.Margin = new Padding(4, 4, 4, 4);
            lblThongBaoSuDung.Name = "Thời gian của phần mềm đã hết";
            lblThongBaoSuDung.Padding = new Size(10, 10);
            lblThongBaoSuDung.Size = new Size(1684, 185);
            lblThongBaoSuDung.TabIndex = 50;
            lblThongBaoSuDung.Text = "Hãy liên hệ Công ty CP VellaDor để được";
            lblThongBaoSuDung.UseFlatMode = DefaultableBoolean.True;

            appearance19.BackColor = Color.Transparent;
            appearance19.BorderAlpha = Alpha.UseAlphaLevel;
            appearance19.Image = Resources.NS_07;
            appearance19.ImageHAlign = HAlign.Center;
            appearance19.ImageVAlign = VAlign.Top;
            appearance19.TextHAlignAsString = "Center";
            appearance19.TextVAlignAsString = "Bottom";
            appearance19.ThemedElementAlpha = Alpha.UseAlphaLevel;
            button74.Appearance = appearance19;

            appearance20.BackColor = Color.FromArgb(209, 226, 242);
            button74.HotTrackAppearance = appearance20;

            button74.ImageSize = new Size(32, 32);
            button74.Key = nameof(button74);
            button74.Location = new Point(945, 508);
            button74.Margin = new Padding(4, 4, 4, 4);
            button74.Name = nameof(button74);

            appearance21.BackColor = Color.FromArgb(180, 212, 244);
            appearance21.BorderAlpha = Alpha.Opaque;
            appearance21.BorderColor = Color.FromArgb(96, 161, 226);
            button74.PressedAppearance = appearance21;

            button74.Size = new Size(149, 87);
            button74.TabIndex = 9;
            button74.Text = "Tra cứu thông tin trả khám bệnh KCB";
            button74.TextRenderingMode = TextRenderingMode.GDIPlus;
            button74.ToolTipText = null;
            button74.UseAppStyling = false;
            button74.UseFlatMode = DefaultableBoolean.True;
            button74.Visible = false;
            button74.Click += button_Click;

            appearance22.BackColor = Color.Transparent;
            appearance22.BorderAlpha = Alpha.UseAlphaLevel;
            appearance22.Image = Resources.NS_04;
            appearance22.ImageHAlign = HAlign.Center;
            appearance22.ImageVAlign = VAlign.Top;
            appearance22.TextHAlignAsString = "Center";
            appearance22.TextVAlignAsString = "Bottom";
            appearance22.ThemedElementAlpha = Alpha.UseAlphaLevel;
            button76.Appearance = appearance22;

            appearance23.BackColor = Color.FromArgb(209, 226, 242);
            button76.HotTrackAppearance = appearance23;

            button76.ImageSize = new Size(32, 32);
            button76.Key = nameof(button76);
            button76.Location = new Point(780, 508);
            button76.Margin = new Padding(4, 4, 4, 4);
            button76.Name = nameof(button76);

            appearance24.BackColor = Color.FromArgb(180, 212, 244);
            appearance24.BorderAlpha = Alpha.Opaque;
            appearance24.BorderColor = Color.FromArgb(96, 161, 226);
            button76.PressedAppearance = appearance24;

            button76.Size = new Size(168, 87);
            button76.TabIndex = 8;
            button76.Text = nameof(button76);
            button76.TextRenderingMode = TextRenderingMode.GDIPlus;
            button76.ToolTipText = null;
            button76.UseAppStyling = false;
            button76.UseFlatMode = DefaultableBoolean.True;
            button76.Visible = false;
            button76.Click += button_Click;

            lblNotification.AutoSize = true;
            lblNotification.Font = new Font("Arial", 11f);
            lblNotification.LinkColor = Color.Red;
            lblNotification.Location = new Point(7, 11);
            lblNotification.Name = nameof(lblNotification);
            lblNotification.Size = new Size(1812, 24);
            lblNotification.TabIndex = 64;
            lblNotification.TabStop = true;
            lblNotification.Text = "linkLabel1";
            lblNotification.LinkClicked += lblNotification_LinkClicked;

            panelchatbot.AutoScroll = true;
            panelchatbot.Controls.Add(webBrowser);
            panelchatbot.Dock = DockStyle.Right;
            panelchatbot.Location = new Point(1224, 154);
            panelchatbot.Margin = new Padding(4, 4, 4, 4);
            panelchatbot.Name = nameof(panelchatbot);
            panelchatbot.Size = new Size(460, 612);
            panelchatbot.TabIndex = 65;
            panelchatbot.Visible = false;

            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 0);
            webBrowser.Margin = new Padding(4, 4, 4, 4);
            webBrowser.MinimumSize = new Size(27, 25);
            webBrowser.Name = nameof(webBrowser);
            webBrowser.Size = new Size(460, 612);
            webBrowser.TabIndex = 0;

            appearance25.BackColor = Color.FromArgb(247, 148, 30);
            appearance25.FontData.BoldAsString = DefaultableBoolean.True.ToString();
            tabHoTro.ActiveTabAppearance = appearance25;

            appearance26.BackColor = Color.FromArgb(0, 145, 141);
            appearance26.BorderAlpha = Alpha.UseAlphaLevel;
            appearance26.ForeColor = Color.White;
            appearance26.TextHAlignAsString = nameof(Left);
            appearance26.ThemedElementAlpha = Alpha.UseAlphaLevel;
            tabHoTro.Appearance = appearance26;
            tabHoTro.Controls.Add(ultraTabSharedControlsPage1);
            tabHoTro.Controls.Add(ultraTabPageControl1);
            tabHoTro.Controls.Add(ultraTabPageControl2);
            tabHoTro.Controls.Add(ultraTabPageControl9);
            tabHoTro.Controls.Add(ultraTabPageControl10);
            tabHoTro.Controls.Add(ultraTabPageControl12);
            tabHoTro.Controls.Add(ultraTabPageControl14);
            tabHoTro.Controls.Add(ultraTabPageControl15);
            tabHoTro.Controls.Add(ultraTabPageControl16);
            tabHoTro.Controls.Add(ultraTabPageControl17);
            tabHoTro.Controls.Add(ultraTabPageControl3);
            tabHoTro.Controls.Add(ultraTabPageControl4);
            tabHoTro.Controls.Add(ultraTabPageControl5);
            tabHoTro.Controls.Add(ultraTabPageControl6);
            tabHoTro.Controls.Add(ultraTabPageControl7);
            tabHoTro.Cursor = Cursors.Hand;
            tabHoTro.Dock = DockStyle.Top;
            tabHoTro.Font = new Font("Tahoma", 11.25f);
            appearance27.BackColor = Color.FromArgb(57, 111, 190);
            appearance27.BackColorAlpha = Alpha.Opaque;
            appearance27.Cursor = Cursors.Hand;
            appearance27.ThemedElementAlpha = Alpha.UseAlphaLevel;
            tabHoTro.HotTrackAppearance = appearance27;

            tabHoTro.Location = new Point(0, 0);
            tabHoTro.Margin = new Padding(4, 4, 4, 4);
            tabHoTro.Name = nameof(tabHoTro);

            appearance28.ForeColor = Color.FromArgb(247, 148, 30);
            tabHoTro.ScrollButtonAppearance = appearance28;
            tabHoTro.ScrollButtonStyle = UIElementButtonStyle.Button3D;

            appearance29.BackColor = Color.FromArgb(245, 246, 247);
            tabHoTro.SelectedTabAppearance = appearance29;
            tabHoTro.SharedControlsPage = ultraTabSharedControlsPage1;

            tabHoTro.Size = new Size(1684, 154);
            tabHoTro.Style = UltraTabControlStyle.Office2007Ribbon;
            tabHoTro.TabIndex = 0;
            tabHoTro.TabOrientation = TabOrientation.TopLeft;
            tabHoTro.TabPadding = new Size(20, 0);

            appearance30.Cursor = Cursors.Hand;
            tab1.Appearance = appearance30;
            tab1.Key = nameof(ultraTabPageControl1);
            tab1.TabPage = ultraTabPageControl1;
            tab1.Text = "Báo cáo quản lý";

            appearance31.Cursor = Cursors.Hand;
            tab2.Appearance = appearance31;
            tab2.TabPage = ultraTabPageControl2;
            tab2.Text = "Quyết toán";
            tab2.ToolTipText = "ĐƠN VỊ BHXH";

            tab3.TabPage = ultraTabPageControl17;
            tab3.Text = "Kê khai hoá đơn";

            tab4.TabPage = ultraTabPageControl5;
            tab4.Text = "Tiền thu bệnh viện";
            
            tab5.TabPage = ultraTabPageControl6;
            tab5.Text = "Tổng hợp chi phí";

            tab6.TabPage = ultraTabPageControl7;
            tab6.Text = "Phí dịch vụ";

            tab7.TabPage = ultraTabPageControl16;
            tab7.Text = "Cập nhật TMDT";

            tab8.TabPage = ultraTabPageControl4;
            tab8.Text = "Phát hành hoá đơn";

            tab9.Key = nameof(ultraTabPageControl3);
            tab9.TabPage = ultraTabPageControl3;
            tab9.Text = "Tổng hợp thu";

            tab10.TabPage = ultraTabPageControl14;
            tab10.Text = "Quyết toán chi phí";

            tab11.Key = nameof(ultraTabPageControl15);
            tab11.TabPage = ultraTabPageControl15;
            tab11.Text = "Danh sách BN";

            appearance32.Cursor = Cursors.Hand;
            tab12.Appearance = appearance32;
            tab12.TabPage = ultraTabPageControl10;
            tab12.Text = "Cấu hình hiển thị";
            tab12.ToolTipText = "Cấu hình hiển thị";

            appearance33.Cursor = Cursors.Hand;
            tab13.Appearance = appearance33;
            tab13.TabPage = ultraTabPageControl9;
            tab13.Text = "Tiện ích";
            tab13.ToolTipText = "Tiện ích";

            appearance34.Cursor = Cursors.Hand;
            tab14.Appearance = appearance34;
            tab14.Key = nameof(ultraTabPageControl12);
            tab14.TabPage = ultraTabPageControl12;
            tab14.Text = "Trang chủ";

            tabHoTro.Tabs.AddRange(new UltraTab[]
            {
                tab1, tab2, tab3, tab4,
                tab5, tab6, tab7, tab8,
                tab9, tab10, tab11,
                tab12, tab13, tab14
            });
            tabHoTro.TabSize = new Size(0, 25);
            tabHoTro.TextOrientation = TextOrientation.Horizontal;
            tabHoTro.UseAppStyling = false;
            tabHoTro.SelectedTabChanged += uTab_SelectedTabChanged;
            tabHoTro.MouseClick += tabHoTro_MouseClick;
            tabHoTro.MouseDown += tabPanel_MouseDown;
            tabHoTro.MouseUp += tabPanel_MouseUp;

            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Margin = new Padding(4, 4, 4, 4);
            ultraTabSharedControlsPage1.Name = nameof(ultraTabSharedControlsPage1);
            ultraTabSharedControlsPage1.Size = new Size(1682, 127);
            timer_Notification.Tick += timer_Notification_Tick;

            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1684, 802);

            Controls.Add(panelchatbot);
            Controls.Add(panel1);
            Controls.Add(tabHoTro);
            Controls.Add(statusBar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Margin = new Padding(4, 4, 4, 4);
            MinimumSize = new Size(1437, 738);
            Name = nameof(FormMainXp);
            Padding = new Padding(0, 0, 0, 2);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Hệ Thống Tiếp Nhận Dữ Liệu KCB BHYT Đa Năng v2.0";
            WindowState = FormWindowState.Maximized;
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            ultraTabPageControl1.ResumeLayout(false);
            ultraPanel5.ClientArea.ResumeLayout(false);
            ultraPanel5.ResumeLayout(false);
            ultraPanel6.ClientArea.ResumeLayout(false);
            ultraPanel6.ResumeLayout(false);
            flowLayoutPanel8.ResumeLayout(false);
            ultraTabPageControl2.ResumeLayout(false);
            ultraPanel7.ClientArea.ResumeLayout(false);
            ultraPanel7.ResumeLayout(false);
            ultraPanel8.ClientArea.ResumeLayout(false);
            ultraPanel8.ResumeLayout(false);
            flowLayoutPanel3.ResumeLayout(false);
            ultraTabPageControl17.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            ultraTabPageControl5.ResumeLayout(false);
            menuThu_896.ResumeLayout(false);
            panel3.ResumeLayout(false);
            flowLayoutPanel11.ResumeLayout(false);
            ultraTabPageControl6.ResumeLayout(false);
            Menu_CSBHXH.ResumeLayout(false);
            panel2.ResumeLayout(false);
            flowLayoutPanel7.ResumeLayout(false);
            ultraTabPageControl7.ResumeLayout(false);
            ultraTabPageControl16.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            menuThu.ResumeLayout(false);
            panel_menu595_9999.ResumeLayout(false);
            layout_TopDown_595.ResumeLayout(false);
            ultraTabPageControl4.ResumeLayout(false);
            flowLayoutPanel10.ResumeLayout(false);
            ultraTabPageControl3.ResumeLayout(false);
            flowLayoutPanel4.ResumeLayout(false);
            ultraTabPageControl14.ResumeLayout(false);
            flowLayoutPanel5.ResumeLayout(false);
            ultraTabPageControl15.ResumeLayout(false);
            flowLayoutPanel6.ResumeLayout(false);
            ultraTabPageControl10.ResumeLayout(false);
            ultraPanel19.ClientArea.ResumeLayout(false);
            ultraPanel19.ResumeLayout(false);
            ultraPanel20.ClientArea.ResumeLayout(false);
            ultraPanel20.ResumeLayout(false);
            flowLayoutPanel9.ResumeLayout(false);
            ultraTabPageControl9.ResumeLayout(false);
            ultraPanel17.ClientArea.ResumeLayout(false);
            ultraPanel17.ResumeLayout(false);
            ultraPanel18.ClientArea.ResumeLayout(false);
            ultraPanel18.ResumeLayout(false);
            ultraTabPageControl12.ResumeLayout(false);
            ultraPanel23.ClientArea.ResumeLayout(false);
            ultraPanel23.ResumeLayout(false);
            ultraPanel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(statusBar)).EndInit();
            panel1.ClientArea.ResumeLayout(false);
            panel1.ClientArea.PerformLayout();
            panel1.ResumeLayout(false);
            panelchatbot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(tabHoTro)).EndInit();
            tabHoTro.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
