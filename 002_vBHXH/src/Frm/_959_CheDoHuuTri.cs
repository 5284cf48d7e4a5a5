/*
 * Hosts a declaration-period screen that joins a document list control with four form tabs (PGN
 * 606, 12-HSB, 13-HSB and 14-HSB) and keeps them in step. A period picker raises events that this
 * class handles to set the period, the reference id and which tabs are shown. The reference id is
 * pushed to every child control before any of them loads. The list control reports which documents
 * are ticked, and each ticked document gets its tab shown and its form loaded. This happens one at
 * a time through CheckHoSo, or in bulk through short-lived threads that marshal their work back to
 * the UI thread. Saving checks the list and every visible tab before anything is written, and
 * function keys act on whichever tab is active.
 */
using sdenum;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Threading;
using Infragistics.Win;
using vBHXH.Utils;
using vBHXH.FrmUserControl;
using System.Drawing;
using System.Reflection;
using System.IO;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Models;
using Resources = vBHXH.MainResource;

namespace vBHXH.Frm
{
    public partial class _959_CheDoHuuTri : BaseDanhsach
    {
        #region Instan class
        /// <summary>
        /// Child controls are created once in the constructor and docked into the designer panels.
        /// Every other method talks to these instances, which is why they are readonly.
        /// </summary>
        readonly _959_CheDoHuuTri_DanhSachHoSo _usercontrolDs;
        readonly HSB_12 _usercontrol_12_HSB;
        readonly PGN_606 _usercontrol_PGN_606;
        readonly HSB_13 _usercontrol_13_HSB;
        readonly HSB_14 _usercontrol_14_HSB;
        readonly PhieuGiaoNhan_601 _usercontrol_PGN_601;
        /// <summary>
        /// Period picker. The constructor subscribes to its events, and that is how this form
        /// learns the chosen period, reference and key state.
        /// </summary>
        readonly FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        #endregion
        #region Biến
        /// <summary>
        /// Current reference id, handed to each form control just before it loads. SetIdRefAllTab
        /// replaces it, and the loading threads read it.
        /// </summary>
        private string _idref = AlertResource.Error_System;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F11 and Esc, while F12 still closes. It is
        /// set only through HideButton.
        /// </summary>
        bool _checkkeys = false;
        #region ThreadLoading
        /// <summary>
        /// Guards _totalThreadCount, so two threads finishing together cannot both miss the final
        /// count or both reach it.
        /// </summary>
        private object _lockTotal = new object();
        /// <summary>
        /// Number of threads launched by the current SetDataFormChildTest run. The thread whose
        /// increment reaches this value re-enables the form.
        /// </summary>
        private int _totalThread = 0;
        /// <summary>
        /// Threads of the current run that have finished so far. It is reset to zero before any
        /// thread starts.
        /// </summary>
        private int _totalThreadCount = 0;
        #endregion
        /// <summary>
        /// Alias for the designer's PGN tab page field, used by SetDataFormChild and the loading
        /// threads. The setter rebinds that field itself.
        /// </summary>
        private UltraTabPageControl PGN_606_TabPage
        {
            get { return ultraTabPage_PGN; }
            set { ultraTabPage_PGN = value; }
        }
        private UltraTabPageControl HSB_12_TabPage
        {
            get { return ultraTabPage_12HSB; }
            set { ultraTabPage_12HSB = value; }
        }
        private UltraTabPageControl HSB_13_TabPage
        {
            get { return ultraTabPage_13HSB; }
            set { ultraTabPage_13HSB = value; }
        }
        private UltraTabPageControl HSB_14_TabPage
        {
            get { return ultraTabPage_14HSB; }
            set { ultraTabPage_14HSB = value; }
        }
        /// <summary>
        /// Period shown by this form. It comes from the constructor argument and is replaced by
        /// LoadKyKeKhai with the first period in its list.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        #endregion
        /// <summary>
        /// Builds the child controls and docks each one into its tab panel. It then subscribes to
        /// the period picker and list events, so later selections flow back into this class. Any
        /// exception is shown to the user and leaves the form partly built.
        /// </summary>
        public _959_CheDoHuuTri(kykekhai kykekhai)
        {

            try
            {
                InitializeComponent();

                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                _usercontrol_PGN_606 = new PGN_606();
                ControlsProcess.AddControlToPanel(panel_PGN, _usercontrol_PGN_606);

                _usercontrol_12_HSB = new HSB_12(false);
                ControlsProcess.AddControlToPanel(panel_12HSB, _usercontrol_12_HSB);

                _usercontrol_13_HSB = new HSB_13(false);
                ControlsProcess.AddControlToPanel(panel_13HSB, _usercontrol_13_HSB);

                _usercontrol_14_HSB = new HSB_14(false);
                ControlsProcess.AddControlToPanel(panel_14HSB, _usercontrol_14_HSB);

                _usercontrolDs = new _959_CheDoHuuTri_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                // The list control calls CheckHoSo each time a document's tick changes, which
                // shows or hides the matching tab.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                Kykekhai = kykekhai;

                // Renumbers the tab indexes of controls in this container now that the child
                // controls are in place.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this);
                // The Ctrl+Tab and Ctrl+Shift+Tab mappings are collected here and removed in a
                // second loop, because removing them inside the first foreach would change
                // KeyActionMappings while it is being enumerated.
                List<KeyActionMappingBase> keyactionmappingsremove = new List<KeyActionMappingBase>();

                foreach (var keyactionmapping in uTab.KeyActionMappings)
                {
                    if (keyactionmapping.KeyCode == Keys.Tab)
                    {
                        if (keyactionmapping.SpecialKeysRequired == SpecialKeys.Ctrl
                           || keyactionmapping.SpecialKeysRequired == (SpecialKeys.Shift | SpecialKeys.Ctrl))
                        {
                            keyactionmappingsremove.Add(keyactionmapping);
                        }
                    }
                }

                foreach (var keyactionmapping in keyactionmappingsremove)
                {
                    // Once these mappings are gone, the tab control no longer switches tabs on
                    // Ctrl+Tab or Ctrl+Shift+Tab.
                    uTab.KeyActionMappings.Remove(keyactionmapping);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Period-picker handler. Sender is not read, so LoadKyKeKhai can call it with null.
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
        /// Copies one period to the list control and to all four form controls as strings. For
        /// example, dot 2 and month 7 become "2" and "7" on each control. Nothing loads here, so
        /// the order of the copies does not matter.
        /// </summary>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();

                _usercontrol_12_HSB.Dot = dot.ToString();
                _usercontrol_12_HSB.Thang = thang.ToString();
                _usercontrol_12_HSB.Nam = nam.ToString();

                _usercontrol_PGN_606.Dot = dot.ToString();
                _usercontrol_PGN_606.Thang = thang.ToString();
                _usercontrol_PGN_606.Nam = nam.ToString();

                _usercontrol_13_HSB.Dot = dot.ToString();
                _usercontrol_13_HSB.Thang = thang.ToString();
                _usercontrol_13_HSB.Nam = nam.ToString();

                _usercontrol_14_HSB.Dot = dot.ToString();
                _usercontrol_14_HSB.Thang = thang.ToString();
                _usercontrol_14_HSB.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        /// <summary>
        /// Clears every tab's icon, including error marks left by ClickF5, and then enables or
        /// disables the whole tab control according to b.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (UltraTab tabpagenew in uTab.Tabs)
                {
                    tabpagenew.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Uses only the first period in the list, and an empty list leaves everything unchanged.
        /// The calls run in this order: hide the form tabs, enable the tab control, set the period,
        /// turn the shortcut keys on, then set the reference. Setting the reference loads the list
        /// and shows tabs for ticked documents. Selecting tab 0 last brings the user back to the
        /// document list.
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
                    // Passing false clears _checkkeys, so the shortcut keys work again.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        /// <summary>
        /// Stores the reference, sets it on the list and loads the list, then sets it on each form
        /// control. Finally it reopens tabs according to the loaded check states.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {

                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                // The list loads before LoadTabByCheckState reads LstDanhMucHs, so the tab choice
                // reflects this reference.
                _usercontrolDs.Load_FormDanhSach();
                _usercontrol_PGN_606.IdRef = idRef;
                _usercontrol_12_HSB.IdRef = idRef;
                _usercontrol_13_HSB.IdRef = idRef;
                _usercontrol_14_HSB.IdRef = idRef;

                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Does nothing when the list holds no status rows. Otherwise it passes all of them to
        /// SetDataFormChildTest, which shows or hides each form tab.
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
        /// Shows or hides the four form tabs together. The document list tab is left as it is.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                ultraTabPage_PGN.Tab.Visible = b;
                ultraTabPage_12HSB.Tab.Visible = b;
                ultraTabPage_13HSB.Tab.Visible = b;
                ultraTabPage_14HSB.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Raised by the list control when a document is ticked or unticked. The value i is the
        /// document name that SetDataFormChild compares against resource strings.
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
        /// <summary>
        /// Handles a single document on the UI thread, and a name that matches none of the four
        /// resources changes nothing. Unchecking only hides the tab and leaves the control's data
        /// alone. Checking gives the control the current _idref and calls LoadForm again.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // For example, i equal to txtpgn606 with check true shows the PGN tab, sets its
                // IdRef and loads its form.
                if (i.Equals(Resources.txtpgn606))
                {
                    if (check)
                    {
                        PGN_606_TabPage.Tab.Visible = true;
                        _usercontrol_PGN_606.IdRef = _idref;
                        _usercontrol_PGN_606.LoadForm();
                    }
                    else
                    {
                        PGN_606_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(Resources.txt12hsb959))
                {
                     if (check)
                     {
                         HSB_12_TabPage.Tab.Visible = true;
                         _usercontrol_12_HSB.IdRef = _idref;
                         _usercontrol_12_HSB.LoadForm();

                     }
                     else
                     {
                         HSB_12_TabPage.Tab.Visible = false;
                     }

                }
                if (i.Equals(Resources.txt13hsb959))
                {
                    if (check)
                    {
                        HSB_13_TabPage.Tab.Visible = true;
                        _usercontrol_13_HSB.IdRef = _idref;
                        _usercontrol_13_HSB.LoadForm();
                    }
                    else
                    {
                        HSB_13_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(Resources.txt14hsb959))
                {

                   if (check)
                     {
                         HSB_14_TabPage.Tab.Visible = true;
                         _usercontrol_14_HSB.IdRef = _idref;
                         _usercontrol_14_HSB.LoadForm();
                     }
                     else
                     {
                         HSB_14_TabPage.Tab.Visible = false;
                     }
                    
                }
                 

                 
               
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
       
        /// <summary>
        /// Bulk version of SetDataFormChild covering every status row. Unticked documents have
        /// their tab hidden immediately, and each ticked one gets a thread that shows the tab and
        /// loads the form. While those threads run, the form is disabled and a loading window is
        /// shown, and the last thread to finish undoes both.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Room for 20 threads, and each ticked row whose name matches one of the four
                // resources takes one slot.
                const int _threadMax = 20;

                Thread[] arrThread = new Thread[_threadMax];
                int count = 0;
                // Reset before any thread starts, so the completion check counts only this run.
                _totalThread = 0;
                _totalThreadCount = 0;
                #region lap....

                #region PGN 606
                foreach (TrangThaiHoSo i in items)
                {
                    if (i.TenHoSo.Equals(Resources.txtpgn606))
                    {
                        if (i.TrangThai)
                        {
                            arrThread[count] = new Thread(SendData_PGN606);
                            count = count + 1;
                        }
                        else
                        {
                            PGN_606_TabPage.Tab.Visible = false;
                        }
                    }
                    if (i.TenHoSo.Equals(Resources.txt12hsb959))
                    {
                        if (i.TrangThai)
                        {
                            arrThread[count] = new Thread(SendData_12HSB959);
                            count = count + 1;
                        }
                        else
                        {
                            HSB_12_TabPage.Tab.Visible = false;
                        }
                    }
                    if (i.TenHoSo.Equals(Resources.txt13hsb959))
                    {
                        if (i.TrangThai)
                        {
                            arrThread[count] = new Thread(SendData_13HSB959);
                            count = count + 1;
                        }
                        else
                        {
                            HSB_13_TabPage.Tab.Visible = false;
                        }
                    }
                    if (i.TenHoSo.Equals(Resources.txt14hsb959))
                    {


                        if (i.TrangThai)
                        {
                            arrThread[count] = new Thread(SendData_14HSB959);
                            count = count + 1;
                        }
                        else
                        {
                            HSB_14_TabPage.Tab.Visible = false;
                        }
                    }
                }
                #endregion
                // Set before the threads start, so each finishing thread compares against the
                // final total. Example: PGN and 13 ticked, 12 and 14 unticked gives count 2. Tabs
                // 12 and 14 are hidden during the loop, and the second thread to finish re-enables
                // the form.
                _totalThread = count;
                if (count > 0)
                {
                    // Disables input to the whole form while the child controls load. The last
                    // thread re-enables it.
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(AlertResource.Alert_ProssesingTitle);
                }
                #region vòng for bắt đầu thực hiện các thread con song song
                if (_totalThread > 0)
                {
                    // Slots past count stay null and are skipped. A newly created thread is
                    // Unstarted, so every filled slot is started once.
                    for (int i = 0; i < _threadMax; i++)
                    {
                        if (arrThread[i] == null)
                        {
                            continue;
                        }
                        if (arrThread[i].ThreadState == ThreadState.Aborted || arrThread[i].ThreadState == ThreadState.Stopped || arrThread[i].ThreadState == ThreadState.Unstarted)
                        {
                            arrThread[i].Start();
                        }
                    }
                }
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #region Thread 1 SendData_12HSB959 và load lại list mẫu
        /// <summary>
        /// Runs on a worker thread but does all control work through Invoke. The show, IdRef and
        /// LoadForm steps therefore execute on the UI thread in that order, while this thread waits
        /// for each one.
        /// </summary>
        public void SendData_12HSB959()
        {
            this.Invoke(new System.Action(() => HSB_12_TabPage.Tab.Visible = true));

            this.Invoke(new System.Action(() => _usercontrol_12_HSB.IdRef = _idref));
            this.Invoke(new System.Action(() => _usercontrol_12_HSB.LoadForm()));

            // Counting happens under _lockTotal. The thread whose increment equals _totalThread
            // re-enables the form and closes the loading window.
            Monitor.Enter(_lockTotal);
            try
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    // Enabled is set through ThreadProcess because this line runs on the worker
                    // thread, not the UI thread.
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new System.Action(KillThread));
                }
            }
            finally
            {
                Monitor.Exit(_lockTotal);
            }
        }
        #endregion
        #region Thread PGN 606
        /// <summary>
        /// Same steps as SendData_12HSB959, for the PGN 606 tab. Its completion counts toward the
        /// same shared total.
        /// </summary>
        public void SendData_PGN606()
        {
            this.Invoke(new System.Action(() => PGN_606_TabPage.Tab.Visible = true));

            this.Invoke(new System.Action(() => _usercontrol_PGN_606.IdRef = _idref));
            this.Invoke(new System.Action(() => _usercontrol_PGN_606.LoadForm()));

            Monitor.Enter(_lockTotal);
            try
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new System.Action(KillThread));
                }
            }
            finally
            {
                Monitor.Exit(_lockTotal);
            }
        }
        #endregion
        #region Thread 2 SendData_13HSB959 và load lại list mẫu
        /// <summary>
        /// Same steps as SendData_12HSB959, for the 13-HSB tab, sharing the same counter and lock.
        /// </summary>
        public void SendData_13HSB959()
        {
            this.Invoke(new System.Action(() => HSB_13_TabPage.Tab.Visible = true));

            this.Invoke(new System.Action(() => _usercontrol_13_HSB.IdRef = _idref));
            this.Invoke(new System.Action(() => _usercontrol_13_HSB.LoadForm()));
            Monitor.Enter(_lockTotal);
            try
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new System.Action(KillThread));
                }
            }
            finally
            {
                Monitor.Exit(_lockTotal);
            }
        }
        #endregion
        #region Thread 4 SendData_14HSB959 và load lại list mẫu
        /// <summary>
        /// Same steps as SendData_12HSB959, for the 14-HSB tab, sharing the same counter and lock.
        /// </summary>
        public void SendData_14HSB959()
        {
            this.Invoke(new System.Action(() => HSB_14_TabPage.Tab.Visible = true));

            this.Invoke(new System.Action(() => _usercontrol_14_HSB.IdRef = _idref));
            this.Invoke(new System.Action(() => _usercontrol_14_HSB.LoadForm()));

            Monitor.Enter(_lockTotal);
            try
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new System.Action(KillThread));
                }
            }
            finally
            {
                Monitor.Exit(_lockTotal);
            }

        }

        #endregion
        /// <summary>
        /// Closes the loading window. The last loading thread runs this on the UI thread through
        /// Invoke.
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
        /// Period-picker handler that reads only b. It stores b in _checkkeys, turning the shortcut
        /// keys off when b is true and on when it is false.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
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
        /// <summary>
        /// Shows the F2 and F11 hint labels only on the 12, 13 and 14-HSB tabs. These are the same
        /// tabs that ClickInsert and ClickF11 act on.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                if (ultraTabPage_12HSB.Tab.Active || ultraTabPage_13HSB.Tab.Active || ultraTabPage_14HSB.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }

        #region button key process
        /// <summary>
        /// Maps function keys to actions. F12 always closes the form and returns true to consume
        /// the key. The other keys do nothing while _checkkeys is set, and in every case except F12
        /// the key still goes to the base handler afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickF3();
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }
                        // F5 goes through the button so that the confirmation dialog in
                        // btnGhi_Click is shown.
                        btnGhi.PerformClick();
                        break;
                    case Keys.F11:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickESC();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // If an action throws, the error is shown and the key still gets normal
                // processing.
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
        /// Asks for confirmation, then saves through ClickF5. The success message appears only when
        /// ClickF5 returns true, and focus returns to the button whether or not the save worked.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(Resources.msgThaydoicapnhat, Resources.textCaption,
                                                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        ZMessageNotify.OkInformation(Resources.msgCapNhatThanhCong, Resources.textCaption);
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Calls the ApplicationExit extension on this control. The F12 key reaches this handler
        /// too, through PerformClick.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            this.ApplicationExit();
        }
        /// <summary>
        /// Clears the error icon from the document list tab after a delete or a refresh.
        /// </summary>
        private void ReserTabpage()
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

        

        #region Public Funcitons
        /// <summary>
        /// Validates everything, then saves. It returns false when the list fails validation, when
        /// any visible form tab is flagged, or when an exception occurs, and otherwise returns the
        /// result of Ghi_DanhSachHoSo. Nothing is written unless every check passes.
        /// </summary>
        public bool ClickF5()
        {
            bool valued = true;
            try
            {
                ZThreadLoadingFrm.ShowForm(AlertResource.Alert_ProssesingTitle);
                Assembly asm = Assembly.GetExecutingAssembly();
                // The error icon is read from an embedded resource. If the stream is absent, image
                // stays null and flagged tabs get no mark.
                Stream checkImage = asm.GetManifestResourceStream(Resources.txtImageError);
                Bitmap image = null;
                if (checkImage != null)
                {
                    image = new Bitmap(checkImage);
                }
                bool validatedanhsach = _usercontrolDs.ValidateData();
                bool validate = true;
                // A failing list stops the save here: the loading window closes, an error is shown
                // and the list tab gets the icon.
                if (!validatedanhsach)
                {
                    ZThreadLoadingFrm.CloseForm();
                    Invoke(new System.Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = image;
                    return false;
                }

                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                // Starts as the generic message and is replaced by a message naming each flagged
                // tab.
                string strCheckNoiLuu = Resources.msgCheckGhi;

                #region PGN 606 
                // Each visible form tab is checked in turn, and hidden tabs are skipped. A true
                // result from its ValidateData sets the icon and clears valued, while a false
                // result clears the icon. Example: with 12 and 14 visible, 12 returning true and
                // 14 returning false marks only 12, and the save is refused.
                if (ultraTabPage_PGN.Tab.Visible)
                {
                    validate = _usercontrol_PGN_606.ValidateData();
                    if (!validate)
                    {
                        ultraTabPage_PGN.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_PGN.Tab.Appearance.Image = image;
                        valued = false;
                        strCheckNoiLuu = string.Format(Resources.msgErrorGhi, ultraTabPage_PGN.Tab.Text);
                    }
                }
                #endregion
                #region 12
                if (ultraTabPage_12HSB.Tab.Visible)
                {
                    validate = _usercontrol_12_HSB.ValidateData();
                    if (!validate)
                    {
                        ultraTabPage_12HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_12HSB.Tab.Appearance.Image = image;
                        valued = false;
                        strCheckNoiLuu = string.Format(Resources.msgErrorGhi, ultraTabPage_12HSB.Tab.Text);
                    }
                }
                #endregion
                #region 13
                if (ultraTabPage_13HSB.Tab.Visible)
                {
                    validate = _usercontrol_13_HSB.ValidateData();
                    if (!validate)
                    {
                        ultraTabPage_13HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_13HSB.Tab.Appearance.Image = image;
                        valued = false;
                        strCheckNoiLuu = string.Format(Resources.msgErrorGhi, ultraTabPage_13HSB.Tab.Text);
                    }
                }
                #endregion
                #region 14
                if (ultraTabPage_14HSB.Tab.Visible)
                {
                    validate = _usercontrol_14_HSB.ValidateData();
                    if (!validate)
                    {
                        ultraTabPage_14HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_14HSB.Tab.Appearance.Image = image;
                        valued = false;
                        strCheckNoiLuu = string.Format(Resources.msgErrorGhi, ultraTabPage_14HSB.Tab.Text);
                    }
                }
                #endregion

                // Any flagged tab stops the save before the list or any form is written.
                if (!valued)
                {
                    ZThreadLoadingFrm.CloseForm();
                    ZMessageNotify.OkError(AlertResource.Error_Update, AlertResource.Error_Title);
                    return false;
                }



                // To reach this point, every visible tab must have returned false. So validate is
                // false whenever a tab is visible, and each visible form is saved after the list.
                if (validatedanhsach)
                {
                    // valued now holds the list save result, and that becomes the return value.
                    valued = _usercontrolDs.Ghi_DanhSachHoSo();

                    #region PGN 606 
                    if (ultraTabPage_PGN.Tab.Visible)
                    {
                        if (!validate)
                        {
                            _usercontrol_PGN_606.SaveAndLoad();
                        }
                    }
                    #endregion

                    #region 12
                    if (ultraTabPage_12HSB.Tab.Visible)
                    {
                        if (!validate)
                        {
                            _usercontrol_12_HSB.SaveAndLoad();
                        }
                    }
                    #endregion
                    #region 13
                    if (ultraTabPage_13HSB.Tab.Visible)
                    {
                        if (!validate)
                        {
                            _usercontrol_13_HSB.SaveAndLoad();
                        }
                    }
                    #endregion
                    #region 14
                    if (ultraTabPage_14HSB.Tab.Visible)
                    {
                        if (!validate)
                        {
                            _usercontrol_14_HSB.SaveAndLoad();
                        }
                    }
                    #endregion
                }

                // The loading window opened at the start is closed on the success path as well.
                ZThreadLoadingFrm.CloseForm();
                return valued;
            }
            catch (Exception ex)
            {
                ZThreadLoadingFrm.CloseForm();
                ex.ShowException();
                return false;
            }
        }
        /// <summary>
        /// Deletes a row on whichever grid tab is active. The list and PGN tabs ignore F11.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_12HSB.Tab.Active)
                {
                    _usercontrol_12_HSB.XoaDong();
                }
                if (ultraTabPage_13HSB.Tab.Active)
                {
                    _usercontrol_13_HSB.XoaDong();
                }
                if (ultraTabPage_14HSB.Tab.Active)
                {
                    _usercontrol_14_HSB.XoaDong();
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Inserts a row on whichever grid tab is active. The list and PGN tabs ignore F2.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_12HSB.Tab.Active)
                {
                    _usercontrol_12_HSB.Keys_Insert();
                }
                if (ultraTabPage_13HSB.Tab.Active)
                {
                    _usercontrol_13_HSB.Keys_Insert();
                }
                if (ultraTabPage_14HSB.Tab.Active)
                {
                    _usercontrol_14_HSB.Keys_Insert();
                }



            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        /// <summary>
        /// Passes the tab control to the shared delete routine, telling it whether the list tab is
        /// active. After a successful delete from the list, the list tab is reselected, the form
        /// tabs are reopened from the new check states and the list tab's error icon is cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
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
        /// Follows the same pattern as ClickF3, using the shared refresh routine. After a
        /// successful refresh of the list, the form tabs are rebuilt from the check states.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                bool check = BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active);
                if (check && ultraTabPage_DanhSach.Tab.Active)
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
        #endregion
        #endregion
    }
}
