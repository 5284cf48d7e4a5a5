/*
 * Builds a filing screen from several child controls on bottom tabs: a hidden period picker, a
 * document list, a TK01-TS sheet, three D03TS_New sheets and an attachment grid. A period chosen
 * in the picker reaches LoadKyKeKhai or the picker's events, which set month, year and the
 * reference id, load the list and then LoadTabByCheckState. That method starts one loader thread
 * per checked document to show and fill its tab, and re-enables the form once the last one
 * finishes. Ticking a document in the list later shows or hides its tab through CheckHoSo. Buttons
 * and function keys act on whichever child tab is active, and ClickF5 validates, then saves the
 * list and each visible sheet. Shared state is the reference id _idref, the period Kykekhai, the
 * key lock _checkkeys and the loader counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using nhibernateCor.Domain;
using sdenum;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Linq.Expressions;
using qualaza;
using nhibernateCor;
using NHibernate;
using System.Threading;
using System.ComponentModel;
using vBHXH.Frm;

namespace vBHXH.Frm
{
    public partial class _202_CapTheBHYTTuNguyen : BaseDanhsach
    {
        #region khai báo, file controls được sử dụng

        /// <summary>
        /// Child controls are created once in the constructor and docked into the designer panels;
        /// they live as long as this screen.
        /// </summary>
        private readonly _202_DanhSachHoSo _usercontrolDs;
        private readonly TK01_TS _usercontrolTk01Ts;
        /// <summary>
        /// The three D03TS_New instances are told apart only by the number given to their
        /// constructor and by the designer panel and tab each is placed on.
        /// </summary>
        private readonly D03TS_New _ucD03Ts_Tang;
        private readonly D03TS_New _ucD03Ts_Giam;
        private readonly D03TS_New _ucD03Ts_DieuChinh;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Reference id of the current period as text; every child gets it as IdRef before its
        /// LoadForm, and F7 parses it with int.Parse.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set by HideButton; while true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape,
        /// and the Làm mới button does nothing.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra;
        /// <summary>
        /// Error icon shown on a tab that fails validation; ClickF5 loads it from an embedded
        /// resource on first use and keeps it here.
        /// </summary>
        private Bitmap bmp;

        /// <summary>
        /// Guards _totalThreadCount so that exactly one loader thread sees the count reach
        /// _totalThread and runs the finishing steps.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of loader threads started by the latest SetDataFormChildTest call.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Number of those loader threads that have finished; reset to 0 before each new batch.
        /// </summary>
        private int _totalThreadCount;

        /// <summary>
        /// These five events are cleared in the constructor; ShowWaiting raises ShowDialog, and the
        /// loader threads and the BackgroundWorker completion raise CloseDialog.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public event _202_CapTheBHYTTuNguyen.CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        public event _202_CapTheBHYTTuNguyen.CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);
        public event _202_CapTheBHYTTuNguyen.CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);
        public event _202_CapTheBHYTTuNguyen.CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);
        public event _202_CapTheBHYTTuNguyen.CustomHandler4 KillThreadLoading;


        #endregion

        #region them moi
        /// <summary>
        /// Getters return the designer tab pages so the period and visibility code can reach each
        /// page's Tab; the setters replace only the field.
        /// </summary>
        public UltraTabPageControl _A03TSTabPage
        {
            get { return ultraTabPage_TK01TS; }
            set { ultraTabPage_TK01TS = value; }
        }
        public UltraTabPageControl _D03TS_TNMTabPage
        {
            get { return ultraTabPageD03TSTang; }
            set { ultraTabPageD03TSTang = value; }
        }
        public UltraTabPageControl _D03TS_TNGHTabPage
        {
            get { return ultraTabPageD03TSGiam; }
            set { ultraTabPageD03TSGiam = value; }
        }

        public UltraTabPageControl _C66HDTabPage
        {
            get { return ultraTabPage_C66HD; }
            set { ultraTabPage_C66HD = value; }
        }
        public UltraTabPageControl DinhKemTabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }
        /// <summary>
        /// Period picked last; LoadKyKeKhai fills it from the first list entry and F7 reads it for
        /// the copy dialog.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        #endregion

        #region khai báo sự kiện form load, các sự kiện chung Control

        /// <summary>
        /// The designer fields are built by InitializeComponent first, since every following step
        /// docks a child into one of its panels.
        /// </summary>
        public _202_CapTheBHYTTuNguyen()
        {
            // The worker is set to null first and rebuilt at the end of the constructor, with its
            // DoWork and completion handlers attached.
            bgwInsert = null;

            #region Background thread delegate initialize

            ShowDialog = null;
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;

            #endregion

            // The lock object must exist before any loader thread can run, because each one locks
            // on it when it finishes.
            _lockTotal = new object();

            _totalThread = 0;

            _totalThreadCount = 0;
            components = null;
            InitializeComponent();


            #region Phần ban đầu ho tạo control Kykekhai - rồi truyền cho userconlontrol khác

            // The period picker drives the screen through five events: load all tabs for an id,
            // enable the list, hide the sheet tabs, set month and year, and lock or unlock the
            // keys; it sits in panel_KyKeKhai, which the designer leaves hidden.
            _usercontrolKyKeKhai = new KyKeKhai();
            _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
            _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
            _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
            _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
            _usercontrolKyKeKhai.HideButton += HideButton;
            ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);
            
            #endregion

            #region Phần khởi tạo và bắt sự kiện của danh sách hồ sơ
            _usercontrolDs = new _202_DanhSachHoSo();
            ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs);
            // Every tick or untick in the document list comes back through CheckHoSo, which shows
            // or hides the matching tab or adds or removes an attachment row.
            _usercontrolDs.CheckHoSo += CheckHoSo;

            #endregion


            #region Phần khởi tạo, bắt sự kiện TK01TS
            _usercontrolTk01Ts = new TK01_TS(0);
            ControlsProcess.AddControlToPanel(panel_TK01TS, _usercontrolTk01Ts);
            #endregion

            #region Khởi tạo, bắt sự kiện dinhkem

            _usercontrolDinhKem = new Dinh_Kem(0);
            ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);

            #endregion

            #region Phần khởi tạo, bắt sự kiện D03TS
            // Only the decrease and adjustment instances get a HideHeader text; the increase
            // instance keeps its default.
            _ucD03Ts_Tang = new D03TS_New(5);
            //
            _ucD03Ts_DieuChinh = new D03TS_New(7);
            _ucD03Ts_DieuChinh.HideHeader = MainResource.txtD03TS_DC;
            _ucD03Ts_Giam = new D03TS_New(6);
            _ucD03Ts_Giam.HideHeader = MainResource.txtD03TS_TNGH;
            //
            ControlsProcess.AddControlToPanel(panel_D03TS_Tang, _ucD03Ts_Tang);
            ControlsProcess.AddControlToPanel(panel_D03TS_Giam, _ucD03Ts_Giam);
            ControlsProcess.AddControlToPanel(panel_D03TS_DieuChinh, _ucD03Ts_DieuChinh);
            #endregion

            // Disables the WinForms cross-thread check for the whole process. The loader threads
            // set Tab.Visible through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;

            // DoWork calls ClickF5 and stores its bool as the result; the completion handler
            // closes the dialog and shows the success message when that result is true.
            bgwInsert = new BackgroundWorker();
            bgwInsert.DoWork += bgwInsert_DoWork;
            bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

            // Runs after all children are docked, so it covers the controls added above as well as
            // the designer ones.
            TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
        }
        /// <summary>
        /// Does nothing for an empty list; a null list raises an exception that is caught and
        /// shown.
        /// </summary>
        public void LoadKyKeKhai(IList<nhibernateCor.Domain.kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    // Only the first period in the list is used.
                    Kykekhai = lstKyKeKhai[0];

                    // Order matters here: tabs are hidden and the list is enabled first, month and
                    // year reach the list and D03 controls next, keys are unlocked, and only then
                    // does SetIdRefAllTab load the list and start the tab loaders with those
                    // values in place.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    //
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }

            }
            catch(Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
          
        }
        #endregion

        /// <summary>
        /// Loads the list for the reference id, then lets the list's per-document check states
        /// decide which sheet tabs get loaded.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                _idref = idRef;

                // tao danh sach cho tat ca ho so hien co
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();

                // Must come after Load_FormDanhSach, because it reads the LstDanhMucHs that the
                // list fills.
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Clears every tab's error icon, enables or disables the whole tab control with b, then
        /// refreshes the bottom buttons for the active tab.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (UltraTab tab in uTab.Tabs)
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
        /// Hides or shows the TK01-TS, D03-TS TNM, D03-TS TNGH and request tabs together; the
        /// adjustment and attachment tabs are left as they are.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                this._A03TSTabPage.Tab.Visible = b;
                //
                this._D03TS_TNMTabPage.Tab.Visible = b;
                //
                this._D03TS_TNGHTabPage.Tab.Visible = b;
                //
                this._C66HDTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Handler for the picker's month and year event; passes the values on to GanThangNam.
        /// </summary>
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                this.GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// The list gets month and year as text, the three D03TS_New controls as numbers.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                //
                _ucD03Ts_Tang.Thang = thang;
                _ucD03Ts_Tang.Nam = nam;
                //
                _ucD03Ts_Giam.Thang = thang;
                _ucD03Ts_Giam.Nam = nam;
                //
                _ucD03Ts_DieuChinh.Thang = thang;
                _ucD03Ts_DieuChinh.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Only the bool is kept; the int argument is not used.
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
        /// Handler for the list's check event; the document name in i decides which tab or
        /// attachment row is affected.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            try
            {
                this.SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Nothing is loaded when the list has no document entries, so the form stays enabled and
        /// no loading dialog opens.
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                if (this._usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    this.SetDataFormChildTest(this._usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Starts one thread per tab to load, waits for none of them, and leaves the form disabled
        /// until the last thread re-enables it.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Fixed room for 20 threads; this method fills at most three slots, and unused
                // slots stay null and are skipped when starting.
                Thread[] tdThread = new Thread[20];

                int iThreadCount = 0;

                _totalThread = 0;

                _totalThreadCount = 0;

                // The attachment loader is always queued first, so iThreadCount is at least 1 from
                // here on.
                tdThread[iThreadCount] = new Thread(this.SendData_Dinhkem);
                iThreadCount++;

                // Only TK01-TS and D03-TS TNM entries are handled; a checked entry queues its
                // loader, an unchecked one hides its tab right away, and entries with other names
                // are ignored. Example: TK01-TS checked and D03-TS TNM unchecked gives two threads
                // (attachments, TK01-TS) and a hidden TNM tab.
                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txttk01ts))
                    {
                        if (item.TrangThai)
                        {
                            tdThread[iThreadCount] = new Thread(this.SendData_TK01Ts);
                            iThreadCount++;
                        }
                        else this.ultraTabPage_TK01TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtD03TS_TNM))
                    {
                        if (item.TrangThai)
                        {
                            tdThread[iThreadCount] = new Thread(this.SendData_D03TST);
                            iThreadCount++;
                        }
                        else
                        {
                            this.ultraTabPageD03TSTang.Tab.Visible = false;
                        }
                    }
                }


                // Since the attachment thread is always queued, this branch always runs: the form
                // is disabled and the loading dialog opens before any thread starts.
                if (iThreadCount > 0)
                {
                    this.Enabled = false;

                    ZThreadLoadingFrm.ShowForm("Đang khởi tạo dữ liệu...", 0);
                }

                // The total is set before the threads start, so no finishing thread can compare
                // against a stale value.
                _totalThread = iThreadCount;

                if (_totalThread > 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (tdThread[i] != null)
                        {
                            tdThread[i].Start();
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
        /// Raises ShowDialog directly; there is no null check before the call.
        /// </summary>
        public void ShowWaiting()
        {
            this.ShowDialog(null);
        }
        /// <summary>
        /// Closes the shared loading dialog; loader threads reach it through Invoke so it runs on
        /// the UI thread.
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
        /// Loader for the attachment tab, run on a worker thread.
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Each step goes through Invoke, which blocks the worker until the UI thread has run
            // it, so the showing, IdRef assignment and LoadForm of all tabs run one after another
            // on the UI thread.
            this.Invoke(new Action(() => DinhKemTabPage.Tab.Visible = true));
            //
            this.Invoke(new Action(() => this._usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => this._usercontrolDinhKem.IdRef = this._idref));
            this.Invoke(new Action(() => this._usercontrolDinhKem.LoadForm()));
            // Finishing block shared by all loaders: each one counts itself under the lock, and
            // the one that brings the count to _totalThread raises CloseDialog, re-enables the
            // form and closes the loading dialog. Example: with two threads, the first makes the
            // count 1 and stops, the second makes it 2 and finishes.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.CloseDialog(null);
                    // The form was disabled on the UI thread before the threads started, so
                    // Enabled is set back through the thread-safe helper instead of directly.
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => this.KillThread()));
                }
            }
        }
        /// <summary>
        /// Loader for the TK01-TS tab; same steps and finishing block as the attachment loader.
        /// </summary>
        public void SendData_TK01Ts()
        {
            this.Invoke(new Action(() => ultraTabPage_TK01TS.Tab.Visible = true));
            //
            this.Invoke(new Action(() => this._usercontrolTk01Ts.IdRef = this._idref));
            this.Invoke(new Action(() => this._usercontrolTk01Ts.LoadForm()));
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => this.KillThread()));
                }
            }
        }
        /// <summary>
        ///Tờ khai D03-TS Tnm
        /// </summary>
        public void SendData_D03TST()
        {
            // Loader for the D03-TS TNM tab, queued by SetDataFormChildTest for a checked entry.
            this.Invoke(new Action(() => ultraTabPageD03TSTang.Tab.Visible = true));
            //
            this.Invoke(new Action(() => this._ucD03Ts_Tang.IdRef = this._idref));
            this.Invoke(new Action(() => this._ucD03Ts_Tang.LoadForm()));
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => this.KillThread()));
                }
            }
        }
        /// <summary>
        /// Tờ khai D03-TS Tng
        /// </summary>
        public void SendData_D03TSG()
        {
            // Loader for the D03-TS TNGH tab; same pattern, but SetDataFormChildTest does not
            // queue it.
            this.Invoke(new Action(() => ultraTabPageD03TSGiam.Tab.Visible = true));
            //
            this.Invoke(new Action(() => this._ucD03Ts_Giam.IdRef = this._idref));
            this.Invoke(new Action(() => this._ucD03Ts_Giam.LoadForm()));

            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => this.KillThread()));
                }
            }
        }
        /// <summary>
        /// Tờ khai D03-TS DC
        /// </summary>
        public void SendData_D03TSDC()
        {
            // Loader for the D03-TS DC tab; same pattern, and SetDataFormChildTest does not queue
            // it either.
            this.Invoke(new Action(() => ultraTabPageD03DC.Tab.Visible = true));
            //
            this.Invoke(new Action(() => this._ucD03Ts_DieuChinh.IdRef = this._idref));
            this.Invoke(new Action(() => this._ucD03Ts_DieuChinh.LoadForm()));

            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => this.KillThread()));
                }
            }
        }
        /// <summary>
        /// The three name checks are separate ifs, so a name matching none of the resources changes
        /// nothing.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // Ticking TK01-TS shows its tab and reloads it for the current reference id;
                // unticking only hides the tab and keeps the loaded data.
                if (i.Equals(MainResource.txttk01ts))
                {
                    if (check)
                    {
                        this._A03TSTabPage.Tab.Visible = true;
                        this._usercontrolTk01Ts.IdRef = this._idref;
                        this._usercontrolTk01Ts.LoadForm();
                    }
                    else this._A03TSTabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtD03TS_TNM))
                {
                    ultraTabPageD03TSTang.Tab.Visible = check;
                    if (check)
                    {
                        _ucD03Ts_Tang.IdRef = _idref;
                        _ucD03Ts_Tang.LoadForm();
                    }
                }

                // For the attachment entry, ticking adds a grid row keyed by the file name and
                // link id, and unticking removes the row with that link id.
                if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        var dictionary = new Dictionary<string, string>
                        {
                            {MainResource.txt_TenFile, filename},
                            {MainResource.txtIDLienket, idLienKet.ToString()}
                        };
                        _usercontrolDinhKem.Keys_Insert(dictionary);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        //
        public void CheckFormSaochep()
        {
            try
            {
                // Sheet tabs with grids: row keys, the sample-file link, copy and load are all on.
                if (this.ultraTabPageD03TSTang.Tab.Active || this.ultraTabPage_TK01TS.Tab.Active)
                {
                    this._ktra = false;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                }
                // List and request tabs: the row-key hints, sample link, copy and load are off.
                if (this.ultraTabPage_DanhSach.Tab.Active || this.ultraTabPage_C66HD.Tab.Active)
                {
                    this._ktra = false;
                    this.lbInsert.Visible = false;
                    this.lbXoadong.Visible = false;
                    this.lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                }
                // cho phép nạp F11 Xóa dòng Dinhkem
                if (this.ultraTabPage_DinhKem.Tab.Active)
                {
                    // On the attachment tab the row keys are shown but delete, refresh, copy, load
                    // and the sample link are off; leaving it, through the else, turns delete and
                    // refresh back on.
                    this._ktra = false;
                    this.lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    //
                    this.btnLamMoi.Enabled = false;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.btnXoa.Enabled = false;
                }
                else
                {
                    this.btnXoa.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Raises CloseDialog, then shows the success message when DoWork stored true as the
        /// result.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.CloseDialog(null);

            if ((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
        }

        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ClickF5 opens and closes the loading dialog and shows message boxes itself, so
                // all that comes back here is the save result.
                e.Result = this.ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on every tab switch so the bottom buttons and hints always match the new active
        /// tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                this.CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        //
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the sample file of whichever grid tab is active; on any other tab the click
            // does nothing.
            if (this.ultraTabPage_TK01TS.Tab.Active)
            {
                this._usercontrolTk01Ts.FileMau();
            }
            else if (this.ultraTabPageD03TSTang.Tab.Active)
            {
                this._ucD03Ts_Tang.FileMau();
            }
        }
        /// <summary>
        /// Exceptions thrown by the child's load routine are caught here and shown.
        /// </summary>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                this.F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// int.Parse in F7_SaoChepDuLieu throws when _idref is empty or not numeric; that exception
        /// is caught and shown here.
        /// </summary>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                this.F7_SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Same delete as the F3 key, but without the _checkkeys check or the attachment-tab check
        /// that ProcessCmdKey applies.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved unless the user answers Yes; ClickF5 shows its own error
                // message, so only success is reported here.
                var dlr = MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlr == DialogResult.Yes)
                {
                    if (this.ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Same exit path as F12, which calls PerformClick on this button.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }
        /// <summary>
        /// 
        /// Interceptors Event
        /// 
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Most keys call their action and then still fall through to the base handler;
                // only F12 returns true and so stops the key there.
                switch (keyData)
                {
                    case Keys.F1:  
                        {
                            this._usercontrolKyKeKhai.AddOrUpdateNode();
                            break;
                        }
                    case Keys.F4:
                        {
                            this._usercontrolKyKeKhai.Key_F4();
                            break;
                        }
                    case Keys.F3:
                        {
                            // F1 and F4 above go to the period picker even when keys are locked;
                            // the editing keys below check _checkkeys first.
                            if (this._checkkeys == true) break;
                            // F3 xóa - nghiêm cấm chỉ và chỉ khi active Dinhkem tính năng F11 xóa dòng
                            if (this.ultraTabPage_DinhKem.Tab.Active == false)
                            {
                                ClickF3();
                            }
                            break;
                        }
                    case Keys.F5:
                        {
                            if (this._checkkeys == true) break;
                            var dlr = MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dlr == DialogResult.Yes)
                            {
                                if (this.ClickF5())
                                    MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                            }
                            break;
                        }
                    case Keys.F7:
                        {
                            if (this._checkkeys == true) break;
                            this.F7_SaoChepDuLieu();
                            break;
                        }
                    case Keys.F8:
                        {
                            if (this._checkkeys == true) break;
                            this.F8_NapDuLieu();
                            break;
                        }
                    case Keys.F11:
                        {
                            if (this._checkkeys == true) break;
                            ClickF11();
                            break;
                        }
                    case Keys.F12:
                        {
                            // PerformClick routes F12 through btnDong_Click so the key and the
                            // button share one exit path.
                            this.btnDong.PerformClick();
                            return true;
                        }

                    case Keys.F2:
                        {
                            if (this._checkkeys == true) break;
                            ClickInsert();
                            break;
                        }

                    // Escape is ignored on the attachment tab, the same rule btnLamMoi_Click
                    // applies.
                    case Keys.Escape:
                        {
                            if (this._checkkeys == true) break;
                            if (this.ultraTabPage_DinhKem.Tab.Active == false)
                            {
                                this.ClickEsc();
                            }
                            break;
                        }
                    // F6, F9 and F10 have explicit empty cases and reach the base handler like any
                    // unlisted key.
                    case Keys.F6:
                        {
                            break;
                        }
                    case Keys.F9:
                        {
                            break;
                        }
                    case Keys.F10:
                        {
                            break;
                        }

                }
                // An exception in any action is shown, and the key is still handed to the base
                // handler.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
           
        }

        /// <summary>
        /// Clears the error icons set by ClickF5 on the list, request, TK01-TS and D03-TS TNM tabs;
        /// the attachment tab icon is left in place.
        /// </summary>
        private void ReserTabpage()
        {
            this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            this.ultraTabPage_C66HD.Tab.Appearance.Image = null;
            this.ultraTabPage_TK01TS.Tab.Appearance.Image = null;
            this.ultraTabPageD03TSTang.Tab.Appearance.Image = null;
        }
        #region Nút chức năng chính và hàm thực thi của Form

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        private void F8_NapDuLieu()
        {
            // Loads data only into TK01-TS or D03-TS TNM; on other tabs F8 does nothing.
            if (this._A03TSTabPage.Tab.Active)
            {
                this._usercontrolTk01Ts.NapDuLIeu();
            }          
            else if (this._D03TS_TNMTabPage.Tab.Active)
            {
                this._ucD03Ts_Tang.NapDuLIeu();
            }
        }

        /// <summary>
        /// F7 Sao chép
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            // TK01-TS passes a fixed resource type, while D03-TS TNM passes the period's own Loai;
            // both pass the parsed reference id and the current period.
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                this._usercontrolTk01Ts.ShowDialogSaoChep(MainResource.txt101, int.Parse(this._idref), Kykekhai);
            }
            else if (ultraTabPageD03TSTang.Tab.Active)
            {
                this._ucD03Ts_Tang.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref), Kykekhai);
            }
        }

        /// <summary>
        /// Cập nhật
        /// </summary>
        /// <returns></returns>
        public bool ClickF5()
        {
            // Every return below closes this dialog first; the first check can return before any
            // other check runs.
            ZThreadLoadingFrm.ShowForm("Đang khởi tạo dữ liệu...", 0);

            var object1 = Assembly.GetExecutingAssembly();
            Bitmap bmp = this.bmp;
            // The icon is built once and reused; it is copied into a new Bitmap so the resource
            // stream can be closed when the using block ends.
            if (bmp == null)
            {
                using (Stream ctx = object1.GetManifestResourceStream(MainResource.txtImageError))
                {
                    if (ctx != null)
                    {
                        using (var src = new Bitmap(ctx))
                        {
                            bmp = this.bmp = new Bitmap(src);
                        }
                    }
                }
            }
            bool Issucess = true;
            // For the list, true means valid; for the child sheets and attachments below,
            // ValidateData returning false means valid, and true puts the error icon on the tab.
            bool IsValiDanhSach = _usercontrolDs.ValidateData();
            bool ktraTnm = true;
            bool isvalidDinhkem = true;
            bool ktra502 = true;

            // A list that fails validation stops the whole save: nothing is written and no other
            // tab is checked.
            if (IsValiDanhSach == false)
            {
                ZThreadLoadingFrm.CloseForm();
                // Cập nhật thông báo cho người dùng
                MessageBox.Show("Kiểm tra DANH SÁCH"+ '\n' +" Lỗi không lưu dữ liệu", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                Issucess = false;
                return false;
            }
            else
            {
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }
            // Each failing tab below overwrites this message, so the last failing tab in the order
            // TNM, TK01-TS, attachments decides the text. Example: TNM and attachments both fail,
            // so the missing-attachment message is shown.
            string MessageCapNhat = MainResource.msgCheckGhi;

            // Hidden tabs are not checked and keep their earlier validity flag of true, which is
            // treated as failed later; hidden tabs are then skipped at save time by the same
            // visibility test.
            if (ultraTabPageD03TSTang.Tab.Visible)
            {
                ktraTnm = _ucD03Ts_Tang.ValidateData();
                if (ktraTnm == false)
                {
                    this.ultraTabPageD03TSTang.Tab.Appearance.Image = null;
                }
                else
                {
                    this.ultraTabPageD03TSTang.Tab.Appearance.Image = bmp;
                    Issucess = false;
                    MessageCapNhat = string.Format(MainResource.msgErrorGhi, "D03-TS TNM");
                }
            }

            if (ultraTabPage_TK01TS.Tab.Visible)
            {
                ktra502 = _usercontrolTk01Ts.ValidateData();
                if (ktra502 == false)
                {

                    ultraTabPage_TK01TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_TK01TS.Tab.Appearance.Image = bmp;
                    Issucess = false;
                    MessageCapNhat = string.Format(MainResource.msgErrorGhi, "TK01-TS");
                }
            }
            #region Đính kèm

            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                isvalidDinhkem = _usercontrolDinhKem.ValidateData();
                if (isvalidDinhkem == false)
                {

                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = bmp;
                    Issucess = false;
                    MessageCapNhat = MainResource.msgThieuFileDinhKem;
                }
            }
            #endregion

            // Always true at this point, because an invalid list has already returned; the list is
            // saved even when sheet tabs failed.
            if (IsValiDanhSach == true)
            {
                #region Ghi Danh Sách Hồ Sơ
                _usercontrolDs.Ghi_DanhSachHoSo();
                #endregion

                #region Ghi TK01TS

                // Each sheet saves only when its own check passed, so one failing tab does not
                // stop the others. Example: TNM fails and TK01-TS passes, so the list and TK01-TS
                // are saved, TNM is not, and the method returns false.
                if (ultraTabPageD03TSTang.Tab.Visible)
                {
                    if (ktraTnm == false)
                    {
                        _ucD03Ts_Tang.SaveAndLoad();
                    }
                }

                if (ultraTabPage_TK01TS.Tab.Visible)
                {
                    if (ktra502 == false)
                    {
                        _usercontrolTk01Ts.SaveAndLoad();
                    }
                }

                #region Ghi Đính kèm

                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (isvalidDinhkem == false)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
                #endregion
                #endregion
            }

            // Any failing tab makes the method report the collected message and return false, even
            // though the valid parts were already written.
            if (Issucess == false)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MessageCapNhat, MainResource.textCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return false;
            }
            ZThreadLoadingFrm.CloseForm();

            return Issucess;
        }


        /// <summary>
        ///Xóa
        /// </summary>
        public void ClickF3()
        {
            // BaseClass.Xoa gets the tab control and whether the list is active; only a true
            // result on the list tab leads to reselecting the list, reloading the sheet tabs from
            // the check states and clearing the error icons.
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    ultraTabPage_DanhSach.Tab.ParentTabControl.SelectedTab = ultraTabPage_DanhSach.Tab;
                    this.LoadTabByCheckState();
                    this.ReserTabpage();
                }
            }
                    
        }
        /// <summary>
        /// Esc
        /// </summary>
        public void ClickEsc()
        {
            // Same follow-up as ClickF3, using BaseClass.LamMoi; a refresh on the list tab reloads
            // the sheet tabs from the current check states.
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    ultraTabPage_DanhSach.Tab.ParentTabControl.SelectedTab = ultraTabPage_DanhSach.Tab;
                    this.LoadTabByCheckState();
                    this.ReserTabpage();
                }
            }
        }
        /// <summary>
        /// Insert
        /// </summary>
        public void ClickInsert()
        {
            // Separate ifs, but at most one tab is active, so at most one grid gets a new row.
            if (this.ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTk01Ts.Keys_Insert();
            }
            if (this.ultraTabPageD03TSTang.Tab.Active)
            {
                _ucD03Ts_Tang.Keys_Insert();
            }
            // On the attachment tab the new row is filled with placeholder file name and link id
            // taken from the resources.
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                var dictionary = new Dictionary<string, string>
                {
                    { MainResource.txt_TenFile, MainResource.txt_InsertFileDinhKem },
                    {MainResource.txtIDLienket, MainResource.txt_InsertidLienKet}
                };
                _usercontrolDinhKem.Keys_Insert(dictionary);
            }
        }
        /// <summary>
        /// 
        /// Xóa dòng các gird
        /// 
        /// </summary>
        public void ClickF11()
        {
            // Routes row deletion to the grid of the active tab; XoaDong is called here without a
            // link id, unlike the untick path in SetDataFromChild.
            if (this.ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTk01Ts.Keys_F11();
            }
            if (this.ultraTabPageD03TSTang.Tab.Active)
            {
                _ucD03Ts_Tang.Keys_F11();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        #endregion

        /// <summary>
        /// Button form of the Escape key, with the same key lock and attachment-tab rule.
        /// </summary>
        private void btnLamMoi_Click(object sender, EventArgs e)
        {
            if (this._checkkeys == true) return;
            // Esc làm mới cấm chỉ khi active  
            if (this.ultraTabPage_DinhKem.Tab.Active == false)
            {
                this.ClickEsc();
            }
        }
    }
}
