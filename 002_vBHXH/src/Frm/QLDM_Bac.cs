/*
 * Hosts a DM_Bac control filling the upper panel and drives it from the bottom buttons and
 * function keys. Ghi and F5 ask for confirmation, then save through the hosted control and report
 * success. Nhập lại and Escape clear its fields, while Insert and F11 pass straight through to it.
 * Đóng and F12 ask for confirmation and dispose this control. Errors are shown through
 * FormatProcess.ShowException rather than thrown.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using vBHXH.FrmUserControl;

namespace vBHXH.Frm
{
    public partial class QLDM_Bac : UserControl
    {
        /// <summary>
        /// Created once in the constructor; every key and button action calls into this instance.
        /// </summary>
        readonly DM_Bac _usercontrolBac;
        private string _idref;
        /// <summary>
        /// When true, F5, F11, Insert and Escape do nothing here and go straight to the base
        /// handler; F12 still works.
        /// </summary>
        private bool _checkkeys;

        public QLDM_Bac()
        {
            try
            {
                this.InitializeComponent();

                _usercontrolBac = new DM_Bac();
                showControl(panel_Bac, _usercontrolBac);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Replaces whatever the panel held with obj, docked to fill it, so the panel holds one
        /// child at a time.
        /// </summary>
        private void showControl(Panel panel, Control obj)
        {
            try
            {
                panel.Controls.Clear();

                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                // Finds the added control again by its Name to give it focus.
                panel.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private bool _ktra = false;
        private void QLDM_Bac_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs the hosted control's LoadForm synchronously on this control's thread once
                // this control loads.
                this.Invoke(new Action(_usercontrolBac.LoadForm));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        Bitmap bmp;
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving only goes ahead when the user answers Yes; No leaves the data untouched.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)) //Bạn có muốn thay đổi không?
                {
                    ClickF5();
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a Yes answer disposes this control.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question))
                {
                    Exit_App();
                }

            }
            catch (Exception ex)
            {
	            FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Maps function keys to the same actions as the buttons, so the keys work wherever focus
        /// is inside this control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F5: { if (_checkkeys) break; 
                            if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question)) //Bạn có muốn thay đổi không?
                            {
                                ClickF5();
                            }
                            break; }
                    case Keys.F11: { if (_checkkeys) break; ClickF11(); break; }
                    // Returning true marks F12 as handled, so it does not also reach the base
                    // handler.
                    case Keys.F12: { btnDong.PerformClick(); return true; }
                    case Keys.Insert: { if (_checkkeys) break; ClickInsert(); break; }
                    case Keys.Escape:
                        {
                            if (_checkkeys) break; if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            //"Bạn có muốn nhập mới không?"
                            {
                                cancelButton.PerformClick();
                            }
                            break;
                        }
                }
                // Handled keys other than F12 are still passed to the base handler after their
                // action runs.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
	            FormatProcess.ShowException(ex, false, "");
	            // After an error the key still gets default processing.
	            return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public bool ClickF5()
        {
            // Focus leaves the hosted control's editors before its data is saved.
            btnGhi.Focus();

            Assembly asm = Assembly.GetExecutingAssembly();
            System.IO.Stream rs = asm.GetManifestResourceStream(MainResource.txtImageError);

            Bitmap bmpError = null;

            if (rs != null)
            {
                bmpError = new Bitmap(rs);
                bmpError.Dispose();
                rs.Dispose();
            }

            // The result of saveObj is returned as is; the success message shows only when it is
            // true.
            if (_usercontrolBac.saveObj())
            {
                MessageBox.Show(MainResource.msgCapnhatthanhcong);
                
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Returns whatever the hosted control's Xoa reports.
        /// </summary>
        public bool ClickF3()
        {
            if (_usercontrolBac.Xoa())
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Runs the same action as ClickF3; the Escape key does not call this and instead clicks
        /// the Nhập lại button.
        /// </summary>
        public void ClickEsc()
        {
            ClickF3();
        }
        public void ClickInsert()
        {
            _usercontrolBac.Keys_Insert();
        }
        public void ClickF11()
        {
            _usercontrolBac.Keys_F11();
        }
        /// <summary>
        /// Disposing the control removes it from its parent, which closes this screen.
        /// </summary>
        public void Exit_App()
        {
            Dispose();
        }

        /// <summary>
        /// Clears the hosted control's fields without asking; the Escape key asks first.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            _usercontrolBac.resetAttr();
        }
    }
}
