/*
 * Hosts a tabbed editor for one declaration period: a period selector, a list of dossier items,
 * four form tabs and an attachment tab, each a child control placed in its own panel. Choosing a
 * period or checking items in the list decides which form tabs are shown. SetDataFormChildTest
 * starts one background thread per enabled tab plus one for attachments, and each thread hands its
 * tab setup back to the UI thread through Invoke. The loaders share _totalThread and
 * _totalThreadCount under _lockTotal, and the last one to finish closes the loading form and
 * re-enables this control. Saving runs ClickF5, which checks the list first, then each visible
 * tab, saves the tabs that passed and marks failing tabs with an error image. Function keys route
 * to the same actions as the buttons, and _checkkeys can block most of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class _305_HSCapLaiSoBHXHDoMat : BaseDanhsach
    {
        #region >>bien

        /// <summary>
        /// List of dossier items; its CheckHoSo event and its LstDanhMucHs decide which form tabs
        /// are shown and loaded.
        /// </summary>
        private readonly _305_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Built with the key "Tab_d01bts_dungcu", the same string that SetDataFromChild and
        /// SetDataFormChildTest match to show this tab.
        /// </summary>
        private readonly FrmUserControl.D01b_TS _usercontrolD01bTS1;
        /// <summary>
        /// Two instances of the same D01_TS control; they differ only by the tab that hosts them
        /// and by the Loai each loader assigns (txtd01ts3051 here, txtd01ts3052 for the second).
        /// </summary>
        private readonly FrmUserControl.D01_TS _usercontrolD01TS1;
        private readonly FrmUserControl.D01_TS _usercontrolD01TS2;
        private readonly FrmUserControl._03aDS_CLTH _usercontrol03aDS_CLTH;

        /// <summary>
        /// Period selector; its events call back into SetIdRefAllTab, Load_DanhSach,
        /// Hide_All_TabControl, SetNgayThang and HideButton.
        /// </summary>
        private readonly FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// Attachment grid; rows are added or removed both from list checkboxes through
        /// SetDataFromChild and from F2/F11 on its own tab.
        /// </summary>
        private readonly FrmUserControl.Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Id of the current period as text, set by SetIdRefAllTab and copied into every child's
        /// IdRef before its LoadForm; F7 parses it with int.Parse, so it must be numeric by then.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape; F1, F4 and F12
        /// still work.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra;

        /// <summary>
        /// Wraps the page field so code can reach its Tab; the setter swaps which page the rest of
        /// the class works on.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01bTS1TabPage
        {
            get { return ultraTabPage_D01bTS_1; }
            set { ultraTabPage_D01bTS_1 = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01TS1TabPage
        {
            get { return ultraTabPage_D01TS_1; }
            set { ultraTabPage_D01TS_1 = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01TS2TabPage
        {
            get { return ultraTabPage_D01TS_2; }
            set { ultraTabPage_D01TS_2 = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl _03aDSCLSTabPage
        {
            get { return ultraTabPage_03aDSCLS; }
            set { ultraTabPage_03aDSCLS = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        /// <summary>
        /// Period passed to LoadKyKeKhai; F7 reads its Loai and passes it to the copy dialogs, so
        /// F7 needs LoadKyKeKhai to have run with a non-empty list.
        /// </summary>
        private nhibernateCor.Domain.kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Error marker for tab headers, loaded by ClickF5 from an embedded resource; while it is
        /// null each ClickF5 tries the load again, and if the resource is absent failing tabs get a
        /// null image.
        /// </summary>
        private Bitmap bmp;
        /// <summary>
        /// Runs ClickF5 off the UI thread; its completion handler closes the dialog and shows the
        /// success message only for a true result.
        /// </summary>
        private BackgroundWorker bgwInsert = null;

        /// <summary>
        /// thread
        /// </summary>
        #region >>delegate

        public delegate void CustomHandler(object sender); //hiện calendar
        public delegate void CustomHandler1(object sender); // đóng calendar
        public delegate void CustomHandler2(object sender, string msg); //update calendar
        public delegate void CustomHandler3(object sender); // hiện loading
        public delegate void CustomHandler4(object sender); //dong form loading

        #endregion

        #region >>Event delegate

        /// <summary>
        /// ShowDialog is raised by ShowWaiting; CloseDialog is raised by the loader that finishes
        /// last and by bgwInsert's completion.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;

        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        #endregion

        /// <summary>
        /// Guards the loader counters so that exactly one loader thread sees the finished count
        /// reach the total.
        /// </summary>
        private readonly object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads started by the latest SetDataFormChildTest; it is set before
        /// any thread starts so the loaders compare against the final figure.
        /// </summary>
        private int _totalThread;

        /// <summary>
        /// Loaders that have finished; each SendData_ method adds one under _lockTotal.
        /// </summary>
        private int _totalThreadCount;

        #endregion

        #region >>construture

        /// <summary>
        /// Builds each child control, puts it in its panel and wires the period selector and list
        /// events; an exception is shown rather than thrown, so a failure here leaves a partly
        /// built control.
        /// </summary>
        public _305_HSCapLaiSoBHXHDoMat()
        {
            try
            {
                InitializeComponent();
                // them uc ket khai
                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                // Each selector event maps to a public method below, so choosing a period runs the
                // same steps LoadKyKeKhai runs directly.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai, "", "");

                // danh sách
                _usercontrolDs = new _305_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs, "", "");
                // event truyen du lieu danh sach ho so
                _usercontrolDs.CheckHoSo += CheckHoSo;

                //tab d01b-ts
                _usercontrolD01bTS1 = new FrmUserControl.D01b_TS("Tab_d01bts_dungcu");
                ControlsProcess.AddControlToPanel(panel_d01bts1, _usercontrolD01bTS1, "", "");

                //tab 03a-ds-clst
                _usercontrol03aDS_CLTH = new FrmUserControl._03aDS_CLTH();
                ControlsProcess.AddControlToPanel(panel_03aDSCLS, _usercontrol03aDS_CLTH, "", "");

                //tab d01-ts
                _usercontrolD01TS1 = new FrmUserControl.D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts1, _usercontrolD01TS1, "", "");

                //tab d01-ts (tai nan)
                _usercontrolD01TS2 = new FrmUserControl.D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts2, _usercontrolD01TS2, "", "");

                // them uc Dinh_Kem
                _usercontrolDinhKem = new FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem, "", "");


                // phuc vu cho viec cap nhat ho so data
                _totalThread = 0;
                _totalThreadCount = 0;

                // The cross-thread check is turned off for the whole process; the background
                // loader threads set tab visibility through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;
                // Reorders tab indexes after all children are added, so the child controls are
                // included in the order.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after ClickF5 returns in the worker; ClickF5 shows its own error
        /// messages, so only success is reported here.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            bool b = (bool)e.Result;
            if (b)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
        }

        /// <summary>
        /// ClickF5's boolean becomes the Result that the completion handler reads.
        /// </summary>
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

        /// <summary>
        /// Takes only the first period in the list; an empty list changes nothing. The steps match
        /// the selector events: hide form tabs, enable the list, push month and year, clear
        /// _checkkeys, then set the id, which loads the list and starts the tab loaders.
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
                    // Month and year reach the D01_TS controls before SetIdRefAllTab starts their
                    // LoadForm calls.
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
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
        /// Stores the id, reloads the list for it, then reopens tabs from the list's stored check
        /// states; the list must load first because LoadTabByCheckState reads its LstDanhMucHs.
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Enables or disables the whole list control; false stops the user from checking items.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                _usercontrolDs.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Shows or hides the four form tabs only; the list and attachment tabs keep their
        /// visibility.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                D01TS1TabPage.Tab.Visible = b;
                D01TS2TabPage.Tab.Visible = b;
                D01bTS1TabPage.Tab.Visible = b;
                _03aDSCLSTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The list takes month and year as strings and the two D01_TS controls as ints; the
        /// D01b_TS and 03a controls are given neither.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();

                _usercontrolD01TS1.Thang = thang;
                _usercontrolD01TS1.Nam = nam;
                _usercontrolD01TS2.Thang = thang;
                _usercontrolD01TS2.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Stores b in _checkkeys, which gates most function keys in ProcessCmdKey.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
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
        /// Forwards list checkbox events; the file name and link id matter only for the attachment
        /// key.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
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
        /// With no items in LstDanhMucHs no loaders start and no loading form is shown, so the tabs
        /// keep their current visibility.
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loader thread body for the attachment tab, started on every SetDataFormChildTest call.
        /// Each Invoke blocks this thread until the UI thread has run the step, so LoadForm runs
        /// with LoaiDinhKem and IdRef already set.
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Tab visibility and the loader's properties are set through Invoke from this worker
            // thread.
            Invoke(new Action(() => { DinhKem_TabPage.Tab.Visible = true; }));
            Invoke(new Action(() => { _usercontrolDinhKem.LoaiDinhKem = 0; }));
            Invoke(new Action(() => { _usercontrolDinhKem.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolDinhKem.LoadForm(); }));

            //+1 for task count
            lock (_lockTotal)
            {
                // The increment and the test share one lock, so only the loader that raises the
                // count to _totalThread closes the dialog, re-enables this control and closes the
                // loading form on the UI thread.
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    // Re-enables the control that SetDataFormChildTest disabled before starting
                    // the threads.
                    this.SetPropertyThreadSafe(f => f.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Handles one list checkbox change by its tab key i. Checking a form key shows and loads
        /// that tab and hides a paired tab: 01b-TS and accident 01-TS hide each other, as do 01-TS
        /// and 03a-DS-CLS. Unchecking only hides the tab. Keys are compared with Equals here, while
        /// SetDataFormChildTest uses StartsWith.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                //nd d01-b-ts da sua chuyen sang create ho so
                if (i.Equals("Tab_d01bts_dungcu")) //ND01b-TS
                {
                    if (check)
                    {
                        // Unlike the loader threads, this path loads at once on the calling thread
                        // and does not touch the loader counters or the loading form.
                        D01bTS1TabPage.Tab.Visible = true;
                        _usercontrolD01bTS1.IdRef = _idref;
                        D01TS2TabPage.Tab.Visible = false;
                        _usercontrolD01bTS1.LoadForm();
                    }
                    else D01bTS1TabPage.Tab.Visible = false;
                }
                if (i.Equals("Tab_d01ts_tndsxh_dungcu")) //ND01-TS
                {
                    if (check)
                    {
                        D01TS1TabPage.Tab.Visible = true;
                        _usercontrolD01TS1.IdRef = _idref;
                        _03aDSCLSTabPage.Tab.Visible = false;
                        // Loai tells the shared D01_TS control which variant this tab holds; the
                        // second instance gets txtd01ts3052.
                        _usercontrolD01TS1.Loai = MainResource.txtd01ts3051;
                        _usercontrolD01TS1.LoadForm();
                    }
                    else D01TS1TabPage.Tab.Visible = false;
                }
                if (i.Equals("Tab_d01ts_tsqs_dungcu")) //D01-TS (tai nan)
                {
                    if (check)
                    {
                        D01TS2TabPage.Tab.Visible = true;
                        D01bTS1TabPage.Tab.Visible = false;
                        _usercontrolD01TS2.IdRef = _idref;
                        _usercontrolD01TS2.Loai = MainResource.txtd01ts3052;
                        _usercontrolD01TS2.LoadForm();
                    }
                    else D01TS2TabPage.Tab.Visible = false;
                }
                if (i.Equals("Tab_03ads_clst_dungcu"))//03a-DS-CLST
                {
                    if (check)
                    {
                        ultraTabPage_03aDSCLS.Tab.Visible = true;
                        D01TS1TabPage.Tab.Visible = false;
                        _usercontrol03aDS_CLTH.IdRef = _idref;
                        _usercontrol03aDS_CLTH.LoadForm();
                    }
                    else ultraTabPage_03aDSCLS.Tab.Visible = false;
                }
                // Checking adds an attachment row with the file name and link id; unchecking
                // passes the same link id to XoaDong.
                if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        var list = new Dictionary<string, string>()
                        {
                            {
                                "attachfile",
                                filename
                            },
                            {
                                "lienkettailieuid",
                                idLienKet.ToString()
                            }
                        };
                        _usercontrolDinhKem.Keys_Insert(list);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Reopens tabs from the list's saved states. One attachment loader is always queued first,
        /// then one loader for each item whose TenHoSo starts with a form key and whose TrangThai
        /// is true; items with a false state hide their tab at once. Example: items 01-TS true, 03a
        /// false and 01b true give c = 3, so the 03a tab is hidden now and three threads start.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Twenty slots; threads fill them from index 0 in order, and only non-null slots
                // are started.
                var thread = new Thread[20];
                var c = 0;
                // Counters are reset before any new thread exists, so a finishing loader compares
                // against this run's totals.
                _totalThread = 0;
                _totalThreadCount = 0;

                #region Dinh Kem

                thread[c] = new Thread(SendData_Dinhkem);
                c++;

                #endregion
                foreach (var i in items)
                {
                    #region nd01-b-ts

                    // The checks are chained with else-if, so each item queues at most one loader.
                    if (i.TenHoSo.StartsWith("Tab_d01bts_dungcu"))
                    {
                        if (i.TrangThai)
                        {
                            thread[c] = new Thread(SendData_D01bTS1);
                            c++;
                        }
                        else ultraTabPage_D01bTS_1.Tab.Visible = false;
                    }

                    #endregion

                    #region nd01-ts-tndsxh

                    else if (i.TenHoSo.StartsWith("Tab_d01ts_tndsxh_dungcu"))
                    {
                        if (i.TrangThai)
                        {
                            thread[c] = new Thread(SendData_D01TS1);
                            c++;
                        }
                        else ultraTabPage_D01TS_1.Tab.Visible = false;
                    }

                    #endregion

                    #region nd01-ts-tsqs

                    else if (i.TenHoSo.StartsWith("Tab_d01ts_tsqs_dungcu"))
                    {
                        if (i.TrangThai)
                        {
                            thread[c] = new Thread(SendData_D01TS2);
                            c++;
                        }
                        else ultraTabPage_D01TS_2.Tab.Visible = false;
                    }

                    #endregion

                    #region nd03a-ds-clsk-th

                    else if (i.TenHoSo.StartsWith("Tab_03ads_clst_dungcu"))
                    {
                        if (i.TrangThai)
                        {
                            thread[c] = new Thread(SendData_03aDSCLS);
                            c++;
                        }
                        else ultraTabPage_03aDSCLS.Tab.Visible = false;
                    }
                    #endregion
                }

                // c is at least 1 here because the attachment loader is always added, so the
                // control is always disabled and the loading form shown; the last loader undoes
                // both.
                if (c > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm("Đang xử lý...", 0);
                }
                // Set before Start so that no loader can finish while _totalThread still holds 0.
                _totalThread = c;
                if (_totalThread > 0)
                {
                    for (var i = 0; i < 20; i++)
                    {
                        if (thread[i] != null)
                        {
                            thread[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Raises ShowDialog with a null sender.
        /// </summary>
        public void ShowWaiting()
        {

            ShowDialog(null);
        }

        /// <summary>
        /// Loader for the 01b-TS tab; same pattern as SendData_Dinhkem: each UI step goes through
        /// Invoke, then completion is counted under the lock.
        /// </summary>
        public void SendData_D01bTS1()
        {
            Invoke(new Action(() => { D01bTS1TabPage.Tab.Visible = true; }));
            Invoke(new Action(() => { _usercontrolD01bTS1.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolD01bTS1.LoadForm(); }));

            //+1 for task count
            lock (_lockTotal)
            {
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(f => f.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Loader for the first 01-TS tab; sets Loai to txtd01ts3051 before LoadForm, in the same
        /// order SetDataFromChild uses.
        /// </summary>
        public void SendData_D01TS1()
        {
            Invoke(new Action(() => { D01TS1TabPage.Tab.Visible = true; }));
            Invoke(new Action(() => { _usercontrolD01TS1.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolD01TS1.Loai = MainResource.txtd01ts3051; }));
            Invoke(new Action(() => { _usercontrolD01TS1.LoadForm(); }));

            //+1 for task count
            lock (_lockTotal)
            {
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(f => f.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Loader for the accident 01-TS tab, with Loai txtd01ts3052 set before LoadForm.
        /// </summary>
        public void SendData_D01TS2()
        {
            Invoke(new Action(() => { D01TS2TabPage.Tab.Visible = true; }));
            Invoke(new Action(() => { _usercontrolD01TS2.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolD01TS2.Loai = MainResource.txtd01ts3052; }));
            Invoke(new Action(() => { _usercontrolD01TS2.LoadForm(); }));

            //+1 for task count
            lock (_lockTotal)
            {
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(f => f.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Loader for the 03a-DS-CLS tab; it sets IdRef before LoadForm like the other loaders.
        /// </summary>
        public void SendData_03aDSCLS()
        {
            Invoke(new Action(() => { ultraTabPage_03aDSCLS.Tab.Visible = true; }));
            Invoke(new Action(() => { _usercontrol03aDS_CLTH.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrol03aDS_CLTH.LoadForm(); }));

            //+1 for task count
            lock (_lockTotal)
            {
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(f => f.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Called through Invoke so that the loading form is closed on the UI thread.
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

        #endregion

        #region >>event

        /// <summary>
        /// Sets the footer controls for the active tab. The import tabs (03a, 01-TS, accident
        /// 01-TS) show the sample link and enable copy and load; the list, 01b-TS and attachment
        /// tabs turn them off. The final if/else disables delete and refresh only on the attachment
        /// tab and turns them back on for every other tab. The F2/F11 hint labels are hidden on
        /// 01b-TS, shown on the attachment tab and left as they were elsewhere.
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_03aDSCLS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_D01TS_1.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_D01TS_2.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                }

                if (ultraTabPage_D01bTS_1.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                }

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
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region >>click

        private void ultraTabControl1_SelectedTabChanged(object sender,
            Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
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

        /// <summary>
        /// Opens the sample file of the active import tab; other tabs do nothing.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_03aDSCLS.Tab.Active)
                {
                    _usercontrol03aDS_CLTH.FileMau();
                }

                if (ultraTabPage_D01TS_1.Tab.Active)
                {
                    _usercontrolD01TS1.FileMau();
                }

                if (ultraTabPage_D01TS_2.Tab.Active)
                {
                    _usercontrolD01TS2.FileMau();
                }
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
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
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
                FormatProcess.ShowException(ex);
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
        /// Asks for confirmation, then saves on the UI thread; F5 reaches here through
        /// PerformClick, so the key asks first as well.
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
                    btnGhi.Focus();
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

        #endregion

        #region >>process key

        /// <summary>
        /// Routes function keys to actions. Keys gated by _checkkeys break out early, and F3 and
        /// Escape also do nothing on the attachment tab. Every case except F12 falls through to
        /// base.ProcessCmdKey, so the key still reaches other handlers; F12 returns true to mark it
        /// handled.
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
                         if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }
                        btnGhi.PerformClick();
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
                        if (!ultraTabPage_DinhKem.Tab.Active)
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

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // The error is shown and the key is still passed to the base handler.
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Imports data into the active tab among 03a and the two 01-TS tabs; any other tab does
        /// nothing.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (ultraTabPage_03aDSCLS.Tab.Active)
            {
                _usercontrol03aDS_CLTH.NapDuLIeu();
            }

            if (ultraTabPage_D01TS_1.Tab.Active)
            {
                _usercontrolD01TS1.NapDuLIeu();
            }

            if (ultraTabPage_D01TS_2.Tab.Active)
            {
                _usercontrolD01TS2.NapDuLIeu();
            }
        }

        /// <summary>
        /// Opens the copy dialog of the active import tab with the period's Loai, the parsed period
        /// id and the period itself; a non-numeric _idref or a null Kykekhai throws, and the button
        /// and key handlers catch and show the error.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D01TS_1.Tab.Active)
            {
                _usercontrolD01TS1.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }

            if (ultraTabPage_D01TS_2.Tab.Active)
            {
                _usercontrolD01TS2.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }

            if (ultraTabPage_03aDSCLS.Tab.Active)
            {
                _usercontrol03aDS_CLTH.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// Checks and saves all visible tabs and returns true only if every check passed. The
        /// loading form is shown on entry and closed on each return path.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm("Đang xử lý...", 0);
            Assembly asm = Assembly.GetExecutingAssembly();
            // The resource is read only while bmp is still null.
            Stream imgError = bmp == null ? asm.GetManifestResourceStream(MainResource.txtImageError) : null;
            if (imgError != null)
            {
                bmp = new Bitmap(imgError);
            }
            var ok = true;
            // The list passes when ValidateData returns true. For each tab below, a true return
            // sets the error image and makes ok false, and a false return clears the image and
            // lets the tab be saved.
            var okDanhsach = _usercontrolDs.ValidateData();    // kiem tra du lieu danh sách
            var okD01bTs1 = true;    // kiem tra du lieu d01b-ts
            var okD01TS1 = true;    // kiem tra du lieu d01-ts
            var okD01TS2 = true;    // kiem tra du lieu d01-ts
            var ok03adsclt = true;    // kiem tra du lieu 03a-ds-clst-th
            var okInsert = true; // kiem tra du lieu dinh kem
            // A failing list stops everything before any tab is checked or saved.
            if (!okDanhsach)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgEditAll, MainResource.textCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                ok = false;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            // Each failing tab overwrites strerror, so the message names the last failure in this
            // order: 01b-TS, 01-TS, accident 01-TS, 03a-DS-CLS, attachments. Example: with 01-TS
            // and 03a both failing, the 03a message is shown.
            var strerror = MainResource.msgCheckGhi;
            #region kiem tra du lieu trong form ND01b-TS
            if (ultraTabPage_D01bTS_1.Tab.Visible)
            {
                okD01bTs1 = _usercontrolD01bTS1.ValidateData();
                if (!okD01bTs1)
                {
                    ultraTabPage_D01bTS_1.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01bTS_1.Tab.Appearance.Image = bmp;
                    ok = false;
                    strerror = string.Format(MainResource.msgErrorGhi, "Trang 01b-TS");
                }
            }
            #endregion
            #region kiem tra du lieu trong form ND01-TS
            if (ultraTabPage_D01TS_1.Tab.Visible)
            {
                okD01TS1 = _usercontrolD01TS1.ValidateData();
                if (!okD01TS1)
                {
                    ultraTabPage_D01TS_1.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01TS_1.Tab.Appearance.Image = bmp;
                    ok = false;
                    strerror = string.Format(MainResource.msgErrorGhi, "Trang 01-TS");
                }
            }
            #endregion
            #region kiem tra du lieu trong form ND01-TS  tai nan
            if (ultraTabPage_D01TS_2.Tab.Visible)
            {
                okD01TS2 = _usercontrolD01TS2.ValidateData();
                if (!okD01TS2)
                {
                    ultraTabPage_D01TS_2.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01TS_2.Tab.Appearance.Image = bmp;
                    ok = false;
                    strerror = string.Format(MainResource.msgErrorGhi, "Trang 01-TS (Tai nạn)");
                }
            }
            #endregion
            #region kiem tra du lieu trong form ND03a-DS-CLST-TH
            if (ultraTabPage_03aDSCLS.Tab.Visible)
            {
                ok03adsclt = _usercontrol03aDS_CLTH.ValidateData();
                if (!ok03adsclt)
                {
                    ultraTabPage_03aDSCLS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_03aDSCLS.Tab.Appearance.Image = bmp;
                    ok = false;
                    strerror = string.Format(MainResource.msgErrorGhi, "Trang 03a-DS-CLS");
                }
            }
            #endregion
            #region kiem tra du lieu trong form Dinh kem
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                okInsert = _usercontrolDinhKem.ValidateData();
                if (!okInsert)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = bmp;
                    ok = false;
                    strerror = MainResource.msgThieuFileDinhKem;
                }
            }
            #endregion
            //ghi du lieu
            if (okDanhsach)
            {
                // okDanhsach is always true by this point, so the list is always saved, and each
                // visible tab whose check passed is saved even when another tab failed; ok only
                // decides the message and the return value.
                _usercontrolDs.Ghi_DanhSachHoSo();
                if (ultraTabPage_D01bTS_1.Tab.Visible)
                {
                    if (!okD01bTs1)
                    {
                        _usercontrolD01bTS1.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D01TS_1.Tab.Visible)
                {
                    if (!okD01TS1)
                    {
                        _usercontrolD01TS1.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D01TS_2.Tab.Visible)
                {
                    if (!okD01TS2)
                    {
                        _usercontrolD01TS2.SaveAndLoad();
                    }
                }
                if (ultraTabPage_03aDSCLS.Tab.Visible)
                {
                    if (!ok03adsclt)
                    {
                        _usercontrol03aDS_CLTH.SaveAndLoad();
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (!okInsert)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }


            // Any failure shows strerror and returns false after the passing tabs have already
            // been saved.
            if (!ok)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(strerror, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ZThreadLoadingFrm.CloseForm();
            return ok;
        }

        /// <summary>
        /// Deletes through BaseClass.Xoa for the tab control; when the list tab was active it then
        /// reloads tabs from the list's states, returns to the list tab and clears the error
        /// markers.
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
                    btnXoa.Focus();
                }
            }
        }

        /// <summary>
        /// Clears the error markers that ClickF5 set on the list and the four form tabs; the
        /// attachment tab's marker is left as it is.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_D01bTS_1.Tab.Appearance.Image = null;
            ultraTabPage_D01TS_1.Tab.Appearance.Image = null;
            ultraTabPage_D01TS_2.Tab.Appearance.Image = null;
            ultraTabPage_03aDSCLS.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Same follow-up as ClickF3, run after BaseClass.LamMoi, without moving focus.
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
        /// Adds a row on the active tab; on the attachment tab the new row has an empty file name
        /// and link id "0".
        /// </summary>
        public void ClickInsert()
        {
            if (ultraTabPage_03aDSCLS.Tab.Active)
            {
                _usercontrol03aDS_CLTH.Keys_Insert();
            }
            if (ultraTabPage_D01TS_1.Tab.Active)
            {
                _usercontrolD01TS1.Keys_Insert();
            }
            if (ultraTabPage_D01TS_2.Tab.Active)
            {
                _usercontrolD01TS2.Keys_Insert();
            }

            if (ultraTabPage_DinhKem.Tab.Active)
            {
                var list = new Dictionary<string, string>()
                {
                    {"attachfile", ""},
                    {"lienkettailieuid", "0"}
                };
                _usercontrolDinhKem.Keys_Insert(list);
            }
        }

        /// <summary>
        /// Calls XoaDong on the active tab's control; the list and 01b-TS tabs do nothing.
        /// </summary>
        public void ClickF11()
        {
            if (ultraTabPage_03aDSCLS.Tab.Active)
            {
                _usercontrol03aDS_CLTH.XoaDong();
            }

            if (ultraTabPage_D01TS_1.Tab.Active)
            {
                _usercontrolD01TS1.XoaDong();
            }

            if (ultraTabPage_D01TS_2.Tab.Active)
            {
                _usercontrolD01TS2.XoaDong();
            }

            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        #endregion

        #region >>dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then lets the base class dispose the
            // control itself.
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_03aDSCLS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_03aDSCLS = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01bTS_1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01bts1 = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS_1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts1 = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS_2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts2 = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            this.ultraTabPage_03aDSCLS.SuspendLayout();
            this.ultraTabPage_D01bTS_1.SuspendLayout();
            this.ultraTabPage_D01TS_1.SuspendLayout();
            this.ultraTabPage_D01TS_2.SuspendLayout();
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
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(644, 172);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_03aDSCLS
            // 
            this.ultraTabPage_03aDSCLS.Controls.Add(this.panel_03aDSCLS);
            this.ultraTabPage_03aDSCLS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_03aDSCLS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_03aDSCLS.Name = "ultraTabPage_03aDSCLS";
            this.ultraTabPage_03aDSCLS.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_03aDSCLS
            // 
            this.panel_03aDSCLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_03aDSCLS.Location = new System.Drawing.Point(0, 0);
            this.panel_03aDSCLS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_03aDSCLS.Name = "panel_03aDSCLS";
            this.panel_03aDSCLS.Size = new System.Drawing.Size(644, 172);
            this.panel_03aDSCLS.TabIndex = 0;
            // 
            // ultraTabPage_D01bTS_1
            // 
            this.ultraTabPage_D01bTS_1.Controls.Add(this.panel_d01bts1);
            this.ultraTabPage_D01bTS_1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01bTS_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01bTS_1.Name = "ultraTabPage_D01bTS_1";
            this.ultraTabPage_D01bTS_1.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_d01bts1
            // 
            this.panel_d01bts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01bts1.Location = new System.Drawing.Point(0, 0);
            this.panel_d01bts1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01bts1.Name = "panel_d01bts1";
            this.panel_d01bts1.Size = new System.Drawing.Size(644, 172);
            this.panel_d01bts1.TabIndex = 0;
            // 
            // ultraTabPage_D01TS_1
            // 
            this.ultraTabPage_D01TS_1.Controls.Add(this.panel_d01ts1);
            this.ultraTabPage_D01TS_1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS_1.Name = "ultraTabPage_D01TS_1";
            this.ultraTabPage_D01TS_1.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_d01ts1
            // 
            this.panel_d01ts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts1.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts1.Name = "panel_d01ts1";
            this.panel_d01ts1.Size = new System.Drawing.Size(644, 172);
            this.panel_d01ts1.TabIndex = 0;
            // 
            // ultraTabPage_D01TS_2
            // 
            this.ultraTabPage_D01TS_2.Controls.Add(this.panel_d01ts2);
            this.ultraTabPage_D01TS_2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS_2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS_2.Name = "ultraTabPage_D01TS_2";
            this.ultraTabPage_D01TS_2.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_d01ts2
            // 
            this.panel_d01ts2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts2.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts2.Name = "panel_d01ts2";
            this.panel_d01ts2.Size = new System.Drawing.Size(644, 172);
            this.panel_d01ts2.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(644, 172);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS_1);
            this.uTab.Controls.Add(this.ultraTabPage_D01bTS_1);
            this.uTab.Controls.Add(this.ultraTabPage_03aDSCLS);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS_2);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(648, 202);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách";
            ultraTab4.TabPage = this.ultraTabPage_03aDSCLS;
            ultraTab4.Text = "Trang 03a-DS-CLS";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPage_D01bTS_1;
            ultraTab5.Text = "Trang 01b-TS";
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPage_D01TS_1;
            ultraTab6.Text = "Trang 01-TS";
            ultraTab6.Visible = false;
            ultraTab7.TabPage = this.ultraTabPage_D01TS_2;
            ultraTab7.Text = "Trang 01-TS(TNLĐ)";
            ultraTab7.Visible = false;
            ultraTab8.TabPage = this.ultraTabPage_DinhKem;
            ultraTab8.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(644, 172);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 202);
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
            this.panel1.Location = new System.Drawing.Point(0, 202);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 66);
            this.panel1.TabIndex = 43;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance9;
            this.btnDong.Location = new System.Drawing.Point(752, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Thoát";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance11;
            this.btnGhi.Location = new System.Drawing.Point(639, 26);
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
            this.lbfilemau.Location = new System.Drawing.Point(137, 3);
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
            appearance7.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance7;
            this.btnXoa.Location = new System.Drawing.Point(526, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance12;
            this.btnLamMoi.Location = new System.Drawing.Point(382, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance14;
            this.btnSaoChep.Location = new System.Drawing.Point(242, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance13;
            this.btnNapDuLieu.Location = new System.Drawing.Point(100, 26);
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
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "F2: Dòng mới    ";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11: Xóa dòng  ";
            // 
            // _305_HSCapLaiSoBHXHDoMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_305_HSCapLaiSoBHXHDoMat";
            this.Size = new System.Drawing.Size(862, 268);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_03aDSCLS.ResumeLayout(false);
            this.ultraTabPage_D01bTS_1.ResumeLayout(false);
            this.ultraTabPage_D01TS_1.ResumeLayout(false);
            this.ultraTabPage_D01TS_2.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        // Required designer variable.
        // ReSharper disable once InconsistentNaming
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// List tab; it and the attachment tab are the only tabs not set hidden at build time,
        /// while the four form tabs start hidden.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS_1;
        private System.Windows.Forms.Panel panel_d01ts1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01bTS_1;
        private System.Windows.Forms.Panel panel_d01bts1;
        /// <summary>
        /// Hosts the period selector; it is created with Visible set to false.
        /// </summary>
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_03aDSCLS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS_2;
        private System.Windows.Forms.Panel panel_03aDSCLS;
        private System.Windows.Forms.Panel panel_d01ts2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        /// <summary>
        /// Sample-file link, shown by CheckFormSaochep only on the three import tabs.
        /// </summary>
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// F2/F11 hint labels, shown or hidden by CheckFormSaochep.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        #endregion

    }
}
