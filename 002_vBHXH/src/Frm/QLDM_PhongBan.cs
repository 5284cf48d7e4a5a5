/*
 * Hosts a department tree control in the upper panel and drives adding, editing and deleting
 * departments through the bottom buttons and the F1, F2, F3 and F12 keys. The constructor builds
 * the layout and docks one new DM_PhongBan instance into panel_PB, and the Load handler then fills
 * it. After an add or edit dialog closes, or after a delete succeeds, the tree is cleared and then
 * refilled through Clear_TreePB and LoadForm so the view matches the stored data. Closing disposes
 * this instance itself.
 */
using System;
using System.Windows.Forms;

namespace vBHXH.Frm
{
    public class QLDM_PhongBan : vBHXH.Base.BaseGridNhanSu
    {
        /// <summary>
        /// The single hosted tree control, created in the constructor; every action reads its
        /// selected code from it and reloads it.
        /// </summary>
        private readonly vBHXH.FrmUserControl.DM_PhongBan _usercontrolPB;
        private string _idref;
        /// <summary>
        /// When true, the F3 key does nothing; the delete button path does not read this flag.
        /// </summary>
        private bool _checkkeys = false;
        private bool _ktra = false;
        private System.Drawing.Bitmap bmp;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SaveFileDialog sfdFileMau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnThemMoi;
        private Infragistics.Win.Misc.UltraButton btnSua;
        private System.Windows.Forms.Panel panel_PB;

        public QLDM_PhongBan()
        {
            try
            {
                InitializeComponent();
                _usercontrolPB = new FrmUserControl.DM_PhongBan();
                // Must follow InitializeComponent, because panel_PB only exists after the designer
                // code has run.
                showControl(panel_PB, _usercontrolPB);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Clears the panel first so it only ever holds the one docked child, then fills it.
        /// </summary>
        private void showControl(Panel panel, Control obj)
        {
            try
            {
                panel.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel.Controls.Add(obj);
                // Focus is found by looking up the child's Name in the panel's own control
                // collection.
                panel.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Invoke runs LoadPhongBanControl synchronously on the UI thread, and the tree loads as part of Load.
        /// </summary>
        private void QLDM_NhanSu_Load(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new Action(LoadPhongBanControl));
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption,MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    ClickF3();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption,MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    Exit_App();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }
        private void btnThemMoi_Click(object sender, EventArgs e)
        {
            // Passes the tree control's data and current selection to the dialog; this handler has
            // no try/catch, unlike the others.
            FrmThemMoiPhongBan form = new FrmThemMoiPhongBan(_usercontrolPB.GetUtPhongBan(), _usercontrolPB.Ma_Selected);
            form.ShowDialog();
            form.Dispose();
            // The dialog result is not checked, so the tree reloads even when the user cancels.
            _usercontrolPB.Clear_TreePB();
            _usercontrolPB.LoadForm();
        }
        private void btnSua_Click(object sender, EventArgs e)
        {
            try
            {
                string ma = _usercontrolPB.Ma_Selected;
                // With no selected code, the edit does nothing.
                if (vBHXH.Utils.ConvertProcess.IsNotNullOrEmpty(ma))
                {
                    // A root node selection is refused with a message and no dialog opens.
                    if (_usercontrolPB.CheckRoot())
                    {
                        MessageBox.Show("Không được sửa cơ cấu tổ chức");
                        return;
                    }
                        
                    FrmThemMoiPhongBan form = new FrmThemMoiPhongBan();
                    // Ma_Selected must be set before Load_FormUpdate so the dialog loads that
                    // record for update.
                    form.Ma_Selected = ma;
                    form.Load_FormUpdate();
                    form.Text = "Cập nhật phòng ban";
                    form.ShowDialog();
                    form.Dispose();
                    _usercontrolPB.Clear_TreePB();
                    _usercontrolPB.LoadForm();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Keys are seen here before the focused child gets them, and are always passed on to the
        /// base handler afterwards. F1 and F2 go through PerformClick, so they run the same
        /// handlers as the buttons.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        btnThemMoi.PerformClick();
                        break;
                    case Keys.F2:
                        btnSua.PerformClick();
                        break;
                    case Keys.F3:
                        if (_checkkeys) break;
                        // Unlike the delete button, F3 deletes without the yes/no confirmation.
                        ClickF3();
                        break;
                    case Keys.F12:
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption,MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            Exit_App();
                        }
                        break;
                } return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        /// <summary>
        /// Returns false without reloading when Xoa reports failure, and true after a successful
        /// delete and reload.
        /// </summary>
        public bool ClickF3()
        {
            bool xoa = true;
            if (_usercontrolPB.Xoa())
            {
                _usercontrolPB.Clear_TreePB();
                _usercontrolPB.LoadForm();
            }
            else return false;
            return xoa;
        }
        public void Exit_App()
        {
            // Disposes this instance; any parent that holds it must stop using it afterwards.
            this.Dispose();
        }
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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.sfdFileMau = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSua = new Infragistics.Win.Misc.UltraButton();
            this.btnThemMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.panel_PB = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSua);
            this.panel1.Controls.Add(this.btnThemMoi);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 293);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 40);
            this.panel1.TabIndex = 56;
            // 
            // btnSua
            // 
            this.btnSua.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Notepad;
            this.btnSua.Appearance = appearance6;
            this.btnSua.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnSua.Location = new System.Drawing.Point(294, 5);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(106, 28);
            this.btnSua.TabIndex = 28;
            this.btnSua.Text = "Sửa (F2)";
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnThemMoi
            // 
            this.btnThemMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Add1;
            this.btnThemMoi.Appearance = appearance5;
            this.btnThemMoi.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnThemMoi.Location = new System.Drawing.Point(180, 5);
            this.btnThemMoi.Name = "btnThemMoi";
            this.btnThemMoi.Size = new System.Drawing.Size(106, 28);
            this.btnThemMoi.TabIndex = 27;
            this.btnThemMoi.Text = "Thêm mới (F1)";
            this.btnThemMoi.Click += new System.EventHandler(this.btnThemMoi_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance7;
            this.btnXoa.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnXoa.Location = new System.Drawing.Point(408, 5);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(106, 28);
            this.btnXoa.TabIndex = 12;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance8;
            this.btnDong.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.btnDong.Location = new System.Drawing.Point(522, 5);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(106, 28);
            this.btnDong.TabIndex = 10;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // panel_PB
            // 
            this.panel_PB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PB.Location = new System.Drawing.Point(0, 0);
            this.panel_PB.Name = "panel_PB";
            this.panel_PB.Size = new System.Drawing.Size(633, 293);
            this.panel_PB.TabIndex = 57;
            // 
            // QLDM_PhongBan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_PB);
            this.Controls.Add(this.panel1);
            this.Name = "QLDM_PhongBan";
            this.Size = new System.Drawing.Size(633, 333);
            this.Load += new System.EventHandler(this.QLDM_NhanSu_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs through Invoke from the Load handler, so the tree fills before Load returns.
        /// </summary>
        private void LoadPhongBanControl()
        {
            _usercontrolPB.LoadForm();
        }
    }
}
