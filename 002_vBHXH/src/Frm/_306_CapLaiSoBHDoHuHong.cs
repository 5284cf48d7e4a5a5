/*
 * Hosts a tabbed editing screen where a list of named entries, each with a checked state, decides
 * which of five form tabs are shown next to a list tab and an attachment tab. A KyKeKhai control
 * raises events that set the month and year, the shared reference id (_idref) and a key lock.
 * LoadKyKeKhai replays the same steps for the first entry of a supplied list. Once the id is set,
 * SetDataFormChildTest starts one thread for attachments plus one per checked form, and each
 * thread hands its tab's setup back to the UI thread. The last thread to finish closes the loading
 * form and re-enables the screen, while ticking a single row later goes through SetDataFromChild.
 * Function keys and bottom buttons act on the control of the active tab, and ClickF5 validates
 * every visible tab, marks failures with an error image and saves the rest.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Reflection;
using vBHXH.Utils;
using System.IO;
using nhibernateCor.Domain;
using vBHXH.FrmUserControl;
using vBHXH.Properties;
using sdenum;
using System.Threading;
using vBHXH.Base;
using System.ComponentModel;
using System.Drawing;

namespace vBHXH.Frm
{
    public class _306_CapLaiSoBHDoHuHong : BaseDanhsach
    {
        /// <summary>
        /// Child controls are created once in the constructor and live for the whole screen. The
        /// D01_TS and _03aDS_CLTH types each have two instances, one per tab pair, so the pair
        /// members must never be swapped.
        /// </summary>
        private readonly _306_DanhSachHoSo _usercontrolDs;
        private readonly D01_TS _usercontrolD01TS1;
        private readonly D01_TS _usercontrolD01TS2;
        private readonly _03aDS_CLTH _usercontrol03aDS_CLTH1;
        private readonly TK01_TS _usercontrolTK01TS;
        private readonly _03aDS_CLTH _usercontrol03aDS_CLTH2;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Reference id shared by every child control. It is set only by SetIdRefAllTab and passed
        /// as IdRef before each LoadForm, and F7 parses it with int.Parse, so it must hold an
        /// integer string by then.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Period record taken from the first element in LoadKyKeKhai. F7_SaoChepDuLieu reads it,
        /// so it must be set before copying.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape. F1, F4 and F12
        /// still work.
        /// </summary>
        private bool _checkkeys;
        private bool _ktra;
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;
        private Bitmap bmp;

        private BackgroundWorker bgwInsert;
        /// <summary>
        /// Guards _totalThreadCount, which every SendData_* worker increments. _totalThread is the
        /// number of workers started in one SetDataFormChildTest run, and the worker that makes the
        /// two equal does the closing work.
        /// </summary>
        private object _lockTotal = new object();
        private int _totalThread;
        private int _totalThreadCount;

        private System.ComponentModel.IContainer components = null;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_danhsach;
        private UltraTabPageControl ultraTabPage_D01TS1;
        private Panel panel_d01ts1;
        private UltraTabPageControl ultraTabPage_03aDSCLS1;
        private Panel panel_03aDSCLS1;
        private UltraTabPageControl ultraTabPage_03aDSCLS2;
        private Panel panel_03aDSCLS2;
        private UltraTabPageControl ultraTabPage_D01TS2;
        private Panel panel_d01ts2;
        private UltraTabPageControl ultraTabPage_TK01TS;
        private Panel panel_TK01TS;
        private Panel panel_KyKeKhai;
        private UltraTabPageControl ultraTabPage_DinhKem;
        private Panel panel_DinhKem;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;

        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// These properties expose the tab pages directly. The setters replace the field itself, so
        /// a replaced page is what every later Tab.Visible and Tab.Active check in this class
        /// reads.
        /// </summary>
        public UltraTabPageControl _03aDSCLS1TabPage
        {
            get { return ultraTabPage_03aDSCLS1; }
            set { ultraTabPage_03aDSCLS1 = value; }
        }

        public UltraTabPageControl D01TS1TabPage
        {
            get { return ultraTabPage_D01TS1; }
            set { ultraTabPage_D01TS1 = value; }
        }

        public UltraTabPageControl TK01TSTabPage
        {
            get { return ultraTabPage_TK01TS; }
            set { ultraTabPage_TK01TS = value; }
        }

        public UltraTabPageControl D01TS2TabPage
        {
            get { return ultraTabPage_D01TS2; }
            set { ultraTabPage_D01TS2 = value; }
        }

        public UltraTabPageControl _03aDSCLS2TabPage
        {
            get { return ultraTabPage_03aDSCLS2; }
            set { ultraTabPage_03aDSCLS2 = value; }
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }


        /// <summary>
        /// Builds the designer layout first, because the panels that receive the child controls are
        /// created by InitializeComponent.
        /// </summary>
        public _306_CapLaiSoBHDoHuHong()
        {
            try
            {
                InitializeComponent();
                _usercontrolKyKeKhai = new KyKeKhai();
                // KyKeKhai events are routed to this class's public handlers, so choosing a period
                // in that control runs the same steps as LoadKyKeKhai.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai, "", "");
                _usercontrolDs = new _306_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs, "", "");
                // CheckHoSo fires when a row in the list control changes state, and from there
                // SetDataFromChild shows or hides the matching tab.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                _usercontrolD01TS1 = new D01_TS();
                ControlsProcess.AddControlToPanel(panel_d01ts1, _usercontrolD01TS1, "", "");
                _usercontrolD01TS2 = new D01_TS(); ;
                ControlsProcess.AddControlToPanel(panel_d01ts2, _usercontrolD01TS2, "", "");
                _usercontrol03aDS_CLTH1 = new _03aDS_CLTH();
                ControlsProcess.AddControlToPanel(panel_03aDSCLS1, _usercontrol03aDS_CLTH1, "", "");
                _usercontrol03aDS_CLTH2 = new _03aDS_CLTH();
                ControlsProcess.AddControlToPanel(panel_03aDSCLS2, _usercontrol03aDS_CLTH2, "", "");
                // TK01_TS and Dinh_Kem take a constructor argument of 0. Dinh_Kem's LoaiDinhKem is
                // also set to 0 again in SendData_Dinhkem before LoadForm.
                _usercontrolTK01TS = new TK01_TS(0);
                ControlsProcess.AddControlToPanel(panel_TK01TS, _usercontrolTK01TS, "", "");
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem, "", "");
                // This is a static switch, so it turns off the cross-thread check for every
                // control in the process, not only this screen. The SendData_* workers set
                // Tab.Visible through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;
                // Runs after every child control has been added, so the tab order it builds also
                // covers controls inside the child panels.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Uses only element 0. An empty list leaves the screen unchanged. The steps run in order:
        /// hide the five form tabs, enable the list, push month and year, clear the key lock, then
        /// set the id, which loads the list and starts the workers. This way the period is already
        /// stored in the child controls when loading begins.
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
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Stores the id, makes the list control reload with it, then rebuilds the form tabs from
        /// the reloaded checked states. A new id therefore refreshes every tab.
        /// </summary>
        public void SetIdRefAllTab(Object sender, string idRef, int idTaiKhoan)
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

        public void Load_DanhSach(Object sender, bool b)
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
        /// Only the five form tabs are touched. The list tab and the attachment tab keep their
        /// visibility.
        /// </summary>
        public void Hide_All_TabControl(Object sender, bool b)
        {
            try
            {
                D01TS1TabPage.Tab.Visible = b;
                TK01TSTabPage.Tab.Visible = b;
                _03aDSCLS1TabPage.Tab.Visible = b;
                D01TS2TabPage.Tab.Visible = b;
                _03aDSCLS2TabPage.Tab.Visible = b;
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
        /// The list control gets month and year as strings, while both D01_TS controls get them as
        /// integers.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD01TS2.Thang = thang;
                _usercontrolD01TS2.Nam = nam;
                _usercontrolD01TS1.Thang = thang;
                _usercontrolD01TS1.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The first argument is not used. Only the flag b is kept, and it becomes the key lock
        /// read by ProcessCmdKey.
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

        public void CheckHoSo(Object sender, bool checkState, string i, string filename, string idLienKet)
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
        /// When the list control holds no entries, nothing is started, so no loading form appears
        /// and the screen stays enabled.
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
        /// Worker-thread body for the attachment tab. Every SendData_* method follows the same
        /// pattern: the tab's visibility, control properties and LoadForm are marshalled through
        /// Invoke, which blocks until the UI thread has run them. The order
        /// IdRef, then LoaiDinhKem, then LoadForm matters, because LoadForm reads the values set
        /// before it.
        /// </summary>
        public void SendData_Dinhkem()
        {
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // The counter update and the equality test share one lock, so exactly one worker sees
            // the count reach _totalThread. For example, with three workers, the third to finish
            // takes count 3 == 3 and does the closing. It raises CloseDialog, re-enables the form
            // disabled in SetDataFormChildTest, and closes the loading form on the UI thread.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Handles a single row change on the UI thread. The first three tests are separate ifs,
        /// and txt03adscls2 starts an if/else-if chain that also covers txtd01ts2 and attachments.
        /// The 03a and D01 tabs work in pairs: showing 03aDSCLS1 hides D01TS1 and the reverse, and
        /// the same holds for 03aDSCLS2 and D01TS2. At most one tab of each pair is visible through
        /// this path.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i == MainResource.txt03adscls1)
                {
                    if (check)
                    {
                        _03aDSCLS1TabPage.Tab.Visible = true;
                        D01TS1TabPage.Tab.Visible = false;
                        _usercontrol03aDS_CLTH1.IdRef = _idref;
                        _usercontrol03aDS_CLTH1.BHXHType = MainResource.txt03adscls1;
                        _usercontrol03aDS_CLTH1.LoadForm();
                    }
                    else _03aDSCLS1TabPage.Tab.Visible = false;
                }
                if (i == MainResource.txtd01ts1)
                {
                    if (check)
                    {
                        D01TS1TabPage.Tab.Visible = true;
                        _03aDSCLS1TabPage.Tab.Visible = false;
                        _usercontrolD01TS1.IdRef = _idref;
                        // The Loai text set here must match the one in SendData_D01TS1, because
                        // the worker sets the same control the same way.
                        _usercontrolD01TS1.Loai = "D01-TS(HSD2)";
                        _usercontrolD01TS1.LoadForm();
                    }
                    else D01TS1TabPage.Tab.Visible = false;

                }

                if (i.Equals(MainResource.txttk01ts))
                {
                    if (check)
                    {
                        TK01TSTabPage.Tab.Visible = true;
                        _usercontrolTK01TS.IdRef = _idref;
                        _usercontrolTK01TS.LoadForm();
                    }
                    else TK01TSTabPage.Tab.Visible = false;
                }

                if (i == MainResource.txt03adscls2)
                {
                    if (check)
                    {
                        _03aDSCLS2TabPage.Tab.Visible = true;
                        ultraTabPage_D01TS2.Tab.Visible = false;
                        _usercontrol03aDS_CLTH2.IdRef = _idref;
                        _usercontrol03aDS_CLTH2.BHXHType = MainResource.txt03adscls2;
                        _usercontrol03aDS_CLTH2.LoadForm();
                    }
                    else _03aDSCLS2TabPage.Tab.Visible = false;
                }

                else if (i == MainResource.txtd01ts2)
                {
                    if (check)
                    {
                        ultraTabPage_D01TS2.Tab.Visible = true;
                        _03aDSCLS2TabPage.Tab.Visible = false;
                        _usercontrolD01TS2.IdRef = _idref;
                        _usercontrolD01TS2.Loai = "D01-TS(03/HSKT-TNLD)";
                        _usercontrolD01TS2.LoadForm();
                    }
                    else ultraTabPage_D01TS2.Tab.Visible = false;
                }

                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // A ticked attachment row adds a line keyed by file name and the literal
                        // "idLienKet". Unticking removes the line by that same id.
                        Dictionary<string, string> dictionary = new Dictionary<string, string>();
                        dictionary.Add(MainResource.file_name, filename);
                        dictionary.Add("idLienKet", idLienKet.ToString());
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


        /// <summary>
        /// Slot 0 always holds the attachment worker, so mIndex is at least 1 and the loading form
        /// is shown whenever this method gets past the array setup. Entries that are unchecked hide
        /// their tab at once on this thread, and checked ones get a worker. For example, with
        /// 03adscls1 and tk01ts checked and the rest unchecked, mIndex ends at 3. Slots 0 to 2
        /// start, and the third worker to finish closes the loading form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] mThread = new Thread[20];
                int mIndex = 0;
                // Both counters are reset before any worker exists, and _totalThread gets its
                // final value before the first Start. Workers therefore never compare against a
                // partial count.
                _totalThread = 0;
                _totalThreadCount = 0;
                mThread[mIndex] = new Thread(SendData_Dinhkem);
                mIndex++;
                foreach (TrangThaiHoSo hs in items)
                {
                    if (hs.TenHoSo.Equals(MainResource.txt03adscls1))
                    {
                        if (hs.TrangThai)
                        {
                            mThread[mIndex] = new Thread(SendData_03aDSCLS1);
                            mIndex++;
                        }
                        else
                            ultraTabPage_03aDSCLS1.Tab.Visible = false;
                    }
                    else if (hs.TenHoSo.Equals(MainResource.txtd01ts1))
                    {
                        if (hs.TrangThai)
                        {
                            mThread[mIndex] = new Thread(SendData_D01TS1);
                            mIndex++;
                        }
                        else
                            ultraTabPage_D01TS1.Tab.Visible = false;
                    }
                    else if (hs.TenHoSo.Equals(MainResource.txttk01ts))
                    {
                        if (hs.TrangThai)
                        {
                            mThread[mIndex] = new Thread(SendData_TK01TS);
                            mIndex++;
                        }
                        else
                            ultraTabPage_TK01TS.Tab.Visible = false;
                    }
                    else if (hs.TenHoSo.Equals(MainResource.txt03adscls2))
                    {
                        if (hs.TrangThai)
                        {
                            mThread[mIndex] = new Thread(SendData_03aDSCLS2);
                            mIndex++;
                        }
                        else
                            ultraTabPage_03aDSCLS2.Tab.Visible = false;
                    }
                    else if (hs.TenHoSo.Equals(MainResource.txtd01ts2))
                    {
                        if (hs.TrangThai)
                        {
                            mThread[mIndex] = new Thread(SendData_D01TS2);
                            mIndex++;
                        }
                        else
                            ultraTabPage_D01TS2.Tab.Visible = false;
                    }
                }
                if (mIndex > 0)
                {
                    // The screen stays disabled until the last worker calls SetPropertyThreadSafe,
                    // which keeps input out of the tabs while they load.
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm("",
                        0);
                }
                _totalThread = mIndex;
                if (_totalThread > 0)
                {
                    // The loop scans all 20 slots and starts the non-null ones. Slots are filled
                    // in order, so this starts exactly mIndex threads.
                    for (int i = 0; i < 20; i++)
                    {
                        if (mThread[i] != null)
                        {
                            mThread[i].Start();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }


        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        /// <summary>
        /// Same pattern as SendData_Dinhkem. The tab is shown, IdRef and BHXHType are set, and then
        /// LoadForm runs, each step blocking on the UI thread before the completion count is taken.
        /// </summary>
        public void SendData_03aDSCLS2()
        {
            this.Invoke(new Action(() => ultraTabPage_03aDSCLS2.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH2.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH2.BHXHType = MainResource.txt03adscls2));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// The Loai text matches the one SetDataFromChild uses for this control, so both load paths
        /// configure it the same way.
        /// </summary>
        public void SendData_D01TS2()
        {
            this.Invoke(new Action(() => ultraTabPage_D01TS2.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01TS2.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01TS2.Loai = "D01-TS(03/HSKT-TNLD)"));
            this.Invoke(new Action(() => _usercontrolD01TS2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_03aDSCLS1()
        {

            this.Invoke(new Action(() => _03aDSCLS1TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH1.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH1.BHXHType = MainResource.txt03adscls1));
            this.Invoke(new Action(() => _usercontrol03aDS_CLTH1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_D01TS1()
        {

            this.Invoke(new Action(() => D01TS1TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolD01TS1.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD01TS1.Loai = "D01-TS(HSD2)"));
            this.Invoke(new Action(() => _usercontrolD01TS1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_TK01TS()
        {
            this.Invoke(new Action(() => TK01TSTabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolTK01TS.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolTK01TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        #region BackGroundWorker

        /// <summary>
        /// Called through Invoke by the last worker, so the loading form is closed on the UI
        /// thread.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Each if tests one tab, and only one tab is active at a time, so one block decides the
        /// state. Form tabs enable copy and load and show the template link. The list tab turns
        /// these off. The attachment tab turns them off as well but keeps the two hint labels, and
        /// it alone disables delete and refresh, which the final else turns back on for every other
        /// tab.
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_D01TS2.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_D01TS1.Tab.Active)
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
                if (ultraTabPage_03aDSCLS2.Tab.Active || ultraTabPage_03aDSCLS1.Tab.Active)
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
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }

        /// <summary>
        /// Raises CloseDialog first and then shows the success message only when the worker's
        /// result is true.
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            if ((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Runs ClickF5 on the worker thread and hands its bool back through e.Result to
        /// bgwInsert_RunWorkerCompleted.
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
        /// Keeps the buttons and labels in step with the tab the user just selected.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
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
        /// Asks the active tab's control for its template. The list and attachment tabs have no
        /// template, so nothing happens there.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_03aDSCLS2.Tab.Active)
                {
                    _usercontrol03aDS_CLTH2.FileMau();

                }
                if (ultraTabPage_03aDSCLS1.Tab.Active)
                {
                    _usercontrol03aDS_CLTH1.FileMau();

                }
                if (ultraTabPage_D01TS1.Tab.Active || ultraTabPage_D01TS2.Tab.Active)
                {
                    if (ultraTabPage_D01TS2.Tab.Active) _usercontrolD01TS2.FileMau();
                    if (ultraTabPage_D01TS1.Tab.Active) _usercontrolD01TS1.FileMau();
                }
                else if (ultraTabPage_TK01TS.Tab.Active)
                {
                    _usercontrolTK01TS.FileMau();
                }
            }
            catch (Exception d)
            {
                FormatProcess.ShowException(d);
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
        /// Saving runs only after a Yes answer. ClickF5 runs on the UI thread, and the success
        /// message appears only when it returns true.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes ==
                        MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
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

        /// <summary>
        /// Keys locked by _checkkeys break out early but still reach base.ProcessCmdKey, so the
        /// base class sees them. F12 returns true and consumes the key. F3 and Escape do nothing on
        /// the attachment tab. When an exception is shown, the key is still passed to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode(); break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4(); break;
                    case Keys.F3:
                        if (_checkkeys)
                            break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;

                    case Keys.F5:
                        if (_checkkeys)
                            break;
                        if (DialogResult.Yes ==
                            MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                        }
                        break;
                    case Keys.F7:
                        if (_checkkeys)
                            break;
                        F7_SaoChepDuLieu(); break;
                    case Keys.F8:
                        if (_checkkeys)
                            break;
                        F8_NapDuLieu(); break;
                    case Keys.F11:
                        if (_checkkeys)
                            break;
                        ClickF11(); break;
                    case Keys.F12:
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
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickEsc();
                        }
                        break;

                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }



        /// <summary>
        /// Each branch checks Tab.Active, so only the control on the active tab loads data. The
        /// attachment and list tabs have no branch.
        /// </summary>
        private void F8_NapDuLieu()
        {
            if (ultraTabPage_03aDSCLS2.Tab.Active)
            {
                _usercontrol03aDS_CLTH2.NapDuLIeu();

            }

            if (ultraTabPage_03aDSCLS1.Tab.Active)
            {
                _usercontrol03aDS_CLTH1.NapDuLIeu();

            }

            if (ultraTabPage_D01TS1.Tab.Active || ultraTabPage_D01TS2.Tab.Active)
            {
                if (ultraTabPage_D01TS2.Tab.Active) _usercontrolD01TS2.NapDuLIeu();
                if (ultraTabPage_D01TS1.Tab.Active) _usercontrolD01TS1.NapDuLIeu();
            }
            else if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.NapDuLIeu();
            }

        }

        /// <summary>
        /// Needs Kykekhai set by LoadKyKeKhai and _idref set to an integer string, since both are
        /// read here. TK01TS passes a fixed type text, and the other tabs pass Kykekhai.Loai.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D01TS1.Tab.Active)
            {
                _usercontrolD01TS1.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_D01TS2.Tab.Active)
            {
                _usercontrolD01TS2.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.ShowDialogSaoChep(MainResource.txt306, int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_03aDSCLS1.Tab.Active)
            {
                _usercontrol03aDS_CLTH1.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }

            else if (ultraTabPage_03aDSCLS2.Tab.Active)
            {
                _usercontrol03aDS_CLTH2.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// Returns true only when the list validates and no visible form or attachment tab was
        /// flagged. The list control reports success with true, but for the other tabs a true
        /// result from ValidateData marks the tab with the error image and skips its save. A tab
        /// that returns false is saved with SaveAndLoad. The message keeps the last flagged tab in
        /// check order, so an attachment failure overrides earlier ones.
        /// </summary>
        public bool ClickF5()
        {
            ShowThreadLoading(null);
            Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The error image comes from an embedded resource and is loaded once. If the resource
            // is missing, bmp stays null and failed tabs simply get no image.
            if (bmp == null)
            {
                using (Stream img = assembly.GetManifestResourceStream(MainResource.txtImageError))
                {
                    if (img != null)
                    {
                        using (Bitmap loaded = new Bitmap(img))
                        {
                            bmp = new Bitmap(loaded);
                        }
                    }
                }
            }

            // Worked case: 03aDSCLS1 and D01TS1 visible, their ValidateData calls return true and
            // false. Then 03aDSCLS1 gets the image and is not saved, D01TS1 is saved, the message
            // names txt03adscls1, and the method returns false.
            bool ktdanhsach = true;
            bool d1 = _usercontrolDs.ValidateData();
            bool d01tstabpage1 = true;
            bool d01tstabpage2 = true;
            bool tk01TS = true;
            bool danhsachcls1 = true;
            bool danhsachcls2 = true;
            bool dinhkem = true;
            // When the list itself fails, nothing is saved, the list tab is marked and the method
            // returns false without checking the other tabs.
            if (!d1)
            {
                KillThreadLoading(null);
                MessageBox.Show(MainResource.msgcheckgh, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                ktdanhsach = false;
            }
            else
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                string textMsg = MainResource.msgCheckGhi;
                if (ultraTabPage_03aDSCLS1.Tab.Visible)
                {
                    danhsachcls1 = _usercontrol03aDS_CLTH1.ValidateData();
                    if (!danhsachcls1)
                    {
                        ultraTabPage_03aDSCLS1.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_03aDSCLS1.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = string.Format(MainResource.msgErrorGhi, MainResource.txt03adscls1);

                    }
                }

                if (ultraTabPage_D01TS1.Tab.Visible)
                {
                    d01tstabpage1 = _usercontrolD01TS1.ValidateData();
                    if (!d01tstabpage1)
                    {
                        ultraTabPage_D01TS1.Tab.Appearance.Image = null;

                    }
                    else
                    {
                        ultraTabPage_D01TS1.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = string.Format(MainResource.msgErrorGhi, MainResource.txthosoD01Ts);
                    }

                }

                if (ultraTabPage_TK01TS.Tab.Visible)
                {
                    tk01TS = _usercontrolTK01TS.ValidateData();
                    if (!tk01TS)
                    {
                        ultraTabPage_TK01TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TK01TS.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = string.Format(MainResource.msgErrorGhi, "TK01-TS");
                    }
                }

                if (ultraTabPage_D01TS2.Tab.Visible)
                {
                    d01tstabpage2 = _usercontrolD01TS2.ValidateData();
                    if (!d01tstabpage2)
                    {
                        ultraTabPage_D01TS2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01TS2.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = string.Format(MainResource.msgErrorGhi, MainResource.txtHsD01Ts);
                    }
                }
                if (ultraTabPage_03aDSCLS2.Tab.Visible)
                {
                    danhsachcls2 = _usercontrol03aDS_CLTH2.ValidateData();
                    if (!danhsachcls2)
                    {
                        ultraTabPage_03aDSCLS2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_03aDSCLS2.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = string.Format(MainResource.msgErrorGhi, MainResource.txt03adscls2);
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    dinhkem = _usercontrolDinhKem.ValidateData();
                    if (!dinhkem)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = bmp;
                        ktdanhsach = false;
                        textMsg = MainResource.msgThieuFileDinhKem;
                    }
                }

                if (d1)
                {
                    // The list is saved before any child tab, and child saves run only for tabs
                    // that are visible and were not flagged.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_03aDSCLS1.Tab.Visible)
                    {
                        if (!danhsachcls1)
                        {
                            _usercontrol03aDS_CLTH1.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_D01TS1.Tab.Visible)
                    {
                        if (!d01tstabpage1)
                        {
                            _usercontrolD01TS1.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_TK01TS.Tab.Visible)
                    {
                        if (!tk01TS)
                        {
                            _usercontrolTK01TS.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_D01TS2.Tab.Visible)
                    {
                        if (!d01tstabpage2)
                        {
                            _usercontrolD01TS2.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_03aDSCLS2.Tab.Visible)
                    {
                        if (!danhsachcls2)
                        {
                            _usercontrol03aDS_CLTH2.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!dinhkem)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }

                    if (!ktdanhsach)
                    {
                        KillThreadLoading(null);
                        MessageBox.Show(textMsg, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }

            KillThreadLoading(null);
            return ktdanhsach;
        }

        /// <summary>
        /// BaseClass.Xoa receives the tab control and whether the list tab is active. When it
        /// reports success on the list tab, the form tabs are rebuilt from the new checked states,
        /// the list tab is selected again and the error images are cleared.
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
        /// Clears the error image on the list tab and the five form tabs. The attachment tab's
        /// image is left as it is, and ClickF5 resets it on its next run while that tab is visible.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_03aDSCLS1.Tab.Appearance.Image = null;
            ultraTabPage_D01TS1.Tab.Appearance.Image = null;
            ultraTabPage_03aDSCLS2.Tab.Appearance.Image = null;
            ultraTabPage_TK01TS.Tab.Appearance.Image = null;
            ultraTabPage_D01TS2.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Same flow as ClickF3 but through BaseClass.LamMoi, so the list tab refresh also rebuilds
        /// the form tabs and clears the error images.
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
        /// The attachment tab gets a new line keyed by MainResource.file_name and
        /// MainResource.id_lienket. The id value comes from MainResource.txtso0, unlike the per-row
        /// ids used in SetDataFromChild.
        /// </summary>
        public void ClickInsert()
        {
            if (ultraTabPage_03aDSCLS1.Tab.Active)
            {
                _usercontrol03aDS_CLTH1.Keys_Insert();
            }
            if (ultraTabPage_03aDSCLS2.Tab.Active)
            {
                _usercontrol03aDS_CLTH2.Keys_Insert();
            }
            if (ultraTabPage_D01TS2.Tab.Active)
            {
                _usercontrolD01TS2.Keys_Insert();
            }
            if (ultraTabPage_D01TS1.Tab.Active)
            {
                _usercontrolD01TS1.Keys_Insert();
            }
            if (ultraTabPage_TK01TS.Tab.Active)
            {
                _usercontrolTK01TS.Keys_Insert();

            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add(MainResource.file_name, MainResource.txt_newfile);
                dictionary.Add(MainResource.id_lienket, MainResource.txtso0);
                _usercontrolDinhKem.Keys_Insert(dictionary);
            }
        }
        /// <summary>
        /// Deletes a row in the control of the active tab. The list tab has no branch, so F11 does
        /// nothing there.
        /// </summary>
        public void ClickF11()
        {
            if (ultraTabPage_03aDSCLS1.Tab.Active)
            {
                _usercontrol03aDS_CLTH1.XoaDong();

            }
            if (ultraTabPage_03aDSCLS2.Tab.Active)
            {
                _usercontrol03aDS_CLTH2.XoaDong();
            }

            if (ultraTabPage_D01TS2.Tab.Active)
            {
                _usercontrolD01TS2.XoaDong();
            }
            if (ultraTabPage_D01TS1.Tab.Active)
            {
                _usercontrolD01TS1.XoaDong();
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
        /// Also releases the cached error bitmap that ClickF5 loaded once, and sets it to null so a
        /// later dispose does not touch it again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && bmp != null)
            {
                bmp.Dispose();
                bmp = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order is list, 03aDSCLS1, D01TS1, D01TS2, 03aDSCLS2, TK01TS, attachment. Only the
        /// list and attachment tabs start visible, and the form tabs are shown later by the workers
        /// or SetDataFromChild. panel_KyKeKhai is created hidden. Changing a tab in the
        /// selected-tab handler also changes the button state computed by CheckFormSaochep.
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
            this.ultraTabPage_03aDSCLS1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_03aDSCLS1 = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts1 = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d01ts2 = new System.Windows.Forms.Panel();
            this.ultraTabPage_03aDSCLS2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_03aDSCLS2 = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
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
            this.ultraTabPage_03aDSCLS1.SuspendLayout();
            this.ultraTabPage_D01TS1.SuspendLayout();
            this.ultraTabPage_D01TS2.SuspendLayout();
            this.ultraTabPage_03aDSCLS2.SuspendLayout();
            this.ultraTabPage_TK01TS.SuspendLayout();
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
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(566, 199);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_03aDSCLS1
            // 
            this.ultraTabPage_03aDSCLS1.Controls.Add(this.panel_03aDSCLS1);
            this.ultraTabPage_03aDSCLS1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_03aDSCLS1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_03aDSCLS1.Name = "ultraTabPage_03aDSCLS1";
            this.ultraTabPage_03aDSCLS1.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_03aDSCLS1
            // 
            this.panel_03aDSCLS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_03aDSCLS1.Location = new System.Drawing.Point(0, 0);
            this.panel_03aDSCLS1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_03aDSCLS1.Name = "panel_03aDSCLS1";
            this.panel_03aDSCLS1.Size = new System.Drawing.Size(566, 199);
            this.panel_03aDSCLS1.TabIndex = 0;
            // 
            // ultraTabPage_D01TS1
            // 
            this.ultraTabPage_D01TS1.Controls.Add(this.panel_d01ts1);
            this.ultraTabPage_D01TS1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS1.Name = "ultraTabPage_D01TS1";
            this.ultraTabPage_D01TS1.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_d01ts1
            // 
            this.panel_d01ts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts1.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts1.Name = "panel_d01ts1";
            this.panel_d01ts1.Size = new System.Drawing.Size(566, 199);
            this.panel_d01ts1.TabIndex = 0;
            // 
            // ultraTabPage_D01TS2
            // 
            this.ultraTabPage_D01TS2.Controls.Add(this.panel_d01ts2);
            this.ultraTabPage_D01TS2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS2.Name = "ultraTabPage_D01TS2";
            this.ultraTabPage_D01TS2.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_d01ts2
            // 
            this.panel_d01ts2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d01ts2.Location = new System.Drawing.Point(0, 0);
            this.panel_d01ts2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d01ts2.Name = "panel_d01ts2";
            this.panel_d01ts2.Size = new System.Drawing.Size(566, 199);
            this.panel_d01ts2.TabIndex = 0;
            // 
            // ultraTabPage_03aDSCLS2
            // 
            this.ultraTabPage_03aDSCLS2.Controls.Add(this.panel_03aDSCLS2);
            this.ultraTabPage_03aDSCLS2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_03aDSCLS2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_03aDSCLS2.Name = "ultraTabPage_03aDSCLS2";
            this.ultraTabPage_03aDSCLS2.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_03aDSCLS2
            // 
            this.panel_03aDSCLS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_03aDSCLS2.Location = new System.Drawing.Point(0, 0);
            this.panel_03aDSCLS2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_03aDSCLS2.Name = "panel_03aDSCLS2";
            this.panel_03aDSCLS2.Size = new System.Drawing.Size(566, 199);
            this.panel_03aDSCLS2.TabIndex = 0;
            // 
            // ultraTabPage_TK01TS
            // 
            this.ultraTabPage_TK01TS.Controls.Add(this.panel_TK01TS);
            this.ultraTabPage_TK01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_TK01TS.Name = "ultraTabPage_TK01TS";
            this.ultraTabPage_TK01TS.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_TK01TS
            // 
            this.panel_TK01TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_TK01TS.Name = "panel_TK01TS";
            this.panel_TK01TS.Size = new System.Drawing.Size(566, 199);
            this.panel_TK01TS.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(566, 199);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(566, 199);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(566, 199);
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS1);
            this.uTab.Controls.Add(this.ultraTabPage_03aDSCLS1);
            this.uTab.Controls.Add(this.ultraTabPage_03aDSCLS2);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS2);
            this.uTab.Controls.Add(this.ultraTabPage_TK01TS);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(570, 229);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPage_03aDSCLS1;
            ultraTab2.Text = "";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPage_D01TS1;
            ultraTab3.Text = MainResource.txthosoD01Ts;
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPage_D01TS2;
            ultraTab4.Text = MainResource.txtHsD01Ts;
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPage_03aDSCLS2;
            ultraTab5.Text = MainResource.txt03adscls2;
            ultraTab5.Visible = false;
            ultraTab6.TabPage = this.ultraTabPage_TK01TS;
            ultraTab6.Text = "TK01-TS";
            ultraTab6.Visible = false;
            ultraTab7.TabPage = this.ultraTabPage_DinhKem;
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
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 229);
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
            this.panel1.Location = new System.Drawing.Point(0, 229);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 66);
            this.panel1.TabIndex = 44;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(674, 26);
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
            this.btnGhi.Location = new System.Drawing.Point(561, 26);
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
            this.lbfilemau.Location = new System.Drawing.Point(59, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(448, 26);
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
            this.btnLamMoi.Location = new System.Drawing.Point(304, 26);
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
            this.btnSaoChep.Location = new System.Drawing.Point(164, 26);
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
            this.btnNapDuLieu.Location = new System.Drawing.Point(22, 26);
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
            this.lbInsert.TabIndex = 16;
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
            // _306_CapLaiSoBHDoHuHong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_306_CapLaiSoBHDoHuHong";
            this.Size = new System.Drawing.Size(784, 295);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_03aDSCLS1.ResumeLayout(false);
            this.ultraTabPage_D01TS1.ResumeLayout(false);
            this.ultraTabPage_D01TS2.ResumeLayout(false);
            this.ultraTabPage_03aDSCLS2.ResumeLayout(false);
            this.ultraTabPage_TK01TS.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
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
