/*
 * Hosts a two-tab screen for one declaration period: a list of document types on the first tab and
 * a grid editor on the second. Ticking or unticking a row in the list shows or hides the matching
 * tab and loads or clears its data. UserControlList maps tab keys to the editors. The same keys
 * index uTab.Tabs, so every registered key must name an existing tab. Saving first checks the
 * company's active-employee count against its package, then validates the list and every visible
 * tab, and only then saves each tab and finally the list. Function keys are routed through
 * ProcessCmdKey, and _checkkeys can switch most of them off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;
using vBHXH.FrmNhanSu;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using sdenum;

namespace vBHXH.Frm
{
    /// <summary>
    /// A BaseDanhsach-derived screen that owns the list control and the detail editor and
    /// coordinates tab visibility, validation and saving between them.
    /// </summary>
    public class _166_OD_TS_DS : BaseDanhsach
    {
        /// <summary>
        /// The list control on the first tab; it raises TabHasData and CheckHoSo when a row's check
        /// cell changes, and its LstDanhMucHs drives LoadTabByCheckState.
        /// </summary>
        private readonly FrmUserControl._166_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// The detail editor, also registered in UserControlList, so it takes part in IsSave,
        /// ResetSave, validation and saving like any other keyed tab.
        /// </summary>
        private readonly vBHXH.FrmUserControl.QD_166_2019.M01_HSB_166 _usercontrol_M01HSB_166;
        /// <summary>
        /// Replaced by Kykekhai.ID as a string in LoadKyKeKhai; children receive it as IdRef, and
        /// F7 parses it back to an int.
        /// </summary>
        private string _idref = SkLightCrypter.Generate(1, 195852);
        public delegate void CustomHandler(object sender);
        public event CustomHandler ShowDialog;
        /// <summary>
        /// While true, ProcessCmdKey ignores every shortcut except F12; HideButton sets it, and
        /// LoadKyKeKhai resets it to false.
        /// </summary>
        private bool _checkkeys = false;
        /// <summary>
        /// Lock object guarding _totalThreadCount, which the loader threads in LoadData increment
        /// concurrently.
        /// </summary>
        private Object _lockTotal;
        /// <summary>
        /// Number of loader threads created by the latest SetDataFormChildTest; the thread whose
        /// increment reaches this value re-enables the form.
        /// </summary>
        private int _totalThread = 0;
        private int _totalThreadCount = 0;
        public kykekhai Kykekhai { get; set; }
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// Keyed by tab key; the list tab has no key and no entry, so loops over tabs skip empty
        /// keys before indexing this dictionary, which would otherwise throw KeyNotFoundException.
        /// </summary>
        private Dictionary<string, FunctionControlHasGrid> UserControlList =
            new Dictionary<string, FunctionControlHasGrid>();

        /// <summary>
        /// Used only by ClickF5 to count the company's active employees; it stays null if the
        /// constructor fails before this line.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DanhSach;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_M01HSB_166;
        private System.Windows.Forms.Panel panel_M01HSB_166;
        private System.Windows.Forms.LinkLabel lbdmhc;
        private Infragistics.Win.Misc.UltraButton btnExportExcel;

        /// <summary>
        /// Exceptions are shown and swallowed, so a failure here leaves a partly built object
        /// rather than aborting construction.
        /// </summary>
        public _166_OD_TS_DS(kykekhai kykekhai)
        {
            _lockTotal = new object();
            try
            {
                InitializeComponent();
                Kykekhai = kykekhai;
                _usercontrolDs = new FrmUserControl._166_DanhSachHoSo();
                // Controls can only be placed once InitializeComponent has created the panels,
                // which is why it runs first.
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");
                _usercontrolDs.TabHasData += TabHasData;
                _usercontrolDs.CheckHoSo += CheckHoSo;
                _usercontrol_M01HSB_166 = new FrmUserControl.QD_166_2019.M01_HSB_166();
                _usercontrol_M01HSB_166._event += _usercontrol_event;
                _usercontrol_M01HSB_166.opendt += _usercontrol_M01HSB_166_opendt;
                _usercontrol_M01HSB_166.cleardt += _usercontrol_M01HSB_166_cleardt;
                ControlsProcess.AddControlToPanel(panel_M01HSB_166, _usercontrol_M01HSB_166, "", "");
                CaseClass.SetImageAlphaDisplayIcon(uTab);

                
                // Lookups elsewhere index uTab.Tabs with this key, so it has to match the key
                // given to the editor's tab in InitializeComponent.
                UserControlList.Add(SkLightCrypter.Generate(14, 1422246), _usercontrol_M01HSB_166);
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                //BỎ SỰ KIỆN PHÍM TẮT VÀ ALT TRỎ THẲNG VÀO EVENT CUSTOM
                List<KeyActionMappingBase> lst = new List<KeyActionMappingBase>();
                // Ctrl+Tab and Ctrl+Alt+Tab mappings are gathered first and removed in a second
                // loop, because removing items while enumerating the collection would change it
                // mid-enumeration.
                foreach (KeyActionMappingBase m in uTab.KeyActionMappings)
                {
                    if (m.KeyCode == Keys.Tab)
                    {
                        if (m.SpecialKeysRequired == SpecialKeys.Ctrl || m.SpecialKeysRequired == (SpecialKeys.Ctrl | SpecialKeys.Alt))
                        {
                            lst.Add(m);
                        }
                    }
                }

                foreach (KeyActionMappingBase m in lst)
                    uTab.KeyActionMappings.Remove(m);

                _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Handler for the detail editor's key event; it forwards the key name to
        /// CallFunctionByKey.
        /// </summary>
        private void _usercontrol_event(string key)
        {
            CallFunctionByKey(key);
        }

        /// <summary>
        /// Maps key names raised by the editor: "F12" runs ClickF3, "F11" loads data, "F10" copies
        /// data, and any other name does nothing. There is no catch here, so exceptions from
        /// ClickF3's callees are handled there, and only IOException is handled in F8.
        /// </summary>
        private void CallFunctionByKey(string key)
        {
            switch (key)
            {
                case "F12":
                    ClickF3();
                    break;
                case "F11":
                    F8_NapDuLieu();
                    break;
                case "F10":
                    F7_SaoChepDuLieu();
                    break;
            }
            ;
        }


        /// <summary>
        /// True only when every registered editor reports issaved; with no entries, All returns
        /// true.
        /// </summary>
        public bool IsSave()
        {
            return UserControlList.All(c => c.Value.issaved);
        }

        public string GetMaThuTuc()
        {
            return Kykekhai.MaThuTuc;
        }

        /// <summary>
        /// Marks every editor as saved so that a later close does not prompt again.
        /// </summary>
        public void ResetSave()
        {
            foreach (KeyValuePair<string, FunctionControlHasGrid> item in UserControlList)
            {
                item.Value.issaved = true;
            }
        }

        /// <summary>
        /// Type 0 shows the insert, delete-row and lookup links and disables export. Type 2 also
        /// shows the template link and enables export. Any other type, such as 1 from the list tab,
        /// changes only btnLamMoi. For example, hiden_button(true, 1) enables btnLamMoi and leaves
        /// the labels hidden as the tab-change handler set them.
        /// </summary>
        private void hiden_button(bool TabActive, int type = 0)
        {
            btnLamMoi.Enabled = TabActive;
            if (type == 0)
            {
                lbInsert.Visible = TabActive;
                lbXoadong.Visible = TabActive;
                lbdmhc.Visible = TabActive;
                btnExportExcel.Enabled = false;
            }
            else if (type == 2)
            {
                lbInsert.Visible = TabActive;
                lbXoadong.Visible = TabActive;
                lbfilemau.Visible = TabActive;
                lbdmhc.Visible = TabActive;
                btnExportExcel.Enabled = true;

            }
        }

        /// <summary>
        /// Only the first period in the list is used; an empty list changes nothing but still shows
        /// and closes the loading form.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                ZThreadLoadingFrm.ShowForm(SkLightCrypter.Generate(24, 952252));
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    foreach (UltraTab tab in uTab.Tabs)
                    {
                        // Tabs with a key are hidden until their rows are ticked again; the
                        // keyless list tab stays visible.
                        if (ConvertProcess.IsNotNullOrEmpty(tab.Key))
                        {
                            tab.Visible = false;
                        }

                        tab.Appearance.Image = null;
                    }

                    uTab.Enabled = true;
                    _idref = Kykekhai.ID.ToString();
                    _usercontrolDs.Dot = Kykekhai.Dot.ToString();
                    _usercontrolDs.Thang = Kykekhai.Thang.ToString();
                    _usercontrolDs.Nam = Kykekhai.Nam.ToString();
                    _usercontrolDs.IdRef = Kykekhai.ID.ToString();
                    // Each editor receives the new period and id and has its old data cleared, so
                    // nothing from the previous period survives.
                    foreach (KeyValuePair<string, FunctionControlHasGrid> item in UserControlList)
                    {
                        item.Value.SetDotThangNam(Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                        item.Value.IdRef = _idref;
                        item.Value.CleanData();
                    }

                    // Turns shortcut suppression off for the newly loaded period.
                    HideButton(null, 0, false);
                    _usercontrolDs.Load_FormDanhSach();
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// Rebuilds tab visibility from the list's current check states; an empty list leaves the
        /// tabs as they are.
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Always returns true; the list control applies the cell change.
        /// </summary>
        public bool CheckHasData(CellEventArgs e)
        {
            _usercontrolDs.cellChange(e);
            return true;
        }

        /// <summary>
        /// Turns the row's name cell into a tab key by removing a fixed substring and upper-casing
        /// it. If the editor for that key already holds data, or the key is the one excluded value,
        /// NotChange is called; otherwise CheckHasData accepts the change. An unknown key throws in
        /// the dictionary lookup and ends in the catch, which logs it and shows two error messages
        /// naming TenDm.
        /// </summary>
        public void TabHasData(CellEventArgs e)
        {
            string TenDm = "";
            try
            {
                TenDm = e.Cell.Row.Cells[SkLightCrypter.Generate(30, 1093264)].Value.ToString()
                    .Replace(SkLightCrypter.Generate(31, 242332), "").ToUpper();

                if (!TenDm.Equals(SkLightCrypter.Generate(34, 1422246)))
                {
                    bool kq = UserControlList[TenDm].HasData();
                    if (!kq)
                    {
                        CheckHasData(e);
                    }
                    else
                        _usercontrolDs.NotChange(e);
                }
                else
                    _usercontrolDs.NotChange(e);
            }
            catch (Exception ex)
            {
                log2File.LogExceptionToFile(ex);
                ZMessageNotify.OkError(TenDm, SkLightCrypter.Generate(37, 955170));
                string err = SkLightCrypter.Generate(38, 1422264) + TenDm;
                ZMessageNotify.OkError(err, SkLightCrypter.Generate(39, 955170));
            }
        }

        /// <summary>
        /// Forwards the list's check event; DeclarationId is the cell's identifier, which
        /// SetDataFormChild converts to a tab key.
        /// </summary>
        public void CheckHoSo(bool checkState, string DeclarationId)
        {
            try
            {
                SetDataFormChild(checkState, DeclarationId);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Handles the editor's clear request: each visible tab other than the excluded key is
        /// hidden through SetDataFormChild and its check cell in the list is unticked. The cell
        /// name is the lower-cased key plus a fixed suffix.
        /// </summary>
        private void _usercontrol_M01HSB_166_cleardt()
        {
            foreach (KeyValuePair<string, FunctionControlHasGrid> item in UserControlList)
            {
                if (uTab.Tabs[item.Key].Visible && !item.Key.Equals(SkLightCrypter.Generate(50, 1422246)))
                {
                    SetDataFormChild(false, item.Key.ToLower());
                    _usercontrolDs.SetCheckForCell(item.Key.ToLower() + SkLightCrypter.Generate(53, 242332), false);
                }
            }
        }

        /// <summary>
        /// Opens a tab only when it is hidden, so a repeated request does not reload data. The key
        /// is lower-cased here and upper-cased again in SetDataFormChild after the suffix is
        /// stripped.
        /// </summary>
        private void _usercontrol_M01HSB_166_opendt(string tab)
        {
            if (!uTab.Tabs[tab].Visible)
            {
                SetDataFormChild(true, tab.ToLower());
                _usercontrolDs.SetCheckForCell(tab.ToLower() + SkLightCrypter.Generate(68, 242332), true);
            }
        }

        /// <summary>
        /// Ticked rows get the current _idref and a fresh LoadForm. Unticked rows go through
        /// TabUnCheckHadData. In both cases one fixed editor is told to hide the column for this
        /// type when it is unticked, and the tab's visibility follows checkState.
        /// </summary>
        public void SetDataFormChild(bool checkState, string DeclarationId)
        {
            try
            {
                string tabNameType = DeclarationId.Replace(SkLightCrypter.Generate(73, 242332), "").ToUpper();
                // Runs after Replace, so it only returns early for an empty id; a null id fails in
                // Replace and ends in the catch.
                if (ConvertProcess.IsNullOrEmpty(DeclarationId)) return;
                if (checkState)
                {
                    UserControlList[tabNameType].IdRef = _idref;
                    UserControlList[tabNameType].LoadForm();
                }
                else
                    UserControlList[tabNameType].TabUnCheckHadData();

                UserControlList[SkLightCrypter.Generate(88, 1422246)].HideCollumn(tabNameType, !checkState);
                uTab.Tabs[tabNameType].Visible = checkState;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }


        /// <summary>
        /// Starts one thread per ticked item to load its tab, and hides the tabs of unticked items
        /// directly. The array holds 20 threads. A 21st ticked item throws IndexOutOfRangeException
        /// before any thread starts or the form is disabled, and the catch shows it.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                int totalThread = 20;
                // Bạn nên chọn số lượng thread định lượng phù hợp với máy bạn, lấy 20 cho chắc ăn nhé :D
                Thread[] MY_THREADS = new Thread[totalThread];

                int i = 0;
                _totalThread = 0;
                _totalThreadCount = 0;
                foreach (TrangThaiHoSo item in items)
                {

                    if (item.TrangThai)
                    {
                        // Each iteration's item is a fresh variable in C# 5 and later, so every
                        // thread captures its own key.
                        MY_THREADS[i] = new Thread(() => LoadData(UserControlList[item.Key], item.Key));
                        i++;
                    }
                    else
                        uTab.Tabs[item.Key].Visible = false;
                }

                // Set before any thread starts, so LoadData always compares its counter against
                // the final total.
                _totalThread = i;
                if (i > 0)
                {
                    // The form stays disabled until the last LoadData re-enables it.
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(SkLightCrypter.Generate(97, 952252));
                }


                if (_totalThread > 0)
                {
                    // Newly created threads are Unstarted, so this loop starts every one that was
                    // created.
                    for (i = 0; i < _totalThread; i++)
                    {
                        // Kiểm tra xem thread thứ i có được khởi tạo hay chưa
                        if (MY_THREADS[i] == null) continue;
                        // Nếu chưa được khởi tạo thì tiếp người i+1
                        if (MY_THREADS[i].ThreadState == ThreadState.Aborted ||
                            MY_THREADS[i].ThreadState == ThreadState.Stopped ||
                            MY_THREADS[i].ThreadState == ThreadState.Unstarted)
                        {
                            // Sau khi thread ready thì start nó lên
                            MY_THREADS[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Runs on a worker thread. Each step is marshalled through Invoke because the controls
        /// belong to the UI thread, so LoadForm itself runs on the UI thread and the loads happen
        /// one after another. The thread whose increment makes the count equal _totalThread
        /// re-enables the form and closes the loading window. With 3 ticked items, the third
        /// completion hits 3 and does this.
        /// </summary>
        private void LoadData(FunctionControlHasGrid control, string key)
        {
            Invoke(new Action(() => { uTab.Tabs[key].Visible = true; }));
            Invoke(new Action(() => { control.IdRef = _idref; }));
            Invoke(new Action(() => { control.LoadForm(); }));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    Invoke(new Action(() => { KillThread(); }));
                }
            }
        }

        /// <summary>
        /// Closes the loading window shown by SetDataFormChildTest; no thread is stopped here.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// Only b is used: it becomes the shortcut-suppression flag checked in ProcessCmdKey.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                F7_SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Everything is hidden first, then hiden_button re-shows what fits the new tab: type 1 for
        /// the list, type 2 for the editor, and disabled for any other tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                lbdmhc.Visible = false;
                btnExportExcel.Enabled = false;
                if (tab_DanhSach.Tab.Active)
                {
                    hiden_button(true, 1);
                }
                else if (tab_M01HSB_166.Tab.Active)
                {

                    hiden_button(true, 2);
                }
                else
                {
                    hiden_button(false);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Downloads the template only when the editor tab is active.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (tab_M01HSB_166.Tab.Active)
                {
                    _usercontrol_M01HSB_166.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// With _checkkeys set, the skipped shortcuts still reach base.ProcessCmdKey. F12 always
        /// closes and returns true so the key goes no further. F5 goes through PerformClick so the
        /// save confirmation still appears.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3:
                        if (_checkkeys)
                            break;
                        ClickF3();
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                            break;
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (_checkkeys)
                            break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys)
                            break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys)
                            break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys)
                            break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys)
                            break;
                        ClickESC();
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Asks for confirmation, saves through ClickF5, and reports success only when ClickF5
        /// returns true.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if(ClickF5())
                    {
                        ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong, SkLightCrypter.Generate(190, 958766));
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        /// <summary>
        /// With unsaved changes, Yes saves and aborts the close if saving fails; No discards by
        /// marking everything saved. The control is hidden, not disposed.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            if (!IsSave())
            {
                var c = ZMessageNotify.YesNoInQuestion(
                    SkLightCrypter.Generate(201, 1221658) + Kykekhai.MaThuTuc +
                    SkLightCrypter.Generate(202, 1367442), SkLightCrypter.Generate(203, 956282));
                if (c == DialogResult.Yes)
                {
                    if (ClickF5())
                    {
                        log2File.WriteLog(SkLightCrypter.Generate(204, 1422324));
                    }
                    else
                        return;
                }
                ResetSave();
            }

            Hide();
        }

        /// <summary>
        /// Clears the error image that ClickF5 puts on the list tab.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                tab_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Public entry to the same save as F5.
        /// </summary>
        public bool SaveAll()
        {
            return ClickF5();
        }

        /// <summary>
        /// Returns false when the package limit is exceeded, validation fails or an exception
        /// occurs; the finally block closes the loading window on every path.
        /// </summary>
        public bool ClickF5()
        {
            bool ketqua = true;
            try
            {
                ZThreadLoadingFrm.ShowForm(SkLightCrypter.Generate(231, 952252));

                #region Check gói

                // Counts this company's staff whose DaNghiViec is not 1. For example, 51 such
                // staff against a GoiSanPham of 50 blocks the save.
                int soluongng = _ns_hosonhansuSrv.Query.Count(p =>
                    p.CongTyId == DangNhap.ThongTinCongTy.ID && p.DaNghiViec != 1);
                if (soluongng > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    DialogResult hoibo = ZMessageNotify.YesNoWarning(
                        SkLightCrypter.Generate(238, 1221968), SkLightCrypter.Generate(239, 955402));
                    if (hoibo == DialogResult.Yes)
                    {
                        FrmFilterHSNS fms = new FrmFilterHSNS();
                        fms.LoadForm();
                        fms.ShowDialog();
                    }

                    return false;
                }

                #endregion


                StringBuilder msg = new StringBuilder();

                /*
                 * Kiểm tra tính hợp lệ
                 */
                Assembly asm = Assembly.GetExecutingAssembly();
                // If the error image resource is missing, img stays null and failing tabs get no
                // mark, but the save is still blocked.
                Stream str = asm.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap img = null;
                if (str != null)
                {
                    img = new Bitmap(str);
                }

                // Here false means invalid, the opposite of the child editors' ValidateData
                // described below; the list is checked before any tab.
                if (!_usercontrolDs.ValidateData())
                {
                    tab_DanhSach.Tab.Appearance.Image = img;
                    ZMessageNotify.OkError(SkLightCrypter.Generate(243, 1422446) , SkLightCrypter.Generate(244, 955170)); return false;
                    
                }
                tab_DanhSach.Tab.Appearance.Image = null;
                foreach (UltraTab param in uTab.Tabs)
                {
                    if (param.Visible && ConvertProcess.IsNotNullOrEmpty(param.Key))
                    {
                        // ValidateData returns true when it finds errors: false clears the mark,
                        // true marks the tab with the error image and blocks the save. Each failing
                        // tab adds its text to msg, so all of them are listed in one message.
                        if (!UserControlList[param.Key].ValidateData())
                        {
                            param.Appearance.Image = null;
                        }
                        else
                        {
                            ketqua = false;
                            param.Appearance.Image = img;
                            msg.Append(string.Format(SkLightCrypter.Generate(256, 1358296), param.Text));
                        }
                    }
                }

                if (!ketqua)
                {
                    ZMessageNotify.OkError(string.Format(MainResource.msgErrorGhi, msg.ToString()),
                        SkLightCrypter.Generate(257, 955170));
                    return false;
                }

                /*
                 * Lưu
                 */

                foreach (UltraTab param in uTab.Tabs)
                {
                    // Visible tabs are always saved. Hidden tabs are saved only when they have
                    // pending deletions in IdDelete, so rows removed before a tab was unticked are
                    // still persisted.
                    if (ConvertProcess.IsNotNullOrEmpty(param.Key))
                    {
                        if (param.Visible)
                        {
                            UserControlList[param.Key].SaveAndLoad();
                        }
                        else if (UserControlList[param.Key].IdDelete.Count > 0)
                        {
                            UserControlList[param.Key].SaveAndLoad();
                        }
                    }
                }

                // The list is written last, after every tab has been saved.
                _usercontrolDs.Ghi_DanhSachHoSo();
                return ketqua;
            }
            catch (Exception ex)
            {
                // An exception is shown and ketqua is set to false, so a caller sees that the save
                // did not finish.
                ketqua = false;
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }


            // Reached only after the catch has set ketqua to false.
            return ketqua;
        }

        /// <summary>
        /// Deletes a row on the active tab; the list tab has no key, so nothing happens there.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ConvertProcess.IsNotNullOrEmpty(uTab.ActiveTab.Key))
                {
                    UserControlList[uTab.ActiveTab.Key].XoaDong();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Inserting rows applies only to the editor tab.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (tab_M01HSB_166.Tab.Active)
                {
                    _usercontrol_M01HSB_166.Keys_Insert();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// BaseClass.XoaJustFor636 is given the id, the tabs and whether the list is active. When
        /// the list is active, tab visibility is then rebuilt from the check states and the list's
        /// error mark is cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                BaseClass.XoaJustFor636(_idref, uTab, tab_DanhSach.Tab.Active);
                if (tab_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = tab_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Acts only when RefreshOnlyFor636 returns true. On the list tab it clears the icons of
        /// all tabs and rebuilds their visibility; on any other tab it clears only that tab's icon.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                if (BaseClass.RefreshOnlyFor636(uTab, tab_DanhSach.Tab.Active))
                {
                    if (tab_DanhSach.Tab.Active)
                    {
                        foreach (UltraTab param in uTab.Tabs)
                        {
                            CaseClass.SetIconOnTab(param.TabPage, null);
                        }

                        uTab.SelectedTab = tab_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(uTab.ActiveTab.TabPage, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Only IOException is caught and shown with the file-in-use message; other exceptions
        /// propagate to the caller.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                if (tab_M01HSB_166.Tab.Active)
                {
                    _usercontrol_M01HSB_166.NapDuLIeu();
                }
            }
            catch (System.IO.IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }

        /// <summary>
        /// Int32.Parse needs _idref to hold a decimal integer, which it does once LoadKyKeKhai has
        /// set it from Kykekhai.ID; otherwise the FormatException is caught and shown.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (tab_M01HSB_166.Tab.Active)
                {
                    _usercontrol_M01HSB_166.ShowDialogSaoChep(Kykekhai.Loai.ToString(), System.Int32.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }


        /// <summary>
        /// hàm dùng để liên kết đến tài liệu tra cứu
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts the fixed target through the shell; there is no catch, so a failure
            // propagates out of the click handler.
            System.Diagnostics.Process.Start(SkLightCrypter.Generate(311, 1422722));
        }

        /// <summary>
        /// Saves without validation: the editor stores temporary data if its tab is visible, the
        /// list is always written, and a confirmation is shown.
        /// </summary>
        private void btnSaveProvisional_Click(object sender, EventArgs e)
        {
            if (tab_M01HSB_166.Tab.Visible)
            {
                _usercontrol_M01HSB_166.SaveTemporary();
            }

            _usercontrolDs.Ghi_DanhSachHoSo();
            ZMessageNotify.Ok(SkLightCrypter.Generate(314, 1368136), SkLightCrypter.Generate(315, 955402));
        }

        /// <summary>
        /// Warns when the editor has unsaved changes but exports in either case.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (!UserControlList[SkLightCrypter.Generate(318, 1422246)].issaved)
            {
               ZMessageNotify.OkWarning
               (SkLightCrypter.Generate(319, 1422844),
                SkLightCrypter.Generate(320, 958766));
            }
            UserControlList[SkLightCrypter.Generate(321, 1422246)].Declaration_ExportExcel();
        }

        /// <summary>
        /// Disposes the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list tab is given no Key, which is why key-based loops and
        /// LoadKyKeKhai leave it alone, while the editor tab gets the key used in UserControlList.
        /// Tabs sit at the bottom and the button panel is docked below them.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tab_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.tab_M01HSB_166 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_M01HSB_166 = new System.Windows.Forms.Panel();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExportExcel = new Infragistics.Win.Misc.UltraButton();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.tab_DanhSach.SuspendLayout();
            this.tab_M01HSB_166.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.tab_DanhSach);
            this.uTab.Controls.Add(this.tab_M01HSB_166);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(1168, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.tab_DanhSach;
            ultraTab1.Text = SkLightCrypter.Generate(400, 952282);
            ultraTab2.Key = SkLightCrypter.Generate(401, 1422246);
            ultraTab2.TabPage = this.tab_M01HSB_166;
            ultraTab2.Text = SkLightCrypter.Generate(402, 1423018);
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // tab_DanhSach
            // 
            this.tab_DanhSach.Controls.Add(this.panel_DanhSach);
            this.tab_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.tab_DanhSach.Name = SkLightCrypter.Generate(403, 1368242);
            this.tab_DanhSach.Size = new System.Drawing.Size(1164, 313);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = SkLightCrypter.Generate(404, 1353184);
            this.panel_DanhSach.Size = new System.Drawing.Size(1164, 313);
            this.panel_DanhSach.TabIndex = 1;
            // 
            // tab_M01HSB_166
            // 
            this.tab_M01HSB_166.Controls.Add(this.panel_M01HSB_166);
            this.tab_M01HSB_166.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_M01HSB_166.Name = SkLightCrypter.Generate(405, 1423036);
            this.tab_M01HSB_166.Size = new System.Drawing.Size(1164, 313);
            // 
            // panel_M01HSB_166
            // 
            this.panel_M01HSB_166.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_M01HSB_166.Location = new System.Drawing.Point(0, 0);
            this.panel_M01HSB_166.Name = SkLightCrypter.Generate(406, 1423068);
            this.panel_M01HSB_166.Size = new System.Drawing.Size(1164, 313);
            this.panel_M01HSB_166.TabIndex = 3;
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance1;
            this.btnLamMoi.Location = new System.Drawing.Point(650, 26);
            this.btnLamMoi.Name = SkLightCrypter.Generate(407, 964768);
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = SkLightCrypter.Generate(408, 1353382);
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(790, 26);
            this.btnGhi.Name = SkLightCrypter.Generate(409, 1293870);
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = SkLightCrypter.Generate(410, 1293886);
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance3;
            this.btnDong.Location = new System.Drawing.Point(1058, 26);
            this.btnDong.Name = SkLightCrypter.Generate(411, 1059804);
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = SkLightCrypter.Generate(412, 1152818);
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 55);
            this.lbXoadong.Name = SkLightCrypter.Generate(413, 1199056);
            this.lbXoadong.Size = new System.Drawing.Size(113, 46);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = SkLightCrypter.Generate(414, 1199078);
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = SkLightCrypter.Generate(415, 1198996);
            this.lbInsert.Size = new System.Drawing.Size(117, 46);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = SkLightCrypter.Generate(416, 1199016);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExportExcel);
            this.panel1.Controls.Add(this.lbdmhc);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = SkLightCrypter.Generate(417, 978264);
            this.panel1.Size = new System.Drawing.Size(1168, 66);
            this.panel1.TabIndex = 17;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.export_excel_icon;
            this.btnExportExcel.Appearance = appearance4;
            this.btnExportExcel.Location = new System.Drawing.Point(901, 26);
            this.btnExportExcel.Name = SkLightCrypter.Generate(418, 1423104);
            this.btnExportExcel.Size = new System.Drawing.Size(151, 27);
            this.btnExportExcel.TabIndex = 20;
            this.btnExportExcel.Text = SkLightCrypter.Generate(419, 1423136);
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // lbdmhc
            // 
            this.lbdmhc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbdmhc.AutoSize = true;
            this.lbdmhc.Location = new System.Drawing.Point(430, 30);
            this.lbdmhc.Name = SkLightCrypter.Generate(420, 1368472);
            this.lbdmhc.Size = new System.Drawing.Size(214, 23);
            this.lbdmhc.TabIndex = 18;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = SkLightCrypter.Generate(421, 1368488);
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(358, 30);
            this.lbfilemau.Name = SkLightCrypter.Generate(422, 1059822);
            this.lbfilemau.Size = new System.Drawing.Size(74, 23);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = SkLightCrypter.Generate(423, 969020);
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = SkLightCrypter.Generate(424, 1323408);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(141, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = SkLightCrypter.Generate(425, 968980);
            this.panel2.Size = new System.Drawing.Size(1168, 347);
            this.panel2.TabIndex = 20;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = SkLightCrypter.Generate(426, 965048);
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1164, 313);
            // 
            // _166_OD_TS_DS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font(SkLightCrypter.Generate(427, 961074), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = SkLightCrypter.Generate(428, 1423182);
            this.Size = new System.Drawing.Size(1168, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.tab_DanhSach.ResumeLayout(false);
            this.tab_DanhSach.PerformLayout();
            this.tab_M01HSB_166.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
