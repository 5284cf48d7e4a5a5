/*
 * Hosts one catalogue editor control above a bottom bar with save and close buttons, and routes
 * both keys and button clicks through one key handler. Each subclass creates its editor once and
 * passes it to the base both as the hosted control and, through its saveObj method, as the save
 * callback. The editor loads its own data when this control first loads.
 */
namespace vBHXH.Frm {
    using System;
    using System.Windows.Forms;
    using vBHXH.Base;
    using vBHXH.FrmUserControl;
    using vBHXH.Utils;

    /// <summary>
    /// Hosts a staff catalogue editor (religions, ethnic groups, marital statuses, positions) the way QLDM_TrinhDo hosts its
    /// DM_TrinhDo: the editor fills the control, F5 saves after asking, F11 and Insert add rows, Escape deletes
    /// after asking, F12 closes.
    /// </summary>
    public class QLDM_DanhMucNhanSu : UserControl {
        /// <summary>
        /// The editor that every handled key acts on; it is also the control that fills the space
        /// above the buttons.
        /// </summary>
        private readonly BaseGridNhanSu _usercontrol;
        /// <summary>
        /// Called only after the user confirms saving; a true result is the only case that shows
        /// the success message.
        /// </summary>
        private readonly Func<bool> _save;

        /// <summary>
        /// Protected, so only the subclasses below create it, each with an editor and that editor's
        /// own save method.
        /// </summary>
        protected QLDM_DanhMucNhanSu(BaseGridNhanSu usercontrol, Func<bool> save) {
            Name = GetType().Name;
            _usercontrol = usercontrol;
            _save = save;
            Dock = DockStyle.Fill;
            var btnGhi = new Button { Text = "Ghi (F5)", Width = 100 };
            var btnDong = new Button { Text = "Đóng (F12)", Width = 100 };
            var panelButton = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panelButton.Controls.AddRange(new Control[] { btnDong, btnGhi });
            _usercontrol.Dock = DockStyle.Fill;
            Controls.Add(_usercontrol);
            // The fill editor is added before the bottom panel, so the panel keeps its 36 pixels
            // and the editor takes the rest.
            Controls.Add(panelButton);
            // Clicks go through the same handler as F5 and F12, so they get the same confirmation
            // prompts.
            btnGhi.Click += (s, e) => ProcessCmdKey(Keys.F5);
            btnDong.Click += (s, e) => ProcessCmdKey(Keys.F12);
            Load += (s, e) => _usercontrol.LoadForm();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Keys the handler recognises stop here; all other keys go on to the base handler.
            return ProcessCmdKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns true for each of the five handled keys, even when the user answers No, so the
        /// key is not passed on. It returns false for other keys and after a caught exception.
        /// </summary>
        private bool ProcessCmdKey(Keys keyData) {
            try {
                switch (keyData) {
                    case Keys.F5:
                        // The && short-circuits, so saving runs only after Yes, and the success
                        // message shows only if saving returns true.
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) && _save())
                            MessageBox.Show(@"Ghi dữ liệu thành công!");
                        return true;
                    case Keys.F11:
                        _usercontrol.Keys_F11();
                        return true;
                    case Keys.Insert:
                        _usercontrol.Keys_Insert();
                        return true;
                    case Keys.Escape:
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            _usercontrol.Xoa();
                        return true;
                    case Keys.F12:
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            Dispose();
                        return true;
                }
            } catch (Exception ex) {
                FormatProcess.ShowException(ex, false, "");
            }
            return false;
        }
    }

    public class QLDM_TonGiao : QLDM_DanhMucNhanSu {
        public QLDM_TonGiao() : this(new DM_TonGiao()) { }
        /// <summary>
        /// The private constructor exists so that one editor instance is both the hosted control
        /// and the owner of the save method.
        /// </summary>
        private QLDM_TonGiao(DM_TonGiao uc) : base(uc, uc.saveObj) { }
    }

    public class QLDM_DanToc : QLDM_DanhMucNhanSu {
        public QLDM_DanToc() : this(new DM_DanToc()) { }
        private QLDM_DanToc(DM_DanToc uc) : base(uc, uc.saveObj) { }
    }

    public class QLDM_TinhTrangHonNhan : QLDM_DanhMucNhanSu {
        public QLDM_TinhTrangHonNhan() : this(new DM_TinhTrangHonNhan()) { }
        private QLDM_TinhTrangHonNhan(DM_TinhTrangHonNhan uc) : base(uc, uc.saveObj) { }
    }

    public class QLDM_ChucVu : QLDM_DanhMucNhanSu {
        public QLDM_ChucVu() : this(new DM_ChucVu()) { }
        private QLDM_ChucVu(DM_ChucVu uc) : base(uc, uc.saveObj) { }
    }
}
