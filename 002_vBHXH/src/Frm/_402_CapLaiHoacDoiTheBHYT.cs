/*
 * Hosts a tabbed editor for one declaration period: a period picker, a document checklist tab,
 * four form tabs (two D01_TS instances, 03bDS_CLTH and TK02_TS) and an attachments tab. Choosing a
 * period, through the picker's events or LoadKyKeKhai, stores its id in _idref, reloads the
 * checklist and, through LoadTabByCheckState, shows and loads the tabs whose documents are ticked;
 * ticking or unticking later goes through CheckHoSo to SetDataFromChild. Most tab loads on period
 * open run on worker threads that marshal each UI step back with Invoke and share _lockTotal,
 * _totalThread and _totalThreadCount, so the last one to finish closes the loading form and
 * re-enables the control. Function keys and bottom buttons are routed to the active tab's control,
 * and ClickF5 validates every visible tab before saving the checklist and each tab that passed.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using sdenum;
using nhibernateCor.Domain;
using qualaza;
using nhibernateCor;
using vBHXH.Properties;

namespace vBHXH.Frm
{
    public class _402_CapLaiHoacDoiTheBHYT : vBHXH.Base.BaseDanhsach
    {
        #region Properties
        /// <summary>
        /// Checklist control on the first tab. Its CheckHoSo event decides which form tabs are
        /// shown, and its LstDanhMucHs list sets the initial tab state when a period is opened.
        /// </summary>
        private readonly _402_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Two instances of the same D01_TS control back the 4021 and 4022 tabs. They are told
        /// apart only by the Loai value set before LoadForm: txtd01ts4021 here, txtd01ts4022 on the
        /// next field.
        /// </summary>
        private readonly D01_TS _usercontrolD01TS4021;
        private readonly D01_TS _usercontrolD01TS4022;
        private readonly _03bDS_CLTH _usercontrol03bDS_CLTH;
        private readonly TK02_TS _usercontrolTK02Ts;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the current period as a string, set in SetIdRefAllTab and copied into each child
        /// control as IdRef before it loads. F7_SaoChepDuLieu parses it with int.Parse, so by then
        /// it must hold an integer.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set by HideButton. While it is true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and
        /// Escape, and only F1, F4 and F12 keep working.
        /// </summary>
        private bool _checkkeys = false;
        private bool _ktra = false;
        private Bitmap bmp;
        private BackgroundWorker bgwInsert = null;
        /// <summary>
        /// Period record chosen in LoadKyKeKhai. F7_SaoChepDuLieu reads its Loai and passes the
        /// record itself to the copy dialogs, so it must be set before F7 is used.
        /// </summary>
        private nhibernateCor.Domain.kykekhai Kykekhai { get; set; }
        /// <summary>
        /// These accessors wrap the designer's tab-page fields. Code elsewhere shows and hides each
        /// form by setting .Tab.Visible through them.
        /// </summary>
        public UltraTabPageControl D01TS4021TabPage
        {
            get
            {
                return this.ultraTabPage_D01TS4021;
            }
            set
            {
                this.ultraTabPage_D01TS4021 = value;
            }
        }
        public UltraTabPageControl TK02TSTabPage
        {
            get
            {
                return this.ultraTabPage_TK02TS;
            }
            set
            {
                this.ultraTabPage_TK02TS = value;
            }
        }
        public UltraTabPageControl D01TS4022TabPage
        {
            get
            {
                return this.ultraTabPage_D01TS4022;
            }
            set
            {
                this.ultraTabPage_D01TS4022 = value;
            }
        }
        public UltraTabPageControl _03bDS_CLTHTabPage
        {
            get
            {
                return this.ultraTabPage_03BDS_CLTH;
            }
            set
            {
                this.ultraTabPage_03BDS_CLTH = value;
            }
        }
        public UltraTabPageControl DinhKem_TabPage
        {
            get
            {
                return this.ultraTabPageDinhKem;
            }
            set
            {
                this.ultraTabPageDinhKem = value;
            }
        }
        #endregion
        /// <summary>
        /// Clears the events and thread counters, builds the designer layout, then creates each
        /// child control and docks it into its panel. The period picker's five events are wired to
        /// methods of this class, so picking a period updates the checklist, tab visibility, month
        /// and year, and hotkey state. An exception is shown through FormatProcess instead of being
        /// thrown, which leaves any child control not yet created as null.
        /// </summary>
        public _402_CapLaiHoacDoiTheBHYT()
        {
            this.bgwInsert = null;
            this.ShowDialog = null;
            this.CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            // The lock object must exist before any loader thread runs, because each loader locks
            // on it to update the shared completion count.
            this._lockTotal = new System.Object();
            this._totalThread = 0;
            this._totalThreadCount = 0;
            this.components = null;
            try
            {
                InitializeComponent();
                #region Danh sách
                // The period picker's callbacks are SetIdRefAllTab, Load_DanhSach,
                // Hide_All_TabControl, SetNgayThang and HideButton. Together they carry the chosen
                // period into the rest of the form.
                this._usercontrolKyKeKhai = new KyKeKhai();
                this._usercontrolKyKeKhai.LoadAllForm += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler(this.SetIdRefAllTab);
                this._usercontrolKyKeKhai.LoadAllDanhSach += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler2(this.Load_DanhSach);
                this._usercontrolKyKeKhai.HideAllForm += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler3(this.Hide_All_TabControl);
                this._usercontrolKyKeKhai.LoadNgayThang += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler4(this.SetNgayThang);
                this._usercontrolKyKeKhai.HideButton += new vBHXH.FrmUserControl.KyKeKhai.CustomHandler5(this.HideButton);
                ControlsProcess.AddControlToPanel(this.panel_KyKeKhai, this._usercontrolKyKeKhai, "", "");

                // Each tick or untick in the checklist raises CheckHoSo. It is forwarded to
                // SetDataFromChild with the document key, the file name and the link id.
                this._usercontrolDs = new _402_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(this.panel_danhsach, this._usercontrolDs, "", "");
                this._usercontrolDs.CheckHoSo += new vBHXH.FrmUserControl._402_DanhSachHoSo.CustomHandler(this.CheckHoSo);
                #endregion
                #region 03BDS_CLTH
                this._usercontrol03bDS_CLTH = new _03bDS_CLTH();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_03bds_clth, _usercontrol03bDS_CLTH, "", "");
                #endregion
                #region TK02TS
                this._usercontrolTK02Ts = new TK02_TS();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_TK02TS, _usercontrolTK02Ts, "", "");
                #endregion
                #region D01TS4021
                this._usercontrolD01TS4021 = new D01_TS();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_d01ts4021, _usercontrolD01TS4021, "", "");
                #endregion
                #region D01TS4022
                this._usercontrolD01TS4022 = new D01_TS();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_d01ts4022, _usercontrolD01TS4022, "", "");
                #endregion
                #region Dinh Kem
                // The attachment control is constructed with 0, the same value SendData_Dinhkem
                // later assigns to LoaiDinhKem before loading.
                this._usercontrolDinhKem = new Dinh_Kem(0);
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem, "", "");
                #endregion
                // DoWork runs ClickF5 and hands its bool to RunWorkerCompleted through e.Result.
                // The completion handler then raises CloseDialog and shows the success message.
                bgwInsert = new BackgroundWorker();
                // Turns off the cross-thread check for the whole process; the loader threads set
                // Tab.Visible through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                bgwInsert.DoWork += new DoWorkEventHandler(bgwInsert_DoWork);
                bgwInsert.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwInsert_RunWorkerCompleted);
                // Sắp xếp control theo độ ưu tiên chuyển đổi đảm bảo thao tác thuận tiện nhất cho user
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #region Danh sách
        #region Public event handler
        /// <summary>
        /// Takes only the first period in the list and replays the steps the picker's events
        /// perform: hide the form tabs, enable the checklist, set month and year, clear _checkkeys,
        /// and finally set the id. SetIdRefAllTab goes last because it reloads the checklist and
        /// re-shows the ticked tabs after they were hidden. An empty list does nothing, and a null
        /// list throws and is reported.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    this.Kykekhai = lstKyKeKhai[0];
                    this.Hide_All_TabControl(null, false);
                    this.Load_DanhSach(null, true);
                    this.SetNgayThang(null, this.Kykekhai.Thang, this.Kykekhai.Nam);
                    this.HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(),Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Stores the period id, gives it to the checklist, reloads the checklist and then rebuilds
        /// the tabs. The reload comes first so that LoadTabByCheckState reads LstDanhMucHs after
        /// Load_FormDanhSach has run for the new IdRef. idTaiKhoan is not used here.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef,int idTaiKhoan)
        {
            try
            {
                this._idref = idRef;
                this._usercontrolDs.IdRef = idRef;
                this._usercontrolDs.Load_FormDanhSach();
                this.LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Enables or disables the whole checklist control. Passing false blocks ticking documents
        /// until a later call enables it again.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                this._usercontrolDs.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Shows or hides the four form tabs together. The checklist and attachments tabs are left
        /// untouched.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                this.TK02TSTabPage.Tab.Visible = b;
                this.D01TS4021TabPage.Tab.Visible = b;
                this.D01TS4022TabPage.Tab.Visible = b;
                this._03bDS_CLTHTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Picker callback that passes the period's month and year straight to GanThangNam.
        /// </summary>
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                this.GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// The checklist receives month and year as strings and the two D01_TS controls receive
        /// them as ints. 03bDS_CLTH and TK02_TS are not given month or year here.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                this._usercontrolDs.Thang = thang.ToString();
                this._usercontrolDs.Nam = nam.ToString();
                this._usercontrolD01TS4021.Thang = thang;
                this._usercontrolD01TS4021.Nam = nam;
                this._usercontrolD01TS4022.Thang = thang;
                this._usercontrolD01TS4022.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Only the bool is kept, in _checkkeys; the int argument is ignored.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                this._checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Checklist callback. i is the document key, which SetDataFromChild compares against
        /// resource strings and the TK02TS tab key.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            try
            {
                this.SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        /// <summary>
        /// When the checklist has no entries, nothing happens: no loader threads start and the
        /// loading form is not shown.
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                if (this._usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(this._usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Handles one checklist toggle. Ticking a form document shows its tab, sets IdRef (and
        /// Loai for the D01_TS pair) and loads it; unticking only hides the tab. Attachments are
        /// handled as rows rather than a tab: ticking inserts a row with the file name and link id,
        /// and unticking removes the row for that link id. A key that matches none of the cases
        /// does nothing.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                //Hồ sơ điều chỉnh thông tin đóng BHXH
                if (i.Equals(MainResource.txtd01ts1))
                {
                    // A single tick loads the form at once on the calling thread. This differs
                    // from the threaded loaders used when a whole period is opened.
                    if (check)
                    {
                        //4021
                        this.D01TS4021TabPage.Tab.Visible = true;
                        //Gán ID_REF
                        this._usercontrolD01TS4021.IdRef = _idref;
                        //Gán loại 4021
                        this._usercontrolD01TS4021.Loai = MainResource.txtd01ts4021;
                        //Load dữ liệu cho hồ sơ 4021
                        this._usercontrolD01TS4021.LoadForm();
                    }
                    else this.D01TS4021TabPage.Tab.Visible = false;
                }
                // This test starts a new if rather than continuing the chain, so a key that
                // matched txtd01ts1 is compared here as well. The else-if branches below run only
                // when the key is not txtd01ts2.
                if (i.Equals(MainResource.txtd01ts2))
                {
                    if (check)
                    {
                        //4022
                        this.D01TS4022TabPage.Tab.Visible = true;
                        //Gán ID_REF
                        this._usercontrolD01TS4022.IdRef = _idref;
                        //Gán loại 4022
                        this._usercontrolD01TS4022.Loai = MainResource.txtd01ts4022;
                        //Load dữ liệu cho hồ sơ 4022
                        this._usercontrolD01TS4022.LoadForm();
                    }
                    else
                        this.D01TS4022TabPage.Tab.Visible = false;
                }
                //03BDS-CLTH
                else if (i.Equals(MainResource.txt03bds_clth))
                {
                    if (check)
                    {
                        this.ultraTabPage_03BDS_CLTH.Tab.Visible = true;
                        //Gán ID_REF
                        this._usercontrol03bDS_CLTH.IdRef = _idref;
                        //Load dữ liệu cho hồ sơ 03BDS_CLTH
                        this._usercontrol03bDS_CLTH.LoadForm();
                    }
                    else
                        this.ultraTabPage_03BDS_CLTH.Tab.Visible = false;
                }
                //TK02TS
                else if (i.Equals(this.ultraTabPage_TK02TS.Tab.Key))
                {
                    // TK02TS is matched against the tab's own Key rather than a resource string.
                    // The same comparison is used in SetDataFormChildTest.
                    if (check)
                    {
                        this.ultraTabPage_TK02TS.Tab.Visible = true;
                        //Gán ID_REF
                        this._usercontrolTK02Ts.IdRef = _idref;
                        //Load dữ liệu cho hồ sơ 02TS
                        this._usercontrolTK02Ts.LoadForm();
                    }
                    else
                        this.ultraTabPage_TK02TS.Tab.Visible = false;
                }
                //Hồ sơ văn bản
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // Row payload for the attachment control: the file name and the link id,
                        // stored under the HosokhacCls key names.
                        Dictionary<string, string> ltb = new Dictionary<string, string>() { { HosokhacCls.TENFILE, filename }, { HosokhacCls.IDLIENKET, idLienKet.ToString() } };
                        this._usercontrolDinhKem.Keys_Insert(ltb);
                    }
                    else
                        this._usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region Thread
        /// <summary>
        /// Rebuilds all tabs from the checklist at once. Loaders for the attachments, 4021, 4022
        /// and 03BDS_CLTH tabs are queued as threads, TK02TS loads directly on the calling thread,
        /// and unticked entries only hide their tab. The counters are reset first and _totalThread
        /// is set to the number queued. The control is then disabled, the loading form shown and
        /// every thread started; the thread that finishes last re-enables the control.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // There are 20 fixed slots; only the first len are filled, and the start loop
                // skips nulls. Example: with 4021 and 03BDS_CLTH ticked, slots 0, 1 and 2 hold the
                // attachments, 4021 and 03BDS_CLTH loaders, and len is 3.
                Thread[] lstThread = new Thread[20];
                int len = 0;
                _totalThread = 0;
                _totalThreadCount = 0;
                // The attachments loader is queued before the checklist is read. This makes len at
                // least 1, so the loading form is always shown and the attachments tab always
                // reloads.
                lstThread[len] = new Thread(SendData_Dinhkem);
                len++;
                foreach (TrangThaiHoSo item in items)
                {
                    //Hồ sơ điều chỉnh thông tin đóng BHXH
                    if (item.TenHoSo.Equals(MainResource.txtd01ts1))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[len] = new Thread(SendData_D01TS4021);
                            len++;
                        }
                        else
                        {
                            this.ultraTabPage_D01TS4021.Tab.Visible = false;
                        }
                    }
                    else if (item.TenHoSo.Equals(this.ultraTabPage_TK02TS.Tab.Key))
                    {
                        if (item.TrangThai)
                        {
                            // TK02TS loads here, before any thread starts, and is not counted in
                            // _totalThread.
                            this.ultraTabPage_TK02TS.Tab.Visible = true;
                            //Gán ID_REF
                            this._usercontrolTK02Ts.IdRef = _idref;
                            //Load dữ liệu cho hồ sơ 02TS
                            this._usercontrolTK02Ts.LoadForm();
                        }
                        else
                        {
                            this.ultraTabPage_TK02TS.Tab.Visible = false;
                        }
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtd01ts2))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[len] = new Thread(SendData_D01TS4022);
                            len++;
                        }
                        else
                        {
                            this.ultraTabPage_D01TS4022.Tab.Visible = false;
                        }
                    }
                    else if (item.TenHoSo.Equals(MainResource.txt03bds_clth))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[len] = new Thread(SendData_03BDS_CLTH);
                            len++;
                        }
                        else
                        {
                            this.ultraTabPage_03BDS_CLTH.Tab.Visible = false;
                        }
                    }
                }
                if (len > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.msgThreadLoadingMsg, 0);
                }
                // _totalThread is assigned before any thread starts, so every loader compares its
                // increment against the count for this run.
                _totalThread = len;
                if (len > 0)
                {
                    // Slots are filled from index 0 without gaps, so starting every non-null slot
                    // starts exactly slots 0 to len-1.
                    for (int i = 0; i < 20; i++)
                    {
                        if (lstThread[i] != null)
                        {
                            lstThread[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Runs on a worker thread. Each UI step is posted with Invoke, which waits for the UI
        /// thread to run it, so the steps happen in order: show the tab, set LoaiDinhKem to 0, set
        /// IdRef, then LoadForm. This works because SetDataFormChildTest returns right after
        /// starting the threads, which leaves the UI thread free to run the posted delegates.
        /// Afterwards the shared counter is increased under _lockTotal.
        /// </summary>
        public void SendData_Dinhkem()
        {
            //Thao tác my files
            this.Invoke((MethodInvoker)delegate { DinhKem_TabPage.Tab.Visible = true; });
            this.Invoke((MethodInvoker)delegate
            {
                this._usercontrolDinhKem.LoaiDinhKem = 0;
            });
            this.Invoke((MethodInvoker)delegate
            {
                this._usercontrolDinhKem.IdRef = _idref;
            });
            this.Invoke((MethodInvoker)delegate
            {
                this._usercontrolDinhKem.LoadForm();
            });

            // Holding _lockTotal makes the increment and the comparison one step. Only the thread
            // whose increment brings _totalThreadCount to _totalThread closes the loading form.
            // Example: with _totalThread at 3, the third finisher sees 3 and does the cleanup.
            Object lockthis = this._lockTotal;
            Monitor.Enter(lockthis);
            try
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.CloseDialog(null);
                    // Enabled is set through ThreadProcess.SetPropertyThreadSafe instead of
                    // directly, because this line runs on the worker thread.
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);

                    // KillThread is run on the UI thread through Invoke. It closes the
                    // ZThreadLoadingFrm that SetDataFormChildTest showed.
                    this.Invoke((MethodInvoker)delegate
                    {
                        KillThread();
                    });
                }
            }
            finally
            {
                Monitor.Exit(lockthis);
            }
        }
        /// <summary>
        /// Raises ShowDialog with a null sender.
        /// </summary>
        public void ShowWaiting()
        {
            this.ShowDialog(null);
        }
        /// <summary>
        /// Closes the loading form. It is reached from the last loader thread through Invoke, and
        /// errors are shown rather than thrown.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Same pattern as SendData_Dinhkem, for the 4021 tab. IdRef and Loai are each set in their
        /// own Invoke before LoadForm, and then the shared completion count is updated under
        /// _lockTotal.
        /// </summary>
        public void SendData_D01TS4021()
        {
            //Hồ sơ điều chỉnh thông tin đóng bảo hiểm
            //4021
            this.Invoke((MethodInvoker)delegate { D01TS4021TabPage.Tab.Visible = true; });
            this.Invoke((MethodInvoker)delegate
            {
                //Gán ID_REF
                this._usercontrolD01TS4021.IdRef = _idref;
            });
            this.Invoke((MethodInvoker)delegate
            {
                //Gán loại 4021
                this._usercontrolD01TS4021.Loai = MainResource.txtd01ts4021;
            });
            this.Invoke((MethodInvoker)delegate
            {
                //Load dữ liệu cho hồ sơ 4021
                this._usercontrolD01TS4021.LoadForm();
            });

            Object lockthis = this._lockTotal;
            Monitor.Enter(lockthis);
            try
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);

                    this.Invoke((MethodInvoker)delegate
                    {
                        KillThread();
                    });
                }
            }
            finally
            {
                Monitor.Exit(lockthis);
            }
        }
        /// <summary>
        /// Mirror of SendData_D01TS4021 for the second D01_TS instance. Only the tab and the Loai
        /// value, txtd01ts4022, differ.
        /// </summary>
        public void SendData_D01TS4022()
        {
            //Hồ sơ điều chỉnh thông tin đóng bảo hiểm
            //4022
            this.Invoke((MethodInvoker)delegate { D01TS4022TabPage.Tab.Visible = true; });
            this.Invoke((MethodInvoker)delegate
            {
                //Gán ID_REF
                this._usercontrolD01TS4022.IdRef = _idref;
            });
            this.Invoke((MethodInvoker)delegate
            {
                //Gán loại 4022
                this._usercontrolD01TS4022.Loai = MainResource.txtd01ts4022;
            });
            this.Invoke((MethodInvoker)delegate
            {
                //Load dữ liệu cho hồ sơ 4022
                this._usercontrolD01TS4022.LoadForm();
            });

            Object lockthis = this._lockTotal;
            Monitor.Enter(lockthis);
            try
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke((MethodInvoker)delegate
                    {
                        KillThread();
                    });
                }
            }
            finally
            {
                Monitor.Exit(lockthis);
            }
        }
        /// <summary>
        /// Loader for 03BDS_CLTH. It needs only IdRef before LoadForm, then joins the shared
        /// completion count like the other loaders.
        /// </summary>
        public void SendData_03BDS_CLTH()
        {
            //03BDS-CLTH
            this.Invoke((MethodInvoker)delegate { this.ultraTabPage_03BDS_CLTH.Tab.Visible = true; });
            this.Invoke((MethodInvoker)delegate
            {
                //Gán ID_REF
                this._usercontrol03bDS_CLTH.IdRef = _idref;
            });
            this.Invoke((MethodInvoker)delegate
            {
                //Load dữ liệu cho hồ sơ 03BDS_CLTH
                this._usercontrol03bDS_CLTH.LoadForm();
            });

            Object lockthis = this._lockTotal;
            Monitor.Enter(lockthis);
            try
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);

                    this.Invoke((MethodInvoker)delegate
                    {
                        KillThread();
                    });
                }
            }
            finally
            {
                Monitor.Exit(lockthis);
            }
        }
        #endregion
        /// <summary>
        /// Sets up the bottom bar for the active tab. Any of the four form tabs enables copy, load
        /// and refresh, shows the template link and the row-key hints, and focuses its control. The
        /// checklist tab disables and hides these. The attachments tab keeps the row hints but
        /// disables copy, load, refresh and delete. The final if/else runs for every tab, so any
        /// tab other than attachments ends with refresh and delete enabled, and for the checklist
        /// tab this overrides the refresh button disabled just above.
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this._usercontrol03bDS_CLTH.FocusElement();
                }
                if (this.ultraTabPage_TK02TS.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this._usercontrolTK02Ts.FocusElement();
                }
                if (this.ultraTabPage_D01TS4021.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this._usercontrolD01TS4021.FocusElement();
                }
                if (this.ultraTabPage_D01TS4022.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this._usercontrolD01TS4022.FocusElement();
                }
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = false;
                    this.lbInsert.Visible = false;
                    this.lbXoadong.Visible = false;
                }
                if (this.ultraTabPageDinhKem.Tab.Active)
                {
                    this._ktra = false;
                    this.lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = false;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.btnXoa.Enabled = false;
                }
                else
                {
                    this.btnLamMoi.Enabled = true;
                    this.btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Raises CloseDialog, then shows the success message when ClickF5's result, carried in
        /// e.Result, is true.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.CloseDialog(null);
            if ((bool)e.Result) System.Windows.Forms.MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs ClickF5 and passes its bool through e.Result. Exceptions are shown through
        /// FormatProcess here, so they never reach e.Error and e.Result is left unassigned.
        /// </summary>
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #region Event handler
        /// <summary>
        /// Every tab change resets the bottom buttons and labels for the newly selected tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                this.CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Opens the template file of the active form tab. On the checklist and attachments tabs
        /// nothing happens.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.ultraTabPage_D01TS4021.Tab.Active || this.ultraTabPage_D01TS4022.Tab.Active)
                {
                    if (this.ultraTabPage_D01TS4021.Tab.Active)
                    {
                        this._usercontrolD01TS4021.FileMau();
                    }
                    else if (this.ultraTabPage_D01TS4022.Tab.Active)
                    {
                        this._usercontrolD01TS4022.FileMau();
                    }
                }
                else if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
                {
                    this._usercontrol03bDS_CLTH.FileMau();
                }
                else if (this.ultraTabPage_TK02TS.Tab.Active)
                {
                    this._usercontrolTK02Ts.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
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
                FormatProcess.ShowException(ex, false);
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
                FormatProcess.ShowException(ex, false);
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
                FormatProcess.ShowException(ex, false);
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
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Same flow as F5: ask for confirmation, run ClickF5 on the UI thread, and show the
        /// success message only when it returns true. Validation failures already showed their own
        /// message inside ClickF5.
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
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// F12 reaches this handler through btnDong.PerformClick in ProcessCmdKey.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }
        #endregion
        #region FormProcess
        #region Hotkey Process
        /// <summary>
        /// Handles the function keys for the whole control. F1 and F4 go to the period picker and
        /// F12 closes the form; the other keys are skipped while _checkkeys is true. F3 and Escape
        /// also do nothing on the attachments tab. Only F12 returns true directly; every other key,
        /// handled or not, is also passed to base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        //Thêm mới và cập nhật node
                        this._usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F4:
                        //Key_F4
                        this._usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F3:
                        if (_checkkeys)
                        {
                            break;
                        }
                        if (!this.ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }
                        // Same confirm-then-save flow as btnGhi_Click, with the success message
                        // using the Asterisk icon.
                        if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                System.Windows.Forms.MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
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
                        this.btnDong.PerformClick();
                        // Returning true marks F12 as handled, so base.ProcessCmdKey is not called
                        // for it.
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
                        if (!this.ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickEsc();
                        }
                        break;
                    default:
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion
        #region F2,F3,F5
        /// <summary>
        /// BaseClass.LamMoi receives the tab control and whether the checklist tab is active. Only
        /// when it returns true and the checklist tab is active are the tabs rebuilt from the
        /// checklist, the checklist tab reselected and the error icons cleared.
        /// </summary>
        public void ClickEsc()
        {
            if (BaseClass.LamMoi(this.uTab, this.ultraTabPage_DanhSach.Tab.Active))
            {
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.LoadTabByCheckState();
                    this.uTab.SelectedTab = this.ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }
            }
        }
        /// <summary>
        /// Same shape as ClickEsc, using BaseClass.Xoa. After a delete on the checklist tab, the
        /// tabs are rebuilt, the checklist is reselected and the icons are cleared.
        /// </summary>
        public void ClickF3()
        {
            if (BaseClass.Xoa(this.uTab, this.ultraTabPage_DanhSach.Tab.Active))
            {
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                     this.LoadTabByCheckState();
                    this.uTab.SelectedTab = this.ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }
            }
        }

        /// <summary>
        /// Removes the error icons that ClickF5 places on tabs. The attachments tab's icon is not
        /// cleared here.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_03BDS_CLTH.Tab.Appearance.Image = null;
            ultraTabPage_D01TS4022.Tab.Appearance.Image = null;
            ultraTabPage_D01TS4021.Tab.Appearance.Image = null;
            ultraTabPage_TK02TS.Tab.Appearance.Image = null;
        }


        /// <summary>
        /// Loads data into the active form tab's control. On the checklist and attachments tabs
        /// nothing happens.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (this.ultraTabPage_D01TS4021.Tab.Active || this.ultraTabPage_D01TS4022.Tab.Active)
            {
                if (this.ultraTabPage_D01TS4021.Tab.Active)
                {
                    this._usercontrolD01TS4021.NapDuLIeu();
                }
                else if (this.ultraTabPage_D01TS4022.Tab.Active)
                {
                    this._usercontrolD01TS4022.NapDuLIeu();
                }
            }
            else if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
            {
                this._usercontrol03bDS_CLTH.NapDuLIeu();
            }
            else if (this.ultraTabPage_TK02TS.Tab.Active)
            {
                this._usercontrolTK02Ts.NapDuLIeu();
            }
        }
        /// <summary>
        /// Opens the copy dialog of the active form tab, passing the period's Loai, the period id
        /// parsed from _idref and the period record. Kykekhai must already be set by LoadKyKeKhai
        /// and _idref must parse as an int; otherwise this throws and the caller reports it. The
        /// 4022 test starts a new if, so the 03BDS_CLTH and TK02TS branches are checked whenever
        /// 4022 is not active.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (this.ultraTabPage_D01TS4021.Tab.Active)
            {
                this._usercontrolD01TS4021.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref), Kykekhai);
            }
            if (this.ultraTabPage_D01TS4022.Tab.Active)
            {
                this._usercontrolD01TS4022.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref), Kykekhai);
            }
            else if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
            {
                this._usercontrol03bDS_CLTH.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref), Kykekhai);
            }
            else if (this.ultraTabPage_TK02TS.Tab.Active)
            {
                this._usercontrolTK02Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref), Kykekhai);
            }
        }
        /// <summary>
        /// Validates, then saves. If the checklist fails, the loading form closes, an error is
        /// shown, the checklist tab gets the error icon and nothing is saved. Otherwise each
        /// visible tab is validated in the order 4021, TK02TS, 4022, 03BDS_CLTH, attachments. The
        /// checklist and every visible tab whose ValidateData returned false are then saved, even
        /// if another tab failed. The method returns true only when no visible tab returned true.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm(MainResource.msgThreadLoadingMsg, 0);
            // The error icon is read from an embedded resource named by txtImageError. If the
            // stream is missing, error stays null and failing tabs get no icon.
            Assembly _assembly = Assembly.GetExecutingAssembly();
            System.IO.Stream imageStream = _assembly.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap error = null;
            if (imageStream != null)
            {
                error = new Bitmap(imageStream);
            }
            bool result = true;
            bool tbHoso = true;
            bool tbD01TS4021 = true;
            bool tbTK02TS = true;
            bool tbD01TS4022 = true;
            bool tb03BDS_CLTH = true;
            bool tbDinhKem = true;
            //Check kiểm tra sự hợp lệ của dữ liệu hồ sơ
            tbHoso = this._usercontrolDs.ValidateData();
            if (!tbHoso)
            {
                ZThreadLoadingFrm.CloseForm();
                System.Windows.Forms.MessageBox.Show(MainResource.msgErrorCheckValHoSo, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = error;
                result = false;
                return false;
            }
            else
            {
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                //Check kiểm tra sự hợp lệ của dữ liệu 4021
                var msg = MainResource.msgCheckGhi;
                // Only visible tabs are validated or saved, so a form whose checklist entry is
                // unticked is neither checked nor written. msg keeps the last failure found.
                // Example: if both 4021 and 03BDS_CLTH fail, the message is built from txtds_clth,
                // not from 4021.
                if (this.ultraTabPage_D01TS4021.Tab.Visible)
                {
                    // The sense used throughout this method: false from ValidateData clears the
                    // tab's icon and lets it be saved, while true puts the error icon on the tab
                    // and makes the overall result false.
                    tbD01TS4021 = this._usercontrolD01TS4021.ValidateData();
                    if (!tbD01TS4021)
                    {
                        this.ultraTabPage_D01TS4021.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_D01TS4021.Tab.Appearance.Image = error;
                        result = false;
                        msg = string.Format(MainResource.msgErrorGhi, "4021");
                    }
                }
                if (this.ultraTabPage_TK02TS.Tab.Visible)
                {
                    tbTK02TS = this._usercontrolTK02Ts.ValidateData();
                    if (!tbTK02TS)
                    {
                        this.ultraTabPage_TK02TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_TK02TS.Tab.Appearance.Image = error;
                        result = false;
                        msg = string.Format(MainResource.msgErrorGhi, MainResource.txtd_tk02_ts);
                    }
                }
                //Check kiểm tra sự hợp lệ của dữ liệu 4022
                if (this.ultraTabPage_D01TS4022.Tab.Visible)
                {
                    tbD01TS4022 = this._usercontrolD01TS4022.ValidateData();
                    if (!tbD01TS4022)
                    {
                        this.ultraTabPage_D01TS4022.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_D01TS4022.Tab.Appearance.Image = error;
                        result = false;
                        msg = string.Format(MainResource.msgErrorGhi, "4022");
                    }
                }
                //Check kiểm tra sự hợp lệ của dữ liệu 03BDS_CLTH
                if (this.ultraTabPage_03BDS_CLTH.Tab.Visible)
                {
                    tb03BDS_CLTH = this._usercontrol03bDS_CLTH.ValidateData();
                    if (!tb03BDS_CLTH)
                    {
                        this.ultraTabPage_03BDS_CLTH.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_03BDS_CLTH.Tab.Appearance.Image = error;
                        result = false;
                        msg = string.Format(MainResource.msgErrorGhi, MainResource.txtds_clth);
                    }
                }
                //Check kiểm tra sự hợp lệ của dữ liệu tập tin đính kèm
                if (this.ultraTabPageDinhKem.Tab.Visible)
                {
                    tbDinhKem = this._usercontrolDinhKem.ValidateData();
                    if (!tbDinhKem)
                    {
                        this.ultraTabPageDinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPageDinhKem.Tab.Appearance.Image = error;
                        result = false;
                        msg = MainResource.msgThieuFileDinhKem;
                    }
                }
                // Nếu dữ liệu hợp đúng
                if (tbHoso)
                {
                    //Ghi danh sách hồ sơ
                    this._usercontrolDs.Ghi_DanhSachHoSo();
                    //Ghi dữ liệu 4021
                    if (this.ultraTabPage_D01TS4021.Tab.Visible)
                    {
                        // A tab is saved only when it is visible and its ValidateData returned
                        // false. The checklist itself was already written by Ghi_DanhSachHoSo just
                        // above.
                        if (!tbD01TS4021)
                        {
                            this._usercontrolD01TS4021.SaveAndLoad();
                        }
                    }
                    if (this.ultraTabPage_TK02TS.Tab.Visible)
                    {
                        if (!tbTK02TS)
                        {
                            this._usercontrolTK02Ts.SaveAndLoad();
                        }
                    }
                    //Ghi dữ liệu 4022
                    if (this.ultraTabPage_D01TS4022.Tab.Visible)
                    {
                        if (!tbD01TS4022)
                        {
                            this._usercontrolD01TS4022.SaveAndLoad();
                        }
                    }
                    //Ghi dữ liệu 03BDS_CLTH
                    if (this.ultraTabPage_03BDS_CLTH.Tab.Visible)
                    {
                        if (!tb03BDS_CLTH)
                        {
                            this._usercontrol03bDS_CLTH.SaveAndLoad();
                        }
                    }
                    //Ghi dữ liệu tập tin đính kèm
                    if (this.ultraTabPageDinhKem.Tab.Visible)
                    {
                        if (!tbDinhKem)
                        {
                            this._usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }
                // Reached after saving. On any failure the loading form closes, the combined
                // message is shown and false is returned, so callers skip their success message.
                if (!result)
                {
                    ZThreadLoadingFrm.CloseForm();
                    System.Windows.Forms.MessageBox.Show(msg, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    ZThreadLoadingFrm.CloseForm();
                    return result;
                }
            }
        }
        /// <summary>
        /// Adds a row to the active tab's control. On the attachments tab the row has an empty file
        /// name and link id, unlike the checklist-driven insert in SetDataFromChild. On the
        /// checklist tab nothing happens.
        /// </summary>
        public void ClickInsert()
        {
            if (this.ultraTabPage_D01TS4021.Tab.Active)
                this._usercontrolD01TS4021.Keys_Insert();
            else if (this.ultraTabPage_D01TS4022.Tab.Active)
                this._usercontrolD01TS4022.Keys_Insert();
            else if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
                this._usercontrol03bDS_CLTH.KeyInsert();
            else if (this.ultraTabPage_TK02TS.Tab.Active)
                this._usercontrolTK02Ts.KeyInsert();
            else if (this.ultraTabPageDinhKem.Tab.Active)
            {
                var ltb = new Dictionary<String, String> { { HosokhacCls.TENFILE, "" }, { HosokhacCls.IDLIENKET, "" } };
                this._usercontrolDinhKem.Keys_Insert(ltb);
            }
        }
        /// <summary>
        /// Deletes the current row in the active tab's control. On the attachments tab XoaDong is
        /// called without a link id, unlike the untick path in SetDataFromChild.
        /// </summary>
        public void ClickF11()
        {
            if (this.ultraTabPage_D01TS4021.Tab.Active)
                this._usercontrolD01TS4021.XoaDong();
            else if (this.ultraTabPage_D01TS4022.Tab.Active)
                this._usercontrolD01TS4022.XoaDong();
            else if (this.ultraTabPage_03BDS_CLTH.Tab.Active)
                this._usercontrol03bDS_CLTH.XoaDong();
            else if (this.ultraTabPage_TK02TS.Tab.Active)
                this._usercontrolTK02Ts.XoaDong();
            else if (this.ultraTabPageDinhKem.Tab.Active)
            {
                this._usercontrolDinhKem.XoaDong();
            }
        }
        #endregion
        #endregion

        #region Components
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// These events get no subscriber in this class, and the constructor sets them to null.
        /// CloseDialog is raised by the loader threads and bgwInsert_RunWorkerCompleted, and
        /// ShowDialog is raised by ShowWaiting.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;
        public delegate void CustomHandler(object sender);
        /// <summary>
        /// _lockTotal guards _totalThreadCount. _totalThread is the number of loader threads
        /// started by SetDataFormChildTest, and the thread whose increment makes the two equal
        /// finishes the load.
        /// </summary>
        private object _lockTotal;
        private int _totalThread;
        private int _totalThreadCount;
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_danhsach;
        private UltraTabPageControl ultraTabPage_D01TS4021;
        private Panel panel_d01ts4021;
        private UltraTabPageControl ultraTabPage_D01TS4022;
        private Panel panel_d01ts4022;
        private Panel panel_KyKeKhai;
        private UltraTabPageControl ultraTabPage_03BDS_CLTH;
        private Panel panel_03bds_clth;
        private UltraTabPageControl ultraTabPageDinhKem;
        private Panel panel_DinhKem;
        private UltraTabPageControl ultraTabPage_TK02TS;
        private Panel panel_TK02TS;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private IContainer components;
        #endregion

        /// <summary>
        /// Designer layout with six tabs on uTab, with the tab strip at the bottom left. The four
        /// form tabs start hidden, the checklist and attachments tabs start visible, and the period
        /// picker panel starts hidden. The bottom bar holds the buttons wired to the click handlers
        /// above. The TK02TS tab's Key is the value SetDataFromChild and SetDataFormChildTest
        /// compare against.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab uTab_Tab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_03BDS_CLTH = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_03bds_clth = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK02TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK02TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS4021 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts4021 = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS4022 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts4022 = new System.Windows.Forms.Panel();
            this.ultraTabPageDinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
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
            this.ultraTabPage_03BDS_CLTH.SuspendLayout();
            this.ultraTabPage_TK02TS.SuspendLayout();
            this.ultraTabPage_D01TS4021.SuspendLayout();
            this.ultraTabPage_D01TS4022.SuspendLayout();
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
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(632, 197);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_03BDS_CLTH
            // 
            this.ultraTabPage_03BDS_CLTH.Controls.Add(this.panel_03bds_clth);
            this.ultraTabPage_03BDS_CLTH.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_03BDS_CLTH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_03BDS_CLTH.Name = "ultraTabPage_03BDS_CLTH";
            this.ultraTabPage_03BDS_CLTH.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_03bds_clth
            // 
            this.panel_03bds_clth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_03bds_clth.Location = new System.Drawing.Point(0, 0);
            this.panel_03bds_clth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_03bds_clth.Name = "panel_03bds_clth";
            this.panel_03bds_clth.Size = new System.Drawing.Size(632, 197);
            this.panel_03bds_clth.TabIndex = 0;
            // 
            // ultraTabPage_TK02TS
            // 
            this.ultraTabPage_TK02TS.Controls.Add(this.panel_TK02TS);
            this.ultraTabPage_TK02TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK02TS.Name = "ultraTabPage_TK02TS";
            this.ultraTabPage_TK02TS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_TK02TS
            // 
            this.panel_TK02TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK02TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK02TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TK02TS.Name = "panel_TK02TS";
            this.panel_TK02TS.Size = new System.Drawing.Size(632, 197);
            this.panel_TK02TS.TabIndex = 1;
            // 
            // ultraTabPage_D01TS4021
            // 
            this.ultraTabPage_D01TS4021.Controls.Add(this.panel_d01ts4021);
            this.ultraTabPage_D01TS4021.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS4021.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS4021.Name = "ultraTabPage_D01TS4021";
            this.ultraTabPage_D01TS4021.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_d01ts4021
            // 
            this.panel_d01ts4021.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts4021.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts4021.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts4021.Name = "panel_d01ts4021";
            this.panel_d01ts4021.Size = new System.Drawing.Size(632, 197);
            this.panel_d01ts4021.TabIndex = 0;
            // 
            // ultraTabPage_D01TS4022
            // 
            this.ultraTabPage_D01TS4022.Controls.Add(this.panel_d01ts4022);
            this.ultraTabPage_D01TS4022.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS4022.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS4022.Name = "ultraTabPage_D01TS4022";
            this.ultraTabPage_D01TS4022.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_d01ts4022
            // 
            this.panel_d01ts4022.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts4022.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts4022.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts4022.Name = "panel_d01ts4022";
            this.panel_d01ts4022.Size = new System.Drawing.Size(632, 197);
            this.panel_d01ts4022.TabIndex = 0;
            // 
            // ultraTabPageDinhKem
            // 
            this.ultraTabPageDinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPageDinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageDinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageDinhKem.Name = "ultraTabPageDinhKem";
            this.ultraTabPageDinhKem.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(632, 197);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS4021);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS4022);
            this.uTab.Controls.Add(this.ultraTabPage_03BDS_CLTH);
            this.uTab.Controls.Add(this.ultraTabPageDinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_TK02TS);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(636, 227);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            uTab_Tab1.TabPage = this.ultraTabPage_DanhSach;
            uTab_Tab1.Text = "Danh sách lập hồ sơ";
            uTab_Tab2.Key = "32033";
            uTab_Tab2.TabPage = this.ultraTabPage_03BDS_CLTH;
            uTab_Tab2.Text = "64";
            uTab_Tab2.Visible = false;
            uTab_Tab3.Key = "35";
            uTab_Tab3.TabPage = this.ultraTabPage_TK02TS;
            uTab_Tab3.Text = "02-TS";
            uTab_Tab3.Visible = false;
            uTab_Tab4.TabPage = this.ultraTabPage_D01TS4021;
            uTab_Tab4.Text = "4021";
            uTab_Tab4.Visible = false;
            uTab_Tab5.TabPage = this.ultraTabPage_D01TS4022;
            uTab_Tab5.Text = "4022";
            uTab_Tab5.Visible = false;
            uTab_Tab6.TabPage = this.ultraTabPageDinhKem;
            uTab_Tab6.Text = "Hồ sơ văn bản";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            uTab_Tab1,
            uTab_Tab2,
            uTab_Tab3,
            uTab_Tab4,
            uTab_Tab5,
            uTab_Tab6});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 227);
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
            this.panel1.Location = new System.Drawing.Point(0, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 66);
            this.panel1.TabIndex = 46;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance;
            this.btnDong.Location = new System.Drawing.Point(740, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(627, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(125, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "Tập tin..";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(514, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(370, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Nhập lại (Esc)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(230, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(88, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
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
            this.lbInsert.Text = "Phím Insert: thêm dòng";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "Phím F11: xóa dòng";
            // 
            // _402_CapLaiHoacDoiTheBHYT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_402_CapLaiHoacDoiTheBHYT";
            this.Size = new System.Drawing.Size(850, 293);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_03BDS_CLTH.ResumeLayout(false);
            this.ultraTabPage_TK02TS.ResumeLayout(false);
            this.ultraTabPage_D01TS4021.ResumeLayout(false);
            this.ultraTabPage_D01TS4022.ResumeLayout(false);
            this.ultraTabPageDinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
