/*
 * Hosts a tabbed workspace for one declaration period, in which a record-type checklist decides
 * which detail forms are shown, loaded and saved together. Each detail form is a user control
 * docked into its own tab panel. Choosing a period pushes its date and id to every control, then
 * LoadTabByCheckState starts one background loader per ticked form plus one for attachments, and
 * the last loader to finish re-enables the form. Ticking a single entry later goes through
 * CheckHoSo and SetDataFormChild instead. Function keys and the bottom buttons act on whichever
 * tab is active, and ClickF5 validates every visible tab before saving any of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

using Infragistics.Win.UltraWinTabControl;

using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using sdenum;

using nhibernateDa;

using System.IO;

using vBHXH.Properties;
using System.Reflection;

namespace vBHXH.Frm
{
    public partial class _959_HN_BaoTang : BaseDanhsach
    {
        #region khai báo biến
        /// <summary>
        /// Control for the record-type checklist tab. Its LstDanhMucHs drives which detail tabs get
        /// loaded, and its CheckHoSo event shows or hides single tabs.
        /// </summary>
        private readonly _959_HN_BaoTang_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Detail grid on the D02TS tab. It is kept in step with TK01 through the ChangeData,
        /// ChangeDataRow and ChangeDataDelete handlers below.
        /// </summary>
        private readonly D02TS_959 _usercontrol_D02TS_959;
        private readonly D02TS_959Moi _usercontrol_D02TS_959Moi;
        private readonly TK01_TS_959 _usercontrol_TK01TS_959;
        private readonly Ihs_D02TS_959_dtService _hsd02Service;
        private readonly D01b_TS _usercontrol_D01bTS_959;
        private readonly BangKe_959 _usercontrol_BangKe_959;
        /// <summary>
        /// Period selector whose events drive this form; F1 and F4 are forwarded to it from
        /// ProcessCmdKey.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private List<hs_D02TS_959_dt> d02ts959 = new List<hs_D02TS_959_dt>();
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the current period record, handed to every child control as IdRef. SetIdRefAllTab
        /// replaces it, and F7 parses it with int.Parse, so it has to stay a decimal integer
        /// string.
        /// </summary>
        private string _idref = "152715";
        /// <summary>
        /// When true, ProcessCmdKey ignores the editing keys F2, F3, F5, F7, F8, F11 and Esc. It is
        /// set only through HideButton.
        /// </summary>
        private bool _checkkeys;


        private bool isDinhkem = false;
        /// <summary>
        /// Ids returned by TK01's GetData after whole-grid D02 changes. They are gathered without
        /// duplicates and passed back into GetData on each later change.
        /// </summary>
        private readonly List<string> lstDeletedTK01 = new List<string>();
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);
        /// <summary>
        /// Raised by ShowWaiting with a null sender.
        /// </summary>
        public event CustomHandler ShowDialog = null;
        public event CustomHandler1 CloseDialog = null;
        public event CustomHandler2 UpdateDialog = null;
        public event CustomHandler3 ShowThreadLoading = null;
        public event CustomHandler4 KillThreadLoading = null;
        /// <summary>
        /// Guards _totalThreadCount, so that exactly one loader thread sees the count reach
        /// _totalThread and then re-enables the form and closes the loading window.
        /// </summary>
        object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads queued by SetDataFormChildTest. Each SendData_* method compares
        /// the finished count against it.
        /// </summary>
        private int _totalThread = 0;
        /// <summary>
        /// Loader threads finished so far in the current batch; reset to zero before a new batch is
        /// queued.
        /// </summary>
        private int _totalThreadCount = 0;
        /// <summary>
        /// One flag per tab, indexed by tab index and filled with false in the constructor.
        /// SelectedTabChanged reads the active tab's entry, and cbHideTitle_CheckedChanged writes
        /// it for the new D02TS tab.
        /// </summary>
        private readonly List<bool> lstVisibleTitleState = new List<bool>();
        private int indexLater;
        /// <summary>
        /// Named accessors for the designer's tab-page fields, used by the show/hide and loader
        /// code. Setting one replaces the designer field itself.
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
        private UltraTabPageControl D01bTS_959_TabPage
        {
            get { return ultraTabPage_D01bTS_959; }
            set { ultraTabPage_D01bTS_959 = value; }
        }
        public UltraTabPageControl TK01TS_959_TabPage
        {
            get { return ultraTabPage_TK01TS_959; }
            set { ultraTabPage_TK01TS_959 = value; }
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
        /// Current period. It is set by the constructor and by LoadKyKeKhai, and F7 passes its Loai
        /// and the object itself to the copy dialogs.
        /// </summary>
        private kykekhai Kykekhai
        {
            get;
            set;
        }
        #endregion

        #region HSTH
        /// <summary>
        /// Builds each child control, docks it into its tab panel and wires the cross-tab events.
        /// Any exception is shown rather than rethrown, so a failure can leave the form only partly
        /// built.
        /// </summary>
        public _959_HN_BaoTang(kykekhai kykekhai)
        {

            try
            {
                InitializeComponent();


                #region Khởi tạo User Control của kỳ kế khai
                // Period events: LoadAllForm sets the id on all tabs, LoadAllDanhSach clears
                // markers and enables the tab strip, HideAllForm hides the detail tabs,
                // LoadDotThangNam pushes batch, month and year, and HideButton locks or unlocks
                // the editing keys.
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadDotThangNam += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                #endregion
                #region Khởi tạo, Hiển thị User Control cho form con D02TS-HN-959
                // Both D02TS variants are created with the same D02TSLoai value and the
                // ThuTucBaoTang procedure, so they differ only in their control class.
                _usercontrol_D02TS_959 = new D02TS_959(D02TSLoai.HSBHXHSauThaiHN)
                {
                    thutuc = D02TS959Enum_ThuTuc.ThuTucBaoTang
                };
                // Makes the control's guide link label visible.
                _usercontrol_D02TS_959.llbHuongDan.Show();

                ControlsProcess.AddControlToPanel(panel_D02TS_959, _usercontrol_D02TS_959);
                #endregion

                #region Khởi tạo, Hiển thị User Control cho form D02TS-HN-959-Moi
                _usercontrol_D02TS_959Moi = new D02TS_959Moi(D02TSLoai.HSBHXHSauThaiHN)
                {
                    thutuc = D02TS959Enum_ThuTuc.ThuTucBaoTang
                };
                _usercontrol_D02TS_959Moi.llbHuongDan.Show();

                ControlsProcess.AddControlToPanel(panel_D02TS_959Moi, _usercontrol_D02TS_959Moi);
                #endregion

                #region Khởi tạo, Hiển thị User Control cho form D01bTS-HN
                _usercontrol_D01bTS_959 = new D01b_TS("959");
                ControlsProcess.AddControlToPanel(panel_D01bTS_959, _usercontrol_D01bTS_959);
                #endregion


                #region Khởi tạo, Hiển thị User Control cho form Danh sách hồ sơ
                _usercontrolDs = new _959_HN_BaoTang_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                // Ticking or unticking a record type in the list shows or hides its tab through
                // CheckHoSo.
                _usercontrolDs.CheckHoSo+=CheckHoSo;
                #endregion


                #region Khởi tạo, Hiển thị User Control cho form TK01-TS-959
                _usercontrol_TK01TS_959 = new TK01_TS_959();
                ControlsProcess.AddControlToPanel(panel_TK01TS_959, _usercontrol_TK01TS_959);
                #endregion

                #region Khởi tạo, Hiển thị User Control cho form Bảng kê 959
                _usercontrol_BangKe_959 = new BangKe_959();
                ControlsProcess.AddControlToPanel(panel_BangKe_959, _usercontrol_BangKe_959);
                // The period passed in is stored here, so F7 has a period to work with even before
                // LoadKyKeKhai is called.
                this.Kykekhai = kykekhai;
                #endregion

                _usercontrolDinhKem = new Dinh_Kem();
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);


                #region Bắt sự kiện của các controll
                // Cross-tab sync: a row edit on TK01 updates D02, and row edits, deletions and
                // whole-grid changes on D02 update TK01. Each handler acts only while the target
                // tab is visible.
                _usercontrol_TK01TS_959.ChangeDataRow += _usercontrol_TK01TS_959_ChangeDataRow;
                _usercontrol_D02TS_959.ChangeData += _usercontrolD02Ts_ChangeData;
                _usercontrol_D02TS_959.ChangeDataRow += _usercontrolD02Ts_ChangeDataRow;
                _usercontrol_D02TS_959.ChangeDataDelete += _usercontrol_D02TS_959_ChangeDataDelete;

                _usercontrol_D02TS_959Moi.ChangeData += _usercontrolD02TsMoi_ChangeData;
                _usercontrol_D02TS_959Moi.ChangeDataRow += _usercontrolD02TsMoi_ChangeDataRow;
                _usercontrol_D02TS_959Moi.ChangeDataDelete += _usercontrol_D02TS_959Moi_ChangeDataDelete;

                #endregion

                _hsd02Service = IoC.Resolve<Ihs_D02TS_959_dtService>();
                // Renumbers the tab order of the controls in this form once every child control
                // has been added, so the added controls are included.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                // Drops the tab strip's Ctrl+Tab and Ctrl+Shift+Tab mappings, so those keys no
                // longer switch tabs. Matches are collected first and removed afterwards, because
                // removing entries while enumerating KeyActionMappings would break the loop.
                var remove = new List<KeyActionMappingBase>();
                foreach (var keyActionMaping in uTab.KeyActionMappings)
                    if (keyActionMaping.KeyCode == Keys.Tab)
                        if (keyActionMaping.SpecialKeysRequired == SpecialKeys.Ctrl || keyActionMaping.SpecialKeysRequired == SpecialKeys.CtrlShift)
                            remove.Add(keyActionMaping);

                foreach (var r in remove) uTab.KeyActionMappings.Remove(r);

                // Seeds one false entry per tab (seven here), so lookups by ActiveTab.Index in the
                // tab-change and check-box handlers stay in range.
                for (var i = 0; i < uTab.Tabs.Count; i++) lstVisibleTitleState.Add(false);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Forwards the edited TK01 row and its column map to D02, but only while D02's tab is
        /// visible.
        /// </summary>
        private void _usercontrol_TK01TS_959_ChangeDataRow(object sender, TK01_TS_959.DataChangeEventArgs dataChange)
        {
            if (ultraTabPage_D02TS_959.Tab.Visible)
                _usercontrol_D02TS_959.GetDataRow(sender as UltraGridRow, dataChange.dicMap_TK01_D02);
        }

        /// <summary>
        /// Mirrors an edited D02 row into TK01 while TK01's tab is visible. The sender is cast with
        /// as, so a sender that is not a grid row arrives as null.
        /// </summary>
        private void _usercontrolD02Ts_ChangeDataRow(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            if (ultraTabPage_TK01TS_959.Tab.Visible) _usercontrol_TK01TS_959.ChangeDataFromD02(sender as UltraGridRow);
        }

        /// <summary>
        /// Removes from TK01 whatever corresponds to the deleted D02 row, while TK01's tab is
        /// visible.
        /// </summary>
        private void _usercontrol_D02TS_959_ChangeDataDelete(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            if (ultraTabPage_TK01TS_959.Tab.Visible) _usercontrol_TK01TS_959.DeleteDataFromD02(sender as UltraGridRow);
        }

        /// <summary>
        /// After a whole-grid change on D02, TK01 rebuilds from the grid and returns ids, and each
        /// returned id not already in lstDeletedTK01 is appended. Example: the list holds "4" and
        /// the call returns "4" and "9", so the list becomes "4", "9".
        /// </summary>
        private void _usercontrolD02Ts_ChangeData(object sender, D02TS_959.DataChangeEventArgs dataChange)
        {
            if (ultraTabPage_TK01TS_959.Tab.Visible)
            {
                var lstIdLui = new List<string>();
                lstIdLui = _usercontrol_TK01TS_959.GetData(sender as UltraGrid, dataChange.dicMap_TK01_D02, lstDeletedTK01);

                if (lstIdLui.Count > 0)
                    foreach (var stringId in lstIdLui)
                    {
                        var check = false;
                        foreach (var str in lstDeletedTK01)
                            if (str == stringId)
                            {
                                check = true;
                                break;
                            }

                        if (!check) lstDeletedTK01.Add(stringId);
                    }
            }
        }

        private void _usercontrolD02TsMoi_ChangeDataRow(object sender, D02TS_959Moi.DataChangeEventArgs dataChange)
        {
        }

        private void _usercontrol_D02TS_959Moi_ChangeDataDelete(object sender, D02TS_959Moi.DataChangeEventArgs dataChange)
        {
        }

        private void _usercontrolD02TsMoi_ChangeData(object sender, D02TS_959Moi.DataChangeEventArgs dataChange)
        {
        }
        #endregion

        #region Các phương thức trong D02TS
        #region Hàm set ngày tháng năm
        /// <summary>
        /// Handler for the period control's LoadDotThangNam event; it delegates to GanThangNam
        /// inside its own error guard.
        /// </summary>
        public void SetNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                GanThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Copies batch, month and year to both D02TS controls as integers, and month and year to
        /// the list control as strings. D01b, TK01, the statement and attachment controls do not
        /// receive these values here.
        /// </summary>
        public void GanThangNam(int dot, int thang, int nam)
        {
            try
            {
                _usercontrol_D02TS_959.Thang = thang;
                _usercontrol_D02TS_959.Nam = nam;
                _usercontrol_D02TS_959.Dot = dot;


                _usercontrol_D02TS_959Moi.Thang = thang;
                _usercontrol_D02TS_959Moi.Nam = nam;
                _usercontrol_D02TS_959Moi.Dot = dot;

                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #region Hàm Load_DanhSach của hstm
        /// <summary>
        /// Clears the error images ClickF5 puts on tabs, then enables or disables the whole tab
        /// strip according to b.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var tab in uTab.Tabs)
                    tab.Appearance.Image = null;
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        #region Hàm LoadKyKeKhai
        /// <summary>
        /// Adopts the first period in the list; an empty list changes nothing. Detail tabs are
        /// hidden first, so SetIdRefAllTab's reload can show only the ticked ones, and the first
        /// tab is selected last.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    this.Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    // Unlocks the editing keys for the new period.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #region Hàm Setthanhphan
        /// <summary>
        /// Stores the period id and hands it to every child control. The list control is loaded
        /// before LoadTabByCheckState, because that method reads the list's LstDanhMucHs to decide
        /// which tabs to load. The new D02TS control is also loaded directly here.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;

                _usercontrol_D02TS_959Moi.IdRef = idRef;
                _usercontrol_D02TS_959Moi.LoadForm();
                _usercontrolDs.Load_FormDanhSach();
                _usercontrol_D02TS_959.IdRef = idRef;
                _usercontrol_D01bTS_959.IdRef = idRef;
                _usercontrol_TK01TS_959.IdRef = idRef;
                _usercontrol_BangKe_959.IdRef = idRef;
                _usercontrolDinhKem.IdRef = idRef;
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #region Hàm LoadTabByCheckState
        /// <summary>
        /// Starts tab loading only when the list control has at least one record-type entry; with
        /// none, the tabs keep their current visibility.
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
                ex.ShowException();
            }
        }
        #endregion
        #region Hàm Hide_All_TabControl
        /// <summary>
        /// Shows or hides the five detail tabs together. The list and attachment tabs are left as
        /// they are.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                ultraTabPage_D02TS_959.Tab.Visible = b;
                ultraTabPage_D02TS_959Moi.Tab.Visible = b;
                ultraTabPage_TK01TS_959.Tab.Visible = b;
                ultraTabPage_BangKe_959.Tab.Visible = b;
                ultraTabPage_D01bTS_959.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #region Hàm Check_Hoso
        /// <summary>
        /// Handler for the list control's CheckHoSo event. Here i is the record-type name compared
        /// against resource strings, while filename and idLienKet are used only for attachment
        /// entries.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename , string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Matches i against each resource name in turn. A tick shows the tab, gives it the current
        /// _idref and loads it; an untick only hides the tab and does not clear its data.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd02ts959))
                {
                    if (check)
                    {
                        D02TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D02TS_959.IdRef = _idref;
                        _usercontrol_D02TS_959.LoadForm();
                    }
                    else D02TS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd02ts959moi))
                {
                    if (check)
                    {
                        D02TS_959_TabPageMoi.Tab.Visible = true;
                        _usercontrol_D02TS_959Moi.IdRef = _idref;
                        _usercontrol_D02TS_959Moi.LoadForm();
                    }
                    else D02TS_959_TabPageMoi.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01bTS_959_TabPage.Tab.Visible = true;
                        _usercontrol_D01bTS_959.IdRef = _idref;
                        _usercontrol_D01bTS_959.LoadForm();
                    }
                    else D01bTS_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txttk01ts959))
                {
                    if (check)
                    {
                        TK01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK01TS_959.IdRef = _idref;
                        _usercontrol_TK01TS_959.LoadForm();
                    }
                    else TK01TS_959_TabPage.Tab.Visible = false;
                }

                // This entry has no tab of its own. Ticking it switches the new D02TS grid to
                // column mode 2 and retitles that tab for the procedure; unticking restores mode 1
                // and the Hanoi title.
                if (i.Equals(MainResource.txttk01ts959moi))
                {
                    if (check)
                    {
                        _usercontrol_D02TS_959Moi.HideCollumTK01(2);
                        D02TS_959_TabPageMoi.Tab.Text = "Chi tiết giao dịch, gửi hộ (dùng cho Thủ tục bảo tàng)";

                    }
                    else
                    {
                        _usercontrol_D02TS_959Moi.HideCollumTK01(1);
                        D02TS_959_TabPageMoi.Tab.Text = "Chi tiết giao dịch, gửi hộ (dùng cho Hà Nội)";
                    }
                }
                // The attachment case sits in the else branch of the statement test, so it is
                // reached only when i is not the statement name.
                if (i.Equals(MainResource.txtbangke959))
                {
                    if (check)
                    {
                        BangKe_959_TabPage.Tab.Visible = true;
                        _usercontrol_BangKe_959.IdRef = _idref;
                        _usercontrol_BangKe_959.LoadForm();
                    }
                    else BangKe_959_TabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // A tick adds an attachment row keyed by file name and link id; an untick
                        // deletes the row with that link id.
                        var dict = new Dictionary<string, string>
                        {
                            {MainResource.txt_attachfile, filename},
                            { MainResource.txt_idLienket, idLienKet}
                        };
                        _usercontrolDinhKem.Keys_Insert(dict);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        #endregion
        #region Hàm Thread loading
        /// <summary>
        /// Loader thread body for the attachment tab. Each Invoke runs its step on the UI thread
        /// and waits for it. The lock makes the increment and comparison one step, so only the
        /// thread whose increment reaches _totalThread re-enables the form and closes the loading
        /// window.
        /// </summary>
        public void SendData_Dinhkem()
        {
            Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrolDinhKem.LoaiDinhKem = 0));
            Invoke(new Action(()=> _usercontrolDinhKem.IdRef = _idref));
            Invoke(new Action(()=> _usercontrolDinhKem.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Queues one loader for attachments plus one per ticked known record type, and hides the
        /// tab of each unticked one. Example: D02 ticked and TK01 unticked give k = 2 with TK01's
        /// tab hidden, and whichever of the two threads finishes second re-enables the form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Fixed capacity of 20 workers. Slot 0 always holds the attachment loader, and
                // each matching ticked entry takes the next slot.
                var arrWorkerThread = new Thread[20];
                int k = 0;
                // Both counters are reset before any worker exists, so a count left from an
                // earlier batch cannot match the new total.
                _totalThread = 0;
                _totalThreadCount = 0;
                arrWorkerThread[k] = new Thread(SendData_Dinhkem);
                k += 1;
                foreach (TrangThaiHoSo i in items)
                {

                    if (i.TenHoSo.Equals(MainResource.txtd02ts959))
                    {
                        if (i.TrangThai)
                        {
                            arrWorkerThread[k] = new Thread(SendData_D02TS959);
                            k += 1;
                        }
                        else D02TS_959_TabPage.Tab.Visible = false;
                    }
                    if (i.TenHoSo.Equals(MainResource.txtd02ts959moi))
                    {
                        if (i.TrangThai)
                        {
                            arrWorkerThread[k] = new Thread(SendData_D02TS959Moi);
                            k += 1;
                        }
                        else D02TS_959_TabPageMoi.Tab.Visible = false;
                    }
                    if (i.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (i.TrangThai)
                        {
                            arrWorkerThread[k] = new Thread(SendData_D01bTS959);
                            k += 1;
                        }
                        else D01bTS_959_TabPage.Tab.Visible = false;
                    }
                    if (i.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (i.TrangThai)
                        {
                            arrWorkerThread[k] = new Thread(SendData_TK1TS959);
                            k += 1;
                        }
                        else TK01TS_959_TabPage.Tab.Visible = false;
                    }
                    if (i.TenHoSo.Equals(MainResource.txtbangke959))
                    {
                        if (i.TrangThai)
                        {
                            arrWorkerThread[k] = new Thread(SendData_BangKe959);
                            k += 1;
                        }
                        else BangKe_959_TabPage.Tab.Visible = false;
                    }
                }
                // The total is stored before any worker starts, so no worker can compare against
                // an old total. Since the attachment worker is always queued, k is at least 1
                // here.
                _totalThread = k;
                if (k > 0)
                {
                    // The form stays disabled behind the loading window until the last worker
                    // re-enables it.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm("Load thông tin", 0);
                }
                if (_totalThread > 0)
                {
                    // Starts each created worker; new threads are in the Unstarted state. Their
                    // Invoke calls need the UI thread, so their UI steps cannot run while this
                    // method is still executing on it.
                    for (int i = 0; i < 20; i++)
                    {
                        if (arrWorkerThread[i] == null) continue;
                        if (arrWorkerThread[i].ThreadState == ThreadState.Aborted || arrWorkerThread[i].ThreadState == ThreadState.Stopped || arrWorkerThread[i].ThreadState == ThreadState.Unstarted)
                        {
                            arrWorkerThread[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        public void ShowWaiting()
        {
            ShowDialog(null);
        }



        /// <summary>
        /// Loader for the D02TS tab, following the same pattern as SendData_Dinhkem: show the tab,
        /// set the id and load on the UI thread, then count completion under the lock.
        /// </summary>
        public void SendData_D02TS959()
        {
            Invoke(new Action(()=> D02TS_959_TabPage.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrol_D02TS_959.IdRef = _idref));
            Invoke(new Action(()=> _usercontrol_D02TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Loader for the new D02TS tab, using the same show, set id, load and count pattern.
        /// </summary>
        public void SendData_D02TS959Moi()
        {
            Invoke(new Action(()=> D02TS_959_TabPageMoi.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrol_D02TS_959Moi.IdRef = _idref));
            Invoke(new Action(()=> _usercontrol_D02TS_959Moi.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Loader for the D01b tab, using the same show, set id, load and count pattern.
        /// </summary>
        public void SendData_D01bTS959()
        {
            Invoke(new Action(() => D01bTS_959_TabPage.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrol_D01bTS_959.IdRef = _idref));
            Invoke(new Action(()=> _usercontrol_D01bTS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Loader for the TK01 tab, using the same show, set id, load and count pattern.
        /// </summary>
        public void SendData_TK1TS959()
        {
            Invoke(new Action(() => TK01TS_959_TabPage.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrol_TK01TS_959.IdRef = _idref));
            Invoke(new Action(()=> _usercontrol_TK01TS_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Loader for the statement tab, using the same show, set id, load and count pattern.
        /// </summary>
        public void SendData_BangKe959()
        {
            Invoke(new Action(() => BangKe_959_TabPage.Tab.Visible = true));
            Invoke(new Action(()=> _usercontrol_BangKe_959.IdRef = _idref));
            Invoke(new Action(()=> _usercontrol_BangKe_959.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(form => form.Enabled, true);
                    Invoke(new Action(()=> KillThread()));
                }
            }
        }

        /// <summary>
        /// Closes the loading window. It is called on the UI thread by the last loader to finish.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion

        #region Hàm HideButton
        /// <summary>
        /// Stores b in _checkkeys, which decides whether ProcessCmdKey ignores the editing keys.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }
        #endregion

        /// <summary>
        /// Copy button; performs the same action as F7.
        /// </summary>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                F7_SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Import button; performs the same action as F8.
        /// </summary>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ThuBHXH_Load(object sender, EventArgs e)
        {

            try
            {
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Sets up the bottom bar for the new tab. First everything follows the stored flag for the
        /// active tab. Then data tabs turn every control on; the attachment tab turns off copy,
        /// import, reset, delete and the sample link but keeps the row hints; other tabs, the list
        /// and D01b, only enable delete and reset.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {


                bool check = lstVisibleTitleState.Count > 0 && uTab.ActiveTab.Index < lstVisibleTitleState.Count && lstVisibleTitleState[uTab.ActiveTab.Index];
                // Assigning cbHideTitle.Checked fires its CheckedChanged handler, which on the new
                // D02TS tab writes this same value back into lstVisibleTitleState.
                lbInsert.Visible = lbXoadong.Visible = lbfilemau.Visible = btnSaoChep.Enabled = btnNapDuLieu.Enabled = cbHideTitle.Checked = check;

                
                if (ultraTabPage_D02TS_959.Tab.Active || ultraTabPage_TK01TS_959.Tab.Active || ultraTabPage_D02TS_959Moi.Tab.Active ||
                    ultraTabPage_BangKe_959.Tab.Active)
                {
                    lbInsert.Visible = lbXoadong.Visible = lbfilemau.Visible = btnSaoChep.Enabled =
                        btnNapDuLieu.Enabled = btnXoa.Enabled = btnLamMoi.Enabled = true;
                }
                else if (ultraTabPage_DinhKem.Tab.Active)
                {
                    lbfilemau.Visible = btnSaoChep.Enabled = btnNapDuLieu.Enabled =
                        btnLamMoi.Enabled = btnXoa.Enabled = false;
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
                ex.ShowException();
            }
        }

        /// <summary>
        /// Asks the active tab's control for its sample file. The list, D01b and attachment tabs
        /// have none.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.FileMau();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.FileMau();
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959Moi.FileMau();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.FileMau();
                }

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Function keys act here before the focused control sees them. While _checkkeys is true,
        /// only F1, F4 and F12 still act. Every key except F12 is also passed to the base handler;
        /// F12 returns true, so it is consumed.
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
                    // F3 does nothing on the attachment tab; the delete button is also disabled
                    // there by the tab-change handler.
                    case Keys.F3:
                        if (_checkkeys) break;
                        if (!this.ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                      
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;
                    // Goes through the save button, so the confirmation dialog applies to F5 as
                    // well.
                    case Keys.F5:
                        if (_checkkeys) break;
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (_checkkeys) break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys) break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    // Esc reset likewise skips the attachment tab.
                    case Keys.Escape:
                        if (_checkkeys) break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickESC();
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ex.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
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
                ex.ShowException();
            }

        }

        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickESC();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }

        }

        /// <summary>
        /// Asks for confirmation, then validates and saves all visible tabs through ClickF5. The
        /// success message appears only when ClickF5 returns true, and focus returns to this button
        /// either way.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                              MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            // Closing goes through the shared exit helper with this control.
            FormatProcess.ApplicationExit(this);
        }
        #region Áp dụng coddig mới
        /// <summary>
        /// phương thức xóa hình ảnh của tab danh sách hồ sơ
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                // Only the list tab's image is cleared; markers on detail tabs remain until the
                // next save or Load_DanhSach.
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Validates the list and every visible tab, marks failing tabs with the error image and
        /// names them, and saves only when nothing failed; it returns true after a full save. The
        /// child ValidateData calls return true when they found an error, the opposite of the list
        /// control's result.
        /// </summary>
        public bool ClickF5()
        {

            bool flag = true;
            try
            {

                ZThreadLoadingFrm.ShowForm("Load thông tin" , 0);

                var umang = Assembly.GetExecutingAssembly();
                // The error image comes from an embedded resource. When it is missing, img stays
                // null and failing tabs simply get no image.
                Stream mng = umang.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap img = null;

                if (mng != null)
                {
                    img = new Bitmap(mng);
                }

                //kiểm tra dữ liệu ở các uctrol
                var check = _usercontrolDs.ValidateData();
                var formcheck = true;
                var dinhkemcheck = true;
                // A list error stops at once, before any detail tab is checked.
                if (!check)
                {
                    ZThreadLoadingFrm.CloseForm();
                    Invoke(new Action(()=> ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = (img);
                    return false;
                }

                //Reset hình ảnh cho tab page
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                StringBuilder sbuild = new StringBuilder();
                // formcheck is overwritten by each visible tab in turn, while flag records whether
                // any of them reported an error.
                if (ultraTabPage_TK01TS_959.Tab.Visible)
                {
                    formcheck = _usercontrol_TK01TS_959.ValidateData();
                    if (!formcheck)
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = (img);
                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_TK01TS_959.Tab.Text));
                    }
                }

                if (ultraTabPage_D02TS_959.Tab.Visible)
                {

                    formcheck = _usercontrol_D02TS_959.ValidateData();
                    if (!formcheck)
                    {
                        ultraTabPage_D02TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D02TS_959.Tab.Appearance.Image = (img);
                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_D02TS_959.Tab.Text));
                    }
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Visible)
                {
                    formcheck = _usercontrol_D02TS_959Moi.ValidateData();
                    if (!formcheck)
                    {
                        ultraTabPage_D02TS_959Moi.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D02TS_959Moi.Tab.Appearance.Image = (img);
                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_D02TS_959Moi.Tab.Text));
                    }
                }

                if (ultraTabPage_D01bTS_959.Tab.Visible)
                {
                    formcheck = _usercontrol_D01bTS_959.ValidateData();
                    if (!formcheck)
                    {
                        ultraTabPage_D01bTS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01bTS_959.Tab.Appearance.Image = (img);

                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_D01bTS_959.Tab.Text));

                    }
                }

                if (ultraTabPage_BangKe_959.Tab.Visible)
                {
                    formcheck = _usercontrol_BangKe_959.ValidateData();
                    if (!formcheck)
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = (img);
                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_BangKe_959.Tab.Text));
                    }
                }
                // The attachment tab uses its own result variable, dinhkemcheck, with the same
                // inverted meaning.
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    dinhkemcheck = _usercontrolDinhKem.ValidateData();
                    if (!dinhkemcheck)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = (img);
                        flag = false;
                        sbuild.Append(string.Format("\r\n\tLỗi nhập dữ liệu tại {0}", ultraTabPage_DinhKem.Tab.Text));
                    }
                }
                // Any error returns before anything is written, so saving is all or nothing across
                // tabs.
                if (!flag)
                {
                    
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(string.Format(MainResource.msgErrorGhi, sbuild), MainResource.textCaption, MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                    return false;
                }

                // Reached only when every visible tab returned false, so formcheck is false and
                // each visible tab is saved, the list first. If no detail tab is visible,
                // formcheck is still true, but then none of the branches below runs.
                if (check)
                {
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_TK01TS_959.Tab.Visible)
                    {
                        if (!formcheck)
                        {
                            _usercontrol_TK01TS_959.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_D02TS_959.Tab.Visible)
                    {
                        if (!formcheck)
                        {
                            _usercontrol_D02TS_959.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_D02TS_959Moi.Tab.Visible)
                    {
                        if (!formcheck)
                        {
                            _usercontrol_D02TS_959Moi.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_D01bTS_959.Tab.Visible)
                    {
                        if (!formcheck)
                        {
                            _usercontrol_D01bTS_959.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_BangKe_959.Tab.Visible)
                    {
                        if (!formcheck)
                        {
                            _usercontrol_BangKe_959.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!dinhkemcheck)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }

                // On success the progress window is closed here, so every return path closes the
                // progress window exactly once. After an exception, flag is set to false.
                ZThreadLoadingFrm.CloseForm();
                return flag;
            }
            catch (Exception ex)
            {
                // On an exception the method reports failure and still closes the loading window
                // before showing the error.
                flag = false;
                ZThreadLoadingFrm.CloseForm();
                ex.ShowException();
            }
            return flag;
        
        }

        /// <summary>
        /// F11 deletes the current row through the active tab's control. The list and D01b tabs
        /// have no row delete here.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.XoaDong();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.XoaDong();
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959Moi.XoaDong();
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
                ex.ShowException();
            }
        }

        /// <summary>
        /// F2 inserts a row on the active tab. The attachment tab gets a row with the placeholder
        /// file value and a fixed link-id literal.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.Keys_Insert();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.Keys_Insert();
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959Moi.Keys_Insert();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.Keys_Insert();
                }

                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    var dict = new Dictionary<string, string>
                                   {
                                       {MainResource.txt_attachfile, MainResource.valueInsertRow},
                                       { MainResource.txt_idLienket, "152715"}
                                   };
                    _usercontrolDinhKem.Keys_Insert(dict);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Deletes through the shared BaseClass.Xoa for the tab strip. When that succeeds on the
        /// list tab, the list tab is reselected, tabs are reloaded from the check states and its
        /// error image is cleared.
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
                ex.ShowException();
            }
        }

        /// <summary>
        /// Reset works like ClickF3, but goes through BaseClass.LamMoi.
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
                ex.ShowException();
            }
        }

        /// <summary>
        /// F8 imports into the active tab's control, and D02 is told whether TK01 is visible. An
        /// IOException gets its own file-in-use message key.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
              
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.NapDuLIeu();
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.NapDuLIeu(ultraTabPage_TK01TS_959.Tab.Visible);
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959Moi.NapDuLIeu();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.NapDuLIeu();
                }
            }
            catch (IOException ioex)
            {
                ioex.ShowException(false, AlertResource.Error_FileBeUsed_Key);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// F7 opens the copy dialog of the active tab's control with the period type, the numeric
        /// id and the period itself. A non-numeric _idref makes int.Parse throw, and the exception
        /// is shown.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),Kykekhai);
                }
                if (ultraTabPage_D02TS_959.Tab.Active)
                {
                    _usercontrol_D02TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),Kykekhai);
                }
                if (ultraTabPage_D02TS_959Moi.Tab.Active)
                {
                    _usercontrol_D02TS_959Moi.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Only the new D02TS tab reacts: it hides or shows its title and stores the choice under
        /// that tab's index, which SelectedTabChanged restores when the tab is selected again. The
        /// check box itself is hidden in the designer.
        /// </summary>
        private void cbHideTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (ultraTabPage_D02TS_959Moi.Tab.Active)
            {
                _usercontrol_D02TS_959Moi.HideTitle(cbHideTitle.Checked);
                lstVisibleTitleState[uTab.ActiveTab.Index] = cbHideTitle.Checked;
            }

            if (ultraTabPage_BangKe_959.Tab.Active)
            {
            }

            if (ultraTabPage_DinhKem.Tab.Active)
            {
            }
        }
        #endregion
    }
}
