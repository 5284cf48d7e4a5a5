/*
 * Hosts a DM_NgoaiNgu editor that fills the upper panel, and passes the bottom bar's buttons and
 * the shortcut keys on to it. The constructor builds the layout and docks the editor, and Load
 * then asks the editor to load its data. Saving (button or F5), exiting (button or F12) and Escape
 * each ask a Yes/No question first, while F11 and Insert go straight to the editor. The editor
 * does all saving, deleting and resetting; this control only shows dialogs and reports a
 * successful save.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using log4net;
using NHibernate.Util;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using DataTable = System.Data.DataTable;


namespace vBHXH.Frm
{
    public partial class QLDM_NgoaiNgu : UserControl
    {
        /// <summary>
        /// The one editor instance, created in the constructor and used by every action method
        /// below.
        /// </summary>
        private readonly DM_NgoaiNgu _usercontrolNN;
        private string _idref;
        private bool _checkkeys;
        private bool _ktra;
        private Bitmap bmp;

        public QLDM_NgoaiNgu()
        {
            try
            {
                InitializeComponent();
                // The editor must exist before showControl docks it and before Load calls LoadForm
                // on it.
                _usercontrolNN = new DM_NgoaiNgu();
                showControl(panel_NN, _usercontrolNN);

            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }

        }

        private void showControl(Panel panel, Control obj)
        {
            try
            {
                // Clearing first leaves the panel holding only the new control, so calling this
                // again swaps the content rather than stacking it.
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);

                // Focus looks the control up by its Name, so it depends on the editor having a
                // Name that is unique within the panel.
                panel.Controls[obj.Name].Focus();


            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        private void QLDM_NgoaiNgu_Load(object sender, EventArgs e)
        {
            try
            {
                // Load already runs on the UI thread, so Invoke runs LoadForm synchronously before
                // the handler returns.
                Invoke(new Action(() =>
                {
                    _usercontrolNN.LoadForm();

                }));



            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Saving only happens after the user answers Yes to the confirmation.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ClickF5();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Exit_App();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Shortcuts are caught here, so they work while focus is inside the hosted editor.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {

                    case Keys.F5:
                        // While _checkkeys is true, F5, F11, Insert and Escape do nothing here,
                        // but F12 still works.
                        if (_checkkeys)
                            break;

                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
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
                        // Goes through the button so that F12 shares the exit confirmation, and
                        // returning true marks the key as handled.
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

                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ClickEsc();

                        }
                        break;
                }

                // The other keys, including those just handled, still reach normal key processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public bool ClickF5()
        {
            btnGhi.Focus();

            Assembly assem = Assembly.GetExecutingAssembly();
            System.IO.Stream stream = assem.GetManifestResourceStream(MainResource.txtImageError);


            Bitmap bmp = null;

            if (stream != null)
            {
                using (stream)
                {
                    bmp = new Bitmap(stream);
                    bmp.Dispose();
                }
            }


            bool check = true;
            // The success message appears only when saveObj returns true; on false no message is
            // shown here and the method returns false.
            if (_usercontrolNN.saveObj())
            {
                MessageBox.Show(@"Thay đổi, cập nhật thông tin thành công !");
                return true;
            }
            return false;
        }

        public bool ClickF3()
        {
            var check = true;

            // Returns false when Xoa reports failure and true otherwise.
            if (_usercontrolNN.Xoa() == false)
            {
                {

                    return false;
                }
            }


            return check;
        }

        /// <summary>
        /// Escape drops the edits not yet saved and reloads the list, after the confirmation asked
        /// in ProcessCmdKey.
        /// </summary>
        public void ClickEsc()
        {
            _usercontrolNN.resetAttr();
        }

        public void ClickInsert()
        {
            // Adding a new record is done entirely by the editor's Keys_Insert.
            _usercontrolNN.Keys_Insert();
        }

        public void ClickF11()
        {
            _usercontrolNN.Keys_F11();
        }

        public void Exit_App()
        {
            // Disposing the control removes it from its parent, which closes this screen.
            Dispose();
        }

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only if it was set, then lets the base
            // class dispose the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
