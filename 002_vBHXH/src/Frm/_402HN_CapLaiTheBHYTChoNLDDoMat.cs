/*
 * Hosts a tabbed editor for one declaration period. On the left is a period picker; the tabs hold
 * a list of dossier records, two form tabs and an attachment tab. A period chosen through
 * LoadKyKeKhai or the picker's events pushes month, year and the reference id into the child
 * controls. The dossier list then loads, and its check states decide which form tabs a set of
 * worker threads reveal and load. Save (button or F5) validates the list first, then each visible
 * tab, saves what passed and marks failing tabs with an error icon. Function keys map to the same
 * actions, gated by a lock flag that the picker sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using System.Linq.Expressions;
using sdenum;
using System.Threading;
using System.IO;
using System.Reflection;

namespace vBHXH.Frm
{
    /// <summary>
    /// Screen built on BaseDanhsach. Each child control sits in its own panel and is created once
    /// in the constructor, so the readonly child fields stay set for the life of the form.
    /// </summary>
    public class _402HN_CapLaiTheBHYTChoNLDDoMat : BaseDanhsach
    {
        /// <summary>
        /// Dossier list. Its LstDanhMucHs decides which tabs the threaded load opens, and its
        /// CheckHoSo event reports single check changes afterwards.
        /// </summary>
        private readonly _402HN_NLD_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Control on the D01TS tab. It is the only one here that supports the sample file, data
        /// import and copy.
        /// </summary>
        private readonly D01_TS _usercontrolD01TS;
        
        /// <summary>
        /// Control on the D01BTS tab, built with a fixed code argument in the constructor.
        /// </summary>
        private readonly D01b_TS _usercontrolD01BTS;
        /// <summary>
        /// Period picker. Its events feed the public handlers below.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Reference id of the current period, as text. Every loader copies it into a child's
        /// IdRef, and F7 parses it as an int.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape. It is set only
        /// through HideButton.
        /// </summary>
        private bool _checkkeys = false;
        
        private bool _ktra = false;
        /// <summary>
        /// Error icon shown on tab headers that fail validation. It is loaded from an embedded
        /// resource on the first ClickF5 and reused after that. If the resource stream is not found
        /// it stays null, and failing tabs then show no icon.
        /// </summary>
        Bitmap bmp;
        /// <summary>
        /// DoWork runs ClickF5 off the UI thread; the completion handler raises CloseDialog and
        /// reports success.
        /// </summary>
        BackgroundWorker bgwInsert = null;
        /// <summary>
        /// Raised by ShowWaiting with a null sender.
        /// </summary>
        public delegate void CustomHandler(object sender);
        /// <summary>
        /// The attribute targets the delegate field behind the event, so subscribers are left out
        /// if the form is serialized.
        /// </summary>
        [field: NonSerialized]
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        [field: NonSerialized]
        public event CustomHandler1 CloseDialog;

        /// <summary>
        /// Event that carries a message text along with the sender.
        /// </summary>
        public delegate void CustomHandler2(object sender, string msg);
        [field: NonSerialized]
        public event CustomHandler2 UpdateDialog;


        public delegate void CustomHandler3(object sender);
        [field: NonSerialized]
        public event CustomHandler3 ShowThreadLoading;
        /// <summary>
        /// Raised with a null sender by whichever loading thread finishes last.
        /// </summary>
        public delegate void CustomHandler4(object sender);
        [field: NonSerialized]
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// Guards the two counters below. Every loading thread takes this lock before it increments
        /// _totalThreadCount.
        /// </summary>
        object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads queued in the current SetDataFormChildTest pass. It is set
        /// before any of them starts.
        /// </summary>
        int _totalThread = 0;
        /// <summary>
        /// Loaders finished in the current pass. The thread that makes this equal _totalThread does
        /// the cleanup.
        /// </summary>
        int _totalThreadCount = 0; 
       

        #region mapping

        /// <summary>
        /// Current period, set by LoadKyKeKhai. F7 needs it for its type and passes it to the copy
        /// dialog.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Wraps the D01TS tab page. Callers toggle visibility through its Tab, not through the
        /// page itself.
        /// </summary>
        public UltraTabPageControl D01TSTabPage
        {
            get { return ultraTabPage_D01TS; }
            set { ultraTabPage_D01TS = value; }
        }
        public UltraTabPageControl D01BTSTabPage
        {
            get { return ultraTabPage_D01BTS; }
            set { ultraTabPage_D01BTS = value; }
        }
        /// <summary>
        /// Attachment tab page. Only SendData_Dinhkem sets its tab visible.
        /// </summary>
        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPageDinhKem; }
            set { ultraTabPageDinhKem = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the designer layout, then creates each child, wires the picker's five events to
        /// the handlers below and docks each child in its panel. The cross-thread flag and the
        /// background worker are set up after the children.
        /// </summary>
        public _402HN_CapLaiTheBHYTChoNLDDoMat()
        {
            try
            {
                InitializeComponent();
                //usercontrolKyKeKhai
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);

                //usercontrol danh sách hồ sơ
                _usercontrolDs = new _402HN_NLD_DanhSachHoSo();
                // The list is docked before its event is wired. Each check change arrives at
                // CheckHoSo with the record name, file name and link id.
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs);
                _usercontrolDs.CheckHoSo += CheckHoSo;
                //usercontrol danh sách đơn
                _usercontrolD01TS = new D01_TS();
                ControlsProcess.AddControlToPanel(panel_D01TS, _usercontrolD01TS);
                _usercontrolD01BTS = new D01b_TS("2748");
                ControlsProcess.AddControlToPanel(panel_D01BTS, _usercontrolD01BTS);
                //usercontrol đính kèm 
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                // This is set for the whole process before the background worker is created. The
                // loading threads set tab visibility through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;



                // Runs last so the tab order takes in every child control added above.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception exception)
            {
                // A failure part-way leaves the later children and handlers unset, but the form is
                // still constructed.
                FormatProcess.ShowException(exception);
            }
        }
        #endregion

        #region Method Public
        /// <summary>
        /// Opens the first period in the list; an empty list leaves the form untouched. The calls
        /// replay the picker's events in order: hide the form tabs, enable the list, push month and
        /// year, clear the key lock, then set the id, which loads the list and starts the tab
        /// loaders. Month and year go in before the id so the list loads with them already set.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    //Load form
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// load usercontrol danh sách hồ sơ và các tab theo trạng thái
        /// </summary>
        /// <param name="idRef"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                // Kept for the loaders and for F7. LoadTabByCheckState must follow
                // Load_FormDanhSach because it reads the freshly loaded LstDanhMucHs. idTaiKhoan
                // is not used here.
                _idref = idRef;
                //load danh sách hồ sơ
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }


        /// <summary>
        /// load Enable cho panel danh sách hồ sơ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // A disabled list takes no user input, so no check changes reach CheckHoSo while
                // it is off.
                _usercontrolDs.Enabled = b;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        /// <summary>
        /// Ẩn hiện visible tab D02-TS, D02b-TS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only the two form tabs change here; the list and attachment tabs keep their
                // state.
                D01TSTabPage.Tab.Visible = b;
                D01BTSTabPage.Tab.Visible = b;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }



        /// <summary>
        /// Event-shaped wrapper around GanThangNam for the picker's LoadNgayThang.
        /// </summary>
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// The list control takes month and year as text and the D01TS control takes them as ints.
        /// The D01BTS and attachment controls receive neither here.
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
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// Only b is used; it becomes the key lock read by ProcessCmdKey. LoadKyKeKhai passes
        /// false, which unlocks the keys.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// Hàm xử lý check hồ sơ ở danh sách hồ sơ dựa theo: message, current tab,...
        /// </summary>
        /// <param name="checkState"></param>
        /// <param name="i"></param>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            try
            {
                // Passes straight through; the sender is dropped.
                SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        #endregion

        #region Method Private

        public void LoadTabByCheckState()
        {
            try
            {
                // With an empty status list no thread is made. The attachment tab is then not
                // loaded and the form stays enabled.
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// Handles one check change, with i naming the record type. For the D01TS and D01BTS names,
        /// a check shows and loads that tab on the calling thread and an uncheck hides it. For the
        /// attachment name, a check adds a row keyed by file name and link id, and an uncheck
        /// removes the row with that link id. Any other name does nothing.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd01ts))
                {
                    //mo khoá form theo hồ sơ chọn
                    if (check)
                    {
                        D01TSTabPage.Tab.Visible = true;
                        // Uses the id of the current period, so a period must be chosen before
                        // checks arrive.
                        _usercontrolD01TS.IdRef = _idref;
                        _usercontrolD01TS.Loai = MainResource.txtd01ts;
                        _usercontrolD01TS.LoadForm();
                    }
                    else
                        D01TSTabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd01bts))
                {
                    //mo khoá form theo hồ sơ chọn
                    if (check)
                    {

                        D01BTSTabPage.Tab.Visible = true;
                        _usercontrolD01BTS.IdRef = _idref;
                        _usercontrolD01BTS.LoadForm();
                   }
                    else
                        D01BTSTabPage.Tab.Visible = false;
                }

                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        //load đính kèm

                        var key = new Dictionary<string, string>
                        {
                            {MainResource.txt_hs_dinhkem_filename, filename},
                            {MainResource.txt_hs_dinhkem_idlienket, idLienKet.ToString()}
                        };
                        _usercontrolDinhKem.Keys_Insert(key);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }


        /// <summary>
        /// Loads tabs for the given statuses on worker threads. The attachment loader is queued
        /// first in every pass. For each D01TS or D01BTS status, true queues that tab's loader and
        /// false hides the tab at once. Example: D01TS true and D01BTS false give t = 2; D01BTS is
        /// hidden, two threads start, and the second to finish closes the wait form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {

            try
            {



                //Reset thread list
                Thread[] lstThread = new Thread[20];
                int t = 0;
                // Counters are reset before any thread exists, so a finished thread from an
                // earlier pass is not counted into this one.
                _totalThread = 0;
                _totalThreadCount = 0;
                //Thread load đinh kèm, vì bắt buộc
                lstThread[t] = new Thread(SendData_Dinhkem);
                // t moves past the attachment slot, so it is at least 1 from here on and both t >
                // 0 blocks below run.
                t++;

                foreach (TrangThaiHoSo item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd01ts))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[t] = new Thread(SendData_D01TS);
                            t++;
                        }
                        else
                            ultraTabPage_D01TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[t] = new Thread(SendData_D01BTS);
                            t++;
                        }
                        else
                            ultraTabPage_D01BTS.Tab.Visible = false;
                    }
                    
                }
                if (t > 0)
                {
                    // The whole form stays disabled until the last loader re-enables it, which
                    // keeps keys and clicks out while the children load.
                    this.Enabled = false;
                    //Show thread message yêu cầu đợi...
                    ZThreadLoadingFrm.ShowForm(MainResource.txtPleaseWaiting, 0);
                }


                // Must be set before any Start, because each finishing thread compares its count
                // with this total.
                _totalThread = t;
                if (t > 0) //If any Thread has work then start!
                {
                    for (int n = 0; n < lstThread.Length; n++)
                    {
                        if (lstThread[n] != null)
                        {
                            lstThread[n].Start();
                        }
                    }
                }       


            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        /// <summary>
        /// Runs on a worker thread. The tab's Visible property, the control properties and LoadForm
        /// calls are marshalled to the UI thread with Invoke.
        /// </summary>
        public void SendData_Dinhkem()
        {
            //usercontrolDinhKem
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            // Each Invoke blocks this worker until the UI thread has run the step, so IdRef is in
            // place before LoadForm runs.
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // The increment and the comparison happen under one lock, so only the loader that
            // brings the count to the total runs the cleanup. That loader raises
            // KillThreadLoading, re-enables the form and closes the wait form on the UI thread.
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    KillThreadLoading(null);
                    this.SetPropertyThreadSafe(() => Enabled, true);
                    this.Invoke(new Action(() => KillThread()));                   
                }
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
        /// Same pattern as SendData_Dinhkem for the D01TS tab, which also sets Loai before loading.
        /// </summary>
        public void SendData_D01TS()
        {
            //usercontrolD01_TS
            this.Invoke(new Action(() => D01TSTabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01TS.Loai = MainResource.txtd01ts));
            this.Invoke(new Action(() => _usercontrolD01TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                
                if (_totalThreadCount == _totalThread)
                {
                    KillThreadLoading(null);
                    this.SetPropertyThreadSafe(() => Enabled, true);
                    this.Invoke(new Action(() => KillThread()));                   
                }
            }
           
        }
        /// <summary>
        /// Same pattern for the D01BTS tab, without a Loai.
        /// </summary>
        public void SendData_D01BTS()
        {
            //usercontrolD01b_TS
            this.Invoke(new Action(() => D01BTSTabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01BTS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01BTS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;

                if (_totalThreadCount == _totalThread)
                {
                    KillThreadLoading(null);
                    this.SetPropertyThreadSafe(() => Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }

        }
        /// <summary>
        /// Tắt hết các thread
        /// </summary>
        private void KillThread()
        {
            try
            {
                // Closes the shared wait form shown by SetDataFormChildTest. Loaders call this
                // through Invoke, so it runs on the UI thread.
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        #region "Phím tắt trên form"
        /// <summary>
        /// Sets the bottom buttons and hint labels for the active tab. The two form tabs enable
        /// copy, import and reset, show the sample link and row hints, and move focus into the
        /// form. The list tab hides and disables them. The attachment tab shows the row hints but
        /// keeps sample, copy, import, reset and delete off.
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_D01TS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD01TS.FocusElement();
                }
                if (ultraTabPage_D01BTS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD01BTS.FocusElement();
                }
                
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                }
                if (ultraTabPageDinhKem.Tab.Active)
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
                    btnLamMoi.Enabled = true;
                    btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. e.Result holds ClickF5's outcome, and only true
        /// brings the success message.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            bool f = (bool)e.Result;
            if (f == true)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);


        }
        /// <summary>
        /// Runs ClickF5 on the worker's thread. If it throws, the exception is shown and Result is
        /// left unset.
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
        /// <summary>
        /// Re-runs the button setup each time the user switches tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        /// <summary>
        /// Only the D01TS tab has a sample file; on D01BTS the link does nothing.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_D01TS.Tab.Active || ultraTabPage_D01BTS.Tab.Active)
                {
                    if (ultraTabPage_D01TS.Tab.Active)
                    {
                        _usercontrolD01TS.FileMau();
                    }
                   
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Same action as F8.
        /// </summary>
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
        /// <summary>
        /// Same action as F7.
        /// </summary>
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

        /// <summary>
        /// Same as Escape, but without the key-lock and attachment-tab checks that ProcessCmdKey
        /// applies.
        /// </summary>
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
        /// <summary>
        /// Same as F3, but without the key-lock and attachment-tab checks.
        /// </summary>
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
        /// Asks for confirmation, then runs ClickF5 on the UI thread. The success message appears
        /// only when it returns true; failure messages come from ClickF5 itself.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes ==
                    MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question))
                {
                    var b = ClickF5();
                    if (b == true)
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);


                }


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);

        }
        /// <summary>
        /// Maps function keys to actions. F1, F4 and F12 work whatever _checkkeys holds, while the
        /// others break out early when it is true. Only F12 returns true and so consumes the key;
        /// every other key, handled or not, still goes to the base class, as does a key that raised
        /// an exception.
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
                            break;
                        // On the attachment tab F3 does nothing.
                        if (!ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;

                    case Keys.F5:
                        if (_checkkeys)
                            break;
                        // Same confirm-then-save path as the Save button.
                        if (DialogResult.Yes ==
                        MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question))
                        {
                            var b = ClickF5();
                            if (b == true)
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);


                        }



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

                        // Closing goes through the button so both paths share one handler.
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
                        // Escape is ignored on the attachment tab.
                        if (!ultraTabPageDinhKem.Tab.Active)
                        {
                            ClickEsc();
                        }
                        break;

                    // F6, F9 and F10 are taken as no-ops and passed on to the base class.
                    case Keys.F6:
                        break;

                    case Keys.F9:
                        break;

                    case Keys.F10:
                        break;


                }
                return base.ProcessCmdKey(ref msg, keyData);



            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Asks BaseClass.LamMoi to reset the tab control, passing whether the list tab is active.
        /// On true with the list tab active, the tabs reload from the list's statuses, the list tab
        /// is reselected and the error icons are cleared. On other tabs nothing more happens here.
        /// </summary>
        public void ClickEsc()
        {
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active) == true)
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
        /// Same flow as ClickEsc, with BaseClass.Xoa in place of LamMoi.
        /// </summary>
        public void ClickF3()
        {
            var i = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (i == true)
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
        /// Clears the error icons from the list and both form tabs; the attachment tab keeps its
        /// icon.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_D01BTS.Tab.Appearance.Image = null;
            ultraTabPage_D01TS.Tab.Appearance.Image = null;
            


        }
        /// <summary>
        /// Import exists only for D01TS; with D01BTS active this does nothing.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (ultraTabPage_D01TS.Tab.Active || ultraTabPage_D01BTS.Tab.Active)
            {
                if (ultraTabPage_D01TS.Tab.Active)
                {
                    _usercontrolD01TS.NapDuLIeu();
                }
                
            }
        }


        /// <summary>
        /// Opens the copy dialog for D01TS only, passing the period's type, its id parsed from
        /// _idref and the period itself. A period must be loaded first.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D01TS.Tab.Active)
            {
                _usercontrolD01TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// Validates, then saves. If the list fails, nothing is saved, the list tab gets the error
        /// icon and false is returned. Otherwise each visible tab is checked. The list and every
        /// visible tab that passed are then saved, even when another tab failed. Failed tabs get
        /// the icon and are named in one joined error message, and false is returned. True means
        /// every visible part passed and was saved.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm(MainResource.txtPleaseWaiting, 0);
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The resource stream is opened only while bmp is still null, so the icon is read once
            // per form.
            Stream fileStreamGetType = bmp == null ? assembly.GetManifestResourceStream(MainResource.txtImageError) : null;
            if (fileStreamGetType != null)
            {
                bmp = new Bitmap(fileStreamGetType);
            }

            bool flag = true;

            //Kiểm tra dữ liệu của danh sách hồ sơ
            bool checkDanhSachHoso = _usercontrolDs.ValidateData();
            bool checkFormD01TS = true;
            bool checkFormD01BTS = true;
            
            bool checkFormDinhKem = true;
            // List failure stops everything before any tab is validated.
            if (checkDanhSachHoso == false)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgErrorDsHoSo, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                flag = false;

                return false;
            }
            else
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                
                StringBuilder stringBuilder = new StringBuilder();
                
                if (ultraTabPage_D01TS.Tab.Visible)
                {
                    // For the tab controls, false is handled as passing. It clears the icon and
                    // later allows SaveAndLoad, while true marks the tab and adds it to the
                    // message.
                    checkFormD01TS = _usercontrolD01TS.ValidateData();

                    if (checkFormD01TS == false)
                    {
                        ultraTabPage_D01TS.Tab.Appearance.Image = null;

                    }
                    else
                    {
                        ultraTabPage_D01TS.Tab.Appearance.Image = bmp;
                        flag = false;
                        // The D01TS name is a literal while the other tabs use resource text; all
                        // go through the same format string.
                        stringBuilder.Append(string.Format(MainResource.msgError_D02TSChungThuc, "D01-TS"));
                    }
                }
                if (ultraTabPage_D01BTS.Tab.Visible)
                {
                    checkFormD01BTS = _usercontrolD01BTS.ValidateData();

                    if (checkFormD01BTS == false)
                    {
                        ultraTabPage_D01BTS.Tab.Appearance.Image = null;

                    }
                    else
                    {
                        ultraTabPage_D01BTS.Tab.Appearance.Image = bmp;
                        flag = false;
                        stringBuilder.Append(string.Format(MainResource.msgError_D02TSChungThuc, MainResource.txt_D01B));
                    }
                }

                if (ultraTabPageDinhKem.Tab.Visible)
                {
                    checkFormDinhKem = _usercontrolDinhKem.ValidateData();

                    if (checkFormDinhKem == false)
                    {
                        ultraTabPageDinhKem.Tab.Appearance.Image = null;

                    }
                    else
                    {
                        ultraTabPageDinhKem.Tab.Appearance.Image = bmp;
                        flag = false;
                        stringBuilder.Append(string.Format(MainResource.msgError_D02TSChungThuc, MainResource.txt_hs_dinhkem));
                    }
                }


                // Always true in this branch, since the false case returned above.
                if (checkDanhSachHoso == true)
                {
                    // The list is saved before the tab controls, whatever the tabs' results were.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_D01TS.Tab.Visible)
                    {
                        if (checkFormD01TS == false)
                        {
                            _usercontrolD01TS.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_D01BTS.Tab.Visible)
                    {
                        if (checkFormD01BTS == false)
                        {
                            _usercontrolD01BTS.SaveAndLoad();
                        }
                    }

                    if (ultraTabPageDinhKem.Tab.Visible)
                    {
                        if (checkFormDinhKem == false)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }


                // Example: D01TS visible and failing, D01BTS hidden, attachments passing. The list
                // and attachments are saved, D01TS is not, and the message holds the D01TS entry
                // before false is returned.
                if (flag == false)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(string.Format(MainResource.msgErrorGhi, stringBuilder.ToString()), MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    ZThreadLoadingFrm.CloseForm();
                    return flag;
                }
            }
        }
        /// <summary>
        /// Adds a row to the active tab's grid. On the attachment tab the row is seeded with the
        /// txt_blank and txt_zero resource values. The list tab ignores this key.
        /// </summary>
        public void ClickInsert()
        {
            if (ultraTabPage_D01TS.Tab.Active)
                _usercontrolD01TS.Keys_Insert();
            else if (ultraTabPage_D01BTS.Tab.Active)
                _usercontrolD01BTS.Keys_Insert();
            else if (ultraTabPageDinhKem.Tab.Active)
            {
                var key = new Dictionary<string, string>
                {
                    {MainResource.txt_hs_dinhkem_filename, MainResource.txt_blank},
                    {MainResource.txt_hs_dinhkem_idlienket, MainResource.txt_zero}
                };
                _usercontrolDinhKem.Keys_Insert(key);
            }
        }
        /// <summary>
        /// Removes a row from the active tab's grid; the list tab ignores it.
        /// </summary>
        public void ClickF11()
        {
            if (ultraTabPage_D01TS.Tab.Active)
                _usercontrolD01TS.XoaDong();
            else if (ultraTabPage_D01BTS.Tab.Active)
                _usercontrolD01BTS.XoaDong();
            else if (ultraTabPageDinhKem.Tab.Active)
            {


                _usercontrolDinhKem.XoaDong();
            }
        }

        #endregion
        #region Dispose and Initializecomponent

        /// <summary>
        /// Disposes the designer components first, then hands over to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer container. It stays null unless components are added, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS;
        private System.Windows.Forms.Panel panel_D01TS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01BTS;
        private System.Windows.Forms.Panel panel_D01BTS;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageDinhKem;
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
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;

        /// <summary>
        /// Designer layout: four tabs (list, D01TS, D01BTS, attachments) with headers on the right
        /// of uTab. Each page holds one docked panel that the constructor fills with a child
        /// control. The two form tabs start hidden and are revealed by the loaders, and the period
        /// panel on the left starts hidden. The bottom panel holds the buttons whose captions name
        /// the keys ProcessCmdKey maps.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01BTS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01BTS = new System.Windows.Forms.Panel();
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
            this.ultraTabPage_D01TS.SuspendLayout();
            this.ultraTabPage_D01BTS.SuspendLayout();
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
            // ultraTabPage_D01TS
            // 
            this.ultraTabPage_D01TS.Controls.Add(this.panel_D01TS);
            this.ultraTabPage_D01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS.Name = "ultraTabPage_D01TS";
            this.ultraTabPage_D01TS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D01TS
            // 
            this.panel_D01TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01TS.Location = new System.Drawing.Point(0, 0);
            this.panel_D01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D01TS.Name = "panel_D01TS";
            this.panel_D01TS.Size = new System.Drawing.Size(632, 197);
            this.panel_D01TS.TabIndex = 0;
            // 
            // ultraTabPage_D01BTS
            // 
            this.ultraTabPage_D01BTS.Controls.Add(this.panel_D01BTS);
            this.ultraTabPage_D01BTS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01BTS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01BTS.Name = "ultraTabPage_D01BTS";
            this.ultraTabPage_D01BTS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D01BTS
            // 
            this.panel_D01BTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01BTS.Location = new System.Drawing.Point(0, 0);
            this.panel_D01BTS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D01BTS.Name = "panel_D01BTS";
            this.panel_D01BTS.Size = new System.Drawing.Size(632, 197);
            this.panel_D01BTS.TabIndex = 0;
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
            this.uTab.Controls.Add(this.ultraTabPage_D01TS);
            this.uTab.Controls.Add(this.ultraTabPage_D01BTS);
            this.uTab.Controls.Add(this.ultraTabPageDinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(636, 227);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.RightTop;
            ultraTab2.TabPage = this.ultraTabPage_DanhSach;
            ultraTab2.Text = "Danh sách HS";
            ultraTab4.TabPage = this.ultraTabPage_D01TS;
            ultraTab4.Text = "D02-TS - Phiếu thu thập thông tin thành viên hộ gia đình";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPage_D01BTS;
            ultraTab5.Text = "D02b-TS - Biên bản triển khai điều tra BHYT";
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPageDinhKem;
            ultraTab6.Text = "Hồ sơ đính kèm khác";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab4,
            ultraTab5,
            ultraTab6});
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
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(740, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng [F12]";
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
            this.btnGhi.Text = "Lưu [F5]";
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
            this.lbfilemau.Text = "File mẫu";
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
            this.btnXoa.Text = "Xóa [F3]";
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
            this.btnLamMoi.Text = "Làm Lại [ESC]";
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
            this.btnSaoChep.Text = "Sao chép [F7]";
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
            this.btnNapDuLieu.Text = "Nạp dữ liệu [F8]";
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
            this.lbInsert.Text = "Thêm 1 dòng [F2]";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "Xoá 1 dòng [F11]";
            // 
            // _402HN_CapLaiTheBHYTChoNLDDoMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_402HN_CapLaiTheBHYTChoNLDDoMat";
            this.Size = new System.Drawing.Size(850, 293);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D01TS.ResumeLayout(false);
            this.ultraTabPage_D01BTS.ResumeLayout(false);
            this.ultraTabPageDinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
