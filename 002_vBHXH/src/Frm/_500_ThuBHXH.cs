/*
 * Builds a tabbed screen for one declaration period: a list of declaration files plus one hosted
 * form control per file type, along with an attachments tab. Picking a period pushes the period
 * values and reference id to every control. LoadTabByCheckState then starts one background loader
 * per checked file, plus one for attachments. Each loader runs its UI work through Invoke and
 * counts its completion under a lock, so the last loader to finish re-enables the form. Ticking a
 * file in the list shows or hides its tab, and function keys and buttons act on the active tab.
 * Saving first validates every visible tab and writes nothing if any tab fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using sdenum;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using qualaza;
using nhibernateHlp;

namespace vBHXH.Frm
{
    /// <summary>
    /// 500
    /// </summary>
    public partial class _500_ThuBHXH : BaseDanhsach
    {
        /// <summary>
        /// Handler shape for ShowDialog: only the sender is passed.
        /// </summary>
        public delegate void CustomHandler(object sender);

        /// <summary>
        /// Raised by ShowWaiting, which passes a null sender.
        /// </summary>
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);

        public event CustomHandler1 CloseDialog;

        /// <summary>
        /// Handler shape for UpdateDialog: the sender plus a message string.
        /// </summary>
        public delegate void CustomHandler2(object sender, string msg);

        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);

        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);

        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// List-of-files control. It reports check-box changes through its CheckHoSo event, and its
        /// LstDanhMucHs decides which form tabs LoadTabByCheckState opens.
        /// </summary>
        private readonly _500_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Each form control below is created once in the constructor and hosted in the panel of
        /// the tab with the matching name. The form later passes it IdRef and period values and
        /// calls LoadForm, ValidateData and SaveAndLoad on it.
        /// </summary>
        private readonly TK03_TS_959 _usercontrol_TK03TS_959;
        private readonly D02TS_959 _usercontrol_D02TS_959;
        /// <summary>
        /// Second D02 control, built with the same D02TSLoai as the first. Its tab title switches
        /// when the TK01 Moi entry is ticked or unticked in the list.
        /// </summary>
        private readonly D02TS_959_Moi _usercontrol_D02TS_959_Moi;
        private readonly TK01_TS_959 _usercontrol_TK01TS_959;
        private readonly D01b_TS _usercontrol_D01bTS_959;
        private readonly BienBanTraTheBHYT _usercontrol_TraTheBHYT;
        /// <summary>
        /// Resolved from the IoC container once the tab controls have been wired.
        /// </summary>
        private readonly Ihs_D02TS_959_dtService _hsd02Service;
        private readonly D05_TS_959 _usercontrol_D05TS_959;
        private readonly BangKe_959 _usercontrol_BangKe_959;
        /// <summary>
        /// Period-picker control. Its five events are subscribed in the constructor and drive tab
        /// hiding, list enabling, the period values, key blocking and the reference id.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private List<hs_D02TS_959_dt> d02ts959 = new List<hs_D02TS_959_dt>();
        /// <summary>
        /// Attachment control, created with 0. SendData_Dinhkem also sets its LoaiDinhKem to 0
        /// before each load.
        /// </summary>
        private readonly Dinh_Kem _usercontrolDinhKem;


        /// <summary>
        /// Wrappers around the tab pages created in InitializeComponent. Callers use .Tab to reach
        /// the UltraTab whose Visible, Active, Text and Appearance the form changes.
        /// </summary>
        public UltraTabPageControl TK03TS_959_TabPage
        {
            get { return ultraTabPage_TK03TS_959; }
            set { ultraTabPage_TK03TS_959 = value; }
        }
        /// <summary>
        /// The two D02 page wrappers are private, so only this class shows or hides those tabs.
        /// </summary>
        private UltraTabPageControl D02TS_959_TabPage
        {
            get { return ultraTabPage_D02TS_959; }
            set { ultraTabPage_D02TS_959 = value; }
        }
        private UltraTabPageControl D02TS_959_TabPageMoi
        {
            get { return ultraTabPage_D02TS_959Moi; }
            set { ultraTabPage_D02TS_959Moi = value; }
        }
        public UltraTabPageControl TK01TS_959_TabPage
        {
            get { return ultraTabPage_TK01TS_959; }
            set { ultraTabPage_TK01TS_959 = value; }
        }
        public UltraTabPageControl TraTheBHYT_TabPage
        {
            get { return ultraTabPage_TraTheBHYT; }
            set { ultraTabPage_TraTheBHYT = value; }
        }
        public UltraTabPageControl D01bTS_959_TabPage
        {
            get { return ultraTabPage_D01bTS; }
            set { ultraTabPage_D01bTS = value; }
        }
        public UltraTabPageControl D05TS_959_TabPage
        {
            get { return ultraTabPage_D05TS_959; }
            set { ultraTabPage_D05TS_959 = value; }
        }
        public UltraTabPageControl BangKe_959_TabPage
        {
            get { return ultraTabPage_BangKe_959; }
            set { ultraTabPage_BangKe_959 = value; }
        }
        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }
        /// <summary>
        /// Current declaration period. It is set by the constructor and replaced by LoadKyKeKhai
        /// with the first list entry. F7_SaoChepDuLieu reads its Loai and passes the whole object
        /// to each copy dialog.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        /// <summary>
        /// Reference id of the selected period, kept as text. It stays "0" until SetIdRefAllTab
        /// runs, and F7_SaoChepDuLieu converts it with Int32.Parse, which throws for non-numeric
        /// text.
        /// </summary>
        private string _idref = "0";
        /// <summary>
        /// Set only through HideButton. When true, ProcessCmdKey takes no action of its own for F2,
        /// F3, F5, F7, F8, F11 and Esc and only hands them to the base class.
        /// </summary>
        private bool _checkkeys = false;
        private bool isDinhkem = false;
        private int indexLater;
        /// <summary>
        /// Builds and hosts every tab control, wires the events between tabs and drops the Ctrl+Tab
        /// key mappings. An exception part way through is shown, not thrown, so the readonly fields
        /// assigned after the failing step remain null.
        /// </summary>
        public _500_ThuBHXH(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                _usercontrolKyKeKhai = new KyKeKhai();
                // LoadAllForm delivers the period id and account id to SetIdRefAllTab, which
                // reloads all tabs. LoadAllDanhSach enables or disables the tab control,
                // HideAllForm hides the form tabs, LoadDotThangNam passes the period values, and
                // HideButton sets key blocking.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                //D02TS (ignore test 1)
                _usercontrol_D02TS_959 = new D02TS_959(D02TSLoai.Phat_sinh);
                // Both D02 variants use D02TSLoai.Phat_sinh. Each sits in its own tab, and which
                // of them appears depends on the list's check states.
                ControlsProcess.AddControlToPanel(panel_D02TS_959, _usercontrol_D02TS_959);
                //D02TS (test 1)
                _usercontrol_D02TS_959_Moi = new D02TS_959_Moi(D02TSLoai.Phat_sinh);
                ControlsProcess.AddControlToPanel(panel_D02TS_959Moi, _usercontrol_D02TS_959_Moi);
                //Danhsach
                _usercontrolDs = new _500_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                // This event is how ticking or unticking a file in the list shows, reloads or
                // hides that file's tab.
                _usercontrolDs.CheckHoSo += CheckHoSo;
                //TK03TS
                _usercontrol_TK03TS_959 = new TK03_TS_959();
                ControlsProcess.AddControlToPanel(panel_TK03TS_959, _usercontrol_TK03TS_959);
                //TK01TS
                _usercontrol_TK01TS_959 = new TK01_TS_959(false) { CoD02 = true };
                // TK01 is created with false and with CoD02 set to true. Its rows are kept in step
                // with D02 through the ChangeDataRow handlers wired below.
                ControlsProcess.AddControlToPanel(panel_TK01TS_959, _usercontrol_TK01TS_959);

                //TraTheBHYT
                _usercontrol_TraTheBHYT = new BienBanTraTheBHYT();
                ControlsProcess.AddControlToPanel(panel_TraTheBHYT, _usercontrol_TraTheBHYT);

                //D01B
                _usercontrol_D01bTS_959 = new D01b_TS("1");
                ControlsProcess.AddControlToPanel(panel_D01bTS, _usercontrol_D01bTS_959);

                //D05TS
                _usercontrol_D05TS_959 = new D05_TS_959();
                ControlsProcess.AddControlToPanel(panel_D05TS_959, _usercontrol_D05TS_959);

                //BANGKE
                _usercontrol_BangKe_959 = new BangKe_959();
                ControlsProcess.AddControlToPanel(panel_BangKe_959, _usercontrol_BangKe_959);

                this.Kykekhai = kykekhai;

                //Đính kèm files
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);

                //функцийг эвэнт руу холбож байна.
                _usercontrol_D02TS_959.ChangeData += _usercontrolD02Ts_ChangeData;
                // D02 and TK01 feed each other row by row. A D02 row change calls TK01
                // ChangeDataFromD02, and a TK01 row change calls D02 ChangeDataToTK01. Both
                // handlers cast the sender to UltraGridRow, so these events must be raised with a
                // grid row as the sender.
                _usercontrol_D02TS_959.ChangeDataRow += _usercontrolD02Ts_ChangeDataRow;
                // A data load in D02 is routed to the same handler as ChangeData, so TK01 is
                // resynchronised from the loaded grid too.
                _usercontrol_D02TS_959.NapDuLieuD02 += _usercontrolD02Ts_NapDuLieuD02;
                _usercontrol_D02TS_959.MapBBTT += _usercontrol_D02TS_959_MapBBTT;
                // Both D02 variants map their rows into the TraTheBHYT control, but only while
                // that tab is visible.
                _usercontrol_D02TS_959_Moi.MapBBTT += _usercontrol_D02TS_959_Moi_MapBBTT;
                _usercontrol_TK01TS_959.ChangeDataRow += _usercontrolTK01_ChangeDataRow;
                //================================================
                _hsd02Service = nhibernateHlp.IoC.Resolve<Ihs_D02TS_959_dtService>();

                // Tab order is computed after every control has been added to its panel, so the
                // hosted controls are included in the ordering.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                //remove keymaps of the Tab key with CTRL and/or SHIFT modifiers
                var al = new List<KeyActionMappingBase>();
                // Matching mappings are gathered into a separate list and removed afterwards.
                // Removing them inside this foreach would change KeyActionMappings while it is
                // being enumerated.
                foreach (KeyActionMappingBase map in uTab.KeyActionMappings)
                {
                    if (map.KeyCode == Keys.Tab)
                    {
                        // Only mappings that need Ctrl or Ctrl+Shift are collected, so plain Tab
                        // and Shift+Tab keep their default tab behaviour.
                        if (map.SpecialKeysRequired == SpecialKeys.Ctrl || map.SpecialKeysRequired == SpecialKeys.CtrlShift)
                        {
                            al.Add(map);
                        }
                    }
                }
                foreach (var map in al)
                    uTab.KeyActionMappings.Remove(map);
            }
            catch (Exception ex)
            {
                // Any construction error is shown to the user rather than rethrown, so creating
                // the form does not fail for the caller.
                FormatProcess.ShowException(ex, false);
            }
        }
        void _usercontrolTK01_ChangeDataRow(object sender, TK01_TS_959.DataChangeEventArgs dataChange)
        {
            // TK01 row changes are copied back into D02; the sender must be the changed
            // UltraGridRow.
            _usercontrol_D02TS_959.ChangeDataToTK01((UltraGridRow) sender);
        }
        void _usercontrolD02Ts_NapDuLieuD02(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            // Loading data into D02 goes through exactly the same path as an edit, keeping TK01
            // consistent with the loaded rows.
            _usercontrolD02Ts_ChangeData(sender, dataChange);
        }

        void _usercontrolD02Ts_ChangeData(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            // Nothing happens while the TK01 tab is hidden.
            if (TK01TS_959_TabPage.Tab.Visible)
            {
                var lstDeletedRow = new List<string>();
                // GetData receives the D02 grid (the sender must be an UltraGrid), the TK01 to D02
                // map from the event, and the keys already deleted. It returns the TK01 row keys
                // it reports as deleted, and that result replaces the empty list created just
                // above.
                lstDeletedRow = _usercontrol_TK01TS_959.GetData((UltraGrid) sender, dataChange.dicMap_TK01_D02, lstDeletedTK01);
                if (lstDeletedRow.Count > 0)
                {
                    foreach (var item in lstDeletedRow)
                    {

                        // A linear scan keeps lstDeletedTK01 free of duplicates. Example: with
                        // {"A"} stored and GetData returning {"A","B"}, only "B" is appended,
                        // giving {"A","B"}.
                        var isExisted = false;
                        foreach (var i in lstDeletedTK01)
                            if (i == item)
                            {
                                isExisted = true;
                                break;
                            }
                        if (!isExisted)
                            lstDeletedTK01.Add(item);
                    }
                }
            }
        }
        void _usercontrolD02Ts_ChangeDataRow(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            // D02 row changes are pushed into TK01; the sender must be the changed UltraGridRow.
            _usercontrol_TK01TS_959.ChangeDataFromD02((UltraGridRow)sender);
        }
        void _usercontrol_D02TS_959_MapBBTT(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            // The D02 grid is mapped into the card-return control only while its tab is visible,
            // using dicMap_BBTraThe_D02 for the column pairing.
            if (TraTheBHYT_TabPage.Tab.Visible)
            {
                _usercontrol_TraTheBHYT.GetDataBBTT((UltraGrid)sender, dataChange.dicMap_BBTraThe_D02);
            }
        }
        void _usercontrol_D02TS_959_Moi_MapBBTT(object sender, D02TS_959_Moi.DataChangeEventArgs dataChange)
        {
            if (TraTheBHYT_TabPage.Tab.Visible)
            {
                // Same mapping as the first D02 handler, but with the event argument type of
                // D02TS_959_Moi.
                _usercontrol_TraTheBHYT.GetDataBBTT((UltraGrid)sender, dataChange.dicMap_BBTraThe_D02);
            }
        }

        #region load tabs

        /// <summary>
        /// Set giá trị đợt , tháng năm lập cho các form khác khi click vào kỳ kê khai
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="dot"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void SetNgayThang(object sender, int dot,int thang,int nam)
        {
            try
            {
                // Lets the period event share the logic of GanDotThangNam; any exception is shown
                // instead of thrown.
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Gán đợt, tháng, năm cho các form con
        /// </summary>
        /// <param name="dot"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            try
            {
                // Only D02, D02 Moi, D05 and the list control receive the period here; the other
                // form controls get no period values from this method.
                _usercontrol_D02TS_959.Thang = thang;
                _usercontrol_D02TS_959.Nam = nam;
                _usercontrol_D02TS_959.Dot = dot;

                //D02Moi
                _usercontrol_D02TS_959_Moi.Thang = thang;
                _usercontrol_D02TS_959_Moi.Nam = nam;
                _usercontrol_D02TS_959_Moi.Dot = dot;

                _usercontrol_D05TS_959.Dot = dot;
                _usercontrol_D05TS_959.Thang = thang;
                _usercontrol_D05TS_959.Nam = nam;

                //Danh sách hồ sơ
                _usercontrolDs.Dot = dot.ToString();
                // The list control keeps the period as text, so for example month 7 is stored as
                // "7" and year 2024 as "2024".
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Click vaò kỳ kê khai để enable danh sách
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, Boolean b)
        {
            try
            {
                // Clears the error icons that ClickF5 sets on every tab, including the list and
                // attachment tabs, then enables or disables the whole tab control according to b.
                foreach (UltraTab tab in uTab.Tabs)
                {
                    tab.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Nạp kỳ kê khai đầu tiên trong danh sách
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // An empty list leaves the form untouched, including the existing Kykekhai.
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Order matters here. Form tabs are hidden and the tab control enabled first,
                    // and the period reaches the children before SetIdRefAllTab loads the list.
                    // Key blocking is lifted, and the tabs of checked files are then shown again
                    // by the loaders that SetIdRefAllTab starts.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    // Tabs[0] is the list tab, so the user lands on the file list after a period
                    // change.
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// Set idref cho tất cả các tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        /// <param name="idtaikhoan"></param>
        public void SetIdRefAllTab(object sender, String idRef, int idtaikhoan)
        {
            try
            {
                // The id is stored so that SetDataFormChild and the SendData_* loaders can later
                // pass the same id to the controls they reload.
                _idref = idRef;
                //danh sách
                _usercontrolDs.IdRef = idRef;
                // The list is loaded right after its IdRef is set and before LoadTabByCheckState
                // runs, because that method reads LstDanhMucHs from the list control.
                _usercontrolDs.Load_FormDanhSach();
                //TK03TS
                _usercontrol_TK03TS_959.IdRef = idRef;
                //D02TS
                _usercontrol_D02TS_959.IdRef = idRef;
                _usercontrol_D02TS_959_Moi.IdRef = idRef;
                //TK01TS
                _usercontrol_TK01TS_959.IdRef = idRef;
                //D01B
                _usercontrol_D01bTS_959.IdRef = idRef;
                //TraTheBHYT
                _usercontrol_TraTheBHYT.IdRef = idRef;
                //D05TS
                _usercontrol_D05TS_959.IdRef = idRef;
                //BangKe
                _usercontrol_BangKe_959.IdRef = idRef;
                //Đính kèm files
                _usercontrolDinhKem.IdRef = idRef;

                //Load form theo check state
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        /// <summary>
        /// Load Toàn bộ tab theo check state
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // With no entries, no loader threads start, no loading window opens and the
                // attachment tab is not reloaded.
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        public void Hide_All_TabControl(object sender, bool b)
        {
            // Only the eight form tabs change visibility; the list and attachment tabs keep
            // theirs. LoadKyKeKhai calls this with false before reloading.
            try
            {
                //TK03TS
                ultraTabPage_TK03TS_959.Tab.Visible = b;
                //D02TS
                ultraTabPage_D02TS_959.Tab.Visible = b;
                //D02TS_Moi
                ultraTabPage_D02TS_959Moi.Tab.Visible = b;
                //TK01TS
                ultraTabPage_TK01TS_959.Tab.Visible = b;
                //D05TS
                ultraTabPage_D05TS_959.Tab.Visible = b;
                //BangKe
                ultraTabPage_BangKe_959.Tab.Visible = b;
                //D01B
                ultraTabPage_D01bTS.Tab.Visible = b;
                //TraTheBHYT
                ultraTabPage_TraTheBHYT.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        public void CheckHoSo(object sender, bool checkState, String i, String filename, String idLienKet)
        {
            try
            {
                // Handles a single check-box change from the list. Unlike LoadTabByCheckState, it
                // works synchronously on the calling thread and starts no loader threads.
                SetDataFormChild(checkState, i, filename, idLienKet);

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        public void SetDataFormChild(bool check, String i, String filename, String idLienKet)
        {
            try
            {
                // Each entry is matched by its resource text. A checked entry shows its tab,
                // passes the stored _idref and reloads that form, while an unchecked entry only
                // hides the tab.
                if (i.Equals(MainResource.txttk03ts959))
                {
                    if (check)
                    {
                        TK03TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK03TS_959.IdRef = this._idref;
                        _usercontrol_TK03TS_959.LoadForm();
                    }
                    else
                        TK03TS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txttrathebhyt))
                {
                    if (check)
                    {
                        TraTheBHYT_TabPage.Tab.Visible = true;
                        _usercontrol_TraTheBHYT.IdRef = this._idref;
                        _usercontrol_TraTheBHYT.LoadForm();
                    }
                    else
                        TraTheBHYT_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd02ts959))
                {
                    if (check)
                    {
                        D02TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D02TS_959.IdRef = this._idref;
                        _usercontrol_D02TS_959.LoadForm();
                    }
                    else
                        D02TS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd02ts959Moi))
                {
                    if (check)
                    {
                        D02TS_959_TabPageMoi.Tab.Visible = true;
                        _usercontrol_D02TS_959_Moi.IdRef = this._idref;
                        _usercontrol_D02TS_959_Moi.LoadForm();
                    }
                    else
                        D02TS_959_TabPageMoi.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txttk01ts959))
                {
                    if (check)
                    {
                        TK01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK01TS_959.IdRef = this._idref;
                        _usercontrol_TK01TS_959.LoadForm();
                    }
                    else
                        TK01TS_959_TabPage.Tab.Visible = false;

                }
                if (i.Equals(MainResource.txttk01ts959Moi))
                {
                    if (check)
                    {
                        // This entry has no tab of its own. Ticking it calls HideCollumTK01(true)
                        // on D02 Moi and retitles that tab "D02-TS", and unticking calls it with
                        // false and restores "D02-TS (TK01-TS)". ClickF5 uses this title when it
                        // reports an error for that tab.
                        _usercontrol_D02TS_959_Moi.HideCollumTK01(true);
                        D02TS_959_TabPageMoi.Tab.Text = "D02-TS";

                    }
                    else
                    {
                        _usercontrol_D02TS_959_Moi.HideCollumTK01(false);
                        D02TS_959_TabPageMoi.Tab.Text = "D02-TS (TK01-TS)";
                    }
                }
                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01bTS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D01bTS_959.IdRef = this._idref;
                        _usercontrol_D01bTS_959.LoadForm();
                    }
                    else
                        D01bTS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd05ts959))
                {
                    if (check)
                    {
                        D05TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D05TS_959.IdRef = this._idref;
                        _usercontrol_D05TS_959.LoadForm();
                    }
                    else
                        D05TS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtbangke959))
                {
                    if (check)
                    {
                        BangKe_959_TabPage.Tab.Visible = true;
                        _usercontrol_BangKe_959.IdRef = this._idref;
                        _usercontrol_BangKe_959.LoadForm();
                    }
                    else
                        BangKe_959_TabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    // This branch is attached to the bang ke check with else, so it is tried for
                    // every text except the bang ke one. Checked: a row keyed by TenHoSo set to
                    // the file name and IdLienKet is inserted. Unchecked: the row with that
                    // IdLienKet is removed.
                    if (check)
                    {
                        var keys = new Dictionary<String, String>();
                        keys.Add("TenHoSo", filename);
                        keys.Add("IdLienKet", idLienKet);
                        _usercontrolDinhKem.Keys_Insert(keys);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }


        public void SendData_Dinhkem()
        {
            // Runs on a worker thread. Each UI step is posted with Invoke, which blocks until the
            // UI thread has run it, so LoadForm itself executes on the UI thread.
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // Every loader ends with this counting block. The lock makes the increment and the
            // comparison atomic, so only the thread that brings the count to _totalThread
            // re-enables the form and closes the loading window. Example: with 3 loaders, only the
            // one that writes 3 does the cleanup.
            lock (_lockTotal)
            {
                _totalThreadCount++;

                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        /// <summary>
        /// Number of loaders started by the last SetDataFormChildTest call, including the
        /// attachment loader.
        /// </summary>
        private int _totalThread = 0;
        /// <summary>
        /// Loaders finished so far; compared with _totalThread under _lockTotal.
        /// </summary>
        private int _totalThreadCount = 0;
        /// <summary>
        /// TK01 row keys reported as deleted by GetData. They are collected across D02 changes
        /// without duplicates and passed back into every GetData call.
        /// </summary>
        private List<String> lstDeletedTK01 = new List<string>();

        /// <summary>
        /// Creates one loader thread per checked file plus one for attachments. Tabs of unchecked
        /// files are hidden right away on the calling thread.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // A fixed array of 20 slots. Slot 0 always holds the attachment loader, so the
                // form loaders start at index 1.
                var arr = new Thread[20];
                int i = 0;
                // Both counters are reset before any thread exists, so the loaders from this call
                // start counting from zero.
                _totalThread = 0;
                _totalThreadCount = 0;
                arr[i] = new Thread(SendData_Dinhkem);
                i++;
                foreach (var item in items)
                {
                    // Each item is compared by its resource text, and an item matching none of
                    // these texts is skipped. A checked item gets a loader, which makes its tab
                    // visible when it runs.
                    if (item.TenHoSo.Equals(MainResource.txttk03ts959))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_TK03TS959);
                            i++;
                        }
                        else
                            TK03TS_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txttrathebhyt))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_TraTheBHYT);
                            i++;
                        }
                        else
                            TraTheBHYT_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtd05ts959))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_D05TS959);
                            i++;
                        }
                        else
                            D05TS_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtd02ts959))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_D02TS959);
                            i++;
                        }
                        else
                            D02TS_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtd02ts959Moi))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_D02TS959Moi);
                            i++;
                        }
                        else
                            D02TS_959_TabPageMoi.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_TK1TS959);
                            i++;
                        }
                        else
                            TK01TS_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtbangke959))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_BangKe959);
                            i++;
                        }
                        else
                            BangKe_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (item.TrangThai)
                        {
                            arr[i] = new Thread(SendData_D01bTS959);
                            i++;
                        }
                        else
                            D01bTS_959_TabPage.Tab.Visible = false;
                    }
                }
                // _totalThread is fixed before any Start, so even the first loader to finish
                // compares against the final total. Slot 0 is always filled, so i is at least 1
                // here. Example: D02 and TK01 checked gives i = 3.
                _totalThread = i;
                if (i > 0)
                {
                    // The form is disabled and the loading window shown while loaders run; the
                    // last loader to finish reverses both.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.txt_ThreadLoading, 0);
                }
                if (_totalThread > 0)
                {
                    // All 20 slots are scanned. The array is new on each call, so every filled
                    // slot is still Unstarted and gets started, and empty slots are skipped.
                    for (int f = 0; f < 20; f++)
                    {
                        if (arr[f] != null)
                        {
                            if (arr[f].ThreadState == ThreadState.Aborted ||
                                arr[f].ThreadState == ThreadState.Stopped ||
                                arr[f].ThreadState == System.Threading.ThreadState.Unstarted)
                                //Là TH chưa triển khai thread lần nào.
                            {
                                arr[f].Start();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex,false);
            }
        }

        /// <summary>
        /// Guards _totalThreadCount for the loader threads.
        /// </summary>
        public object _lockTotal = new object();

        public void ShowWaiting()
        {
            // Raises ShowDialog with a null sender.
            ShowDialog(null);
        }

        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_D02TS959()
        {
            // D02 loader: shows the tab, passes _idref and reloads the form through Invoke, then
            // joins the shared completion count described in SendData_Dinhkem.
            this.Invoke(new Action(() => D02TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D02TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D02TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_D02TS959Moi()
        {
            // D02 Moi loader, same steps as the D02 loader but for the second D02 tab and control.
            this.Invoke(new Action(() => D02TS_959_TabPageMoi.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D02TS_959_Moi.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D02TS_959_Moi.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_TK1TS959()
        {
            // TK01 loader: makes the tab visible, passes the stored id and reloads, then counts
            // itself as finished.
            this.Invoke(new Action(() => TK01TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TK01TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_TK01TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_D01bTS959()
        {
            // D01b loader with the same show, set id, reload and count sequence.
            this.Invoke(new Action(() => D01bTS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D01bTS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D01bTS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
                
            }
        }
        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_BangKe959()
        {
            // Bang ke loader with the same show, set id, reload and count sequence.
            this.Invoke(new Action(() => BangKe_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_BangKe_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_BangKe_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if(_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_TK03TS959()
        {
            // The TK03 loader sets Loai to the TK03 resource text instead of IdRef. Its IdRef was
            // already set by SetIdRefAllTab before the loaders start.
            this.Invoke(new Action(() => TK03TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TK03TS_959.Loai = MainResource.txttk03ts959));
            this.Invoke(new Action(() => _usercontrol_TK03TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Dưới luồng
        /// </summary>
        public void SendData_TraTheBHYT()
        {
            // Like TK03, the card-return loader sets Loai rather than IdRef, relying on the id
            // that SetIdRefAllTab passed earlier.
            this.Invoke(new Action(() => TraTheBHYT_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_TraTheBHYT.Loai = MainResource.txttrathebhyt));
            this.Invoke(new Action(() => _usercontrol_TraTheBHYT.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
                
            }
        }
        /// <summary>
        ///  Dưới luồng
        /// </summary>
        public void SendData_D05TS959()
        {
            // D05 loader: shows the tab, passes the stored id and reloads, then counts itself as
            // finished.
            this.Invoke(new Action(() => D05TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrol_D05TS_959.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_D05TS_959.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        #endregion

        /// <summary>
        /// Closes the loading window opened by SetDataFormChildTest. The last loader calls it
        /// through Invoke, so it runs on the UI thread.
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

        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // The int argument is not used; only the flag is stored, and it gates most
                // function keys in ProcessCmdKey.
                _checkkeys = b;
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
                // Same action as the F7 key, but without the _checkkeys check.
                F7_SaoChepDuLieu();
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
                // Same action as the F8 key, but without the _checkkeys check. Errors other than
                // IOException reach the catch here.
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // Hint labels, the sample link and the copy and load buttons are first switched
                // off, then turned on for the active tab. TK03, D02, D02 Moi and D05 get all of
                // them, TK01 only the F2 and F11 hints, and bang ke everything except load.
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    // On the attachment tab the sample link and copy stay off and only the F2 and
                    // F11 hints are shown.
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnXoa.Enabled = false;
                }
                // This if/else runs last for every tab, so it alone decides the final state of
                // btnXoa and btnLamMoi: disabled only when TraTheBHYT is active, enabled on every
                // other tab.
                if (ultraTabPage_TraTheBHYT.Tab.Active)
                {
                    btnXoa.Enabled = false;
                    btnLamMoi.Enabled = false;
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
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the sample file of the active form. TK01, D01b, the list and the
                // attachment tab have no sample action here.
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    _usercontrol_TK03TS_959.FileMau();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.FileMau();

                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.FileMau();

                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.FileMau();

                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959_Moi.FileMau();

                }
                if (ultraTabPage_TraTheBHYT.Tab.Active)
                {
                    _usercontrol_TraTheBHYT.FileMau();

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Keys this form acts on are still passed to base.ProcessCmdKey afterwards. The
                // exception is F12, which returns true so nothing else handles it.
                switch (keyData)
                {
                    case Keys.F1:
                        // F1 and F4 always go to the period control, even when _checkkeys is set.
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;

                    case Keys.F3:
                        if (_checkkeys)
                        {
                            break;
                        }
                        // F3 and Esc do nothing on the attachment tab, although the Xóa and Làm
                        // mới buttons call ClickF3 and ClickESC directly.
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;

                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }
                        // F5 goes through the Ghi button, so the same confirmation dialog appears
                        // before saving.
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
                        // F12 uses the close button and consumes the key.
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
                            ClickESC();
                        }
                        break;
                    #region hideShortCutKey
                    // Ctrl+Tab, F6, F9 and F10 are listed with no action here, so they simply
                    // reach the base handler.
                    case Keys.Control | Keys.Tab:
                        break;


                    case Keys.F6:
                        break;

                    case Keys.F9:
                        break;

                    case Keys.F10:
                        break;



                        #endregion


                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // On error the key is still passed on, so one failing handler does not swallow the
                // keystroke.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        /// <summary>
        /// F3 Xoa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // The button skips the _checkkeys and attachment-tab checks that F3 goes through
                // in ProcessCmdKey.
                ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// ESC nhap lai
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                // The button skips the _checkkeys and attachment-tab checks that Esc goes through
                // in ProcessCmdKey.
                ClickESC();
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
                // Nothing is saved unless the user answers Yes. The success notice appears only
                // when ClickF5 returns true, and focus returns to the Ghi button either way.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        bool saved = ClickF5();
                        if (saved)
                        {
                            ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong);
                        }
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
            // The close button and F12 both end here, handing this control to
            // FormatProcess.ApplicationExit.
            FormatProcess.ApplicationExit(this);

        }

        private void ReserTabpage()
        {
            try
            {
                
                // Clears the error icons of the list, TK03 and D05 tabs only. Icons on the other
                // tabs stay until Load_DanhSach or the next ClickF5.
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                ultraTabPage_TK03TS_959.Tab.Appearance.Image = null;
                ultraTabPage_D05TS_959.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        ///  Hotkey Ghi F5
        /// </summary>
        public Boolean ClickF5()
        {
            // Works in two passes: every visible tab is validated first, and saving starts only if
            // none failed, so a single failure leaves all data unsaved.
            Boolean saved = true;
            try
            {
                // The loading window is also closed in finally, so it closes on the early return
                // and on exceptions.
                ZThreadLoadingFrm.ShowForm(MainResource.txt_ThreadLoading, 0);
                StringBuilder sb = new StringBuilder();
                var asm = System.Reflection.Assembly.GetExecutingAssembly();
                // The error icon is read from the assembly's embedded resources. If the stream is
                // missing, imageStream stays null and failed tabs get no icon.
                Stream imageStream1 = asm.GetManifestResourceStream(MainResource.txtImageError);

                Bitmap imageStream = null;
                if (imageStream1 != null)
                {
                    imageStream = new Bitmap(imageStream1);
                }
                //Danh sách hồ sơ

                if (!_usercontrolDs.ValidateData())
                {
                    // For the list control a false result means invalid. The form controls below
                    // use the opposite sense: a true result from their ValidateData marks the tab
                    // as failed.
                    ultraTabPage_DanhSach.Tab.Appearance.Image = imageStream;
                    saved = false;
                    sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_DanhSachHoSo));
                }
                else
                {
                    ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                }
                //D02TS
                if (ultraTabPage_D02TS_959.Tab.Visible)
                    if (_usercontrol_D02TS_959.ValidateData())
                    {
                        // Each failing tab gets the icon, clears saved and appends one
                        // txt_SaveError line naming the form. Example: D02 and D05 both fail gives
                        // two lines in sb, both tabs marked, and the save pass skipped.
                        ultraTabPage_D02TS_959.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, "D02-TS (TK01-TS)"));
                        
                    }
                    else
                    {
                        ultraTabPage_D02TS_959.Tab.Appearance.Image = null;
                    }
                //D02TS
                if (ultraTabPage_D02TS_959Moi.Tab.Visible)
                    if (_usercontrol_D02TS_959_Moi.ValidateData())
                    {
                        ultraTabPage_D02TS_959Moi.Tab.Appearance.Image = imageStream;
                        saved = false;
                        // The tab's current title is used, so the message reads "D02-TS" or
                        // "D02-TS (TK01-TS)" depending on the TK01 Moi check state.
                        sb.Append(String.Format(MainResource.txt_SaveError, ultraTabPage_D02TS_959Moi.Tab.Text));

                    }
                    else
                    {
                        ultraTabPage_D02TS_959Moi.Tab.Appearance.Image = null;
                    }

                //TK01TS
                if (ultraTabPage_TK01TS_959.Tab.Visible)
                    if (_usercontrol_TK01TS_959.ValidateData())
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_DauDu_TK01_TS));
                    }
                    else
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                    }
                //Bang ke
                if (ultraTabPage_BangKe_959.Tab.Visible)
                    if (_usercontrol_BangKe_959.ValidateData())
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_BangKe_959));
                    }
                    else
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = null;
                    }

                //TK03TS
                if (ultraTabPage_TK03TS_959.Tab.Visible)
                    if (_usercontrol_TK03TS_959.ValidateData())
                    {
                        ultraTabPage_TK03TS_959.Tab.Appearance.Image = imageStream;
                        saved = false;

                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_DauDu_TK03_TS));

                    }
                    else
                    {
                        ultraTabPage_TK03TS_959.Tab.Appearance.Image = null;
                    }


                ////D01bTS
                if (ultraTabPage_D01bTS.Tab.Visible)
                    if (_usercontrol_D01bTS_959.ValidateData())
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_D01B));
                    }
                    else
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = null;
                    }
                ////D05TS
                if (ultraTabPage_D05TS_959.Tab.Visible)
                    if (_usercontrol_D05TS_959.ValidateData())
                    {
                        ultraTabPage_D05TS_959.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_D05_BTS));
                    }
                    else
                    {
                        ultraTabPage_D05TS_959.Tab.Appearance.Image = null;
                    }
                ////TraTheBHYT
                if (ultraTabPage_TraTheBHYT.Tab.Visible)
                    if (_usercontrol_TraTheBHYT.ValidateData())
                    {
                        ultraTabPage_TraTheBHYT.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_TraTheBHYT));
                    }
                    else
                    {
                        ultraTabPage_TraTheBHYT.Tab.Appearance.Image = null;
                    }
                ////Đính kèm
                if (ultraTabPage_DinhKem.Tab.Visible)
                    if (_usercontrolDinhKem.ValidateData())
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = imageStream;
                        saved = false;
                        sb.Append(String.Format(MainResource.txt_SaveError, MainResource.txt_DinhKem));
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                if (!saved)
                {
                    // Validation failed: the collected names go into one error message and nothing
                    // is saved.
                    ZThreadLoadingFrm.CloseForm();
                    ZMessageNotify.OkError(string.Format(MainResource.msgErrorGhi, sb.ToString()), MainResource.msgCaptionError);
                    return false;
                }

                // Save order is TK03, TK01, D05, both D02 variants, bang ke, TraTheBHYT, D01b,
                // then attachments, each only while its tab is visible.
                if (ultraTabPage_TK03TS_959.Tab.Visible)
                    _usercontrol_TK03TS_959.SaveAndLoad();
                //TK01TS
                if (ultraTabPage_TK01TS_959.Tab.Visible)
                    _usercontrol_TK01TS_959.SaveAndLoad();
                //D05TS
                if (ultraTabPage_D05TS_959.Tab.Visible)
                    _usercontrol_D05TS_959.SaveAndLoad();
                //D02TS
                if (ultraTabPage_D02TS_959.Tab.Visible)
                    _usercontrol_D02TS_959.SaveAndLoad();
                //D02TS_Moi
                if (ultraTabPage_D02TS_959Moi.Tab.Visible)
                    _usercontrol_D02TS_959_Moi.SaveAndLoad();
                //BangKe
                if (ultraTabPage_BangKe_959.Tab.Visible)
                    _usercontrol_BangKe_959.SaveAndLoad();
                //TraTheBHYT
                if (ultraTabPage_TraTheBHYT.Tab.Visible)
                    _usercontrol_TraTheBHYT.SaveAndLoad();
                //D01BTS
                if (ultraTabPage_D01bTS.Tab.Visible)
                    _usercontrol_D01bTS_959.SaveAndLoad();
                //Đính kèm
                if (ultraTabPage_DinhKem.Tab.Visible)
                    _usercontrolDinhKem.SaveAndLoad();
                // When D02 Moi is not showing its TK01 columns, the TK01 Moi entry is unticked in
                // the list before the list is written.
                if(!_usercontrol_D02TS_959_Moi.TrangThaiShowTK01)
                {
                    _usercontrolDs.ChangCheckHoSo(false,MainResource.txttk01ts959Moi);
                }
                //Danh sách
                saved = _usercontrolDs.Ghi_DanhSachHoSo();

                // The result comes from writing the list, not from the form saves above.
                return saved;
            }
            catch (Exception ex)
            {
                // An exception in either pass is shown and reported as false.
                saved = false;
                FormatProcess.ShowException(ex);
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }

            return saved;
        }
        /// <summary>
        /// xoa phim F11
        /// </summary>
        public void ClickF11()
        {
            try
            {
                // F11 deletes the current row on the active form tab or the attachment tab; the
                // list tab has no delete action here. At most one of these branches matches the
                // active tab.
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    _usercontrol_TK03TS_959.XoaDong();
                }
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.XoaDong();
                }
                if (ultraTabPage_TraTheBHYT.Tab.Active)
                {
                    _usercontrol_TraTheBHYT.XoaDong();
                }
                if (ultraTabPage_D01bTS.Tab.Active)
                {
                    _usercontrol_D01bTS_959.XoaDong();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.XoaDong();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.XoaDong();
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959_Moi.XoaDong();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.XoaDong();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    _usercontrolDinhKem.XoaDong();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }
        /// <summary>
        /// insert phim F2
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                // F2 inserts a row on the active tab. TraTheBHYT and the list tab have no insert
                // action here.
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    _usercontrol_TK03TS_959.Keys_Insert();
                }
                if (ultraTabPage_D01bTS.Tab.Active)
                {
                    _usercontrol_D01bTS_959.Keys_Insert();
                }
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.Keys_Insert();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.Keys_Insert();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.Keys_Insert();
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959_Moi.Keys_Insert();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.Keys_Insert();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    // On the attachment tab the new row gets TenHoSo "TK03TS959" and IdLienKet
                    // "0", unlike the per-file rows that SetDataFormChild inserts.
                    var keys = new Dictionary<String, String>();
                    keys.Add("TenHoSo", "TK03TS959");
                    keys.Add("IdLienKet", "0");
                    _usercontrolDinhKem.Keys_Insert(keys);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        ///  Hotkey F3 Xoa
        /// </summary>
        public void ClickF3()
        {
            // Xoa is told whether the list tab is active. When it is and the forms were closed,
            // the tabs are reloaded from the check states and the error icons are cleared.
            try
            {
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
                if (valid && ultraTabPage_DanhSach.Tab.Active)
                {
                    // The list tab is selected again before the reload, so the user stays on the
                    // list while the loaders reopen the checked tabs.
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        ///  Hotkey ESC
        /// </summary>
        public void ClickESC()
        {
            try
            {
                // LamMoi is always called with uTab and the list-tab flag. The reload and icon
                // reset follow only when it returns true and the list tab is active, the same rule
                // as ClickF3.
                if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active) && ultraTabPage_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void F8_NapDuLieu()
        {
            try
            {
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    _usercontrol_TK03TS_959.NapDuLIeu();
                }
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.NapDuLIeu();
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.NapDuLIeu();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    // D02 is told whether the TK01 or TraTheBHYT tab is visible, so its load can
                    // feed those tabs; the other forms take no argument.
                    _usercontrol_D02TS_959.NapDuLIeu(ultraTabPage_TK01TS_959.Tab.Visible || ultraTabPage_TraTheBHYT.Tab.Visible);
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959_Moi.NapDuLIeu();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.NapDuLIeu();
                }
                if (ultraTabPage_TraTheBHYT.Tab.Active)
                {
                    _usercontrol_TraTheBHYT.NapDuLIeu();
                }


            }
            catch (IOException ex)
            {
                // Only IOException is handled here, with the file-in-use message. Other exceptions
                // go to the caller, whose own catch shows them.
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
        }

        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (ultraTabPage_TK03TS_959.Tab.Active)
                {
                    // Each copy dialog receives the period's Loai as text, the reference id parsed
                    // from _idref and the period itself. D01b, the list and the attachment tab
                    // have no copy action.
                    _usercontrol_TK03TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref),Kykekhai);
                }
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_D05TS_959.Tab.Active)
                {
                    _usercontrol_D05TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959_Moi.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_TraTheBHYT.Tab.Active)
                {
                    _usercontrol_TraTheBHYT.ShowDialogSaoChep(Kykekhai.Loai.ToString(), Int32.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }

    }
}
