/*
 * Runs a tabbed WinForms screen in which a list of document records (the DanhSach tab) decides
 * which of three data-entry tabs are shown: TK01TS_959, DK04_959 and DK05_959. An attachment tab
 * sits beside them. A KyKeKhai period control drives the screen through events. Choosing a period
 * pushes the period values and an id reference into every child control, and SetIdRefAllTab then
 * reloads the record list and starts one loader thread per checked record plus one for
 * attachments; each thread marshals its tab's load onto the UI thread and counts itself done under
 * a lock. Toolbar buttons and function keys are routed to whichever tab is active, and ClickF5
 * validates the record list and each visible tab before saving them in order. Row changes reported
 * by the DK04 and DK05 grids are merged into one shared id list that is handed back to the TK01TS
 * control on every change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;
using vBHXH.Utils;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.FrmUserControl;

using System.Threading;
using Infragistics.Win;
using Infragistics.Shared;
using nhibernateCor.Domain;
using sdenum;
namespace vBHXH.Frm
{
    /// <summary>
    /// Each of the five tab pages holds one child control docked into its panel; a tab's Visible
    /// state, not a separate flag, decides whether that child is validated, saved or loaded.
    /// </summary>
    public class _501_CapTheBHYT : BaseDanhsach
    {
         /// <summary>
         /// Record list control; its LstDanhMucHs decides which data tabs load, and its
         /// ValidateData and Ghi_DanhSachHoSo run first in ClickF5.
         /// </summary>
         private readonly _501_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// The three data-entry children; each receives IdRef (DK04 and DK05 also the period
        /// values) and is loaded, validated and saved only while its tab is visible.
        /// </summary>
        private readonly TK01_TS_959 _usercontrol_TK01TS_959;
        private readonly DK04_959 _usercontrol_DK04_959;
        private readonly DK05_TS_959 _usercontrol_DK05_959;
        /// <summary>
        /// Period control; its events are wired to this screen in the constructor, and F1 and F4
        /// call into it directly.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// Attachment child; every SetDataFormChildTest batch loads it whatever the record list
        /// says, and record checks in the list insert or remove attachment rows in it.
        /// </summary>
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id reference shared with every child; it starts as AppResource.NGHIEPVUTHUBHXH until
        /// SetIdRefAllTab replaces it, and F7 parses it as an integer.
        /// </summary>
        private string _idref = AppResource.NGHIEPVUTHUBHXH;
        /// <summary>
        /// Set from the period control's HideButton event; while true, ProcessCmdKey ignores F2,
        /// F3, F5, F7, F8, F11 and Escape, though the toolbar buttons themselves do not read it.
        /// </summary>
        private bool _checkkeys;
        private bool isDinhkem = false;
        /// <summary>
        /// Ids gathered from DK04/DK05 change events; the list is passed into each
        /// GetDataDK04/GetDataDK05 call, and the handlers below only ever append new ids to it.
        /// </summary>
        private List<string> lstDeletedTK01 = new List<string>();
        private int indexLater;

        /// <summary>
        /// ShowWaiting raises ShowDialog with a null sender; the other events are declared for
        /// subscribers of this screen.
        /// </summary>
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler(object sender);

        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler1(object sender);

        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler2(object sender, string msg);

        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler3(object sender);

        public event CustomHandler4 KillThreadLoading;

        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// Tab page accessors; SetDataFormChild and the loader threads toggle Tab.Visible through
        /// them, while other methods use the backing fields directly, so replacing a page through a
        /// setter changes which page those fields refer to as well.
        /// </summary>
        public UltraTabPageControl TK01TS_959_TabPage
        {
            get { return ultraTabPage_TK01TS_959; }
            set { this.ultraTabPage_TK01TS_959 = value; }
        }

        public UltraTabPageControl DK04_959_TabPage
        {
            get { return ultraTabPage_DK04_959; }
            set { this.ultraTabPage_DK04_959 = value; }
        }

        public UltraTabPageControl DK05_959_TabPage
        {
            get { return ultraTabPage_DK05_959; }
            set { this.ultraTabPage_DK05_959 = value; }
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { this.ultraTabPage_DinhKem = value; }
        }

        /// <summary>
        /// Current declaration period; set by the constructor, replaced by LoadKyKeKhai with the
        /// first entry, and read by F7 for its Loai and as the whole object.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Wires the period control's events first, then docks each child into its tab panel, and
        /// recomputes tab order only after every panel is filled. Any exception is reported through
        /// FormatProcess.ShowException, and the readonly child fields not yet assigned stay null.
        /// </summary>
        public _501_CapTheBHYT(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                this._usercontrolKyKeKhai = new KyKeKhai();
                this._usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                this._usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                this._usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl; //Kiểm tra nếu không có dữ liệu hoặc chọn bản ghi tab control ẩn
                this._usercontrolKyKeKhai.LoadDotThangNam += SetDotNgayThang;
                this._usercontrolKyKeKhai.HideButton += HideButton;
                this._usercontrolDs = new _501_DanhSachHoSo();
                // Docks the record list into its tab panel; the other children follow the same
                // pattern.
                ControlsProcess.AddControlToPanel(this.panel_DanhSach, this._usercontrolDs, "", "");
                // Each record check in the list goes to CheckHoSo, which shows, hides or loads a
                // single tab.
                this._usercontrolDs.CheckHoSo += CheckHoSo;
                this._usercontrol_TK01TS_959 = new TK01_TS_959(false);
                ControlsProcess.AddControlToPanel(this.panel_TK01TS_959, this._usercontrol_TK01TS_959, "", "");
                this._usercontrol_DK04_959 = new DK04_959();
                ControlsProcess.AddControlToPanel(this.panel_DK04_959, this._usercontrol_DK04_959, "", "");
                this._usercontrol_DK05_959 = new DK05_TS_959();
                ControlsProcess.AddControlToPanel(this.panel_DK05_959, this._usercontrol_DK05_959, "", "");
                this.Kykekhai = kykekhai;
                this._usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(this.panel_Dinhkem, this._usercontrolDinhKem, "", "");
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                // Grid changes in DK04 and DK05 feed the TK01 control through the two ChangeData
                // handlers below.
                this._usercontrol_DK05_959.ChangeData += _usercontrolDK05_ChangeData;
                this._usercontrol_DK04_959.ChangeData += _usercontrolDK04_ChangeData;
                // Ctrl+Tab and Ctrl+Shift+Tab mappings are removed from uTab so those keys no
                // longer switch its tabs. Matches are gathered first and removed in a second loop,
                // because removing inside the foreach would change the collection being
                // enumerated.
                List<KeyActionMappingBase> removedMappings = new List<KeyActionMappingBase>();
                foreach (KeyActionMappingBase mapping in this.uTab.KeyActionMappings)
                {
                    if (mapping.KeyCode == Keys.Tab)
                    {
                        if (mapping.SpecialKeysRequired == SpecialKeys.Ctrl || mapping.SpecialKeysRequired == SpecialKeys.CtrlShift)
                        {
                            removedMappings.Add(mapping);
                        }
                    }
                }
                foreach (KeyActionMappingBase mapping in removedMappings)
                    this.uTab.KeyActionMappings.Remove(mapping);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hands the changed DK05 grid, its DK05-to-TK01 map and the ids collected so far to the
        /// TK01 control, then merges the returned ids into lstDeletedTK01. Example: with {a, b}
        /// stored and {b, c} returned, only c is appended, giving {a, b, c}. The sender is cast to
        /// UltraGrid outside any try, so another sender type throws InvalidCastException to the
        /// caller.
        /// </summary>
        private void _usercontrolDK05_ChangeData(object sender, DK05_TS_959.DataChangeEventArgs dataChange)
        {
            List<string> lstDeleted_Ret = new List<string>();
            lstDeleted_Ret = _usercontrol_TK01TS_959.GetDataDK05((UltraGrid)sender, dataChange.dicMap_DK05_TK01, lstDeletedTK01);
            if (lstDeleted_Ret.Count > 0)
            {
                foreach (string strsId in lstDeleted_Ret)
                {
                    bool isHasItem = false;
                    foreach (string strIdDaLuu in lstDeletedTK01)
                    {
                        if (strIdDaLuu == strsId)
                        {
                            isHasItem = true;
                            break;
                        }
                    }
                    if (!isHasItem)
                        lstDeletedTK01.Add(strsId);
                }
            }
        }

        /// <summary>
        /// Same merge as the DK05 handler using DK04's map and GetDataDK04; the linear scan keeps
        /// each id once, costing one pass over the stored list for every returned id.
        /// </summary>
        private void _usercontrolDK04_ChangeData(object sender, DK04_959.DataChangeEventArgs dataChange)
        {
            List<string> lstDeleted_Ret = new List<string>();
            lstDeleted_Ret = _usercontrol_TK01TS_959.GetDataDK04((UltraGrid)sender, dataChange.dicMapDK04_TK01, lstDeletedTK01);
            if (lstDeleted_Ret.Count > 0)
            {
                foreach (string strsId in lstDeleted_Ret)
                {
                    bool isHasItem = false;
                    foreach (string strIdDaLuu in lstDeletedTK01)
                    {
                        if (strIdDaLuu == strsId)
                        {
                            isHasItem = true;
                            break;
                        }
                    }
                    if (!isHasItem)
                        lstDeletedTK01.Add(strsId);
                }
            }
        }
        //Hiển thị đợt ngày tháng năm đóng
        public void SetDotNgayThang(object sender, int dot, int thang, int nam)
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

        /// <summary>
        /// Copies batch (dot), month and year into DK04, DK05 and the record list; the list takes
        /// month and year as strings, so thang 3 becomes "3".
        /// </summary>
        public void GanDotThangNam(int dot,int thang,int nam)
        {
            try
            {
                this._usercontrol_DK04_959.Thang = thang;
                this._usercontrol_DK04_959.Nam = nam;
                this._usercontrol_DK04_959.Dot = dot;
                this._usercontrol_DK05_959.Thang = thang;
                this._usercontrol_DK05_959.Nam = nam;
                this._usercontrol_DK05_959.Dot = dot;
                this._usercontrolDs.Dot = dot;
                this._usercontrolDs.Thang = thang.ToString();
                this._usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Subscribed to LoadAllDanhSach: clears the error icon on every tab, then enables or
        /// disables the whole tab control with b, so false blocks switching and editing on all
        /// tabs.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var tab in this.uTab.Tabs)
                {
                    tab.Appearance.Image = null;

                }
                this.uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Takes the first period and replays what the period control's events would do: hide the
        /// three data tabs, clear icons and enable the tab control, push period values, clear
        /// _checkkeys, then set the id reference, which reloads the list and starts tab loading. An
        /// empty list changes nothing; a null list throws inside the try and is reported.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    this.Kykekhai = lstKyKeKhai[0];
                    this.Hide_All_TabControl(null, false);
                    this.Load_DanhSach(null, true);
                    this.SetDotNgayThang(null, this.Kykekhai.Dot, this.Kykekhai.Thang, this.Kykekhai.Nam);
                    this.HideButton(null, 0, false);
                    this.SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    // Returns the view to the first tab, the record list, whichever tab was active
                    // before.
                    if (this.uTab.Tabs.Count > 0)
                    {
                        this.uTab.SelectedTab = this.uTab.Tabs[0];
                        this.uTab.ActiveTab = this.uTab.Tabs[0];

                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Subscribed to LoadAllForm: stores idRef, gives it to every child, reloads the record
        /// list, then shows and loads tabs from it. The list reload must come before
        /// LoadTabByCheckState because that reads LstDanhMucHs. idtaikhoan is not used.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                this._idref = idRef;
                this._usercontrolDs.IdRef = idRef;
                this._usercontrolDs.Load_FormDanhSach();
                this._usercontrol_TK01TS_959.IdRef = idRef;
                this._usercontrol_DK04_959.IdRef = idRef;
                this._usercontrol_DK05_959.IdRef = idRef;
                this._usercontrolDinhKem.IdRef = idRef;
                this.LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Starts a loading batch only when the record list has at least one record; with an empty
        /// list no threads start and tab visibility stays as it was.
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
        /// Subscribed to HideAllForm: shows or hides the three data-entry tabs together; the record
        /// list and attachment tabs are left as they are.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                    this.ultraTabPage_DK04_959.Tab.Visible = b;
                    this.ultraTabPage_DK05_959.Tab.Visible = b;
                    this.ultraTabPage_TK01TS_959.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Subscribed to the list control's CheckHoSo; each check or uncheck is forwarded with the
        /// record name i, a file name and a link id.
        /// </summary>
        public void CheckHoSo(object sender,bool checkState, string i,string filename,string idLienKet)
        {
            try
            {
                this.SetDataFormChild(checkState,i,filename,idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Handles one record change synchronously on the calling thread, unlike the threaded
        /// batch. For the data records, checking shows the tab, sets IdRef and loads it; unchecking
        /// only hides the tab without clearing its data, so ClickF5 skips it rather than emptying
        /// it.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // i is compared with Equals, so a name that differs from the resource text in case
                // or spacing matches no branch.
                if (i.Equals(MainResource.txttk01ts959))
                {
                    if (check)
                    {
                        this.TK01TS_959_TabPage.Tab.Visible = true;
                        this._usercontrol_TK01TS_959.IdRef = _idref;
                        this._usercontrol_TK01TS_959.LoadForm();
                    }
                    else
                    {
                        this.TK01TS_959_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(MainResource.txtdk04ts959))
                {
                    if (check)
                    {
                        this.DK04_959_TabPage.Tab.Visible = true;
                        this._usercontrol_DK04_959.IdRef = _idref;
                        this._usercontrol_DK04_959.LoadForm();
                    }
                    else
                        this.DK04_959_TabPage.Tab.Visible = false;
                }
                if (i.Equals(MainResource.txtdk05ts959))
                {
                    if (check)
                    {
                        this.DK05_959_TabPage.Tab.Visible = true;
                        this._usercontrol_DK05_959.IdRef = _idref;
                        this._usercontrol_DK05_959.LoadForm();
                    }
                    else
                        this.DK05_959_TabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    // This attachment branch is the else of the DK05 test, so it runs only when i
                    // is not the DK05 record name. Checking inserts a row keyed by table name
                    // (filename) and reference id (idLienKet); unchecking removes the row with
                    // that id.
                    if (check)
                    {
                        Dictionary<string, string> InsertData = new Dictionary<string, string> { { MainResource.TableName.ToLower(), filename }, { MainResource.TableIDRef.ToLower(), idLienKet } };
                        this._usercontrolDinhKem.Keys_Insert(InsertData);
                    }
                    else
                        this._usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Same action as F7, but without the _checkkeys gate that ProcessCmdKey applies.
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

        /// <summary>
        /// Same action as F8, also without the _checkkeys gate.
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

        private void ThuBHXH_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Turns every toolbar control off, then on again as the active tab allows. The three data
        /// tabs get the row hints, template link, copy and load. The attachment tab keeps only the
        /// row hints and disables delete and refresh. Any other tab, including the record list,
        /// re-enables delete and refresh.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                this.lbInsert.Visible = false;
                this.lbXoadong.Visible = false;
                this.lbfilemau.Visible = false;
                this.btnSaoChep.Enabled = false;
                this.btnNapDuLieu.Enabled = false;
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                }

                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                }

                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                }

                if (this.ultraTabPage_DinhKem.Tab.Active)
                {
                    this.lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = false;
                    this.lbInsert.Visible = true;
                    this.lbXoadong.Visible = true;
                    this.btnXoa.Enabled = false;

                }else{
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
        /// Opens the template of the active data tab; on the record list or attachment tab nothing
        /// happens, and the tab-change handler hides the link there.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.FileMau();
                }
                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    _usercontrol_DK04_959.FileMau();
                }
                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    _usercontrol_DK05_959.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sees function keys before child controls do. F1 and F4 go to the period control and F12
        /// clicks Close regardless of _checkkeys; the editing keys are ignored while _checkkeys is
        /// true. F3 and Escape also do nothing on the attachment tab. F12 returns true so the key
        /// is consumed; every other key still reaches the base implementation afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        this._usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        if (this._checkkeys)
                            break;
                        if(this.ultraTabPage_DinhKem.Tab.Active){
                            break;
                        }else{
                            ClickF3();
                        }
                        break;
                    case Keys.F4:
                        this._usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F5:
                        if (this._checkkeys)
                            break;
                        // F5 goes through the Save button, so it asks for confirmation just as a
                        // click does.
                        this.btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (this._checkkeys)
                            break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (this._checkkeys)
                            break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (this._checkkeys)
                            break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        this.btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (this._checkkeys)
                            break;
                        ClickInsert();
                        break;
                   
                    case Keys.Escape:
                        if (this._checkkeys)
                            break;
                        if (this.ultraTabPage_DinhKem.Tab.Active)
                        {
                            break;
                        }
                        else
                        {
                            ClickESC();
                        }
                        break;
                    // These cases do nothing here; the keys still reach the base handler below.
                    case Keys.Control | Keys.Tab:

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
                FormatProcess.ShowException(ex);
                // The base handler still runs after a reported exception, so the key is not lost.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Same as F3 without the _checkkeys or attachment-tab checks; on the attachment tab the
        /// button is disabled instead.
        /// </summary>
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
        /// Same as Escape; on the attachment tab the tab-change handler disables this button.
        /// </summary>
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

        /// <summary>
        /// Asks for confirmation, runs ClickF5 and shows success only when it returns true;
        /// failures have already shown their own messages inside ClickF5. Focus returns to Save
        /// either way.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    this.btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Closes through FormatProcess.ApplicationExit, passing this screen.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// Removes, on all five tabs, the error icon that ClickF5 puts on failing tabs.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                this.ultraTabPage_DK04_959.Tab.Appearance.Image = null;
                this.ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                this.ultraTabPage_DK05_959.Tab.Appearance.Image = null;
                this.ultraTabPage_DinhKem.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Validates, then saves, returning true only when all saves ran. The record list is
        /// checked first; if it fails, nothing else is checked, its tab gets the error icon and
        /// false is returned. Each visible data or attachment tab is then validated, and any
        /// failure stops before anything is saved. The loading screen is closed on every exit,
        /// including the catch.
        /// </summary>
        public bool ClickF5()
        {
            bool valid = true;
            try
            {
                ZThreadLoadingFrm.ShowForm(AppResource.LOADINGSCREEN, 0);
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The error icon is read from an embedded resource; if the stream is not found, bm
                // stays null and failing tabs show no icon.
                System.IO.Stream myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap bm = null;
                if (myStream != null)
                {
                    bm = new Bitmap(myStream);
                }
                bool state = _usercontrolDs.ValidateData();
                bool valid_TK01TS = true; bool valid_DinhKem = true;
                if (!state)
                {
                    ZThreadLoadingFrm.CloseForm();
                    this.Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    this.ultraTabPage_DanhSach.Tab.Appearance.Image = bm;
                    valid = false;
                    return valid;
                }
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                StringBuilder strMsg = new StringBuilder();
                if (this.ultraTabPage_TK01TS_959.Tab.Visible)
                {
                    // A true result from a child's ValidateData counts as a failure here: the tab
                    // gets the error icon, valid becomes false and the tab's label is appended.
                    valid_TK01TS = this._usercontrol_TK01TS_959.ValidateData();
                    if (!valid_TK01TS)
                    {
                        this.ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_TK01TS_959.Tab.Appearance.Image = bm;
                        valid = false;
                        // Each failing tab appends its label and a comma, so two failures put
                        // "A,B," into the msgErrorGhi format.
                        strMsg.Append(
                            string.Format("{0},",
                                          MainResource.msgErrorGhi_KhaiTS));
                    }
                }

                if (this.ultraTabPage_DK04_959.Tab.Visible)
                {
                    // valid_TK01TS is reused for DK04 and DK05, so afterwards it holds the result
                    // of the last visible data tab checked.
                    valid_TK01TS = this._usercontrol_DK04_959.ValidateData();
                    if (!valid_TK01TS)
                    {
                        this.ultraTabPage_DK04_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_DK04_959.Tab.Appearance.Image = bm;
                        valid = false;
                        strMsg.Append(
                            string.Format("{0},",
                                          MainResource.msgErrorGhi_DanhsachTS));
                    }
                }

                if (this.ultraTabPage_DK05_959.Tab.Visible)
                {
                    valid_TK01TS = this._usercontrol_DK05_959.ValidateData();
                    if (!valid_TK01TS)
                    {
                        this.ultraTabPage_DK05_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_DK05_959.Tab.Appearance.Image = bm;
                        valid = false;
                        strMsg.Append(string.Format("{0},", MainResource.msgErrorGhi_QD595));
                    }
                }
                if (this.ultraTabPage_DinhKem.Tab.Visible)
                {
                    valid_DinhKem = this._usercontrolDinhKem.ValidateData();
                    if (!valid_DinhKem)
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = bm;
                        valid = false;
                        strMsg.Append(string.Format("{0},", MainResource.txt_DinhKem));
                    }
                }
                if (!valid)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(string.Format(MainResource.msgErrorGhi, strMsg.ToString()), MainResource.textCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }
                // Reached only when every visible tab returned false, so each visible child is
                // saved, the record list first and then the tabs in order. If no data tab is
                // visible, valid_TK01TS keeps its initial true, but every data save block is then
                // skipped by its visibility test.
                if (state)
                {
                    this._usercontrolDs.Ghi_DanhSachHoSo();
                    if (this.ultraTabPage_TK01TS_959.Tab.Visible)
                    {
                        if (!valid_TK01TS)
                        {
                            _usercontrol_TK01TS_959.SaveAndLoad();
                        }
                    }

                    if (this.ultraTabPage_DK04_959.Tab.Visible)
                    {
                        if (!valid_TK01TS)
                        {
                            _usercontrol_DK04_959.SaveAndLoad();
                        }
                    }

                    if (this.ultraTabPage_DK05_959.Tab.Visible)
                    {
                        if (!valid_TK01TS)
                        {
                            _usercontrol_DK05_959.SaveAndLoad();
                        }
                    }
                    if (this.ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!valid_DinhKem)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }


                }
                if (!valid)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                ZThreadLoadingFrm.CloseForm();
                return valid;
            }
            catch (Exception ex)
            {
                ZThreadLoadingFrm.CloseForm();
                valid = false;
                FormatProcess.ShowException(ex);
            }
            return valid;
        }

        /// <summary>
        /// Deletes the current row in the active tab, including the attachment tab; on the record
        /// list tab it does nothing.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    this._usercontrol_TK01TS_959.XoaDong();
                }
                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    this._usercontrol_DK04_959.XoaDong();
                }
                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    this._usercontrol_DK05_959.XoaDong();
                }
                if (this.ultraTabPage_DinhKem.Tab.Active)
                {
                    this._usercontrolDinhKem.XoaDong();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Adds a row in the active tab.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    this._usercontrol_TK01TS_959.Keys_Insert();
                }
                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    this._usercontrol_DK04_959.Keys_Insert();
                }
                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    this._usercontrol_DK05_959.Keys_Insert();
                }

                if (this.ultraTabPage_DinhKem.Tab.Active)
                {
                    // The attachment row takes the fixed table name MainResource.txtIHeSobigoc2nam
                    // in lower case and the id AppResource.NGHIEPVUTHUBHXH, not the current
                    // _idref.
                    Dictionary<string, string> InsertData = new Dictionary<string, string> { { MainResource.TableName.ToLower(), MainResource.txtIHeSobigoc2nam.ToLower() }, { MainResource.TableIDRef.ToLower(), AppResource.NGHIEPVUTHUBHXH } };
                    this._usercontrolDinhKem.Keys_Insert(InsertData);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Passes deletion to BaseClass.Xoa with the tab control and whether the record list is
        /// active. Only a successful delete on the record list tab reselects it, reloads the data
        /// tabs from the list and clears all error icons; success on another tab leaves the tabs as
        /// they are.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                bool valid = BaseClass.Xoa(this.uTab, this.ultraTabPage_DanhSach.Tab.Active);
                if (valid && this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.uTab.SelectedTab = this.ultraTabPage_DanhSach.Tab;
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
        /// Same pattern as ClickF3 with BaseClass.LamMoi, so a successful refresh on the record
        /// list rebuilds the visible tabs.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                bool valid = BaseClass.LamMoi(this.uTab, this.ultraTabPage_DanhSach.Tab.Active);
                if (valid && this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.uTab.SelectedTab = this.ultraTabPage_DanhSach.Tab;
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
        /// Loads data into the active data tab; an IOException is reported with the
        /// Error_FileBeUsed_Key message instead of the generic one.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    this._usercontrol_TK01TS_959.NapDuLIeu();
                }
                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    this._usercontrol_DK04_959.NapDuLIeu();
                }
                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    this._usercontrol_DK05_959.NapDuLIeu();
                }
            }
            catch (System.IO.IOException ioe)
            {
                FormatProcess.ShowException(ioe, false, AlertResource.Error_FileBeUsed_Key);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Opens the copy dialog on the active data tab with the period type as text, the id
        /// reference as an integer and the period itself. int.Parse throws FormatException when
        /// _idref is not an integer string, and a null Kykekhai throws on Loai; the catch reports
        /// both.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (this.ultraTabPage_TK01TS_959.Tab.Active)
                {
                    this._usercontrol_TK01TS_959.ShowDialogSaoChep(this.Kykekhai.Loai.ToString(), int.Parse(this._idref), this.Kykekhai);
                }
                if (this.ultraTabPage_DK04_959.Tab.Active)
                {
                    this._usercontrol_DK04_959.ShowDialogSaoChep(this.Kykekhai.Loai.ToString(), int.Parse(this._idref), this.Kykekhai);
                }
                if (this.ultraTabPage_DK05_959.Tab.Active)
                {
                    this._usercontrol_DK05_959.ShowDialogSaoChep(this.Kykekhai.Loai.ToString(), int.Parse(this._idref), this.Kykekhai);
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

        /// <summary>
        /// Disposes the designer components, then the base control, which disposes the controls it
        /// contains.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Each ultraTabPage_* page holds one panel_* that receives the matching child control in
        /// the constructor.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_Dinhkem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK01TS_959;
        private System.Windows.Forms.Panel panel_TK01TS_959;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DK04_959;
        private System.Windows.Forms.Panel panel_DK04_959;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DK05_959;
        private System.Windows.Forms.Panel panel_DK05_959;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.ultraTabPage_TK01TS_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS_959 = new System.Windows.Forms.Panel();
            this.panel_DK04_959 = new System.Windows.Forms.Panel();
            this.panel_DK05_959 = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_Dinhkem = new System.Windows.Forms.Panel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPage_DK04_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPage_DK05_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_TK01TS_959.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_TK01TS_959);
            this.uTab.Controls.Add(this.ultraTabPage_DK04_959);
            this.uTab.Controls.Add(this.ultraTabPage_DK05_959);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(185, 0);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.VerticalLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_DK04_959;
            ultraTab2.Text = "Danh sách TS";
            ultraTab3.TabPage = this.ultraTabPage_DK05_959;
            ultraTab3.Text = "QĐ 595";
            ultraTab4.TabPage = this.ultraTabPage_TK01TS_959;
            ultraTab4.Text = "TK Tham Gia";
            ultraTab5.TabPage = this.ultraTabPage_DinhKem;
            ultraTab5.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_DanhSach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new System.Drawing.Size(778, 318);
            this.panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_TK01TS_959
            // 
            this.ultraTabPage_TK01TS_959.Controls.Add(this.panel_TK01TS_959);
            this.ultraTabPage_TK01TS_959.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_TK01TS_959.Name = "ultraTabPage_TK01TS_959";
            this.ultraTabPage_TK01TS_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK01TS_959
            // 
            this.panel_TK01TS_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS_959.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS_959.Name = "panel_TK01TS_959";
            this.panel_TK01TS_959.Size = new System.Drawing.Size(778, 318);
            this.panel_TK01TS_959.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_Dinhkem.Name = "panel_Dinhkem";
            this.panel_Dinhkem.Size = new System.Drawing.Size(778, 318);
            this.panel_Dinhkem.TabIndex = 2;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance1;
            this.btnNapDuLieu.Location = new System.Drawing.Point(205, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp Dữ liệu (F8)";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance2;
            this.btnSaoChep.Location = new System.Drawing.Point(347, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao Chép (F7)";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance3;
            this.btnLamMoi.Location = new System.Drawing.Point(487, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm Mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new System.Drawing.Point(631, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance5;
            this.btnGhi.Location = new System.Drawing.Point(744, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new System.Drawing.Point(857, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11 : Xóa dòng";
            this.lbXoadong.Click += new System.EventHandler(this.lbXoadong_Click);
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2 : Thêm dòng";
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
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(967, 66);
            this.panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(242, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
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
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Controls.Add(this.panel_KyKeKhai);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(967, 347);
            this.panel2.TabIndex = 20;
            this.panel2.Controls.SetChildIndex(this.panel_KyKeKhai, 0);
            this.panel2.Controls.SetChildIndex(this.uTab, 0);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(185, 347);
            this.panel_KyKeKhai.TabIndex = 19;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(778, 318);
            // 
            // ultraTabPage_DK04_959
            // 
            this.ultraTabPage_DK04_959.Controls.Add(this.panel_DK04_959);
            this.ultraTabPage_DK04_959.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DK04_959.Name = "ultraTabPage_DK04_959";
            this.ultraTabPage_DK04_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DK04_959
            // 
            this.panel_DK04_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DK04_959.Location = new System.Drawing.Point(0, 0);
            this.panel_DK04_959.Name = "panel_DK04_959";
            this.panel_DK04_959.Size = new System.Drawing.Size(778, 318);
            this.panel_DK04_959.TabIndex = 0;
            // 
            // ultraTabPage_DK05_959
            // 
            this.ultraTabPage_DK05_959.Controls.Add(this.panel_DK05_959);
            this.ultraTabPage_DK05_959.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DK05_959.Name = "ultraTabPage_DK05_959";
            this.ultraTabPage_DK05_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DK05_959
            // 
            this.panel_DK05_959.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DK05_959.Location = new System.Drawing.Point(0, 0);
            this.panel_DK05_959.Name = "panel_DK05_959";
            this.panel_DK05_959.Size = new System.Drawing.Size(778, 318);
            this.panel_DK05_959.TabIndex = 0;
            // 
            // _501_CapTheBHYT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_501_CapTheBHYT";
            this.Size = new System.Drawing.Size(967, 413);
            this.Load += new System.EventHandler(this.ThuBHXH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_TK01TS_959.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Loader threads in the current batch and how many have finished; the thread that brings
        /// the count up to the total re-enables the screen and closes the loading form.
        /// </summary>
        int _totalThread;
        int _totalThreadCount;
        /// <summary>
        /// Guards the increment and the comparison together, so exactly one thread sees the count
        /// reach the total.
        /// </summary>
        readonly object _lockTotal = new object();

        /// <summary>
        /// Loader thread body for the attachment tab. Each UI step goes to the UI thread through
        /// Invoke, which waits for it, so the tab is shown, configured and loaded in that order
        /// before this thread counts itself finished.
        /// </summary>
        public void SendData_Dinhkem()
        {
            this.Invoke(new Action(() => this.DinhKem_TabPage.Tab.Visible = true));
                this.Invoke(new Action(() => this._usercontrolDinhKem.LoaiDinhKem = 0));
                this.Invoke(new Action(() => this._usercontrolDinhKem.IdRef = this._idref));
                this.Invoke(new Action(() => this._usercontrolDinhKem.LoadForm()));
                lock (_lockTotal)
                {
                    this._totalThreadCount++;
                    if (this._totalThreadCount == this._totalThread)
                    {
                        // This runs on a worker thread, so Enabled is set through
                        // ThreadProcess.SetPropertyThreadSafe and the loading form is closed
                        // through Invoke.
                        ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                        this.Invoke(new Action(() => KillThread()));
                    }
                }
        }

        /// <summary>
        /// Builds a batch of loader threads from the record list. Slot 0 always holds the
        /// attachment loader. A record whose name matches a data tab adds that tab's loader when
        /// checked, or hides the tab at once when unchecked; records matching no name are ignored.
        /// The array holds 20 threads, so more than 19 loaders throw IndexOutOfRangeException,
        /// which the catch reports before any thread starts.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] staThread = new Thread[20];
                int i = 0;
                // Both counters are reset here, so a batch started before the previous one
                // finished shares these counters with it.
                _totalThread = 0;
                _totalThreadCount = 0;

                staThread[i] = (new Thread(SendData_Dinhkem));
                i++;
                foreach (TrangThaiHoSo item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (item.TrangThai)
                        {
                            staThread[i] = (new Thread(SendData_TK1TS959));
                            i++;
                        }
                        else
                            this.TK01TS_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtdk04ts959))
                    {
                        if (item.TrangThai)
                        {
                            staThread[i] = (new Thread(SendData_DK04959));
                            i++;
                        }
                        else
                            this.DK04_959_TabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txtdk05ts959))
                    {
                        if (item.TrangThai)
                        {
                            staThread[i] = (new Thread(SendData_DK05959));
                            i++;
                        }
                        else
                            this.DK05_959_TabPage.Tab.Visible = false;
                    }
                }
                // The total is fixed before any thread starts, so an early finisher never compares
                // against a stale total. The attachment loader makes i at least 1, so the screen
                // is always disabled and the loading form shown. Example: two checked data records
                // give i = 3, and the third thread to finish closes the loading form.
                _totalThread = i;
                if (i > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(AppResource.LOADINGSCREEN, 0);
                }
                if (_totalThread > 0)
                {
                    // The array only ever holds new, unstarted threads, so each filled slot is
                    // started once; empty slots past i are skipped.
                    for (int j = 0; j < 20; j++)
                    {
                        if (staThread[j] == null)
                            continue;
                        if (staThread[j].ThreadState == System.Threading.ThreadState.Aborted || staThread[j].ThreadState == System.Threading.ThreadState.Stopped || staThread[j].ThreadState == System.Threading.ThreadState.Unstarted)
                        {
                            staThread[j].Start();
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
        /// Raises ShowDialog with a null sender; with no subscriber the event is null and the call
        /// throws NullReferenceException.
        /// </summary>
        public void ShowWaiting()
        {
            this.ShowDialog(null);
        }

        /// <summary>
        /// Loader for the TK01TS tab, with the same Invoke sequence and completion count as
        /// SendData_Dinhkem.
        /// </summary>
        public void SendData_TK1TS959()
        {
            this.Invoke(new Action(() => this.TK01TS_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => this._usercontrol_TK01TS_959.IdRef = _idref));
            this.Invoke(new Action(() => this._usercontrol_TK01TS_959.LoadForm()));
            lock (_lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Loader for the DK04 tab, with the same sequence and completion count.
        /// </summary>
        public void SendData_DK04959()
        {
            this.Invoke(new Action(() => this.DK04_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => this._usercontrol_DK04_959.IdRef = _idref));
            this.Invoke(new Action(() => this._usercontrol_DK04_959.LoadForm()));
            lock (_lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Loader for the DK05 tab, with the same sequence and completion count.
        /// </summary>
        public void SendData_DK05959()
        {
            this.Invoke(new Action(() => this.DK05_959_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => this._usercontrol_DK05_959.IdRef = _idref));
            this.Invoke(new Action(() => this._usercontrol_DK05_959.LoadForm()));
            lock (_lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Closes the loading form; it runs on the UI thread because the last loader calls it
        /// through Invoke.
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
        /// Subscribed to the period control's HideButton; only b is kept, in _checkkeys, while
        /// sender and a are ignored.
        /// </summary>
        public void HideButton(object sender,int a,bool b)
        {
            try
            {
                this._checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
           
        }


      
    }
}
