/*
 * Hosts a tabbed screen for one declaration period: a list tab where the user ticks documents, one
 * tab per ticked document form, and an attachment tab. When a period is chosen, SetIdRefAllTab
 * pushes its id into the child controls, and LoadTabByCheckState starts worker threads that
 * marshal back to the UI thread to show and load each ticked tab while the form is disabled behind
 * a loading window; the last thread to finish enables it again. Later ticks go through CheckHoSo
 * to SetDataFormChild, which loads or hides a single tab. Saving validates the list and every
 * visible tab, marks failing tabs with an error image, and writes only when all of them pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;
using Infragistics.Win.UltraWinTabControl;
using nhibernateHlp;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using vBHXH.Base;
using NHibernate.Util;
using NHibernate.Criterion;
using NHibernate.Transform;
using Infragistics.Win;
using Infragistics.Shared;

namespace vBHXH.Frm
{
    public class _959_HoSoChotBHXH : BaseDanhsach
    {
        /// <summary>
        /// Control on the list tab; its LstDanhMucHs drives which document tabs are loaded, and its
        /// CheckHoSo event reports single ticks.
        /// </summary>
        private readonly FrmUserControl._959_HoSoChotBHXH_DanhSachHoSo _usercontrolDs;
        private readonly FrmUserControl.Dinh_Kem _usercontroDinhKem;
        /// <summary>
        /// Each document control below is docked into its own panel in the constructor and shown
        /// only while its tab is visible.
        /// </summary>
        private readonly FrmUserControl.TB3950321_959 _usercontrol_TB3950321_959;
        private readonly FrmUserControl.D01_TS _usercontrol_D01TS_959;
        private readonly FrmUserControl.PhieuGiaoNhan_959_301 _usercontrol_PhieuGiaoNhan959_301;
        private readonly FrmUserControl.PhieuGiaoNhan_959_301_moi _usercontrol_PhieuGiaoNhan959_301_22022016;
        private readonly Ihs_D02TS_959_dtService _hsd02Service;
        /// <summary>
        /// Period selector whose events (LoadAllForm, LoadAllDanhSach, HideAllForm,
        /// LoadDotThangNam, HideButton) drive the reload sequence of this screen.
        /// </summary>
        private readonly FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        private List<hs_D02TS_959_dt> d02ts959;
        private readonly FrmUserControl.Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the current period, handed to every child control's IdRef right before its
        /// LoadForm; it starts as MainResource.constKeysChotBHXH until SetIdRefAllTab replaces it.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores the editing keys (F2, F3, F5, F7, F8, F11, Escape); it
        /// is set only through HideButton.
        /// </summary>
        private bool _checkkeys;
        bool isDinhkem;
        List<string> lstDeletedTK01;
        private int indexLater;

        /// <summary>
        /// Builds the screen for the period passed in: docks each child control into its panel,
        /// wires the period selector's events to the handlers below, and removes the tab control's
        /// Ctrl+Tab key mappings; any exception is shown to the user rather than thrown.
        /// </summary>
        public _959_HoSoChotBHXH(kykekhai kykekhai)
        {
            d02ts959 = new List<hs_D02TS_959_dt>();
            _idref = MainResource.constKeysChotBHXH;
            isDinhkem = false;
            lstDeletedTK01 = new List<string>();
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            // The lock and the two counters must exist before any loading thread runs, because
            // every SendData_ method increments the count under this lock.
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;

            components = null;
            try
            {
                InitializeComponent();

                //DanhSach _danh sách
                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                // SetIdRefAllTab is the handler that actually reloads the list and the ticked tabs
                // when the selector changes period.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                //Tờ khai 959 khóa sổ
                _usercontrol_TB3950321_959 = new FrmUserControl.TB3950321_959();
                ControlsProcess.AddControlToPanel(panel_TB3950321, _usercontrol_TB3950321_959, "", "");

                //Phiếu giao nhận 959_301
                _usercontrol_PhieuGiaoNhan959_301 = new FrmUserControl.PhieuGiaoNhan_959_301();
                ControlsProcess.AddControlToPanel(panel_PNG301, _usercontrol_PhieuGiaoNhan959_301, "", "");

                //Phiếu giao nhận 959_301
                _usercontrol_PhieuGiaoNhan959_301_22022016 = new FrmUserControl.PhieuGiaoNhan_959_301_moi();
                ControlsProcess.AddControlToPanel(panel_PNG301_22022016, _usercontrol_PhieuGiaoNhan959_301_22022016, "", "");

                //D01_TS
                _usercontrol_D01TS_959 = new FrmUserControl.D01_TS { Loai = MainResource.txtD01TS959 };
                ControlsProcess.AddControlToPanel(panel_D01TS_959, _usercontrol_D01TS_959, "", "");

                //Danh sách hồ sơ
                _usercontrolDs = new FrmUserControl._959_HoSoChotBHXH_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");

                // Ticking or unticking a row on the list tab arrives here and is handled by
                // SetDataFormChild.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                /* THIẾT LẬP KỲ KÊ KHAI HIỆN TẠI */
                
                Kykekhai = kykekhai;

                //Đính kèm
                _usercontrolDinhKem = new FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem, "", "");

                // Resolved from the IoC container when the form is built.
                _hsd02Service = IoC.Resolve<Ihs_D02TS_959_dtService>();

                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);


                // Ctrl+Tab and Ctrl+Shift+Tab mappings are collected first and removed in a second
                // loop, since removing them while enumerating KeyActionMappings would change the
                // collection under the enumerator.
                List<KeyActionMappingBase> lstKeyActionBase = new List<KeyActionMappingBase>();
                //This might be changed. Source code could be changed, so you should try in old version before applying this change.
                foreach (KeyActionMappingBase keyActionMapping in this.uTab.KeyActionMappings)
                {
                    if (keyActionMapping.KeyCode == Keys.Tab)
                    {
                        // Both the plain Ctrl+Tab and the Ctrl+Shift+Tab mapping are removed;
                        // mappings for Tab alone are kept.
                        if (keyActionMapping.SpecialKeysRequired == SpecialKeys.Ctrl || keyActionMapping.SpecialKeysRequired == (SpecialKeys.Shift | SpecialKeys.Ctrl))
                        {
                            lstKeyActionBase.Add(keyActionMapping);
                        }
                    }
                }

                foreach (KeyActionMappingBase keyActionMappingBase in lstKeyActionBase)
                {
                    this.uTab.KeyActionMappings.Remove(keyActionMappingBase);
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Event handler form of GanDotThangNam, wired to the selector's LoadDotThangNam event.
        /// </summary>
        public void SetNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Stores the period (round, month, year) on the list control as strings, e.g. 1, 3, 2020
        /// become "1", "3", "2020".
        /// </summary>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Clears the error image that ClickF5 may have put on any tab, then enables or disables
        /// the whole tab control according to b.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (UltraTab tab in this.uTab.Tabs)
                {
                    tab.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Selects the first period in the list and runs the same sequence the selector's events
        /// would: hide document tabs, enable the tab control, set the period, clear _checkkeys,
        /// then reload every tab for that period's id. An empty list leaves the screen unchanged.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);

                    //Active tabpage first
                    if (this.uTab.Tabs.Count > 0)
                    {
                        this.uTab.SelectedTab = this.uTab.Tabs[0];
                        this.uTab.ActiveTab = this.uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Order matters: _idref must be updated before LoadTabByCheckState, because the loading
        /// threads read _idref when they set each child's IdRef; the list is reloaded first so
        /// LstDanhMucHs reflects the new period.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;

                _usercontrolDs.Load_FormDanhSach();

                _usercontrol_TB3950321_959.IdRef = idRef;

                _usercontrol_D01TS_959.IdRef = idRef;

                _usercontrol_PhieuGiaoNhan959_301.IdRef = idRef;

                _usercontrolDinhKem.IdRef = idRef;

                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Loads document tabs only when the list control has at least one document entry; with
        /// none, the tabs keep whatever visibility they had.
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
                ex.ShowException();
            }
        }
        /// <summary>
        /// Shows or hides only the four document tabs; the list tab and the attachment tab are left
        /// as they are.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {

            try
            {
                ultraTabPage_D01TS_959.Tab.Visible = b;
                ultraTabPage_TB3950321.Tab.Visible = b;
                ultraTabPage_PNG_959_301.Tab.Visible = b;
                ultraTabPage_PNG_959_301_moi.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Handler for a single tick on the list tab: i is the document name, and filename and
        /// idLienKet are used only for the attachment entry.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void _usercontrolD02Ts_ChangeData(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            var lstTk01 = new List<string>();
            if (lstTk01.Count > 0)
            {
                foreach (var s in lstTk01)
                {
                    bool existed = false;
                    foreach (var ss in lstDeletedTK01)
                        if (ss == s)
                        {
                            existed = true;
                            break;
                        }
                    if (!existed) lstDeletedTK01.Add(s);
                }
            }
        }
        /// <summary>
        /// Compares the document name against each known resource name; a tick makes that tab
        /// visible, points it at the current period and loads it on the calling thread, while an
        /// untick only hides the tab and keeps its loaded data.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtpgn959))
                {
                    if (check)
                    {
                        TB3950321_959_TabPage.Tab.Visible = true;
                        _usercontrol_TB3950321_959.IdRef = _idref;
                        _usercontrol_TB3950321_959.LoadForm();
                    }
                    else TB3950321_959_TabPage.Tab.Visible = false;


                }
                if (i.Equals(MainResource.txtD01TS959))
                {
                    if (check)
                    {
                        D01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D01TS_959.IdRef = _idref;
                        _usercontrol_D01TS_959.LoadForm();
                    }
                    else D01TS_959_TabPage.Tab.Visible = false;


                }
                if (i.Equals(MainResource.txtpgn959_301))
                {
                    if (check)
                    {
                        PhieuGiaoNhan_959_301_TabPage.Tab.Visible = true;
                        _usercontrol_PhieuGiaoNhan959_301.IdRef = _idref;
                        _usercontrol_PhieuGiaoNhan959_301.LoadForm();
                    }
                    else PhieuGiaoNhan_959_301_TabPage.Tab.Visible = false;


                }
                //Phieu giao nhan 959_301
                if (i.Equals(MainResource.txtpgn959_301_22022016))
                {
                    if (check)
                    {
                        PhieuGiaoNhan_959_301_22022016_TabPage.Tab.Visible = true;
                        _usercontrol_PhieuGiaoNhan959_301_22022016.IdRef = _idref;
                        _usercontrol_PhieuGiaoNhan959_301_22022016.LoadForm();
                    }
                    else PhieuGiaoNhan_959_301_22022016_TabPage.Tab.Visible = false;
                }
                //Cho dinh kem
                if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        Dictionary<string, string> dItemsKeys = new Dictionary<string, string>
                            {
                                {"filename", filename},
                                {"idlienket", idLienKet}
                            };
                        _usercontrolDinhKem.Keys_Insert(dItemsKeys);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Runs on a worker thread: each UI change is marshalled with Invoke, which blocks until
        /// the UI thread has applied it, so the tab is visible and its IdRef set before LoadForm
        /// runs.
        /// </summary>
        public void SendData_Dinhkem()
        {
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));

            // Completion count shared by all SendData_ methods; whichever thread brings
            // _totalThreadCount up to _totalThread enables the form again and closes the loading
            // window.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));

                }
            }
        }
        /// <summary>
        /// Builds up to 20 threads: slot 0 always loads the attachment tab, then one slot per
        /// ticked document, while unticked documents have their tabs hidden here on the UI thread.
        /// Example: with D01-TS and TB 3950321 ticked, k ends at 3, the form is disabled, three
        /// threads start, and the third to finish re-enables it.
        /// </summary>
        public void SetDataFormChildTest(List<sdenum.TrangThaiHoSo> items)
        {
            try
            {
                Thread[] newThread = new Thread[20];
                int k = 0;
                // Counters are reset before the threads are built so counts from an earlier load
                // cannot reach the new total early.
                _totalThread = 0;
                _totalThreadCount = 0;
                newThread[k] = new Thread(SendData_Dinhkem);
                k += 1;


                foreach (sdenum.TrangThaiHoSo item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtpgn959))
                    {
                        if (item.TrangThai)
                        {
                            newThread[k] = new Thread(SendData_TB3950321_959);
                            k += 1;
                        }
                        else TB3950321_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtpgn959_301))
                    {
                        if (item.TrangThai)
                        {
                            newThread[k] = new Thread(SendData_PhieuGiaoNhan_959_301);
                            k += 1;
                        }
                        else PhieuGiaoNhan_959_301_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtpgn959_301_22022016))
                    {
                        if (item.TrangThai)
                        {
                            newThread[k] = new Thread(SendData_PhieuGiaoNhan_959_301_22022016);
                            k += 1;
                        }
                        else PhieuGiaoNhan_959_301_22022016_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtD01TS959))
                    {
                        if (item.TrangThai)
                        {
                            newThread[k] = new Thread(SendData_D01TS959);
                            k += 1;
                        }
                        else D01TS_959_TabPage.Tab.Visible = false;
                    }
                }
                // The total is fixed before any thread starts, so no thread can compare its count
                // against a stale total.
                _totalThread = k;

                // Because slot 0 is always filled, k is at least 1 here and the form is always
                // disabled behind the loading window.
                if (k > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.LoadingText, 0);
                }
                if (_totalThread > 0)
                {
                    // Threads occupy consecutive slots from 0, so the first null slot marks the
                    // end; newly created threads are Unstarted and pass the state check.
                    for (int i = 0; i < 20; i++)
                    {
                        if (newThread[i] == null)
                        {
                            break;
                        }
                        else if ((newThread[i].ThreadState == System.Threading.ThreadState.Aborted) || (newThread[i].ThreadState == System.Threading.ThreadState.Stopped) || (newThread[i].ThreadState == System.Threading.ThreadState.Unstarted))
                        {
                            newThread[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }


        }
        /// <summary>
        /// Raises the ShowDialog event with a null sender.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }
        /*Tờ khai 959 khóa sổ*/
        public void SendData_TB3950321_959()
        {
            this.Invoke(new Action(() => TB3950321_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TB3950321_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_TB3950321_959.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /*Phiếu giao nhận TK nộp 959_301 (All)*/
        public void SendData_PhieuGiaoNhan_959_301()
        {
            this.Invoke(new Action(() => PhieuGiaoNhan_959_301_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_PhieuGiaoNhan959_301.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_PhieuGiaoNhan959_301.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Worker-thread loader for the "PGN 301 (mới)" tab, using the same pattern.
        /// </summary>
        public void SendData_PhieuGiaoNhan_959_301_22022016()
        {
            this.Invoke(new Action(() => PhieuGiaoNhan_959_301_22022016_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_PhieuGiaoNhan959_301_22022016.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_PhieuGiaoNhan959_301_22022016.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /*Bảng kê chi tiết số lao động tham gia BHXH, BHYT, BHTN*/
        public void SendData_D01TS959()
        {
            this.Invoke(new Action(() => D01TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D01TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D01TS_959.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Closes the shared loading window; called on the UI thread by the last loader to finish.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Only the flag b is used: it becomes _checkkeys and turns off the editing shortcuts;
        /// index is not read.
        /// </summary>
        public void HideButton(object sender, int index, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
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
                ex.ShowException();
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
                ex.ShowException();
            }
        }
        private void ThuBHXH_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Every tab change first resets the footer (labels hidden, copy and load buttons
        /// disabled); the attachment tab then shows the add and delete row hints and disables
        /// delete and refresh, while any other tab enables them.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnXoa.Enabled = false;
                }
                else
                {
                    btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Function keys are handled before the focused control sees them. F12 closes the screen
        /// and returns true so the key stops there; every other case, handled or not, still passes
        /// the key on to the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {

                switch (keyData)
                {
                    case Keys.F1:

                        // F1 and F4 go to the period selector and work even while _checkkeys is
                        // set.
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        if (_checkkeys) break;
                        // Delete (F3) and refresh (Escape) do nothing on the attachment tab; rows
                        // there are removed with F11 instead.
                        if (ultraTabPage_DinhKem.Tab.Active == false)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case Keys.F5:
                        if (_checkkeys) break;
                        // F5 goes through the button so the confirmation prompt in btnGhi_Click is
                        // shown.
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (_checkkeys) break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys) break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();

                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;

                    case Keys.Escape:
                        if (_checkkeys) break;
                        if (ultraTabPage_DinhKem.Tab.Active == false)
                        {
                            ClickESC();
                        }
                        break;
                    // Ctrl+Tab reaches this case only as a no-op; the tab control's own Ctrl+Tab
                    // mappings were removed in the constructor.
                    case Keys.Control | Keys.Tab:
                        break;
                    case Keys.F6:
                        break;

                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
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
                ex.ShowException();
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
                ex.ShowException();
            }
        }
        /// <summary>
        /// Asks for confirmation, then saves; the success message appears only when ClickF5 returns
        /// true, since ClickF5 shows its own error messages.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult h = MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (h == DialogResult.Yes)
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    //Focus nut GHI, neu ko Focus ngu nhu lon
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            // Closing is delegated to FormatProcess.ApplicationExit with this screen as the
            // argument.
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// Reset lai tabpage cho ve anh ban dau ko bi loi
        /// </summary>
        void ReserTabpage()
        {
            try
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }


        /// <summary>
        /// Validates then saves. The list tab is checked first and a failure there stops at once
        /// with its tab marked. Each visible document tab and the attachment tab is then checked:
        /// for these, a true result from ValidateData puts the error image on the tab, sets b to
        /// false and replaces the message, so with several failures the message of the last one
        /// checked is shown. Nothing is saved unless every check passes.
        /// </summary>
        public bool ClickF5()
        {
            bool b = true;
            try
            {
                ZThreadLoadingFrm.ShowForm(MainResource.LoadingText, 0);
                /* TAO ANH ERROR */
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // The error image is read from an embedded resource; if the stream is null, bm
                // stays null and failing tabs simply get no image.
                Stream myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap bm = null;
                if (myStream != null)
                {
                    bm = new Bitmap(myStream);
                }

                /* Check hồ sơ chưa nhập đầy */

                bool checkDanhMuc = _usercontrolDs.ValidateData();
                //Check validate
                bool checkTkChotSo = true;
                bool checkPhieuGiao = true;
                bool checkDinhkem = true;
                bool checkTkChiTiet = true;
                string thongbaoloi = MainResource.msgCheckGhi;

                //Danh sách
                if (!checkDanhMuc)
                {
                    ZThreadLoadingFrm.CloseForm();
                    this.Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = bm;
                    return false;
                }
                // Clearing the list tab's image here removes a mark left by an earlier failed
                // save.
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;

                /*Tờ khai 959*/
                if (ultraTabPage_TB3950321.Tab.Visible)
                {
                    checkTkChotSo = _usercontrol_TB3950321_959.ValidateData();
                    if (!checkTkChotSo)
                    {
                        ultraTabPage_TB3950321.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TB3950321.Tab.Appearance.Image = bm;
                        b = false;
                        thongbaoloi = string.Format(MainResource.msgErrorGhi, "TT143");
                    }
                }
                /*Phiếu giao nhận*/
                if (ultraTabPage_PNG_959_301.Tab.Visible)
                {
                    checkPhieuGiao = _usercontrol_PhieuGiaoNhan959_301.ValidateData();
                    if (!checkPhieuGiao)
                    {
                        ultraTabPage_PNG_959_301.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_PNG_959_301.Tab.Appearance.Image = bm;
                        b = false;
                        thongbaoloi = string.Format(MainResource.msgErrorGhi, "CV5365");
                    }
                }
                //Phieu giao nhan 2015
                if (ultraTabPage_PNG_959_301_moi.Tab.Visible)
                {
                    checkPhieuGiao = _usercontrol_PhieuGiaoNhan959_301_22022016.ValidateData();
                    if (!checkPhieuGiao)
                    {
                        ultraTabPage_PNG_959_301_moi.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_PNG_959_301_moi.Tab.Appearance.Image = bm;
                        b = false;
                        thongbaoloi = string.Format(MainResource.msgErrorGhi, "CV96");
                    }
                }
                /*D01_TS*/
                if (ultraTabPage_D01TS_959.Tab.Visible)
                {
                    checkTkChiTiet = _usercontrol_D01TS_959.ValidateData();
                    if (!checkTkChiTiet)
                    {
                        ultraTabPage_D01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01TS_959.Tab.Appearance.Image = bm;
                        b = false;
                        thongbaoloi = string.Format(MainResource.msgErrorGhi, "D01TS");
                    }
                }
                //Dinh kem
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    checkDinhkem = _usercontrolDinhKem.ValidateData();
                    if (!checkDinhkem)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = bm;
                        b = false;
                        thongbaoloi = MainResource.msgThieuFileDinhKem;
                    }
                }
                if (!b)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(thongbaoloi, MainResource.textCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                /*----Lưu----*/
                if (checkDanhMuc)
                {
                    /* Lưu các hồ sơ đưa theo checkbox */
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_TB3950321.Tab.Visible)
                    {
                        if (!checkTkChotSo)
                        {
                            _usercontrol_TB3950321_959.SaveAndLoad();
                        }

                    }
                    if (ultraTabPage_PNG_959_301.Tab.Visible)
                    {
                        if (!checkPhieuGiao)
                        {
                            _usercontrol_PhieuGiaoNhan959_301.SaveAndLoad();
                        }

                    }
                    if (ultraTabPage_D01TS_959.Tab.Visible)
                    {
                        if (!checkTkChiTiet)
                        {
                            _usercontrol_D01TS_959.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_PNG_959_301_moi.Tab.Visible)
                    {
                        if (!checkPhieuGiao)
                        {
                            _usercontrol_PhieuGiaoNhan959_301_22022016.SaveAndLoad();
                        }

                    }
                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!checkDinhkem)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }
                if (!b)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Every path out of this method closes the loading window it opened.
                ZThreadLoadingFrm.CloseForm();
                return b;
            }
            catch (Exception ex)
            {
                ZThreadLoadingFrm.CloseForm();
                ex.ShowException();
                b = false;
            }
            return b;
        }

        /// <summary>
        /// F11 deletes the current row on the D01-TS or attachment tab, whichever is active; on any
        /// other tab it does nothing.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_D01TS_959.Tab.Active)
                {
                    _usercontrol_D01TS_959.XoaDong();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    _usercontrolDinhKem.XoaDong();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// F2 inserts a row on the D01-TS tab, or on the attachment tab a placeholder row with
        /// filename "new" and MainResource.constKeysChotBHXH as its link id.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_D01TS_959.Tab.Active)
                {
                    _usercontrol_D01TS_959.Keys_Insert();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    var dKeys = new Dictionary<string, string>
                            {
                                {"filename", "new"},
                                {"idlienket", MainResource.constKeysChotBHXH}
                            };
                    _usercontrolDinhKem.Keys_Insert(dKeys);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Deletion is delegated to BaseClass.Xoa with the tab control and whether the list tab is
        /// active; when it succeeds on the list tab, the list is reselected, the document tabs are
        /// reloaded from the tick states and the list tab's error image is cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                bool valid = BaseClass.Xoa(this.uTab, ultraTabPage_DanhSach.Tab.Active);
                if (valid && ultraTabPage_DanhSach.Tab.Active)
                {

                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Refresh follows the same pattern as ClickF3, using BaseClass.LamMoi instead.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                if (BaseClass.LamMoi(this.uTab, ultraTabPage_DanhSach.Tab.Active))
                {
                    if (ultraTabPage_DanhSach.Tab.Active)
                    {
                        uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        void F8_NapDuLieu()
        {
            try
            {

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        void F7_SaoChepDuLieu()
        {
            try
{

}
            catch(Exception ex)
            {
                ex.ShowException();
            }
        }
        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }


        private void panel_Dinhkem_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Event declarations for dialog and loading notifications; the constructor sets all of
        /// them except ShowDialog to null.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);
        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);
        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);
        public event CustomHandler4 KillThreadLoading;

        #region CONTROL

        /// <summary>
        /// The properties below are aliases of the designer's tab page fields; SetDataFormChild,
        /// SetDataFormChildTest and the loaders use them while ClickF5 uses the fields directly, so
        /// both names refer to the same page.
        /// </summary>
        private UltraTabPageControl TB3950321_959_TabPage
        {
            get { return ultraTabPage_TB3950321; }
            set { ultraTabPage_TB3950321 = value; }
        }
        private UltraTabPageControl D01TS_959_TabPage
        {
            get { return ultraTabPage_D01TS_959; }
            set { ultraTabPage_D01TS_959 = value; }
        }

        /// <summary>
        /// Public, unlike the other aliases.
        /// </summary>
        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        private UltraTabPageControl PhieuGiaoNhan_959_301_TabPage
        {
            get { return ultraTabPage_PNG_959_301; }
            set { ultraTabPage_PNG_959_301 = value; }
        }

        private UltraTabPageControl PhieuGiaoNhan_959_301_22022016_TabPage
        {
            get { return ultraTabPage_PNG_959_301_moi; }
            set { ultraTabPage_PNG_959_301_moi = value; }
        }
        #endregion

        #region OPERATION
        kykekhai _kykekhai;
        /// <summary>
        /// Current period; LoadKyKeKhai reads its Dot, Thang, Nam, ID and TaiKhoanId.
        /// </summary>
        kykekhai Kykekhai
        {
            get { return _kykekhai; }
            set { _kykekhai = value; }
        }
        /// <summary>
        /// Guards _totalThreadCount across the loading threads.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of loading threads started by the latest SetDataFormChildTest.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Number of those threads that have finished their UI work; equal to _totalThread once
        /// loading is complete.
        /// </summary>
        private int _totalThreadCount;
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer component container when there is one, then lets the base class
        /// dispose the rest.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01TS_959 = new System.Windows.Forms.Panel();
            this.ultraTabPage_TB3950321 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TB3950321 = new System.Windows.Forms.Panel();
            this.ultraTabPage_PNG_959_301 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_PNG301 = new System.Windows.Forms.Panel();
            this.ultraTabPage_PNG_959_301_moi = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel_PNG301_22022016 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D01TS_959.SuspendLayout();
            this.ultraTabPage_TB3950321.SuspendLayout();
            this.ultraTabPage_PNG_959_301.SuspendLayout();
            this.ultraTabPage_PNG_959_301_moi.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS_959);
            this.uTab.Controls.Add(this.ultraTabPage_TB3950321);
            this.uTab.Controls.Add(this.ultraTabPage_PNG_959_301);
            this.uTab.Controls.Add(this.ultraTabPage_PNG_959_301_moi);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(185, 0);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_D01TS_959;
            ultraTab2.Text = "D01-TS";
            ultraTab3.TabPage = this.ultraTabPage_TB3950321;
            ultraTab3.Text = "TB 3950321";
            ultraTab4.TabPage = this.ultraTabPage_PNG_959_301;
            ultraTab4.Text = "PGN 301";
            ultraTab5.TabPage = this.ultraTabPage_PNG_959_301_moi;
            ultraTab5.Text = "PGN 301 (mới)";
            ultraTab6.TabPage = this.ultraTabPage_DinhKem;
            ultraTab6.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_DanhSach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DanhSach.Name = "";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "";
            this.panel_DanhSach.Size = new System.Drawing.Size(778, 318);
            this.panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_D01TS_959
            // 
            this.ultraTabPage_D01TS_959.AccessibleName = "";
            this.ultraTabPage_D01TS_959.Controls.Add(this.panel_D01TS_959);
            this.ultraTabPage_D01TS_959.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS_959.Name = "";
            this.ultraTabPage_D01TS_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_D01TS_959
            // 
            this.panel_D01TS_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01TS_959.Location = new System.Drawing.Point(0, 0);
            this.panel_D01TS_959.Name = "";
            this.panel_D01TS_959.Size = new System.Drawing.Size(778, 318);
            this.panel_D01TS_959.TabIndex = 3;
            // 
            // ultraTabPage_TB3950321
            // 
            this.ultraTabPage_TB3950321.Controls.Add(this.panel_TB3950321);
            this.ultraTabPage_TB3950321.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TB3950321.Name = "";
            this.ultraTabPage_TB3950321.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TB3950321
            // 
            this.panel_TB3950321.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TB3950321.Location = new System.Drawing.Point(0, 0);
            this.panel_TB3950321.Name = "";
            this.panel_TB3950321.Size = new System.Drawing.Size(778, 318);
            this.panel_TB3950321.TabIndex = 2;
            // 
            // ultraTabPage_PNG_959_301
            // 
            this.ultraTabPage_PNG_959_301.Controls.Add(this.panel_PNG301);
            this.ultraTabPage_PNG_959_301.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_PNG_959_301.Name = "";
            this.ultraTabPage_PNG_959_301.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_PNG301
            // 
            this.panel_PNG301.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PNG301.Location = new System.Drawing.Point(0, 0);
            this.panel_PNG301.Name = "";
            this.panel_PNG301.Size = new System.Drawing.Size(778, 318);
            this.panel_PNG301.TabIndex = 3;
            // 
            // ultraTabPage_PNG_959_301_moi
            // 
            this.ultraTabPage_PNG_959_301_moi.Controls.Add(this.panel_PNG301_22022016);
            this.ultraTabPage_PNG_959_301_moi.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_PNG_959_301_moi.Name = "";
            this.ultraTabPage_PNG_959_301_moi.Size = new System.Drawing.Size(778, 318);
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Enabled = false;
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Name = "";
            this.panel_Dinhkem.Size = new System.Drawing.Size(778, 318);
            this.panel_Dinhkem.TabIndex = 2;
            this.panel_Dinhkem.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Dinhkem_Paint);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance1;
            this.btnNapDuLieu.Location = new System.Drawing.Point(205, 26);
            this.btnNapDuLieu.Name = "";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance2;
            this.btnSaoChep.Location = new System.Drawing.Point(347, 26);
            this.btnSaoChep.Name = "";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance3;
            this.btnLamMoi.Location = new System.Drawing.Point(487, 26);
            this.btnLamMoi.Name = "";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new System.Drawing.Point(631, 26);
            this.btnXoa.Name = "";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance5;
            this.btnGhi.Location = new System.Drawing.Point(744, 26);
            this.btnGhi.Name = "";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new System.Drawing.Point(857, 26);
            this.btnDong.Name = "";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11: Xóa dòng";
            this.lbXoadong.Click += new System.EventHandler(this.lbXoadong_Click);
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.btnSaoChep);
            this.panel1.Controls.Add(this.btnNapDuLieu);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "";
            this.panel1.Size = new System.Drawing.Size(967, 66);
            this.panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(242, 3);
            this.lbfilemau.Name = "";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "";
            this.panel2.Size = new System.Drawing.Size(967, 347);
            this.panel2.TabIndex = 20;
            this.panel2.Controls.SetChildIndex(this.panel_KyKeKhai, 0);
            this.panel2.Controls.SetChildIndex(this.uTab, 0);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Name = "";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(185, 347);
            this.panel_KyKeKhai.TabIndex = 19;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_PNG301_22022016
            // 
            this.panel_PNG301_22022016.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_PNG301_22022016.Location = new System.Drawing.Point(0, 0);
            this.panel_PNG301_22022016.Name = "";
            this.panel_PNG301_22022016.Size = new System.Drawing.Size(778, 318);
            this.panel_PNG301_22022016.TabIndex = 4;
            // 
            // _959_HoSoChotBHXH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_HoSoChotBHXH";
            this.Size = new System.Drawing.Size(967, 413);
            this.Load += new System.EventHandler(this.ThuBHXH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_D01TS_959.ResumeLayout(false);
            this.ultraTabPage_TB3950321.ResumeLayout(false);
            this.ultraTabPage_PNG_959_301.ResumeLayout(false);
            this.ultraTabPage_PNG_959_301_moi.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// List tab page; ClickF5 sets its error image when the list check fails, and ReserTabpage
        /// clears it.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_DanhSach;
        /// <summary>
        /// Attachment tab page; the designer creates it disabled, and SendData_Dinhkem makes its
        /// tab visible on every load.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_Dinhkem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS_959;
        private System.Windows.Forms.Panel panel_D01TS_959;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TB3950321;
        private System.Windows.Forms.Panel panel_TB3950321;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_PNG_959_301;
        private System.Windows.Forms.Panel panel_PNG301;
        /// <summary>
        /// Tab page whose panel hosts the "PGN 301 (mới)" control added in the constructor.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_PNG_959_301_moi;
        private System.Windows.Forms.Panel panel_PNG301_22022016;

        #endregion

    }
}
