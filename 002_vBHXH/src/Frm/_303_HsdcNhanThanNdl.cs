/*
 * A tabbed user control for entering a set of declaration forms for one declaration period. It has
 * a list tab where the user ticks which form kinds to prepare, one tab per kind (D01-TS,
 * 02-GCĐ-SBH, TK02-TS) and an attachment tab. A period picker on the left drives it through
 * events: choosing a period stores its id in _idref and reloads the list. SetDataFormChildTest
 * then starts one thread per ticked kind plus one for attachments; each marshals its load back
 * onto the UI thread and counts itself done under _lockTotal, so the last one to finish re-enables
 * the form. Later ticks and unticks in the list show, hide or load single tabs through CheckHoSo.
 * Saving validates every visible tab, marks failing tabs with an error image and saves the list
 * plus each tab that passed.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Collections;
using Infragistics.Win;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using nhibernateCor.Domain;
using Infragistics.Win.Misc;
using vBHXH.Frm;
using vBHXH.Utils;
using sdenum;

namespace vBHXH.Frm
{
    public class _303_HsdcNhanThanNdl : vBHXH.Base.BaseDanhsach
    {
        /// <summary>
        /// Child controls hosted in the tab panels; each receives _idref just before its LoadForm,
        /// so it loads data for the current period.
        /// </summary>
        private readonly vBHXH.FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        private readonly vBHXH.FrmUserControl._303_DanhSachHoSo _usercontrolDanhSachHoSo;
        private readonly vBHXH.FrmUserControl.D01_TS _usercontrolD01Ts;
        private readonly vBHXH.Base.FunctionControlHasGrid _usercontrol02GcdSbh;
        private readonly vBHXH.FrmUserControl.TK02_TS _usercontrolTK02TS;
        private readonly vBHXH.FrmUserControl.Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the selected declaration period, as a string; set by SetIdRefAllTab and copied
        /// into each child control before it loads.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape; set from the period
        /// picker's HideButton event.
        /// </summary>
        private bool _checkkeys;
        #region Custom Event

        public delegate void CustomHandler(object sender);
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        /// <summary>
        /// Raised by whichever loader thread finishes last, on that worker thread rather than on
        /// the UI thread.
        /// </summary>
        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);
        public event CustomHandler2 UpdateDialog;

        #endregion

        #region Custom Event1
        public delegate void CustomHandler3(object sender);
        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);
        public event CustomHandler4 KillThreadLoading;
        #endregion

        #region ExcuteCommand

        private BackgroundWorker bgwInsert;

        #endregion

        /// <summary>
        /// Guards the two counters below. _totalThread is how many loader threads
        /// SetDataFormChildTest created, and _totalThreadCount is how many of them have finished;
        /// the thread that makes them equal does the wrap-up.
        /// </summary>
        private object _lockTotal = new object();
        private int _totalThread = 0;
        private int _totalThreadCount = 0;

        private kykekhai _kyKeKhai;

        private kykekhai Kykekhai
        {
            get { return _kyKeKhai; }
            set { _kyKeKhai = value; }
        }

        /// <summary>
        /// Exposes the attachment tab page; SendData_Dinhkem shows the tab through this property.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        /// <summary>
        /// Builds the designer layout, creates the child controls and hosts each in its panel, and
        /// wires the period picker's five events and the list's CheckHoSo event to this control's
        /// handlers. Any exception is shown rather than thrown, which leaves the control only
        /// partly built.
        /// </summary>
        public _303_HsdcNhanThanNdl()
        {
            try
            {
                InitializeComponent();

                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;

                _usercontrolKyKeKhai = new vBHXH.FrmUserControl.KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler(SetIdRefAllTab);
                _usercontrolKyKeKhai.LoadAllDanhSach += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler2(Load_DanhSach);
                _usercontrolKyKeKhai.HideAllForm += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler3(Hide_All_TabControl);
                _usercontrolKyKeKhai.LoadNgayThang += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler4(SetNgayThang);
                _usercontrolKyKeKhai.HideButton += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler5(HideButton);
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);

                _usercontrolDanhSachHoSo = new vBHXH.FrmUserControl._303_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDanhSachHoSo);
                _usercontrolDanhSachHoSo.CheckHoSo += new vBHXH.FrmUserControl._303_DanhSachHoSo.CustomHandler(CheckHoSo);

                _usercontrolD01Ts = new vBHXH.FrmUserControl.D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts, _usercontrolD01Ts);

                _usercontrolTK02TS = new vBHXH.FrmUserControl.TK02_TS();
                ControlsProcess.AddControlToPanel(panel_TK02TS, _usercontrolTK02TS);

                _usercontrolDinhKem = new vBHXH.FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                // Applies the button and label state for whichever tab is active right after
                // construction.
                CheckFormSaochep();

                // This turns off the cross-thread check for the whole process; the loader threads
                // set tab visibility through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;

                // bgwInsert runs ClickF5 in DoWork and reports its bool result in
                // RunWorkerCompleted.
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += new DoWorkEventHandler(bgwInsert_DoWork);
                bgwInsert.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwInsert_RunWorkerCompleted);

               
                TabIndexProcess.OderByTabIndexControlInControlContainer(this);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region "Method"

        /// <summary>
        /// Selects the first period in the list and replays the steps the period picker's events
        /// would trigger, in this order; an empty list changes nothing. Month and year reach the
        /// list control before SetIdRefAllTab makes it load.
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
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    // Passing false unlocks the editing keys.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }    
        }

        /// <summary>
        /// Handler for the picker's LoadAllForm event. It records the period id, reloads the list
        /// for that period, then rebuilds the form tabs from the list's check states.
        /// </summary>
        private void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDanhSachHoSo.IdRef = idRef;
                _usercontrolDanhSachHoSo.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// When the list has no entries, nothing happens and the form tabs keep their current
        /// visibility.
        /// </summary>
        private void LoadTabByCheckState()
        {
            try
            {
                if (_usercontrolDanhSachHoSo.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDanhSachHoSo.LstDanhMucHs);

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Clears the error image from every tab, including any left by a failed save, and enables
        /// or disables the whole tab control.
        /// </summary>
        private void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var tab in uTab.Tabs)
                {
                    tab.Appearance.Image = null; 
                }
                this.uTab.Enabled = b;
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets button and label state from the active tab; the checks run in order and later ones
        /// win. On the list tab, copy, load and the hint labels are off. On TK02-TS, copy, load,
        /// refresh and the hint labels are on. On the attachment tab, copy, load, refresh and
        /// delete are off while the hint labels stay on. On D01-TS and 02-GCĐ-SBH only delete and
        /// refresh are set, so the other controls keep the state left by the previously active tab.
        /// </summary>
        private void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    lbXoadong.Visible = false;
                    lbInsert.Visible = false;
                }

                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbXoadong.Visible = true;
                    lbInsert.Visible = true;
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;
                    btnXoa.Enabled = false;
                    lbXoadong.Visible = true;
                    lbInsert.Visible = true;
                }
                else
                    if (ultraTabPage_DanhSach.Tab.Active)
                    {
                        btnSaoChep.Enabled = false;
                        btnNapDuLieu.Enabled = false;
                    }
                    else
                    {
                        btnXoa.Enabled = true;
                        btnLamMoi.Enabled = true;
                    }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Shows or hides the three form tabs together; the list and attachment tabs are not
        /// touched.
        /// </summary>
        private void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                ultraTabPage_D01Ts.Tab.Visible = b;
                ultraTabPage_02gcdsbh.Tab.Visible = b;
                ultraTabPage_TK02TS.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDanhSachHoSo.Thang = thang;
                _usercontrolDanhSachHoSo.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Only the bool argument is used; it becomes _checkkeys.
        /// </summary>
        private void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Handler for the list control's CheckHoSo event. i names the form kind that was ticked or
        /// unticked; filename and idLienKet matter only for attachments.
        /// </summary>
        private void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFromChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Matches i against the resource name of each form kind. Unticking a form hides its tab
        /// and returns before any load; ticking shows the tab, hands it _idref and loads it. For
        /// attachments, ticking adds a row holding filename and idLienKet, and unticking removes
        /// the row identified by idLienKet. A name matching none of the four does nothing.
        /// </summary>
        private void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd01ts))
                {
                    ultraTabPage_D01Ts.Tab.Visible = check;
                    if (!check) return;
                    _usercontrolD01Ts.IdRef = _idref;
                    _usercontrolD01Ts.LoadForm();
                }
                else
                    if (i.Equals(MainResource.txt02gcdsbh))
                    {
                        ultraTabPage_02gcdsbh.Tab.Visible = check;

                        if (!check) return;
                        _usercontrol02GcdSbh.IdRef = _idref;
                        _usercontrol02GcdSbh.LoadForm();
                    }
                    else
                        if (i.Equals(MainResource.txttk02ts))
                        {
                            ultraTabPage_TK02TS.Tab.Visible = check;

                            if (!check) return;
                            _usercontrolTK02TS.IdRef = _idref;
                            _usercontrolTK02TS.LoadForm();
                        }
                        else
                            if (i.Equals(MainResource.txths_attachfile))
                            {
                                if (check)
                                {
                                    Dictionary<string, string> lstkeycolum = new Dictionary<string, string>()
                                        {
                                            { "FileDinhKem", filename },
                                            { "IdLienKet", idLienKet.ToString() }
                                        };
                                    _usercontrolDinhKem.Keys_Insert(lstkeycolum);
                                }
                                else
                                    _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                            }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the form tabs from the list's check states. Unticked kinds have their tab
        /// hidden here on the calling thread; ticked kinds and the attachment tab each get a thread
        /// whose load runs through Invoke, and the array holds at most 20. Example: with 02-GCĐ-SBH
        /// and D01-TS ticked and TK02-TS not, TK02-TS is hidden and i ends at 3 (attachment plus
        /// two). The third thread to finish then closes the loading form and re-enables this
        /// control.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] ts = new Thread[20];
                int i = 0;
                // Both counters are reset before any thread starts, so finishing threads count
                // against this call's total.
                _totalThread = 0;
                _totalThreadCount = 0;

                // The attachment loader is queued unconditionally, so i is at least 1 from here
                // on.
                ts[i] = new Thread(SendData_Dinhkem);
                i++;
                foreach (TrangThaiHoSo ts1 in items)
                {
                    if (ts1.TenHoSo.Equals(MainResource.txt02gcdsbh))
                    {
                        if (ts1.TrangThai == true)
                        {
                            ts[i] = new Thread(SendData_02gcdsbh);
                            i++;
                        }
                        else
                            ultraTabPage_02gcdsbh.Tab.Visible = false;
                    }

                    else

                        if (ts1.TenHoSo.Equals(MainResource.txtd01ts))
                        {
                            if (ts1.TrangThai == true)
                            {
                                ts[i] = new Thread(SendData_D01TS);
                                i++;
                            }
                            else
                                ultraTabPage_D01Ts.Tab.Visible = false;
                        }
                        else
                            if (ts1.TenHoSo.Equals(MainResource.txttk02ts))
                            {
                                if (ts1.TrangThai == true)
                                {
                                    ts[i] = new Thread(SendData_TK01Ts);
                                    i++;
                                }
                                else
                                    ultraTabPage_TK02TS.Tab.Visible = false;
                            }
                }
                // Because i is at least 1, this control is disabled and the loading form shown on
                // every call; the last loader thread undoes both.
                if (i > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm();
                }
                // The total is set before any thread starts, because each thread compares its
                // finish count against it.
                _totalThread = i;
                if (_totalThread > 0)
                {
                    // Scans all 20 slots; only the slots filled above are non-null.
                    for (int j = 0; j < 20; j++)
                    {
                        if (ts[j] != null)
                        {
                            ts[j].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region "Waiting"

        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        #endregion

        /// <summary>
        /// Loader body run on a worker thread. Every UI step is marshalled with Invoke, which
        /// blocks until the UI thread runs it, so LoadForm itself executes on the UI thread. The
        /// increment and comparison happen under _lockTotal, so only the thread that brings the
        /// count up to the total raises CloseDialog, re-enables this control and closes the loading
        /// form.
        /// </summary>
        public void SendData_D01TS()
        {
            this.Invoke(new Action(() => ultraTabPage_D01Ts.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01Ts.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01Ts.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);

                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Same pattern as SendData_D01TS, for the 02-GCĐ-SBH tab.
        /// </summary>
        public void SendData_02gcdsbh()
        {
            this.Invoke(new Action(() => ultraTabPage_02gcdsbh.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol02GcdSbh.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol02GcdSbh.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);

                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Same pattern as SendData_D01TS, for the TK02-TS tab.
        /// </summary>
        public void SendData_TK01Ts()
        {
            this.Invoke(new Action(() => ultraTabPage_TK02TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolTK02TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolTK02TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);

                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Same pattern as SendData_D01TS, for the attachment tab; LoaiDinhKem is set to 0 before
        /// the id is assigned and the form loads.
        /// </summary>
        public void SendData_Dinhkem()
        {
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Closes the shared loading form; the last loader thread calls this through Invoke.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Wired in InitializeComponent to the tab control's SelectedTabChanged, so button state
        /// follows every tab switch.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region "Background Worker"

        /// <summary>
        /// Shows the success message when ClickF5 returned true in bgwInsert_DoWork.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Method Private

        /// <summary>
        /// Intercepts function keys before child controls see them. F1 and F4 go to the period
        /// picker, and F12 clicks Close and returns true so the key stops here. The editing keys
        /// are skipped while _checkkeys is true. Every other path, including F6, F9 and F10, falls
        /// through to the base handler, so the key is still passed on after this control acts on
        /// it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F3:
                        // F3 asks for confirmation, then deletes and shows the deleted message.
                        if (_checkkeys) break;
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            ClickF3();
                            MessageBox.Show(MainResource.msgxoathanhcong);
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case Keys.F7:
                        if (_checkkeys) break;
                        SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys) break;
                        NhapDuLieu();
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
                        // Escape refreshes on every tab except the attachment tab.
                        if (!ultraTabPage_DinhKem.Tab.Active)
                            ClickEsc();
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
                FormatProcess.ShowException(ex);
                // After an exception the key still goes to the base handler.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// The refresh button shares ClickEsc with the Escape key, but it also runs on the
        /// attachment tab and does not check _checkkeys.
        /// </summary>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickEsc();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Same confirm-then-save path as F5.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                NhapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Opens the template file of the active form tab; only D01-TS and TK02-TS are handled
        /// here.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_D01Ts.Tab.Active)
                {
                    _usercontrolD01Ts.FileMau();
                }
                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    _usercontrolTK02TS.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Function

        private void SaoChepDuLieu()
        {
        }

        /// <summary>
        /// Loads data into the active form tab. D01-TS and TK02-TS import through their own
        /// controls. For 02-GCĐ-SBH this builds the column list (each name with its expected type)
        /// for frmNhapDuLieuExcel and opens that dialog modally with ViTriHeader set to 3.
        /// </summary>
        private void NhapDuLieu()
        {
            if (ultraTabPage_D01Ts.Tab.Active)
            {
                  _usercontrolD01Ts.NapDuLIeu();
            }
            else
                if (ultraTabPage_02gcdsbh.Tab.Active)
                {
                    List<InputParamExcel> lstInput = new List<InputParamExcel>()
                    {
                        new InputParamExcel(){Ten = "FileDinhKem",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "NgayLap",ThuocTinh = InputTypeExcel.DateTime},
                        new InputParamExcel(){Ten = "HoTen",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "SoCMND",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "DiaChi",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "NgaySinh",ThuocTinh = InputTypeExcel.DateTime},
                        new InputParamExcel(){Ten = "MoiQuanHe",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "DieuHoaCucBo",ThuocTinh = InputTypeExcel.Integer}, 
                        new InputParamExcel(){Ten = "SoHieu",ThuocTinh = InputTypeExcel.String}, 
                        new InputParamExcel(){Ten = "CoQuanCap",ThuocTinh = InputTypeExcel.String},
                        new InputParamExcel(){Ten = "NgayCap",ThuocTinh = InputTypeExcel.DateTime},
                        new InputParamExcel(){Ten = "NguoiYeuCauGiamDinh",ThuocTinh = InputTypeExcel.String}, 
                        new InputParamExcel(){Ten = "NguoiBiTaiNan",ThuocTinh = InputTypeExcel.String}, 
                        new InputParamExcel(){Ten = "GiayUyQuyen",ThuocTinh = InputTypeExcel.String}, 

                    };
                    var f = new frmNhapDuLieuExcel(lstInput);
                    f.ViTriHeader = 3;

                    f.ShowDialog();

                    var check = f.Checkclose;
                    if (check)
                        return;
                }
                else
                    if (ultraTabPage_TK02TS.Tab.Active)
                    {
                        _usercontrolTK02TS.NapDuLIeu();
                    }
        }

        /// <summary>
        /// BaseClass.Xoa is told whether the list tab is active. When a delete from the list
        /// succeeds, the form tabs are rebuilt from the new check states, the list tab is
        /// reselected and the tab error images are cleared.
        /// </summary>
        private void ClickF3()
        {
            bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (valid && ultraTabPage_DanhSach.Tab.Active)
            {
                LoadTabByCheckState();
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                ReserTabpage();
            }
        }

        /// <summary>
        /// Clears the error image of the list tab and the three form tabs.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_D01Ts.Tab.Appearance.Image = null;
            ultraTabPage_02gcdsbh.Tab.Appearance.Image = null;
            ultraTabPage_TK02TS.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Same follow-up as ClickF3, but it runs after every refresh on the list tab, whatever
        /// BaseClass.LamMoi does.
        /// </summary>
        private void ClickEsc()
        {
            BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (ultraTabPage_DanhSach.Tab.Active)
            {
                LoadTabByCheckState();
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                ReserTabpage();
            }
        }

        /// <summary>
        /// Validates and saves. The list must report at least one ticked kind; otherwise the list
        /// tab gets the error image and nothing is saved. Each visible tab is then checked: here a
        /// ValidateData result of true marks that tab with the error image, skips its save and sets
        /// the alert text, while false clears the image and lets it save. The list is saved
        /// whenever it passed, so passing tabs are written even when others fail. Returns true only
        /// when no tab failed.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm();
            try
            {
            // The error image is copied from a bitmap built on the resource stream, so the stream
            // can be closed. A missing resource leaves myBitmap null, and failing tabs then get no
            // image.
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream imageStream = assembly.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap myBitmap = null;
            if (imageStream != null)
            {
                using (imageStream)
                using (Bitmap loaded = new Bitmap(imageStream))
                    myBitmap = new Bitmap(loaded);
            }
            bool checkimage = true;
            bool flagdata = _usercontrolDanhSachHoSo.ValidateData();
            bool flaghasd01ts = true;
            bool flag02gcdsbh = true;
            bool flaghastk02ts = true;
            bool flagdinhkem = true;
            if (!flagdata)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show("Bạn phải chọn ít nhất một loại hồ sơ để lập.", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = myBitmap;
                checkimage = false;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            // Each failing tab overwrites msgalert, so the last failure in the order TK02-TS,
            // 02-GCĐ-SBH, D01-TS, attachments is the one reported. For example, if TK02-TS and
            // attachments both fail, msgThieuFileDinhKem is shown.
            string msgalert = MainResource.msgCheckGhi;
            if (ultraTabPage_TK02TS.Tab.Visible)
            {
                flaghastk02ts = _usercontrolTK02TS.ValidateData();
                if (!flaghastk02ts)
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = myBitmap;
                    checkimage = false;
                    msgalert = string.Format(MainResource.msgErrorGhi, "TK02TS");
                }
            }
            if (ultraTabPage_02gcdsbh.Tab.Visible)
            {
                flag02gcdsbh = _usercontrol02GcdSbh.ValidateData();
                if (!flag02gcdsbh)
                {
                    ultraTabPage_02gcdsbh.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_02gcdsbh.Tab.Appearance.Image = myBitmap;
                    checkimage = false;
                    msgalert = string.Format(MainResource.msgErrorGhi, "D01-CS");
                }
            }

            if (ultraTabPage_D01Ts.Tab.Visible)
            {
                flaghasd01ts = _usercontrolD01Ts.ValidateData();
                if (!flaghasd01ts)
                {
                    ultraTabPage_D01Ts.Tab.Appearance.Image = null;

                }
                else
                {
                    ultraTabPage_D01Ts.Tab.Appearance.Image = myBitmap;
                    checkimage = false;
                    msgalert = string.Format(MainResource.msgErrorGhi, "D01-TS");
                }
            }
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                flagdinhkem = _usercontrolDinhKem.ValidateData();
                if (!flagdinhkem)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = myBitmap;
                    checkimage = false;
                    msgalert = MainResource.msgThieuFileDinhKem;
                }
            }
            // Always true at this point, since a false list result has already returned.
            if (flagdata)
            {
                _usercontrolDanhSachHoSo.Ghi_DanhSachHoSo();
                if (ultraTabPage_TK02TS.Tab.Visible)
                {
                    if (!flaghastk02ts)
                    {
                        _usercontrolTK02TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_02gcdsbh.Tab.Visible)
                {
                    if (!flag02gcdsbh)
                    {
                        _usercontrol02GcdSbh.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D01Ts.Tab.Visible)
                {
                    if (!flaghasd01ts)
                    {
                        _usercontrolD01Ts.SaveAndLoad();
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (!flagdinhkem)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }
            // The loading form is closed before the error box appears; the finally block closes it
            // again on every exit, including exceptions.
            if (!checkimage)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(msgalert, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ZThreadLoadingFrm.CloseForm();
            // The bitmap is disposed only when no tab uses it; after a failure it stays referenced
            // by the marked tabs' appearance.
            if (checkimage && myBitmap != null)
                myBitmap.Dispose();
            return checkimage;
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
        }

        /// <summary>
        /// F11 deletes a row in the active form or attachment tab; on the list tab it does nothing.
        /// </summary>
        private void ClickF11()
        {
            if (ultraTabPage_D01Ts.Tab.Active)
            {
                _usercontrolD01Ts.XoaDong();
            }
            else
                if (ultraTabPage_02gcdsbh.Tab.Active)
                {
                    _usercontrol02GcdSbh.XoaDong();
                }
                else
                    if (ultraTabPage_TK02TS.Tab.Active)
                    {
                        _usercontrolTK02TS.XoaDong();
                    }
                    else
                        if (ultraTabPage_DinhKem.Tab.Active)
                        {
                            _usercontrolDinhKem.XoaDong();
                        }
        }

        /// <summary>
        /// F2 adds a row in the active tab. On the attachment tab the row starts with placeholder
        /// file text and an empty IdLienKet. Rows added from a ticked list entry instead carry the
        /// real file name and link id.
        /// </summary>
        private void ClickInsert()
        {
            if (ultraTabPage_D01Ts.Tab.Active)
            {
                _usercontrolD01Ts.Keys_Insert();
            }
            else
                if (ultraTabPage_02gcdsbh.Tab.Active)
                {
                    _usercontrol02GcdSbh.KeyInsert();
                }
                else
                    if (ultraTabPage_TK02TS.Tab.Active)
                    {
                        _usercontrolTK02TS.Keys_Insert();
                    }
                    else
                        if (ultraTabPage_DinhKem.Tab.Active)
                        {
                            Dictionary<string, string> lstkeycolum = new Dictionary<string, string>()
                                        {
                                            { "FileDinhKem", "Chọn File đính kèm" },
                                            { "IdLienKet", "" }
                                        };
                            _usercontrolDinhKem.Keys_Insert(lstkeycolum);
                        }
        }

        #endregion

        /// <summary>
        /// Disposes the designer components, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01Ts;
        private System.Windows.Forms.Panel panel_d01ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_02gcdsbh;
        private System.Windows.Forms.Panel panel_02gcdsbh;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK02TS;
        private System.Windows.Forms.Panel panel_TK02TS;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;

        /// <summary>
        /// Designer layout. The tab control fills the area right of the period panel, with tabs
        /// along the bottom-left in the order list, D01-TS, 02-GCĐ-SBH, TK02-TS, attachments. The
        /// period panel starts hidden. The button bar docks at the bottom, with copy and load
        /// disabled until CheckFormSaochep enables them.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01Ts = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_02gcdsbh = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_02gcdsbh = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D01Ts.SuspendLayout();
            this.ultraTabPage_02gcdsbh.SuspendLayout();
            this.ultraTabPage_TK02TS.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_D01Ts);
            this.uTab.Controls.Add(this.ultraTabPage_02gcdsbh);
            this.uTab.Controls.Add(this.ultraTabPage_TK02TS);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(788, 318);
            this.uTab.TabIndex = 41;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách";
            ultraTab2.TabPage = this.ultraTabPage_D01Ts;
            ultraTab2.Text = "D01-TS";
            ultraTab3.TabPage = this.ultraTabPage_02gcdsbh;
            ultraTab3.Text = "02-GCĐ-SBH";
            ultraTab4.TabPage = this.ultraTabPage_TK02TS;
            ultraTab4.Text = "TK02-TS";
            ultraTab5.TabPage = this.ultraTabPage_DinhKem;
            ultraTab5.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(784, 289);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(784, 289);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D01Ts
            // 
            this.ultraTabPage_D01Ts.Controls.Add(this.panel_d01ts);
            this.ultraTabPage_D01Ts.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_D01Ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01Ts.Name = "ultraTabPage_D01Ts";
            this.ultraTabPage_D01Ts.Size = new System.Drawing.Size(784, 289);
            // 
            // panel_d01ts
            // 
            this.panel_d01ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts.Name = "panel_d01ts";
            this.panel_d01ts.Size = new System.Drawing.Size(784, 289);
            this.panel_d01ts.TabIndex = 2;
            // 
            // ultraTabPage_02gcdsbh
            // 
            this.ultraTabPage_02gcdsbh.Controls.Add(this.panel_02gcdsbh);
            this.ultraTabPage_02gcdsbh.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_02gcdsbh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_02gcdsbh.Name = "ultraTabPage_02gcdsbh";
            this.ultraTabPage_02gcdsbh.Size = new System.Drawing.Size(784, 289);
            // 
            // panel_02gcdsbh
            // 
            this.panel_02gcdsbh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_02gcdsbh.Location = new System.Drawing.Point(0, 0);
            this.panel_02gcdsbh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_02gcdsbh.Name = "panel_02gcdsbh";
            this.panel_02gcdsbh.Size = new System.Drawing.Size(784, 289);
            this.panel_02gcdsbh.TabIndex = 2;
            // 
            // ultraTabPage_TK02TS
            // 
            this.ultraTabPage_TK02TS.Controls.Add(this.panel_TK02TS);
            this.ultraTabPage_TK02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK02TS.Name = "ultraTabPage_TK02TS";
            this.ultraTabPage_TK02TS.Size = new System.Drawing.Size(784, 289);
            // 
            // panel_TK02TS
            // 
            this.panel_TK02TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TK02TS.Name = "panel_TK02TS";
            this.panel_TK02TS.Size = new System.Drawing.Size(784, 289);
            this.panel_TK02TS.TabIndex = 2;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(784, 289);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(784, 289);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 318);
            this.panel_KyKeKhai.TabIndex = 40;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(784, 289);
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
            this.panel1.Location = new System.Drawing.Point(0, 318);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 66);
            this.panel1.TabIndex = 42;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(892, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(779, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(277, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(666, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(522, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Enabled = false;
            this.btnSaoChep.Location = new System.Drawing.Point(382, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Enabled = false;
            this.btnNapDuLieu.Location = new System.Drawing.Point(240, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 17;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11: Xóa dòng";
            // 
            // _303_HsdcNhanThanNdl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_303_HsdcNhanThanNdl";
            this.Size = new System.Drawing.Size(1002, 384);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_KyKeKhai, 0);
            this.Controls.SetChildIndex(this.uTab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D01Ts.ResumeLayout(false);
            this.ultraTabPage_02gcdsbh.ResumeLayout(false);
            this.ultraTabPage_TK02TS.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
