/*
 * Hosts a DM_TrinhDo editor above a bottom toolbar and routes the save, close, insert, F11 and
 * escape actions to it. The constructor builds the layout, then docks the editor into panel_TD,
 * and the Load event makes the editor run its LoadForm. ProcessCmdKey turns keys into actions,
 * skipping F5, F11, Insert and Escape while _checkkeys is true, while F12 always clicks the close
 * button. Saving and closing each ask for a Yes/No confirmation first.
 */
namespace vBHXH.Frm {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using vBHXH.FrmUserControl;
    using vBHXH.Properties;
    using vBHXH.Utils;

    public class QLDM_TrinhDo : UserControl {
        private readonly DM_TrinhDo _usercontrolTD;
        private string _idref;
        private bool _checkkeys;
        private bool _ktra;
        private Bitmap bmp;
        private IContainer components;
        private UltraLabel lblF11;
        private Panel panel1;
        private UltraLabel lblInsert;
        private SaveFileDialog sfdFileMau;
        private Panel panel_TD;
        private UltraButton btnGhi;
        private UltraButton btnDong;

        public QLDM_TrinhDo() {
            components = null;
            try {
                InitializeComponent();
                _usercontrolTD = new DM_TrinhDo();
                showControl(panel_TD, _usercontrolTD);
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void showControl(Panel panel, Control obj) {
            try {
                // The panel is cleared first so the editor ends up as its only child.
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                // Focus is found by looking the child up by its Name; any failure here is caught
                // and shown instead of escaping the constructor.
                panel.Controls[obj.Name].Focus();
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void QLDM_TrinhDo_Load(object sender, EventArgs e) {
            try {
                // Load runs on the UI thread, so Invoke calls LoadForm synchronously before this
                // handler returns.
                this.Invoke(new System.Action(() => _usercontrolTD.LoadForm()));
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnGhi_Click(object sender, EventArgs e) {
            try {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    ClickF5();
                }
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnDong_Click(object sender, EventArgs e) {
            try {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    Exit_App();
                }
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Only F12 returns true to mark the key as handled; every other key, including ones acted
        /// on here, still goes on to the base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            try {
                switch (keyData) {
                    case Keys.F5:
                        if (_checkkeys) {
                            break;
                        }
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            ClickF5();
                        }
                        break;
                    case Keys.F11:
                        if (_checkkeys) {
                            break;
                        }
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.Insert:
                        if (_checkkeys) {
                            break;
                        }
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) {
                            break;
                        }
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                            ClickEsc();
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
                // After an exception is shown, the key still gets the base processing so input is
                // not swallowed.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public bool ClickF5() {
            btnGhi.Focus();
            Assembly assemblyHinhHoa = Assembly.GetExecutingAssembly();
            Stream stmIconHinhHoa = assemblyHinhHoa.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap iconHinhHoa = null;
            if (stmIconHinhHoa != null) {
                iconHinhHoa = new Bitmap(stmIconHinhHoa);
                iconHinhHoa.Dispose();
                stmIconHinhHoa.Dispose();
            }
            // The result is true only when saveObj reports success, and only then is the success
            // message shown; on false nothing is reported here.
            if (_usercontrolTD.saveObj()) {
                MessageBox.Show(@"Ghi dữ liệu thành công!");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whatever Xoa returns: false when Xoa fails, otherwise true. No key in
        /// ProcessCmdKey calls this method.
        /// </summary>
        public bool ClickF3() {
            bool uc = true;
            if (_usercontrolTD.Xoa()) {
            } else
                return false;
            return uc;
        }

        /// <summary>
        /// Escape resets by dropping the edits not yet saved and reloading the list, after the
        /// confirmation in ProcessCmdKey.
        /// </summary>
        public void ClickEsc() {
            _usercontrolTD.resetAttr();
        }

        public void ClickInsert() {
            _usercontrolTD.Keys_Insert();
        }

        public void ClickF11() {
            _usercontrolTD.Keys_F11();
        }

        /// <summary>
        /// Closing disposes this control itself; in WinForms, disposing a control also removes it
        /// from its parent's Controls.
        /// </summary>
        public void Exit_App() {
            Dispose();
        }

        protected override void Dispose(bool disposing) {
            // components stays null because InitializeComponent never assigns it, so normally only
            // the base disposal runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel_TD is added before panel1, and WinForms docks in reverse add order. So the
        /// 64-pixel bottom toolbar takes its strip first and panel_TD fills the remaining 430×351
        /// area.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearanceGhi = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDong = new Infragistics.Win.Appearance();
            this.lblF11 = new UltraLabel();
            this.panel1 = new Panel();
            this.lblInsert = new UltraLabel();
            this.sfdFileMau = new SaveFileDialog();
            this.panel_TD = new Panel();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblF11
            // 
            this.lblF11.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblF11.AutoSize = true;
            this.lblF11.Font = new Font(@"Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblF11.Location = new Point(4, 32);
            this.lblF11.Name = @"lblF11";
            this.lblF11.Size = new Size(122, 19);
            this.lblF11.TabIndex = 17;
            this.lblF11.Text = @"F5: Chấp nhận ghi";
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
            this.panel1.Location = new Point(0, 351);
            this.panel1.Name = @"panel1";
            this.panel1.Size = new Size(430, 64);
            this.panel1.TabIndex = 63;
            // 
            // lblInsert
            // 
            this.lblInsert.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblInsert.AutoSize = true;
            this.lblInsert.Font = new Font(@"Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInsert.Location = new Point(4, 8);
            this.lblInsert.Name = @"lblInsert";
            this.lblInsert.Size = new Size(144, 19);
            this.lblInsert.TabIndex = 16;
            this.lblInsert.Text = @"Insert: Thêm mới";
            // 
            // panel_TD
            // 
            this.panel_TD.Dock = DockStyle.Fill;
            this.panel_TD.Location = new Point(0, 0);
            this.panel_TD.Name = @"panel_TD";
            this.panel_TD.Size = new Size(430, 351);
            this.panel_TD.TabIndex = 64;
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearanceGhi.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearanceGhi;
            this.btnGhi.Font = new Font(@"Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnGhi.Location = new Point(199, 17);
            this.btnGhi.Name = @"btnGhi";
            this.btnGhi.Size = new Size(106, 28);
            this.btnGhi.TabIndex = 37;
            this.btnGhi.Text = @"Ghi (F5)";
            this.btnGhi.Click += btnGhi_Click;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearanceDong.Image = Resources.Error;
            this.btnDong.Appearance = appearanceDong;
            this.btnDong.Font = new Font(@"Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnDong.Location = new Point(313, 17);
            this.btnDong.Name = @"btnDong";
            this.btnDong.Size = new Size(112, 28);
            this.btnDong.TabIndex = 36;
            this.btnDong.Text = @"Đóng (F12)";
            this.btnDong.Click += btnDong_Click;
            // 
            // QLDM_TrinhDo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_TD);
            this.Controls.Add(this.panel1);
            this.Name = @"QLDM_TrinhDo";
            this.Size = new Size(430, 415);
            this.Load += QLDM_TrinhDo_Load;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            }
    }
}
