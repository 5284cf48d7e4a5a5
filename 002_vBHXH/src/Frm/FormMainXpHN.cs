/*
 * Builds the main window. The constructor shows a login dialog, and only on OK does it resolve the
 * data services from the IoC container, start a background sync thread, fill in the title and
 * status bar, and start a timer. On each tick the timer handler looks for a running GuardOnline
 * process and starts GuardOnline.exe, hidden, from the software folder when it finds none.
 * InitializeComponent sets up the controls declared as fields, so it must run before any of them
 * is used. RemoveChildTable works out a catalog number from a unit code and passes both to
 * DataAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Properties;
using vBHXH.Utils;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.ServiceModel;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using HtmlAgilityPack;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using PerpetuumSoft.Reporting.Export.Pdf;
using RestSharp;
using SD.Ivan.Signning;
using vBHXH.Base;
using System.Resources;

namespace vBHXH.Frm
{
    public partial class FormMainXpHN : BaseForm
    {
        /// <summary>
        /// Each service field is readonly, so it can only be assigned in the constructor, and only
        /// after a successful login. If the constructor catches an exception partway through, the
        /// fields not yet resolved stay null for the life of the form.
        /// </summary>
        private readonly nhibernateCor.IService.ItaikhoanService _taikhoanSrv;
        private readonly nhibernateCor.IService.Idm_tinhService _tinhSrv;
        private readonly nhibernateCor.IService.IphuongxaService _phuongxaSrv;
        private readonly nhibernateCor.IService.IquanhuyenService _quanhuyenSrv;
        private readonly nhibernateCor.IService.IthongtincongtyService _thongtincongtySrv;
        private readonly nhibernateCor.IService.IttgdBHXHService _ttgdBhxhSrv;
        private readonly nhibernateCor.IService.IttgdQLLDService _ttgdQlldSrv;
        private readonly nhibernateCor.IService.Idanhmuc_cqquanlyBHXHService _danhmuc_cqquanlyBHXHSrv;
        private readonly nhibernateCor.IService.Idanhmuc_cqquanlyLDService _danhmuc_cqquanlyLDSrv;
        private readonly nhibernateCor.IService.Idangky_dichvuService _idangkyDichvuService;
        private readonly nhibernateCor.IService.Idanhmuc_khoidonviService _danhmuc_khoidonviService;
        private readonly nhibernateCor.IService.Idm_huyenService _dmhuyenSrv;
        private readonly nhibernateCor.IService.Idm_xaService _dmxaSrv;
        private readonly nhibernateCor.IService.Idm_cqBHXHService _dm_cqBHXHSrv;
        private readonly nhibernateCor.IService.Ins_phongbanService _ns_phongbanSrv;
        private readonly nhibernateCor.IService.Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly nhibernateCor.IService.Ilichsugiaodich_dtService _IlichsugiaodichSrv;
        private readonly nhibernateCor.IService.IkykekhaiService _IkykekhaiSrv;
        private readonly nhibernateCor.IService.Ihs_D02TS_959_dtService _ID02TS_959_dtSrv;

        private FrmLoading _loading;
        private FrmConnecting _connecting;
        /// <summary>
        /// Created first in the constructor, before InitializeComponent or the login, so it exists
        /// before the sync thread is started.
        /// </summary>
        private readonly object _lockTotal;
        /// <summary>
        /// Set to 2 in the constructor just before the sync thread starts.
        /// </summary>
        private int _totalThread;
        private int _totalThreadCount;
        #region Khoi tao
        /// <summary>
        /// Prevents this constructor from being inlined, so it always shows as its own frame in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormMainXpHN()
        {
            // These fields are set before InitializeComponent runs, so the designer code starts
            // from these values.
            isMouseDown = false;
            _lockTotal = new object();
            components = null;
            try
            {
                // Must come first: the code below and after the login branch uses uTab, statusBar,
                // panel1 and dropMenuQLLD, which are created here.
                InitializeComponent();
                #region login
                DangNhap formDN = new DangNhap();
                // ShowDialog blocks until the login form closes. Only OK leads into the setup
                // below; any other result ends the process.
                if (formDN.ShowDialog() == DialogResult.OK)
                {
                    // The user name is read from the static DangNhap.UserLogin, not from the
                    // dialog instance, so disposing formDN on the next line does not affect it. It
                    // is later passed to ShowConnecting.
                    var username = DangNhap.UserLogin.UserName;
                    formDN.Dispose();
                    // Each service comes from nhibernateHlp.IoC. A failed resolve throws into the
                    // outer catch, and the resolves after it are skipped.
                    _idangkyDichvuService =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idangky_dichvuService>();
                    _taikhoanSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.ItaikhoanService>();
                    _thongtincongtySrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IthongtincongtyService>();
                    _phuongxaSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IphuongxaService>();
                    _dmxaSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_xaService>();
                    _quanhuyenSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IquanhuyenService>();
                    _tinhSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_tinhService>();
                    _dmhuyenSrv =
                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_huyenService>();
                    _danhmuc_cqquanlyBHXHSrv =
                            nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idanhmuc_cqquanlyBHXHService>();
                    _danhmuc_cqquanlyLDSrv =
                           nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idanhmuc_cqquanlyLDService>();
                    _ns_phongbanSrv =
                           nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
                    _ns_hosonhansuSrv =
                           nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
                    _IlichsugiaodichSrv =
                            nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ilichsugiaodich_dtService>();
                    _IkykekhaiSrv =
                            nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IkykekhaiService>();
                    _ID02TS_959_dtSrv =
                            nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_D02TS_959_dtService>();
                    _ttgdBhxhSrv =
                       nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IttgdBHXHService>();
                    _ttgdQlldSrv =
                      nhibernateHlp.IoC.Resolve<nhibernateCor.IService.IttgdQLLDService>();
                    this._danhmuc_khoidonviService =
                                        nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idanhmuc_khoidonviService>();
                     _dm_cqBHXHSrv =
                       nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_cqBHXHService>();
                    // The key handler is attached only after a successful login.
                    this.KeyDown += Form1_KeyDown;
                    _totalThread = 2;
                    // IsBackground lets the process end even if DongBoDuLieuUser is still running.
                    // That method runs at the same time as the rest of this constructor on the UI
                    // thread.
                    _threadExportReport = new Thread(DongBoDuLieuUser) { IsBackground = true };
                    _threadExportReport.Start();
                    ShowConnecting(username);
                    this.Text = Resources.Title_Main;
                    // The tab strip gets a fixed width of 180 pixels and keeps its current height.
                    uTab.Size = new System.Drawing.Size(180, this.uTab.Size.Height);
                    statusBar.Panels[0].Text = Resources.Footer_Name;
                    Version vs = Information.GetLocalVersionNumber();
                    statusBar.Panels[1].Text = string.Format("PM HDVB Version {0}.{1}.{2}.{3} {4}", vs.Major, vs.Minor, vs.Build, vs.Revision, Resources.Footer_Copyright);
                    // No Interval is set, so System.Timers.Timer uses its default of 100 ms.
                    // AutoReset also defaults to true, so the check repeats about ten times a
                    // second until the timer is stopped.
                    timer = new System.Timers.Timer();
                    // The handler runs on a thread-pool thread, not the UI thread, so it must not
                    // touch controls. Its EventArgs parameter accepts ElapsedEventArgs through
                    // delegate parameter variance.
                    timer.Elapsed += scheduleTimer_Elapsed;
                    timer.Enabled = true;
                }
                else
                {
                    // Cancelling login ends the process here: no message loop runs yet, so
                    // Application.Exit would not stop the half-built form from opening.
                    try
                    {
                        Environment.Exit(0);
                    }
                    catch (Exception e)
                    {
                        FormatProcess.ShowException(e, false, "");
                    }
                }
                // These two settings sit outside the login branch; a cancelled login ends the
                // process before them.
                panel1.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                dropMenuQLLD.PopupItem = popQLLD;
                #endregion
            }
            catch (Exception ex)
            {
                // Catches any failure from InitializeComponent, the login, or service resolution.
                // The constructor still returns normally after the message, so the form can open
                // partly built.
                FormatProcess.ShowException(ex, false, "");
            }
        }


        #endregion

        #region Button Menu
      

        #endregion

        #region Event Click Menu
   
        #endregion


        #region Event Click
        
        #endregion

        #region Function
   

        #endregion
        /// <summary>
        /// Created and enabled in the constructor after login. It drives scheduleTimer_Elapsed.
        /// </summary>
        private System.Timers.Timer timer;
        private bool isMouseDown;
        private Thread _loadingThread;
        /// <summary>
        /// Holds the thread that runs DongBoDuLieuUser, started once in the constructor.
        /// </summary>
        private Thread _threadExportReport;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private Infragistics.Win.Misc.UltraPanel panel1;
        private Infragistics.Win.Misc.UltraPopupControlContainer popMenuThu;
        private Infragistics.Win.Misc.UltraPopupControlContainer popMenuSo;
        private Infragistics.Win.Misc.UltraPopupControlContainer popQLLD;
        private vBHXH.Base.ShadowPanel menuQLLD;
        private vBHXH.Base.button button81;
        private vBHXH.Base.button button72;
        private vBHXH.Base.button button70;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private vBHXH.Base.button button7;
        private vBHXH.Base.button button6;
        private vBHXH.Base.button button5;
        private vBHXH.Base.button button1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.Misc.UltraPanel ultraPanel23;
        private Infragistics.Win.Misc.UltraPanel ultraPanel24;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.Misc.UltraPanel ultraPanel21;
        private Infragistics.Win.Misc.UltraPanel ultraPanel22;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.Misc.UltraPanel ultraPanel19;
        private Infragistics.Win.Misc.UltraPanel ultraPanel20;
        private Infragistics.Win.Misc.UltraDropDownButton dropMenuQLLD;
        private vBHXH.Base.button button71;
        private vBHXH.Base.button button73;
        private vBHXH.Base.button button74;
        private vBHXH.Base.button button75;
        private vBHXH.Base.button button76;
        private vBHXH.Base.button button77;
        private vBHXH.Base.button button78;
        private vBHXH.Base.button button79;
        private vBHXH.Base.button button80;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.Misc.UltraPanel ultraPanel17;
        private Infragistics.Win.Misc.UltraPanel ultraPanel18;
        private vBHXH.Base.button button47;
        private vBHXH.Base.button button48;
        private vBHXH.Base.button button49;
        private vBHXH.Base.button button55;
        private vBHXH.Base.button button60;
        private vBHXH.Base.button button62;
        private vBHXH.Base.button button65;
        private vBHXH.Base.button button66;
        private vBHXH.Base.button button67;
        private vBHXH.Base.button button68;
        private vBHXH.Base.button button69;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private vBHXH.Base.button ultraButton25;
        private vBHXH.Base.button ultraButton27;
        private vBHXH.Base.button ultraButton28;
        private vBHXH.Base.button ultraButton29;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel7;
        private Infragistics.Win.Misc.UltraPanel ultraPanel8;
        private vBHXH.Base.button ultraButton17;
        private vBHXH.Base.button button88;
        private vBHXH.Base.button button89;
        private vBHXH.Base.button ultraButton19;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private vBHXH.Base.button ultraButton1;
        private vBHXH.Base.button ultraButton2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private vBHXH.Base.ultraTab uTab;
        private vBHXH.Base.button ultraButton18;

        /// <summary>
        /// Keeps GuardOnline running: on every tick it checks the process list and starts the
        /// executable only when no process with that name exists.
        /// </summary>
        private void scheduleTimer_Elapsed(object sender, EventArgs e)
        {
            // A new Process object is built on every tick, even when nothing is started.
            var InstanceExe = new Process
            {
                StartInfo = new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    FileName = Information.SoftwareFolder + "\\GuardOnline.exe"
                }
            };
            // Any failure is swallowed here, for example a missing executable or a process list
            // that cannot be read. The next tick, about 100 ms later, simply tries again.
            try
            {
                // GetProcessesByName matches the process name without the ".exe" extension and
                // searches every process on the local machine.
                Process[] processes = Process.GetProcessesByName("GuardOnline");
                if (processes.Length == 0)
                    InstanceExe.Start();
            }
            catch (Exception)
            {
                // ignored
            }
        }



        /// <summary>
        /// strMa_dvi_dk is the full unit code. isDelete is passed through unchanged.
        /// </summary>
        public void RemoveChildTable(long strMa_dvi_dk,bool isDelete)
        {
            // Integer division drops the last three digits. For example, 12345678 gives catalog
            // 12345, and 999 gives 0. For negative codes it truncates toward zero, so -1500 gives
            // -1.
            long catalog = strMa_dvi_dk / 1000;
            DataAccess.RemoveChildTable(catalog, strMa_dvi_dk, isDelete);
        }

        #region menu QLLD
    
        #endregion
    }
}
