/*
 * Hosts a DM_ChucDanh user control in a fill-docked panel and connects the footer buttons and
 * shortcut keys to it. The constructor lays out the form and then uses showControl to replace the
 * panel's contents with the new control and focus it. Load asks the control to load. Saving
 * through F5 or the button is confirmed and then goes to saveObj. Insert, F11 and a confirmed
 * Escape are forwarded to the control. Closing is confirmed and then disposes this control through
 * Exit_App. Exceptions in the handlers are caught and shown with FormatProcess.ShowException.
 */
namespace vBHXH.Frm
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using vBHXH.Base;
    using vBHXH.FrmUserControl;
    using vBHXH.Properties;
    using vBHXH.Utils;
    public class QLDM_ChucDanh : BaseGridNhanSu
    {
        /// <summary>
        /// Created once in the constructor and used by every action method; if construction fails
        /// before it is assigned, later calls throw into the callers' catch blocks.
        /// </summary>
        private readonly DM_ChucDanh _usercontrolChucDanh;
        private IContainer components = null;
        private string _idref;
        /// <summary>
        /// While true, F5, F11, Insert and Escape are not acted on in ProcessCmdKey, while F12
        /// still closes.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra = false;
        private Bitmap bmp;
        private Infragistics.Win.Misc.UltraLabel lblF11;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private Infragistics.Win.Misc.UltraLabel lblInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_ChucDanh;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;

        [DebuggerNonUserCode()]
        public QLDM_ChucDanh()
        {
            try
            {
                // The designer layout has to exist before showControl can put the user control
                // into panel_ChucDanh.
                InitializeComponent();
                _usercontrolChucDanh = new DM_ChucDanh();
                // showControl catches its own exceptions, so a failure while placing the control
                // is reported there and not in this catch.
                showControl(panel_ChucDanh, _usercontrolChucDanh);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// hiển thị usercontrol
        /// </summary>
        [DebuggerNonUserCode()]
        private void showControl(Panel panel, Control obj)
        {
            try
            {
                // Clearing first means the panel holds only this control after the add, even if it
                // is called again.
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                // The control is found again by its Name; if that Name matches nothing, the
                // indexer returns null, Focus throws, and the catch below shows the error.
                panel.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        [DebuggerNonUserCode()]
        private void QLDM_ChucDanh_Load(object sender, EventArgs e)
        {
            try
            {
                // Load already runs on the UI thread, so Invoke executes LoadForm synchronously
                // and passes any exception back into this catch.
                this.Invoke((Action)(() => _usercontrolChucDanh.LoadForm()));
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        [DebuggerNonUserCode()]
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // If the user answers No, nothing is saved, and the result of ClickF5 is not
                // checked here.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ClickF5();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        [DebuggerNonUserCode()]
        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the save path, closing asks its own question (msgthoat) before Exit_App
                // disposes the control.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Exit_App();

                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        [DebuggerNonUserCode()]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Handled keys other than F12 still fall through to base.ProcessCmdKey, and the
                // base result decides whether the message continues.
                switch (keyData)
                {
                    case Keys.F5:
                        if (!_checkkeys)
                        {
                            if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                ClickF5();
                            }
                        }
                        break;
                    case Keys.F11:
                        if (!_checkkeys)
                        {
                            ClickF11();
                        }
                        break;
                    case Keys.F12:
                        // PerformClick reuses btnDong_Click, so F12 also shows the exit
                        // confirmation; returning true stops further processing of the key.
                        btnDong.PerformClick();
                        return true;
                    case Keys.Insert:
                        if (!_checkkeys)
                        {
                            ClickInsert();
                        }
                        break;
                    case Keys.Escape:
                        if (!_checkkeys)
                        {
                            if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai,
                          MainResource.textCaption, MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question))
                            {
                                ClickEsc();
                            }

                        }
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
                // The key is still handed to the base after an error, so default key handling
                // continues.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Reports only success: it returns saveObj's result and shows the success message box only
        /// when that result is true.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool ClickF5()
        {

            // Taking focus away from the embedded control lets its leave and validation events run
            // before saveObj reads the data.
            btnGhi.Focus();
            Assembly assem = Assembly.GetExecutingAssembly();
            var manifestResourceStream = assem.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap titleBmp = null;
            if (manifestResourceStream != null)
                titleBmp = new Bitmap(manifestResourceStream);
            if (titleBmp != null)
                titleBmp.Dispose();
            if (manifestResourceStream != null)
                manifestResourceStream.Dispose();
            if (_usercontrolChucDanh.saveObj())
            {
                MessageBox.Show("Lưu dữ liệu thành công !");
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// Passes Xoa's result straight back, so false means the control did not delete.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool ClickF3()
        {
            if (!_usercontrolChucDanh.Xoa())
            {
                return false;
            }

            return true;
        }

        [DebuggerNonUserCode()]
        public void ClickEsc()
        {
            // Once the user confirms, Escape drops the edits not yet saved and reloads the list.
            _usercontrolChucDanh.resetAttr();
        }

        [DebuggerNonUserCode()]
        public void ClickInsert()
        {
            _usercontrolChucDanh.Keys_Insert();

        }
        [DebuggerNonUserCode()]
        public void ClickF11()
        {
            _usercontrolChucDanh.Keys_F11();
        }
        [DebuggerNonUserCode()]
        public void Exit_App()
        {
            // base.Dispose() disposes this control, which ends up in the Dispose(bool) override
            // below with disposing true.
            base.Dispose();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only during an explicit dispose, not from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is added last, so it docks first: it takes 64 pixels at the bottom, leaving
        /// panel_ChucDanh 450 × (429 − 64) = 450 × 365.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lblF11 = new Infragistics.Win.Misc.UltraLabel();
            this.lblInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel_ChucDanh = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(450, 64);
            this.panel1.TabIndex = 58;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new System.Drawing.Point(227, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(106, 28);
            this.btnGhi.TabIndex = 21;
            this.btnGhi.Text = "F5 - Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance2;
            this.btnDong.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(333, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(112, 28);
            this.btnDong.TabIndex = 20;
            this.btnDong.Text = "F12 - Đ&ng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lblF11
            // 
            this.lblF11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new System.Drawing.Point(4, 32);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new System.Drawing.Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = "F11: Chứng từ khác";
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new System.Drawing.Point(4, 8);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new System.Drawing.Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = "Insert : Tạo mới chứng từ";
            // 
            // panel_ChucDanh
            // 
            this.panel_ChucDanh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ChucDanh.Location = new System.Drawing.Point(0, 0);
            this.panel_ChucDanh.Name = "panel_ChucDanh";
            this.panel_ChucDanh.Size = new System.Drawing.Size(450, 365);
            this.panel_ChucDanh.TabIndex = 59;
            // 
            // QLDM_ChucDanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_ChucDanh);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_ChucDanh";
            this.Size = new System.Drawing.Size(450, 429);
            this.Load += new System.EventHandler(this.QLDM_ChucDanh_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
