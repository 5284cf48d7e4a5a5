/*
 * Hosts a DM_QuocTich editor in panel_QG, above a bottom bar with save and close buttons, and adds
 * keyboard shortcuts. The constructor builds the designer layout and then docks the editor into
 * the panel. Load calls the editor's LoadDetail directly. Save (button or F5) asks for a Yes
 * before delegating, Insert and F11 go straight to the editor, and F12 presses the close button.
 * Escape has no case here and goes to base handling untouched.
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
    public class QLDM_QuocGia : UserControl
    {
        /// <summary>
        /// Built once in the constructor. Loading, saving, inserting and F11 all delegate to it.
        /// </summary>
        private readonly FrmUser.DM_QuocTich _usercontrolQG;
        string _idref;
        /// <summary>
        /// When true, F5, F11 and Insert skip their actions and fall through to base handling; F12
        /// is unaffected.
        /// </summary>
        bool _checkkeys;
        bool _ktra;
        System.Drawing.Bitmap bmp;

        private System.ComponentModel.IContainer components;
        private UltraLabel lblF11;
        private UltraLabel lblInsert;
        private SaveFileDialog sfdFileMau;
        private Panel panel1;
        private Panel panel_QG;
        private UltraButton btnGhi;
        private UltraButton btnDong;

        #region Khoi tao, Load
        public QLDM_QuocGia()
        {
            components = null;
            try
            {
                
                // Creates panel_QG, which showControl needs, so it must come first.
                InitializeComponent();
                _usercontrolQG = new FrmUser.DM_QuocTich();
                showControl(panel_QG, _usercontrolQG);
            }
            catch (Exception exc)
            {
                exc.ShowException(false);   
            }
        }

        /// <summary>
        /// Clears the panel, docks obj to fill it, and focuses it by looking it up under obj.Name.
        /// Errors go to ShowException instead of being thrown.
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

        private void QLDM_QuocGia_Load(object sender, EventArgs e)
        {

            try
            {
                // Called on the Load event without Invoke. An exception is caught here, so the
                // control still appears.
                _usercontrolQG.LoadDetail();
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
                // The save runs only on Yes. ClickF5's result is not checked.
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
        /// Only F12 returns true and consumes the key. The other handled keys, and any key not
        /// listed, continue to base.ProcessCmdKey.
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
                        // Routing F12 through the button gives it the same exit confirmation as a
                        // click.
                        btnDong.PerformClick();

                        return true;
                    case Keys.Insert:
                        if (_checkkeys)
                            break;
                        ClickInsert();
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
        /// Focuses the save button, then returns the result of saveObj. A success message appears
        /// only when that result is true.
        /// </summary>
        public bool ClickF5()
        {
            btnGhi.Focus();
            Assembly a = Assembly.GetExecutingAssembly();
            Stream stream = a.GetManifestResourceStream(MainResource.txtImageError);
            Image img = null;
            if (stream != null) { img = new Bitmap(stream); img.Dispose(); stream.Dispose(); }

            bool uc = true;


            if (_usercontrolQG.saveObj())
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
            // True unless the editor's Xoa reports false; no confirmation is asked.
            bool result = true;
            if (_usercontrolQG.Xoa()==false)
                return false;

            return result;

        }
       
        public void ClickInsert()
        {
            _usercontrolQG.Keys_Insert();

        }
        public void ClickF11()
        {
            _usercontrolQG.Keys_F11();

        }
        #endregion
        
        #region Khuon form Tab
        public void Exit_App()
        {
            // Disposing also disposes the child controls, including the hosted editor.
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
        /// panel1 is added last, so it is docked first and takes the bottom 64 pixels. panel_QG
        /// fills what remains: 431 - 64 = 367, as the sizes below show.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblF11 = new UltraLabel();
            this.lblInsert = new UltraLabel();
            this.sfdFileMau = new SaveFileDialog();
            this.panel1 = new Panel();
            this.panel_QG = new Panel();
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
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 367);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(443, 64);
            this.panel1.TabIndex = 66;
            // 
            // panel_QG
            // 
            this.panel_QG.Dock = DockStyle.Fill;
            this.panel_QG.Location = new Point(0, 0);
            this.panel_QG.Name = "panel_QG";
            this.panel_QG.Size = new Size(443, 367);
            this.panel_QG.TabIndex = 67;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new Point(212, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(106, 28);
            this.btnGhi.TabIndex = 31;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = Resources.Error;
            this.btnDong.Appearance = appearance2;
            this.btnDong.Font = new Font("Times New Roman", 9.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new Point(326, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(112, 28);
            this.btnDong.TabIndex = 30;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // QLDM_QuocGia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_QG);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_QuocGia";
            this.Size = new Size(443, 431);
            this.Load += new EventHandler(this.QLDM_QuocGia_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
