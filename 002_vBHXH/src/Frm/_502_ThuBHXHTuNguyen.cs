/*
 * Hosts a record list and up to four dependent tabs (three forms and one attachment grid), all
 * tied to one declaration-period record id held as text. A period control raises events that push
 * the period, the id and the shortcut-key state into this container. Setting the id reloads the
 * list, and its checked entries decide which form tabs are shown and loaded: one at a time through
 * CheckHoSo, or all together on worker threads that marshal UI work back with Invoke and count
 * completions under a shared lock. Buttons and function keys act on whichever tab is active, and
 * saving validates the list and every visible tab before writing any of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using System.Linq.Expressions;
using sdenum;
using System.Threading;

namespace vBHXH.Frm
{
    public partial class _502_ThuBHXHTuNguyen : Base.BaseDanhsach
    {
        /// <summary>
        /// Each child control is created once in the constructor and kept for the form's lifetime.
        /// The list, form and attachment controls are hosted inside tab panels. The period control
        /// is used only through its events and the F1 and F4 keys.
        /// </summary>
        private readonly _502_DanhSachHoSo _usercontrolDs;
        private readonly TK01_TS_959 _usercontrol_TK01TS_959;
        private readonly D01b_TS _usercontrol_D01b_TS;
        private readonly D05_TS_959 _usercontrol_D05TS_959;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Current record id as text. SetIdRefAllTab copies it into every child control, and the
        /// tab loaders reuse it. F7 passes it through int.Parse, so a non-numeric value makes
        /// copying fail with an exception that ShowException reports.
        /// </summary>
        private string _idref = "195852";
        /// <summary>
        /// When true, F2, F3, F5, F7, F8, F11 and Escape go straight to the base handler and the
        /// form does nothing with them. Only HideButton sets this flag.
        /// </summary>
        private bool _checkkeys;
        private bool isDinhkem = false;
        /// <summary>
        /// Raised only by ShowWaiting in this class, with a null sender.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog = null;
        public event CustomHandler2 UpdateDialog = null;
        public event CustomHandler3 ShowThreadLoading = null;
        public event CustomHandler4 KillThreadLoading = null;

        /// <summary>
        /// The setter replaces the designer field itself, so every Visible and Active check in this
        /// class that names ultraTabPage_TK01TS_959 follows the new page.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl TK01TS_959_TabPage
        {
            get { return ultraTabPage_TK01TS_959; }
            set { ultraTabPage_TK01TS_959 = value; }
        }
        /// <summary>
        /// Same pattern as above for the D01b page. SetDataFormChild and the thread loaders reach
        /// the page through this property.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01b_TS_TabPage
        {
            get { return ultraTabPage_D01bTS; }
            set { ultraTabPage_D01bTS = value; }
        }
        /// <summary>
        /// Same pattern for the D05 page. Its Tab.Visible flag decides whether ClickF5 validates
        /// and saves this form.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D05TS_959_TabPage
        {
            get { return ultraTabPage_D05TS_959; }
            set { ultraTabPage_D05TS_959 = value; }
        }
        /// <summary>
        /// Same pattern for the attachment page. SendData_Dinhkem makes its tab visible through
        /// this property on every bulk load.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        /// <summary>
        /// Builds the child controls, places them in their panels and wires the period control's
        /// events to the handlers below. Any exception is shown to the user, and construction then
        /// stops wherever it failed.
        /// </summary>
        public _502_ThuBHXHTuNguyen(kykekhai kykekhai)
        {
            try
            {
                // Must run first, because the host panels and uTab used below are created there.
                InitializeComponent();

                // The period control drives this form through five events: load all tabs for an
                // id, enable the list, hide form tabs, set the period, and toggle shortcut keys.
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetDotNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                _usercontrolDs = new _502_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                // The list control reports each checkbox change through CheckHoSo, which shows or
                // hides the matching tab at once.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                _usercontrol_TK01TS_959 = new TK01_TS_959(false);
                ControlsProcess.AddControlToPanel(panel_TK01TS_959, _usercontrol_TK01TS_959);


                _usercontrol_D01b_TS = new D01b_TS("");
                ControlsProcess.AddControlToPanel(panel_D01b_TS, _usercontrol_D01b_TS);


                _usercontrol_D05TS_959 = new D05_TS_959();
                ControlsProcess.AddControlToPanel(panel_D05TS_959, _usercontrol_D05TS_959);


                // Keeps the period passed in; F7 later reads its Loai and hands the whole object
                // to the copy dialogs.
                Kykekhai = kykekhai;
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);


                // Reorders tab indexes across all nested controls now that every child control is
                // in place.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                // Collects Ctrl+Tab and Ctrl+Shift+Tab mappings first. They are removed in a
                // second loop, so the mapping collection is not changed while it is being
                // enumerated. After that, these keys no longer trigger the tab control's own
                // actions.
                var lst = new List<Infragistics.Win.KeyActionMappingBase>();
                foreach (var a in uTab.KeyActionMappings)
                {
                    if (a.KeyCode == System.Windows.Forms.Keys.Tab)
                    {
                        if (a.SpecialKeysRequired == Infragistics.Win.SpecialKeys.Ctrl
                            || a.SpecialKeysRequired == Infragistics.Win.SpecialKeys.CtrlShift)
                        {
                            lst.Add(a);
                        }
                    }
                }
                foreach (var a in lst) uTab.KeyActionMappings.Remove(a);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        //Component event
        public void SetDotNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                // Event handler form of GanDotThangNam; the sender is ignored.
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                // The D05 control receives the period as integers, while the list receives month
                // and year as strings. For example, month 3 becomes "3" with no leading zero.
                _usercontrol_D05TS_959.Thang = thang;
                _usercontrol_D05TS_959.Nam = nam;
                _usercontrol_D05TS_959.Dot = dot;

                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears any error image left on the tabs by a failed save, then enables or
                // disables the whole tab strip according to the flag.
                foreach (var a in uTab.Tabs)
                {
                    a.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {

                ex.ShowException();
            }
        }
        public void LoadKyKeKhai(IList<nhibernateCor.Domain.kykekhai> lstKyKeKhai)
        {
            try
            {
                // An empty list leaves the form untouched. Otherwise only the first period is
                // used.
                if (lstKyKeKhai.Count > 0)
            {
                this.Kykekhai = lstKyKeKhai[0];

                // Order matters: form tabs are hidden and the strip enabled before the id is set.
                // Otherwise tabs left visible from an earlier period could stay shown and be
                // validated on save.
                Hide_All_TabControl(null, false);
                Load_DanhSach(null, true);
                SetDotNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                // Passing false re-enables the shortcut keys that _checkkeys guards.
                HideButton(null, 0, false);
                // Runs last, because it reloads the list and starts the tab loaders with the
                // period's id.
                SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);

                // Returns focus to the list tab, which is always the first tab in the strip.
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

        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                // The id is stored before the list loads, because the loader threads started by
                // LoadTabByCheckState read _idref.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                // Must finish before LoadTabByCheckState, which reads the list's LstDanhMucHs.
                _usercontrolDs.Load_FormDanhSach();

                // The child controls only receive the id here; their data is reloaded by
                // SetDataFormChild or by the loader threads.
                _usercontrol_TK01TS_959.IdRef = idRef;
                _usercontrol_D01b_TS.IdRef = idRef;
                _usercontrol_D05TS_959.IdRef = idRef;
                _usercontrolDinhKem.IdRef = idRef;

                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public void LoadTabByCheckState()
        {
            try
            {
                // With no list entries no threads are started and no loading form appears.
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
        
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only the three form tabs are hidden; the list and attachment tabs keep their
                // visibility.
                ultraTabPage_TK01TS_959.Tab.Visible = b;
                ultraTabPage_D05TS_959.Tab.Visible = b;
                ultraTabPage_D01bTS.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                
                ex.ShowException();
            }
        }
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                // Forwards a single checkbox change from the list control.
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                //Hien thi tab va gan id cho cac tab control co check
                if (i.Equals(MainResource.txttk01ts959))
                {
                    // A checked entry shows the tab, gives it the current id and reloads it. An
                    // unchecked entry only hides the tab and leaves its data in the control.
                    if (check)
                    {
                        TK01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK01TS_959.IdRef = _idref;
                        _usercontrol_TK01TS_959.LoadForm();
                        
                    }
                    else
                        TK01TS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01b_TS_TabPage.Tab.Visible = true;
                        _usercontrol_D01b_TS.IdRef = _idref;
                        _usercontrol_D01b_TS.LoadForm();
                    }
                    else
                        D01b_TS_TabPage.Tab.Visible = false;
                }
                // The attachment test is an else-if of this D05 test, so it is evaluated only when
                // i does not match the D05 name.
                if (i.Equals(MainResource.txtd05ts959))
                {
                    if (check)
                    {
                        D05TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D05TS_959.IdRef = _idref;
                        _usercontrol_D05TS_959.LoadForm();
                    }
                    else
                        D05TS_959_TabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // A checked attachment entry adds a row keyed by its file name and link
                        // id. An unchecked entry removes the row with that link id.
                        Dictionary<string, string> dic = new Dictionary<string, string>
                        {
                            { "FileName", filename },
                            { "LienKetID", idLienKet }
                        };
                        _usercontrolDinhKem.Keys_Insert(dic);
                    }
                    else
                    {
                        _usercontrolDinhKem.XoaDong(idLienKet);
                    }
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        public void SendData_Dinhkem()
        {
            // Runs on a worker thread, so each UI change goes through Invoke. Each Invoke blocks
            // until the UI thread has run it, so the four steps happen in this order.
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // Each loader increments the shared count under the lock. The loader that brings it
            // equal to _totalThread re-enables the form and closes the loading form. Exactly one
            // thread sees equality, because both the increment and the check run inside the lock.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Starts one worker thread per tab to load, with room for 20. The attachment
                // loader is always queued first, so thread_count starts at 1, and the loading form
                // and disabled state always apply.
                Thread[] thread = new Thread[20];
                var thread_count = 0;
                // Both counters are reset before any thread starts. A count left over from an
                // earlier load would otherwise reach the new total early or miss it.
                _totalThread = 0;
                _totalThreadCount = 0;
                  thread[thread_count] = new Thread(SendData_Dinhkem);
                  thread_count++;
                    
                foreach (var a in items)
                {
                    // For each list entry, a checked form adds its loader thread, while an
                    // unchecked form has its tab hidden here on the UI thread. Example: D05
                    // checked and TK01 checked gives three threads (attachment, D05, TK01), so
                    // _totalThread is 3, and the third loader to finish re-enables the form.
                    if (a.TenHoSo.Equals(MainResource.txtd05ts959))
                    {
                        if (a.TrangThai == true)
                        {
                            thread[thread_count] = new Thread(SendData_D05TS959);
                            thread_count++;
                        }
                        else D05TS_959_TabPage.Tab.Visible = false;
                    }        
                    if (a.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (a.TrangThai == true)
                        {
                            thread[thread_count] = new Thread(SendData_TK1TS959);
                            thread_count++;
                        }
                        else
                            TK01TS_959_TabPage.Tab.Visible = false;
                    }

                    if (a.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (a.TrangThai == true)
                        {
                            thread[thread_count] = new Thread(SendData_D01bTS);
                            thread_count++;
                        }
                        else
                            D01b_TS_TabPage.Tab.Visible = false;
                    }
                }
                // The total is fixed before any thread starts, so the first loader to finish
                // already compares against the final count.
                _totalThread = thread_count;

                // The form stays disabled until the last loader finishes. This blocks input while
                // the tabs are loading.
                if(thread_count > 0){
                this.Enabled = false;

                ZThreadLoadingFrm.ShowForm("Loading Form, Please waitting...",0);
                }

                if (_totalThread > 0)
                    for (var i = 0; i < 20; i++)
                    {
                        if (thread[i] == null) continue;

                        // Threads created above are all Unstarted, so each non-null slot is
                        // started once. Empty slots are skipped.
                        if (thread[i].ThreadState != ThreadState.Aborted &&
                            thread[i].ThreadState != ThreadState.Stopped
                            || thread[i].ThreadState == ThreadState.Unstarted)
                        {
                            thread[i].Start();
                        }
                    }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public void ShowWaiting()
        {
            // Raises ShowDialog directly, so it needs at least one subscriber attached.
            ShowDialog(null);
        }
        
        
        /// <summary>
        /// Same sequence as SendData_Dinhkem for the TK01 tab, including the shared completion
        /// count.
        /// </summary>
        public void SendData_TK1TS959()
        {
            this.Invoke(new Action(() => TK01TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TK01TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_TK01TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        
        /// <summary>
        /// Same sequence for the D01b tab.
        /// </summary>
        public void SendData_D01bTS()
        {
            this.Invoke(new Action(() => D01b_TS_TabPage.Tab.Visible = true));

            this.Invoke(new Action(() => _usercontrol_D01b_TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D01b_TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Same sequence for the D05 tab.
        /// </summary>
        public void SendData_D05TS959()
        {
            this.Invoke(new Action(() => D05TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D05TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D05TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Shared by every loader thread. It guards _totalThreadCount, while _totalThread is
        /// written only on the UI thread before the threads start.
        /// </summary>
        object _lockTotal = new object();
        int _totalThread = 0;
        int _totalThreadCount = 0;

        /// <summary>
        /// Closes the shared loading form. Loaders call it through Invoke, so it runs on the UI
        /// thread.
        /// </summary>
        void KillThread()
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

        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // Only the flag is used; the integer argument is ignored.
                _checkkeys = b;

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Current declaration period, set by the constructor and by LoadKyKeKhai. F7 reads it.
        /// </summary>
        kykekhai Kykekhai
        {
            get;
            set;
        }

        #region event Form Control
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

        private int indexLater;

        #endregion

        /// <summary>
        /// First resets the footer to its most restricted state, then enables what the active tab
        /// supports. Example: on the D01b tab the insert and delete hints stay hidden and copy and
        /// load stay disabled, while delete and refresh are enabled.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                // Only the D05 and TK01 tabs offer a sample file, copy and load.
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                // The attachment tab shows the row hints but disables delete and refresh. Every
                // other tab, the list included, re-enables both.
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
                // Only the TK01 and D05 controls supply a sample file; on other tabs the link does
                // nothing.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.FileMau();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.FileMau();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #region Key

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F1 and F4 always go to the period control, and F12 closes and marks the key as
                // handled. Every other shortcut is skipped while _checkkeys is true.
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        // Both F3 and Escape are ignored on the attachment tab, matching the
                        // disabled buttons there.
                        if (!ultraTabPage_DinhKem.Tab.Active)
                            ClickF3();
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        // F12 is the only key this method consumes. Every other handled key still
                        // falls through to the base handler, whose result is returned.
                        return true;
                    case Keys.F2:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys)
                            return base.ProcessCmdKey(ref msg, keyData);
                        if (!ultraTabPage_DinhKem.Tab.Active)
                            ClickESC();
                        break;
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // Even after an error the key is passed to the base handler, so standard key
                // handling still runs.
                ex.ShowException(); return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion

        #region FormControl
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

        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first. The success message appears only when ClickF5
                // returns true, and focus returns to the Save button either way.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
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
            // Uses the ApplicationExit helper rather than only closing this form.
            this.ApplicationExit();
        }

        private void ReserTabpage()
        {
            try
            {
                // Only the list and D05 tabs have their error images cleared here.
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                ultraTabPage_D05TS_959.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Ghi du lieu vao csdl
        /// </summary>
        /// <returns></returns>
        public bool ClickF5()
        {
            // Returns true only when every check passes and all saves complete. The list is
            // checked first and stops everything on failure. Next, each visible tab is validated,
            // and every failing tab is collected into one message. Nothing is saved unless all
            // checks pass.
            bool kt = true;
            try
            {
                // Every return path closes this loading form again, the exception path included.
                ZThreadLoadingFrm.ShowForm("Loading Form, Please waitting...", 0);
                var assem = System.Reflection.Assembly.GetExecutingAssembly();
                // The error marker image comes from an embedded resource. If the stream is not
                // found, img stays null, and failing tabs get no marker.
                var strm = assem.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap img = null;
                if (strm != null)
                {
                    img = new Bitmap(strm);
                }

                // For the list control, false means invalid.
                var b = _usercontrolDs.ValidateData();
                bool b1 = true, b2 = true;

                if (!b)
                {
                    ZThreadLoadingFrm.CloseForm();
                    this.Invoke(new Action(() => System.Windows.Forms.ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = img;
                    return false;
                }
                    ultraTabPage_DanhSach.Tab.Appearance.Image = null;

                var stringError = new StringBuilder();
                // For the tab controls the meaning is reversed: ValidateData returning true means
                // invalid. A true result marks the tab and sets kt to false. A false result clears
                // its marker.
                if (ultraTabPage_TK01TS_959.Tab.Visible)
                {
                    b1 = _usercontrol_TK01TS_959.ValidateData();
                    if (!b1)
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = img;
                        kt = false;
                        stringError.Append(string.Format(AlertResource.Error_Ghi, AlertResource.Info_TK1TS959));
                    }
                }
                // b1 is reused for each form tab, so after this block it holds the result of the
                // last visible form tab that was checked.
                if (ultraTabPage_D01bTS.Tab.Visible)
                {
                    b1 = _usercontrol_D01b_TS.ValidateData();
                    if (!b1)
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = img;
                        kt = false;
                        stringError.Append(string.Format(AlertResource.Error_Ghi, AlertResource.Info_d01bts2));
                    }
                }
                if (ultraTabPage_D05TS_959.Tab.Visible)
                {
                    b1 = _usercontrol_D05TS_959.ValidateData();
                    if (!b1)
                    {
                        ultraTabPage_D05TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D05TS_959.Tab.Appearance.Image = img;
                        kt = false;
                        stringError.Append(string.Format(AlertResource.Error_Ghi, AlertResource.Info_d05ts959));
                    }
                }

                // The attachment result is kept separately in b2.
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    //true = k hợp hệ
                    b2 = _usercontrolDinhKem.ValidateData();
                    if (!b2)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = img;
                        kt = false;
                        stringError.Append(string.Format(AlertResource.Error_Ghi, AlertResource.Info_dinhkem));
                    }
                }

                // Any failing tab stops the save here. The message lists every failing tab, built
                // from one Error_Ghi entry per failure.
                if (!kt)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(string.Format(MainResource.msgErrorGhi, stringError.ToString()), MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (b)
                {
                    // The list is saved first, then each visible tab through SaveAndLoad, which
                    // also reloads that tab.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_TK01TS_959.Tab.Visible)
                    {
                        if (!b1)
                        {
                            _usercontrol_TK01TS_959.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_D01bTS.Tab.Visible)
                    {
                        if (!b1)
                        {
                            _usercontrol_D01b_TS.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_D05TS_959.Tab.Visible)
                    {
                        if (!b1)
                        {
                            _usercontrol_D05TS_959.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!b2)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }

                if (!kt)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                ZThreadLoadingFrm.CloseForm();
                return kt;
            }
            catch (Exception ex)
            {
                // Any exception closes the loading form and makes the method return false, so
                // btnGhi_Click shows no success message.
                ZThreadLoadingFrm.CloseForm();
                ex.ShowException();
                kt = false;
            }
            return kt;
        }

        /// <summary>
        /// Xoa trong cac Grid
        /// </summary>
        public void ClickF11()
        {
            try
            {
                // Each check uses Active, so only the tab the user is on deletes its current row.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.XoaDong();
                }
                if (ultraTabPage_D01bTS.Tab.Active)
                {
                    _usercontrol_D01b_TS.XoaDong();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.XoaDong();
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
        /// Them dong moi vao Grid
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                // F2 inserts a row only into the active tab's grid.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.Keys_Insert();
                }
                if (ultraTabPage_D01bTS.Tab.Active)
                {
                    _usercontrol_D01b_TS.Keys_Insert();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.Keys_Insert();
                }
                // On the attachment tab the new row gets a fixed file name and a fixed link id
                // rather than values from the list.
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>
                        {
                            { "FileName", "Dinh kem" },
                            { "LienKetID", "195852"
                            }
                        };
                    _usercontrolDinhKem.Keys_Insert(dic);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Quay lai tab DS
        /// </summary>
        public void ClickF3()
        {
            try
            {
                //F3 Quay lai 
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
                // Leaves the tab as it is unless BaseClass.Xoa returns true while the list tab is
                // active. In that case it reselects the list, reloads the checked tabs on worker
                // threads and clears the error markers.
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
        /// Lam Move
        /// </summary>
        public void ClickESC()
        {
            try
            {
                // Same follow-up as ClickF3, driven by BaseClass.LamMoi instead.
                if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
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

        /// <summary>
        /// Nap exel
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                // Only the TK01 and D05 tabs support loading data.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.NapDuLIeu();
                }

                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.NapDuLIeu();
                }

            }
            catch (System.IO.IOException ex)
            {
                // An IOException is reported with its own alert key before the general handler
                // below can catch it.
                ex.ShowException(false, AlertResource.Error_FileBeUsed_Key);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Coppy du lieu den ky khac
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    // The id text is converted with int.Parse at call time. A non-numeric id
                    // throws, and the catch below reports it.
                    _usercontrol_TK01TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),Kykekhai);
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),Kykekhai);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void lbXoadong_Click(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than a
            // finalizer, then lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Signatures for the five public events. Only CustomHandler2 carries a message string.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);
    }
}
