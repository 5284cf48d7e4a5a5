/*
 * Hosts a DM_PhuongAn editor in panel_PA, above a bottom bar with save and close buttons, and adds
 * keyboard shortcuts. The constructor builds the designer layout and then docks the editor into
 * panel_PA. Load asks the editor to load its data. Save (button or F5) and Escape ask for a Yes
 * first, then hand the work to the editor; Insert and F11 go straight to it, and F12 presses the
 * close button. Each handler catches exceptions and hands them to ShowException instead of letting
 * them propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Properties;
using Infragistics.Win.Misc;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;

using FrmUser = vBHXH.FrmUserControl;
using vBHXH.Utils;
namespace vBHXH.Frm
{
    public class QLDM_PhuongAn : UserControl
    {
        /// <summary>
        /// Created once in the constructor and used by every action method, which delegate all data
        /// work to it.
        /// </summary>
        private readonly FrmUser.DM_PhuongAn _usercontrolPA;
        string _idref;
        /// <summary>
        /// When true, F5, F11, Insert and Escape skip their actions and fall through to base key
        /// handling; F12 is not affected.
        /// </summary>
        bool _checkkeys;
        bool _ktra;
        System.Drawing.Bitmap bmp;

        private System.ComponentModel.IContainer components;
        private UltraLabel lblF11;
        private Panel panel1;
        private UltraLabel lblInsert;
        private SaveFileDialog sfdFileMau;
        private Panel panel_PA;
        private UltraButton btnGhi;
        private UltraButton btnDong;

        #region Khoi tao, Load
        public QLDM_PhuongAn()
        {
            components = null;
            try
            {
                
                // Must run first, because panel_PA does not exist until the designer code creates
                // it.
                InitializeComponent();
                _usercontrolPA = new FrmUser.DM_PhuongAn();
                showControl(panel_PA, _usercontrolPA);
            }
            catch (Exception exc)
            {
                exc.ShowException(false);   
            }
        }

        /// <summary>
        /// Replaces whatever the panel holds with obj, sized to fill it. Focus goes to the child
        /// found in panel.Controls under obj.Name, so it depends on that Name matching. An
        /// exception at any step goes to ShowException and is not thrown further.
        /// </summary>
        private void showControl(Panel panel, Control obj)
        {
            try
            {
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                panel.Controls[obj.Name].Focus();
            }
            catch (Exception exc)
            { exc.ShowException(false);}   
        }
       
        #endregion
        #region Form

        private void QLDM_PhuongAn_Load(object sender, EventArgs e)
        {

            try
            {
                // Load is raised on the control's own thread, so Invoke runs LoadForm
                // synchronously before the handler returns, and an exception from it reaches the
                // catch below.
                this.Invoke(new Action(() =>
                {
                    _usercontrolPA.LoadForm();
                }));
            }
            catch (Exception exc)
            {
                exc.ShowException(false);   
            }
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {

            try
            {
                // The save runs only on Yes. ClickF5's true or false result is not checked here.
                if (MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ClickF5();
                }
            }
            catch (Exception exc)
            {
                exc.ShowException(false);   
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Exit_App();
                }
            }
            catch (Exception exc)
            {
                exc.ShowException(false);   
            }

        }

        #endregion  
        #region Keys Down

        /// <summary>
        /// Runs before the focused child sees the key. Only F12 returns true and so consumes the
        /// key. F5, F11, Insert and Escape still pass to base.ProcessCmdKey after their action, and
        /// keys not listed go there directly.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5:
                        if (_checkkeys)
                            break;
                        if (MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ClickF5();
                        }
                        break;
                    case Keys.F11:
                        if (_checkkeys)
                            break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        // Going through the button gives F12 the same exit prompt as a click.
                        btnDong.PerformClick();

                        return true;
                    case Keys.Insert:
                        if (_checkkeys)
                            break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys)
                            break;


                        // After the reset prompt, Escape runs ClickEsc, which drops the edits not
                        // yet saved and reloads the list.
                        if (MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            ClickEsc();
                        }
                        break;
                }
                

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception exc)
            {
                exc.ShowException(false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Moves focus to the save button before the editor's saveObj runs. Returns true and shows
        /// a success message only when saveObj reports true; otherwise it returns false and shows
        /// no message here.
        /// </summary>
        public bool ClickF5()
        {
            btnGhi.Focus();
            Assembly a = Assembly.GetExecutingAssembly();
            Stream stream = a.GetManifestResourceStream(MainResource.txtImageError);
            Image img = null;
            if (stream != null) { img = new Bitmap(stream); img.Dispose(); stream.Dispose(); }

            bool uc = true;


            if (_usercontrolPA.saveObj())
            {
                MessageBox.Show("Lưu thông tin thành công");
                return true;
            }
            else
            {
                return false;
            }

        }
        //Xoá
        public bool ClickF3()
        {
            // Returns false when the editor's Xoa reports false and true otherwise; no
            // confirmation is asked here.
            bool result = true;
            if (_usercontrolPA.Xoa()==false)
                return false;

            return result;

        }

        public void ClickEsc()
        {
            _usercontrolPA.resetAttr();
        }
        public void ClickInsert()
        {
            _usercontrolPA.Keys_Insert();

        }
        public void ClickF11()
        {
            _usercontrolPA.Keys_F11();

        }
        #endregion
        
        #region Khuon form Tab
        public void Exit_App()
        {
            // Disposing this control also disposes its child controls, the hosted editor among
            // them.
            Dispose();
        }
        #endregion      

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out in reverse order of addition. panel1, added last, takes the 64-pixel
        /// bottom strip first, and panel_PA fills the rest: 405 - 64 = 341, matching the sizes set
        /// below. Both buttons are anchored bottom-right so they stay at the right edge on resize.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblF11 = new UltraLabel();
            this.panel1 = new Panel();
            this.lblInsert = new UltraLabel();
            this.sfdFileMau = new SaveFileDialog();
            this.panel_PA = new Panel();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblF11
            // 
            this.lblF11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new Point(4, 32);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = "F11";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 341);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(472, 64);
            this.panel1.TabIndex = 63;
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new Point(4, 8);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = "Insert";
            // 
            // panel_PA
            // 
            this.panel_PA.Dock = DockStyle.Fill;
            this.panel_PA.Location = new Point(0, 0);
            this.panel_PA.Name = "panel_PA";
            this.panel_PA.Size = new Size(472, 341);
            this.panel_PA.TabIndex = 64;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new Point(241, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(106, 28);
            this.btnGhi.TabIndex = 29;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = Resources.Error;
            this.btnDong.Appearance = appearance2;
            this.btnDong.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new Point(355, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(112, 28);
            this.btnDong.TabIndex = 28;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // QLDM_PhuongAn
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_PA);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_PhuongAn";
            this.Size = new Size(472, 405);
            this.Load += new EventHandler(this.QLDM_PhuongAn_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
