/*
 * Runs the screen for one declaration period: a list tab of document types plus twelve form tabs,
 * each tab hosting a grid control stored in UserControlList under that tab's key. Ticking a
 * document in the list shows and loads its tab, and unticking hides it. Events from the C70A grid
 * push copies, changes and per-row details into the other forms. LoadKyKeKhai must run first,
 * since it sets the period ID, clears every form and rebuilds the tabs. Saving (F5 or Ghi) checks
 * the employee quota, validates the list and every shown form, saves the forms and then the list.
 * Function keys map to these actions unless _checkkeys is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;

using sdenum;

using qualaza;

using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.FrmUserControl.QD_636;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public class _630_OD_TS_DS : BaseDanhsach
    {
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);
        public event CustomHandler ShowDialog;

        /// <summary>
        /// Hosts the document list on the first tab; its TabHasData and CheckHoSo events decide
        /// which form tabs are shown.
        /// </summary>
        private readonly _630_DanhSachHoSo _usercontrolDs;

        private readonly C70A_636 _usercontrol_C70A_636;
        /// <summary>
        /// Created on first use by the C70A row-detail event and then reused, which is why it is
        /// not readonly.
        /// </summary>
        private C70A_636_Detail _usercontrol_C70A_636_Detail;
        private readonly BV01_636 _usercontrol_BV01_636;
        private readonly GCN2_636 _usercontrol_GCN2_636;
        private readonly GCS_636 _usercontrol_GCS_636;
        private readonly GDYK_636 _usercontrol_GDYK_636;
        private readonly XNDT_636 _usercontrol_XNDT_636;
        private readonly TTBA_636 _usercontrol_TTBA_636;
        private readonly GKSTL_636 _usercontrol_GKSTL_636;
        private readonly GKTTL_636 _usercontrol_GKTTL_636;
        private readonly NNC_636 _usercontrol_NNC_636;
        private readonly TTMTH_636 _usercontrol_TTMTH_636;
        private readonly TDGDT_636 _usercontrol_TDGDT_636;

        /// <summary>
        /// Used only by ClickF5, to count the company's employees before anything is saved.
        /// </summary>
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

        /// <summary>
        /// Period ID as text. It stays "-1" until LoadKyKeKhai runs, is copied into each form
        /// control's IdRef before that control loads, and is parsed as an int by F7_SaoChepDuLieu.
        /// </summary>
        private string _idref;

        /// <summary>
        /// When true, ProcessCmdKey skips every shortcut it handles except F12; it is set only
        /// through HideButton.
        /// </summary>
        private bool _checkkeys;

        /// <summary>
        /// The current declaration period: set in the constructor, replaced by LoadKyKeKhai, and
        /// read for MaThuTuc, Loai and the Dot/Thang/Nam fields.
        /// </summary>
        public nhibernateCor.Domain.kykekhai Kykekhai { get; set; }

        private readonly List<string> lstDeletedTK01;

        private string tabC70;
        /// <summary>
        /// Guards _totalThreadCount, which the loader threads started by SetDataFormChildTest
        /// increment concurrently.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of loader threads in the current batch; the thread whose increment brings
        /// _totalThreadCount up to this value ends the batch.
        /// </summary>
        private int _totalThread;
        private int _totalThreadCount;
        private bool IsShowC70ADetail;
        /// <summary>
        /// Maps each form tab's key to its control. The keys are the same strings as the Key values
        /// of the tabs built in InitializeComponent, so uTab.Tabs[key] and UserControlList[key]
        /// refer to the same form. The list tab has no key and no entry here.
        /// </summary>
        private Dictionary<string, FunctionControlHasGrid> UserControlList;

        private System.ComponentModel.IContainer components;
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
        private LinkLabel lbfilemau;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tab_DanhSach;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel_DanhSach;
        private UltraTabPageControl tab_C70aHD_636;
        private Panel panel_C70aHD_636;
        private LinkLabel lbdmhc;
        private UltraTabPageControl tab_BV01_636;
        private Panel panel_BV01;
        private UltraTabPageControl tab_GCN2_636;
        private Panel panel_GCN2;
        private UltraTabPageControl tab_GCS_636;
        private Panel panel_GCS;
        private UltraTabPageControl tab_GDYK_636;
        private Panel panel_GDYK;
        private UltraTabPageControl tab_XNDT_636;
        private Panel panel_XNDT;
        private UltraTabPageControl tab_TTBA_636;
        private Panel panel_TTBA;
        private UltraTabPageControl tab_GKSTL_636;
        private Panel panel_GKSTL;
        private UltraTabPageControl tab_GKTTL_636;
        private Panel panel_GKTTL;
        private UltraTabPageControl tab_NNC_636;
        private Panel panel_NNC;
        private UltraTabPageControl tab_TTMTH_636;
        private Panel panel_TTMTH;
        private UltraTabPageControl tab_TDGDT_636;
        private Panel panel_TDGDT;
        private UltraButton btnSaveProvisional;
        private UltraButton btnExportExcel;

        /// <summary>
        /// Builds each form control into its tab panel, wires the list and C70A events, registers
        /// the controls by key, then removes Ctrl+Tab navigation; any exception is shown rather
        /// than thrown.
        /// </summary>
        public _630_OD_TS_DS(nhibernateCor.Domain.kykekhai kykekhai)
        {
            _idref = "-1";
            lstDeletedTK01 = new List<string>();
            tabC70 = "";
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;
            IsShowC70ADetail = true;
            UserControlList = new Dictionary<string, FunctionControlHasGrid>();
            components = null;
            try
            {
                InitializeComponent();
                Kykekhai = kykekhai;

                #region khoitaoDSControl
                // Tab Danh sách
                _usercontrolDs = new _630_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");
                // The list reports check-box edits here: TabHasData decides whether an edit may
                // stand, and CheckHoSo shows or hides the matching tab.
                _usercontrolDs.TabHasData += TabHasData;
                _usercontrolDs.CheckHoSo += CheckHoSo;
                // Tab C70A-636
                _usercontrol_C70A_636 = new C70A_636();
                ControlsProcess.AddControlToPanel(panel_C70aHD_636, _usercontrol_C70A_636, "", "");
                // C70A is the source grid; its events push changes, copies, row details and column
                // data into the other form controls through the handlers below.
                _usercontrol_C70A_636.ChangeData += _usercontrol_C70A_636_ChangeData;
                _usercontrol_C70A_636.SaoChepToTab += _usercontrol_C70A_636_SaoChepToTab;
                _usercontrol_C70A_636.cleardt += _usercontrol_C70A_636_cleardt;
                _usercontrol_C70A_636.opendt += _usercontrol_C70A_636_opendt;
                _usercontrol_C70A_636.SetDataForGridByKey += _usercontrol_C70A_636_SetDataForGridByKey;
                _usercontrol_C70A_636.c70adetail += _usercontrol_C70A_636_c70adetail;
                // Tab BV01-636
                _usercontrol_BV01_636 = new BV01_636();
                ControlsProcess.AddControlToPanel(panel_BV01, _usercontrol_BV01_636, "", "");
                // Tab GCN2-636
                _usercontrol_GCN2_636 = new GCN2_636();
                ControlsProcess.AddControlToPanel(panel_GCN2, _usercontrol_GCN2_636, "", "");
                // Tab GCS-636
                _usercontrol_GCS_636 = new GCS_636();
                ControlsProcess.AddControlToPanel(panel_GCS, _usercontrol_GCS_636, "", "");
                // Tab GDYK-636
                _usercontrol_GDYK_636 = new GDYK_636();
                ControlsProcess.AddControlToPanel(panel_GDYK, _usercontrol_GDYK_636, "", "");
                // Tab XNDT-636
                _usercontrol_XNDT_636 = new XNDT_636();
                ControlsProcess.AddControlToPanel(panel_XNDT, _usercontrol_XNDT_636, "", "");
                // Tab GTTBA-636
                _usercontrol_TTBA_636 = new TTBA_636();
                ControlsProcess.AddControlToPanel(panel_TTBA, _usercontrol_TTBA_636, "", "");
                // Tab GKSTL-636
                _usercontrol_GKSTL_636 = new GKSTL_636();
                ControlsProcess.AddControlToPanel(panel_GKSTL, _usercontrol_GKSTL_636, "", "");
                // Tab GKTTL-636
                _usercontrol_GKTTL_636 = new GKTTL_636();
                ControlsProcess.AddControlToPanel(panel_GKTTL, _usercontrol_GKTTL_636, "", "");
                // Tab NNC-636
                _usercontrol_NNC_636 = new NNC_636();
                ControlsProcess.AddControlToPanel(panel_NNC, _usercontrol_NNC_636, "", "");
                // Tab TTMTH-636
                _usercontrol_TTMTH_636 = new TTMTH_636();
                ControlsProcess.AddControlToPanel(panel_TTMTH, _usercontrol_TTMTH_636, "", "");
                // Tab TDGDT-636
                _usercontrol_TDGDT_636 = new TDGDT_636();
                ControlsProcess.AddControlToPanel(panel_TDGDT, _usercontrol_TDGDT_636, "", "");

                CaseClass.SetImageAlphaDisplayIcon(uTab);

                #region UserControlList
                // Keys must match the tab keys; the TTBA control is stored under "GTTBA-636"
                // because that is the key its tab uses.
                UserControlList.Add("C70A-636", _usercontrol_C70A_636);
                UserControlList.Add("BV01-636", _usercontrol_BV01_636);
                UserControlList.Add("GCN2-636", _usercontrol_GCN2_636);
                UserControlList.Add("GCS-636", _usercontrol_GCS_636);
                UserControlList.Add("GDYK-636", _usercontrol_GDYK_636);
                UserControlList.Add("XNDT-636", _usercontrol_XNDT_636);
                UserControlList.Add("GTTBA-636", _usercontrol_TTBA_636);
                UserControlList.Add("GKSTL-636", _usercontrol_GKSTL_636);
                UserControlList.Add("GKTTL-636", _usercontrol_GKTTL_636);
                UserControlList.Add("NNC-636", _usercontrol_NNC_636);
                UserControlList.Add("TTMTH-636", _usercontrol_TTMTH_636);
                UserControlList.Add("TDGDT-636", _usercontrol_TDGDT_636);
                #endregion
                #endregion

                #region Navigation
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                //Remove Ctrl + Tab Control 
                var removekeys = new List<KeyActionMappingBase>();
                foreach (KeyActionMappingBase key in uTab.KeyActionMappings)
                {
                    if (key.KeyCode == Keys.Tab)
                    {
                        if (key.SpecialKeysRequired == SpecialKeys.Ctrl || key.SpecialKeysRequired == (SpecialKeys.Ctrl | SpecialKeys.Shift))
                        {
                            removekeys.Add(key);
                        }
                    }
                }

                foreach (KeyActionMappingBase key in removekeys)
                    uTab.KeyActionMappings.Remove(key);

                // Resolved from the IoC container once and kept for ClickF5's employee count.
                _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
                #endregion
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// True when every form control reports issaved; btnDong_Click uses this to decide whether
        /// to ask before hiding.
        /// </summary>
        public bool IsSave()
        {
            return UserControlList.All(c => c.Value.issaved);
        }
        public string GetMaThuTuc()
        {
            return Kykekhai.MaThuTuc;
        }
        /// <summary>
        /// Marks all form controls as saved, so IsSave returns true until a control clears its own
        /// flag again.
        /// </summary>
        public void ResetSave()
        {
            foreach (var controlPair in UserControlList)
            {
                controlPair.Value.issaved = true;
            }
        }
        /// <summary>
        /// Event bắn từ c70 khi người dùng xem chi tiết một hàng của lưới.
        /// </summary>
        /// <param name="row">The row.</param>
        private void _usercontrol_C70A_636_c70adetail(UltraGridRow row)
        {
            // The dialog and its four handlers are set up only once. Reusing the dialog through
            // ResetControls avoids subscribing the handlers a second time, which would make each
            // save or delete run twice.
            if (_usercontrol_C70A_636_Detail == null)
            {
                _usercontrol_C70A_636_Detail = new C70A_636_Detail(Kykekhai);
                _usercontrol_C70A_636_Detail.GetDataTab += _usercontrol_C70A_636_Detail_GetData;
                _usercontrol_C70A_636_Detail.SaveToDT += _usercontrol_C70A_636_Detail_SaveToDT;
                _usercontrol_C70A_636_Detail.SaveMultiToDT += _usercontrol_C70A_636_Detail_SaveMultiToDT;
                _usercontrol_C70A_636_Detail.DeleteToDT += _usercontrol_C70A_636_Detail_DeleteToDT;
            }
            else
            {
                _usercontrol_C70A_636_Detail.ResetControls(Kykekhai);
            }
            // The chosen row is handed over before Load. ShowDialog is modal, so this handler
            // returns only after the detail dialog closes.
            _usercontrol_C70A_636_Detail.row = row;
            _usercontrol_C70A_636_Detail.Load();
            _usercontrol_C70A_636_Detail.ShowDialog();
        }

        // Xoá hàng trong các n grids khi người dùng xoá hàng ở grid nguồn
        private void _usercontrol_C70A_636_Detail_DeleteToDT(string idc70a, string ma, string tabKey)
        {
            // Unticks the C70A cell for this row and form only when the form's tab is shown; for a
            // hidden tab nothing changes.
            if (uTab.Tabs[tabKey].Visible)
            {
                _usercontrol_C70A_636.SetCheckForCell(idc70a, ma, tabKey, false);
            }
        }
        // Cập nhật hàng trong các n grids khi người dùng thay đổi thông tin hàng trong grid nguồn
        private void _usercontrol_C70A_636_Detail_SaveToDT(DataRow row, string tabKey)
        {
            // A save aimed at a hidden form first shows and loads that tab and ticks it in the
            // list. The C70A cell for the row is then ticked, and the row is handed to the form
            // control.
            if (!uTab.Tabs[tabKey].Visible)
            {
                SetDataFormChild(true, tabKey.ToLower());
                _usercontrolDs.SetCheckForCell(tabKey.ToLower() + "-636", true);
            }
            _usercontrol_C70A_636.SetCheckForCell(row["IDC70A"].ToString(), row["MaThuTuc"].ToString(), tabKey, true);
            UserControlList[tabKey].SaveRowData(row);
        }
        // Cập nhật nhiều hàng trong các n grids khi người dùng thay đổi thông tin hàng trong grid nguồn
        private void _usercontrol_C70A_636_Detail_SaveMultiToDT(List<DataRow> rows, string tabKey)
        {
            if (!uTab.Tabs[tabKey].Visible)
            {
                SetDataFormChild(true, tabKey.ToLower());
                _usercontrolDs.SetCheckForCell(tabKey.ToLower() + "-636", true);
            }
            // The first row supplies IDC70A and MaThuTuc for the C70A tick, so the list must hold
            // at least one row; an empty list throws, and the exception is not caught here.
            var row = rows[0];
            _usercontrol_C70A_636.SetCheckForCell(row["IDC70A"].ToString(), row["MaThuTuc"].ToString(), tabKey, true);
            UserControlList[tabKey].SaveRowsData(rows);
        }

        private void _usercontrol_C70A_636_Detail_GetData(UltraGridRow row, string KeyTab)
        {
            // Answers the detail dialog's request by asking the KeyTab form for the data behind
            // the given row and placing it in the dialog's data field.
            _usercontrol_C70A_636_Detail.data = UserControlList[KeyTab].GetDataSourch(row);
        }
        #region Event
        /// <summary>
        /// btnLamMoi and btnXoa follow TabActive, and the draft-save button is forced invisible.
        /// Types 0 and 2 also set the row labels, the copy button and export. Any other type (1,
        /// from the list tab) leaves those as ultraTabControl1_SelectedTabChanged reset them.
        /// </summary>
        private void hiden_button(bool TabActive, int type = 0)
        {
            btnLamMoi.Enabled = TabActive;
            btnXoa.Enabled = TabActive;
            btnSaveProvisional.Visible = false;
            switch (type)
            {
                case 0:
                    lbInsert.Visible = TabActive;
                    lbXoadong.Visible = TabActive;
                    btnSaoChep.Enabled = TabActive;
                    lbdmhc.Visible = TabActive;
                    // Type 0 does not touch btnNapDuLieu or lbfilemau, so they keep their last
                    // state.
                    btnExportExcel.Enabled = false;
                    break;
                case 2:
                    lbInsert.Visible = TabActive;
                    lbXoadong.Visible = TabActive;
                    lbfilemau.Visible = TabActive;
                    btnSaoChep.Enabled = TabActive;
                    btnNapDuLieu.Enabled = TabActive;
                    lbdmhc.Visible = TabActive;
                    btnExportExcel.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides and unloads every shown form tab except C70A, and unticks each one in the list.
        /// C70A is skipped because its tab may not be unticked (see TabHasData).
        /// </summary>
        private void _usercontrol_C70A_636_cleardt()
        {
            foreach (var controlPair in UserControlList)
            {
                if (uTab.Tabs[controlPair.Key].Visible && !controlPair.Key.Equals("C70A-636"))
                {
                    SetDataFormChild(false, controlPair.Key.ToLower());
                    _usercontrolDs.SetCheckForCell(controlPair.Key.ToLower() + "-636", false);
                }
            }
        }
        /// <summary>
        /// Shows, loads and ticks the tab only when it is hidden; an already shown tab is left
        /// alone, so LoadForm is not called on it again.
        /// </summary>
        private void _usercontrol_C70A_636_opendt(string tab)
        {
            if (!uTab.Tabs[tab].Visible)
            {
                SetDataFormChild(true, tab.ToLower());
                _usercontrolDs.SetCheckForCell(tab.ToLower() + "-636", true);
            }
        }
        /// <summary>
        /// Only BV01-636 and GCN2-636 accept grid data this way; any other key is ignored without
        /// error.
        /// </summary>
        private void _usercontrol_C70A_636_SetDataForGridByKey(string tab, bool khongxoa, DataTable data)
        {
            switch (tab)
            {
                case "BV01-636":
                    UserControlList["BV01-636"].SetDataForGrid(khongxoa, data);
                    break;
                case "GCN2-636":
                    UserControlList["GCN2-636"].SetDataForGrid(khongxoa, data);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A hidden target tab is shown and ticked before the copy is handed to its control.
        /// </summary>
        private void _usercontrol_C70A_636_SaoChepToTab(string DataToTab, bool KhongXoa, int IdSaoChep, List<SaoChepC70A> list = null)
        {
            try
            {
                if (!uTab.Tabs[DataToTab].Visible)
                {
                    SetDataFormChild(true, DataToTab.ToLower() + "-636");
                    _usercontrolDs.SetCheckForCell(DataToTab.ToLower() + "-636", true);
                }
                UserControlList[DataToTab].SaoChep(KhongXoa, list, IdSaoChep);
            }
            catch (Exception e)
            {
                // An exception whose message mentions "null" is replaced by a message saying there
                // is no copy data yet. Any other exception is rethrown with throw;, which keeps
                // its stack trace.
                if (e.Message.Contains("null"))
                {
                    throw new Exception("Hiện chưa có dử liệu sao chép");
                }
                throw;
            }
        }
        private void _usercontrol_C70A_636_ChangeData(DataRow datarow, string DataToTab, int type = 0)
        {
            try
            {
                // The DataRow has a column named after the target tab. That value, converted to
                // bool, is passed to the target control as Enabled.
                var Enabled = ConvertProcess.ToBool(datarow[DataToTab]);
                UserControlList[DataToTab].ChangeData(datarow, Enabled, type);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("null"))
                {
                    throw new Exception("Hiện chưa có dử liệu sao chép");
                }
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Takes the first period in the list and resets the screen for it; an empty list changes
        /// nothing.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Every keyed tab is hidden and every tab icon cleared; the list tab has no
                    // key, so it stays visible.
                    foreach (UltraTab ultraTab in uTab.Tabs)
                    {
                        if (ConvertProcess.IsNotNullOrEmpty(ultraTab.Key))
                        {
                            ultraTab.Visible = false;
                        }
                        ultraTab.Appearance.Image = null;
                    } // Ẩn các tab
                    // The tab control is enabled once a period has been loaded.
                    uTab.Enabled = true;
                    _idref = Kykekhai.ID.ToString();
                    _usercontrolDs.Dot = Kykekhai.Dot.ToString();
                    _usercontrolDs.Thang = Kykekhai.Thang.ToString();
                    _usercontrolDs.Nam = Kykekhai.Nam.ToString();
                    _usercontrolDs.IdRef = Kykekhai.ID.ToString();
                    // Each form control gets the new period and IdRef and drops the previous
                    // period's data before the list reloads.
                    foreach (var controlPair in UserControlList)
                    {
                        controlPair.Value.SetDotThangNam(Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                        controlPair.Value.IdRef = _idref;
                        controlPair.Value.CleanData();
                    }
                    // Clears _checkkeys so the shortcuts work again for the new period.
                    HideButton(null, 0, false);
                    _usercontrolDs.Load_FormDanhSach();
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

        /// <summary>
        /// Reapplies the list's current tick states to the tabs; with an empty list nothing happens
        /// and the tabs keep their state.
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

        /// <summary>
        /// Sự kiện bắn lên từ danh sách documentCheck, dùng để save Lưới tab danh sách 
        /// </summary>
        /// <param name="e">The <see cref="CellEventArgs"/> instance containing the event data.</param>
        /// <returns>trạng thái giá trị mới</returns>
        public bool CheckHasData(CellEventArgs e)
        {
            // Always returns true; the cell change itself is applied by the list control.
            _usercontrolDs.cellChange(e);
            return true;
        }
        /// <summary>
        /// Decides whether a tick change in the list may stand. The form key is read from the row's
        /// BangDuLieu cell and upper-cased, e.g. "bv01-636" becomes "BV01-636".
        /// </summary>
        public void TabHasData(CellEventArgs e)
        {
            var item = "";
            try
            {
                item = e.Cell.Row.Cells["BangDuLieu"].Value.ToString().ToUpper();

                if (item.Equals("C70A-636"))
                {
                    _usercontrolDs.NotChange(e);
                    return;
                } // Tab C70 nên không được uncheck ở danh sách hs
                // A form that already holds data keeps its tick (NotChange), and only a form
                // without data lets the change through. A key missing from UserControlList throws
                // and ends in the error notices below.
                var result = UserControlList[item].HasData();
                if (!result)
                    CheckHasData(e);
                else
                    _usercontrolDs.NotChange(e);

            }
            catch (Exception ex)
            {
                // The exception is logged to file, then two error notices are shown: first the
                // key, then a message naming the tab.
                vBHXH.Utils.log2File.LogExceptionToFile(ex);
                ZMessageNotify.OkError(item, @"ERROR!");
                var mess = "Xảy ra lỗi khi load tab " + item;
                ZMessageNotify.OkError(mess, @"ERROR!");
            }
        }
        /// <summary>
        /// Sự kiện bắn lên từ danh sách documentCheck, dùng để tạo lại tabpage
        /// </summary>
        /// <param name="DeclarationId">Xác định ma to khai: c70a/..., Gồm Status-Name-Key</param>
        public void CheckHoSo(bool checkState, string DeclarationId)
        {
            try
            {
                // Errors are shown here as well as inside SetDataFormChild.
                SetDataFormChild(checkState, DeclarationId);
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Shows or hides one form tab. Ticking sets IdRef and calls LoadForm, and unticking calls
        /// TabUnCheckHadData. Either way, the matching C70A column is shown or hidden along with
        /// the tab.
        /// </summary>
        public void SetDataFormChild(bool checkState, string DeclarationId)
        {
            try
            {
                // The forms and tabs are keyed by the catalogue key ("BV01-636"); C70A's columns
                // by the form's name alone ("BV01").
                var key = DeclarationId.ToUpper();
                var item = key.Replace("-636", "");
                if (ConvertProcess.IsNullOrEmpty(DeclarationId)) return;
                if (checkState) // Nếu check thì form tương ứng load dữ liệu tờ C70A-36
                {
                    // IdRef is set before LoadForm so the form loads data for the current period.
                    UserControlList[key].IdRef = _idref;
                    UserControlList[key].LoadForm();
                }
                else
                    UserControlList[key].TabUnCheckHadData(); // Xóa tab nào uncheck
                // For "bv01-636", item is "BV01", so C70A's BV01 column is hidden when the tab is
                // unticked and shown when it is ticked.
                UserControlList["C70A-636"].HideCollumn(item, !checkState);
                uTab.Tabs[key].Visible = checkState; // Hiển thị tab nào được check.
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Applies a whole set of tick states at once. Unticked forms are hidden straight away, and
        /// each ticked form is loaded by its own thread. The screen stays disabled behind a loading
        /// window until the last thread finishes.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                var arrthread = new Thread[20];
                int count = 0;
                _totalThread = 0;
                _totalThreadCount = 0;
                foreach (var i in items)
                {
                    if (i.TrangThai)
                    {
                        arrthread[count] = new Thread(
                            delegate () { LoadData(UserControlList[i.Key], i.Key); });
                        count++;
                    }
                    else uTab.Tabs[i.Key].Visible = false; // Xóa tab nào uncheck
                }
                // Set before any thread starts, so LoadData compares against the final count; both
                // counters are reset above for each batch.
                _totalThread = count;
                // With no ticked form, the screen stays enabled and no loading window is shown,
                // since no thread would be there to close it.
                if (count > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm("Đang load dữ liệu...");
                }
                if (_totalThread > 0)
                {
                    for (int i = 0; i < _totalThread; i++)
                    {
                        if (arrthread[i] == null)
                            continue;
                        // Each thread here has just been created, so it is Unstarted and gets
                        // started.
                        if (arrthread[i].ThreadState == System.Threading.ThreadState.Aborted ||
                            arrthread[i].ThreadState == System.Threading.ThreadState.Stopped ||
                            arrthread[i].ThreadState == System.Threading.ThreadState.Unstarted)
                        {
                            arrthread[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Runs on a worker thread, but every step that touches the tab or the control is sent to
        /// the UI thread with Invoke. The loads therefore run one after another on the UI thread.
        /// </summary>
        private void LoadData(FunctionControlHasGrid control, string key)
        {
            this.Invoke(new Action(() => uTab.Tabs[key].Visible = true));
            this.Invoke(new Action(() => control.IdRef = _idref));
            this.Invoke(new Action(() => control.LoadForm()));
            // The lock makes the increment and the comparison a single step. With three ticked
            // forms, only the thread that raises the count to 3 re-enables the screen and closes
            // the loading window.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    this.SetPropertyThreadSafe(x => x.Enabled, true);
                    this.Invoke(new Action(KillThread));
                }
            }
        }
        /// <summary>
        /// Closes the loading window; LoadData calls it through Invoke so it runs on the UI thread.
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
        /// <summary>
        /// Stores b in _checkkeys, which ProcessCmdKey reads; LoadKyKeKhai passes false so the
        /// shortcuts are active.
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
        /// <summary>
        /// Every label and the copy, load and export buttons are reset first, then hiden_button
        /// enables what the active tab allows. The list tab (type 1) gets only btnLamMoi and
        /// btnXoa, the C70A tab (type 2) gets everything, and other tabs get nothing.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                //Hiện/ẩn các button theo thao tác tab
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                lbdmhc.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                btnExportExcel.Enabled = false;
                if (tab_DanhSach.Tab.Active)
                {
                    hiden_button(true, 1);
                }
                else if (tab_C70aHD_636.Tab.Active)
                {
                    hiden_button(true, 2);
                }
                else
                {
                    hiden_button(false, 0);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// The sample file is offered only on the C70A tab; on other tabs the click does nothing.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (tab_C70aHD_636.Tab.Active)
                {
                    _usercontrol_C70A_636.FileMau();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// While _checkkeys is true, every handled key except F12 is skipped. F12 always closes the
        /// screen and returns true, so the key goes no further; every other key is also passed on
        /// to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3: // Xóa
                        if (_checkkeys) break;
                        ClickF3();
                        break;
                    case Keys.F5: // Ghi
                        if (_checkkeys) break;
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7: // Sao chep
                        if (_checkkeys) break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8: // Nap dữ liệu
                        if (_checkkeys) break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:// xóa dòng
                        if (_checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12: // Đóng                       
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2: // Thêm
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape: // Nhập lại
                        if (_checkkeys) break;
                        ClickESC();
                        break;
                    // These keys have no action here and reach the base class like any unhandled
                    // key.
                    case Keys.Control | Keys.Tab:
                    case Keys.F4:
                    case Keys.F6:
                    case Keys.F9:
                    case Keys.F10:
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
        /// Asks for confirmation first. The success notice appears only when ClickF5 returns true,
        /// since ClickF5 reports its own errors.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong, @"Thông báo");
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// With unsaved changes, Yes saves and hides only if ClickF5 succeeds; otherwise the screen
        /// stays open. Any other answer drops the changes by marking all controls saved. In both
        /// cases the control is hidden, not disposed.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            if (!IsSave())
            {
                switch (ZMessageNotify.YesNoInQuestion("Tờ khai " + Kykekhai.MaThuTuc + " có thay đổi chưa được cập nhật. Bạn có muốn cập nhật không?", @"Thông báo"))
                {
                    case DialogResult.Yes:
                        if (ClickF5())
                        {
                            log2File.WriteLog("Cát nhật thay đổi tờ khai 630", null);
                        }
                        else
                            return;
                        break;
                }
                ResetSave();
            }
            Hide();
        }
        /// <summary>
        /// Clears the error icon that ClickF5 may have put on the list tab.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                tab_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #region Method
        /// <summary>
        /// Saves the whole declaration in stages: employee quota, list validation, form validation,
        /// form saves, then the list. It returns false at the first stage that fails.
        /// </summary>
        public bool ClickF5()
        {
            var status = true;
            try
            {
                // The loading window is closed in finally on every path, including the early
                // returns.
                ZThreadLoadingFrm.ShowForm("Đang load dữ liệu...");
                // Counts the company's employees whose DaNghiViec is not 1. With GoiSanPham 50 and
                // 51 such employees, nothing is saved and the user may open the filter form.
                var count = _ns_hosonhansuSrv.Query.Count(
                    ns => ns.CongTyId == DangNhap.ThongTinCongTy.ID && ns.DaNghiViec != 1);
                if (count > DangNhap.ThongTinCongTy.GoiSanPham)
                {
                    var a = System.Windows.Forms.ZMessageNotify.YesNoWarning
                            ("Hiện danh sách hồ sơ nhân sự đã vượt quá giới hạn cho phép. Bạn có muốn cập nhật"
                             , @"Thông báo");
                    if (a == DialogResult.Yes)
                    {
                        var f = new vBHXH.FrmNhanSu.FrmFilterHSNS();
                        f.LoadForm();
                        f.ShowDialog();
                    }
                    return false;
                }
                var strErr = new StringBuilder();
                var myAssembly = Assembly.GetExecutingAssembly();
                // The error icon comes from an embedded resource; if the resource is missing,
                // objImageError stays null and failing tabs simply lose their icon.
                var myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap objImageError = null;
                if (myStream != null)
                {
                    objImageError = new Bitmap(myStream);
                }

                // The list control returns false when its data is invalid; the list tab then gets
                // the error icon and nothing is saved.
                if (!_usercontrolDs.ValidateData())
                {
                    tab_DanhSach.Tab.Appearance.Image = objImageError;
                    ZMessageNotify.OkError("Dữ liệu Danh sách hồ sơ không hợp lệ!", @"ERROR!");
                    return false;
                }
                tab_DanhSach.Tab.Appearance.Image = null;
                foreach (UltraTab item in uTab.Tabs)
                {
                    // Only shown, keyed tabs are checked, so the list tab is skipped. A true
                    // result from a form's ValidateData counts as a failure: the tab gets the
                    // error icon and its text is appended, e.g. "[GCS][NNC]" for two failing tabs.
                    if (item.Visible && ConvertProcess.IsNotNullOrEmpty(item.Key))
                    {
                        if (!UserControlList[item.Key].ValidateData())
                        {
                            item.Appearance.Image = null;
                            continue;
                        }
                        status = false;
                        item.Appearance.Image = objImageError;
                        strErr.Append(string.Format("[{0}]", item.Text));
                    }
                }
                if (!status)
                {
                    ZMessageNotify.OkError(string.Format(MainResource.msgErrorGhi, strErr.ToString()), @"ERROR!");
                    return false;
                }
                // A shown tab is always saved. A hidden tab is saved only when its IdDelete list
                // has entries, so deletes made before the tab was unticked are still saved.
                foreach (UltraTab item in uTab.Tabs)
                {
                    if (ConvertProcess.IsNotNullOrEmpty(item.Key))
                    {
                        if (item.Visible)
                        {
                            UserControlList[item.Key].SaveAndLoad();
                        }
                        else if (UserControlList[item.Key].IdDelete.Count > 0)
                        {
                            UserControlList[item.Key].SaveAndLoad();
                        }
                    }
                }
                // The list is saved last, and its result becomes the return value.
                status = _usercontrolDs.Ghi_DanhSachHoSo();
                return status;
            }
            catch (Exception ex)
            {
                status = false;
                ex.ShowException();
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
            return status;
        }
        /// <summary>
        /// The list tab has no key, so F11 deletes a row only on a form tab.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ConvertProcess.IsNotNullOrEmpty(uTab.ActiveTab.Key))
                {
                    UserControlList[uTab.ActiveTab.Key].XoaDong();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Insert (F2) acts only on the C70A tab.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (tab_C70aHD_636.Tab.Active)
                {
                    _usercontrol_C70A_636.Keys_Insert();
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        /// <summary>
        /// Deletion for the period is done by BaseClass.XoaJustFor636. When the list tab is active,
        /// the tabs are then rebuilt from the list's tick states and the list tab's error icon is
        /// cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                BaseClass.XoaJustFor636(_idref, uTab, tab_DanhSach.Tab.Active);

                if (tab_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = tab_DanhSach.Tab;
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
        /// When BaseClass.RefreshOnlyFor636 returns true, icons are reset. On the list tab this
        /// covers every tab and the tabs are rebuilt from the tick states; on other tabs only the
        /// active tab is reset.
        /// </summary>
        public void ClickESC()
        {
            try
            {
                if (BaseClass.RefreshOnlyFor636(uTab, tab_DanhSach.Tab.Active))
                {
                    if (tab_DanhSach.Tab.Active)
                    {
                        foreach (UltraTab item in uTab.Tabs)
                        {
                            CaseClass.SetIconOnTab(item.TabPage);
                        }
                        uTab.SelectedTab = tab_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(uTab.ActiveTab.TabPage);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Loads data only on the C70A tab. Only IOException is caught here and shown with the
        /// file-in-use alert; other exceptions go to the caller's handler.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                if (tab_C70aHD_636.Tab.Active)
                {
                    _usercontrol_C70A_636.NapDuLIeu();
                }
            }
            catch (IOException ex)
            {
                ex.ShowException(false, AlertResource.Error_FileBeUsed_Key);
            }
        }
        /// <summary>
        /// Opens the copy dialog on the C70A tab with the period's Loai, the ID parsed from _idref,
        /// and the period itself; before LoadKyKeKhai runs, that ID is -1.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (tab_C70aHD_636.Tab.Active)
                {
                    _usercontrol_C70A_636.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        #endregion

        /// <summary>
        /// Process.Start with a bare file name resolves it against the current working directory
        /// and opens it with the program the shell associates with that file type.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("Ban mau chi tieu HXH.xls");
        }

        /// <summary>
        /// Saves a draft of every shown form, then saves the list; the notice appears only when the
        /// list save returns true. InitializeComponent and hiden_button both keep this button
        /// hidden.
        /// </summary>
        private void btnSaveProvisional_Click(object sender, EventArgs e)
        {
            if (tab_C70aHD_636.Tab.Visible)
            {
                _usercontrol_C70A_636.SaveTemporary();
            }
            if (tab_BV01_636.Tab.Visible)
            {
                _usercontrol_BV01_636.SaveTemporary();
            }
            if (tab_GCN2_636.Tab.Visible)
            {
                _usercontrol_GCN2_636.SaveTemporary();
            }
            if (tab_GCS_636.Tab.Visible)
            {
                _usercontrol_GCS_636.SaveTemporary();
            }
            if (tab_GDYK_636.Tab.Visible)
            {
                _usercontrol_GDYK_636.SaveTemporary();
            }
            if (tab_XNDT_636.Tab.Visible)
            {
                _usercontrol_XNDT_636.SaveTemporary();
            }
            if (tab_TTBA_636.Tab.Visible)
            {
                _usercontrol_TTBA_636.SaveTemporary();
            }
            if (tab_GKSTL_636.Tab.Visible)
            {
                _usercontrol_GKSTL_636.SaveTemporary();
            }
            if (tab_GKTTL_636.Tab.Visible)
            {
                _usercontrol_GKTTL_636.SaveTemporary();
            }
            if (tab_NNC_636.Tab.Visible)
            {
                _usercontrol_NNC_636.SaveTemporary();
            }
            if (tab_TTMTH_636.Tab.Visible)
            {
                _usercontrol_TTMTH_636.SaveTemporary();
            }
            if (tab_TDGDT_636.Tab.Visible)
            {
                _usercontrol_TDGDT_636.SaveTemporary();
            }
            if (_usercontrolDs.Ghi_DanhSachHoSo())
            ZMessageNotify.Ok("Lưu nháp thành công", @"Thông báo");
        }

        /// <summary>
        /// Warns when C70A has unsaved changes but exports anyway; as the warning says, unsaved
        /// data is missing from the export.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (UserControlList["C70A-636"].issaved == false)
            {
                ZMessageNotify.OkWarning("Các tờ khai 600 có thể have thay đổi chưa được lưu, chưa lưu sẽ không có dữ liệu Export", "Thông báo");
            }
            UserControlList["C70A-636"].Declaration_ExportExcel();
        }

        /// <summary>
        /// Disposes the designer container when disposing; the base class then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: thirteen tabs along the bottom-left of uTab, with the list tab first
        /// and without a key and the other twelve keyed like UserControlList. The button bar is
        /// docked at the bottom. BeginInit/EndInit and Suspend/ResumeLayout bracket the setup so
        /// layout runs once at the end.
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
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.tab_DanhSach = new UltraTabPageControl();
            this.panel_DanhSach = new Panel();
            this.tab_C70aHD_636 = new UltraTabPageControl();
            this.panel_C70aHD_636 = new Panel();
            this.tab_BV01_636 = new UltraTabPageControl();
            this.panel_BV01 = new Panel();
            this.tab_GCN2_636 = new UltraTabPageControl();
            this.panel_GCN2 = new Panel();
            this.tab_GCS_636 = new UltraTabPageControl();
            this.panel_GCS = new Panel();
            this.tab_GDYK_636 = new UltraTabPageControl();
            this.panel_GDYK = new Panel();
            this.tab_XNDT_636 = new UltraTabPageControl();
            this.panel_XNDT = new Panel();
            this.tab_TTBA_636 = new UltraTabPageControl();
            this.panel_TTBA = new Panel();
            this.tab_GKSTL_636 = new UltraTabPageControl();
            this.panel_GKSTL = new Panel();
            this.tab_GKTTL_636 = new UltraTabPageControl();
            this.panel_GKTTL = new Panel();
            this.tab_NNC_636 = new UltraTabPageControl();
            this.panel_NNC = new Panel();
            this.tab_TTMTH_636 = new UltraTabPageControl();
            this.panel_TTMTH = new Panel();
            this.tab_TDGDT_636 = new UltraTabPageControl();
            this.panel_TDGDT = new Panel();
            this.btnNapDuLieu = new UltraButton();
            this.btnSaoChep = new UltraButton();
            this.btnLamMoi = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.lbXoadong = new UltraLabel();
            this.lbInsert = new UltraLabel();
            this.panel1 = new Panel();
            this.btnExportExcel = new UltraButton();
            this.btnSaveProvisional = new UltraButton();
            this.lbdmhc = new LinkLabel();
            this.lbfilemau = new LinkLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.tab_DanhSach.SuspendLayout();
            this.tab_C70aHD_636.SuspendLayout();
            this.tab_BV01_636.SuspendLayout();
            this.tab_GCN2_636.SuspendLayout();
            this.tab_GCS_636.SuspendLayout();
            this.tab_GDYK_636.SuspendLayout();
            this.tab_XNDT_636.SuspendLayout();
            this.tab_TTBA_636.SuspendLayout();
            this.tab_GKSTL_636.SuspendLayout();
            this.tab_GKTTL_636.SuspendLayout();
            this.tab_NNC_636.SuspendLayout();
            this.tab_TTMTH_636.SuspendLayout();
            this.tab_TDGDT_636.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.tab_DanhSach);
            this.uTab.Controls.Add(this.tab_C70aHD_636);
            this.uTab.Controls.Add(this.tab_BV01_636);
            this.uTab.Controls.Add(this.tab_GCN2_636);
            this.uTab.Controls.Add(this.tab_GCS_636);
            this.uTab.Controls.Add(this.tab_GDYK_636);
            this.uTab.Controls.Add(this.tab_XNDT_636);
            this.uTab.Controls.Add(this.tab_TTBA_636);
            this.uTab.Controls.Add(this.tab_GKSTL_636);
            this.uTab.Controls.Add(this.tab_GKTTL_636);
            this.uTab.Controls.Add(this.tab_NNC_636);
            this.uTab.Controls.Add(this.tab_TTMTH_636);
            this.uTab.Controls.Add(this.tab_TDGDT_636);
            this.uTab.Dock = DockStyle.Fill;
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new Size(1168, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.tab_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.Key = "C70A-636";
            ultraTab2.TabPage = this.tab_C70aHD_636;
            ultraTab2.Text = "C70a-HD";
            ultraTab3.Key = "BV01-636";
            ultraTab3.TabPage = this.tab_BV01_636;
            ultraTab3.Text = "BV01-636";
            ultraTab4.Key = "GCN2-636";
            ultraTab4.TabPage = this.tab_GCN2_636;
            ultraTab4.Text = "GCN2-636";
            ultraTab5.Key = "GCS-636";
            ultraTab5.TabPage = this.tab_GCS_636;
            ultraTab5.Text = "GCS";
            ultraTab6.Key = "GDYK-636";
            ultraTab6.TabPage = this.tab_GDYK_636;
            ultraTab6.Text = "GDYK";
            ultraTab7.Key = "XNDT-636";
            ultraTab7.TabPage = this.tab_XNDT_636;
            ultraTab7.Text = "XNDT";
            ultraTab8.Key = "GTTBA-636";
            ultraTab8.TabPage = this.tab_TTBA_636;
            ultraTab8.Text = "TTBA";
            ultraTab9.Key = "GKSTL-636";
            ultraTab9.TabPage = this.tab_GKSTL_636;
            ultraTab9.Text = "GKSTL";
            ultraTab10.Key = "GKTTL-636";
            ultraTab10.TabPage = this.tab_GKTTL_636;
            ultraTab10.Text = "GKTTL";
            ultraTab11.Key = "NNC-636";
            ultraTab11.TabPage = this.tab_NNC_636;
            ultraTab11.Text = "NNC";
            ultraTab12.Key = "TTMTH-636";
            ultraTab12.TabPage = this.tab_TTMTH_636;
            ultraTab12.Text = "TTMTH";
            ultraTab13.Key = "TDGDT-636";
            ultraTab13.TabPage = this.tab_TDGDT_636;
            ultraTab13.Text = "TDGDT";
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
            // tab_DanhSach
            // 
            this.tab_DanhSach.Controls.Add(this.panel_DanhSach);
            this.tab_DanhSach.Location = new Point(1, 1);
            this.tab_DanhSach.Name = "tab_DanhSach";
            this.tab_DanhSach.Size = new Size(1164, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = DockStyle.Fill;
            this.panel_DanhSach.Location = new Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new Size(1164, 318);
            this.panel_DanhSach.TabIndex = 1;
            // 
            // tab_C70aHD_636
            // 
            this.tab_C70aHD_636.Controls.Add(this.panel_C70aHD_636);
            this.tab_C70aHD_636.Location = new Point(-10000, -10000);
            this.tab_C70aHD_636.Name = "tab_C70aHD_636";
            this.tab_C70aHD_636.Size = new Size(1164, 318);
            // 
            // panel_C70aHD_636
            // 
            this.panel_C70aHD_636.Dock = DockStyle.Fill;
            this.panel_C70aHD_636.Location = new Point(0, 0);
            this.panel_C70aHD_636.Name = "panel_C70aHD_636";
            this.panel_C70aHD_636.Size = new Size(1164, 318);
            this.panel_C70aHD_636.TabIndex = 3;
            // 
            // tab_BV01_636
            // 
            this.tab_BV01_636.Controls.Add(this.panel_BV01);
            this.tab_BV01_636.Location = new Point(-10000, -10000);
            this.tab_BV01_636.Name = "tab_BV01_636";
            this.tab_BV01_636.Size = new Size(1164, 318);
            // 
            // panel_BV01
            // 
            this.panel_BV01.Dock = DockStyle.Fill;
            this.panel_BV01.Location = new Point(0, 0);
            this.panel_BV01.Name = "panel_BV01";
            this.panel_BV01.Size = new Size(1164, 318);
            this.panel_BV01.TabIndex = 0;
            // 
            // tab_GCN2_636
            // 
            this.tab_GCN2_636.Controls.Add(this.panel_GCN2);
            this.tab_GCN2_636.Location = new Point(-10000, -10000);
            this.tab_GCN2_636.Name = "tab_GCN2_636";
            this.tab_GCN2_636.Size = new Size(1164, 318);
            // 
            // panel_GCN2
            // 
            this.panel_GCN2.Dock = DockStyle.Fill;
            this.panel_GCN2.Location = new Point(0, 0);
            this.panel_GCN2.Name = "panel_GCN2";
            this.panel_GCN2.Size = new Size(1164, 318);
            this.panel_GCN2.TabIndex = 1;
            // 
            // tab_GCS_636
            // 
            this.tab_GCS_636.Controls.Add(this.panel_GCS);
            this.tab_GCS_636.Location = new Point(-10000, -10000);
            this.tab_GCS_636.Name = "tab_GCS_636";
            this.tab_GCS_636.Size = new Size(1164, 318);
            // 
            // panel_GCS
            // 
            this.panel_GCS.Dock = DockStyle.Fill;
            this.panel_GCS.Location = new Point(0, 0);
            this.panel_GCS.Name = "panel_GCS";
            this.panel_GCS.Size = new Size(1164, 318);
            this.panel_GCS.TabIndex = 1;
            // 
            // tab_GDYK_636
            // 
            this.tab_GDYK_636.Controls.Add(this.panel_GDYK);
            this.tab_GDYK_636.Location = new Point(-10000, -10000);
            this.tab_GDYK_636.Name = "tab_GDYK_636";
            this.tab_GDYK_636.Size = new Size(1164, 318);
            // 
            // panel_GDYK
            // 
            this.panel_GDYK.Dock = DockStyle.Fill;
            this.panel_GDYK.Location = new Point(0, 0);
            this.panel_GDYK.Name = "panel_GDYK";
            this.panel_GDYK.Size = new Size(1164, 318);
            this.panel_GDYK.TabIndex = 2;
            // 
            // tab_XNDT_636
            // 
            this.tab_XNDT_636.Controls.Add(this.panel_XNDT);
            this.tab_XNDT_636.Location = new Point(-10000, -10000);
            this.tab_XNDT_636.Name = "tab_XNDT_636";
            this.tab_XNDT_636.Size = new Size(1164, 318);
            // 
            // panel_XNDT
            // 
            this.panel_XNDT.Dock = DockStyle.Fill;
            this.panel_XNDT.Location = new Point(0, 0);
            this.panel_XNDT.Name = "panel_XNDT";
            this.panel_XNDT.Size = new Size(1164, 318);
            this.panel_XNDT.TabIndex = 2;
            // 
            // tab_TTBA_636
            // 
            this.tab_TTBA_636.Controls.Add(this.panel_TTBA);
            this.tab_TTBA_636.Location = new Point(-10000, -10000);
            this.tab_TTBA_636.Name = "tab_TTBA_636";
            this.tab_TTBA_636.Size = new Size(1164, 318);
            // 
            // panel_TTBA
            // 
            this.panel_TTBA.Dock = DockStyle.Fill;
            this.panel_TTBA.Location = new Point(0, 0);
            this.panel_TTBA.Name = "panel_TTBA";
            this.panel_TTBA.Size = new Size(1164, 318);
            this.panel_TTBA.TabIndex = 2;
            // 
            // tab_GKSTL_636
            // 
            this.tab_GKSTL_636.Controls.Add(this.panel_GKSTL);
            this.tab_GKSTL_636.Location = new Point(-10000, -10000);
            this.tab_GKSTL_636.Name = "tab_GKSTL_636";
            this.tab_GKSTL_636.Size = new Size(1164, 318);
            // 
            // panel_GKSTL
            // 
            this.panel_GKSTL.Dock = DockStyle.Fill;
            this.panel_GKSTL.Location = new Point(0, 0);
            this.panel_GKSTL.Name = "panel_GKSTL";
            this.panel_GKSTL.Size = new Size(1164, 318);
            this.panel_GKSTL.TabIndex = 2;
            // 
            // tab_GKTTL_636
            // 
            this.tab_GKTTL_636.Controls.Add(this.panel_GKTTL);
            this.tab_GKTTL_636.Location = new Point(-10000, -10000);
            this.tab_GKTTL_636.Name = "tab_GKTTL_636";
            this.tab_GKTTL_636.Size = new Size(1164, 318);
            // 
            // panel_GKTTL
            // 
            this.panel_GKTTL.Dock = DockStyle.Fill;
            this.panel_GKTTL.Location = new Point(0, 0);
            this.panel_GKTTL.Name = "panel_GKTTL";
            this.panel_GKTTL.Size = new Size(1164, 318);
            this.panel_GKTTL.TabIndex = 2;
            // 
            // tab_NNC_636
            // 
            this.tab_NNC_636.Controls.Add(this.panel_NNC);
            this.tab_NNC_636.Location = new Point(-10000, -10000);
            this.tab_NNC_636.Name = "tab_NNC_636";
            this.tab_NNC_636.Size = new Size(1164, 318);
            // 
            // panel_NNC
            // 
            this.panel_NNC.Dock = DockStyle.Fill;
            this.panel_NNC.Location = new Point(0, 0);
            this.panel_NNC.Name = "panel_NNC";
            this.panel_NNC.Size = new Size(1164, 318);
            this.panel_NNC.TabIndex = 2;
            // 
            // tab_TTMTH_636
            // 
            this.tab_TTMTH_636.Controls.Add(this.panel_TTMTH);
            this.tab_TTMTH_636.Location = new Point(-10000, -10000);
            this.tab_TTMTH_636.Name = "tab_TTMTH_636";
            this.tab_TTMTH_636.Size = new Size(1164, 318);
            // 
            // panel_TTMTH
            // 
            this.panel_TTMTH.Dock = DockStyle.Fill;
            this.panel_TTMTH.Location = new Point(0, 0);
            this.panel_TTMTH.Name = "panel_TTMTH";
            this.panel_TTMTH.Size = new Size(1164, 318);
            this.panel_TTMTH.TabIndex = 2;
            // 
            // tab_TDGDT_636
            // 
            this.tab_TDGDT_636.Controls.Add(this.panel_TDGDT);
            this.tab_TDGDT_636.Location = new Point(-10000, -10000);
            this.tab_TDGDT_636.Name = "tab_TDGDT_636";
            this.tab_TDGDT_636.Size = new Size(1164, 318);
            // 
            // panel_TDGDT
            // 
            this.panel_TDGDT.Dock = DockStyle.Fill;
            this.panel_TDGDT.Location = new Point(0, 0);
            this.panel_TDGDT.Name = "panel_TDGDT";
            this.panel_TDGDT.Size = new Size(1164, 318);
            this.panel_TDGDT.TabIndex = 2;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance1;
            this.btnNapDuLieu.Location = new Point(399, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Click += new EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.BackColor = Color.FromArgb(128, 255, 128);
            appearance2.Image = Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance2;
            this.btnSaoChep.Location = new Point(536, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance3.Image = Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance3;
            this.btnLamMoi.Location = new Point(674, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance4.Image = Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance4;
            this.btnXoa.Location = new Point(812, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(134, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance5.Image = Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance5;
            this.btnGhi.Location = new Point(949, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance6.Image = Properties.Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new Point(1058, 26);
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
            this.panel1.Controls.Add(this.btnExportExcel);
            this.panel1.Controls.Add(this.btnSaveProvisional);
            this.panel1.Controls.Add(this.lbdmhc);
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
            this.panel1.Size = new Size(1168, 66);
            this.panel1.TabIndex = 17;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance7.Image = Properties.Resources.file_excel_alt_128;
            this.btnExportExcel.Appearance = appearance7;
            this.btnExportExcel.Location = new Point(244, 26);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new Size(151, 27);
            this.btnExportExcel.TabIndex = 20;
            this.btnExportExcel.Text = "Xuất Excel";
            this.btnExportExcel.Click += new EventHandler(this.btnExportExcel_Click);
            // 
            // btnSaveProvisional
            // 
            this.btnSaveProvisional.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance8.Image = Properties.Resources.file_excel_alt_128;
            this.btnSaveProvisional.Appearance = appearance8;
            this.btnSaveProvisional.Location = new Point(153, 26);
            this.btnSaveProvisional.Name = "btnSaveProvisional";
            this.btnSaveProvisional.Size = new Size(87, 27);
            this.btnSaveProvisional.TabIndex = 19;
            this.btnSaveProvisional.Text = "Lưu nháp";
            this.btnSaveProvisional.Visible = false;
            this.btnSaveProvisional.Click += new EventHandler(this.btnSaveProvisional_Click);
            // 
            // lbdmhc
            // 
            this.lbdmhc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbdmhc.AutoSize = true;
            this.lbdmhc.Location = new Point(536, 3);
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Size = new Size(158, 17);
            this.lbdmhc.TabIndex = 18;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = "Bản mẫu chỉ tiêu";
            this.lbdmhc.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new Point(464, 3);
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
            this.flowLayoutPanel1.Size = new Size(141, 64);
            this.flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1168, 347);
            this.panel2.TabIndex = 20;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(1164, 318);
            // 
            // _630_OD_TS_DS
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_630_OD_TS_DS";
            this.Size = new Size(1168, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.tab_DanhSach.ResumeLayout(false);
            this.tab_DanhSach.PerformLayout();
            this.tab_C70aHD_636.ResumeLayout(false);
            this.tab_BV01_636.ResumeLayout(false);
            this.tab_GCN2_636.ResumeLayout(false);
            this.tab_GCS_636.ResumeLayout(false);
            this.tab_GDYK_636.ResumeLayout(false);
            this.tab_XNDT_636.ResumeLayout(false);
            this.tab_TTBA_636.ResumeLayout(false);
            this.tab_GKSTL_636.ResumeLayout(false);
            this.tab_GKTTL_636.ResumeLayout(false);
            this.tab_NNC_636.ResumeLayout(false);
            this.tab_TTMTH_636.ResumeLayout(false);
            this.tab_TDGDT_636.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
