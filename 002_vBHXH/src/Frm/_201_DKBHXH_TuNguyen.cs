/*
 * Hosts a Windows Forms user control that ties together a declaration-period picker, a checklist
 * of document entries and several per-form editor controls, each docked in its own tab. Choosing a
 * period sets a shared period id (_idref) and loads the checklist. Ticked entries are then loaded
 * into their tabs by one short-lived thread per tab, and those threads hand every UI call back to
 * the UI thread through Invoke. Ticking or unticking an entry later shows or hides a single tab.
 * Saving validates the list and every visible tab, marks failing tabs with an error image and
 * saves those that pass. Function keys and the bottom buttons act on whichever tab is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using nhibernateCor;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Designer-built layout and hand-written behaviour share this one class. InitializeComponent
    /// creates every panel and tab page, and the constructor then fills them with child controls.
    /// The Dispose override releases the designer's components container before handing off to the
    /// base class.
    /// </summary>
    public class _201_DKBHXH_TuNguyen : BaseDanhsach
    {
        #region Delegate ShowNotify

        /// <summary>
        /// Five delegate types, one for each event below. Only CustomHandler2 carries a message
        /// string; the others pass just the sender.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// ShowDialog is raised by ShowWaiting. CloseDialog is raised by the last tab loader to
        /// finish and by the background save's completion handler. A host that opens a waiting
        /// dialog on the first can therefore close it on the second.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;

        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;
        #endregion

        /// <summary>
        /// Child controls, each created once in the constructor and docked into its own panel;
        /// being readonly, they stay for the life of this control. Each editor control gets the
        /// current period id through IdRef before its LoadForm is called.
        /// </summary>
        private readonly _201_DanhSachHoSo _usercontrolDs;
        private readonly C15a_TS _usercontrolC15aTS;
        private readonly TK02_TS _usercontrolTK02TS;
        private readonly D05TSFix _usercontrolD05TS;
        private readonly TK01_TS _usercontrolTK01TS;
        private readonly Dinh_Kem _usercontrolDinhKem;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly D01_TS _usercontrolD01TS;

        #region Control

        /// <summary>
        /// These properties expose the designer's tab pages. Hide_All_TabControl and
        /// SetDataFromChild switch visibility through the Tab of each page.
        /// </summary>
        public UltraTabPageControl C15aTSTabPage
        {
            get { return ultraTabPage_C15aTS; }
            set { ultraTabPage_C15aTS = value; }
        }
        
        public UltraTabPageControl D01TSTabPage
        {
            get { return ultraTabPage_d01ts; }
            set { ultraTabPage_d01ts = value; }
        }   

        public UltraTabPageControl TK02TSTabPage
        {
            get { return ultraTabPage_TK02TS; }
            set { ultraTabPage_TK02TS = value; }
        }

        public UltraTabPageControl _02DKTNTabPage
        {
            get { return ultraTabPage_02DKTN; }
            set { ultraTabPage_02DKTN = value; }
        }

        public UltraTabPageControl D05TSTabPage
        {
            get { return ultraTabPage_D05TS; }
            set { ultraTabPage_D05TS = value; }
        }

        public UltraTabPageControl TK01TSTabPage
        {
            get { return ultraTabPage_TK01TS; }
            set { ultraTabPage_TK01TS = value; }
        }

        public UltraTabPageControl DinhKemTabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }
        #endregion

        /// <summary>
        /// Id of the selected declaration period, stored as text. It is copied into each child's
        /// IdRef before LoadForm, and the copy command parses it with Int32.Parse, so by then it
        /// must hold digits.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape, while F1, F4 and
        /// F12 still work. It is set only through HideButton.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra;

        /// <summary>
        /// Background worker whose DoWork runs ClickF5 and whose completion handler reports the
        /// result. Both handlers are attached in the constructor.
        /// </summary>
        private BackgroundWorker bgwInsert;
        /// <summary>
        /// Guards _totalThreadCount, so that exactly one loader thread sees the count reach
        /// _totalThread and runs the closing steps.
        /// </summary>
        readonly object _lockTotal;
        /// <summary>
        /// Number of loader threads queued in the current batch. _totalThreadCount counts how many
        /// of them have finished. SetDataFormChildTest resets both to zero at the start of each
        /// batch.
        /// </summary>
        private int _totalThread;
        private int _totalThreadCount;
        /// <summary>
        /// Error icon used to mark failing tabs. It is loaded on the first save and reused by later
        /// ones.
        /// </summary>
        private Bitmap _imageError;
        /// <summary>
        /// The declaration period chosen in LoadKyKeKhai. The copy dialogs receive its Loai value
        /// and the period object itself.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

         /// <summary>
         /// Fields are set first, then InitializeComponent runs; it must come before any
         /// AddControlToPanel call because it creates the target panels. Any exception is shown and
         /// swallowed, so a failure part-way leaves the remaining readonly child controls null.
         /// </summary>
         public _201_DKBHXH_TuNguyen()
        {
            bgwInsert = null;

            ShowDialog = null;
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;
            components = null;
           
            try
            {
                InitializeComponent();
                
                _usercontrolKyKeKhai = new KyKeKhai();
                // The period picker drives this control through five events. LoadAllForm sets the
                // period id and loads everything, and LoadAllDanhSach enables or disables the tab
                // strip. HideAllForm shows or hides the editor tabs, LoadNgayThang pushes month
                // and year, and HideButton sets the key lock.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang+=SetNgayThang;
                _usercontrolKyKeKhai.HideButton+=HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai, "", "");

                _usercontrolDs = new _201_DanhSachHoSo();

                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs, "", "");
                // Ticking or unticking an entry in the list arrives here as CheckHoSo, which
                // shows, hides or reloads the matching tab.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                
                _usercontrolTK02TS = new TK02_TS();
                ControlsProcess.AddControlToPanel(panel_TK02TS, _usercontrolTK02TS, "", "");

                _usercontrolC15aTS = new C15a_TS();
                ControlsProcess.AddControlToPanel(panel_c15ats, _usercontrolC15aTS, "", "");

                _usercontrolD01TS = new D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts, _usercontrolD01TS, "", "");
              
                _usercontrolD05TS = new D05TSFix();
                ControlsProcess.AddControlToPanel(panel_d05ts, _usercontrolD05TS, "", "");
               
                _usercontrolTK01TS = new TK01_TS(0);
                ControlsProcess.AddControlToPanel(panel_tk01ts, _usercontrolTK01TS, "", "");

                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem, "", "");
                // This is turned off process-wide. bgwInsert touches controls from its worker
                // thread, and without this setting it would throw InvalidOperationException in a
                // debug run; the SendData_* loaders go through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                // The worker runs ClickF5 and passes its bool out through e.Result, which the
                // completion handler reads back.
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                // Runs last, so the tab ordering also covers the child controls just added to the
                // panels.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Uses only the first period in the list; an empty list leaves everything unchanged. The
        /// calls run in a fixed order: hide the editor tabs, enable the tab strip and clear its
        /// images, push month and year, release the key lock, then set the period id. Setting the
        /// id loads the list and starts the tab loaders, so month and year reach the list control
        /// before Load_FormDanhSach runs.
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
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Stores the id, gives it to the list control and reloads the list, then opens the tabs
        /// whose entries are ticked. The list must be loaded first because LoadTabByCheckState
        /// reads LstDanhMucHs from it. idTaiKhoan is accepted but not used here.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
            }

        /// <summary>
        /// Clears the error image from every tab, then enables or disables the whole tab control
        /// with b. A period switch therefore starts with no error marks left over from an earlier
        /// save.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var item in uTab.Tabs)
                {
                    item.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Shows or hides the six editor tabs together. The list tab and the attachments tab are
        /// left as they are.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                TK02TSTabPage.Tab.Visible = b;
                C15aTSTabPage.Tab.Visible = b;
                _02DKTNTabPage.Tab.Visible = b;
                D05TSTabPage.Tab.Visible = b;
                TK01TSTabPage.Tab.Visible = b;
                D01TSTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// The list control receives month and year as strings and the D05 control receives them as
        /// ints. No range check is made here.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD05TS.Thang = thang;
                _usercontrolD05TS.Nam = nam;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #region Check Item in Danh sách
        /// <summary>
        /// Starts the loaders only when the list has at least one entry. With an empty list no tab
        /// is touched and the loading form is not shown.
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

        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            try
            {
                SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Compares the entry name i with the form names. TK02 and D01 are tested by separate ifs,
        /// while C15A, D05, TK01 and the attachment entry form one if/else-if chain. Ticking a form
        /// entry shows its tab, sets IdRef and reloads the child. Unticking only hides the tab, and
        /// nothing in the child is cleared here. The D01 name is the same literal used as that
        /// tab's key in InitializeComponent.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txttk02ts))
                {
                    if (check == true)
                    {                       
                        TK02TSTabPage.Tab.Visible = true;
                        _usercontrolTK02TS.IdRef = _idref;
                        _usercontrolTK02TS.LoadForm();
                    }
                    else
                        TK02TSTabPage.Tab.Visible = false;
                }
                if (i.Equals("D01TS"))
                {
                    if (check == true)
                    {
                        D01TSTabPage.Tab.Visible = true;
                        _usercontrolD01TS.IdRef = _idref;
                        _usercontrolD01TS.LoadForm();
                    }
                    else
                        D01TSTabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtc15ats))
                {
                    if (check == true)
                    {
                        ultraTabPage_C15aTS.Tab.Visible = true;
                        _usercontrolC15aTS.IdRef = _idref;
                        _usercontrolC15aTS.LoadForm();
                    }
                    else
                        ultraTabPage_C15aTS.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txtd05ts))
                {
                    if (check == true)
                    {
                        ultraTabPage_D05TS.Tab.Visible = true;
                        _usercontrolD05TS.IdRef = _idref;
                        _usercontrolD05TS.LoadForm();
                    }
                    else
                        ultraTabPage_D05TS.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txttk01ts))
                {
                    if (check == true)
                    {
                        ultraTabPage_TK01TS.Tab.Visible = true;
                        _usercontrolTK01TS.IdRef = _idref;
                        _usercontrolTK01TS.LoadForm();
                    }
                    else
                        ultraTabPage_TK01TS.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    // An attachment entry has no tab of its own. Ticking it adds a row built from
                    // the file name and link id, and unticking removes the row by that same link
                    // id.
                    if (check == true)
                    {
                        var dic = new Dictionary<string, string>()
                        {
                            {"FileName",filename},
                            {"LienKet",idLienKet.ToString()}
                        };
                        _usercontrolDinhKem.Keys_Insert(dic);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
       
        #region SetDataTest
        /// <summary>
        /// Builds one thread per ticked entry, plus the attachments loader, which is always placed
        /// first. Because count starts at 1, the loading form is always shown. Example: with TK01
        /// and D05 ticked and C15A unticked, threads 0 to 2 are made, the C15A tab is hidden and
        /// _totalThread becomes 3, so the third loader to finish re-enables the control. Names that
        /// match none of the five forms are skipped, and the start loop skips empty array slots.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] threads = new Thread[20];
                int count = 0;
                _totalThread = 0;
                _totalThreadCount = 0;
                threads[count] = new Thread(SendData_Dinhkem);
                count++;
                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txttk01ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[count] = new Thread(SendData_TK01Ts);
                            count++;
                        }
                        else ultraTabPage_TK01TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txttk02ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[count] = new Thread(SendData_TK02TS);
                            count++;
                        }
                        else ultraTabPage_TK02TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals("D01TS"))
                    {
                        if (item.TrangThai)
                        {
                            threads[count] = new Thread(SendData_d01ts);
                            count++;
                        }
                        else ultraTabPage_d01ts.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtc15ats))
                    {
                        if (item.TrangThai)
                        {
                            threads[count] = new Thread(SendData_C15ATS);
                            count++;
                        }
                        else ultraTabPage_C15aTS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtd05ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[count] = new Thread(SendData_D05TS);
                            count++;
                        }
                        else ultraTabPage_D05TS.Tab.Visible = false;
                    }
                }
                // _totalThread is set before any thread starts. A loader that finishes early
                // therefore never compares against a partial total and closes the loading form too
                // soon.
                _totalThread = count;
                if (count > 0)
                {
                    // The control stays disabled while loaders run; the last loader to finish
                    // re-enables it through SetPropertyThreadSafe.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm("Đang tải dữ liệu...", 0);
                }
                if (_totalThread > 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (threads[i] != null)
                        {
                            threads[i].Start();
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
        /// Raises ShowDialog with a null sender for the host to handle.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        /// <summary>
        /// Closes the loading form opened by SetDataFormChildTest or ClickF5. The last loader calls
        /// it on the UI thread through Invoke.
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

        public void SendData_Dinhkem()
        {
            // Tab.Visible is set on the UI thread through Invoke, so the tab control is only
            // changed from the thread that owns it.
            this.Invoke(new Action(() => DinhKemTabPage.Tab.Visible = true));
            // Each Invoke blocks this thread until the UI thread has run the call, so the LoadForm
            // work itself runs on the UI thread, one loader at a time. LoaiDinhKem and IdRef are
            // set before LoadForm so the load sees both values.
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // Counts this loader as done under the lock. Only the loader that brings the count up
            // to _totalThread raises CloseDialog, re-enables the control and closes the loading
            // form. With three loaders the count goes 1, 2, 3, and only the thread that moves it
            // to 3 runs the block.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// TK01 loader. It shows the tab, sets IdRef and loads the form through blocking Invoke
        /// calls, then joins the shared completion count.
        /// </summary>
        public void SendData_TK01Ts()
        {
            this.Invoke(new Action(() => ultraTabPage_TK01TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolTK01TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolTK01TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// TK02 loader; same shape as the others, differing only in the tab and child control it
        /// uses.
        /// </summary>
        public void SendData_TK02TS()
        {
            this.Invoke(new Action(() => ultraTabPage_TK02TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolTK02TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolTK02TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// D01 loader; it is started only when the list entry named "D01TS" is ticked.
        /// </summary>
        public void SendData_d01ts()
        {
            this.Invoke(new Action(() => ultraTabPage_d01ts.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// C15A loader; the last loader to finish, whichever it is, closes the batch.
        /// </summary>
        public void SendData_C15ATS()
        {
            this.Invoke(new Action(() => ultraTabPage_C15aTS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolC15aTS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolC15aTS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// D05 loader. Its child also receives month and year separately through GanThangNam.
        /// </summary>
        public void SendData_D05TS()
        {
            this.Invoke(new Action(() => ultraTabPage_D05TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD05TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD05TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        #endregion

        #region Button Process

        /// <summary>
        /// Only b is used; it becomes the key lock that ProcessCmdKey reads. The value a is
        /// ignored.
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
        /// Sets the bottom-bar buttons and hint labels for the active tab. The first test is an
        /// if/else: on the attachments tab, copy, load, refresh and delete are disabled. On any
        /// other tab, delete and refresh are enabled, and the later tab-specific blocks set the
        /// sample link, copy, load and hints. On the list tab, for example, delete and refresh end
        /// up on while copy, load and the sample link are off.
        /// </summary>
        public void CheckFormSaoChep()
        {
            try
            {
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    _ktra = false;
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
                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_C15aTS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_02DKTN.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                }
                if (ultraTabPage_D05TS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_TK01TS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_d01ts.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Every tab switch recomputes the button states through CheckFormSaoChep.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                CheckFormSaoChep();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Runs on the UI thread after ClickF5 has finished on the worker. It raises CloseDialog
        /// and shows the success message only when the save reported true.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            if((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs ClickF5 off the UI thread. An exception is shown here rather than being handed to
        /// the completion handler.
        /// </summary>
        private void bgwInsert_DoWork(object sender,DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch(Exception ex)
            {
                ex.ShowException();
            }
        }      
        #endregion
        #region Public Click
        /// <summary>
        /// F1 and F4 always go to the period picker. The other editing keys run only when the key
        /// lock is off, and F3 and Escape are also skipped on the attachments tab. F5 asks for
        /// confirmation and reports success only when ClickF5 returns true. F12 clicks Close and
        /// returns true, so the key is not processed further. Every other path, including a caught
        /// exception, falls through to the base handler.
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
                        if (!_checkkeys)
                        {
                            if (!ultraTabPage_DinhKem.Tab.Active)
                            {
                                ClickF3();
                            }
                        }
                        break;
                    case Keys.F5:
                        if (!_checkkeys)
                        {
                            if (MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (ClickF5())
                                    MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;
                    case Keys.F7:
                        if (!_checkkeys)
                        {
                            F7_SaoChepDuLieu();
                        }
                        break;
                    case Keys.F8:
                        if (!_checkkeys)
                        {
                            F8_NapDuLieu();
                        }
                        break;
                    case Keys.F11:

                        if (!_checkkeys)
                        {
                            ClickF11();
                        }
                        break;
                    case Keys.Escape:
                        if (!_checkkeys)
                        {
                            if (!ultraTabPage_DinhKem.Tab.Active)
                            {
                                ClickEsc();
                            }
                        }
                        break;
                    case Keys.F2:
                        if (!_checkkeys)
                        {
                            ClickInsert();
                        }
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Same confirm-then-save path as F5, but the button is not blocked by the key lock.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// The Delete button and F3 share ClickF3. The button ignores the key lock, but
        /// CheckFormSaoChep disables it on the attachments tab.
        /// </summary>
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
        /// <summary>
        /// Closes through the ApplicationExit extension; F12 also reaches this handler through
        /// PerformClick.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            this.ApplicationExit();
        }
        /// <summary>
        /// The Refresh button shares ClickEsc with the Escape key, but without the key-lock and
        /// attachments-tab checks.
        /// </summary>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickEsc();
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

        /// <summary>
        /// Opens the sample file for the active editor tab. On the list, 02-DKTN and attachments
        /// tabs nothing happens; CheckFormSaoChep also hides the link on those tabs.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    _usercontrolTK02TS.FileMau();
                }
                else if (ultraTabPage_TK01TS.Tab.Active)
                {
                    _usercontrolTK01TS.FileMau();
                }
                else if (ultraTabPage_d01ts.Tab.Active)
                {
                    _usercontrolD01TS.FileMau();
                }
                else if (ultraTabPage_C15aTS.Tab.Active)
                {
                    _usercontrolC15aTS.FileMau();
                }
                else if (ultraTabPage_D05TS.Tab.Active)
                {
                    _usercontrolD05TS.FileMau();
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #region Process Button
        /// <summary>
        /// BaseClass.Xoa receives the tab control and whether the list tab is active. When it
        /// returns true on the list tab, the tabs are rebuilt from the list's current ticks, the
        /// list tab is selected again and every error image is cleared. On other tabs nothing
        /// further happens here.
        /// </summary>
        public void ClickF3()
        {
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }
                
            }
        }

        /// <summary>
        /// Clears the error image from all eight tabs, including those that ClickF5 marks.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_DinhKem.Tab.Appearance.Image = null;
            ultraTabPage_TK02TS.Tab.Appearance.Image = null;
            ultraTabPage_C15aTS.Tab.Appearance.Image = null;
            ultraTabPage_02DKTN.Tab.Appearance.Image = null;
            ultraTabPage_D05TS.Tab.Appearance.Image = null;
            ultraTabPage_TK01TS.Tab.Appearance.Image = null;
            ultraTabPage_d01ts.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Validates first, then saves. If the list fails, the loading form closes, a message is
        /// shown, the list tab is marked and false is returned with nothing saved. Otherwise each
        /// visible tab is checked in the order TK02, C15A, D01, D05, TK01, attachments. For these
        /// children a true result from ValidateData counts as a failure and marks the tab, and
        /// false clears the mark.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm("Đang tải dữ liệu...", 0);
            Assembly a = Assembly.GetExecutingAssembly();
            // The error image is read once from an embedded manifest resource and kept. If the
            // resource name is not found, stream is null and failing tabs get no image, but they
            // still fail.
            Bitmap imgErr = _imageError;
            if (imgErr == null)
            {
                Stream stream = a.GetManifestResourceStream(MainResource.txtImageError);
                if (stream != null)
                    imgErr = _imageError = new Bitmap(stream);
            }
            // kq becomes false on any failing tab, but msg keeps only the last failure. If TK02
            // and D05 both fail, for example, the message names D05-HSTV.
            bool kq = true;
            bool kqData0 = _usercontrolDs.ValidateData();
            bool kqData1 = true, kqData3 = true, kqData4 = true, kqData5 = true, kqDinhkem = true, kqData6=true;
            if (!kqData0)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show("Dữ liệu không hợp lệ", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = imgErr;
                kq = false;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            string msg = MainResource.msgCheckGhi;

            if (ultraTabPage_TK02TS.Tab.Visible)
            {
                kqData1 = _usercontrolTK02TS.ValidateData();
                if (!kqData1)
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = String.Format(MainResource.msgErrorGhi,"TK02-TS");
                }
            }
            if (ultraTabPage_C15aTS.Tab.Visible)
            {
                kqData3 = _usercontrolC15aTS.ValidateData();
                if (!kqData3)
                {
                    ultraTabPage_C15aTS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_C15aTS.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = String.Format(MainResource.msgErrorGhi, "C15A-TS");
                }
            }
            if (ultraTabPage_d01ts.Tab.Visible)
            {
                kqData6 = _usercontrolD01TS.ValidateData();
                if (!kqData6)
                {
                    ultraTabPage_d01ts.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_d01ts.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = String.Format(MainResource.msgErrorGhi, "D01-TS");
                }
            }
            if (ultraTabPage_D05TS.Tab.Visible)
            {

                kqData4 = _usercontrolD05TS.ValidateData();
                if (!kqData4)
                {
                    ultraTabPage_D05TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D05TS.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = String.Format(MainResource.msgErrorGhi, "D05-HSTV");
                }
            }
            if (ultraTabPage_TK01TS.Tab.Visible)
            {
                kqData5 = _usercontrolTK01TS.ValidateData();
                if (!kqData5)
                {
                    ultraTabPage_TK01TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_TK01TS.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = String.Format(MainResource.msgErrorGhi, "TK01-TS");
                }
            }
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                kqDinhkem = _usercontrolDinhKem.ValidateData();
                if (!kqDinhkem)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = imgErr;
                    kq = false;
                    msg = MainResource.msgThieuFileDinhKem;
                }
            }
            // The list is always saved at this point, and each visible tab that passed is saved
            // even when another tab failed. The 02-DKTN tab is neither validated nor saved.
            if (kqData0)
            {
                _usercontrolDs.Ghi_DanhSachHoSo();
                if (ultraTabPage_TK02TS.Tab.Visible)
                {
                    if (!kqData1)
                    {
                        _usercontrolTK02TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_C15aTS.Tab.Visible)
                {
                    if (!kqData3)
                    {
                        _usercontrolC15aTS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_d01ts.Tab.Visible)
                {
                    if (!kqData6)
                    {
                        _usercontrolD01TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D05TS.Tab.Visible)
                {
                    if (!kqData4)
                    {
                        _usercontrolD05TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_TK01TS.Tab.Visible)
                {
                    if (!kqData5)
                    {
                        _usercontrolTK01TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (!kqDinhkem)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }
            // The loading form is closed on both paths. Failure shows the last message here, while
            // success is reported by the caller.
            if (kq == false)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(msg, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                ZThreadLoadingFrm.CloseForm();
                return kq;
            }
        }

        /// <summary>
        /// F2 adds a row on the active tab. On the attachments tab the row is seeded with a file
        /// filter pattern and link id "0", unlike rows added from list ticks, which carry a real
        /// file name and link id.
        /// </summary>
        public void ClickInsert()
        {
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTK02TS.Keys_Insert();
            }
            if (ultraTabPage_C15aTS.Tab.Active)
            {
                _usercontrolC15aTS.Keys_Insert();
            }
            if (ultraTabPage_D05TS.Tab.Active)
            {
                _usercontrolD05TS.KeyInsert();
            }
            if (ultraTabPage_d01ts.Tab.Active)
            {
                _usercontrolD01TS.KeyInsert();
            }
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.Keys_Insert();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    {"FileName", "*.jpg;*.png;*.pdf;*.doc*;*.xls*"},
                    {"LienKet", "0"}
                };
                _usercontrolDinhKem.Keys_Insert(dic);
            }
        }

        /// <summary>
        /// Mirrors ClickF3 but uses BaseClass.LamMoi. When it returns true on the list tab, the
        /// tabs are rebuilt from the ticks and the error marks are cleared.
        /// </summary>
        public void ClickEsc()
        {
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                { 
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }
            }
        }

        /// <summary>
        /// Loads data into the active editor tab. The list, 02-DKTN and attachments tabs have no
        /// loader, and CheckFormSaoChep disables the load button on those tabs.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTK02TS.NapDuLIeu();
            }
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.NapDuLIeu();
            }
            if (ultraTabPage_d01ts.Tab.Active)
            {
                _usercontrolD01TS.NapDuLIeu();
            }
            if (ultraTabPage_C15aTS.Tab.Active)
            {
                _usercontrolC15aTS.NapDuLIeu();
            }
            if (ultraTabPage_D05TS.Tab.Active)
            {
                _usercontrolD05TS.NapDuLIeu();
            }
        }

        /// <summary>
        /// Opens the copy dialog of the active editor tab, passing the period's Loai as text, the
        /// period id as an int and the period itself. It needs Kykekhai set and _idref holding
        /// digits; otherwise the call throws, and the caller's catch shows the exception.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D05TS.Tab.Active)
            {
                _usercontrolD05TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
            }
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTK02TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
            }
            if (ultraTabPage_d01ts.Tab.Active)
            {
                _usercontrolD01TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
            }            
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
            }
            if (ultraTabPage_C15aTS.Tab.Active)
            {
                _usercontrolC15aTS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// F11 deletes the current row of the active tab. The attachments tab uses its
        /// parameterless XoaDong, unlike the link-id version called when an entry is unticked.
        /// </summary>
        public void ClickF11()
        {
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTK02TS.XoaDong();
            }
            if (ultraTabPage_C15aTS.Tab.Active)
            {
                _usercontrolC15aTS.XoaDong();
            }
            if (ultraTabPage_d01ts.Tab.Active)
            {
                _usercontrolD01TS.XoaDong();
            }
            if (ultraTabPage_D05TS.Tab.Active)
            {
                _usercontrolD05TS.XoaDong();
            }
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.XoaDong();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's container only when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: eight tabs on one tab control, docked beside the period panel and above
        /// the button bar. At start only the list, D01-TS and attachments tabs are visible, and the
        /// D01-TS tab carries the key "D01TS". The period panel is created hidden. Pages other than
        /// the list sit at -10000, -10000 until selected. The tab-change, button and sample-link
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_tk01ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_C15aTS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_c15ats = new System.Windows.Forms.Panel();
            this.ultraTabPage_02DKTN = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_02dktn = new System.Windows.Forms.Panel();
            this.ultraTabPage_d01ts = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_D05TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d05ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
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
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_TK01TS.SuspendLayout();
            this.ultraTabPage_TK02TS.SuspendLayout();
            this.ultraTabPage_C15aTS.SuspendLayout();
            this.ultraTabPage_02DKTN.SuspendLayout();
            this.ultraTabPage_d01ts.SuspendLayout();
            this.ultraTabPage_D05TS.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(610, 272);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_TK01TS
            // 
            this.ultraTabPage_TK01TS.Controls.Add(this.panel_tk01ts);
            this.ultraTabPage_TK01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK01TS.Name = "ultraTabPage_TK01TS";
            this.ultraTabPage_TK01TS.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_tk01ts
            // 
            this.panel_tk01ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tk01ts.Location = new System.Drawing.Point(0, 0);
            this.panel_tk01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_tk01ts.Name = "panel_tk01ts";
            this.panel_tk01ts.Size = new System.Drawing.Size(610, 272);
            this.panel_tk01ts.TabIndex = 1;
            // 
            // ultraTabPage_TK02TS
            // 
            this.ultraTabPage_TK02TS.Controls.Add(this.panel_TK02TS);
            this.ultraTabPage_TK02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK02TS.Name = "ultraTabPage_TK02TS";
            this.ultraTabPage_TK02TS.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_TK02TS
            // 
            this.panel_TK02TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TK02TS.Name = "panel_TK02TS";
            this.panel_TK02TS.Size = new System.Drawing.Size(610, 272);
            this.panel_TK02TS.TabIndex = 0;
            // 
            // ultraTabPage_C15aTS
            // 
            this.ultraTabPage_C15aTS.Controls.Add(this.panel_c15ats);
            this.ultraTabPage_C15aTS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_C15aTS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_C15aTS.Name = "ultraTabPage_C15aTS";
            this.ultraTabPage_C15aTS.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_c15ats
            // 
            this.panel_c15ats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_c15ats.Location = new System.Drawing.Point(0, 0);
            this.panel_c15ats.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_c15ats.Name = "panel_c15ats";
            this.panel_c15ats.Size = new System.Drawing.Size(610, 272);
            this.panel_c15ats.TabIndex = 0;
            // 
            // ultraTabPage_02DKTN
            // 
            this.ultraTabPage_02DKTN.Controls.Add(this.panel_02dktn);
            this.ultraTabPage_02DKTN.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_02DKTN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_02DKTN.Name = "ultraTabPage_02DKTN";
            this.ultraTabPage_02DKTN.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_02dktn
            // 
            this.panel_02dktn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_02dktn.Location = new System.Drawing.Point(0, 0);
            this.panel_02dktn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_02dktn.Name = "panel_02dktn";
            this.panel_02dktn.Size = new System.Drawing.Size(610, 272);
            this.panel_02dktn.TabIndex = 0;
            // 
            // ultraTabPage_d01ts
            // 
            this.ultraTabPage_d01ts.Controls.Add(this.panel_d01ts);
            this.ultraTabPage_d01ts.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_d01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_d01ts.Name = "ultraTabPage_d01ts";
            this.ultraTabPage_d01ts.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_d01ts
            // 
            this.panel_d01ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts.Name = "panel_d01ts";
            this.panel_d01ts.Size = new System.Drawing.Size(610, 272);
            this.panel_d01ts.TabIndex = 2;
            // 
            // ultraTabPage_D05TS
            // 
            this.ultraTabPage_D05TS.Controls.Add(this.panel_d05ts);
            this.ultraTabPage_D05TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D05TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D05TS.Name = "ultraTabPage_D05TS";
            this.ultraTabPage_D05TS.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_d05ts
            // 
            this.panel_d05ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d05ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d05ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d05ts.Name = "panel_d05ts";
            this.panel_d05ts.Size = new System.Drawing.Size(610, 272);
            this.panel_d05ts.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_Dinhkem.Name = "panel_Dinhkem";
            this.panel_Dinhkem.Size = new System.Drawing.Size(610, 272);
            this.panel_Dinhkem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_TK02TS);
            this.uTab.Controls.Add(this.ultraTabPage_C15aTS);
            this.uTab.Controls.Add(this.ultraTabPage_02DKTN);
            this.uTab.Controls.Add(this.ultraTabPage_D05TS);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_TK01TS);
            this.uTab.Controls.Add(this.ultraTabPage_d01ts);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(614, 301);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_TK01TS;
            ultraTab2.Text = "TK01-TS";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPage_TK02TS;
            ultraTab3.Text = "TK02-TS";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPage_C15aTS;
            ultraTab4.Text = "C15A-TS";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPage_02DKTN;
            ultraTab5.Text = "02-DKTN";
            ultraTab5.Visible = false;
            ultraTab6.Key = "D01TS";
            ultraTab6.TabPage = this.ultraTabPage_d01ts;
            ultraTab6.Text = "D01-TS";
            ultraTab7.TabPage = this.ultraTabPage_D05TS;
            ultraTab7.Text = "D05-HSTV";
            ultraTab7.Visible = false;
            ultraTab8.TabPage = this.ultraTabPage_DinhKem;
            ultraTab8.Text = "File đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(610, 272);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 301);
            this.panel_KyKeKhai.TabIndex = 21;
            this.panel_KyKeKhai.Visible = false;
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
            this.panel1.Location = new System.Drawing.Point(0, 301);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(828, 66);
            this.panel1.TabIndex = 54;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(718, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(605, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Cập nhật";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(103, 3);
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
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(492, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa dòng [F3]";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(348, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mơi [ESC]";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(208, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao Chép [F7]";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance8;
            this.btnNapDuLieu.Location = new System.Drawing.Point(66, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp Dữ Liệu [F8]";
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
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "F2 (Thêm dòng trên)";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11 (Xóa dòng)";
            // 
            // _201_DKBHXH_TuNguyen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_201_DKBHXH_TuNguyen";
            this.Size = new System.Drawing.Size(828, 367);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_TK01TS.ResumeLayout(false);
            this.ultraTabPage_TK02TS.ResumeLayout(false);
            this.ultraTabPage_C15aTS.ResumeLayout(false);
            this.ultraTabPage_02DKTN.ResumeLayout(false);
            this.ultraTabPage_d01ts.ResumeLayout(false);
            this.ultraTabPage_D05TS.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer fields. The tab pages are wrapped by the properties near the top, and the
        /// panels are filled by the constructor with the child controls.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private System.Windows.Forms.Panel panel_Dinhkem;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK02TS;
        private System.Windows.Forms.Panel panel_TK02TS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_C15aTS;
        private System.Windows.Forms.Panel panel_c15ats;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_02DKTN;
        private System.Windows.Forms.Panel panel_02dktn;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D05TS;
        private System.Windows.Forms.Panel panel_d05ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK01TS;
        private System.Windows.Forms.Panel panel_tk01ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_d01ts;
        private System.Windows.Forms.Panel panel_d01ts;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        #endregion
    }
}
