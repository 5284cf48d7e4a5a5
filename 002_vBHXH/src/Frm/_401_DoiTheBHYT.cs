/*
 * Hosts a tabbed WinForms screen for one declaration period: a list tab of dossier types plus
 * child tabs (D01, TK02, 03b, 401a, 401b and attachments), most of them backed by a user control
 * placed into a panel. The period control on the left raises events that set the period id, month
 * and year and then reload the list. The list's check state decides which child tabs are shown and
 * loaded. D01, TK02 and the attachment tab are loaded on worker threads that count their
 * completions under a shared lock. Function keys and the bottom buttons act on whichever tab is
 * active, and saving validates the list and every visible tab before writing each tab that passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinTabControl;
using System.Reflection;
using sdenum;
using System.ComponentModel;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Form for the card exchange screen, built on BaseDanhsach. All child user controls are
    /// created in the constructor, and afterwards they are reached only through the fields below.
    /// </summary>
    public class _401_DoiTheBHYT : BaseDanhsach
    {
        /// <summary>
        /// Callback shapes for the events below; only the two-argument one carries a message
        /// string.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// These events are cleared to null in the constructor and rely on a host to subscribe.
        /// CloseDialog is raised when the last tab loader finishes and when the background save
        /// completes, and ShowDialog is raised by ShowWaiting.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// List control on the first tab; its CheckHoSo event drives which child tabs appear.
        /// </summary>
        private readonly vBHXH.FrmUserControl._401_DanhSachHoSo _usercontrolDs;
        private readonly vBHXH.FrmUserControl.D01_TS _usercontrolD01TS;
        private readonly vBHXH.FrmUserControl._03bDS_CLTH _usercontrol03bDS_CLTH;
        private readonly vBHXH.FrmUserControl.TK02_TS _usercontrolTk02Ts;
        /// <summary>
        /// Period picker; its events call SetIdRefAllTab, Load_DanhSach, Hide_All_TabControl,
        /// SetNgayThang and HideButton on this form.
        /// </summary>
        private readonly vBHXH.FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// Attachment grid, created with type 0; SendData_Dinhkem sets LoaiDinhKem to 0 again
        /// before loading.
        /// </summary>
        private readonly vBHXH.FrmUserControl.Dinh_Kem _usercontrolDinhKem;

        #region thuoc tinh bien

        /// <summary>
        /// Size of the thread array built in SetDataFormChildTest; slot 0 is always the attachment
        /// loader.
        /// </summary>
        private const int maxThread = 20;
        /// <summary>
        /// Current period id as text, copied into each child control's IdRef before it loads; F7
        /// parses it back to an int.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set by HideButton. While true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape,
        /// but F1, F4 and F12 still act.
        /// </summary>
        private bool _checkkeys = false;
        /// <summary>
        /// First period passed to LoadKyKeKhai; F7 reads its Loai and passes the whole object to
        /// the copy dialogs.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        /// <summary>
        /// Runs ClickF5 off the UI thread when started; its completion handler shows the success
        /// message.
        /// </summary>
        private BackgroundWorker bgwInsert;
        /// <summary>
        /// Guards _totalThreadCount so that exactly one loader thread sees the count reach
        /// _totalThread.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of loader threads started in the current SetDataFormChildTest batch.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Loader threads finished so far in the batch; it is reset to 0 before each batch.
        /// </summary>
        private int _totalThreadCount;

        #endregion

        /// <summary>
        /// The six properties that follow expose the child tab pages, so other members toggle a tab
        /// through Page.Tab.Visible.
        /// </summary>
        public UltraTabPageControl D01TSTabPage
        {
            get { return ultraTabPage_D01TS; }
            set { ultraTabPage_D01TS = value; }
        }

        public UltraTabPageControl _03bDS_CLTHTabPage
        {
            get { return ultraTabPage_03bds_clth; }
            set { ultraTabPage_03bds_clth = value; }
        }

        public UltraTabPageControl TK02TSTabPage
        {
            get { return ultraTabPage_TK02TS; }
            set { ultraTabPage_TK02TS = value; }
        }

        public UltraTabPageControl _401aTheTabPage
        {
            get { return ultraTabPage_401aThe; }
            set { ultraTabPage_401aThe = value; }
        }
        public UltraTabPageControl _401bTheTabPage
        {
            get { return ultraTabPage_401bThe; }
            set { ultraTabPage_401bThe = value; }
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPageDinhKem; }
            set { ultraTabPageDinhKem = value; }
        }

        /// <summary>
        /// Subscribes this form to the period control, places each user control into its panel and
        /// prepares the background worker. Any exception during setup is shown rather than thrown,
        /// so the form can come up partly built.
        /// </summary>
        public _401_DoiTheBHYT()
        {
            ShowDialog = null;
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;
            try
            {
                InitializeComponent();
                #region ky ke khai

                // The handlers wired here are the same public methods LoadKyKeKhai calls directly,
                // so a period chosen in the picker and one loaded from code follow the same path.
                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);

                #endregion

                _usercontrolDs = new vBHXH.FrmUserControl._401_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs);
                // Checking or unchecking a dossier type in the list shows or hides its tab through
                // SetDataFromChild.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                _usercontrolD01TS = new vBHXH.FrmUserControl.D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts, _usercontrolD01TS);

                _usercontrolTk02Ts = new vBHXH.FrmUserControl.TK02_TS();
                ControlsProcess.AddControlToPanel(panel_tk02ts, _usercontrolTk02Ts);

                _usercontrol03bDS_CLTH = new vBHXH.FrmUserControl._03bDS_CLTH();
                ControlsProcess.AddControlToPanel(panel_03bds_clth, _usercontrol03bDS_CLTH);

                // The attachment control is constructed with 0; SendData_Dinhkem sets the same
                // value again through LoaiDinhKem.
                _usercontrolDinhKem = new FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                // Cross-thread checks are switched off for the whole process; the loader threads
                // set tab visibility through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;

                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                // Reorders tab indexes of the controls in this container after all child controls
                // have been added.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        // Load form
        // kykekhai: idkykekhai, thang, nam, loai, taikhoanId

        #region share vs cltn

        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            // Only the first period in the list is used, and an empty list leaves the form
            // unchanged. The steps run in a fixed order: hide the child tabs, enable the list,
            // push month and year, then clear the key lock. The id is set last, so the list
            // control already has its month and year when SetIdRefAllTab reloads it.
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    #region Mac dinh
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    // The first argument is ignored by HideButton; false lets all function keys
                    // act again.
                    HideButton(null, 0, false);
                    #endregion
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Stores the period id, reloads the list control with it, then rebuilds the child tabs
        /// from the list's check state. LoadTabByCheckState runs after Load_FormDanhSach so that it
        /// reads the freshly loaded LstDanhMucHs.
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
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Disabling the list stops the user from checking dossier types, so no child tab
                // can be added while it is off.
                _usercontrolDs.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Sets the D01, TK02, 401a, 401b and 03b tabs together; the list and attachment tabs are
        /// not touched.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                D01TSTabPage.Tab.Visible = b;
                TK02TSTabPage.Tab.Visible = b;
                _401aTheTabPage.Tab.Visible = b;
                _401bTheTabPage.Tab.Visible = b;
                _03bDS_CLTHTabPage.Tab.Visible = b;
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

        #endregion

        #region Combobox va textbox ky ke khai

        /// <summary>
        /// The list control takes month and year as strings and the D01 control takes them as ints;
        /// the other child controls receive neither.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD01TS.Thang = thang;
                _usercontrolD01TS.Nam = nam;
            }
            catch (Exception ex)
            {
                ex.ShowException();

            }
        }
        #endregion

        /// <summary>
        /// Only b is used; a is accepted to match the period control's event signature.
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
        /// Handler for the list control's CheckHoSo event; i names the dossier type, and filename
        /// and idLienket are used only for attachment rows.
        /// </summary>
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
        /// Runs only when the list has entries; with an empty list every child tab keeps its
        /// current visibility.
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
        /// Reacts to a single check change on the UI thread. D01, TK02 and 03b tabs are shown and
        /// loaded when checked, and hidden when cleared. For the attachment entry, checking inserts
        /// a row with the file name and link id, and unchecking deletes the row with that link id.
        /// The D01 and TK02 checks are separate ifs, while the 03b and attachment checks form one
        /// if/else chain.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i == MainResource.txtd01bts)
                {
                    if (check)
                    {
                        D01TSTabPage.Tab.Visible = true;
                        _usercontrolD01TS.IdRef = _idref;
                        _usercontrolD01TS.LoadForm();
                    }
                    else D01TSTabPage.Tab.Visible = false;

                }
                if (i == MainResource.txttk02ts)
                {
                    if (check)
                    {
                        TK02TSTabPage.Tab.Visible = true;
                        _usercontrolTk02Ts.IdRef = _idref;
                        _usercontrolTk02Ts.LoadForm();
                    }
                    else TK02TSTabPage.Tab.Visible = false;

                }
                if (i == ultraTabPage_03bds_clth.Tab.Key)
                {
                    if (check)
                    {
                        _03bDS_CLTHTabPage.Tab.Visible = true;
                        _usercontrol03bDS_CLTH.IdRef = _idref;
                        _usercontrol03bDS_CLTH.LoadForm();
                    }
                    else _03bDS_CLTHTabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // Keys must match the column names the attachment grid expects in
                        // Keys_Insert.
                        var d = new Dictionary<string, string>
                                    {
                                        {"TenFileGiay", filename},
                                        {"ID_LienKet", idLienKet.ToString()}
                                    };
                        _usercontrolDinhKem.Keys_Insert(d);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Rebuilds all child tabs from the full list of dossier states. The attachment loader is
        /// always queued in slot 0. D01 and TK02 get their own thread when checked and have their
        /// tab hidden when not. 03b is loaded at once on the UI thread inside the loop. The form is
        /// disabled and the loading form shown, and the threads then start; the last one to finish
        /// re-enables the form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] threads = new Thread[maxThread];
                int indexThread = 0;

                _totalThread = 0;
                _totalThreadCount = 0;
                // Queued for every batch, so indexThread is at least 1 by the time the loop
                // starts.
                threads[indexThread] = new Thread(SendData_Dinhkem);
                indexThread++;

                // Example: D01 checked and TK02 unchecked gives threads in slots 0 and 1,
                // indexThread 2, and the TK02 tab hidden.
                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (item.TrangThai)
                        {
                            threads[indexThread] = new Thread(SendData_D01TS);
                            indexThread++;
                        }
                        else ultraTabPage_D01TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo == ultraTabPage_03bds_clth.Tab.Key)
                    {
                        if (item.TrangThai)
                        {
                            _03bDS_CLTHTabPage.Tab.Visible = true;
                            _usercontrol03bDS_CLTH.IdRef = _idref;
                            _usercontrol03bDS_CLTH.LoadForm();
                        }
                        else _03bDS_CLTHTabPage.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txttk02ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[indexThread] = new Thread(SendData_TK02TS);
                            indexThread++;
                        }
                        else ultraTabPage_TK02TS.Tab.Visible = false;
                    }
                }

                // Because slot 0 is always filled, this holds on every call, so the form is
                // disabled and the loading form is shown each time.
                if (indexThread > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.txtdangtai, 0);
                }

                // Set before any thread starts so that a fast loader cannot compare its count
                // against a stale total.
                _totalThread = indexThread;
                if (indexThread > 0)
                {
                    // Scans all 20 slots and starts only the filled ones; empty slots are left
                    // null.
                    for (int i = 0; i < maxThread; i++)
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
        #region set du lieu tren tab

        /// <summary>
        /// Runs on a worker thread. The tab's visibility and control members are reached through
        /// Invoke so they execute on the UI thread.
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Each Invoke runs on the UI thread and blocks until it finishes, so visibility, type,
            // id and LoadForm happen in this order before the thread reports completion.
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            #region load threads
            // The thread that raises the count to _totalThread closes the dialog, re-enables the
            // form and closes the loading form. For example, with 2 threads the second finisher
            // does this whatever order they end in.
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
            #endregion
        }

        /// <summary>
        /// Raises ShowDialog; nothing else in this form calls it.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog.Invoke(null);
        }

        /// <summary>
        /// Same pattern as SendData_Dinhkem: Invoke for the tab visibility and the user control,
        /// then the shared completion count.
        /// </summary>
        public void SendData_D01TS()
        {
            // Visibility is set before IdRef and LoadForm, so the tab is already present when the
            // grid fills.
            this.Invoke(new Action(() => ultraTabPage_D01TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01TS.LoadForm()));
            #region load threads
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
            #endregion
        }

        /// <summary>
        /// Same sequence as SendData_D01TS for the TK02 control, including the shared completion
        /// count.
        /// </summary>
        public void SendData_TK02TS()
        {
            this.Invoke(new Action(() => ultraTabPage_TK02TS.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolTk02Ts.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolTk02Ts.LoadForm()));
            #region load threads
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Closes the loading form opened in SetDataFormChildTest; the loaders call it through
        /// Invoke so it runs on the UI thread.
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

        #region Import , Export , Insert from db , etc. . .

        /// <summary>
        /// Sets labels and buttons for the active tab. The five data tabs enable all of them. The
        /// list tab hides the labels and disables copy and load but keeps refresh enabled. The
        /// attachment tab disables copy, load, refresh and delete. Any tab other than attachments
        /// re-enables refresh and delete in the final else.
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_D01TS.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    _usercontrolD01TS.FocusElement();
                }


                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                }

                if (ultraTabPage_03bds_clth.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                }

                if (ultraTabPage_401aThe.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                }

                if (ultraTabPage_401bThe.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                }

                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    lbInsert.Visible = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = true;
                }

                if (ultraTabPageDinhKem.Tab.Active)
                {
                    lbInsert.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnXoa.Enabled = false;
                }
                else
                {
                    btnLamMoi.Enabled = true;
                    btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        #region Thread ghi va su dung import

        /// <summary>
        /// Closes the host dialog and shows the success message when ClickF5 returned true.
        /// e.Result is cast to bool, so it expects DoWork to have set it.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog.Invoke(null);
            if ((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stores ClickF5's result for the completion handler; an exception is shown here and
        /// Result is then left unset.
        /// </summary>
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Raised by uTab whenever the selected tab changes, so the buttons always follow the
        /// active tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }

        /// <summary>
        /// Wired to lbfilemau. Opens the sample file for the active data tab. The 401b tab uses a
        /// save dialog named "401B", and the list, 401a and attachment tabs do nothing.
        /// </summary>
        private void lbInsert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_D01TS.Tab.Active)
                {
                    _usercontrolD01TS.FileMau();
                }
                else if (ultraTabPage_TK02TS.Tab.Active)
                {
                    _usercontrolTk02Ts.FileMau();
                }
                else if (ultraTabPage_03bds_clth.Tab.Active)
                {
                    _usercontrol03bDS_CLTH.FileMau();
                }
                else if (ultraTabPage_401bThe.Tab.Active)
                    FormatProcess.SFileDialog("401B", "", MainResource.txtExcel);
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
        /// Asks for confirmation, then saves through ClickF5. The success box appears only when
        /// every visible tab passed; ClickF5 reports failures itself.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// Handles function keys before the focused control sees them. Every key except F12 still
        /// falls through to the base handler, so child controls also receive it. F12 clicks the
        /// close button and returns true to stop further handling. F3 and Escape are ignored on the
        /// attachment tab, and F6, F9 and F10 do nothing here.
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
                        if (_checkkeys)
                        {
                            break;
                        }
                        if (!ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }
                        if (DialogResult.Yes ==
                            MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case Keys.F7:
                        if (_checkkeys)
                        {
                            break;
                        }
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys)
                        {
                            break;
                        }
                        F8_NapDuLieu();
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
                        if (!ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickEsc();
                        }
                        break;
                    case Keys.F6:
                        break;
                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                }
                // An exception in any handler is shown, and the key is still passed on to the
                // base.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }

        /// <summary>
        /// Deletes through BaseClass.Xoa. Only when that succeeds with the list tab active are the
        /// child tabs rebuilt, the list tab reselected and all error icons cleared.
        /// </summary>
        public void ClickF3()
        {
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active) && ultraTabPage_DanhSach.Tab.Active)
            {
                LoadTabByCheckState();
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                ReserTabpage();
            }
        }
        /// <summary>
        /// Same flow as ClickF3 but through BaseClass.LamMoi, the refresh action.
        /// </summary>
        public void ClickEsc()
        {
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active) && ultraTabPage_DanhSach.Tab.Active)
            {
                LoadTabByCheckState();
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                ReserTabpage();
            }
        }
        /// <summary>
        /// Clears the error icons that ClickF5 puts on failed tabs; the attachment tab's icon is
        /// not cleared here.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_401aThe.Tab.Appearance.Image = null;
            ultraTabPage_401bThe.Tab.Appearance.Image = null;
            ultraTabPage_D01TS.Tab.Appearance.Image = null;
            ultraTabPage_TK02TS.Tab.Appearance.Image = null;
            ultraTabPage_03bds_clth.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Imports data into the active tab's grid. Other tabs ignore F8.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (ultraTabPage_D01TS.Tab.Active)
            {
                _usercontrolD01TS.NapDuLIeu();
            }
            else if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.NapDuLIeu();
            }
            else if (ultraTabPage_03bds_clth.Tab.Active)
            {
                _usercontrol03bDS_CLTH.NapDuLIeu();
            }
        }

        /// <summary>
        /// Needs LoadKyKeKhai to have set Kykekhai and SetIdRefAllTab to have set _idref. int.Parse
        /// throws if _idref is null or not numeric, and the callers catch that and show it.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D01TS.Tab.Active)
            {
                _usercontrolD01TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_03bds_clth.Tab.Active)
            {
                _usercontrol03bDS_CLTH.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// F5 ghi, cap nhat
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm(MainResource.txtdangtai, 0);
            Assembly _assembly = Assembly.GetExecutingAssembly();
            // When the embedded image is not found, imagerror stays null and failed tabs simply
            // get no icon.
            System.IO.Stream _imageStreamSource = _assembly.GetManifestResourceStream(MainResource.txtImageError);

            System.Drawing.Bitmap imagerror = null;
            if (_imageStreamSource != null)
            {
                imagerror = new System.Drawing.Bitmap(_imageStreamSource);
            }

            var bResult = true;

            // For the list control, true means valid, which is the opposite of the child controls
            // below.
            bool m_danhsach = _usercontrolDs.ValidateData();

            var m_d01ts = true;
            var m_tk02ts = true;
            var m_03Ds = true;
            var m_dinhkem = true;
            if (!m_danhsach)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgCheckThemmoi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = imagerror;
                bResult = false;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            // Each later failure overwrites headerMessage, so only the last failing tab, in the
            // order D01, 03b, TK02, attachments, is named.
            string headerMessage = MainResource.msgCheckGhi;

            if (ultraTabPage_D01TS.Tab.Visible)
            {
                m_d01ts = _usercontrolD01TS.ValidateData();
                if (!m_d01ts)
                {
                    ultraTabPage_D01TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01TS.Tab.Appearance.Image = imagerror;
                    bResult = false;
                    headerMessage = string.Format(MainResource.msgErrorGhi, MainResource.txt_D01B);
                }
            }
            if (ultraTabPage_03bds_clth.Tab.Visible)
            {
                m_03Ds = _usercontrol03bDS_CLTH.ValidateData();
                if (!m_03Ds)
                {
                    ultraTabPage_03bds_clth.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_03bds_clth.Tab.Appearance.Image = imagerror;
                    bResult = false;
                    headerMessage = string.Format(MainResource.msgErrorGhi, MainResource.txta_03DS_CLTH);
                }
            }
            if (ultraTabPage_TK02TS.Tab.Visible)
            {
                m_tk02ts = _usercontrolTk02Ts.ValidateData();
                if (!m_tk02ts)
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_TK02TS.Tab.Appearance.Image = imagerror;
                    bResult = false;
                    headerMessage = string.Format(MainResource.msgErrorGhi, "TK02-TS");
                }
            }

            if (ultraTabPageDinhKem.Tab.Visible)
            {
                m_dinhkem = _usercontrolDinhKem.ValidateData();
                if (!m_dinhkem)
                {
                    ultraTabPageDinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPageDinhKem.Tab.Appearance.Image = imagerror;
                    bResult = false;
                    headerMessage = MainResource.msgThieuFileDinhKem;
                }
            }
            #region Ghi du lieu

            // This check is always true here, because a failed list validation has already
            // returned above.
            if (m_danhsach)
            {
                _usercontrolDs.Ghi_DanhSachHoSo();
                if (ultraTabPage_D01TS.Tab.Visible)
                {
                    if (!m_d01ts)
                    {
                        _usercontrolD01TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_03bds_clth.Tab.Visible)
                {
                    if (!m_03Ds)
                    {
                        _usercontrol03bDS_CLTH.SaveAndLoad();
                    }
                }
                if (ultraTabPage_TK02TS.Tab.Visible)
                {
                    if (!m_tk02ts)
                    {
                        _usercontrolTk02Ts.SaveAndLoad();
                    }
                }
                if (ultraTabPageDinhKem.Tab.Visible)
                {
                    if (!m_dinhkem)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }

            #endregion
            // The loading form is closed on both exits so that it never stays open after a save
            // attempt.
            if (!bResult)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(headerMessage, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ZThreadLoadingFrm.CloseForm();
            return bResult;
        }

        //F2
        public void ClickInsert()
        {
            if (ultraTabPage_03bds_clth.Tab.Active)
            {
                _usercontrol03bDS_CLTH.KeyInsert();
            }
            if (ultraTabPage_D01TS.Tab.Active)
            {
                _usercontrolD01TS.Keys_Insert();
            }
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.Keys_Insert();
            }
            if (ultraTabPageDinhKem.Tab.Active)
            {
                var d = new Dictionary<string, string>
                                    {
                                        {"TenFileGiay", MainResource.txtItemNewAttachFile},
                                        {"ID_LienKet",MainResource.defaultValue}
                                    };
                _usercontrolDinhKem.Keys_Insert(d);
            }
        }
        //F11
        public void ClickF11()
        {
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.XoaDong();
            }
            if (ultraTabPage_03bds_clth.Tab.Active)
            {
                _usercontrol03bDS_CLTH.XoaDong();
            }
            if (ultraTabPage_D01TS.Tab.Active)
            {
                _usercontrolD01TS.XoaDong();
            }
            if (ultraTabPageDinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Container for designer components; only disposed when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The period panel is docked left and starts hidden, the tab control
        /// fills the rest with tabs along the bottom, and the button bar is docked at the bottom.
        /// At start the D01, TK02, 401a and 401b tabs are hidden, while the list, 03b and
        /// attachment tabs are visible. Hidden tab pages sit at -10000 until selected.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_tk02ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_03bds_clth = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_03bds_clth = new System.Windows.Forms.Panel();
            this.ultraTabPage_401aThe = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_401athe = new System.Windows.Forms.Panel();
            this.ultraTabPage_401bThe = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_401bthe = new System.Windows.Forms.Panel();
            this.ultraTabPageDinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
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
            this.ultraTabPage_D01TS.SuspendLayout();
            this.ultraTabPage_TK02TS.SuspendLayout();
            this.ultraTabPage_03bds_clth.SuspendLayout();
            this.ultraTabPage_401aThe.SuspendLayout();
            this.ultraTabPage_401bThe.SuspendLayout();
            this.ultraTabPageDinhKem.SuspendLayout();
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
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(622, 276);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D01TS
            // 
            this.ultraTabPage_D01TS.Controls.Add(this.panel_d01ts);
            this.ultraTabPage_D01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS.Name = "ultraTabPage_D01TS";
            this.ultraTabPage_D01TS.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_d01ts
            // 
            this.panel_d01ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts.Name = "panel_d01ts";
            this.panel_d01ts.Size = new System.Drawing.Size(622, 276);
            this.panel_d01ts.TabIndex = 0;
            // 
            // ultraTabPage_TK02TS
            // 
            this.ultraTabPage_TK02TS.Controls.Add(this.panel_tk02ts);
            this.ultraTabPage_TK02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK02TS.Name = "ultraTabPage_TK02TS";
            this.ultraTabPage_TK02TS.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_tk02ts
            // 
            this.panel_tk02ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tk02ts.Location = new System.Drawing.Point(0, 0);
            this.panel_tk02ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_tk02ts.Name = "panel_tk02ts";
            this.panel_tk02ts.Size = new System.Drawing.Size(622, 276);
            this.panel_tk02ts.TabIndex = 0;
            // 
            // ultraTabPage_03bds_clth
            // 
            this.ultraTabPage_03bds_clth.Controls.Add(this.panel_03bds_clth);
            this.ultraTabPage_03bds_clth.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_03bds_clth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_03bds_clth.Name = "ultraTabPage_03bds_clth";
            this.ultraTabPage_03bds_clth.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_03bds_clth
            // 
            this.panel_03bds_clth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_03bds_clth.Location = new System.Drawing.Point(0, 0);
            this.panel_03bds_clth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_03bds_clth.Name = "panel_03bds_clth";
            this.panel_03bds_clth.Size = new System.Drawing.Size(622, 276);
            this.panel_03bds_clth.TabIndex = 1;
            // 
            // ultraTabPage_401aThe
            // 
            this.ultraTabPage_401aThe.Controls.Add(this.panel_401athe);
            this.ultraTabPage_401aThe.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_401aThe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_401aThe.Name = "ultraTabPage_401aThe";
            this.ultraTabPage_401aThe.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_401athe
            // 
            this.panel_401athe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_401athe.Location = new System.Drawing.Point(0, 0);
            this.panel_401athe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_401athe.Name = "panel_401athe";
            this.panel_401athe.Size = new System.Drawing.Size(622, 276);
            this.panel_401athe.TabIndex = 0;
            // 
            // ultraTabPage_401bThe
            // 
            this.ultraTabPage_401bThe.Controls.Add(this.panel_401bthe);
            this.ultraTabPage_401bThe.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_401bThe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_401bThe.Name = "ultraTabPage_401bThe";
            this.ultraTabPage_401bThe.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_401bthe
            // 
            this.panel_401bthe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_401bthe.Location = new System.Drawing.Point(0, 0);
            this.panel_401bthe.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_401bthe.Name = "panel_401bthe";
            this.panel_401bthe.Size = new System.Drawing.Size(622, 276);
            this.panel_401bthe.TabIndex = 0;
            // 
            // ultraTabPageDinhKem
            // 
            this.ultraTabPageDinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPageDinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageDinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageDinhKem.Name = "ultraTabPageDinhKem";
            this.ultraTabPageDinhKem.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(622, 276);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS);
            this.uTab.Controls.Add(this.ultraTabPage_401bThe);
            this.uTab.Controls.Add(this.ultraTabPage_TK02TS);
            this.uTab.Controls.Add(this.ultraTabPage_401aThe);
            this.uTab.Controls.Add(this.ultraTabPageDinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_03bds_clth);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(222, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(626, 306);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPage_D01TS;
            ultraTab2.Text = MainResource.txt_D01B;
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPage_TK02TS;
            ultraTab3.Text = "";
            ultraTab3.Visible = false;
            ultraTab4.Key = "";
            ultraTab4.TabPage = this.ultraTabPage_03bds_clth;
            ultraTab4.Text = MainResource.txta_03DS_CLTH;
            ultraTab5.TabPage = this.ultraTabPage_401aThe;
            ultraTab5.Text = "";
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPage_401bThe;
            ultraTab6.Text = "";
            ultraTab6.Visible = false;
            ultraTab7.TabPage = this.ultraTabPageDinhKem;
            ultraTab7.Text = "";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(622, 276);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(222, 306);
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
            this.panel1.Location = new System.Drawing.Point(0, 306);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 66);
            this.panel1.TabIndex = 45;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(738, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(625, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(123, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbInsert_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(512, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(368, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(228, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(86, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "";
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
            this.lbInsert.Text = "";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "";
            // 
            // _401_DoiTheBHYT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_401_DoiTheBHYT";
            this.Size = new System.Drawing.Size(848, 372);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D01TS.ResumeLayout(false);
            this.ultraTabPage_TK02TS.ResumeLayout(false);
            this.ultraTabPage_03bds_clth.ResumeLayout(false);
            this.ultraTabPage_401aThe.ResumeLayout(false);
            this.ultraTabPage_401bThe.ResumeLayout(false);
            this.ultraTabPageDinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls. The panels named here receive the user controls that the
        /// constructor adds, and the buttons are wired to the click handlers above.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS;
        private System.Windows.Forms.Panel panel_d01ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_401bThe;
        private System.Windows.Forms.Panel panel_401bthe;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK02TS;
        private System.Windows.Forms.Panel panel_tk02ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_401aThe;
        private System.Windows.Forms.Panel panel_401athe;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageDinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_03bds_clth;
        private System.Windows.Forms.Panel panel_03bds_clth;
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
