/*
 * A base window for the app's forms that replaces the standard frame with a title bar it builds
 * itself, with its own buttons for minimise, maximise, restore, close and account switching, plus
 * a loading overlay that other code can show through the public popup, palPopup and waitingText
 * fields. The controls are created in OnLoad, not in the constructor. WndProc and OnPaint together
 * supply dragging, resizing, the border and the shadow that a borderless window lacks. On load the
 * account button shows the logged-in user name, read from DangNhap or from the stored login file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Xml.Linq;
using System.IO;

namespace vBHXH.Base
{
    public partial class BaseForm : Form
    {
        /// <summary>
        /// Yêu cầu đăng nhập lại lại
        /// </summary>
        public bool Relogin { get; set; }
        /// <summary>
        /// Reading Handle creates the window handle early. MaximizedBounds is set to the screen's
        /// working area, so maximising the borderless window leaves the taskbar visible.
        /// </summary>
        public BaseForm()
        {
            Relogin = false;
            MaximizedBounds = System.Windows.Forms.Screen.FromHandle(this.Handle).WorkingArea;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Child controls exist only after this call, so nothing may touch them earlier,
            // including the constructor.
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            FormatProcess.MoveObj(icon, this);
            FormatProcess.MoveObj(title, this);
            FormatProcess.MoveObj(titleComp, this);
            this.title.DoubleClick += title_DoubleClick;
            MinimumSize = new Size(1078, 600);
            titleComp.Text = Resources.TitileComp_Main;
            Icon = Resources.favicon;
            icon.Image = Resources.icon;
            WindowState = FormWindowState.Maximized;
            Padding = new Padding(0);
            // base.OnLoad runs after InitializeComponent, so Load handlers in derived forms can
            // use the title bar controls.
            base.OnLoad(e);
            ConfigControl(this, this);
            SortFormControls(this);
            title.Text = Text;
            if (DangNhap.UserLogin != null)
            {
                btnAccount.Text = DangNhap.UserLogin.UserName;
            }
            else
            {
                // With no user in memory, the name comes from the login file. Its lines are joined
                // with no separator, decrypted and parsed as XML. A missing file or malformed XML
                // throws here and leaves OnLoad.
                string caseLogin = CONST.CaseLogin;
                string[] readText = File.ReadAllLines(caseLogin);
                string encryptString = "";
                foreach (string s in readText)
                {
                    encryptString += s;
                }

                encryptString = EncryptionHelper.Decrypt(encryptString, Convert.ToInt32(588281).ToString());

                var x = XElement.Parse(encryptString);

                // Each Data element overwrites the button text, so the last one wins. With no Data
                // elements, the text keeps its designer value.
                foreach (XElement account in x.Elements("Data"))
                {
                    btnAccount.Text = account.Element("UserName").Value;
                }
            }
            Activate();
        }

        /// <summary>
        /// Toggles the window state. Restore is shown only while maximised and maxi only while not,
        /// so exactly one of the two is visible.
        /// </summary>
        private void title_DoubleClick(object sender, EventArgs e)
        {
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            restore.Visible = WindowState == FormWindowState.Maximized;
            maxi.Visible = !(WindowState == FormWindowState.Maximized);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Add a grip at the lower right corner of the client area:
            Rectangle rc = new Rectangle(ClientSize.Width - 16, ClientSize.Height - 16, 16, 16);
            ControlPaint.DrawSizeGrip(e.Graphics, BackColor, rc);
            // Paints a 32-pixel band across the top. This matches the area that WndProc treats as
            // caption.
            rc = new Rectangle(0, 0, ClientSize.Width, 32);
            e.Graphics.FillRectangle(Brushes.DodgerBlue, rc);
            // Border widths are 1 on the left, 0 on top, 1 on the right and 4 at the bottom, with
            // a teal bottom edge.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(0, 91, 172), 1, ButtonBorderStyle.Solid, Color.FromArgb(0, 91, 172), 0, ButtonBorderStyle.Solid, Color.FromArgb(0, 91, 172), 1, ButtonBorderStyle.Solid, Color.FromArgb(19, 147, 142), 4, ButtonBorderStyle.Solid);
            borderTitle.Width = Width;
        }
        
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x84)
            {
                // Trap WM_NCHITTEST
                Point pos = new Point((short)(m.LParam.ToInt64() & 0xffff), (short)((m.LParam.ToInt64() >> 16) & 0xffff));
                // The low and high words of LParam hold x and y. Casting each to short keeps
                // negative coordinates on monitors left of or above the primary one.
                pos = PointToClient(pos);
                if (pos.Y < 32)
                {
                    m.Result = (IntPtr)2; // HTCAPTION
                    return;
                }
                // The bottom-right 16x16 square matches the grip drawn in OnPaint, so the
                // borderless form can be resized from there.
                if (pos.X >= ClientSize.Width - 16 && pos.Y >= ClientSize.Height - 16)
                {
                    m.Result = (IntPtr)17; // HTBOTTOMRIGHT
                    return;
                }
            }
            base.WndProc(ref m);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Turn on CS_DROPSHADOW
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }
        /// <summary>
        /// Sắp xếp các control trên form theo thứ tự (TabIndex)
        /// </summary>
        /// <param name="container"></param>
        public static void SortFormControls(Control container)
        {
            // Only a Form gets a TabSchemeProvider, and only if none is attached yet. Nested
            // controls skip this step.
            if (container is Form)
            {

                if (!TabIndexProcess.Exists(container, typeof(SMcMaster.TabSchemeProvider)))
                {
                    SMcMaster.TabSchemeProvider provider = new SMcMaster.TabSchemeProvider();
                    provider.SetTabScheme(container, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
                }
            }
            foreach (Control ctrl in container.Controls)
            {
                // Lấy phương thức sắp xếp
                SMcMaster.TabOrderManager.TabScheme tabScheme = SMcMaster.TabOrderManager.TabScheme.AcrossFirst;

                // Tạo bộ sắp xếp
                SMcMaster.TabOrderManager ordManager = new SMcMaster.TabOrderManager(ctrl);

                // Sắp xếp ...
                ordManager.SetTabOrder(tabScheme);
                // Recurses into every container, so tab order is set at every nesting depth.
                if (ctrl.HasChildren) SortFormControls(ctrl);
            }
        }
        #region Windows Form Designer generated code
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
            components = new System.ComponentModel.Container();
            borderTitle = new Infragistics.Win.Misc.UltraPanel();
            titleComp = new UltraLabel();
            btnAccount = new UltraDropDownButton();
            popMenuAccount = new Infragistics.Win.Misc.UltraPopupControlContainer(components);
            palMenuAccount = new UltraPanel();
            btnChangeAcc = new UltraLabel();
            mini = new UltraButton();
            maxi = new UltraButton();
            restore = new UltraButton();
            close = new UltraButton();
            icon = new PictureBox();
            title = new UltraLabel();
            popup = new UltraPopupControlContainer(components);
            palPopup = new UltraPanel();
            palLoadingMain = new UltraPanel();
            picLoadingBox = new PictureBox();
            waitingText = new UltraLabel();
            borderTitle.ClientArea.SuspendLayout();
            borderTitle.SuspendLayout();
            palMenuAccount.ClientArea.SuspendLayout();
            palMenuAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)icon).BeginInit();
            palPopup.ClientArea.SuspendLayout();
            palPopup.SuspendLayout();
            palLoadingMain.ClientArea.SuspendLayout();
            palLoadingMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLoadingBox).BeginInit();
            SuspendLayout();
            // 
            // borderTitle
            // 
            borderTitle.Appearance.BackColor = Color.Black;
            borderTitle.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            borderTitle.ClientArea.Controls.Add(titleComp);
            borderTitle.ClientArea.Controls.Add(btnAccount);
            borderTitle.ClientArea.Controls.Add(mini);
            borderTitle.ClientArea.Controls.Add(maxi);
            borderTitle.ClientArea.Controls.Add(restore);
            borderTitle.ClientArea.Controls.Add(close);
            borderTitle.ClientArea.Controls.Add(icon);
            borderTitle.ClientArea.Controls.Add(title);
            borderTitle.Dock = DockStyle.Top;
            borderTitle.Location = new Point(0, 0);
            borderTitle.Name = "borderTitle";
            borderTitle.Size = new Size(671, 41);
            borderTitle.TabIndex = 0;
            borderTitle.UseAppStyling = false;
            borderTitle.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // titleComp
            // 
            titleComp.Appearance.BackColor = Color.Transparent;
            titleComp.Appearance.ForeColor = Color.White;
            titleComp.Appearance.TextHAlignAsString = "Left";
            titleComp.Appearance.TextVAlignAsString = "Middle";
            titleComp.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            titleComp.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            titleComp.Location = new Point(72, 0);
            titleComp.Name = "titleComp";
            titleComp.Size = new Size(312, 41);
            titleComp.TabIndex = 6;
            // 
            // btnAccount
            // 
            btnAccount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAccount.Appearance.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            btnAccount.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            btnAccount.Appearance.ForeColor = Color.FromArgb(95, 95, 95);
            btnAccount.Appearance.ImageHAlign = Infragistics.Win.HAlign.Right;
            btnAccount.Appearance.TextHAlignAsString = "Center";
            btnAccount.Appearance.TextVAlignAsString = "Middle";
            btnAccount.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            btnAccount.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAccount.HotTrackAppearance.ForeColor = Color.White;
            btnAccount.Location = new Point(463, 2);
            btnAccount.Name = "btnAccount";
            btnAccount.PopupItemKey = "palMenuAccount";
            btnAccount.PopupItemProvider = popMenuAccount;
            btnAccount.PressedAppearance.ForeColor = Color.White;
            btnAccount.RightAlignPopup = Infragistics.Win.DefaultableBoolean.True;
            btnAccount.Size = new Size(120, 26);
            btnAccount.Style = SplitButtonDisplayStyle.DropDownButtonOnly;
            btnAccount.TabIndex = 9;
            btnAccount.UseAppStyling = false;
            // 
            // popMenuAccount
            // 
            popMenuAccount.PopupControl = palMenuAccount;
            // 
            // palMenuAccount
            // 
            palMenuAccount.Appearance.BackColor = Color.FromArgb(25, 25, 25);
            palMenuAccount.Appearance.BorderColor = Color.FromArgb(93, 93, 94);
            palMenuAccount.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // 
            // palMenuAccount.ClientArea
            // 
            palMenuAccount.ClientArea.Controls.Add(btnChangeAcc);
            palMenuAccount.Location = new Point(551, 47);
            palMenuAccount.Name = "palMenuAccount";
            palMenuAccount.Size = new Size(120, 29);
            palMenuAccount.TabIndex = 2;
            palMenuAccount.UseAppStyling = false;
            palMenuAccount.Visible = false;
            // 
            // btnChangeAcc
            // 
            btnChangeAcc.Appearance.BackColor = Color.Transparent;
            btnChangeAcc.Appearance.ForeColor = Color.White;
            btnChangeAcc.Appearance.TextHAlignAsString = "Left";
            btnChangeAcc.Appearance.TextVAlignAsString = "Middle";
            btnChangeAcc.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            btnChangeAcc.HotTrackAppearance.BackColor = Color.FromArgb(93, 93, 94);
            btnChangeAcc.HotTrackAppearance.ForeColor = Color.White;
            btnChangeAcc.Location = new Point(3, 4);
            btnChangeAcc.Name = "btnChangeAcc";
            btnChangeAcc.Padding = new Size(10, 0);
            btnChangeAcc.Size = new Size(111, 22);
            btnChangeAcc.TabIndex = 0;
            btnChangeAcc.Text = "Chuyển tài khoản";
            btnChangeAcc.UseAppStyling = false;
            btnChangeAcc.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            btnChangeAcc.Click += btnChangeAcc_Click;
            // 
            // mini
            // 
            mini.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mini.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            mini.Appearance.ImageBackground = Resources.mini_off;
            mini.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            mini.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            mini.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            mini.Cursor = Cursors.Hand;
            mini.HotTrackAppearance.BackColor = Color.FromArgb(54, 101, 179);
            mini.Location = new Point(587, 2);
            mini.Name = "mini";
            mini.PressedAppearance.BackColor = Color.FromArgb(61, 96, 153);
            mini.Size = new Size(26, 26);
            mini.TabIndex = 4;
            mini.UseAppStyling = false;
            mini.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            mini.Click += mini_Click;
            // 
            // maxi
            // 
            maxi.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            maxi.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            maxi.Appearance.ImageBackground = Resources.max_off;
            maxi.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            maxi.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            maxi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            maxi.Cursor = Cursors.Hand;
            maxi.HotTrackAppearance.BackColor = Color.FromArgb(54, 101, 179);
            maxi.Location = new Point(615, 2);
            maxi.Name = "maxi";
            maxi.PressedAppearance.BackColor = Color.FromArgb(61, 96, 153);
            maxi.Size = new Size(26, 26);
            maxi.TabIndex = 3;
            maxi.UseAppStyling = false;
            maxi.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            maxi.Visible = false;
            maxi.Click += maxi_Click;
            // 
            // restore
            // 
            restore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            restore.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            restore.Appearance.ImageBackground = Resources.back_off;
            restore.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            restore.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            restore.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            restore.Cursor = Cursors.Hand;
            restore.HotTrackAppearance.BackColor = Color.FromArgb(54, 101, 179);
            restore.Location = new Point(617, 1);
            restore.Name = "restore";
            restore.PressedAppearance.BackColor = Color.FromArgb(61, 96, 153);
            restore.Size = new Size(26, 26);
            restore.TabIndex = 2;
            restore.UseAppStyling = false;
            restore.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            restore.Click += restore_Click;
            // 
            // close
            // 
            close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            close.Appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            close.Appearance.ImageBackground = Resources.close_off;
            close.Appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            close.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            close.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            close.Cursor = Cursors.Hand;
            close.HotTrackAppearance.BackColor = Color.FromArgb(224, 67, 67);
            close.Location = new Point(643, 2);
            close.Name = "close";
            close.PressedAppearance.BackColor = Color.FromArgb(153, 61, 61);
            close.Size = new Size(26, 26);
            close.TabIndex = 0;
            close.UseAppStyling = false;
            close.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            close.Click += close_Click;
            // 
            // icon
            // 
            icon.BackgroundImageLayout = ImageLayout.Stretch;
            icon.ErrorImage = null;
            icon.InitialImage = null;
            icon.Location = new Point(1, 1);
            icon.Name = "icon";
            icon.Padding = new Padding(1);
            icon.Size = new Size(65, 41);
            icon.SizeMode = PictureBoxSizeMode.CenterImage;
            icon.TabIndex = 1;
            icon.TabStop = false;
            icon.Click += icon_Click;
            // 
            // title
            // 
            title.Appearance.BackColor = Color.Transparent;
            title.Appearance.ForeColor = Color.White;
            title.Appearance.TextHAlignAsString = "Center";
            title.Appearance.TextVAlignAsString = "Middle";
            title.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            title.Cursor = Cursors.SizeAll;
            title.Dock = DockStyle.Fill;
            title.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            title.Location = new Point(0, 0);
            title.Name = "title";
            title.Size = new Size(671, 41);
            title.TabIndex = 5;
            title.UseAppStyling = false;
            // 
            // popup
            // 
            popup.PopupControl = palPopup;
            popup.Opening += popup_Opening;
            // 
            // palPopup
            // 
            palPopup.Appearance.BackColor = Color.FromArgb(19, 147, 142);
            palPopup.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // 
            // palPopup.ClientArea
            // 
            palPopup.ClientArea.Controls.Add(palLoadingMain);
            palPopup.Location = new Point(56, 104);
            palPopup.Name = "palPopup";
            palPopup.Size = new Size(328, 189);
            palPopup.TabIndex = 1;
            palPopup.UseAppStyling = false;
            palPopup.Visible = false;
            palPopup.Paint += palPopup_Paint;
            // 
            // palLoadingMain
            // 
            palLoadingMain.Appearance.BackColor = Color.FromArgb(19, 147, 142);
            palLoadingMain.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            // 
            // palLoadingMain.ClientArea
            // 
            palLoadingMain.ClientArea.Controls.Add(picLoadingBox);
            palLoadingMain.ClientArea.Controls.Add(waitingText);
            palLoadingMain.Location = new Point(22, 3);
            palLoadingMain.Name = "palLoadingMain";
            palLoadingMain.Size = new Size(282, 155);
            palLoadingMain.TabIndex = 4;
            palLoadingMain.UseAppStyling = false;
            // 
            // picLoadingBox
            // 
            picLoadingBox.BackColor = Color.FromArgb(19, 147, 142);
            picLoadingBox.Dock = DockStyle.Fill;
            picLoadingBox.Image = Resources.loadingBackground;
            picLoadingBox.Location = new Point(0, 0);
            picLoadingBox.Name = "picLoadingBox";
            picLoadingBox.Size = new Size(282, 113);
            picLoadingBox.SizeMode = PictureBoxSizeMode.CenterImage;
            picLoadingBox.TabIndex = 2;
            picLoadingBox.TabStop = false;
            // 
            // waitingText
            // 
            waitingText.Appearance.BackColor = Color.FromArgb(19, 147, 142);
            waitingText.Appearance.ForeColor = Color.White;
            waitingText.Appearance.TextHAlignAsString = "Center";
            waitingText.Appearance.TextVAlignAsString = "Middle";
            waitingText.Dock = DockStyle.Bottom;
            waitingText.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            waitingText.Location = new Point(0, 113);
            waitingText.Name = "waitingText";
            waitingText.Size = new Size(282, 42);
            waitingText.TabIndex = 3;
            waitingText.Text = "Xin chờ trong giây lát";
            // 
            // BaseForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(671, 427);
            Controls.Add(palMenuAccount);
            Controls.Add(palPopup);
            Controls.Add(borderTitle);
            FormBorderStyle = FormBorderStyle.None;
            Name = "BaseForm";
            WindowState = FormWindowState.Maximized;
            Resize += BaseForm_Resize;
            borderTitle.ClientArea.ResumeLayout(false);
            borderTitle.ResumeLayout(false);
            palMenuAccount.ClientArea.ResumeLayout(false);
            palMenuAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)icon).EndInit();
            palPopup.ClientArea.ResumeLayout(false);
            palPopup.ResumeLayout(false);
            palLoadingMain.ClientArea.ResumeLayout(false);
            palLoadingMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picLoadingBox).EndInit();
            ResumeLayout(false);

        }

        private PictureBox icon;
        private UltraButton restore;
        private UltraButton maxi;
        private UltraButton mini;
        private UltraLabel title;
        public UltraPopupControlContainer popup;
        public UltraPanel palPopup;
        private PictureBox picLoadingBox;
        private UltraPanel palLoadingMain;
        public UltraLabel waitingText;
        private UltraLabel titleComp;
        private UltraDropDownButton btnAccount;
        private UltraPopupControlContainer popMenuAccount;
        private UltraPanel palMenuAccount;
        private UltraLabel btnChangeAcc;
        private UltraPanel borderTitle;
        private UltraButton close;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Close raises the normal closing sequence. Relogin stays false here, unlike
        /// btnChangeAcc_Click.
        /// </summary>
        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void restore_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
            restore.Visible = false;
            maxi.Visible = true;
            // In the normal state a 3-pixel bottom padding is added. maxi_Click removes it again.
            Padding = new Padding(0, 0, 0, 3);
        }

        private void maxi_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            restore.Visible = true;
            maxi.Visible = false;
            Padding = new Padding(0);
        }

        private void mini_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void BaseForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Re-centres the loading panel on every paint. With palPopup 328x189 and palLoadingMain
        /// 282x155, the position is ((328-282)/2, (189-155)/2) = (23, 17), using integer division.
        /// </summary>
        private void palPopup_Paint(object sender, PaintEventArgs e)
        {
            palLoadingMain.Location = new Point((palPopup.Width - palLoadingMain.Width) / 2, (palPopup.Height - palLoadingMain.Height) / 2);
            palLoadingMain.Refresh();
        }

        /// <summary>
        /// Centres the panel before the popup appears, then calls Invalidate and Update so it
        /// repaints at once instead of on the next message loop pass.
        /// </summary>
        private void popup_Opening(object sender, CancelEventArgs e)
        {
            palLoadingMain.Location = new Point((palPopup.Width - palLoadingMain.Width) / 2, (palPopup.Height - palLoadingMain.Height) / 2);
            palLoadingMain.Invalidate();
            palLoadingMain.Update();
        }

        private void icon_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets both the static FrmCauHinh1.reLogin flag and this form's Relogin before closing.
        /// Code that opened the form can read either flag after it closes.
        /// </summary>
        protected void btnChangeAcc_Click(object sender, EventArgs e)
        {
            FrmCauHinh1.reLogin = true;
            Relogin = true;
            this.Close();
        }
        private void relogin(FrmCauHinh1 frmcauhinh1)
        {
        }
    }
}
