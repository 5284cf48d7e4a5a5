/*
 * Runs a tabbed declaration screen: one tab lists record types, and each other tab holds a form
 * control that is loaded, validated and saved through IdRef, LoadForm, ValidateData and
 * SaveAndLoad. A period control's events hide the form tabs, pass the period to the list and push
 * an id into _idref and every child control. The list's checked entries then decide which tabs are
 * shown and loaded, on worker threads that call back through Invoke. Shortcut keys and bottom
 * buttons route to ClickF3, ClickF5, ClickF11, ClickInsert and ClickESC, which act on the active
 * or visible tabs.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using sdenum;
using qualaza;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using vBHXH.Properties;
using nhibernateCor.IService;
using nhibernateHlp;
namespace vBHXH.Frm
{
    /// <summary>
    /// Derives from BaseDanhsach, which supplies uTab, the tab control every method here reads
    /// through Tab.Active and Tab.Visible. The visibility of each form tab is the state ClickF5
    /// later uses to decide which controls to validate and save.
    /// </summary>
    public class _959_ThaiSanOmDau : BaseDanhsach
    {

        /// <summary>
        /// Signatures for the five public events below; CustomHandler2 is the only one that also
        /// carries a message string, and it types UpdateDialog.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);
        /// <summary>
        /// Private aliases for the designer's tab page fields. SetDataFormChild,
        /// SetDataFormChildTest and the SendData_ methods go through these names, while ClickF5,
        /// ClickF11 and ClickInsert use the fields directly, so both paths read and change the same
        /// pages.
        /// </summary>
        private UltraTabPageControl C65HD_959_TabPage
        {
            get { return ultraTabPage_C65HD_959; }
            set { ultraTabPage_C65HD_959 = value; }
        }
        private UltraTabPageControl PGN_601_TabPage
        {
            get { return ultraTabPage_PGN601; }
            set { ultraTabPage_PGN601 = value; }
        }
        private UltraTabPageControl TB3950321_959_TabPage
        {
            get { return ultraTabPage_TB3950321; }
            set { ultraTabPage_TB3950321 = value; }
        }
        private UltraTabPageControl D01TS_959_TabPage
        {
            get { return ultraTabPage_D01TS_959; }
            set { ultraTabPage_D01TS_959 = value; }
        }
        private UltraTabPageControl C70AHD_Phan1_TabPage
        {
            get { return ultraTabPage_C70AHD_959; }
            set { ultraTabPage_C70AHD_959 = value; }
        }
        private UltraTabPageControl C70AHD_Phan2_TabPage
        {
            get { return ultraTabPage_C70AHD_959_2; }
            set { ultraTabPage_C70AHD_959_2 = value; }
        }
        private UltraTabPageControl C70BHD_PA_Muc1_TabPage
        {
            get { return ultraTabPage_C70BHD_PA1; }
            set { ultraTabPage_C70BHD_PA1 = value; }
        }
        private UltraTabPageControl C70BHD_PA_Muc2_TabPage
        {
            get { return ultraTabPage_C70BHD_PA2; }
            set { ultraTabPage_C70BHD_PA2 = value; }
        }
        private UltraTabPageControl C70BHD_PB_Muc1_TabPage
        {
            get { return ultraTabPage_C70BHD_PB1; }
            set { ultraTabPage_C70BHD_PB1 = value; }
        }
        private UltraTabPageControl C70BHD_PB_Muc2_TabPage
        {
            get { return ultraTabPage_C70BHD_PB2; }
            set { ultraTabPage_C70BHD_PB2 = value; }
        }
        private UltraTabPageControl C70BHD_PC_TabPage
        {
            get { return ultraTabPage_C70BHD_PC; }
            set { ultraTabPage_C70BHD_PC = value; }
        }
        private UltraTabPageControl C70BHD_PE_TabPage
        {
            get { return ultraTabPage_C70BHD_PE; }
            set { ultraTabPage_C70BHD_PE = value; }
        }

        /// <summary>
        /// One user control per tab, created with the form and placed into its tab's panel by the
        /// constructor. This form calls them in a fixed order over a declaration's life: IdRef,
        /// then LoadForm, then ValidateData, then SaveAndLoad.
        /// </summary>
        private readonly _959_ThaiSanOmDau_DanhSachHoSo _usercontrolDs = new _959_ThaiSanOmDau_DanhSachHoSo();
        private readonly C65HD_959_VN _usercontrol_C65HD_959 = new C65HD_959_VN();
        private readonly TB3950321_959 _usercontrol_TB3950321_959 = new TB3950321_959();
        private readonly C70A_HD_Phan1 _usercontrol_C70AHD_Phan1 = new C70A_HD_Phan1();
        private readonly C70A_HD_Phan2 _usercontrol_C70AHD_Phan2 = new C70A_HD_Phan2();

        private readonly C70B_HD_PA_Muc1 _usercontrol_C70BHD_PA_Muc1 = new C70B_HD_PA_Muc1();
        private readonly C70B_HD_PA_Muc2 _usercontrol_C70BHD_PA_Muc2 = new C70B_HD_PA_Muc2();

        private readonly C70B_HD_PB_Muc1 _usercontrol_C70BHD_PB_Muc1 = new C70B_HD_PB_Muc1();
        private readonly C70B_HD_PB_Muc2 _usercontrol_C70BHD_PB_Muc2 = new C70B_HD_PB_Muc2();

        private readonly C70B_HD_PC _usercontrol_C70BHD_PC = new C70B_HD_PC();
        private readonly C70B_HD_PE _usercontrol_C70BHD_PE = new C70B_HD_PE();
        /// <summary>
        /// Loai is set from the same resource string that SetDataFormChild and SetDataFormChildTest
        /// compare against when they pick this tab, so the two stay tied to one value.
        /// </summary>
        private readonly D01_TS _usercontrol_D01TS_959 = new D01_TS { Loai = MainResource.txtD01TS959 };
        private readonly PhieuGiaoNhan_601 _usercontrol_PGN_601 = new PhieuGiaoNhan_601();

        /// <summary>
        /// Resolved from the IoC container in the constructor, after the child controls are already
        /// in their panels.
        /// </summary>
        private readonly Ihs_D02TS_959_dtService _hsd02Service;
        /// <summary>
        /// Period control whose LoadAllForm, LoadAllDanhSach, HideAllForm, LoadDotThangNam and
        /// HideButton events are routed, in that order, to SetIdRefAllTab, Load_DanhSach,
        /// Hide_All_TabControl, SetNgayThang and HideButton.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private List<hs_D02TS_959_dt> d02ts959 = new List<hs_D02TS_959_dt>();
        /// <summary>
        /// Current declaration id as text. It stays empty until SetIdRefAllTab runs, and it is
        /// copied into a child control's IdRef just before each LoadForm, so a tab shown later
        /// still loads the same declaration.
        /// </summary>
        private string _idref = "";
        /// <summary>
        /// When true, ProcessCmdKey skips the actions for F2, F3, F5, F11 and Escape; F12 still
        /// closes the screen. It is set only through HideButton.
        /// </summary>
        private bool _checkkeys = false;

        //Danh sách các phần tử bị xóa
        private List<string> lstDeletedTK01 = new List<string>();

        /// <summary>
        /// Guards _totalThreadCount, so exactly one loader thread of a batch sees the count reach
        /// _totalThread and runs the completion step.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of loader threads created by the current SetDataFormChildTest call. It is set
        /// before any thread starts, so no thread can compare its count against a total that is
        /// still growing.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Loader threads finished so far in the current batch; SetDataFormChildTest resets it to
        /// zero. For example, three checked items give _totalThread 3, and the thread that raises
        /// this count to 3 re-enables the form.
        /// </summary>
        private int _totalThreadCount;

        /// <summary>
        /// Raised by ShowWaiting with a null sender.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// Declaration period this screen works on. LoadKyKeKhai replaces it with the first item of
        /// its list, whose Dot, Thang, Nam, ID and TaiKhoanId then drive the reload.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Builds the designer layout and wires the period control and list control events. It then
        /// places each user control in its tab panel and strips Ctrl+Tab and Ctrl+Shift+Tab from
        /// uTab's key mappings. No declaration data is loaded here. Any exception is shown, and the
        /// remaining steps are skipped, leaving a partly wired form.
        /// </summary>
        public _959_ThaiSanOmDau(kykekhai kykekhai)
        {
            d02ts959 = new List<hs_D02TS_959_dt>();
            lstDeletedTK01 = new List<string>();
            KillThreadLoading = null;
            ShowThreadLoading = null;
            ShowDialog = null;
            CloseDialog = null;
            UpdateDialog = null;
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;
            try
            {
                // Must run first: it creates the panels and tab pages that the AddControlToPanel
                // calls below and the tab page properties rely on.
                InitializeComponent();
                /*cap nhat dong ke khai ben trai*/
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                /*nap danh sach tabpage*/
                ControlsProcess.AddControlToPanel(panel_C65HD_959, _usercontrol_C65HD_959, "", "");
                // Each form control goes into the panel that fills its tab page, so showing a tab
                // shows that control. The panel-to-control pairing here must match the
                // tab-to-control pairing used in SetDataFormChild and the SendData_ methods.
                ControlsProcess.AddControlToPanel(panel_TB3950321, _usercontrol_TB3950321_959, "", "");
                ControlsProcess.AddControlToPanel(panel_PGN601, _usercontrol_PGN_601, "", "");
                ControlsProcess.AddControlToPanel(panel_D01TS_959, _usercontrol_D01TS_959, "", "");
                ControlsProcess.AddControlToPanel(panel_C70AHD_959, _usercontrol_C70AHD_Phan1, "", "");
                ControlsProcess.AddControlToPanel(panel_C70AHD_959_2, _usercontrol_C70AHD_Phan2, "", "");
                ControlsProcess.AddControlToPanel(panel_C70BHD_PA1, _usercontrol_C70BHD_PA_Muc1, "", "");
                ControlsProcess.AddControlToPanel(panel_C70BHD_PA2, _usercontrol_C70BHD_PA_Muc2, "", "");

                ControlsProcess.AddControlToPanel(panel_C70BHD_PB1, _usercontrol_C70BHD_PB_Muc1, "", "");
                ControlsProcess.AddControlToPanel(panel_C70BHD_PB2, _usercontrol_C70BHD_PB_Muc2, "", "");

                ControlsProcess.AddControlToPanel(panel_C70BHD_PC, _usercontrol_C70BHD_PC, "", "");
                ControlsProcess.AddControlToPanel(panel_C70BHD_PE, _usercontrol_C70BHD_PE, "", "");
                /*panel danh sach ho so*/
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");
                // Checking or unchecking a record type in the list calls CheckHoSo, which shows or
                // hides the matching tab and loads it on the calling thread.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                // Stored here; the screen loads nothing for this period until SetIdRefAllTab is
                // called, directly or through LoadKyKeKhai.
                Kykekhai = kykekhai;
                _hsd02Service = IoC.Resolve<Ihs_D02TS_959_dtService>();

                /*Sắp xếp Tab Index cho toàn bộ các control trên form (Control nào trong Infragistics thì tab đến phía trong Control đó)*/
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                /*Lọc keymapping của Tab*/
                var lstKeyMappings = new List<KeyActionMappingBase>();
                // Mappings are collected in a first loop and removed in a second, so the mapping
                // collection is not changed while it is being enumerated. Only Tab-key mappings
                // that require Ctrl or Ctrl+Shift are taken, so those combinations no longer
                // trigger uTab's own actions.
                foreach (var k in uTab.KeyActionMappings)
                {
                    if (k.KeyCode == Keys.Tab)
                    {
                        // A Tab mapping that requires only Shift, or no modifier at all, is kept,
                        // so plain Tab and Shift+Tab behave as before.
                        if (k.SpecialKeysRequired == SpecialKeys.Ctrl || k.SpecialKeysRequired == (SpecialKeys.Shift | SpecialKeys.Ctrl))
                        {
                            lstKeyMappings.Add(k);
                        }
                    }
                }
                foreach (var m in lstKeyMappings)
                    uTab.KeyActionMappings.Remove(m);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        /*cap nhat dong ke khai ben trai*/
        public void SetNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                // Handler for the period control's LoadDotThangNam event; the sender is ignored
                // and the three numbers go straight to the list control.
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }
        /*cap nhat dong ke khai ben trai*/
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                // The list control takes these values as strings, so dot 2 and thang 7 arrive as
                // "2" and "7".
                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }
        /* Load lại vùng danh sách hồ sơ theo kỳ kê khai bên trái, khóa tiếp các tab khác*/
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears every tab's image, including the error markers ClickF5 sets, then enables
                // or disables the whole tab control with b. While b is false the user cannot
                // switch tabs until a later call passes true.
                foreach (var tab in uTab.Tabs)
                {
                    tab.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }

        }
        /*cap nhat dong ke khai ben trai*/
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {

            try
            {
                // An empty list leaves the current period and all tabs unchanged; when several
                // periods are passed, only the first is used.
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Order matters here. All form tabs are hidden first, and SetIdRefAllTab then
                    // reloads the list and re-shows only the checked record types, so tabs from
                    // the previous period don't stay visible.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    this.SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    // Passing false clears _checkkeys, which turns the keyboard shortcuts back on.
                    this.HideButton(null, 0, false);
                    // This is the call that reloads data: it pushes the period's ID as text, which
                    // reloads the list and queues loader threads for the checked tabs.
                    this.SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    /*set tab danh sach*/
                    if (uTab.Tabs.Count > 0)
                    {
                        // Tabs[0] is the record list, because ultraTab1 is added first in
                        // InitializeComponent, so the user lands on the list after a period
                        // change.
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }
        /*cap nhat dong ke khai ben trai*/
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                // Stored before anything else, because SetDataFormChild and the loader threads
                // copy _idref into the child controls later.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                // The list control gets the id and is reloaded before LoadTabByCheckState reads
                // LstDanhMucHs from that same control, so this call must stay ahead of it.
                _usercontrolDs.Load_FormDanhSach();
                // Each form control receives the id here; its LoadForm call comes later, from the
                // loader threads or from SetDataFormChild.
                _usercontrol_C65HD_959.IdRef = idRef;
                _usercontrol_TB3950321_959.IdRef = idRef;
                _usercontrol_D01TS_959.IdRef = idRef;
                _usercontrol_C70AHD_Phan1.IdRef = idRef;
                _usercontrol_C70AHD_Phan2.IdRef = idRef;
                _usercontrol_PGN_601.IdRef = idRef;
                _usercontrol_C70BHD_PA_Muc1.IdRef = idRef;
                _usercontrol_C70BHD_PA_Muc2.IdRef = idRef;
                _usercontrol_C70BHD_PB_Muc1.IdRef = idRef;
                _usercontrol_C70BHD_PB_Muc2.IdRef = idRef;
                _usercontrol_C70BHD_PC.IdRef = idRef;
                _usercontrol_C70BHD_PE.IdRef = idRef;
                // Runs last, after _idref is set, because the loader threads it starts copy _idref
                // into each control before calling LoadForm.
                LoadTabByCheckState();
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        public void LoadTabByCheckState()
        {
            try
            {
                // When LstDanhMucHs is empty nothing changes, so tabs that are already visible
                // stay visible. Otherwise every entry is handed to SetDataFormChildTest, which
                // hides unchecked tabs and loads checked ones on worker threads.
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        /*cap nhat dong ke khai ben trai*/
        public void Hide_All_TabControl(object sender, bool b)
        {
            // Sets the same visibility on all twelve form tabs and leaves the list tab alone, so
            // passing false leaves only the record list. ClickF5 validates and saves only visible
            // tabs, so hiding a tab also drops it from the next save.
            try
            {
                ultraTabPage_D01TS_959.Tab.Visible = b;
                ultraTabPage_C65HD_959.Tab.Visible = b;
                ultraTabPage_TB3950321.Tab.Visible = b;
                ultraTabPage_C70AHD_959.Tab.Visible = b;
                ultraTabPage_C70AHD_959_2.Tab.Visible = b;
                ultraTabPage_C70BHD_PA1.Tab.Visible = b;
                ultraTabPage_C70BHD_PA2.Tab.Visible = b;
                ultraTabPage_C70BHD_PB1.Tab.Visible = b;
                ultraTabPage_C70BHD_PB2.Tab.Visible = b;
                ultraTabPage_C70BHD_PC.Tab.Visible = b;
                ultraTabPage_C70BHD_PE.Tab.Visible = b;
                ultraTabPage_PGN601.Tab.Visible = b;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        /// <summary>
        /// Event handler for a single record type. Here i is the record type's resource name;
        /// SetDataFormChild receives filename and idLienKet as well, but decides only on check and
        /// i.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }
        //cap nhat sua doi
        void _usercontrolD02Ts_ChangeData(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            var lstDeletedItems = new List<string>();
            if (lstDeletedItems.Count > 0)
            {
                foreach (var item in lstDeletedItems)
                {

                    var existed = false;
                    foreach (var i in lstDeletedTK01)
                        if (i == item)
                        {
                            existed = true;
                            break;
                        }
                    if (!existed)
                        lstDeletedTK01.Add(item);
                }
            }
        }

        /// <summary>
        /// Synchronous counterpart of SetDataFormChildTest for one record type. i is matched
        /// against each tab's resource string. On a match, check true shows the tab, copies _idref
        /// into its control and calls LoadForm on the calling thread, while check false only hides
        /// the tab. A string that matches no resource changes nothing, and a null i throws and is
        /// reported by the catch.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // TKHAIN01-TS
                if (i.Equals(MainResource.txtc65hd959))
                {
                    // Visibility is set before LoadForm, so the tab appears even if loading
                    // throws; that exception ends the method, and later blocks are skipped.
                    if (check)
                    {
                        C65HD_959_TabPage.Tab.Visible = true;
                        _usercontrol_C65HD_959.IdRef = _idref;
                        _usercontrol_C65HD_959.LoadForm();
                    }
                    else
                        C65HD_959_TabPage.Tab.Visible = false;
                }
                // TKHAIN06-HSB
                if (i.Equals(MainResource.txttb3950321959))
                {
                    if (check)
                    {
                        TB3950321_959_TabPage.Tab.Visible = true;
                        _usercontrol_TB3950321_959.IdRef = _idref;
                        _usercontrol_TB3950321_959.LoadForm();
                    }
                    else
                        TB3950321_959_TabPage.Tab.Visible = false;
                }
                //------phieu giao nhan 601---------
                if (i.Equals(MainResource.txtpgn601))
                {
                    if (check)
                    {
                        PGN_601_TabPage.Tab.Visible = true;
                        _usercontrol_PGN_601.IdRef = _idref;
                        _usercontrol_PGN_601.LoadForm();
                    }
                    else
                        PGN_601_TabPage.Tab.Visible = false;
                }
                // TKHAIN02-TS
                if (i.Equals(MainResource.txtD01TS959))
                {
                    if (check)
                    {
                        D01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D01TS_959.IdRef = _idref;
                        _usercontrol_D01TS_959.LoadForm();
                    }
                    else
                        D01TS_959_TabPage.Tab.Visible = false;
                }
                // TKHAIN03-HD Phan1
                if (i.Equals(MainResource.txtc70ahd959))
                {
                    if (check)
                    {
                        C70AHD_Phan1_TabPage.Tab.Visible = true;
                        _usercontrol_C70AHD_Phan1.IdRef = _idref;
                        _usercontrol_C70AHD_Phan1.LoadForm();
                    }
                    else
                        C70AHD_Phan1_TabPage.Tab.Visible = false;
                }
                // TKHAIN03-HD Phan2
                if (i.Equals(MainResource.txtc70ahd9592))
                {
                    if (check)
                    {
                        C70AHD_Phan2_TabPage.Tab.Visible = true;
                        _usercontrol_C70AHD_Phan2.IdRef = _idref;
                        _usercontrol_C70AHD_Phan2.LoadForm();
                    }

                    else
                        C70AHD_Phan2_TabPage.Tab.Visible = false;
                }
                // TKHAIN04-HD PAMuc1
                if (i.Equals(MainResource.txtc70bhdpa1959))
                {
                    if (check)
                    {
                        C70BHD_PA_Muc1_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PA_Muc1.IdRef = _idref;
                        _usercontrol_C70BHD_PA_Muc1.LoadForm();
                    }
                    else
                        C70BHD_PA_Muc1_TabPage.Tab.Visible = false;
                }
                // TKHAIN04-HD PAMuc2
                if (i.Equals(MainResource.txtc70bhdpa2959))
                {
                    if (check)
                    {
                        C70BHD_PA_Muc2_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PA_Muc2.IdRef = _idref;
                        _usercontrol_C70BHD_PA_Muc2.LoadForm();
                    }
                    else
                        C70BHD_PA_Muc2_TabPage.Tab.Visible = false;
                }
                // TKHAIN05-HD PBMuc1
                if (i.Equals(MainResource.txtc70bhdpb1959))
                {
                    if (check)
                    {
                        C70BHD_PB_Muc1_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PB_Muc1.IdRef = _idref;
                        _usercontrol_C70BHD_PB_Muc1.LoadForm();
                    }

                    else
                        C70BHD_PB_Muc1_TabPage.Tab.Visible = false;
                }
                // TKHAIN05-HD PBMuc2
                if (i.Equals(MainResource.txtc70bhdpb2959))
                {
                    if (check)
                    {
                        C70BHD_PB_Muc2_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PB_Muc2.IdRef = _idref;
                        _usercontrol_C70BHD_PB_Muc2.LoadForm();
                    }
                    else
                        C70BHD_PB_Muc2_TabPage.Tab.Visible = false;
                }
                // TKHAIN06-HD PC
                if (i.Equals(MainResource.txtc70bhdpc959))
                {
                    if (check)
                    {
                        C70BHD_PC_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PC.IdRef = _idref;
                        _usercontrol_C70BHD_PC.LoadForm();
                    }
                    else
                        C70BHD_PC_TabPage.Tab.Visible = false;
                }
                // TKHAIN06-HD PE
                if (i.Equals(MainResource.txtc70bhdpe959))
                {
                    if (check)
                    {
                        C70BHD_PE_TabPage.Tab.Visible = true;
                        _usercontrol_C70BHD_PE.IdRef = _idref;
                        _usercontrol_C70BHD_PE.LoadForm();
                    }
                    else
                        C70BHD_PE_TabPage.Tab.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Reloads every record type in the list at once. For each item matched by TenHoSo,
        /// TrangThai true queues a loader thread and false hides the tab on the calling thread. If
        /// at least one thread is queued, the form is disabled and the loading window shown; the
        /// last thread to finish undoes both. Checked tabs become visible only when their thread
        /// runs.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Threads are kept in a fixed 20-slot array indexed by count. Each checked item
                // takes the next slot, so slots from count upward stay null and are skipped when
                // starting.
                Thread[] lstThread = new Thread[20];
                var count = 0;
                // Both counters are reset before anything is queued, so completions from this
                // batch are counted from zero.
                _totalThread = 0;
                _totalThreadCount = 0;

                foreach (var item in items)
                {
                    // TKHAIN01-TS
                    if (item.TenHoSo.Equals(MainResource.txtc65hd959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C65HD959);
                            count++;

                        }
                        else
                            C65HD_959_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN06-HSB
                    if (item.TenHoSo.Equals(MainResource.txttb3950321959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_TB3950321_959);
                            count++;

                        }
                        else
                            TB3950321_959_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN02-TS
                    if (item.TenHoSo.Equals(MainResource.txtD01TS959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_D01TS959);
                            count++;

                        }
                        else
                            D01TS_959_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN03-HD Phan1
                    if (item.TenHoSo.Equals(MainResource.txtc70ahd959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C70AHD_Phan1);
                            count++;

                        }
                        else
                            C70AHD_Phan1_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN03-HD Phan2
                    if (item.TenHoSo.Equals(MainResource.txtc70ahd9592))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C70AHD_Phan2);
                            count++;
                        }

                        else
                            C70AHD_Phan2_TabPage.Tab.Visible = false;
                    }
                    // phieu giao nhan 601
                    if (item.TenHoSo.Equals(MainResource.txtpgn601))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_PGN601);
                            count++;

                        }
                        else
                            PGN_601_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN04-HD PAMuc1
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpa1959))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[count] = new Thread(SendData_C70BHD_PA1);
                            count++;
                        }
                        else
                            C70BHD_PA_Muc1_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN04-HD PAMuc2
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpa2959))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[count] = new Thread(SendData_C70BHD_PA2);
                            count++;
                        }
                        else
                            C70BHD_PA_Muc2_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN05-HD PBMuc1
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpb1959))
                    {
                        if (item.TrangThai)
                        {
                            lstThread[count] = new Thread(SendData_C70BHD_PB1);
                            count++;
                        }

                        else
                            C70BHD_PB_Muc1_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN05-HD PBMuc2
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpb2959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C70BHD_PB2);
                            count++;
                        }
                        else
                            C70BHD_PB_Muc2_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN06-HD PC
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpc959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C70BHD_PC);
                            count++;

                        }
                        else
                            C70BHD_PC_TabPage.Tab.Visible = false;
                    }
                    // TKHAIN06-HD PE
                    if (item.TenHoSo.Equals(MainResource.txtc70bhdpe959))
                    {
                        if (item.TrangThai)
                        {

                            lstThread[count] = new Thread(SendData_C70BHD_PE);
                            count++;

                        }
                        else
                            C70BHD_PE_TabPage.Tab.Visible = false;
                    }
                }
                // _totalThread is fixed here, before any thread starts, so every thread compares
                // its count against the final total. For example, items with TrangThai true,
                // false, true give count 2, and the second thread to finish sees _totalThreadCount
                // 2 and closes the loading window.
                _totalThread = count;
                if (count > 0)
                {
                    // The form stays disabled until a loader thread re-enables it. If no item is
                    // checked, the form is never disabled, so no completion step is needed.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm("", 0);
                }
                if (_totalThread > 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (lstThread[i] != null)
                        {
                            // Newly created threads are in the Unstarted state, so every queued
                            // slot passes this test and starts exactly once; null slots are
                            // skipped.
                            if (lstThread[i].ThreadState == ThreadState.Aborted || lstThread[i].ThreadState == ThreadState.Stopped || lstThread[i].ThreadState == ThreadState.Unstarted)
                            {
                                lstThread[i].Start();
                            }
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
        /// Raises ShowDialog with a null sender; it does not touch the ZThreadLoadingFrm window
        /// used elsewhere in this form.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }
        //C65 HD
        public void SendData_C65HD959()
        {
            // Runs on a worker thread started by SetDataFormChildTest. Each step goes to the UI
            // thread through Invoke, which blocks until that step finishes, so the tab is shown,
            // given _idref and loaded, in that order. The other SendData_ methods follow the same
            // pattern for their own tab.
            this.Invoke(new Action(() => C65HD_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C65HD_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C65HD_959.LoadForm()));
            // The increment and the comparison happen under one lock, so two threads finishing
            // together cannot both see the total, or both miss it. Exactly one thread of the batch
            // re-enables the form and closes the loading window.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    // SetPropertyThreadSafe is used because this code is still on the worker
                    // thread; KillThread is then run on the UI thread through Invoke, since it
                    // closes a window.
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        //TB03950321
        public void SendData_TB3950321_959()
        {
            // TB3950321 loader; same three Invoke steps and the same shared completion count as
            // SendData_C65HD959.
            this.Invoke(new Action(() => TB3950321_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TB3950321_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_TB3950321_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        //phieu giao nhận 601
        public void SendData_PGN601()
        {
            // Threads start in the order their items appear in the list, but they can finish in
            // any order, which is why completion is counted rather than tied to one particular
            // loader.
            this.Invoke(new Action(() => PGN_601_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_PGN_601.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_PGN_601.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_D01TS959()
        {
            // The D01TS control's Loai was fixed when the field was created; only IdRef changes
            // here before LoadForm.
            this.Invoke(new Action(() => D01TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D01TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D01TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70AHD_Phan1()
        {
            // Because every step goes through Invoke, the UI thread runs the LoadForm calls of a
            // batch one at a time while the worker threads wait on it.
            this.Invoke(new Action(() => C70AHD_Phan1_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70AHD_Phan1.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70AHD_Phan1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70AHD_Phan2()
        {
            // Loader for the second C70AHD part, which is also the only control F8_NapDuLieu
            // writes into.
            this.Invoke(new Action(() => C70AHD_Phan2_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70AHD_Phan2.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70AHD_Phan2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70BHD_PA1()
        {
            // Loader for the C70BHD PA first item; the tab becomes visible only here, not in
            // SetDataFormChildTest.
            this.Invoke(new Action(() => C70BHD_PA_Muc1_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PA_Muc1.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PA_Muc1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70BHD_PA2()
        {
            // Loader for the C70BHD PA second item, with the same completion step as every other
            // loader.
            this.Invoke(new Action(() => C70BHD_PA_Muc2_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PA_Muc2.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PA_Muc2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70BHD_PB1()
        {
            // Loader for the C70BHD PB first item.
            this.Invoke(new Action(() => C70BHD_PB_Muc1_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PB_Muc1.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PB_Muc1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70BHD_PB2()
        {
            // Loader for the C70BHD PB second item.
            this.Invoke(new Action(() => C70BHD_PB_Muc2_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PB_Muc2.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PB_Muc2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_C70BHD_PC()
        {
            // Loader for the C70BHD PC tab.
            this.Invoke(new Action(() => C70BHD_PC_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PC.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PC.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }

        }

        public void SendData_C70BHD_PE()
        {
            // Loader for the C70BHD PE tab. That tab has no F2 or F11 branch, so after loading it
            // is only validated and saved.
            this.Invoke(new Action(() => C70BHD_PE_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PE.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_C70BHD_PE.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Closes the shared loading window opened by SetDataFormChildTest or ClickF5. The last
        /// loader thread runs it through Invoke, and any error is shown rather than passed back to
        /// that thread.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception e) { FormatProcess.ShowException(e, false); }
        }

        /// <summary>
        /// Handler for the period control's HideButton event. Only b is stored, deciding whether
        /// shortcuts are suppressed; the int argument plays no part.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }

        #region Nhóm button sao chép và nạp dữ liệu (F7+F8)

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
        /// The load button is enabled only while the second C70AHD tab is active, as set in
        /// ultraTabControl1_SelectedTabChanged.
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

        #endregion

        #region Xử lý sự kiện cho repository============

        private void ThuBHXH_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Each tab change starts with everything hidden or disabled, then turns on the F2/F11 hint
        /// labels for the grid tabs. btnSaoChep and lbfilemau stay off on every tab after a change.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                // The second C70AHD tab is the only one that enables btnNapDuLieu, which matches
                // F8_NapDuLieu acting only on that tab.
                if (ultraTabPage_C70AHD_959_2.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_C70AHD_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_C70BHD_PA1.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_C70BHD_PA2.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_C70BHD_PB1.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_C70BHD_PB2.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                // This else pairs only with the PC check. On any other tab btnXoa and btnLamMoi
                // are enabled, while on the PC tab they keep whatever state they already had.
                if (ultraTabPage_C70BHD_PC.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                else
                {
                    btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        #endregion

        #region Xử lý sự kiện cho button người dùng

        /// <summary>
        /// Intercepts function keys at form level, so they work whichever child control has focus.
        /// Every handled key except F12 still goes on to base.ProcessCmdKey. With _checkkeys true,
        /// the suppressed keys skip their action but are still passed to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3:
                        if (_checkkeys) break;
                        ClickF3();
                        break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        // F5 goes through btnGhi.PerformClick, so it gets the same Yes/No prompt
                        // as the button instead of calling ClickF5 directly.
                        btnGhi.PerformClick();
                        break;
                    case Keys.F11:
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        // Only F12 returns true directly, and it ignores _checkkeys, so the screen
                        // can always be closed from the keyboard.
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2://insert
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) break;
                        ClickESC();
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
                // Even after an error, the key is still handed to the base class so normal key
                // handling continues.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Xóa bản ghi
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // Same action as F3, but the button path does not check _checkkeys.
                ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Thêm mới
        /// </summary>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh button shares ClickESC with the Escape key, again without the
                // _checkkeys check.
                ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Ghi bản ghi
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving happens only after the user answers Yes. The success message appears only
                // when ClickF5 returns true, and focus returns to btnGhi either way.
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Đóng màn hình
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            // Both the close button and F12 end here.
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// Removes only the list tab's error image; the form tabs keep theirs until ClickF5 or
        /// Load_DanhSach clears them.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;

            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false);
            }
        }


        /// <summary>
        /// Validates, then saves: the list control is checked first, then every visible form tab,
        /// and nothing is written unless all pass. Every visible tab is still examined after a
        /// failure, so all failing tabs get marked in one pass. Returns true after a full save,
        /// false on any validation failure or exception, and closes the loading window it opened on
        /// every exit path.
        /// </summary>
        public bool ClickF5()
        {
            //Goi ham to chuc ghi lai du lieu
            bool check = true;
            try
            {
                ZThreadLoadingFrm.ShowForm("", 0);
                // The error image comes from an embedded resource named by
                // MainResource.txtImageError. If the stream is missing, bitmap stays null and
                // failing tabs are shown without a marker.
                Assembly asm = Assembly.GetExecutingAssembly();
                Stream stream = asm.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap bitmap = null;
                if (stream != null)
                {
                    bitmap = new Bitmap(stream);
                }
                // Kiem tra du lieu DanhSachHoSo
                bool checkDs = _usercontrolDs.ValidateData();
                bool checkdt1 = true;
                // A failed list check ends the method before any form tab is validated, leaving
                // the form tabs' images as they were.
                if (!checkDs)
                {
                    ZThreadLoadingFrm.CloseForm();
                    // ClickF5 is reached from the button on the UI thread, so Invoke runs the
                    // message synchronously, and the list tab is marked only after the user closes
                    // it.
                    Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = bitmap;
                    return false;
                }
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                var mss = MainResource.msgCheckGhi;
                // Kiem tra du lieu C65_HD_959

                if (ultraTabPage_C65HD_959.Tab.Visible)
                {
                    // For these controls a true result from ValidateData marks the tab as failed,
                    // and false clears the marker; every block below reads the result the same
                    // way. The label formatted into mss is the tab's caption, for example TK02-TS
                    // for this tab.
                    checkdt1 = _usercontrol_C65HD_959.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C65HD_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C65HD_959.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK02-TS");
                    }
                }
                // Kiem tra du lieu TB3950_321
                if (ultraTabPage_TB3950321.Tab.Visible)
                {
                    checkdt1 = _usercontrol_TB3950321_959.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_TB3950321.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TB3950321.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK03-HSB");
                    }
                }
                // Kiem tra du lieu PGN_601
                if (ultraTabPage_PGN601.Tab.Visible)
                {
                    checkdt1 = _usercontrol_PGN_601.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_PGN601.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_PGN601.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "PGN_601");
                    }
                }

                // Kiem tra du lieu C70AHD_959
                if (ultraTabPage_C70AHD_959.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70AHD_Phan1.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70AHD_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70AHD_959.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ");
                    }
                }
                // Kiem tra du lieu D01TS
                if (ultraTabPage_D01TS_959.Tab.Visible)
                {
                    checkdt1 = _usercontrol_D01TS_959.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_D01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01TS_959.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK02-TS");
                    }
                }
                // Kiem tra du lieu C70AHD_Phan2
                if (ultraTabPage_C70AHD_959_2.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70AHD_Phan2.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70AHD_959_2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70AHD_959_2.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ (Phan 2)");
                    }
                }
                // Kiem tra du lieu C70BHD_PA1
                if (ultraTabPage_C70BHD_PA1.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PA_Muc1.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PA1.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PA1.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PA-1");
                    }
                }
                // Kiem tra du lieu C70BHD_PA2
                if (ultraTabPage_C70BHD_PA2.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PA_Muc2.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PA2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PA2.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PA-2");
                    }
                }
                // Kiem tra du lieu C70BHD_PB1
                if (ultraTabPage_C70BHD_PB1.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PB_Muc1.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PB1.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PB1.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PB-1");
                    }
                }
                // Kiem tra du lieu C70BHD_PB2
                if (ultraTabPage_C70BHD_PB2.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PB_Muc2.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PB2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PB2.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PB-2");
                    }
                }
                // Kiem tra du lieu C70BHD_PC
                if (ultraTabPage_C70BHD_PC.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PC.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PC.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PC.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PC");
                    }
                }
                // Kiem tra du lieu C70BHD_PE
                if (ultraTabPage_C70BHD_PE.Tab.Visible)
                {
                    checkdt1 = _usercontrol_C70BHD_PE.ValidateData();

                    if (!checkdt1)
                    {
                        ultraTabPage_C70BHD_PE.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_C70BHD_PE.Tab.Appearance.Image = bitmap;
                        check = false;
                        mss = string.Format(MainResource.msgErrorGhi, "TK04-HĐ-PE");
                    }
                }
                // Any failing tab stops the save here, after all visible tabs have been marked,
                // and the general textKetNoiDuLieu message is shown.
                if (!check)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.textKetNoiDuLieu, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (checkDs)
                {
                    // The record list is written first, then each visible tab's control saves and
                    // reloads itself. Reaching this point means no visible tab's ValidateData
                    // returned true, so checkdt1 is false whenever a tab is visible, and every
                    // visible tab is saved.
                    _usercontrolDs.Ghi_DanhSachHoSo();

                    // Ghi du lieu form C65_HD_959
                    if (ultraTabPage_C65HD_959.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C65HD_959.SaveAndLoad();
                        }

                    }
                    // Ghi du lieu form TB39503_21
                    if (ultraTabPage_TB3950321.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_TB3950321_959.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form PGN_601
                    if (ultraTabPage_PGN601.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_PGN_601.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70AHD_959
                    if (ultraTabPage_C70AHD_959.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70AHD_Phan1.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70AHD_959_2
                    if (ultraTabPage_C70AHD_959_2.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70AHD_Phan2.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PA_Muc1
                    if (ultraTabPage_C70BHD_PA1.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PA_Muc1.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PA_Muc2
                    if (ultraTabPage_C70BHD_PA2.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PA_Muc2.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PB_Muc1
                    if (ultraTabPage_C70BHD_PB1.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PB_Muc1.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PB_Muc2
                    if (ultraTabPage_C70BHD_PB2.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PB_Muc2.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PC
                    if (ultraTabPage_C70BHD_PC.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PC.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form C70BHD_PE
                    if (ultraTabPage_C70BHD_PE.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            _usercontrol_C70BHD_PE.SaveAndLoad();
                        }
                    }
                    // Ghi du lieu form _usercontrol_D01TS_959
                    if (ultraTabPage_D01TS_959.Tab.Visible)
                    {
                        if (!checkdt1)
                        {
                            // The D01TS tab is validated fifth but saved last, after all the C70
                            // tabs.
                            _usercontrol_D01TS_959.SaveAndLoad();
                        }
                    }
                    if (!check)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    ZThreadLoadingFrm.CloseForm();
                    return check;
                }
                return check;
            }
            catch (Exception e)
            {
                // An exception during validation or saving returns false; writes that already
                // finished before it are not undone by this method.
                check = false;
                ZThreadLoadingFrm.CloseForm();
                FormatProcess.ShowException(e, false);
            }
            return check;
        }

        /// <summary>
        /// Deletes a row on whichever tab is active through XoaDong. The record list, TB3950321,
        /// PGN_601 and C70BHD_PE tabs have no branch, so F11 does nothing there.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_C65HD_959.Tab.Active)
                {
                    _usercontrol_C65HD_959.XoaDong();
                }
                if (ultraTabPage_C70AHD_959.Tab.Active)
                {
                    _usercontrol_C70AHD_Phan1.XoaDong();
                }
                if (ultraTabPage_C70BHD_PA1.Tab.Active)
                {
                    _usercontrol_C70BHD_PA_Muc1.XoaDong();
                }
                if (ultraTabPage_C70BHD_PA2.Tab.Active)
                {
                    _usercontrol_C70BHD_PA_Muc2.XoaDong();
                }
                if (ultraTabPage_C70BHD_PB1.Tab.Active)
                {
                    _usercontrol_C70BHD_PB_Muc1.XoaDong();
                }
                if (ultraTabPage_C70BHD_PB2.Tab.Active)
                {
                    _usercontrol_C70BHD_PB_Muc2.XoaDong();
                }
                if (ultraTabPage_C70BHD_PC.Tab.Active)
                {
                    _usercontrol_C70BHD_PC.XoaDong();
                }
                if (ultraTabPage_D01TS_959.Tab.Active)
                {
                    _usercontrol_D01TS_959.XoaDong();
                }
                if (ultraTabPage_C70AHD_959_2.Tab.Active)
                {
                    _usercontrol_C70AHD_Phan2.XoaDong();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Adds a row on the active grid tab through Keys_Insert. The second C70AHD part is
        /// included, while the list, TB3950321, PGN_601 and C70BHD_PE tabs have no branch.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_C65HD_959.Tab.Active)
                {
                    _usercontrol_C65HD_959.Keys_Insert();
                }
                if (ultraTabPage_C70AHD_959.Tab.Active)
                {
                    _usercontrol_C70AHD_Phan1.Keys_Insert();
                }
                if (ultraTabPage_C70AHD_959_2.Tab.Active)
                {
                    _usercontrol_C70AHD_Phan2.Keys_Insert();
                }
                if (ultraTabPage_C70BHD_PA1.Tab.Active)
                {
                    _usercontrol_C70BHD_PA_Muc1.Keys_Insert();
                }
                if (ultraTabPage_C70BHD_PA2.Tab.Active)
                {
                    _usercontrol_C70BHD_PA_Muc2.Keys_Insert();
                }
                if (ultraTabPage_C70BHD_PB1.Tab.Active)
                {
                    _usercontrol_C70BHD_PB_Muc1.Keys_Insert();
                }
                if (ultraTabPage_C70BHD_PB2.Tab.Active)
                {
                    _usercontrol_C70BHD_PB_Muc2.Keys_Insert();
                }
                if (ultraTabPage_C70BHD_PC.Tab.Active)
                {
                    _usercontrol_C70BHD_PC.Keys_Insert();
                }
                if (ultraTabPage_D01TS_959.Tab.Active)
                {
                    _usercontrol_D01TS_959.Keys_Insert();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// BaseClass.Xoa receives the tab control and whether the list tab is active. When it
        /// reports success on the list tab, the list is reselected, the checked tabs are reloaded
        /// on worker threads and the list tab's error marker is cleared. On a form tab, its result
        /// is not acted on here.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
                if (valid && ultraTabPage_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Mirrors ClickF3 using BaseClass.LamMoi: checked tabs are reloaded only when LamMoi
        /// returns true and the list tab is active.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
                {
                    if (ultraTabPage_DanhSach.Tab.Active)
                    {
                        uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        /// <summary>
        /// Loads data only into the second C70AHD tab. An IOException is reported with its own
        /// message key, apart from other errors.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {

                if (ultraTabPage_C70AHD_959_2.Tab.Active)
                {
                    _usercontrol_C70AHD_Phan2.NapDuLIeu();
                }
            }
            catch (IOException io)
            {
                FormatProcess.ShowException(io, false, AlertResource.Error_FileBeUsed_Key);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        private void F7_SaoChepDuLieu()
        {
            try
            {


            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }

        private void panel_Dinhkem_Paint(object sender, PaintEventArgs e)
        {

        }


        #endregion

        #region Designer

        /// <summary>
        /// InitializeComponent never assigns this container, so the Dispose override below passes
        /// straight through to base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraButton btnNapDuLieu;
        private UltraButton btnSaoChep;
        private UltraButton btnLamMoi;
        private UltraButton btnXoa;
        private UltraButton btnGhi;
        private UltraButton btnDong;
        private UltraLabel lbXoadong;
        private UltraLabel lbInsert;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Docked left and hidden by default; uTab's designer Location of 185 matches this panel's
        /// width.
        /// </summary>
        private Panel panel_KyKeKhai;
        private LinkLabel lbfilemau;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Tab page for the record list. It is Tabs[0], and Hide_All_TabControl never hides it.
        /// </summary>
        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_DanhSach;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraTabPageControl ultraTabPage_C70AHD_959;
        private UltraTabPageControl ultraTabPage_C65HD_959;
        private Panel panel_C70AHD_959;
        private Panel panel_C65HD_959;
        private UltraTabPageControl ultraTabPage_C70AHD_959_2;
        private Panel panel_C70AHD_959_2;
        private UltraTabPageControl ultraTabPage_D01TS_959;
        private Panel panel_D01TS_959;
        private UltraTabPageControl ultraTabPage_TB3950321;
        private Panel panel_TB3950321;
        private UltraTabPageControl ultraTabPage_PGN601;
        private Panel panel_PGN601;
        private UltraTabPageControl ultraTabPage_C70BHD_PA1;
        private Panel panel_C70BHD_PA1;
        private UltraTabPageControl ultraTabPage_C70BHD_PA2;
        private Panel panel_C70BHD_PA2;
        private UltraTabPageControl ultraTabPage_C70BHD_PB1;
        private Panel panel_C70BHD_PB1;
        private UltraTabPageControl ultraTabPage_C70BHD_PB2;
        private Panel panel_C70BHD_PB2;
        private UltraTabPageControl ultraTabPage_C70BHD_PC;
        private Panel panel_C70BHD_PC;
        private UltraTabPageControl ultraTabPage_C70BHD_PE;
        private Panel panel_C70BHD_PE;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ultraTab1 holds the record list, so it is Tabs[0], and the twelve form
        /// tabs follow in an order that differs from the field order. uTab and the hidden period
        /// panel share panel2, with uTab at child index 0 so it is docked last and fills the space
        /// beside the period panel. panel1 at the bottom holds the buttons and the F2/F11 hints;
        /// btnLamMoi is wired to btnNhapLai_Click.
        /// </summary>
        private void InitializeComponent()
        {
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            UltraTab ultraTab5 = new UltraTab();
            UltraTab ultraTab6 = new UltraTab();
            UltraTab ultraTab7 = new UltraTab();
            UltraTab ultraTab8 = new UltraTab();
            UltraTab ultraTab9 = new UltraTab();
            UltraTab ultraTab10 = new UltraTab();
            UltraTab ultraTab11 = new UltraTab();
            UltraTab ultraTab12 = new UltraTab();
            UltraTab ultraTab13 = new UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new UltraTabPageControl();
            this.panel_DanhSach = new Panel();
            this.ultraTabPage_C70AHD_959 = new UltraTabPageControl();
            this.panel_C70AHD_959 = new Panel();
            this.ultraTabPage_C70AHD_959_2 = new UltraTabPageControl();
            this.panel_C70AHD_959_2 = new Panel();
            this.ultraTabPage_D01TS_959 = new UltraTabPageControl();
            this.panel_D01TS_959 = new Panel();
            this.ultraTabPage_C65HD_959 = new UltraTabPageControl();
            this.panel_C65HD_959 = new Panel();
            this.ultraTabPage_TB3950321 = new UltraTabPageControl();
            this.panel_TB3950321 = new Panel();
            this.ultraTabPage_PGN601 = new UltraTabPageControl();
            this.panel_PGN601 = new Panel();
            this.ultraTabPage_C70BHD_PA1 = new UltraTabPageControl();
            this.panel_C70BHD_PA1 = new Panel();
            this.ultraTabPage_C70BHD_PA2 = new UltraTabPageControl();
            this.panel_C70BHD_PA2 = new Panel();
            this.ultraTabPage_C70BHD_PB1 = new UltraTabPageControl();
            this.panel_C70BHD_PB1 = new Panel();
            this.ultraTabPage_C70BHD_PB2 = new UltraTabPageControl();
            this.panel_C70BHD_PB2 = new Panel();
            this.ultraTabPage_C70BHD_PC = new UltraTabPageControl();
            this.panel_C70BHD_PC = new Panel();
            this.btnNapDuLieu = new UltraButton();
            this.btnSaoChep = new UltraButton();
            this.btnLamMoi = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.lbXoadong = new UltraLabel();
            this.lbInsert = new UltraLabel();
            this.panel1 = new Panel();
            this.lbfilemau = new LinkLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.panel_KyKeKhai = new Panel();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPage_C70BHD_PE = new UltraTabPageControl();
            this.panel_C70BHD_PE = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_C70AHD_959.SuspendLayout();
            this.ultraTabPage_C70AHD_959_2.SuspendLayout();
            this.ultraTabPage_D01TS_959.SuspendLayout();
            this.ultraTabPage_C65HD_959.SuspendLayout();
            this.ultraTabPage_TB3950321.SuspendLayout();
            this.ultraTabPage_PGN601.SuspendLayout();
            this.ultraTabPage_C70BHD_PA1.SuspendLayout();
            this.ultraTabPage_C70BHD_PA2.SuspendLayout();
            this.ultraTabPage_C70BHD_PB1.SuspendLayout();
            this.ultraTabPage_C70BHD_PB2.SuspendLayout();
            this.ultraTabPage_C70BHD_PC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPage_C70BHD_PE.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_C70AHD_959);
            this.uTab.Controls.Add(this.ultraTabPage_C65HD_959);
            this.uTab.Controls.Add(this.ultraTabPage_C70AHD_959_2);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS_959);
            this.uTab.Controls.Add(this.ultraTabPage_TB3950321);
            this.uTab.Controls.Add(this.ultraTabPage_PGN601);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PA1);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PA2);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PB1);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PB2);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PC);
            this.uTab.Controls.Add(this.ultraTabPage_C70BHD_PE);
            this.uTab.Dock = DockStyle.Fill;
            this.uTab.Location = new Point(185, 0);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_C70AHD_959;
            ultraTab2.Text = "TK04-HĐ";
            ultraTab3.TabPage = this.ultraTabPage_C70AHD_959_2;
            ultraTab3.Text = "TK04-HĐ (Phan 2)";
            ultraTab4.TabPage = this.ultraTabPage_D01TS_959;
            ultraTab4.Text = "D01-TS";
            ultraTab5.TabPage = this.ultraTabPage_C65HD_959;
            ultraTab5.Text = "TK02-TS";
            ultraTab6.TabPage = this.ultraTabPage_TB3950321;
            ultraTab6.Text = "TB 3950321";
            ultraTab7.TabPage = this.ultraTabPage_PGN601;
            ultraTab7.Text = "PGN_601";
            ultraTab8.TabPage = this.ultraTabPage_C70BHD_PA1;
            ultraTab8.Text = "C70b-HD (PA1)";
            ultraTab9.TabPage = this.ultraTabPage_C70BHD_PA2;
            ultraTab9.Text = "C70b-HD (PA2)";
            ultraTab10.TabPage = this.ultraTabPage_C70BHD_PB1;
            ultraTab10.Text = "C70b-HD (PB1)";
            ultraTab11.TabPage = this.ultraTabPage_C70BHD_PB2;
            ultraTab11.Text = "C70b-HD (PB2)";
            ultraTab12.TabPage = this.ultraTabPage_C70BHD_PC;
            ultraTab12.Text = "C70b-HD (PC)";
            ultraTab13.TabPage = this.ultraTabPage_C70BHD_PE;
            ultraTab13.Text = "C70b-HD (PE)";
            this.uTab.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13});
            this.uTab.SelectedTabChanged += new SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_DanhSach);
            this.ultraTabPage_DanhSach.Location = new Point(-10000, -10000);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new Size(778, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = DockStyle.Fill;
            this.panel_DanhSach.Location = new Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new Size(778, 318);
            this.panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_C70AHD_959
            // 
            this.ultraTabPage_C70AHD_959.Controls.Add(this.panel_C70AHD_959);
            this.ultraTabPage_C70AHD_959.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70AHD_959.Name = "ultraTabPage_C70AHD_959";
            this.ultraTabPage_C70AHD_959.Size = new Size(778, 318);
            // 
            // panel_C70AHD_959
            // 
            this.panel_C70AHD_959.Dock = DockStyle.Fill;
            this.panel_C70AHD_959.Location = new Point(0, 0);
            this.panel_C70AHD_959.Name = "panel_C70AHD_959";
            this.panel_C70AHD_959.Size = new Size(778, 318);
            this.panel_C70AHD_959.TabIndex = 1;
            // 
            // ultraTabPage_C70AHD_959_2
            // 
            this.ultraTabPage_C70AHD_959_2.Controls.Add(this.panel_C70AHD_959_2);
            this.ultraTabPage_C70AHD_959_2.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70AHD_959_2.Name = "ultraTabPage_C70AHD_959_2";
            this.ultraTabPage_C70AHD_959_2.Size = new Size(778, 318);
            // 
            // panel_C70AHD_959_2
            // 
            this.panel_C70AHD_959_2.Dock = DockStyle.Fill;
            this.panel_C70AHD_959_2.Location = new Point(0, 0);
            this.panel_C70AHD_959_2.Name = "panel_C70AHD_959_2";
            this.panel_C70AHD_959_2.Size = new Size(778, 318);
            this.panel_C70AHD_959_2.TabIndex = 2;
            // 
            // ultraTabPage_D01TS_959
            // 
            this.ultraTabPage_D01TS_959.AccessibleName = "";
            this.ultraTabPage_D01TS_959.Controls.Add(this.panel_D01TS_959);
            this.ultraTabPage_D01TS_959.Location = new Point(-10000, -10000);
            this.ultraTabPage_D01TS_959.Name = "ultraTabPage_D01TS_959";
            this.ultraTabPage_D01TS_959.Size = new Size(778, 318);
            // 
            // panel_D01TS_959
            // 
            this.panel_D01TS_959.Dock = DockStyle.Fill;
            this.panel_D01TS_959.Location = new Point(0, 0);
            this.panel_D01TS_959.Name = "panel_D01TS_959";
            this.panel_D01TS_959.Size = new Size(778, 318);
            this.panel_D01TS_959.TabIndex = 3;
            // 
            // ultraTabPage_C65HD_959
            // 
            this.ultraTabPage_C65HD_959.Controls.Add(this.panel_C65HD_959);
            this.ultraTabPage_C65HD_959.Location = new Point(-10000, -10000);
            this.ultraTabPage_C65HD_959.Name = "ultraTabPage_C65HD_959";
            this.ultraTabPage_C65HD_959.Size = new Size(778, 318);
            // 
            // panel_C65HD_959
            // 
            this.panel_C65HD_959.Dock = DockStyle.Fill;
            this.panel_C65HD_959.Location = new Point(0, 0);
            this.panel_C65HD_959.Name = "panel_C65HD_959";
            this.panel_C65HD_959.Size = new Size(778, 318);
            this.panel_C65HD_959.TabIndex = 1;
            // 
            // ultraTabPage_TB3950321
            // 
            this.ultraTabPage_TB3950321.Controls.Add(this.panel_TB3950321);
            this.ultraTabPage_TB3950321.Location = new Point(-10000, -10000);
            this.ultraTabPage_TB3950321.Name = "ultraTabPage_TB3950321";
            this.ultraTabPage_TB3950321.Size = new Size(778, 318);
            // 
            // panel_TB3950321
            // 
            this.panel_TB3950321.Dock = DockStyle.Fill;
            this.panel_TB3950321.Location = new Point(0, 0);
            this.panel_TB3950321.Name = "panel_TB3950321";
            this.panel_TB3950321.Size = new Size(778, 318);
            this.panel_TB3950321.TabIndex = 2;
            // 
            // ultraTabPage_PGN601
            // 
            this.ultraTabPage_PGN601.Controls.Add(this.panel_PGN601);
            this.ultraTabPage_PGN601.Location = new Point(-10000, -10000);
            this.ultraTabPage_PGN601.Name = "ultraTabPage_PGN601";
            this.ultraTabPage_PGN601.Size = new Size(778, 318);
            // 
            // panel_PGN601
            // 
            this.panel_PGN601.AutoSize = true;
            this.panel_PGN601.Dock = DockStyle.Fill;
            this.panel_PGN601.Location = new Point(0, 0);
            this.panel_PGN601.Name = "panel_PGN601";
            this.panel_PGN601.Size = new Size(778, 318);
            this.panel_PGN601.TabIndex = 3;
            // 
            // ultraTabPage_C70BHD_PA1
            // 
            this.ultraTabPage_C70BHD_PA1.Controls.Add(this.panel_C70BHD_PA1);
            this.ultraTabPage_C70BHD_PA1.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70BHD_PA1.Name = "ultraTabPage_C70BHD_PA1";
            this.ultraTabPage_C70BHD_PA1.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PA1
            // 
            this.panel_C70BHD_PA1.Dock = DockStyle.Fill;
            this.panel_C70BHD_PA1.Location = new Point(0, 0);
            this.panel_C70BHD_PA1.Name = "panel_C70BHD_PA1";
            this.panel_C70BHD_PA1.Size = new Size(778, 318);
            this.panel_C70BHD_PA1.TabIndex = 2;
            // 
            // ultraTabPage_C70BHD_PA2
            // 
            this.ultraTabPage_C70BHD_PA2.Controls.Add(this.panel_C70BHD_PA2);
            this.ultraTabPage_C70BHD_PA2.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70BHD_PA2.Name = "ultraTabPage_C70BHD_PA2";
            this.ultraTabPage_C70BHD_PA2.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PA2
            // 
            this.panel_C70BHD_PA2.Dock = DockStyle.Fill;
            this.panel_C70BHD_PA2.Location = new Point(0, 0);
            this.panel_C70BHD_PA2.Name = "panel_C70BHD_PA2";
            this.panel_C70BHD_PA2.Size = new Size(778, 318);
            this.panel_C70BHD_PA2.TabIndex = 3;
            // 
            // ultraTabPage_C70BHD_PB1
            // 
            this.ultraTabPage_C70BHD_PB1.Controls.Add(this.panel_C70BHD_PB1);
            this.ultraTabPage_C70BHD_PB1.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70BHD_PB1.Name = "ultraTabPage_C70BHD_PB1";
            this.ultraTabPage_C70BHD_PB1.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PB1
            // 
            this.panel_C70BHD_PB1.Dock = DockStyle.Fill;
            this.panel_C70BHD_PB1.Location = new Point(0, 0);
            this.panel_C70BHD_PB1.Name = "panel_C70BHD_PB1";
            this.panel_C70BHD_PB1.Size = new Size(778, 318);
            this.panel_C70BHD_PB1.TabIndex = 4;
            // 
            // ultraTabPage_C70BHD_PB2
            // 
            this.ultraTabPage_C70BHD_PB2.Controls.Add(this.panel_C70BHD_PB2);
            this.ultraTabPage_C70BHD_PB2.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70BHD_PB2.Name = "ultraTabPage_C70BHD_PB2";
            this.ultraTabPage_C70BHD_PB2.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PB2
            // 
            this.panel_C70BHD_PB2.Dock = DockStyle.Fill;
            this.panel_C70BHD_PB2.Location = new Point(0, 0);
            this.panel_C70BHD_PB2.Name = "panel_C70BHD_PB2";
            this.panel_C70BHD_PB2.Size = new Size(778, 318);
            this.panel_C70BHD_PB2.TabIndex = 5;
            // 
            // ultraTabPage_C70BHD_PC
            // 
            this.ultraTabPage_C70BHD_PC.Controls.Add(this.panel_C70BHD_PC);
            this.ultraTabPage_C70BHD_PC.Location = new Point(-10000, -10000);
            this.ultraTabPage_C70BHD_PC.Name = "ultraTabPage_C70BHD_PC";
            this.ultraTabPage_C70BHD_PC.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PC
            // 
            this.panel_C70BHD_PC.Dock = DockStyle.Fill;
            this.panel_C70BHD_PC.Location = new Point(0, 0);
            this.panel_C70BHD_PC.Name = "panel_C70BHD_PC";
            this.panel_C70BHD_PC.Size = new Size(778, 318);
            this.panel_C70BHD_PC.TabIndex = 6;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance1;
            this.btnNapDuLieu.Location = new Point(205, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Click += new EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance2;
            this.btnSaoChep.Location = new Point(347, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance3.Image = Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance3;
            this.btnLamMoi.Location = new Point(487, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance4.Image = Resources.Ban;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new Point(631, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance5.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearance5;
            this.btnGhi.Location = new Point(744, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance6.Image = Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new Point(857, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11: Xóa dòng";
            this.lbXoadong.Click += new EventHandler(this.lbXoadong_Click);
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.btnSaoChep);
            this.panel1.Controls.Add(this.btnNapDuLieu);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(967, 66);
            this.panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new Point(242, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbInsert);
            this.flowLayoutPanel1.Controls.Add(this.lbXoadong);
            this.flowLayoutPanel1.Dock = DockStyle.Left;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(160, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(967, 347);
            this.panel2.TabIndex = 20;
            this.panel2.Controls.SetChildIndex(this.panel_KyKeKhai, 0);
            this.panel2.Controls.SetChildIndex(this.uTab, 0);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = DockStyle.Left;
            this.panel_KyKeKhai.Location = new Point(0, 0);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new Size(185, 347);
            this.panel_KyKeKhai.TabIndex = 19;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(778, 318);
            // 
            // ultraTabPage_C70BHD_PE
            // 
            this.ultraTabPage_C70BHD_PE.Controls.Add(this.panel_C70BHD_PE);
            this.ultraTabPage_C70BHD_PE.Location = new Point(1, 1);
            this.ultraTabPage_C70BHD_PE.Name = "ultraTabPage_C70BHD_PE";
            this.ultraTabPage_C70BHD_PE.Size = new Size(778, 318);
            // 
            // panel_C70BHD_PE
            // 
            this.panel_C70BHD_PE.Dock = DockStyle.Fill;
            this.panel_C70BHD_PE.Location = new Point(0, 0);
            this.panel_C70BHD_PE.Name = "panel_C70BHD_PE";
            this.panel_C70BHD_PE.Size = new Size(778, 318);
            this.panel_C70BHD_PE.TabIndex = 7;
            // 
            // _959_ThaiSanOmDau
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_ThaiSanOmDau";
            this.Size = new Size(967, 413);
            this.Load += new EventHandler(this.ThuBHXH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_C70AHD_959.ResumeLayout(false);
            this.ultraTabPage_C70AHD_959_2.ResumeLayout(false);
            this.ultraTabPage_D01TS_959.ResumeLayout(false);
            this.ultraTabPage_C65HD_959.ResumeLayout(false);
            this.ultraTabPage_TB3950321.ResumeLayout(false);
            this.ultraTabPage_PGN601.ResumeLayout(false);
            this.ultraTabPage_PGN601.PerformLayout();
            this.ultraTabPage_C70BHD_PA1.ResumeLayout(false);
            this.ultraTabPage_C70BHD_PA2.ResumeLayout(false);
            this.ultraTabPage_C70BHD_PB1.ResumeLayout(false);
            this.ultraTabPage_C70BHD_PB2.ResumeLayout(false);
            this.ultraTabPage_C70BHD_PC.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ultraTabPage_C70BHD_PE.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
