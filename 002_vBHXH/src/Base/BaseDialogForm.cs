/*
 * Provides a borderless dialog form that builds its own title bar, with an icon, a centred title
 * and a close button. It paints a coloured frame and sets the tab order of every nested control.
 * All of this happens in OnLoad, and only when the form is top-level, meaning it has no Parent.
 * InitializeComponent must run before the title and icon are filled, because it creates those
 * controls.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using SMcMaster;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.Base
{
    public partial class BaseDialogForm : Form
    {
        /// <summary>
        /// Keeps the title bar from being built twice if OnLoad runs again.
        /// </summary>
        private bool isFirstLoad;
        private PictureBox icon;
        private UltraButton restore;
        private UltraButton maxi;
        private UltraButton mini;
        private UltraLabel title;
        private UltraPanel borderTitle;
        private UltraButton close;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDialogForm()
        {
            isFirstLoad = true;
            components = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The frame is 1 pixel on the left, top and right and 5 pixels at the bottom, matching
            // the Padding(1, 0, 1, 5) set in InitializeComponent.
            if (Parent == null)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(19, 147, 142), 1, ButtonBorderStyle.Solid, Color.FromArgb(19, 147, 142), 1, ButtonBorderStyle.Solid, Color.FromArgb(19, 147, 142), 1, ButtonBorderStyle.Solid, Color.FromArgb(19, 147, 142), 5, ButtonBorderStyle.Solid);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            // A form hosted inside another control skips all of this custom chrome and runs only
            // base.OnLoad.
            if (Parent == null)
            {
                if (isFirstLoad)
                {
                    InitializeComponent();
                    isFirstLoad = false;
                }
                FormBorderStyle = FormBorderStyle.None;
                FormatProcess.MoveObj(icon, this);
                FormatProcess.MoveObj(title, this);
                Icon = Properties.Resources.favicon;
                ConfigControl(this, this);
                SortFormControls(this);
                // These two lines depend on InitializeComponent having created title and icon. The
                // icon image comes from the Icon assigned just above.
                title.Text = Text;
                icon.Image = Icon.ToBitmap();
                Application.DoEvents();
                BringToFront();
                Focus();
            }
            base.OnLoad(e);
        }

        protected override CreateParams CreateParams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { CreateParams cp = base.CreateParams; cp.ClassStyle |= 0x00020000; return cp; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SortFormControls(Control container)
        {
            if (container is Form)
            {
                // Add the TabSchemeProvider to the form if it doesn't
                // already have one (inherited forms already have one).
                if (!TabIndexProcess.Exists(container, typeof(TabSchemeProvider)))
                {
                    TabSchemeProvider provider = new TabSchemeProvider();
                    provider.SetTabScheme(container, TabOrderManager.TabScheme.AcrossFirst);
                }
            }

            // Set the taborder of each control of the form.
            foreach (Control c in container.Controls)
            {

                TabOrderManager.TabScheme scheme = TabOrderManager.TabScheme.AcrossFirst;
                TabOrderManager tabManager = new TabOrderManager(c);
                tabManager.SetTabOrder(scheme);
                // Go recursive if this control has children. This control might
                // have controls on it such as Panels, GroupBoxes, etc.
                if (c.HasChildren) SortFormControls(c);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 26-pixel title bar docked to the top. The close button is anchored to the top
        /// right, the icon sits at the left, and the title label fills the rest and shows a move
        /// cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialogForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.borderTitle = new Infragistics.Win.Misc.UltraPanel();
            this.close = new Infragistics.Win.Misc.UltraButton();
            this.icon = new System.Windows.Forms.PictureBox();
            this.title = new Infragistics.Win.Misc.UltraLabel();
            this.borderTitle.ClientArea.SuspendLayout();
            this.borderTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon)).BeginInit();
            this.SuspendLayout();
            appearance.BackColor = System.Drawing.Color.Black;
            appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.borderTitle.Appearance = appearance;
            this.borderTitle.ClientArea.Controls.Add(this.close);
            this.borderTitle.ClientArea.Controls.Add(this.icon);
            this.borderTitle.ClientArea.Controls.Add(this.title);
            borderTitle.Dock = DockStyle.Top;
            this.borderTitle.Location = new System.Drawing.Point(1, 0);
            this.borderTitle.Name = "borderTitle";
            this.borderTitle.Size = new System.Drawing.Size(282, 26);
            this.borderTitle.TabIndex = 0;
            this.borderTitle.UseAppStyling = false;
            this.borderTitle.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top)));
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.close.Appearance = appearance1;
            this.close.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.close.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.BackColor = System.Drawing.Color.FromArgb(224, 67, 67);
            this.close.HotTrackAppearance = appearance2;
            this.close.Location = new System.Drawing.Point(256, 0);
            this.close.Name = "close";
            appearance3.BackColor = System.Drawing.Color.FromArgb(153, 61, 61);
            this.close.PressedAppearance = appearance3;
            this.close.Size = new System.Drawing.Size(26, 26);
            this.close.TabIndex = 0;
            this.close.UseAppStyling = false;
            this.close.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.close.Click += new System.EventHandler(this.close_Click);
            this.icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.icon.ErrorImage = null;
            this.icon.InitialImage = null;
            this.icon.Location = new System.Drawing.Point(1, 1);
            this.icon.Name = "icon";
            this.icon.Padding = new System.Windows.Forms.Padding(1);
            this.icon.Size = new System.Drawing.Size(23, 23);
            this.icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.icon.TabIndex = 1;
            this.icon.TabStop = false;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.title.Appearance = appearance4;
            this.title.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(282, 26);
            this.title.TabIndex = 5;
            this.title.UseAppStyling = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.borderTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseForm";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.Resize += new System.EventHandler(this.BaseForm_Resize);
            this.borderTitle.ClientArea.ResumeLayout(false);
            this.borderTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon)).EndInit();
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BaseForm_Resize(object sender, EventArgs e)
        {
           
        }
    }
}
