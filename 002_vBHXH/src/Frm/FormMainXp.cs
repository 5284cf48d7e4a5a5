/*
 * The application's main window. The constructor resolves its data services from the container,
 * wires the two backup workers and the key handler, and starts a background user-sync thread and a
 * polling timer. It then fills the status bar from the Message argument and the local version
 * number. The static Client property builds a new web service client on every read, using optional
 * proxy settings from an XML config file to choose the proxy and credential setup. NotiSaveData
 * uses reflection to ask the function hosted in panel1 about unsaved changes, and offers to save
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using NHibernate.Linq;
using nhibernateCor.IService;
using vBHXH.FrmNhanSu;
using vBHXH.ServiceReference;
using vBHXH.Utils;
using Timer = System.Windows.Forms.Timer;
using ToolTip = System.Windows.Forms.ToolTip;
using UltraDropDownButton = Infragistics.Win.Misc.UltraDropDownButton;
using UltraPanel = Infragistics.Win.Misc.UltraPanel;

namespace vBHXH.Frm
{
    public partial class FormMainXp : Base.BaseForm
    {
        /// <summary>
        /// Data services, each resolved once in the constructor through nhibernateHlp.IoC and never
        /// reassigned, because all are readonly.
        /// </summary>
        private readonly ItaikhoanService _taikhoanSrv;
        private readonly Idm_tinhService _tinhSrv;
        private readonly IphuongxaService _phuongxaSrv;
        private readonly IquanhuyenService _quanhuyenSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;
        private readonly IttgdBHXHService _ttgdBhxhSrv;
        private readonly IttgdQLLDService _ttgdQlldSrv;
        private readonly Idanhmuc_cqquanlyBHXHService _danhmuc_cqquanlyBHXHSrv;
        private readonly Idanhmuc_cqquanlyLDService _danhmuc_cqquanlyLDSrv;
        private readonly Idangky_dichvuService _idangkyDichvuService;
        private readonly Idanhmuc_khoidonviService _danhmuc_khoidonviService;
        private readonly Idm_huyenService _dmhuyenSrv;
        private readonly Idm_xaService _dmxaSrv;
        private readonly Idm_cqBHXHService _dm_cqBHXHSrv;
        private readonly Ins_phongbanService _ns_phongbanSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Ilichsugiaodich_dtService _IlichsugiaodichSrv;
        private readonly IkykekhaiService _IkykekhaiSrv;
        private readonly Ihs_D02TS_959_dtService _ID02TS_959_dtSrv;
        /// <summary>
        /// Declared with the same interface as _IlichsugiaodichSrv but resolved by a separate call,
        /// so whether the two share an instance depends on how the container registers that
        /// service.
        /// </summary>
        private readonly Ilichsugiaodich_dtService _lichsugiaodichSer;
        private readonly IdanhsachhosoService _danhsachhosoSer;
        private readonly Ihs_attachfileService _hs_attachfileSer;
        /// <summary>
        /// Loading and connecting dialogs, shown and closed through ShowConnecting and KillLoading
        /// during construction.
        /// </summary>
        private FrmLoading _loading;
        private FrmConnecting _connecting;
        /// <summary>
        /// Lock object for the thread counters below; it is created before InitializeComponent so
        /// it already exists before any designer-wired handler or worker thread could run.
        /// </summary>
        private readonly object _lockTotal;
        /// <summary>
        /// Number of worker threads expected to finish; the constructor sets it to 2 before
        /// starting the sync thread.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Count of finished threads, read and written together with _totalThread under _lockTotal.
        /// </summary>
        private int _totalThreadCount;
        private Thread _loadingThread;
        /// <summary>
        /// Polling timer from System.Timers; its Elapsed handler runs on a thread-pool thread, not
        /// the UI thread, and FormMainXp_FormClosing stops it.
        /// </summary>
        private System.Timers.Timer timer;
        private bool isMouseDown = false;
        /// <summary>
        /// Banner selector passed to the constructor: 0 gives the default agency text, -1 an empty
        /// banner, and any other value a numbered banner.
        /// </summary>
        public int Message = 0;
        public static DateTime datetimeC12;
        private _959_HSG frmQuyetdinhhsg;
        private _600_BaoTang frmQuyetdinh600;
        private _3968_CongVan frmCongVan3968;
        /// <summary>
        /// Open decision windows kept by string key, so a window already open for a key can be
        /// looked up instead of being created again. Both dictionaries are created empty in the
        /// constructor.
        /// </summary>
        private Dictionary<string, _630_OD_TS_DS> frmQuyetdinh630;
        private Dictionary<string, _166_OD_TS_DS> frmQuyetdinh166;
        /// <summary>
        /// Worker for local backup, which supports cancellation; its DoWork and completion handlers
        /// are attached in the constructor.
        /// </summary>
        private BackgroundWorker backupWorker = new BackgroundWorker();
        /// <summary>
        /// Worker for backup to remote storage, which supports cancellation and is wired like
        /// backupWorker.
        /// </summary>
        private BackgroundWorker backupToCloudWorker = new BackgroundWorker();
        private FrmFilterHSNS frmFilterHSNS;
        /// <summary>
        /// Code of the function currently open in panel1; NotiSaveData does nothing while it is
        /// null or empty.
        /// </summary>
        private string codeFunction;
        /// <summary>
        /// Background thread that runs DongBoDuLieuUser and is started once in the constructor.
        /// Because IsBackground is set, it does not keep the process alive after the form closes.
        /// </summary>
        private Thread _threadExportReport;
        public bool Active = false;
        public List<Control> l;
        private IContainer components = null;
        private UltraStatusBar statusBar;
        private Base.ultraTab tabHoTro;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private Base.button ultraButton2;
        private Base.button ultraButton1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraPanel ultraPanel5;
        private UltraPanel ultraPanel6;
        private UltraPanel ultraPanel7;
        private UltraPanel ultraPanel8;
        private UltraPanel ultraPanel17;
        private UltraPanel ultraPanel18;
        private Base.button button47;
        private Base.button button48;
        private Base.button button49;
        private Base.button button55;
        private Base.button button60;
        private Base.button button62;
        private Base.button button65;
        private Base.button button66;
        private Base.button button67;
        private Base.button button68;
        private Base.button button69;
        private UltraPanel ultraPanel19;
        private UltraPanel ultraPanel20;
        private Base.button button71;
        private Base.button button73;
        private Base.button button74;
        private Base.button button75;
        private Base.button button76;
        private Base.button button77;
        private Base.button button78;
        private Base.button button79;
        private Base.button button80;
        private UltraPanel ultraPanel23;
        private UltraPanel ultraPanel24;
        private UltraPanel panel1;
        private Infragistics.Win.Misc.UltraPopupControlContainer popMenu595_9999;
        private Base.ShadowPanel menuThu;
        private Infragistics.Win.Misc.UltraPopupControlContainer popMenuThu896;
        private UltraDropDownButton dropMenuQLLD;
        private Infragistics.Win.Misc.UltraPopupControlContainer popQLLD;
        private Infragistics.Win.Misc.UltraPopupControlContainer popMenuCSBHXH896;
        private UltraTabPageControl ultraTabPageControl14;
        private UltraTabPageControl ultraTabPageControl15;
        private Base.button button35;
        private Base.button button44;
        private Infragistics.Win.Misc.UltraLabel lblThongBaoSuDung;
        private UltraTabPageControl ultraTabPageControl16;
        private FlowLayoutPanel flowLayoutPanel1;
        private Base.button button63;
        private Base.button button82;
        private Base.button button83;
        private Base.button button84;
        private Base.button button85;
        private Base.button button86;
        private Base.button button87;
        private UltraDropDownButton ultraDropDownButton1;
        private System.Windows.Forms.Panel panel_menu595_9999;
        private FlowLayoutPanel layout_TopDown_595;
        private Base.button button97;
        private Base.button button98;
        private Base.button button99;
        private Base.button button100;
        private Base.button button101;
        private Base.button button92;
        private Base.button button93;
        private Base.button button94;
        private Base.button button103;
        private Base.button button1;
        private UltraTabPageControl ultraTabPageControl17;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private Base.button ultraButton19;
        private Base.button ultraButton18;
        private Base.button ultraButton17;
        private Base.button button89;
        private UltraTabPageControl ultraTabPageControl3;
        private FlowLayoutPanel flowLayoutPanel4;
        private Base.button button30;
        private Base.button button29;
        private FlowLayoutPanel flowLayoutPanel5;
        private Base.button button46;
        private Base.button btnChotHoSo;
        private Base.button button88;
        private Base.button button3;
        private Base.button button10;
        private Base.button button51;
        private Base.button button11;
        private FlowLayoutPanel flowLayoutPanel6;
        private Base.button button8;
        private Base.button button9;
        private Base.button button12;
        private Base.button button2;
        private Base.button button13;
        private Base.button button14;
        private Base.button button15;
        private Base.button button16;
        private Base.button button17;
        private Base.button button21;
        private Base.ShadowPanel Menu_CSBHXH;
        private System.Windows.Forms.Panel panel2;
        private FlowLayoutPanel flowLayoutPanel7;
        private Base.button button20;
        private UltraDropDownButton ultraDropDownButton2;
        private Base.button button19;
        private FlowLayoutPanel flowLayoutPanel8;
        private Base.button button18;
        private FlowLayoutPanel flowLayoutPanel9;
        private Base.button btnFilterHSNS;
        private System.Windows.Forms.Panel panelchatbot;
        private WebBrowser webBrowser;
        private Base.button button22;
        private Base.button button24;
        private Base.button button23;
        private Base.button button25;
        private UltraTabPageControl ultraTabPageControl4;
        private FlowLayoutPanel flowLayoutPanel10;
        private Base.button btn1661;
        private Base.button button26;
        private Base.button button27;
        private Base.button button31;
        private Base.button button32;
        private Base.button button33;
        private Base.button button36;
        private Base.button button39;
        private Base.button button34;
        private Base.button button40;
        private Base.button button41;
        private Base.button button42;
        private Base.button button43;
        private Base.button button45;
        private Base.button button50;
        private Base.button button52;
        private LinkLabel lblNotification;
        private Timer timer_Notification;
        private Base.button button53;
        private Base.button button54;
        private Base.button button4;
        private Base.button button6;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private Base.button button56;
        private Base.button button5;
        private Base.button button7;
        private Base.button button57;
        private Base.button button58;
        private Base.button button59;
        private Base.button button61;
        private Base.button button64;
        private Base.button button91;
        private Base.button button90;
        private UltraDropDownButton ultraDropDownButton3;
        private Base.button button28;
        private Base.button button37;
        private Base.button button38;
        private Base.button button70;
        private Base.button button72;
        private Base.button button81;
        private Base.button button95;
        private Base.button button96;
        private UltraDropDownButton ultraDropDownButton4;
        private Base.ShadowPanel menuThu_896;
        private System.Windows.Forms.Panel panel3;
        private FlowLayoutPanel flowLayoutPanel11;
        private Base.button button102;
        private Base.button button104;
        private Base.button button105;
        private Base.button button106;
        private Base.button button107;
        private Base.button button108;
        private Base.button button109;
        private Base.button button110;
        private Base.button button111;
        private Base.button button112;
        private Base.button button113;

        /// <summary>
        /// Builds the main window. Services are resolved, the sync thread is started and the
        /// connecting dialog is shown before the status bar and menus are set up, and KillLoading
        /// closes the dialog at the end. isOut is accepted by reference but never assigned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormMainXp(ref bool isOut, int Message)
        {
            _lockTotal = new object();
            InitializeComponent();
            // heightScreen actually receives the working-area width and widthScreen the height.
            // When the width is under 1280 pixels, the form is sized to fill the whole working
            // area. For example, a 1024x728 working area gives a 1024x728 form.
            int heightScreen = Screen.PrimaryScreen.WorkingArea.Width;
            int widthScreen = Screen.PrimaryScreen.WorkingArea.Height;
            this.Message = Message;
            if (heightScreen<1280)
            {
                this.Size = new Size(heightScreen,widthScreen);
            }
            // Stops the polling timer when the form closes, so Elapsed does not keep firing
            // against a closing form.
            this.FormClosing += new FormClosingEventHandler(this.FormMainXp_FormClosing);
            var caseLogin = CONST.CaseLogin;
            {
                // Both workers are set up here but not started; other handlers have to call
                // RunWorkerAsync.
                backupWorker.WorkerSupportsCancellation = true;
                backupWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
                backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackupWorker_RunWorkerCompleted);

                backupToCloudWorker.WorkerSupportsCancellation = true;
                backupToCloudWorker.DoWork += BackupToCloudWorker_DoWork;
                backupToCloudWorker.RunWorkerCompleted += BackupToCloudWorker_RunWorkerCompleted;
            }

            // The user name stays empty when no one is logged in, and the connecting dialog is
            // then shown with that empty name.
            String userName = "";
            if (DangNhap.UserLogin!=null)
            {
                userName = DangNhap.UserLogin.UserName;
            }
            // Each service is pulled from the container once here, and all later database work in
            // this form goes through these instances.
            _idangkyDichvuService =
                nhibernateHlp.IoC.Resolve<Idangky_dichvuService>();
            _taikhoanSrv = nhibernateHlp.IoC.Resolve<ItaikhoanService>();
            _thongtincongtySrv = nhibernateHlp.IoC.Resolve<IthongtincongtyService>();
            _phuongxaSrv = nhibernateHlp.IoC.Resolve<IphuongxaService>();
            _dmxaSrv = nhibernateHlp.IoC.Resolve<Idm_xaService>();
            _quanhuyenSrv = nhibernateHlp.IoC.Resolve<IquanhuyenService>();
            _tinhSrv = nhibernateHlp.IoC.Resolve<Idm_tinhService>();
            _dmhuyenSrv = nhibernateHlp.IoC.Resolve<Idm_huyenService>();
            _danhmuc_cqquanlyBHXHSrv = nhibernateHlp.IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            _danhmuc_cqquanlyLDSrv = nhibernateHlp.IoC.Resolve<Idanhmuc_cqquanlyLDService>();
            _ttgdBhxhSrv = nhibernateHlp.IoC.Resolve<IttgdBHXHService>();
            _ttgdQlldSrv = nhibernateHlp.IoC.Resolve<IttgdQLLDService>();
            _danhmuc_khoidonviService = nhibernateHlp.IoC.Resolve<Idanhmuc_khoidonviService>();
            _dm_cqBHXHSrv = nhibernateHlp.IoC.Resolve<Idm_cqBHXHService>();
            _ns_phongbanSrv = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
            _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            _IlichsugiaodichSrv = nhibernateHlp.IoC.Resolve<Ilichsugiaodich_dtService>();
            _IkykekhaiSrv = nhibernateHlp.IoC.Resolve<IkykekhaiService>();
            _ID02TS_959_dtSrv = nhibernateHlp.IoC.Resolve<Ihs_D02TS_959_dtService>();
            _lichsugiaodichSer = nhibernateHlp.IoC.Resolve<Ilichsugiaodich_dtService>();
            _danhsachhosoSer = nhibernateHlp.IoC.Resolve<IdanhsachhosoService>();
            _hs_attachfileSer = nhibernateHlp.IoC.Resolve<Ihs_attachfileService>();

            // Keyboard shortcuts are handled by Form1_KeyDown, attached here in code rather than
            // in the designer.
            this.KeyDown += new KeyEventHandler(Form1_KeyDown);
            // Sets the expected thread count before the sync thread starts, so the count is
            // already in place if that thread compares against it.
            _totalThread = 2;
            // Starts the user data sync right away, in parallel with the rest of construction and
            // the connecting dialog.
            _threadExportReport = new Thread(DongBoDuLieuUser);
            _threadExportReport.IsBackground = true;
            _threadExportReport.Start();
            ShowConnecting(userName);
            this.Text = vBHXH.Properties.Resources.Title_Main;
            tabHoTro.Size = new Size(180,tabHoTro.Size.Height);
            statusBar.Panels[0].Text = vBHXH.Properties.Resources.Footer_Name;
            // Chooses the banner text from Message. For example, Message 2 shows the numbered
            // banner ending in 3, because the shown number is Message+1.
            if (Message==0)
            {
                statusBar.Panels[3].Text = "Bảo hiểm xã hội Việt Nam (BHXH VN)";
            }
            else if (Message==-1)
            {
                statusBar.Panels[3].Text = "";
            }
            else
            {
                statusBar.Panels[3].Text = $"Norvovan-Invoice by BHXH VietNam - Số {(Message+1)}";
            }
            // The notice label repeats the banner text, so it must be built after panel 3 is
            // filled; when Message is -1 it shows only the suffix in parentheses.
            lblThongBaoSuDung.Text = statusBar.Panels[3].Text + @" ( Vui Lòng Thay Đổi EMAIL)";

            var version = Information.GetLocalVersionNumber();
            statusBar.Panels[1].Text =
                string.Format("Phiên bản {0}.{1}.{2}.{3} - {4}",
                    version.Major,
                    version.Minor,
                    version.Build,
                    version.Revision,
                    vBHXH.Properties.Resources.Footer_Copyright);
            // No Interval is set, so System.Timers.Timer keeps its default of 100 ms, and Elapsed
            // fires repeatedly as soon as Enabled is true.
            timer = new System.Timers.Timer();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(scheduleTimer_Elapsed);
            timer.Enabled = true;

            this.panel1.Appearance.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
            dropMenuQLLD.PopupItem = popQLLD;

            // Closes the loading or connecting dialog once the window is fully set up.
            KillLoading();
            // The two extra buttons are shown only when company info is loaded and its city id
            // starts with "01"; otherwise they keep their designer visibility.
            if (DangNhap.ThongTinCongTy!= null && DangNhap.ThongTinCongTy.ThanhPhoId.StartsWith("01"))
            {
                button22.Visible = true;
                button24.Visible = true;
            }
            frmQuyetdinh630 = new Dictionary<string, _630_OD_TS_DS>();
            frmQuyetdinh166 = new Dictionary<string, _166_OD_TS_DS>();
            // Permission() runs only for web-type organisations, those with IsWeb equal to 1.
            if (DangNhap.OrgLogin.IsWeb==1)
            {
                Permission();
            }
            // The scrolling notification is active only inside a fixed date window, compared by
            // date without the time. Outside that window the label is hidden and its timer
            // disabled.
            if (new DateTime(2021, 11, 05).Date <= DateTime.Now.Date &&
            DateTime.Now. Date <= new DateTime(2021, 11, 30).Date)
            {
                lblNotification.Visible = true;
                timer_Notification.Enabled = true;
                // A 20 ms tick keeps the notification animation smooth; the same interval is set
                // in both branches.
                timer_Notification.Interval = 20;
            }
            else
            {
                lblNotification.Visible = false;
                timer_Notification.Enabled = false;
                timer_Notification.Interval = 20;
            }
        }
        
        #region Proxy

        /// <summary>
        /// Reads proxy settings from the XML file at CONST.ConfigProxy. Returns null when the file
        /// is missing or empty, or when anything fails while reading or parsing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ConfigProxy ReadConfig()
        {
            try
            {
                string filePath = CONST.ConfigProxy;
                string fileContent = "";
                ConfigProxy cfg;
                if (File.Exists(filePath))
                {
                    // Lines are joined with no separator, which XElement.Parse accepts because
                    // whitespace between XML elements does not matter.
                    string[] lineOfContents = File.ReadAllLines(filePath);
                    foreach (var line in lineOfContents)
                    {
                        fileContent += line;
                    }
                }
                else
                {
                    return null;
                }
                // A file that exists but is empty gives null, the same as a missing file, so the
                // default binding is used.
                if (fileContent.Equals(string.Empty))
                    return null;
                
                cfg = new ConfigProxy();
                // A malformed document makes Parse throw, and the catch below then turns that into
                // a null result.
                XElement xdoc = XElement.Parse(fileContent);
                if (xdoc != null)
                {
                    // All five elements are read with .Value. If any element is missing, Element
                    // returns null, the dereference throws, and the method returns null, so an
                    // incomplete file counts as no config.
                    cfg.proxyHost = xdoc.Element("ProxyHost").Value;
                    cfg.proxyAcc = xdoc.Element("ProxyAccount").Value;
                    cfg.proxyPass = xdoc.Element("ProxyPassword").Value;
                    // Convert.ToBoolean accepts "true" or "false" in any case; any other text
                    // throws a FormatException, which also leads to a null result.
                    cfg.expect100Continue = xdoc.Element("Expect100Continue").Value != null ?Convert.ToBoolean(xdoc.Element("Expect100Continue").Value) : false;
                    cfg.useDefaultWebProxy = xdoc.Element("UseDefaultWebProxy").Value != null ? Convert.ToBoolean(xdoc.Element("UseDefaultWebProxy").Value) : true;
                }
                else
                {
                    cfg = null;
                }
                return cfg;
            }
            catch (Exception exception)
            {
                // Failures are logged to file rather than shown to the user, and callers treat
                // null as no proxy config.
                log2File.LogExceptionToFile(exception);
                return null;
            }
        }
        /// <summary>
        /// Each read builds a brand-new client with a freshly read proxy config, so callers should
        /// keep the instance they get rather than read the property again for every call.
        /// </summary>
        public static ServicesClient Client
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ServicesFactory();
            }
        }

        /// <summary>
        /// Builds a web service client whose binding depends on the proxy config. With no config it
        /// uses a plain binding, and with the default-proxy flag it uses the system proxy. With an
        /// explicit proxy host it sends either no proxy credentials or Basic account and password.
        /// Any failure gives a client that uses only the app config.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ServicesClient ServicesFactory()
        {
            try
            {
                // This first client is created only to read the endpoint address from the app
                // config; the chosen branch then replaces it with one on the custom binding.
                ServicesClient client = new ServicesClient();
                string serviceUrl = client.Endpoint.Address.ToString();
                ConfigProxy _proxyObject = ReadConfig();
                BasicHttpBinding bindingObject = new BasicHttpBinding();
                EndpointAddress endPointAddress = new EndpointAddress(serviceUrl);
                // TransportCredentialOnly sends credentials over HTTP without message-level
                // security, which matches a plain http endpoint address.
                bindingObject.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
                // All size and reader quotas are raised to int.MaxValue so that large responses
                // are not rejected by the default WCF limits.
                bindingObject.MaxReceivedMessageSize = int.MaxValue;
                bindingObject.MaxBufferSize = int.MaxValue;
                bindingObject.MaxBufferPoolSize = int.MaxValue;
                bindingObject.ReaderQuotas.MaxArrayLength = int.MaxValue; 
                bindingObject.ReaderQuotas.MaxDepth = int.MaxValue; 
                bindingObject.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                bindingObject.ReaderQuotas.MaxNameTableCharCount = int.MaxValue; 
                bindingObject.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                // With no config file, execution skips to the final return, which uses the custom
                // binding with its default proxy behaviour.
                if (_proxyObject != null)
                {
                    bindingObject.UseDefaultWebProxy = _proxyObject.useDefaultWebProxy;
                    // With the default web proxy, proxy authentication is turned off, and the
                    // client sends the logged-on user's default network credentials.
                    if (bindingObject.UseDefaultWebProxy)
                    {
                        bindingObject.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                        client = new ServicesClient(bindingObject, endPointAddress);
                        client.ClientCredentials.Windows.ClientCredential = System.Net.CredentialCache.DefaultNetworkCredentials;
                        return client;

                    }
                    else
                    {
                        // An explicit proxy needs a valid absolute URI in ProxyHost. An empty or
                        // malformed value throws here, and the catch then falls back to the
                        // default client.
                        bindingObject.ProxyAddress = new Uri(_proxyObject.proxyHost);
                        // Only when both the account and the password are empty is the proxy used
                        // without authentication; if either one is set, Basic authentication is
                        // used.
                        if (_proxyObject.proxyAcc == string.Empty && _proxyObject.proxyPass == string.Empty)
                        {
                            bindingObject.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;

                            client = new ServicesClient(bindingObject, endPointAddress);
                            client.ClientCredentials.Windows.ClientCredential = System.Net.CredentialCache.DefaultNetworkCredentials;
                        }
                        else
                        {
                            // Basic proxy authentication takes its user name and password from the
                            // config file.
                            bindingObject.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
                            client = new ServicesClient(bindingObject, endPointAddress);
                            client.ClientCredentials.UserName.UserName = _proxyObject.proxyAcc;
                            client.ClientCredentials.UserName.Password = _proxyObject.proxyPass;
                            // The service certificate is accepted if it is either directly trusted
                            // or chains to a trusted root.
                            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;
                        }
                        return client;
                    }
                    
                }
                return new ServicesClient(bindingObject, endPointAddress);
            }
            catch (Exception ex)
            {
                // Logs the exception with a fixed tag string built at run time.
                log2File.WriteLog(ex,
                    "x0" + Convert.ToString(572 + 248, 16) +
                    "\x0072\x0064" + Convert.ToString(2510 - 2287, 2) + "\x0073");
                // Falls back to a client built entirely from the app config, with no proxy
                // settings applied.
                return new ServicesClient();
            }

        }
        #endregion
        
        /// <summary>
        /// The polling timer is stopped on closing; the closing itself is never cancelled here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormMainXp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
            }
        }
        /// <summary>
        /// Returns false only when the user chose to save and the hosted function's SaveChanges
        /// returned false. In every other case it returns true, including when nothing is open,
        /// nothing has changed, or the user declined to save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool NotiSaveData()
        {
            // Expects panel1 to hold at least one control whenever codeFunction is set; the
            // function's screen is looked for inside that first control.
            if (ConvertProcess.IsNotNullOrEmpty(this.codeFunction))
            {
                var position = this.panel1.Controls[0].Controls;
                if (position.Count > 0)
                {
                    var ctl = position[0];
                    // Functions without a public HasChanges method are skipped, so only screens
                    // that implement this convention are asked about unsaved changes.
                    var method = ctl.GetType().GetMethod("HasChanges");
                    if (method != null)
                    {
                        // GetGroupChanges gives the name of the changed group, which is shown in
                        // the prompt so the user knows which data would be saved.
                        var key = BaseClass.ExcuteFunction(ctl, "GetGroupChanges", new Type[0], new object[0]).ToString();
                        var isSave = ConvertProcess.ToBool(BaseClass.ExcuteFunction(ctl, "HasChanges", new Type[0], new object[0]));

                        if (isSave)
                        {
                            var message = "Thông tin trên màn hình có biến biến của NHÓM [" + key + "] có thay đổi. Bạn có muốn lưu lại ?";
                            var result = ZMessageNotify.YesNoInQuestion(message, "Thông báo");
                            // Choosing No skips saving but still reaches RemoveChange below, so
                            // the pending changes are discarded without saving.
                            if (result == DialogResult.Yes)
                            {
                                var isSaved = ConvertProcess.ToBool(BaseClass.ExcuteFunction(ctl, "SaveChanges", new Type[0], new object[0]));
                                if (isSaved)
                                {
                                    log2File.WriteLog("Đã lưu thay đổi của chức năng [" + this.codeFunction + "]", (Exception)null);
                                }
                                else
                                {
                                    // A failed save returns before RemoveChange, so the changes
                                    // stay pending and the caller can keep the current function
                                    // open.
                                    return false;
                                }
                            }

                            // Lưu hoặc không lưu thì đều reset lại các thay đổi
                            BaseClass.ExcuteFunction(ctl, "RemoveChange", new Type[0], new object[0]);
                        }
                    }
                }
            }

            // Reached when there was nothing to save, the user declined, or the save succeeded.
            return true;
        }
    }
}
