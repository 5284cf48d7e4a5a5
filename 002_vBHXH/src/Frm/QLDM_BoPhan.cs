/*
 * Hosts a DM_BoPhan user control inside a fill-docked panel and routes the footer buttons and
 * keyboard shortcuts to it. The constructor builds the layout, creates the embedded control and
 * places it. Load then asks the control to load its data. F5 or the save button asks for
 * confirmation and then calls ClickF5, which calls saveObj. Insert, F11 and a confirmed Escape are
 * passed on to the control, and F12 clicks the close button. Each event handler catches exceptions
 * and shows them through FormatProcess.ShowException.
 */
namespace vBHXH.Frm
{
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using vBHXH.Base;
    using vBHXH.FrmUserControl;
    using vBHXH.Properties;
    using vBHXH.Utils;

    public class QLDM_BoPhan : BaseGridNhanSu
    {

        /// <summary>
        /// The embedded editor that receives every save, delete, reset, insert and F11 request; if
        /// the constructor's try fails before it is assigned, it stays null and later calls throw
        /// into their handlers' catch blocks.
        /// </summary>
        private readonly DM_BoPhan _usercontrolBoPhan;
        private IContainer components = null;
        private string _idref;
        /// <summary>
        /// Gates F5, F11, Insert and Escape in ProcessCmdKey: while it is true those keys go
        /// straight to the base handler, while F12 is not gated.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra = false;
        private Bitmap bmp;
        private Infragistics.Win.Misc.UltraLabel lblF11;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private Infragistics.Win.Misc.UltraLabel lblInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_bophan;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;

        [DebuggerNonUserCode()]
        public QLDM_BoPhan()
        {
            try
            {
                // InitializeComponent has to run first so that panel_bophan exists before the user
                // control is added to it.
                InitializeComponent();
                _usercontrolBoPhan = new DM_BoPhan();
                ControlsProcess.AddControlToPanel(panel_bophan, _usercontrolBoPhan);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        [DebuggerNonUserCode()]
        private void QLDM_BoPhan_Load(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs the delegate synchronously on the thread that owns the handle; Load
                // already runs there, so LoadForm finishes before Load returns, and its exceptions
                // come back through Invoke into this catch.
                this.Invoke((Action)(() => _usercontrolBoPhan.LoadForm()));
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
                // A No answer leaves the data unsaved; the bool returned by ClickF5 is not used
                // here.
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
                // Closing from this button goes through FormatProcess.ApplicationExit with this
                // control, with no confirmation asked here.
                vBHXH.Utils.FormatProcess.ApplicationExit(this);
            }
            catch (Exception sEx)
            {
                vBHXH.Utils.FormatProcess.ShowException(sEx);
            }
        }

        [DebuggerNonUserCode()]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Apart from F12, a key is still passed to base.ProcessCmdKey after it is handled
                // here, and the base result decides whether the message goes on.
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
                        // F12 goes through btnDong_Click so that both paths close the same way,
                        // and returning true marks the key as consumed.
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
                // Even after an exception the key is offered to the base, so normal key processing
                // is not lost.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Returns saveObj's result and shows the success box only when it is true; on false this
        /// method itself shows nothing.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool ClickF5()
        {

            // Moving focus to the save button makes the embedded control lose focus, so its leave
            // and validation events run before saveObj is called.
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
            if (_usercontrolBoPhan.saveObj())
            {
                MessageBox.Show("Lưu dữ liệu thành công !");
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// Returns exactly what Xoa returns, with no confirmation asked here.
        /// </summary>
        [DebuggerNonUserCode()]
        public bool ClickF3()
        {
            if (!_usercontrolBoPhan.Xoa())
            {
                return false;
            }

            return true;
        }

        [DebuggerNonUserCode()]
        public void ClickEsc()
        {
            // After the "enter again" confirmation, Escape drops the edits not yet saved and
            // reloads the list.
            _usercontrolBoPhan.resetAttr();
        }

        [DebuggerNonUserCode()]
        public void ClickInsert()
        {
            _usercontrolBoPhan.Keys_Insert();

        }
        [DebuggerNonUserCode()]
        public void ClickF11()
        {
            _usercontrolBoPhan.Keys_F11();
        }
        [DebuggerNonUserCode()]
        public void Exit_App()
        {
            // Disposes this control itself, which runs the Dispose(bool) override with disposing
            // set to true.
            base.Dispose();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, because during finalization the
            // managed objects it holds may already be gone.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is applied from the last added control backwards, so panel1 takes the bottom 64
        /// pixels first and panel_bophan fills the rest: 455 − 64 = 391 pixels high, 519 wide.
        /// </summary>
        [DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.lblF11 = new Infragistics.Win.Misc.UltraLabel();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.lblInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.panel_bophan = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 391);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 64);
            this.panel1.TabIndex = 58;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance1;
            this.btnGhi.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new System.Drawing.Point(288, 17);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(106, 28);
            this.btnGhi.TabIndex = 19;
            this.btnGhi.Text = "F5 - Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance2;
            this.btnDong.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new System.Drawing.Point(402, 17);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(112, 28);
            this.btnDong.TabIndex = 18;
            this.btnDong.Text = "F12 - Đ&ng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // panel_bophan
            // 
            this.panel_bophan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bophan.Location = new System.Drawing.Point(0, 0);
            this.panel_bophan.Name = "panel_bophan";
            this.panel_bophan.Size = new System.Drawing.Size(519, 391);
            this.panel_bophan.TabIndex = 59;
            // 
            // QLDM_BoPhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_bophan);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_BoPhan";
            this.Size = new System.Drawing.Size(519, 455);
            this.Load += new System.EventHandler(this.QLDM_BoPhan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
