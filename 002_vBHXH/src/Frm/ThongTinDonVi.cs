/*
 * Hosts two child editors, one for general information and one for the managing office, in tabs
 * above a bar of Edit, Save, Cancel and Close buttons, and switches them between view mode and
 * edit mode. Edit (F2 or button) goes through CommandF2. Save (F5 or button) asks for
 * confirmation, then calls CommandF5, which validates and saves the general editor and then the
 * managing-office editor. Cancel (Esc or button) goes through CommandESC. The private _checkkeys
 * flag decides which shortcut keys act, while the static ThongTinChung.isEdit decides which
 * buttons the tab-change handlers enable.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    [Obfuscation(Feature = "renaming", Exclude = false)]
    public partial class ThongTinDonVi : UserControl
    {
        /// <summary>
        /// General-information editor hosted in panel_Thongtinchung; its Validate and btnLuu_Click
        /// results drive every save.
        /// </summary>
        private ThongTinChung usercontrol_Thongtinchung;
        /// <summary>
        /// Managing-office editor; it is saved only after the general editor returns 1, and it is
        /// reset by CommandESC.
        /// </summary>
        private ThongTinCoQuanQL usercontrol_Thongtincoquanquanly;

        private static int TaiKhoanId = 3;
        /// <summary>
        /// True while editing. F5 and Esc act only when it is true, and F2 only when it is false.
        /// setEnbale stores the inverse of its argument, setEnbale1 stores its argument as is, and
        /// setDisable stores false.
        /// </summary>
        private bool _checkkeys = false;

        /// <summary>
        /// Error icon read from an embedded resource. It stays null if the resource stream is not
        /// found, and failed validation then sets a null image on the tab.
        /// </summary>
        private readonly Bitmap _bmp;
        #region Khởi tạo
        public ThongTinDonVi()
        {
            try
            {
                InitializeComponent();
                Assembly myassembly = Assembly.GetExecutingAssembly();
                Stream myStream = myassembly.GetManifestResourceStream(MainResource.txtImageError);
                if (myStream != null) _bmp = new Bitmap(myStream);
                usercontrol_Thongtinchung = new ThongTinChung();
                // Each child editor is created in code and placed inside its designer panel rather
                // than declared in the designer.
                ControlsProcess.AddControlToPanel(panel_Thongtinchung, usercontrol_Thongtinchung);
                usercontrol_Thongtincoquanquanly = new ThongTinCoQuanQL();
                usercontrol_Thongtincoquanquanly.Font = new Font("Times New Roman", 10f);
                ControlsProcess.AddControlToPanel(panel_ThongTinCoQuanQuanLy, usercontrol_Thongtincoquanquanly);
                // The control starts in view mode.
                usercontrol_Thongtinchung.EnabledText(false);
                usercontrol_Thongtinchung.EnabledText2(true);
                ultraTabControl1.ActiveTab = ultraTabControl1.Tabs[0];
                // Save is disabled again here, whatever the tab-change handlers set when the first
                // tab was activated.
                btnLuu.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so the control is still created even if
                // setup stops partway.
                ex.ShowException();
            }
        }

        #region Command case
        [Obfuscation(Exclude = false, Feature = "-rename")]
        public void setEnbale(bool b)
        {
            try
            {
                // setEnbale(true) gives view mode: Edit on, Save and Cancel off, _checkkeys false,
                // managing-office editor disabled. setEnbale(false) gives the reverse.
                _checkkeys = !b;
                BtnSua.Enabled = b;
                btnLuu.Enabled = !b;
                btnBoQua.Enabled = !b;
                usercontrol_Thongtinchung.EnabledText2(!b);
                usercontrol_Thongtincoquanquanly.Enabled = !b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        public void setEnbale1(bool b)
        {
            try
            {
                // The polarity is the opposite of setEnbale: passing true here turns edit mode on
                // for the key handling.
                _checkkeys = b;
                usercontrol_Thongtinchung.EnabledText3(!b);
                usercontrol_Thongtincoquanquanly.Enabled = !b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        public void setDisable()
        {
            try
            {
                // The fixed false gives view mode with the same button states as setEnbale(true),
                // but it calls EnabledText instead of EnabledText2.
                const bool b = false;
                _checkkeys = b;
                BtnSua.Enabled = !b;
                btnLuu.Enabled = b;
                btnBoQua.Enabled = b;
                usercontrol_Thongtinchung.EnabledText(b);
                usercontrol_Thongtincoquanquanly.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData includes modifier keys, so Shift+F2, for example, matches none of these
                // cases.
                switch (keyData)
                {
                    case Keys.F2:
                        if (_checkkeys) break;
                        CommandF2();
                        break;
                    case Keys.F5:
                        if (!_checkkeys) break;
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat,
                            MainResource.textCaption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question))
                        {
                            // Result codes: 1 means saved, 2 and 4 pick specific error messages,
                            // and anything else, including 0 from failed validation, falls to the
                            // last branch.
                            int res = CommandF5();
                            if (res == 1)
                            {
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                       MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                                // Success returns to view mode, so F2 acts again and F5 and Esc
                                // stop acting.
                                setDisable();
                                usercontrol_Thongtinchung.EnabledText2(true);
                            }
                            else if (res == 2)
                            {
                                ZMessageNotify.OkError(MainResource.msgKiemTraThongTin, AlertResource.Error_Title);
                            }
                            else if (res == 4)
                            {
                                ZMessageNotify.OkError(MainResource.msgDVKhongduocNhoHon3,AlertResource.Error_Title);
                            }
                            else
                            {
                                MessageBox.Show(MainResource.msgKiemTraThongTin, MainResource.textCaption);
                            }
                        }
                        break;
                    case Keys.Escape:
                        if (!_checkkeys) break;
                        CommandESC();
                        break;
                    case Keys.F12:
                        // F12 returns true, which consumes the key; the other handled keys still
                        // fall through to the base class.
                        btnDong.PerformClick();
                        return true;

                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                // Even after an error, the key is still passed to the base handler.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion
        #region Event button
        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void btnThoat_Click(object sender, EventArgs e)
        {
            vBHXH.Utils.FormatProcess.ApplicationExit(this);
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void BtnSua_Click(object sender, EventArgs e)
        {
            try
            {
                CommandF2();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                // This path is not gated by _checkkeys; the button's Enabled state guards it
                // instead. Unlike the F5 path, result 5 gets its own warning here.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                {
                    int res = CommandF5();
                    if (res == 1)
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Asterisk);
                        // Back to view mode: _checkkeys goes false, so F2 edits again, as after F5.
                        setEnbale(true);
                        usercontrol_Thongtinchung.EnabledText2(true);
                    }
                    else if (res == 2)
                    {
                        ZMessageNotify.OkError(MainResource.msgKiemTraThongTin, AlertResource.Error_Title);
                    }
                    else if (res == 4)
                    {
                        ZMessageNotify.OkError(MainResource.msgDVKhongduocNhoHon3, AlertResource.Error_Title);
                    }
                    else if (res == 5)
                    {
                        ZMessageNotify.OkWarning(MainResource.msgSuaDVC, MainResource.stbinhluunv);
                    }
                    else
                        MessageBox.Show(MainResource.msgCapNhatKhongThanhCong, MainResource.textCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void btnBoQua_Click(object sender, EventArgs e)
        {
            try
            {
                CommandESC();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        #region CommandCase
        [Obfuscation(Exclude = false, Feature = "-rename")]
        public void CommandF2()
        {
            try
            {
                // setEnbale1(true) sets _checkkeys and disables the managing-office editor. The
                // buttons are then set for edit mode directly.
                setEnbale1(true);
                btnLuu.Enabled = true;
                btnBoQua.Enabled = true;
                BtnSua.Enabled = false;
                usercontrol_Thongtinchung.EnabledText3(false);
                // Static flag read by both tab-change handlers to choose between Save and Edit on
                // the first tab.
                ThongTinChung.isEdit = true;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        public int CommandF5()
        {
            int result;
            // There is no try/catch here; exceptions reach the handler of the caller, either
            // ProcessCmdKey or btnLuu_Click.
            if (!usercontrol_Thongtinchung.Validate())
            {
                // Failed validation marks the general tab with the error icon and returns 0, so no
                // save is attempted.
                thongtinchung_TabPage.Tab.Appearance.Image = _bmp;
                result = 0;
            }
            else
            {
                thongtinchung_TabPage.Tab.Appearance.Image = null;
                result = usercontrol_Thongtinchung.btnLuu_Click();
                // The managing-office tab is saved with the general information.
                if (result == 1) usercontrol_Thongtincoquanquanly.btnLuu_Click();
                // Cleared after any save attempt that passed validation, whatever the result.
                // _checkkeys changes only when the caller acts on result 1.
                ThongTinChung.isEdit = false;
            }
            return result;
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        public void CommandESC()
        {
            // setDisable restores the view-mode buttons first. Then the error icons are cleared
            // and the managing-office editor runs its own cancel.
            setDisable();
            thongtinchung_TabPage.Tab.Appearance.Image = null;
            thongtincoquan_TabPage.Tab.Appearance.Image = null;
            usercontrol_Thongtincoquanquanly.btnBoqua_click();
            ThongTinChung.isEdit = false;
        }
        #endregion

        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // Nothing changes while the general editor is disabled.
                if (!usercontrol_Thongtinchung.Enabled) return;
                btnBoQua.Enabled = false;
                btnLuu.Enabled = false;
                BtnSua.Enabled = false;
                // Tab indices: 0 is general information, 1 is the hidden labour-office tab, and 2
                // is the managing office. For example, with isEdit true, tab 0 enables Cancel and
                // Save, while tab 2 enables Cancel and Edit.
                switch (e.Tab.Index)
                {
                    case 0:
                        btnBoQua.Enabled = true;
                        btnLuu.Enabled = ThongTinChung.isEdit;
                        BtnSua.Enabled = !ThongTinChung.isEdit;
                        break;
                    case 2:
                        btnBoQua.Enabled = true;
                        BtnSua.Enabled = true;
                        break;
                    // Index 1 leaves all three buttons disabled.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        [Obfuscation(Exclude = false, Feature = "-rename")]
        private void ultraTabControl1_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            try
            {
                // Same rules as SelectedTabChanged, so both tab events leave the buttons in the
                // same state.
                if (!usercontrol_Thongtinchung.Enabled) return;
                btnBoQua.Enabled = false;
                btnLuu.Enabled = false;
                BtnSua.Enabled = false;
                switch (e.Tab.Index)
                {
                    case 0:
                        btnBoQua.Enabled = true;
                        btnLuu.Enabled = ThongTinChung.isEdit;
                        BtnSua.Enabled = !ThongTinChung.isEdit;
                        break;
                    case 2:
                        btnBoQua.Enabled = true;
                        BtnSua.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
    }
}
