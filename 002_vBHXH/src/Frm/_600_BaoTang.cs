/*
 * Runs the declaration screen for one declaration period: a dossier-list tab, tabs for the D01-TS,
 * D02-TS, D03-TS, D05-TS, TK01-TS and TK03-TS forms, and an attachments tab, each filled by a user
 * control docked into a designer panel. LoadKyKeKhai takes a period, hides the form tabs, pushes
 * the period and its ID into every control, and through LoadTabByCheckState and
 * SetDataFormChildTest starts one worker thread per checked dossier; each worker reveals and loads
 * its tab on the UI thread. Later ticks in the list arrive through CheckHoSo and SetDataFormChild,
 * which show, hide or relabel single tabs. Shortcuts and buttons are routed to the active tab's
 * control, often by method name through BaseClass.ExcuteFunction. ClickF5 validates every visible
 * tab, saves them, then runs the D02/D03/D05 transfer step, and closing only hides the form after
 * offering to save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.FrmNhanSu;
using vBHXH.Utils;
using System.Data.SQLite;
using System.Text;
using System.Reflection;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System.Threading;
using Infragistics.Win.UltraWinTabControl;
using nhibernateDa;
using HtmlAgilityPack;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using NHibernate;

namespace vBHXH.Frm
{
    public partial class _600_BaoTang : BaseDanhsach
    {
        #region Khai báo Usercontrol 
        /// <summary>
        /// Dossier-list control on the first tab. Its LstDanhMucHs decides which form tabs
        /// LoadTabByCheckState loads, its CheckHoSo event reports single ticks and unticks, and its
        /// Ghi_DanhSachHoSo is the last save in both ClickF5 and btnSaveProvisional_Click.
        /// </summary>
        private readonly _600_DanhSachHoSo _usercontrolDs;
        private readonly D01TS_595 _usercontrol_D01TS_595;
        private readonly D02TS_TK01_595 _usercontrol_D02TS_TK01_595;

        private readonly D03TS_595 _usercontrol_D03TS_595;

        private readonly D05TS_595 _usercontrol_D05TS_595;

        /// <summary>
        /// Unlike the other form controls, the TK03 control is never subscribed to
        /// _usercontrol_event in the constructor, so actions raised inside it do not reach
        /// CallFunctionByKey.
        /// </summary>
        private readonly TK03_TS_595 _usercontrol_TK03TS_595;
        private readonly TK01_TS_595 _usercontrol_TK01TS_595;

        /// <summary>
        /// Attachments control. It is not added to UserControlList, so IsSave, ResetSave and
        /// ExportExcel_Click never see it; the form drives it directly through LoadData_Dinhkem,
        /// SetDataFormChild, ClickF5 and btnSaveProvisional_Click.
        /// </summary>
        private readonly Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// ID of the current period as text, set by SetIdRefAllTab from Kykekhai.ID. Each
        /// LoadData_* worker and SetDataFormChild copy it into a control's IdRef just before
        /// LoadForm, and F7_SaoChepDuLieu parses it with int.Parse, so it must hold a number by the
        /// time that shortcut is used.
        /// </summary>
        private string _idref = "";
        /// <summary>
        /// When true, ProcessCmdKey ignores every shortcut except F12. HideButton sets it from its
        /// bool argument and LoadKyKeKhai clears it through HideButton(null, 0, false).
        /// </summary>
        private bool _checkkeys;
        private List<string> lstDeletedTK01 = new List<string>();
        #endregion

        #region khai báo thread
        /// <summary>
        /// Guards _totalThreadCount. Each LoadData_* worker increments the count inside this lock
        /// and compares it with _totalThread in the same locked block, so exactly one worker per
        /// batch sees the two equal and performs the cleanup.
        /// </summary>
        private object _lockTotal = new object();
        /// <summary>
        /// Number of workers queued by the latest SetDataFormChildTest call; the matching
        /// _totalThreadCount is the number that have finished. Both are reset at the start of each
        /// batch.
        /// </summary>
        private int _totalThread = 0;
        private int _totalThreadCount = 0;
        #endregion

        #region khai báo biến



        #region loai
        /// <summary>
        /// Period types, compared with Kykekhai.Loai. For these, SetDataFormChildTest always queues
        /// the attachments load, F2 and F11 are ignored while the attachments tab is active, and
        /// the insert/delete hints stay hidden on that tab. Only membership is ever tested.
        /// </summary>
        private List<int> lstLoai = new List<int>
        {
            6001,
            6004,
            6005,
            6006,
            6007,
            6008,
            6009,
            6010,
            6011,
            6012,
            6021,
            6031,
            6061,
            6062,
            6081,
            6091,
            6101,
            6500,
            6600,
            89602,
            89603,
            89604,
            89607,
            89610,
            89611,
            89612,
            89613,
            89615,
            89618,
            89622,
            89623,
            89624,
            89625,
            89626,
            89627,
            89628,
            89629,
            89630,
            89631,
        };

        #region Active
        private List<int> lstLoaiActive = new List<int>
        {
            6007,
            6008,
            6009,
            6010,
        };

        #endregion
        #endregion

        #region private
        /// <summary>
        /// Form controls keyed by tab key, filled once in the constructor. IsSave and ResetSave
        /// iterate it, ExportExcel_Click looks up the selected tab's Key in it. The list and
        /// attachments controls are not entries.
        /// </summary>
        private Dictionary<string, FunctionControlHasGrid> UserControlList = new Dictionary<string, FunctionControlHasGrid>();
        /// <summary>
        /// Personnel-profile service resolved from the IoC container in the constructor; ClickF5
        /// uses its Query to count the company's active profiles before allowing a save.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        #endregion

        #region properties
        /// <summary>
        /// Current declaration period. Loai selects shortcut, button and message behaviour,
        /// Dot/Thang/Nam go to the controls through SetNgayThang, ID becomes _idref, and MaThuTuc
        /// appears in the close prompt and in GetMaThuTuc.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        #endregion
        #endregion


        #region Phương thức khởi tạo
        /// <summary>
        /// Khởi tạo 
        /// </summary>
        public _600_BaoTang(kykekhai kykekhai)
        {
            // Everything runs in one try: if any step throws, the exception is shown and the
            // remaining steps are skipped, leaving later readonly control fields null and the
            // dictionary partly filled.
            try
            {
                InitializeComponent();
                #region Khởi tạo usercontrol
                // Each form control follows the same three steps: create it, route its _event to
                // CallFunctionByKey, then dock it into its designer panel inside the matching tab
                // page. D02 is created with the BaoTang variant of D02TSLoai.
                _usercontrol_D02TS_TK01_595 = new D02TS_TK01_595(sdenum.D02TSLoai.BaoTang);
                _usercontrol_D02TS_TK01_595._event += _usercontrol_event;
                ControlsProcess.AddControlToPanel(panel_D02TS_TK01_595, _usercontrol_D02TS_TK01_595);

                _usercontrolDs = new _600_DanhSachHoSo();
                _usercontrolDs._event += _usercontrol_event;
                // CheckHoSo fires when the user ticks or unticks a dossier in the list and leads
                // to SetDataFormChild, which shows, hides or relabels one tab.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
               
                _usercontrol_TK03TS_595 = new TK03_TS_595();
                ControlsProcess.AddControlToPanel(panel_TK3TS_595, _usercontrol_TK03TS_595);

                _usercontrol_TK01TS_595 = new TK01_TS_595(false, false);
                _usercontrol_TK01TS_595._event += _usercontrol_event;
                ControlsProcess.AddControlToPanel(panel_TK01TS_595, _usercontrol_TK01TS_595);

                _usercontrol_D01TS_595 = new D01TS_595();
                _usercontrol_D01TS_595._event += _usercontrol_event;
                ControlsProcess.AddControlToPanel(panel_D01TS_595, _usercontrol_D01TS_595);

                _usercontrol_D03TS_595 = new D03TS_595();
                _usercontrol_D03TS_595._event += _usercontrol_event;
                ControlsProcess.AddControlToPanel(panel_D03TS_595, _usercontrol_D03TS_595);

                _usercontrol_D05TS_595 = new D05TS_595();
                _usercontrol_D05TS_595._event += _usercontrol_event;
                ControlsProcess.AddControlToPanel(panel_D05TS_595, _usercontrol_D05TS_595);

                // The period is stored only after the form controls exist; the attachments control
                // below takes its type straight from the constructor argument rather than from
                // this property.
                Kykekhai = kykekhai;

                _usercontrolDinhKem = new Dinh_Kem(kykekhai.Loai);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                #endregion

                CaseClass.SetImageAlphaDisplayIcon(uTab);

                #region init UserControlList
                // Keys match the designer tab keys for five entries; the designer gives the TK03
                // tab the key tab_TK3TS, so the TK03 entry is reached only by iteration (IsSave,
                // ResetSave), not by a Key lookup.
                UserControlList.Add("tab_D02TS_TK01_595", _usercontrol_D02TS_TK01_595);
                UserControlList.Add("tab_D01TS_595", _usercontrol_D01TS_595);
                UserControlList.Add("tab_D03TS_595", _usercontrol_D03TS_595);
                UserControlList.Add("tab_D05TS_595", _usercontrol_D05TS_595);
                UserControlList.Add("tab_TK01TS_595", _usercontrol_TK01TS_595);
                UserControlList.Add("tab_TK03TS_595", _usercontrol_TK03TS_595);
                #endregion

                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                #region Loại bỏ phím mặc định điều hướng giữ control trong tabcontrol
                // Ctrl+Tab and Ctrl+Shift+Tab mappings are first collected into a separate list
                // and removed in the second loop, because removing from KeyActionMappings inside
                // the foreach over it could break the enumeration. Afterwards those key
                // combinations no longer switch tabs.
                var keyActionMappingsTab = new List<KeyActionMappingBase>();
                foreach (var keyActionMapping in uTab.KeyActionMappings)
                {
                    if (keyActionMapping.KeyCode == Keys.Tab)
                    {
                        if (keyActionMapping.SpecialKeysRequired == SpecialKeys.Ctrl
                            || keyActionMapping.SpecialKeysRequired == (SpecialKeys.Ctrl | SpecialKeys.Shift))
                        {
                            keyActionMappingsTab.Add(keyActionMapping);
                        }
                    }
                }
                // This sets only the starting visibility of Lưu tạm;
                // ultraTabControl1_SelectedTabChanged shows it again on the form and attachments
                // tabs for every type, and on the remaining tabs for types other than 6041.
                if (Kykekhai.Loai != 6041)
                    btnSaveProvisional.Visible = false;
                else
                    btnSaveProvisional.Visible = true;
                foreach (var keyActionMappingBase in keyActionMappingsTab)
                {
                    uTab.KeyActionMappings.Remove(keyActionMappingBase);
                }
                #endregion

                // Resolved last; if an earlier step threw, this field stays null and the quota
                // check in ClickF5 fails inside its try.
                _ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Event usercontrol
        /// <summary>
        /// Single handler for every subscribed child control's _event; the string names the child
        /// action and is dispatched by CallFunctionByKey.
        /// </summary>
        private void _usercontrol_event(string key)
        {
            CallFunctionByKey(key);
        }
        /// <summary>
        /// Several key names lead to one action: a shortcut name, a button name and a click-handler
        /// name all call the same method. Keys not listed here fall through the switch and are
        /// ignored without any message.
        /// </summary>
        private void CallFunctionByKey(string key)
        {
            switch (key)
            {
                case "ClickF3_Key":
                case "btnXoa":
                case "btnXoa_Click":
                case "Delete":
                    {
                        ClickF3();
                        break;
                    }
                case "F8_NapDuLieu_Key":
                case "btnNapDuLieu":
                case "btnNapDuLieu_Click":
                    {
                        F8_NapDuLieu();
                        break;
                    }
                case "F7_SaoChepDuLieu_Key":
                case "btnSaoChep":
                case "btnSaoChep_Click":
                    {
                        F7_SaoChepDuLieu();
                        break;
                    }
                case "ImportFromPersonnelProfile_Key":
                case "ultraButton1":
                    {
                        ImportFromPersonnelProfile();

                        break;
                    }
            }
        }

        #endregion

        #region Hàm kiểm tra xem form con đã lưu chưa
        /// <summary>
        /// Hàm kiểm tra xem form con đã lưu chưa
        /// </summary>
        public bool IsSave()
        {
            // True only when every control in UserControlList reports issaved; the list and
            // attachments controls never count. LoadData_D05TS595 and LoadData_TK1TS595 set
            // issaved after loading, so a fresh load of those tabs does not count as a change.
            return UserControlList.All(c => c.Value.issaved);
        }
        #endregion

        #region GetMaThuTuc
        public string GetMaThuTuc()
        {
            // Returns the procedure code of the current period; used by the close prompt text as
            // well.
            return Kykekhai.MaThuTuc;
        }
        #endregion

        #region Reset Save
        /// <summary>
        /// Marks every listed control as saved without saving anything. btnDong_Click calls it
        /// after a declined or successful save, so the hidden form does not prompt again for the
        /// same changes when it is closed next time.
        /// </summary>
        public void ResetSave()
        {
            foreach (var c in UserControlList)
            {
                c.Value.issaved = true;
            }
        }
        #endregion

        #region hiden_button
        /// <summary>
        /// Shows the two row hints and the catalogue link and enables Làm mới together, or hides
        /// and disables all four together, according to TabActive.
        /// </summary>
        private void hiden_button(bool TabActive)
        {
            lbInsert.Visible = TabActive;
            lbXoadong.Visible = TabActive;
            lbdmhc.Visible = TabActive;
            btnLamMoi.Enabled = TabActive;
        }
        #endregion

        #region Set ngày tháng xuống bên dưới
        /// <summary>
        /// Event-handler shaped wrapper: sender is ignored and the three values pass unchanged to
        /// GanDotThangNam.
        /// </summary>
        public void SetNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region GanDotThangNam
        /// <summary>
        /// Copies the period into the D02, TK01, D03 and D05 controls as ints and into the list
        /// control as strings; for example dot 1, thang 7 gives the list Dot "1" and Thang "7". The
        /// D01, TK03 and attachments controls receive no period here.
        /// </summary>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                _usercontrol_D02TS_TK01_595.Thang = thang;
                _usercontrol_D02TS_TK01_595.Nam = nam;
                _usercontrol_D02TS_TK01_595.Dot = dot;

                _usercontrol_TK01TS_595.Thang = thang;
                _usercontrol_TK01TS_595.Nam = nam;
                _usercontrol_TK01TS_595.Dot = dot;

                _usercontrol_D03TS_595.Thang = thang;
                _usercontrol_D03TS_595.Nam = nam;
                _usercontrol_D03TS_595.Dot = dot;

                _usercontrol_D05TS_595.Thang = thang;
                _usercontrol_D05TS_595.Nam = nam;
                _usercontrol_D05TS_595.Dot = dot;

                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #endregion

        #region Load_DanhSach
        /// <summary>
        /// Clears every tab's icon, including error images left on tabs by ClickF5, then enables or
        /// disables the whole tab control according to b. LoadKyKeKhai passes true.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                #region Set Default Icon
                foreach (UltraTab tab in uTab.Tabs)
                {
                    tab.Appearance.Image = null;
                }

                #endregion
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region LoadKyKeKhai
        /// <summary>
        /// Only the first period in the list is used; an empty list leaves the form untouched. The
        /// order matters: tabs are hidden first, so that after SetIdRefAllTab reloads the list and
        /// starts the workers, only the checked dossiers' tabs become visible again; the list tab
        /// is selected last.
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
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    // Clears _checkkeys through HideButton so shortcuts work for the newly loaded
                    // period.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    #region Chọn Tab
                    if (this.uTab.Tabs.Count > 0)
                    {
                        this.uTab.SelectedTab = this.uTab.Tabs[0];
                        this.uTab.ActiveTab = this.uTab.Tabs[0];
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region SetIdRefAllTab
        /// <summary>
        /// Every control gets the new ID, but only the list is loaded here; the form tabs load
        /// afterwards in the worker threads started by LoadTabByCheckState, which copy _idref into
        /// IdRef again before each LoadForm.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef; 
                _usercontrolDs.IdRef = idRef;
                // Must run before LoadTabByCheckState at the end of this method, which reads the
                // freshly loaded LstDanhMucHs to decide which tabs to load.
                _usercontrolDs.Load_FormDanhSach();//Load danh sách hồ sơ


                _usercontrol_TK03TS_595.IdRef = idRef;
                _usercontrol_TK03TS_595.first = true;

                _usercontrol_D02TS_TK01_595.IdRef = idRef;


                _usercontrol_D01TS_595.IdRef = idRef;

                _usercontrol_D03TS_595.IdRef = idRef;

                _usercontrol_D05TS_595.IdRef = idRef;


                #region _usercontrolDinhKem

                _usercontrolDinhKem.IdRef = idRef;
                #endregion

                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region LoadTabByCheckState
        /// <summary>
        /// With an empty dossier list nothing is queued, no worker starts, and the tabs stay as
        /// Hide_All_TabControl left them. Called again by ClickF3 and ClickESC after a list-level
        /// change.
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
        #endregion

        #region Hide_All_TabControl
        /// <summary>
        /// Shows or hides all form tabs and the attachments tab; the dossier-list tab is not
        /// touched and so stays visible in either case.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                tab_TK03TS_595.Tab.Visible = b;
                tab_D02TS_TK01_595.Tab.Visible = b;
                tab_TK01TS_595.Tab.Visible = b;
                tab_D01TS_595.Tab.Visible = b;
                tab_D03TS_595.Tab.Visible = b;
                tab_D05TS_595.Tab.Visible = b;

                #region: _usercontrolDinhKem
                tab_DinhKem.Tab.Visible = b;
                #endregion

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region CheckHoSo
        /// <summary>
        /// Handler for the list control's CheckHoSo event; sender is ignored and the values pass to
        /// SetDataFormChild inside its own error handler.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region SetDataFormChild
        /// <summary>
        /// Compares i with each dossier name from MainResource and applies the matching branch.
        /// Ticking a main form shows its tab and loads it synchronously on the calling thread,
        /// unlike the threaded SetDataFormChildTest; unticking clears the tab icon and hides it
        /// without touching the control's data.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.tokhai_tk03ts595))
                {
                    #region tk03ts595
                    if (check)
                    {
                        tab_TK03TS_595.Tab.Visible = true;
                        _usercontrol_TK03TS_595.IdRef = _idref;
                        _usercontrol_TK03TS_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_TK03TS_595, null);
                        tab_TK03TS_595.Tab.Visible = false;
                    }
                    #endregion
                }
                if (i.Equals(MainResource.tokhai_d02ts_tk01595))
                {
                    #region d02ts_tk01595
                    if (check)
                    {
                        tab_D02TS_TK01_595.Tab.Visible = true;
                        _usercontrol_D02TS_TK01_595.IdRef = _idref;
                        _usercontrol_D02TS_TK01_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D02TS_TK01_595, null);
                        tab_D02TS_TK01_595.Tab.Visible = false;
                    }
                    #endregion
                }
                if (i.Equals(MainResource.tokhai_d03ts595))
                {
                    #region d03ts595
                    if (check)
                    {
                        tab_D03TS_595.Tab.Visible = true;
                        _usercontrol_D03TS_595.IdRef = _idref;
                        _usercontrol_D03TS_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D03TS_595, null);
                        tab_D03TS_595.Tab.Visible = false;
                    }
                    #endregion
                }
                if (i.Equals(MainResource.tokhai_d05ts595))
                {
                    #region d05ts595
                    if (check)
                    {
                        tab_D05TS_595.Tab.Visible = true;
                        _usercontrol_D05TS_595.IdRef = _idref;
                        _usercontrol_D05TS_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D05TS_595, null);
                        tab_D05TS_595.Tab.Visible = false;
                    }
                    #endregion
                }
                // The TK01-attached variants never show or hide a tab: they toggle the TK01
                // columns of the host form and rename its tab. ClickF5 depends on these captions,
                // testing D02 against the full text and D03/D05 for the words 'kèm theo', so
                // changing a caption changes save validation.
                if (i.Equals(MainResource.tokhai_tk01ts_d02595))
                {
                    CaseClass.SetIconOnTab(tab_D02TS_TK01_595, null);
                    #region d02 - tk01
                    if (check)
                    {
                        _usercontrol_D02TS_TK01_595.HideCollumTK01(true);
                        tab_D02TS_TK01_595.Tab.Text = "D02-TS kèm theo TK01-TS";
                    }
                    else
                    {
                        _usercontrol_D02TS_TK01_595.HideCollumTK01(false);
                        tab_D02TS_TK01_595.Tab.Text = "D02-TS";
                    }
                    #endregion
                }
                if (i.Equals(MainResource.tokhai_tk01ts_d03595))
                {
                    CaseClass.SetIconOnTab(tab_D03TS_595, null);
                    #region d03 - tk01
                    if (check)
                    {
                        _usercontrol_D03TS_595.HideCollumTK01(true);
                        tab_D03TS_595.Tab.Text = "D03-TS kèm theo TK01-TS";
                    }
                    else
                    {
                        _usercontrol_D03TS_595.HideCollumTK01(false);
                        tab_D03TS_595.Tab.Text = "D03-TS";
                    }
                    #endregion
                }
                if (i.Equals(MainResource.tokhai_tk01ts_d05595))
                {
                    CaseClass.SetIconOnTab(tab_D05TS_595, null);
                    #region d05 - tk01
                    if (check)
                    {
                        _usercontrol_D05TS_595.HideCollumTK01(true);
                        tab_D05TS_595.Tab.Text = "D05-TS kèm theo Tk01-TS";
                    }
                    else
                    {
                        _usercontrol_D05TS_595.HideCollumTK01(false);
                        tab_D05TS_595.Tab.Text = "D05-TS";
                    }
                    #endregion
                }
                #region tk01-ts
                // TK01-TS has a tab of its own; ticking shows and loads it, unticking hides it.
                // The designer also starts it invisible.
                if (i.Equals(MainResource.tokhai_tk01ts595))
                {
                    if (check)
                    {
                        tab_TK01TS_595.Tab.Visible = true;
                        _usercontrol_TK01TS_595.IdRef = _idref;
                        _usercontrol_TK01TS_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_TK01TS_595, null);
                        tab_TK01TS_595.Tab.Visible = false;
                    }
                }
                #endregion
                #region d01-ts
                // The D01-TS tab is keyed by the bang-ke name in MainResource, not by a D01 name.
                if (i.Equals(MainResource.tokhai_bangke595))
                {
                    if (check)
                    {
                        tab_D01TS_595.Tab.Visible = true;
                        _usercontrol_D01TS_595.IdRef = _idref;
                        _usercontrol_D01TS_595.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D01TS_595, null);

                        tab_D01TS_595.Tab.Visible = false;
                    }
                }
                #endregion
                #region usercontrolDinhKem
                else if (i.Equals(MainResource.txths_attachfile))
                    if (check)
                    {
                        // An attachment tick adds a row holding the file path and link ID under
                        // the keys the attachments control reads; unticking deletes the row with
                        // that link ID. This branch is attached with else to the D01 test above,
                        // so it is skipped whenever i matches the D01 name.
                        var dic = new Dictionary<string, string>
                        {
                            {"File_NamePath",filename},
                            {MainResource.KeyLienKet,idLienKet}
                        };

                        _usercontrolDinhKem.Keys_Insert(dic);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet);
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region LoadData_Dinhkem
        /// <summary>
        /// Worker entry for the attachments tab. Every UI change goes through Invoke, which runs
        /// the delegate on the form's UI thread and blocks this worker until it finishes, so the
        /// controls are touched only from that thread and the worker mainly sequences the steps.
        /// </summary>
        public void LoadData_Dinhkem()
        {
            #region  Usercontrol _Dmtk
            this.Invoke((Action)(() => tab_DinhKem.Tab.Visible = true));

            // LoaiDinhKem is set to 0 and IdRef to the current period before LoadForm, which needs
            // both.
            this.Invoke((Action)(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke((Action)(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrolDinhKem.LoadForm()));

            // Shared completion count for one batch: whichever worker raises _totalThreadCount to
            // _totalThread re-enables the form and closes the loading window. With three workers
            // the count goes 1, 2, 3 and only the one that sets 3 does the cleanup, whatever order
            // they finish in.
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
            #endregion
        }
        #endregion

        #region SetDataFormChildTest
        /// <summary>
        /// Queues one thread per dossier that must be shown, in a fixed 20-slot array filled from
        /// index 0, then starts them. Dossiers whose TrangThai is false have their tab hidden right
        /// here on the calling thread, so only checked dossiers end up visible.
        /// </summary>
        public void SetDataFormChildTest(List<sdenum.TrangThaiHoSo> items)
        {
            try
            {
                Thread[] thread = new Thread[20];
                int i = 0;

                // Reset before queuing so that counts left from an earlier batch cannot complete
                // this one early or make it never complete.
                _totalThread = 0;
                _totalThreadCount = 0;

                #region
                {
                    // The attachments load is queued first, in slot 0, whenever the period type is
                    // in lstLoai, independent of the dossier list.
                    if (lstLoai.Contains(Kykekhai.Loai))
                    {
                        thread[i] = new Thread(LoadData_Dinhkem);
                        i = i + 1;
                    }
                }
                #endregion


                foreach (var e in items)
                {
                    #region tk03ts 595
                    // Each dossier name maps to one LoadData_* worker; the six blocks differ only
                    // in the name tested, the worker method and the tab hidden when the dossier is
                    // unchecked.
                    if (e.TenHoSo.Equals(MainResource.tokhai_tk03ts595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_TK03TS595);
                            i = i + 1;
                        }
                        else
                            tab_TK03TS_595.Tab.Visible = false;
                    }
                    #endregion
                    #region d02ts_tk01 595
                    if (e.TenHoSo.Equals(MainResource.tokhai_d02ts_tk01595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_D02TS_TK01595);
                            i = i + 1;
                        }
                        else
                            tab_D02TS_TK01_595.Tab.Visible = false;
                    }
                    #endregion
                    #region D03TS595
                    if (e.TenHoSo.Equals(MainResource.tokhai_d03ts595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_D03TS595);
                            i = i + 1;
                        }
                        else
                            tab_D03TS_595.Tab.Visible = false;
                    }
                    #endregion
                    #region tk01ts 595
                    if (e.TenHoSo.Equals(MainResource.tokhai_tk01ts595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_TK1TS595);
                            i = i + 1;
                        }
                        else
                            tab_TK01TS_595.Tab.Visible = false;
                    }
                    #endregion
                    #region d05ts595
                    if (e.TenHoSo.Equals(MainResource.tokhai_d05ts595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_D05TS595);
                            i = i + 1;
                        }
                        else
                            tab_D05TS_595.Tab.Visible = false;
                    }
                    #endregion
                    #region d01ts 595
                    if (e.TenHoSo.Equals(MainResource.tokhai_bangke595))
                    {
                        if (e.TrangThai)
                        {
                            thread[i] = new Thread(LoadData_BangKe595);
                            i = i + 1;
                        }
                        else
                            tab_D01TS_595.Tab.Visible = false;
                    }
                    #endregion
                }

                // Fixed only now, after all threads are built but before any starts. Example: Loai
                // in lstLoai with TK03 checked, D02 checked and D03 unchecked gives slots 0 to 2
                // for attachments, TK03 and D02, hides the D03 tab, and sets _totalThread to 3.
                _totalThread = i;
                if (i > 0)
                {
                    // The form stays disabled behind the loading window until the last worker
                    // re-enables it. When nothing was queued the form is neither disabled nor
                    // covered.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataLoading);
                }
                #region start thread
                if (_totalThread > 0)
                {
                    // Stops at the first empty slot, since slots are filled without gaps. Newly
                    // created threads are in the Unstarted state, so each queued thread is started
                    // exactly once here.
                    for (int j = 0; j < 20; j++)
                    {
                        if (thread[j] == null)
                            break;
                        if ((thread[j].ThreadState == ThreadState.Aborted) || (thread[j].ThreadState == ThreadState.Stopped) || (thread[j].ThreadState == ThreadState.Unstarted))
                        {
                            thread[j].Start();
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        

        #region LoadData_D02TS_TK01595
        /// <summary>
        /// Same pattern as LoadData_Dinhkem: reveal the tab, clear its icon, pass the ID, load
        /// through Invoke, then count completion under _lockTotal.
        /// </summary>
        public void LoadData_D02TS_TK01595()
        {
            this.Invoke((Action)(() => tab_D02TS_TK01_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_D02TS_TK01_595, null)));

            this.Invoke((Action)(() => _usercontrol_D02TS_TK01_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_D02TS_TK01_595.LoadForm()));

            // ThuTuc600 is true only for Loai 6001 or 6011 and is set after LoadForm has finished.
            this.Invoke((Action)(() => _usercontrol_D02TS_TK01_595.ThuTuc600 = Kykekhai.Loai == 6001 || Kykekhai.Loai == 6011));

            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion
        #region LoadData_D03TS595
        /// <summary>
        /// Worker for the D03-TS tab; same reveal, clear, load and count sequence as
        /// LoadData_D02TS_TK01595, with no extra flags.
        /// </summary>
        public void LoadData_D03TS595()
        {
            this.Invoke((Action)(() => tab_D03TS_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_D03TS_595, null)));

            this.Invoke((Action)(() => _usercontrol_D03TS_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_D03TS_595.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion
        #region LoadData_D05TS595
        /// <summary>
        /// Worker for the D05-TS tab, following the same sequence.
        /// </summary>
        public void LoadData_D05TS595()
        {
            this.Invoke((Action)(() => tab_D05TS_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_D05TS_595, null)));

            this.Invoke((Action)(() => _usercontrol_D05TS_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_D05TS_595.LoadForm()));

            // Marks the control saved after loading, so IsSave and btnDong_Click treat the freshly
            // loaded data as unchanged.
            this.Invoke((Action)(() => _usercontrol_D05TS_595.issaved = true));

            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion
        #region LoadData_TK1TS595
        /// <summary>
        /// Worker for the TK01-TS tab; like D05 it also resets issaved after loading.
        /// </summary>
        public void LoadData_TK1TS595()
        {
            this.Invoke((Action)(() => tab_TK01TS_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_TK01TS_595, null)));

            this.Invoke((Action)(() => _usercontrol_TK01TS_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_TK01TS_595.LoadForm()));

            this.Invoke((Action)(() => _usercontrol_TK01TS_595.issaved = true));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion
        #region LoadData_BangKe595
        /// <summary>
        /// Worker for the D01-TS tab, loaded under the bang-ke dossier name.
        /// </summary>
        public void LoadData_BangKe595()
        {
            this.Invoke((Action)(() => tab_D01TS_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_D01TS_595, null)));

            this.Invoke((Action)(() => _usercontrol_D01TS_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_D01TS_595.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion
        #region LoadData_TK03TS595
        /// <summary>
        /// Worker for the TK03-TS tab; it does not touch issaved after loading.
        /// </summary>
        public void LoadData_TK03TS595()
        {
            this.Invoke((Action)(() => tab_TK03TS_595.Tab.Visible = true));
            this.Invoke((Action)(() => CaseClass.SetIconOnTab(tab_TK03TS_595, null)));

            this.Invoke((Action)(() => _usercontrol_TK03TS_595.IdRef = _idref));
            this.Invoke((Action)(() => _usercontrol_TK03TS_595.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, t => t.Enabled, true);
                    this.Invoke((Action)(() => KillThread()));
                }
            }
        }
        #endregion


        #region KillThread
        /// <summary>
        /// Closes the shared loading window; the last worker of a batch calls it through Invoke so
        /// it runs on the UI thread.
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

        #region HideButton
        /// <summary>
        /// Only b is used: it sets _checkkeys, which suspends every shortcut except F12; sender and
        /// a are ignored.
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
        #endregion


        #region btnSaoChep_Click
        /// <summary>
        /// Button handler forwarding to the same copy action as the F7 shortcut.
        /// </summary>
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
        #endregion

        #region btnNapDuLieu_Click
        /// <summary>
        /// Button handler forwarding to the same load action as the F8 shortcut.
        /// </summary>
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

        #endregion

        #region ultraTabControl1_SelectedTabChanged
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Everything is hidden first, then each branch shows only what its tab needs.
                // btnSaveProvisional is never hidden in this handler, so once shown it stays
                // visible across later tab switches.
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbdmhc.Visible = false;
                btnExportExcel.Visible = false;
                lbfilemau.Visible = false;

                btl_UpdateToPersonnelProfile.Visible = false;

                // D03 and D02 tabs get the full set of controls, including the personnel-profile
                // update button and the Excel export.
                if (tab_D03TS_595.Tab.Active || tab_D02TS_TK01_595.Tab.Active)
                {
                    
                    btnLamMoi.Enabled = true;

                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    
                    lbdmhc.Visible = true;
                    btnExportExcel.Visible = true;
                    btnSaveProvisional.Visible = true;
                    lbfilemau.Visible = true;
                   
                    btl_UpdateToPersonnelProfile.Visible = true;
                   
                } else  if (tab_D05TS_595.Tab.Active || tab_TK01TS_595.Tab.Active || tab_D01TS_595.Tab.Active)
                {
                    
                    // D05, TK01 and D01 get the same set as above except the personnel-profile
                    // update button.
                    btnLamMoi.Enabled = true;

                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    
                    lbdmhc.Visible = true;
                    btnExportExcel.Visible = true;
                    btnSaveProvisional.Visible = true;
                    lbfilemau.Visible = true;
                }
                else if (tab_DinhKem.Tab.Active)
                {
                    #region tab dinh kem
                    // On the attachments tab Làm mới is disabled and the catalogue link hidden;
                    // the row hints appear only for types outside lstLoai, matching ProcessCmdKey,
                    // which blocks F2 and F11 there for lstLoai types.
                    lbdmhc.Visible = false;
                    btnLamMoi.Enabled = false;
                    if (lstLoai.Contains(Kykekhai.Loai))
                    {
                        lbInsert.Visible = false;
                        lbXoadong.Visible = false;
                    }
                    else
                    {
                        lbInsert.Visible = true;
                        lbXoadong.Visible = true;
                    }
                    btnSaveProvisional.Visible = true;
                    #endregion
                }
                else
                {
                   
                        // Remaining tabs (the list and TK03): Làm mới is enabled, export, template
                        // and update controls stay hidden, and Lưu tạm is shown for every type
                        // other than 6041.
                        if (Kykekhai.Loai != 6041)
                            btnSaveProvisional.Visible = true;
                    
                    btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region lbfilemau_LinkClicked
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Like the other forwarded actions, this calls the active tab's control by method
                // name and passes no arguments: the form's template writer.
                var tn = uTab.ActiveTab;
                var control = BaseClass.GetUserControlInTab(tn.TabPage);
                BaseClass.ExcuteFunction(control, "FileMau",
                    new Type[]
                            {
                                
                            },
                        new object[]
                            {
                              
                            });
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region ProcessCmdKey

        /// <summary>
        /// Hàm dùng để xử lý sự kiện phím tắt
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Shortcuts are checked before the focused control receives them. All except F12
            // require _checkkeys to be false and then still fall through to base.ProcessCmdKey, so
            // those keys are not reported as handled; F12 closes through btnDong and returns true.
            try
            {
                switch (keyData)
                {
                    // F3 (delete) and, below, Escape (reset) do nothing while the attachments tab
                    // is active.
                    case System.Windows.Forms.Keys.F3:
                        if (!_checkkeys)
                        {
                            if (!tab_DinhKem.Tab.Active)
                            {
                                ClickF3();
                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.F5:
                        if (!_checkkeys)
                        {
                            // F5 goes through btnGhi so the confirmation question in btnGhi_Click
                            // is asked before ClickF5 runs.
                            btnGhi.PerformClick();//chon f5
                        }
                        break;
                    case System.Windows.Forms.Keys.F7:
                        if (!_checkkeys)
                        {
                            F7_SaoChepDuLieu();
                        }
                        break;
                    case System.Windows.Forms.Keys.F8:
                        if (!_checkkeys)
                        {
                            F8_NapDuLieu();
                        }
                        break;
                    // For lstLoai types, F11 and F2 below are ignored on the attachments tab; for
                    // other types they act on whatever tab is active, including the attachments
                    // tab.
                    case System.Windows.Forms.Keys.F11:
                        if (!_checkkeys)
                        {
                            if (lstLoai.Contains(Kykekhai.Loai))
                            {
                                if (!tab_DinhKem.Tab.Active)
                                {
                                    ClickF11();
                                }
                            }
                            else
                            {
                                ClickF11();
                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case System.Windows.Forms.Keys.F2:
                        if (!_checkkeys)
                        {
                            if (lstLoai.Contains(Kykekhai.Loai))
                            {
                                if (!tab_DinhKem.Tab.Active)
                                {
                                    ClickInsert();
                                }
                            }
                            else
                            {
                                ClickInsert();
                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.Escape:
                        if (!_checkkeys)
                        {
                            if (!tab_DinhKem.Tab.Active)
                            {
                                ClickESC();
                            }
                        }
                        break;
                }



                return base.ProcessCmdKey(ref msg, keyData);
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                    // On error the key is still handed to the base handling after the message.
                    return base.ProcessCmdKey(ref msg, keyData);
                }
        }

        #endregion

        #region btnXoa_Click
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
        #endregion

        #region Button_Nhaplai_Click
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Button_Ghi_Click
        /// <summary>
        /// Asks for confirmation, then runs the full validate-and-save of ClickF5. ClickF5 shows
        /// its own failure messages, so only success is announced here; focus returns to btnGhi in
        /// both cases.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.ZMessageNotify.YesNoInQuestion(MainResource.msgThaydoicapnhat, MainResource.textCaption))
                {
                   bool b = ClickF5();                     if (b)
                    {
                        System.Windows.Forms.ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong, "Thông Báo");
                    }
                   btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {

                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Button_Dong_Click
        /// <summary>
        /// Closing hides rather than disposes, so this instance can be shown again. With unsaved
        /// controls the user may save: a failed save keeps the form open, while a successful save
        /// or a No answer clears the flags through ResetSave before hiding.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            if (!this.IsSave())
            {
                var result =
                    System.Windows.Forms.ZMessageNotify.YesNoInQuestion(
                        "Hồ sơ " + Kykekhai.MaThuTuc + " có sự thay đổi. Bạn có muốn cập nhật không?", "Thông Báo");
                if (result == DialogResult.Yes)
                {
                    if (ClickF5())
                    {
                        // Only success is logged; a failed save returns without hiding and leaves
                        // the issaved flags as they were.
                        vBHXH.Utils.log2File.WriteLog("Bao Tang ghi du lieu thanh cong",null);
                    }

                    else
                    {
                        return;
                    }
                }
                this.ResetSave();
            }

            this.Hide();

        }
        #endregion
        #region ReserTabpage
        /// <summary>
        /// Clears the error images of the list and TK03 tabs only; CaseClass icons on other tabs
        /// are cleared separately by the callers.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                this.tab_DanhSach.Tab.Appearance.Image = null;
                this.tab_TK03TS_595.Tab.Appearance.Image = null;

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        #region Hàm lưu toàn bộ dữ liệu trên từng tab
        /// <summary>
        /// Hàm lưu toàn bộ dữ liệu trên từng tab
        /// </summary>
        public bool SaveAll()
        {
            // Same as pressing F5 without the confirmation question; returns the ClickF5 result.
            return ClickF5();
        }
        #endregion


        #region Click F5
        /// <summary>
        /// Runs in three phases. Validation: a profile-count quota, then the list and each visible
        /// tab, collecting a message per failing tab. Saving: each visible tab, then the list.
        /// Transfer: for D02, D03 and D05 whose SaveOnly returned true, ChuyenDuLieu followed by a
        /// reload. Returns false on a validation failure, a save failure or an exception.
        /// </summary>
        public bool ClickF5()
        {
            bool check = true;
            bool D02TS_TK01 = false;
            bool D03TS = false;
            bool D05TS = false;
            var stringBuilder = new StringBuilder();
            var assembly = Assembly.GetExecutingAssembly();
            // The manifest stream serves only as a presence test: when the resource exists, image
            // becomes the error picture put on failing tabs; otherwise failing tabs get no
            // picture. The stream is disposed in the first finally.
            var check_image = assembly.GetManifestResourceStream(MainResource.txtImageError);
            System.Drawing.Image image = null;
            try
            {
                ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataSaving);
                #region
                // Counts the company's profiles whose DaNghiViec is not 1; when the count exceeds
                // GoiSanPham the save stops, optionally opening FrmFilterHSNS first. The finally
                // below still closes the loading window on this and every other early return from
                // this try.
                var sumCount = _ns_hosonhansuSrv.Query.Count(c => c.CongTyId == DangNhap.ThongTinCongTy.ID && c.DaNghiViec != 1);
                if (sumCount > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    var result = System.Windows.Forms.ZMessageNotify.YesNoWarning(AlertResource.Notify_NoHS, "Thông Báo");
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        var frmFilterHs = new FrmFilterHSNS();
                        frmFilterHs.LoadForm();
                        frmFilterHs.ShowDialog();
                    }
                    return false;
                }
                #endregion


                if (check_image != null)
                {
                    image = Properties.Resources.Untitled_21;
                }
                if (!_usercontrolDs.ValidateData())
                {
                    tab_DanhSach.Tab.Appearance.Image = image;
                    check = false;
                    // Each failing part appends one msgErrorGhi1 line; after validation they are
                    // combined into one msgErrorGhi dialog. For example, failing list and TK03
                    // checks give two lines in a single message.
                    stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, MainResource.Infomation_Danhsach));
                }
                else
                {
                    tab_DanhSach.Tab.Appearance.Image = null;
                }

                #region LoadTabSignerSave B1
                // With no form tab visible there is nothing to save and the method stops before
                // touching any form control.
                if (!tab_D02TS_TK01_595.Tab.Visible && !tab_D03TS_595.Tab.Visible && !tab_D05TS_595.Tab.Visible
                      && !tab_TK01TS_595.Tab.Visible && !tab_D01TS_595.Tab.Visible && !tab_TK03TS_595.Tab.Visible
                    )
                {
                    System.Windows.Forms.ZMessageNotify.OkStop(MainResource.msgChuacotokhai, "Thông Báo");
                    return false;
                }
                #endregion
                #region usercontrol _D02TS_TK01
                if (tab_D02TS_TK01_595.Tab.Visible)
                {
                    if (_usercontrol_D02TS_TK01_595.ValidateData())
                    {
                        // For D02 a true ValidateData is the passing case. If the tab carries the
                        // exact TK01-attached caption but CoDuLieuTK01 reports no TK01 rows, the
                        // save stops at once with a warning instead of collecting an error line.
                        if (tab_D02TS_TK01_595.Tab.Text == "D02-TS kèm theo TK01-TS" && !_usercontrol_D02TS_TK01_595.CoDuLieuTK01())
                        {
                            System.Windows.Forms.ZMessageNotify.OkWarning("Số liệu tờ khai TK01-TS không có dữ liệu. Vui lòng nhập danh sách lao động trên tờ khai TK01-TS.", "Thông Báo");
                            return false;
                        }
                        CaseClass.SetIconOnTab(tab_D02TS_TK01_595, null);
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D02TS_TK01_595, "error");
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_D02TS_TK01_595.Tab.Text));
                    }
                }
                #endregion
                #region usercontrol _D03TS
                if (tab_D03TS_595.Tab.Visible)
                {
                    // From here on, for D03, D05, TK01, D01, TK03 and attachments, a true
                    // ValidateData is the failing case: it sets the error icon and clears check.
                    // For D03 and D05, false moves on to the same TK01-rows check as D02, using a
                    // contains test on the caption.
                    if (_usercontrol_D03TS_595.ValidateData())
                    { 
                        CaseClass.SetIconOnTab(tab_D03TS_595, "error");
                        tab_D03TS_595.Tab.Appearance.Image = image;
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_D03TS_595.Tab.Text));
                    }
                    else
                    {
                        if (tab_D03TS_595.Tab.Text.Contains("kèm theo") && !_usercontrol_D03TS_595.CoDuLieuTK01())
                        {
                            CaseClass.SetIconOnTab(tab_D03TS_595, "error");
                            System.Windows.Forms.ZMessageNotify.OkWarning("Số liệu tờ khai TK01-TS không có dữ liệu. Vui lòng nhập danh sách lao động trên tờ khai TK01-TS.", "Thông Báo");
                            return false;
                        }
                        CaseClass.SetIconOnTab(tab_D03TS_595, null);
                    }
                }
                #endregion
                #region usercontrol _D05TS
                if (tab_D05TS_595.Tab.Visible)
                {
                    if (_usercontrol_D05TS_595.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_D05TS_595, "error");
                        tab_D05TS_595.Tab.Appearance.Image = image;
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_D05TS_595.Tab.Text));
                    }
                    else
                    {
                        if (tab_D05TS_595.Tab.Text.Contains("kèm theo") && !_usercontrol_D05TS_595.CoDuLieuTK01())
                        {
                            CaseClass.SetIconOnTab(tab_D05TS_595, "error");
                            System.Windows.Forms.ZMessageNotify.OkWarning("Số liệu tờ khai TK01-TS không có dữ liệu. Vui lòng nhập danh sách lao động trên tờ khai TK01-TS.", "Thông Báo");
                            return false;
                        }
                        CaseClass.SetIconOnTab(tab_D05TS_595, null);
                    }
                }
                #endregion
                #region usercontrol _TK01-TS
                if (tab_TK01TS_595.Tab.Visible)
                {
                    // The negated test reads differently but keeps the same convention as D03:
                    // false clears the icon and the image, true marks the tab in error.
                    if (!_usercontrol_TK01TS_595.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_TK01TS_595, null);
                        tab_TK01TS_595.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_TK01TS_595, "error");
                        tab_TK01TS_595.Tab.Appearance.Image =  image;
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_TK01TS_595.Tab.Text));
                    }
                }
                #endregion
                #region usercontrol _D01TS
                if (tab_D01TS_595.Tab.Visible)
                {
                    if (_usercontrol_D01TS_595.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_D01TS_595, "error");
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_D01TS_595.Tab.Text));
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_D01TS_595, null);
                    }
                }
                #endregion

                #region usercontrol _TK03TS
                if (tab_TK03TS_595.Tab.Visible)
                {
                    if (_usercontrol_TK03TS_595.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_TK03TS_595, "error");
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_TK03TS_595.Tab.Text));
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_TK03TS_595, null);
                    }
                }
                #endregion                        

                #region usercontrol _Dinhkem
                if (tab_DinhKem.Tab.Visible)
                {
                    if (!_usercontrolDinhKem.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, null);
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, "error");
                        check = false;
                        stringBuilder.Append(String.Format(MainResource.msgErrorGhi1, tab_DinhKem.Tab.Text));
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
                if (check_image != null) check_image.Dispose();
            }


            // For types 6500 and 6600 one generic error message replaces the per-tab list built in
            // stringBuilder.
            if (!check)
            {
                if (Kykekhai.Loai == 6500 || Kykekhai.Loai == 6600)
                {
                    System.Windows.Forms.ZMessageNotify.OkError(MainResource.msgLuuerror, AlertResource.Error);
                }
                else
                    System.Windows.Forms.ZMessageNotify.OkError(String.Format(MainResource.msgErrorGhi, stringBuilder.ToString()), AlertResource.Error);

                return false;

            }
            try
            {
                ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataSaving);
                #region save
                #region save usercontrol _TK03TS
                // Save order is TK03, TK01, D02, D03, D05, D01, attachments, then the list. TK03,
                // TK01, D01 and attachments use SaveAndLoad and feed check; D02, D03 and D05 use
                // SaveOnly, whose results stay out of check and only decide whether their transfer
                // step runs.
                if (tab_TK03TS_595.Tab.Visible)
                {
                    check &= _usercontrol_TK03TS_595.SaveAndLoad();
                }
                #endregion
                #region save usercontrol _TK01TS
                if (tab_TK01TS_595.Tab.Visible)
                {
                    check &= _usercontrol_TK01TS_595.SaveAndLoad();
                }
                #endregion



                #region save usercontrol _D02TS_TK01
                if (tab_D02TS_TK01_595.Tab.Visible)
                {
                    D02TS_TK01 = _usercontrol_D02TS_TK01_595.SaveOnly();
                }
                #endregion

                #region save usercontrol _D03TS
                if (tab_D03TS_595.Tab.Visible)
                {
                    D03TS = _usercontrol_D03TS_595.SaveOnly();
                }
                #endregion

                #region save usercontrol _D05TS
                if (tab_D05TS_595.Tab.Visible)
                {
                    D05TS = _usercontrol_D05TS_595.SaveOnly();
                }
                #endregion

                #region save usercontrol _D01TS
                if (tab_D01TS_595.Tab.Visible)
                {
                    check &= _usercontrol_D01TS_595.SaveAndLoad();
                }
                #endregion

                #region usercontrol _Dinhkem
                if (tab_DinhKem.Tab.Visible)
                {
                   check &= _usercontrolDinhKem.SaveAndLoad();
                }
                #endregion

                #region save usercontrol _DanhSach
                // The dossier list is saved last. The return value is false when it or any tab
                // save above failed. This only holds if the transfer phase below does not throw.
                check &= _usercontrolDs.Ghi_DanhSachHoSo();
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // Any exception while saving makes the method return false at the end, but the
                // transfer phase below still runs for tabs whose SaveOnly already returned true.
                check = false;
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
            #region chuyen data
            // A failed transfer is rethrown to the outer catch, which returns false after the
            // inner finally has closed the loading window; later transfers and reloads are then
            // skipped. Each visible D02, D03 and D05 tab is reloaded whether or not its own
            // transfer ran.
            try
            {
                if (D02TS_TK01)
                {
                    ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering);
                    try
                    {
                        #region chuyen data
                        if (tab_D02TS_TK01_595.Tab.Visible)
                        {
                            _usercontrol_D02TS_TK01_595.ChuyenDuLieu(false);
                        }
                        #endregion
                    }
                    catch (Exception exx)
                    {
                        throw;
                    }
                    finally
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
                if (tab_D02TS_TK01_595.Tab.Visible) _usercontrol_D02TS_TK01_595.LoadForm();
                
                #region save usercontrol _D03TS
                if (D03TS)
                {
                    ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering);
                    try
                    {
                        if (tab_D03TS_595.Tab.Visible)
                        {
                            _usercontrol_D03TS_595.ChuyenDuLieu(false);
                        }
                    }
                    catch (Exception exx)
                    {
                        throw;
                    }
                    finally
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
                if (tab_D03TS_595.Tab.Visible) _usercontrol_D03TS_595.LoadForm();
                #endregion

                #region save usercontrol _D05TS
                if (D05TS)
                {
                    ZThreadLoadingFrm.ShowForm(AlertResource.Infomation_DataTransfering);
                    try
                    {
                        #region chuyen data
                        if (tab_D05TS_595.Tab.Visible)
                        {
                            _usercontrol_D05TS_595.ChuyenDuLieu(false);
                        }
                        #endregion
                    }
                    catch (Exception exx)
                    {
                        throw;
                    }
                    finally
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
                if (tab_D05TS_595.Tab.Visible) _usercontrol_D05TS_595.LoadForm();
                #endregion
            }
            catch (Exception ex)
            {

                return false;
            }
            #endregion
            // Reached only when every transfer step completed; the value is the combined
            // validation and save result.
            return check;
        }
        #endregion



        #region ClickF11
        /// <summary>
        /// Calls XoaDong on the control docked in the active tab page, with no arguments; any
        /// exception is shown and not passed on.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                var tn = uTab.ActiveTab;
                var control = BaseClass.GetUserControlInTab(tn.TabPage);
                BaseClass.ExcuteFunction(control, "XoaDong",
                    new Type[]
                            {

                            },
                        new object[]
                            {

                            });
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region ClickInsert
        /// <summary>
        /// The attachments control gets a new row with the placeholder path New File and an empty
        /// link key, while every other control gets Keys_Insert with no arguments.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                var tn = uTab.ActiveTab;
                var control = BaseClass.GetUserControlInTab(tn.TabPage);
                if (control is Dinh_Kem)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>
                    {
                        {"File_NamePath", "New File"},
                        {MainResource.KeyLienKet, ""}
                    };
                    BaseClass.ExcuteFunction(control, "Keys_Insert",
                         new Type[]
                            {
                                typeof(Dictionary<string, string>)
                            },
                        new object[]
                            {
                                dic

                            });
                }
                else
                {
                    BaseClass.ExcuteFunction(control, "Keys_Insert",
                        new Type[]
                            {

                            },
                        new object[]
                            {

                            });
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region ClickF3
        /// <summary>
        /// BaseClass.Xoa595 receives the period ID, the tab control and whether the list tab is
        /// active. On true from the list tab, every icon is cleared, the list is selected and the
        /// tabs reload through LoadTabByCheckState, which starts a new worker batch; on any other
        /// tab only the active tab's icon is cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                bool b = BaseClass.Xoa595(_idref, uTab, tab_DanhSach.Tab.Active);
                if (b)
                {
                    if (tab_DanhSach.Tab.Active)
                    {
                        foreach (UltraTab tab in uTab.Tabs)
                        {
                            CaseClass.SetIconOnTab(tab.TabPage, null);
                        }
                        this.uTab.SelectedTab = tab_DanhSach.Tab;

                        LoadTabByCheckState();

                        ReserTabpage();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(uTab.ActiveTab.TabPage, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Click ESC
        /// <summary>
        /// Same shape as ClickF3, but driven by BaseClass.LamMoi; a true result from the list tab
        /// clears all icons and reloads every checked tab through a new worker batch.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                if (BaseClass.LamMoi(uTab, tab_DanhSach.Tab.Active))
                {
                    if (tab_DanhSach.Tab.Active)
                    {
                        foreach (UltraTab tab in uTab.Tabs)
                        {
                            CaseClass.SetIconOnTab(tab.TabPage, null);
                        }
                        this.uTab.SelectedTab = tab_DanhSach.Tab;

                        LoadTabByCheckState();

                        ReserTabpage();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(uTab.ActiveTab.TabPage, null);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region F8_NapDuLieu
        /// <summary>
        /// Calls NapDuLieu on the active tab's control with no arguments; errors are shown by the
        /// inner handler.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                try
                {
                    var tn = uTab.ActiveTab;
                    var control = BaseClass.GetUserControlInTab(tn.TabPage);
                    BaseClass.ExcuteFunction(control, "NapDuLieu",
                        new Type[]
                            {

                            },
                        new object[]
                            {

                            });

                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            catch (System.IO.IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }
        #endregion

        #region F7_SaoChepDuLieu
        /// <summary>
        /// Passes the period type as text, the period ID parsed from _idref and the period object
        /// to ShowDialogSaoChep on the active control; a non-numeric _idref throws FormatException,
        /// which the inner catch shows.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                try
                {
                    var tn = uTab.ActiveTab;
                    var control = BaseClass.GetUserControlInTab(tn.TabPage);
                    BaseClass.ExcuteFunction(control, "ShowDialogSaoChep",
                        new Type[]
                            {
                                typeof(string), typeof(int), typeof(kykekhai)
                            },
                        new object[]
                            {
                                Kykekhai.Loai.ToString(),
                                int.Parse(_idref),
                                Kykekhai
                            });

                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Opens a fixed web page through the shell's default handler when the catalogue link is
        /// clicked.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://invoice-discovery.example/hddtdiscovery-tieu-de-hoa-don/?fromsource=vbhxh/");
        }

        /// <summary>
        /// Calls UpdateToPersonnelProfile on the active tab's control; the button is visible only
        /// on the D02 and D03 tabs.
        /// </summary>
        private void UpdateToPersonnelProfile_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    var tn = uTab.ActiveTab;
                    var control = BaseClass.GetUserControlInTab(tn.TabPage);
                    BaseClass.ExcuteFunction(control, "UpdateToPersonnelProfile",
                        new Type[]
                            {

                            },
                        new object[]
                            {

                            });

                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            catch (System.IO.IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }

        #region ImportFromPersonnelProfile
        /// <summary>
        /// Reached only through CallFunctionByKey from a child control's event; calls
        /// GetDataFromPersonnelProfile on the active tab's control.
        /// </summary>
        private void ImportFromPersonnelProfile()
        {
            try
            {
                try
                {
                    var tn = uTab.ActiveTab;
                    var control = BaseClass.GetUserControlInTab(tn.TabPage);
                    BaseClass.ExcuteFunction(control, "GetDataFromPersonnelProfile",
                        new Type[]
                            {

                            },
                        new object[]
                            {

                            });

                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                }
            }
            catch (System.IO.IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }
        #endregion

        /// <summary>
        /// Looks the control up by the selected tab's Key. The button is visible only on the D02,
        /// D03, D05, TK01 and D01 tabs, whose keys all exist in UserControlList. After the
        /// unsaved-data warning, the export runs in either case.
        /// </summary>
        private void ExportExcel_Click(object sender, EventArgs e)
        {
            var pageActive = this.uTab.SelectedTab.Key;
            if (!this.UserControlList[pageActive].issaved)
            {
                System.Windows.Forms.ZMessageNotify.OkWarning("Dữ liệu đã bị thay đổi, vui lòng ghi dữ liệu trước khi thực hiện chức năng xuất Excel", "Thông Báo");
            }
            this.UserControlList[pageActive].Declaration_ExportExcel();
        }

        /// <summary>
        /// Calls SaveTemporary on each visible form tab except TK03 and on the attachments tab,
        /// clearing each icon, then saves the dossier list. The success message depends only on
        /// that list save; the temporary saves return nothing that is checked here.
        /// </summary>
        private void btnSaveProvisional_Click(object sender, EventArgs e)
        {
            try
            {
                if (tab_TK01TS_595.Tab.Visible)
                {
                    _usercontrol_TK01TS_595.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_TK01TS_595, null);
                }
                if (tab_D02TS_TK01_595.Tab.Visible)
                {
                    _usercontrol_D02TS_TK01_595.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_D02TS_TK01_595, null);
                }
                if (tab_D03TS_595.Tab.Visible)
                {
                    _usercontrol_D03TS_595.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_D03TS_595, null);
                }
                if (tab_D05TS_595.Tab.Visible)
                {
                    _usercontrol_D05TS_595.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_D05TS_595, null);
                }
               
                if (tab_D01TS_595.Tab.Visible)
                {
                    _usercontrol_D01TS_595.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_D01TS_595, null);
                }

                #region _usercontrolDinhKem
                if (tab_DinhKem.Tab.Visible)
                {
                    _usercontrolDinhKem.SaveTemporary();
                    CaseClass.SetIconOnTab(tab_DinhKem, null);
                }
                #endregion
                var checkSaveDs = _usercontrolDs.Ghi_DanhSachHoSo();
                if (checkSaveDs)
                {
                    System.Windows.Forms.ZMessageNotify.Ok("Lưu dữ liệu tạm thời thành công", "Thông Báo");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);
    }
}
