/*
 * Hosts eleven form editors, each on its own tab page and each matched to a check box, and edits
 * them for one grid row. The constructor builds and docks every editor. InitControls, which
 * ResetControls runs again, registers only the keys allowed for the period's Loai in two
 * dictionaries that share the same key set. The caller sets row and data and handles the four
 * events before calling Load. Load reads the row's flag cells, raises GetDataTab for each flagged
 * key and fills that editor. Saving raises SaveToDT or SaveMultiToDT for each loaded key and
 * DeleteToDT for each other registered key, then hides the form so the same instance can be used
 * again.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    /// <summary>
    /// Dialog for one row's attached forms; each key such as BV01 names a tab, a check box, a panel
    /// and an editor.
    /// </summary>
    public class C70A_636_Detail : Form
    {
        /// <summary>
        /// Every call in this form passes MaFileHoSoCT as the first argument, IDC70 as the second
        /// and the tab key as the third.
        /// </summary>
        public delegate void DeleteTo(string idc70a, string ma, string tabKey);
        public delegate void GetData(UltraGridRow row, string KeyTab);
        public delegate void SaveMultiTo(List<DataRow> row, string tabKey);
        public delegate void SaveTo(DataRow row, string tabKey);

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
        /// Maps each registered key to its editor. It holds only the keys allowed for the current
        /// Loai, so the indexer throws KeyNotFoundException for any other key.
        /// </summary>
        private Dictionary<string, FunctionControlHasGrid> UserControlList;
        /// <summary>
        /// For each registered key, true means the editor holds loaded data that ghi will save. Its
        /// key set always matches UserControlList.
        /// </summary>
        private Dictionary<string, bool> ListDTCheck;

        public event GetData GetDataTab;
        public event SaveTo SaveToDT;
        public event SaveMultiTo SaveMultiToDT;
        public event DeleteTo DeleteToDT;

        /// <summary>
        /// The grid row being edited. Load and the handlers read HOTEN, MASO_BHXH, IDC70,
        /// MaFileHoSoCT and the flag cells from it.
        /// </summary>
        public UltraGridRow row;
        /// <summary>
        /// Passed to an editor right after GetDataTab is raised, so a handler can replace it with
        /// that tab's data first.
        /// </summary>
        public DataTable data;
        private bool issave = true;

        public nhibernateCor.Domain.kykekhai _kykekhai;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private CheckBox checkBox_TDGDT;
        private CheckBox checkBox_TTMTH;
        private CheckBox checkBox_NNC;
        private CheckBox checkBox_GKTTL;
        private CheckBox checkBox_GKSTL;
        private CheckBox checkBox_TTBA;
        private CheckBox checkBox_XNDT;
        private CheckBox checkBox_GDYK;
        private CheckBox checkBox_GCS;
        private CheckBox checkBox_GCN2;
        private CheckBox checkBox_BV01;
        private ultraTab uTab;
        private UltraTabSharedControlsPage uTabSCP;
        private UltraTabPageControl ultraTabPageControl_BV01;
        private Panel panel_BV01;
        private UltraTabPageControl ultraTabPageControl_GCN2;
        private Panel panel_GCN2;
        private UltraTabPageControl ultraTabPageControl_GCS;
        private Panel panel_GCS;
        private UltraTabPageControl ultraTabPageControl_GDYK;
        private Panel panel_GDYK;
        private UltraTabPageControl ultraTabPageControl_XNDT;
        private Panel panel_XNDT;
        private UltraTabPageControl ultraTabPageControl_TTBA;
        private Panel panel_TTBA;
        private UltraTabPageControl ultraTabPageControl_GKSTL;
        private Panel panel_GKSTL;
        private UltraTabPageControl ultraTabPageControl_GKTTL;
        private Panel panel_GKTTL;
        private UltraTabPageControl ultraTabPageControl_NNC;
        private Panel panel_NNC;
        private UltraTabPageControl ultraTabPageControl_TTMTH;
        private Panel panel_TTMTH;
        private UltraTabPageControl ultraTabPageControl_TDGDT;
        private Panel panel_TDGDT;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMucHuong;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoBHXH;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;

        public C70A_636_Detail(nhibernateCor.Domain.kykekhai kyKeKhai)
        {
            UserControlList = new Dictionary<string, FunctionControlHasGrid>();
            ListDTCheck = new Dictionary<string, bool>();
            // Must run before the editors are placed, because it creates the panels they are
            // docked into.
            InitializeComponent();

            _usercontrol_BV01_636 = new BV01_636();
            ControlsProcess.AddControlToPanel(panel_BV01, _usercontrol_BV01_636);

            _usercontrol_GCN2_636 = new GCN2_636();
            ControlsProcess.AddControlToPanel(panel_GCN2, _usercontrol_GCN2_636);

            _usercontrol_GCS_636 = new GCS_636();
            ControlsProcess.AddControlToPanel(panel_GCS, _usercontrol_GCS_636);

            _usercontrol_GDYK_636 = new GDYK_636();
            ControlsProcess.AddControlToPanel(panel_GDYK, _usercontrol_GDYK_636);

            _usercontrol_XNDT_636 = new XNDT_636();
            ControlsProcess.AddControlToPanel(panel_XNDT, _usercontrol_XNDT_636);

            _usercontrol_TTBA_636 = new TTBA_636();
            ControlsProcess.AddControlToPanel(panel_TTBA, _usercontrol_TTBA_636);

            _usercontrol_GKSTL_636 = new GKSTL_636();
            ControlsProcess.AddControlToPanel(panel_GKSTL, _usercontrol_GKSTL_636);

            _usercontrol_GKTTL_636 = new GKTTL_636();
            ControlsProcess.AddControlToPanel(panel_GKTTL, _usercontrol_GKTTL_636);

            _usercontrol_NNC_636 = new NNC_636();
            ControlsProcess.AddControlToPanel(panel_NNC, _usercontrol_NNC_636);

            _usercontrol_TTMTH_636 = new TTMTH_636();
            ControlsProcess.AddControlToPanel(panel_TTMTH, _usercontrol_TTMTH_636);

            _usercontrol_TDGDT_636 = new TDGDT_636();
            ControlsProcess.AddControlToPanel(panel_TDGDT, _usercontrol_TDGDT_636);
            _kykekhai = kyKeKhai;
            // Runs after all eleven editors exist, because it registers them by key.
            InitControls(kyKeKhai);
            // Ctrl+Tab and Ctrl+Shift+Tab mappings are gathered first and removed afterwards,
            // since removing them while enumerating KeyActionMappings would change the collection
            // mid-loop; without the mappings those keys no longer switch tabs.
            var rmv = new List<Infragistics.Win.KeyActionMappingBase>();
            foreach (var k in uTab.KeyActionMappings)
            {
                if (k.KeyCode == Keys.Tab && (k.SpecialKeysRequired == Infragistics.Win.SpecialKeys.Ctrl || k.SpecialKeysRequired == (Infragistics.Win.SpecialKeys.Ctrl | Infragistics.Win.SpecialKeys.Shift)))
                {
                    rmv.Add(k);
                }
            }
            foreach (var r in rmv) uTab.KeyActionMappings.Remove(r);
            // Limits the form to the screen's working area, excluding the taskbar.
            MaximumSize = SystemInformation.WorkingArea.Size;
        }

        /// <summary>
        /// Clears all eleven editors, including unregistered ones, then rebuilds the registrations
        /// for the new period, so the hidden form can be reused for another row.
        /// </summary>
        public void ResetControls(nhibernateCor.Domain.kykekhai kyKeKhai)
        {
            _usercontrol_BV01_636.CleanData();
            _usercontrol_GCN2_636.CleanData();
            _usercontrol_GCS_636.CleanData();
            _usercontrol_GDYK_636.CleanData();
            _usercontrol_XNDT_636.CleanData();
            _usercontrol_TTBA_636.CleanData();
            _usercontrol_GKSTL_636.CleanData();
            _usercontrol_GKTTL_636.CleanData();
            _usercontrol_NNC_636.CleanData();
            _usercontrol_TTMTH_636.CleanData();
            _usercontrol_TDGDT_636.CleanData();
            InitControls(kyKeKhai);
        }

        /// <summary>
        /// Rebuilds both dictionaries from Loai. For 6304 nothing is registered; for 6302 only BV01
        /// and GCN2 are; for 6301 or 6303 all eleven are.
        /// </summary>
        private void InitControls(nhibernateCor.Domain.kykekhai kyKeKhai)
        {
            _kykekhai = kyKeKhai;
            CaseClass.SetImageAlphaDisplayIcon(uTab);
            // Both dictionaries are emptied first because Dictionary.Add throws on a duplicate key
            // when this runs again.
            UserControlList.Clear();
            ListDTCheck.Clear();
            if (!kyKeKhai.Loai.Equals(6304))
            {
                UserControlList.Add("BV01", _usercontrol_BV01_636);
                UserControlList.Add("GCN2", _usercontrol_GCN2_636);
                if (kyKeKhai.Loai.Equals(6301) || kyKeKhai.Loai.Equals(6303))
                {
                    UserControlList.Add("GCS", _usercontrol_GCS_636);
                    UserControlList.Add("GDYK", _usercontrol_GDYK_636);
                    UserControlList.Add("XNDT", _usercontrol_XNDT_636);
                    UserControlList.Add("TTBA", _usercontrol_TTBA_636);
                    UserControlList.Add("GKSTL", _usercontrol_GKSTL_636);
                    UserControlList.Add("GKTTL", _usercontrol_GKTTL_636);
                    UserControlList.Add("NNC", _usercontrol_NNC_636);
                    UserControlList.Add("TTMTH", _usercontrol_TTMTH_636);
                    UserControlList.Add("TDGDT", _usercontrol_TDGDT_636);
                }
            }
            foreach (var item in UserControlList)
            {
                BaseClass.ExcuteFunction(item.Value, "SetVisibleTabKey", new[] { typeof(bool) }, new object[] { true });
                // Any earlier handler is detached first, so each control keeps a single
                // subscription however often ResetControls runs.
                item.Value.TabError -= TabErrorHandler;
                item.Value.TabError += TabErrorHandler;
            }
            // Every registered key starts as not loaded; Load and the check boxes set the real
            // state.
            if (!kyKeKhai.Loai.Equals(6304))
            {
                ListDTCheck.Add("BV01", false);
                ListDTCheck.Add("GCN2", false);
                if (kyKeKhai.Loai.Equals(6301) || kyKeKhai.Loai.Equals(6303))
                {
                    ListDTCheck.Add("GCS", false);
                    ListDTCheck.Add("GDYK", false);
                    ListDTCheck.Add("XNDT", false);
                    ListDTCheck.Add("TTBA", false);
                    ListDTCheck.Add("GKSTL", false);
                    ListDTCheck.Add("GKTTL", false);
                    ListDTCheck.Add("NNC", false);
                    ListDTCheck.Add("TTMTH", false);
                    ListDTCheck.Add("TDGDT", false);
                }
            }
        }

        /// <summary>
        /// Raised by an editor's TabError event. The key must match a tab key in uTab. True shows
        /// the error icon on that tab and false clears it.
        /// </summary>
        private void TabErrorHandler(string key, bool validState)
        {
            if (validState)
            {
                uTab.Tabs[key].TabPage.SetIconOnTab("error_icon_24");
            }
            else
            {
                uTab.Tabs[key].TabPage.SetIconOnTab(string.Empty);
            }
        }

        /// <summary>
        /// Expects row to be set. Fills the header from the row, then syncs each flag column with
        /// its check box, tab visibility and editor.
        /// </summary>
        public void Load()
        {
            txtName.Text = row.Cells["HOTEN"].Value.ToString().Trim();
            txtMaSoBHXH.Text = row.Cells["MASO_BHXH"].Value.ToString().Trim();

            // NhomHuong is optional. An empty value shows nothing, a code matching an Ma_QuanHe in
            // CaseClass.lstNhomHuongAll shows that entry's Ten_QuanHe, and any other code is shown
            // trimmed as it is.
            if (row.Cells.Exists("NhomHuong"))
            {
                txtMucHuong.Text = row.Cells["NhomHuong"].Value.IsNullOrEmpty() ? "" :
                CaseClass.lstNhomHuongAll.Exists(o => o.Ma_QuanHe.Equals(row.Cells["NhomHuong"].Value.ToString())) ?
                CaseClass.lstNhomHuongAll.FirstOrDefault(o => o.Ma_QuanHe.Equals(row.Cells["NhomHuong"].Value.ToString().Trim())).Ten_QuanHe :
                row.Cells["NhomHuong"].Value.ToString().Trim();
            }

            var key = "";
            // Only cells whose column key is one of the eleven tab keys are acted on; all other
            // columns are skipped.
            foreach (var cell in row.Cells)
            {
                key = cell.Column.Key;
                switch (key)
                {
                    case "BV01":
                    case "GCN2":
                    case "GCS":
                    case "GDYK":
                    case "XNDT":
                    case "TTBA":
                    case "GKSTL":
                    case "GKTTL":
                    case "NNC":
                    case "TTMTH":
                    case "TDGDT":
                        var checkedValue = cell.Value.ToBool();
                        // A true flag raises GetDataTab, loads the editor with data, the period,
                        // the row, IDC70 and MaFileHoSoCT, and marks the key as loaded.
                        if (checkedValue)
                        {
                            GetDataTab(row, cell.Column.Key);
                            var macs = "";
                            if (row.Cells["MaCSKCB"].Value.IsNotNullOrEmpty()) macs = row.Cells["MaCSKCB"].Value.ToString();
                            UserControlList[key].LoadFormChil(data, _kykekhai, row, row.Cells["IDC70"].Value.ToString(), row.Cells["MaFileHoSoCT"].Value.ToString());
                            ListDTCheck[key] = true;
                        }
                        else ListDTCheck[key] = false;
                        // The check box is found by the name "checkBox_" + key. Setting Checked
                        // fires checkBox_CheckedChanged only when the value changes. Because
                        // ListDTCheck is already true at that point, that handler does not load
                        // the editor a second time.
                        var checkBox = Controls.Find("checkBox_" + key, true).FirstOrDefault() as CheckBox;
                        checkBox.Checked = checkedValue;
                        uTab.Tabs[key].Visible = checkedValue;
                        break;
                }
            }


            // Runs after the loop and overrides it: for Loai 6302 it hides the nine extra check
            // boxes and every tab except BV01 and GCN2.
            if (_kykekhai.Loai.Equals(6302))
            {
                checkBox_GCS.Visible = false;
                checkBox_GDYK.Visible = false;
                checkBox_GKSTL.Visible = false;
                checkBox_GKTTL.Visible = false;
                checkBox_NNC.Visible = false;
                checkBox_TDGDT.Visible = false;
                checkBox_TTBA.Visible = false;
                checkBox_TTMTH.Visible = false;
                checkBox_XNDT.Visible = false;
                foreach (var item in uTab.Tabs)
                {
                    if (!item.Key.Equals("BV01") && !item.Key.Equals("GCN2")) item.Visible = false;
                }
            }
            issave = true;
        }

        /// <summary>
        /// Checks each loaded tab first. A true result from ValidateData puts the error icon on
        /// that tab's page and blocks saving; a false result clears the icon. ghi runs only when no
        /// tab was flagged. Any exception is shown through ShowException.
        /// </summary>
        private void btnGhi_Click(object sender, System.EventArgs e)
        {
            try
            {
                var check = false;
                foreach (var item in ListDTCheck.AsEnumerable().Where(o => o.Value))
                    if (UserControlList[item.Key].ValidateData())
                    {
                        (Controls.Find("ultraTabPageControl_" + item.Key, true).FirstOrDefault() as UltraTabPageControl).SetIconOnTab("error_icon_24");
                        check = true;
                    }
                    else (Controls.Find("ultraTabPageControl_" + item.Key, true).FirstOrDefault() as UltraTabPageControl).SetIconOnTab("");
                if (!check)
                {
                    ghi();
                }
                else ZMessageNotify.OkError("Dữ liệu hợp lệ!", "Thông báo");
            }
            catch (System.Exception ex)
            {
                ex.ShowException();
            }
        }

        /// <summary>
        /// Does no validation of its own; btnGhi_Click validates first, while the Ghi tạm button
        /// calls this directly.
        /// </summary>
        private void ghi()
        {
            var keyabc = new List<string>();
            foreach (var item in ListDTCheck.Where(o => o.Value))
            {
                // GCS and GKSTL send several rows through SaveMultiToDT; every other key sends one
                // row through SaveToDT.
                if (item.Key.Equals("GCS") || item.Key.Equals("GKSTL"))
                    SaveMultiToDT(UserControlList[item.Key].GetRowsData(), item.Key);
                else
                    SaveToDT(UserControlList[item.Key].GetRowData(), item.Key);
                keyabc.Add(item.Key);
            }
            // Every registered key that was not saved gets a DeleteToDT. Example: with Loai 6302,
            // BV01 loaded and GCN2 unchecked, this raises SaveToDT(BV01 row, "BV01") and then
            // DeleteToDT(MaFileHoSoCT, IDC70, "GCN2").
            foreach (var item in UserControlList)
            {
                if (!keyabc.Any(o => o.Equals(item.Key))) DeleteToDT(row.Cells["MaFileHoSoCT"].Value.ToString(), row.Cells["IDC70"].Value.ToString(), item.Key);
            }
            // The form is hidden, not closed, so the caller can reset it and show it again.
            Hide();
        }

        private void btnDong_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Đóng hồ sơ?", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk)
               == System.Windows.Forms.DialogResult.OK)
            {
                Hide();
            }
        }

        /// <summary>
        /// After confirmation, raises DeleteToDT for each registered key whose flag cell in row is
        /// true. It reads the row's stored flags, not the current check boxes.
        /// </summary>
        private void btnXoa_Click(object sender, System.EventArgs e)
        {
            if (ZMessageNotify.YesNoInQuestion("Thông báo xóa thủ tục hồ sơ!", "Bạn có muốn xóa thông tin thủ tục trong hồ sơ khám bệnh?") == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (var key in UserControlList.Keys)
                {
                    if (row.Cells[key].Value.ToBool())
                    {
                        DeleteToDT
                            (row.Cells["MaFileHoSoCT"].Value.ToString(), row.Cells["IDC70"].Value.ToString(), key);
                    }
                }
                Hide();
            }
        }

        /// <summary>
        /// Shared by all eleven check boxes; the key is the check box name without its "checkBox_"
        /// prefix and must be registered for the current Loai. Checking an unloaded key raises
        /// GetDataTab and loads the editor. Unchecking clears the tab's icon and sets the flag to
        /// false, so checking it again loads the editor again.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            var checkbox = (CheckBox)sender;
            var key = checkbox.Name.Replace("checkBox_", "");
            if (checkbox.Checked)
            {
                if (!ListDTCheck[key])
                {
                    GetDataTab(row, key);
                    var macs = "";
                    if (row.Cells["MaCSKCB"].Value.IsNotNullOrEmpty()) macs = row.Cells["MaCSKCB"].Value.ToString();
                    UserControlList[key].LoadFormChil(data, _kykekhai, row, row.Cells["IDC70"].Value.ToString(), row.Cells["MaFileHoSoCT"].Value.ToString());
                    ListDTCheck[key] = true;
                }
            }
            else
            {
                uTab.Tabs[key].TabPage.SetIconOnTab(string.Empty);
                ListDTCheck[key] = false;
            }
            // The tab follows the check box, and a tab that has just been checked is brought to
            // the front.
            uTab.Tabs[key].Visible = checkbox.Checked;
            if (checkbox.Checked)
            {
                uTab.Tabs[key].Selected = true;
            }
        }

        /// <summary>
        /// After confirmation, Load runs again and reloads every tab flagged in row, whatever
        /// ListDTCheck holds.
        /// </summary>
        private void ultraButton2_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Tải lại dữ liệu thủ tục hồ sơ?", "Thông báo", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk)
             == System.Windows.Forms.DialogResult.OK) Load();
        }

        /// <summary>
        /// Temporary save: writes through ghi without running ValidateData.
        /// </summary>
        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            ghi();
        }

        /// <summary>
        /// F3 deletes, F5 saves, Esc reloads and F12 closes. Only F12 returns true to mark the key
        /// as handled; the others also reach the base handler, and Ctrl+Tab goes straight to it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F3:
                        btnXoa.PerformClick();
                        break;

                    case Keys.F5:
                        btnGhi.PerformClick();
                        break;

                    case Keys.Escape:
                        ultraButton2.PerformClick();
                        break;

                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;

                    case Keys.Control | Keys.Tab:

                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception e)
            {
                e.ShowException();
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form is disposed.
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
        /// Designer layout. Each tab key, each check box name "checkBox_" + key and each page name
        /// "ultraTabPageControl_" + key must stay the same as the dictionary keys, because the code
        /// looks them up by these strings.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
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
            this.ultraTabPageControl_BV01 = new UltraTabPageControl();
            this.panel_BV01 = new Panel();
            this.ultraTabPageControl_GCN2 = new UltraTabPageControl();
            this.panel_GCN2 = new Panel();
            this.ultraTabPageControl_GCS = new UltraTabPageControl();
            this.panel_GCS = new Panel();
            this.ultraTabPageControl_GDYK = new UltraTabPageControl();
            this.panel_GDYK = new Panel();
            this.ultraTabPageControl_XNDT = new UltraTabPageControl();
            this.panel_XNDT = new Panel();
            this.ultraTabPageControl_TTBA = new UltraTabPageControl();
            this.panel_TTBA = new Panel();
            this.ultraTabPageControl_GKSTL = new UltraTabPageControl();
            this.panel_GKSTL = new Panel();
            this.ultraTabPageControl_GKTTL = new UltraTabPageControl();
            this.panel_GKTTL = new Panel();
            this.ultraTabPageControl_NNC = new UltraTabPageControl();
            this.panel_NNC = new Panel();
            this.ultraTabPageControl_TTMTH = new UltraTabPageControl();
            this.panel_TTMTH = new Panel();
            this.ultraTabPageControl_TDGDT = new UltraTabPageControl();
            this.panel_TDGDT = new Panel();
            this.panel1 = new Panel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMucHuong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMaSoBHXH = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.checkBox_TDGDT = new CheckBox();
            this.checkBox_TTMTH = new CheckBox();
            this.checkBox_NNC = new CheckBox();
            this.checkBox_GKTTL = new CheckBox();
            this.checkBox_GKSTL = new CheckBox();
            this.checkBox_TTBA = new CheckBox();
            this.checkBox_XNDT = new CheckBox();
            this.checkBox_GDYK = new CheckBox();
            this.checkBox_GCS = new CheckBox();
            this.checkBox_GCN2 = new CheckBox();
            this.checkBox_BV01 = new CheckBox();
            this.uTab = new ultraTab();
            this.uTabSCP = new UltraTabSharedControlsPage();
            this.ultraTabPageControl_BV01.SuspendLayout();
            this.ultraTabPageControl_GCN2.SuspendLayout();
            this.ultraTabPageControl_GCS.SuspendLayout();
            this.ultraTabPageControl_GDYK.SuspendLayout();
            this.ultraTabPageControl_XNDT.SuspendLayout();
            this.ultraTabPageControl_TTBA.SuspendLayout();
            this.ultraTabPageControl_GKSTL.SuspendLayout();
            this.ultraTabPageControl_GKTTL.SuspendLayout();
            this.ultraTabPageControl_NNC.SuspendLayout();
            this.ultraTabPageControl_TTMTH.SuspendLayout();
            this.ultraTabPageControl_TDGDT.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucHuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoBHXH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl_BV01
            // 
            this.ultraTabPageControl_BV01.Controls.Add(this.panel_BV01);
            this.ultraTabPageControl_BV01.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl_BV01.Name = "ultraTabPageControl_BV01";
            this.ultraTabPageControl_BV01.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_BV01
            // 
            this.panel_BV01.Dock = DockStyle.Fill;
            this.panel_BV01.Location = new System.Drawing.Point(0, 0);
            this.panel_BV01.Name = "panel_BV01";
            this.panel_BV01.Size = new System.Drawing.Size(1007, 472);
            this.panel_BV01.TabIndex = 1;
            // 
            // ultraTabPageControl_GCN2
            // 
            this.ultraTabPageControl_GCN2.Controls.Add(this.panel_GCN2);
            this.ultraTabPageControl_GCN2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_GCN2.Name = "ultraTabPageControl_GCN2";
            this.ultraTabPageControl_GCN2.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_GCN2
            // 
            this.panel_GCN2.Dock = DockStyle.Fill;
            this.panel_GCN2.Location = new System.Drawing.Point(0, 0);
            this.panel_GCN2.Name = "panel_GCN2";
            this.panel_GCN2.Size = new System.Drawing.Size(1007, 472);
            this.panel_GCN2.TabIndex = 1;
            // 
            // ultraTabPageControl_GCS
            // 
            this.ultraTabPageControl_GCS.Controls.Add(this.panel_GCS);
            this.ultraTabPageControl_GCS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_GCS.Name = "ultraTabPageControl_GCS";
            this.ultraTabPageControl_GCS.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_GCS
            // 
            this.panel_GCS.Dock = DockStyle.Fill;
            this.panel_GCS.Location = new System.Drawing.Point(0, 0);
            this.panel_GCS.Name = "panel_GCS";
            this.panel_GCS.Size = new System.Drawing.Size(1007, 472);
            this.panel_GCS.TabIndex = 1;
            // 
            // ultraTabPageControl_GDYK
            // 
            this.ultraTabPageControl_GDYK.Controls.Add(this.panel_GDYK);
            this.ultraTabPageControl_GDYK.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_GDYK.Name = "ultraTabPageControl_GDYK";
            this.ultraTabPageControl_GDYK.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_GDYK
            // 
            this.panel_GDYK.Dock = DockStyle.Fill;
            this.panel_GDYK.Location = new System.Drawing.Point(0, 0);
            this.panel_GDYK.Name = "panel_GDYK";
            this.panel_GDYK.Size = new System.Drawing.Size(1007, 472);
            this.panel_GDYK.TabIndex = 1;
            // 
            // ultraTabPageControl_XNDT
            // 
            this.ultraTabPageControl_XNDT.Controls.Add(this.panel_XNDT);
            this.ultraTabPageControl_XNDT.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_XNDT.Name = "ultraTabPageControl_XNDT";
            this.ultraTabPageControl_XNDT.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_XNDT
            // 
            this.panel_XNDT.Dock = DockStyle.Fill;
            this.panel_XNDT.Location = new System.Drawing.Point(0, 0);
            this.panel_XNDT.Name = "panel_XNDT";
            this.panel_XNDT.Size = new System.Drawing.Size(1007, 472);
            this.panel_XNDT.TabIndex = 1;
            // 
            // ultraTabPageControl_TTBA
            // 
            this.ultraTabPageControl_TTBA.Controls.Add(this.panel_TTBA);
            this.ultraTabPageControl_TTBA.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_TTBA.Name = "ultraTabPageControl_TTBA";
            this.ultraTabPageControl_TTBA.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_TTBA
            // 
            this.panel_TTBA.Dock = DockStyle.Fill;
            this.panel_TTBA.Location = new System.Drawing.Point(0, 0);
            this.panel_TTBA.Name = "panel_TTBA";
            this.panel_TTBA.Size = new System.Drawing.Size(1007, 472);
            this.panel_TTBA.TabIndex = 1;
            // 
            // ultraTabPageControl_GKSTL
            // 
            this.ultraTabPageControl_GKSTL.Controls.Add(this.panel_GKSTL);
            this.ultraTabPageControl_GKSTL.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_GKSTL.Name = "ultraTabPageControl_GKSTL";
            this.ultraTabPageControl_GKSTL.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_GKSTL
            // 
            this.panel_GKSTL.Dock = DockStyle.Fill;
            this.panel_GKSTL.Location = new System.Drawing.Point(0, 0);
            this.panel_GKSTL.Name = "panel_GKSTL";
            this.panel_GKSTL.Size = new System.Drawing.Size(1007, 472);
            this.panel_GKSTL.TabIndex = 1;
            // 
            // ultraTabPageControl_GKTTL
            // 
            this.ultraTabPageControl_GKTTL.Controls.Add(this.panel_GKTTL);
            this.ultraTabPageControl_GKTTL.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_GKTTL.Name = "ultraTabPageControl_GKTTL";
            this.ultraTabPageControl_GKTTL.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_GKTTL
            // 
            this.panel_GKTTL.Dock = DockStyle.Fill;
            this.panel_GKTTL.Location = new System.Drawing.Point(0, 0);
            this.panel_GKTTL.Name = "panel_GKTTL";
            this.panel_GKTTL.Size = new System.Drawing.Size(1007, 472);
            this.panel_GKTTL.TabIndex = 1;
            // 
            // ultraTabPageControl_NNC
            // 
            this.ultraTabPageControl_NNC.Controls.Add(this.panel_NNC);
            this.ultraTabPageControl_NNC.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_NNC.Name = "ultraTabPageControl_NNC";
            this.ultraTabPageControl_NNC.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_NNC
            // 
            this.panel_NNC.Dock = DockStyle.Fill;
            this.panel_NNC.Location = new System.Drawing.Point(0, 0);
            this.panel_NNC.Name = "panel_NNC";
            this.panel_NNC.Size = new System.Drawing.Size(1007, 472);
            this.panel_NNC.TabIndex = 1;
            // 
            // ultraTabPageControl_TTMTH
            // 
            this.ultraTabPageControl_TTMTH.Controls.Add(this.panel_TTMTH);
            this.ultraTabPageControl_TTMTH.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_TTMTH.Name = "ultraTabPageControl_TTMTH";
            this.ultraTabPageControl_TTMTH.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_TTMTH
            // 
            this.panel_TTMTH.Dock = DockStyle.Fill;
            this.panel_TTMTH.Location = new System.Drawing.Point(0, 0);
            this.panel_TTMTH.Name = "panel_TTMTH";
            this.panel_TTMTH.Size = new System.Drawing.Size(1007, 472);
            this.panel_TTMTH.TabIndex = 1;
            // 
            // ultraTabPageControl_TDGDT
            // 
            this.ultraTabPageControl_TDGDT.Controls.Add(this.panel_TDGDT);
            this.ultraTabPageControl_TDGDT.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl_TDGDT.Name = "ultraTabPageControl_TDGDT";
            this.ultraTabPageControl_TDGDT.Size = new System.Drawing.Size(1007, 472);
            // 
            // panel_TDGDT
            // 
            this.panel_TDGDT.Dock = DockStyle.Fill;
            this.panel_TDGDT.Location = new System.Drawing.Point(0, 0);
            this.panel_TDGDT.Name = "panel_TDGDT";
            this.panel_TDGDT.Size = new System.Drawing.Size(1007, 472);
            this.panel_TDGDT.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraButton2);
            this.panel1.Controls.Add(this.ultraButton1);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 624);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1011, 66);
            this.panel1.TabIndex = 18;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance1.Image = Resources._678121_cloud_sync_128;
            this.ultraButton2.Appearance = appearance1;
            this.ultraButton2.Location = new System.Drawing.Point(469, 21);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(125, 27);
            this.ultraButton2.TabIndex = 15;
            this.ultraButton2.Text = "Tải lại (Esc)";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance2.Image = Resources.Untitled_1_24x24;
            this.ultraButton1.Appearance = appearance2;
            this.ultraButton1.Location = new System.Drawing.Point(600, 21);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(125, 27);
            this.ultraButton1.TabIndex = 14;
            this.ultraButton1.Text = "Ghi tạm";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance3.Image = Resources.Error;
            this.btnDong.Appearance = appearance3;
            this.btnDong.Location = new System.Drawing.Point(862, 21);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(125, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance4.Image = Resources.Floppy;
            this.btnGhi.Appearance = appearance4;
            this.btnGhi.Location = new System.Drawing.Point(731, 21);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(125, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance5.Image = Resources.Ban;
            this.btnXoa.Appearance = appearance5;
            this.btnXoa.Location = new System.Drawing.Point(338, 21);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(125, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.txtMucHuong);
            this.panel2.Controls.Add(this.txtMaSoBHXH);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.checkBox_TDGDT);
            this.panel2.Controls.Add(this.checkBox_TTMTH);
            this.panel2.Controls.Add(this.checkBox_NNC);
            this.panel2.Controls.Add(this.checkBox_GKTTL);
            this.panel2.Controls.Add(this.checkBox_GKSTL);
            this.panel2.Controls.Add(this.checkBox_TTBA);
            this.panel2.Controls.Add(this.checkBox_XNDT);
            this.panel2.Controls.Add(this.checkBox_GDYK);
            this.panel2.Controls.Add(this.checkBox_GCS);
            this.panel2.Controls.Add(this.checkBox_GCN2);
            this.panel2.Controls.Add(this.checkBox_BV01);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1011, 122);
            this.panel2.TabIndex = 20;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = AnchorStyles.None;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance6;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.ultraLabel4.Location = new System.Drawing.Point(610, 54);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(95, 21);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "Mức hưởng:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = AnchorStyles.None;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.ultraLabel3.Location = new System.Drawing.Point(380, 54);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(85, 21);
            this.ultraLabel3.TabIndex = 16;
            this.ultraLabel3.Text = "Mã số BHXH:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = AnchorStyles.None;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance8;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.ultraLabel2.Location = new System.Drawing.Point(176, 54);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(63, 21);
            this.ultraLabel2.TabIndex = 15;
            this.ultraLabel2.Text = "Họ và tên";
            // 
            // txtMucHuong
            // 
            this.txtMucHuong.Anchor = AnchorStyles.None;
            this.txtMucHuong.Location = new System.Drawing.Point(708, 54);
            this.txtMucHuong.Name = "txtMucHuong";
            this.txtMucHuong.ReadOnly = true;
            this.txtMucHuong.Size = new System.Drawing.Size(130, 21);
            this.txtMucHuong.TabIndex = 14;
            // 
            // txtMaSoBHXH
            // 
            this.txtMaSoBHXH.Anchor = AnchorStyles.None;
            this.txtMaSoBHXH.Location = new System.Drawing.Point(468, 54);
            this.txtMaSoBHXH.Name = "txtMaSoBHXH";
            this.txtMaSoBHXH.ReadOnly = true;
            this.txtMaSoBHXH.Size = new System.Drawing.Size(130, 21);
            this.txtMaSoBHXH.TabIndex = 13;
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.None;
            this.txtName.Location = new System.Drawing.Point(245, 54);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(130, 21);
            this.txtName.TabIndex = 12;
            // 
            // ultraLabel1
            // 
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(1011, 44);
            this.ultraLabel1.TabIndex = 11;
            this.ultraLabel1.Text = "THÔNG TIN HỒ SƠ";
            // 
            // checkBox_TDGDT
            // 
            this.checkBox_TDGDT.Anchor = AnchorStyles.None;
            this.checkBox_TDGDT.AutoSize = true;
            this.checkBox_TDGDT.Location = new System.Drawing.Point(766, 87);
            this.checkBox_TDGDT.Name = "checkBox_TDGDT";
            this.checkBox_TDGDT.Size = new System.Drawing.Size(53, 17);
            this.checkBox_TDGDT.TabIndex = 10;
            this.checkBox_TDGDT.Tag = "TDGDT";
            this.checkBox_TDGDT.Text = "TDGDT";
            this.checkBox_TDGDT.UseVisualStyleBackColor = true;
            this.checkBox_TDGDT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_TTMTH
            // 
            this.checkBox_TTMTH.Anchor = AnchorStyles.None;
            this.checkBox_TTMTH.AutoSize = true;
            this.checkBox_TTMTH.Location = new System.Drawing.Point(707, 87);
            this.checkBox_TTMTH.Name = "checkBox_TTMTH";
            this.checkBox_TTMTH.Size = new System.Drawing.Size(53, 17);
            this.checkBox_TTMTH.TabIndex = 9;
            this.checkBox_TTMTH.Tag = "TTMTH";
            this.checkBox_TTMTH.Text = "TTMTH";
            this.checkBox_TTMTH.UseVisualStyleBackColor = true;
            this.checkBox_TTMTH.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_NNC
            // 
            this.checkBox_NNC.Anchor = AnchorStyles.None;
            this.checkBox_NNC.AutoSize = true;
            this.checkBox_NNC.Location = new System.Drawing.Point(648, 87);
            this.checkBox_NNC.Name = "checkBox_NNC";
            this.checkBox_NNC.Size = new System.Drawing.Size(53, 17);
            this.checkBox_NNC.TabIndex = 8;
            this.checkBox_NNC.Tag = "NNC";
            this.checkBox_NNC.Text = "NNC";
            this.checkBox_NNC.UseVisualStyleBackColor = true;
            this.checkBox_NNC.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_GKTTL
            // 
            this.checkBox_GKTTL.Anchor = AnchorStyles.None;
            this.checkBox_GKTTL.AutoSize = true;
            this.checkBox_GKTTL.Location = new System.Drawing.Point(589, 87);
            this.checkBox_GKTTL.Name = "checkBox_GKTTL";
            this.checkBox_GKTTL.Size = new System.Drawing.Size(53, 17);
            this.checkBox_GKTTL.TabIndex = 7;
            this.checkBox_GKTTL.Tag = "GKTTL";
            this.checkBox_GKTTL.Text = "GKTTL";
            this.checkBox_GKTTL.UseVisualStyleBackColor = true;
            this.checkBox_GKTTL.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_GKSTL
            // 
            this.checkBox_GKSTL.Anchor = AnchorStyles.None;
            this.checkBox_GKSTL.AutoSize = true;
            this.checkBox_GKSTL.Location = new System.Drawing.Point(530, 87);
            this.checkBox_GKSTL.Name = "checkBox_GKSTL";
            this.checkBox_GKSTL.Size = new System.Drawing.Size(53, 17);
            this.checkBox_GKSTL.TabIndex = 6;
            this.checkBox_GKSTL.Tag = "GKSTL";
            this.checkBox_GKSTL.Text = "GKSTL";
            this.checkBox_GKSTL.UseVisualStyleBackColor = true;
            this.checkBox_GKSTL.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_TTBA
            // 
            this.checkBox_TTBA.Anchor = AnchorStyles.None;
            this.checkBox_TTBA.AutoSize = true;
            this.checkBox_TTBA.Location = new System.Drawing.Point(471, 87);
            this.checkBox_TTBA.Name = "checkBox_TTBA";
            this.checkBox_TTBA.Size = new System.Drawing.Size(53, 17);
            this.checkBox_TTBA.TabIndex = 5;
            this.checkBox_TTBA.Tag = "TTBA";
            this.checkBox_TTBA.Text = "TTBA";
            this.checkBox_TTBA.UseVisualStyleBackColor = true;
            this.checkBox_TTBA.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_XNDT
            // 
            this.checkBox_XNDT.Anchor = AnchorStyles.None;
            this.checkBox_XNDT.AutoSize = true;
            this.checkBox_XNDT.Location = new System.Drawing.Point(412, 87);
            this.checkBox_XNDT.Name = "checkBox_XNDT";
            this.checkBox_XNDT.Size = new System.Drawing.Size(53, 17);
            this.checkBox_XNDT.TabIndex = 4;
            this.checkBox_XNDT.Tag = "XNDT";
            this.checkBox_XNDT.Text = "XNDT";
            this.checkBox_XNDT.UseVisualStyleBackColor = true;
            this.checkBox_XNDT.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_GDYK
            // 
            this.checkBox_GDYK.Anchor = AnchorStyles.None;
            this.checkBox_GDYK.AutoSize = true;
            this.checkBox_GDYK.Location = new System.Drawing.Point(353, 87);
            this.checkBox_GDYK.Name = "checkBox_GDYK";
            this.checkBox_GDYK.Size = new System.Drawing.Size(53, 17);
            this.checkBox_GDYK.TabIndex = 3;
            this.checkBox_GDYK.Tag = "GDYK";
            this.checkBox_GDYK.Text = "GDYK";
            this.checkBox_GDYK.UseVisualStyleBackColor = true;
            this.checkBox_GDYK.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_GCS
            // 
            this.checkBox_GCS.Anchor = AnchorStyles.None;
            this.checkBox_GCS.AutoSize = true;
            this.checkBox_GCS.Location = new System.Drawing.Point(294, 87);
            this.checkBox_GCS.Name = "checkBox_GCS";
            this.checkBox_GCS.Size = new System.Drawing.Size(53, 17);
            this.checkBox_GCS.TabIndex = 2;
            this.checkBox_GCS.Tag = "GCS";
            this.checkBox_GCS.Text = "GCS";
            this.checkBox_GCS.UseVisualStyleBackColor = true;
            this.checkBox_GCS.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_GCN2
            // 
            this.checkBox_GCN2.Anchor = AnchorStyles.None;
            this.checkBox_GCN2.AutoSize = true;
            this.checkBox_GCN2.Location = new System.Drawing.Point(235, 87);
            this.checkBox_GCN2.Name = "checkBox_GCN2";
            this.checkBox_GCN2.Size = new System.Drawing.Size(53, 17);
            this.checkBox_GCN2.TabIndex = 1;
            this.checkBox_GCN2.Tag = "GCN2";
            this.checkBox_GCN2.Text = "GCN2";
            this.checkBox_GCN2.UseVisualStyleBackColor = true;
            this.checkBox_GCN2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_BV01
            // 
            this.checkBox_BV01.Anchor = AnchorStyles.None;
            this.checkBox_BV01.AutoSize = true;
            this.checkBox_BV01.Location = new System.Drawing.Point(176, 87);
            this.checkBox_BV01.Name = "checkBox_BV01";
            this.checkBox_BV01.Size = new System.Drawing.Size(53, 17);
            this.checkBox_BV01.TabIndex = 0;
            this.checkBox_BV01.Tag = "BV01";
            this.checkBox_BV01.Text = "BV01";
            this.checkBox_BV01.UseVisualStyleBackColor = true;
            this.checkBox_BV01.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.uTabSCP);
            this.uTab.Controls.Add(this.ultraTabPageControl_BV01);
            this.uTab.Controls.Add(this.ultraTabPageControl_GCN2);
            this.uTab.Controls.Add(this.ultraTabPageControl_GCS);
            this.uTab.Controls.Add(this.ultraTabPageControl_GDYK);
            this.uTab.Controls.Add(this.ultraTabPageControl_XNDT);
            this.uTab.Controls.Add(this.ultraTabPageControl_TTBA);
            this.uTab.Controls.Add(this.ultraTabPageControl_GKSTL);
            this.uTab.Controls.Add(this.ultraTabPageControl_GKTTL);
            this.uTab.Controls.Add(this.ultraTabPageControl_NNC);
            this.uTab.Controls.Add(this.ultraTabPageControl_TTMTH);
            this.uTab.Controls.Add(this.ultraTabPageControl_TDGDT);
            this.uTab.Dock = DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(0, 122);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.uTabSCP;
            this.uTab.Size = new System.Drawing.Size(1011, 502);
            this.uTab.TabIndex = 21;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "BV01";
            ultraTab1.TabPage = this.ultraTabPageControl_BV01;
            ultraTab1.Text = "BV01";
            ultraTab2.Key = "GCN2";
            ultraTab2.TabPage = this.ultraTabPageControl_GCN2;
            ultraTab2.Text = "GCN2";
            ultraTab3.Key = "GCS";
            ultraTab3.TabPage = this.ultraTabPageControl_GCS;
            ultraTab3.Text = "GCS";
            ultraTab4.Key = "GDYK";
            ultraTab4.TabPage = this.ultraTabPageControl_GDYK;
            ultraTab4.Text = "GDYK";
            ultraTab5.Key = "XNDT";
            ultraTab5.TabPage = this.ultraTabPageControl_XNDT;
            ultraTab5.Text = "XNDT";
            ultraTab6.Key = "TTBA";
            ultraTab6.TabPage = this.ultraTabPageControl_TTBA;
            ultraTab6.Text = "TTBA";
            ultraTab7.Key = "GKSTL";
            ultraTab7.TabPage = this.ultraTabPageControl_GKSTL;
            ultraTab7.Text = "GKSTL";
            ultraTab8.Key = "GKTTL";
            ultraTab8.TabPage = this.ultraTabPageControl_GKTTL;
            ultraTab8.Text = "GKTTL";
            ultraTab9.Key = "NNC";
            ultraTab9.TabPage = this.ultraTabPageControl_NNC;
            ultraTab9.Text = "NNC";
            ultraTab10.Key = "TTMTH";
            ultraTab10.TabPage = this.ultraTabPageControl_TTMTH;
            ultraTab10.Text = "TTMTH";
            ultraTab11.Key = "TDGDT";
            ultraTab11.TabPage = this.ultraTabPageControl_TDGDT;
            ultraTab11.Text = "TDGDT";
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
            ultraTab11});
            // 
            // uTabSCP
            // 
            this.uTabSCP.Location = new System.Drawing.Point(-10000, -10000);
            this.uTabSCP.Name = "uTabSCP";
            this.uTabSCP.Size = new System.Drawing.Size(1007, 472);
            // 
            // C70A_636_Detail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 690);
            this.ControlBox = false;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "C70A_636_Detail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ultraTabPageControl_BV01.ResumeLayout(false);
            this.ultraTabPageControl_GCN2.ResumeLayout(false);
            this.ultraTabPageControl_GCS.ResumeLayout(false);
            this.ultraTabPageControl_GDYK.ResumeLayout(false);
            this.ultraTabPageControl_XNDT.ResumeLayout(false);
            this.ultraTabPageControl_TTBA.ResumeLayout(false);
            this.ultraTabPageControl_GKSTL.ResumeLayout(false);
            this.ultraTabPageControl_GKTTL.ResumeLayout(false);
            this.ultraTabPageControl_NNC.ResumeLayout(false);
            this.ultraTabPageControl_TTMTH.ResumeLayout(false);
            this.ultraTabPageControl_TDGDT.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMucHuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoBHXH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
