/*
 * A tab-based user control for one declaration period, in which the dossier list tab decides which
 * form tabs and the attachment tab are shown. Each shown tab's control receives the shared
 * reference id and loads its data. A checkbox event from the list toggles one tab at a time.
 * Loading a whole period instead starts one worker thread per checked form; each worker sends its
 * UI work back with Invoke and counts its completion under a lock, and the last one re-enables the
 * control. Saving validates the list and every visible tab, marks the failing ones, and writes
 * data only when all checks pass. Function keys and buttons act on the control in the active tab
 * by naming its method to BaseClass.ExcuteFunction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using sdenum;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.FrmUserControl.HSG;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Hosts nine tabs built in InitializeComponent: the dossier list first, then seven form tabs
    /// and the attachment tab, each page holding one child control placed into its panel by the
    /// constructor.
    /// </summary>
    public class _959_HSG : BaseDanhsach
    {
        /// <summary>
        /// Dossier list control. Its CheckHoSo event and its LstDanhMucHs states decide which form
        /// tabs appear, and Ghi_DanhSachHoSo writes it after every tab during a save.
        /// </summary>
        private readonly _HSG_DanhSachHoSo _usercontrolDs;
        private readonly TK01_TS_595 _usercontrol_TK01TS_595;
        private readonly HSG_01_BB _usercontrol_HSG_01_BB;
        private readonly HSG_01a_DSNS _usercontrol_HSG_01a_DSNS;
        private readonly HSG_02a _usercontrol_HSG_02a;
        private readonly HSG_09a_HSB _usercontrol_HSG_09a_HSB;
        private readonly HSG_02_DS _usercontrol_HSG_02_DS;
        private readonly HSG_16_HSB _usercontrol_HSG_16_HSB;
        /// <summary>
        /// Attachment control. Rows are added or removed as attachment items in the list are
        /// checked or unchecked, matched by the link id.
        /// </summary>
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Reference id handed to every tab control before it loads. SetIdRefAllTab replaces it,
        /// and F7_SaoChepDuLieu parses it with int.Parse, so it has to hold a number there.
        /// </summary>
        private string _idref = "59";
        /// <summary>
        /// When true, ProcessCmdKey ignores every shortcut except F12. HideButton sets it, and
        /// LoadKyKeKhai clears it for each new period.
        /// </summary>
        private bool _checkkeys;
        private                  List<string>                          lstDeletedTK01          = new List<string>();
        /// <summary>
        /// Lock object for _totalThreadCount, so that exactly one loader thread sees the count
        /// reach _totalThread and finishes the load.
        /// </summary>
        private                  object                                _lockTotal              = new object();
        /// <summary>
        /// Number of loader threads created by SetDataFormChildTest. It is assigned after all
        /// threads are created and before any of them starts.
        /// </summary>
        private                  int                                   _totalThread            = 0;
        /// <summary>
        /// Loader threads finished so far. SetDataFormChildTest resets it to zero, and each loader
        /// increments it under _lockTotal.
        /// </summary>
        private                  int                                   _totalThreadCount       = 0;
        /// <summary>
        /// Maps form codes to child controls so GanDotThangNam can push the period into each one.
        /// There are seven entries over six controls, because TK01_TS and TK01 share one control.
        /// Dictionary.Add throws on a repeated key, so each key is added once, in the constructor.
        /// </summary>
        private Dictionary<string, FunctionControl> UserControlList = new Dictionary<string, FunctionControl>();

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_DinhKem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_TK01TS_595;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_02_DS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_01_BB;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel_02_DS;
        private System.Windows.Forms.Panel panel_01_BB;
        private System.Windows.Forms.Panel panel_TK01TS_595;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_02A;
        private System.Windows.Forms.Panel panel_02A;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_01A_DSNS;
        private System.Windows.Forms.Panel panel_01A_DSNS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_09A_HSB;
        private System.Windows.Forms.Panel panel_09A_HSB;
        private System.Windows.Forms.LinkLabel lbdmhc;
        private Infragistics.Win.Misc.UltraButton btnSaveProvisional;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tab_16_HSB;
        private System.Windows.Forms.Panel panel_16_HSB;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;

        /// <summary>
        /// Declaration period in use. Its Loai, Dot, Thang, Nam and ID are read across the control,
        /// and LoadKyKeKhai replaces it with the first period it receives.
        /// </summary>
        private kykekhai Kykekhai { get; set; }
        
        /// <summary>
        /// Creates every child control and puts it in its panel, wires the list's checkbox event,
        /// fills the code map and removes the Ctrl+Tab shortcuts from the tab control. Any
        /// exception is shown, and the setup steps after the failing line are skipped.
        /// </summary>
        public _959_HSG(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                _usercontrolDs = new _HSG_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);

                //Sự kiện CheckBox
                _usercontrolDs.CheckHoSo += CheckHoSo;
                Kykekhai = kykekhai;

                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                _usercontrol_TK01TS_595 = new TK01_TS_595(false, true);
                ControlsProcess.AddControlToPanel(panel_TK01TS_595, _usercontrol_TK01TS_595);

                _usercontrol_HSG_01_BB = new HSG_01_BB();
                ControlsProcess.AddControlToPanel(panel_01_BB, _usercontrol_HSG_01_BB);
                // 01-BB, 09A-HSB and 16-HSB are docked to the top of panels that have AutoScroll
                // on, so each control keeps its own height and the panel scrolls instead of
                // squeezing it.
                _usercontrol_HSG_01_BB.Dock = DockStyle.Top;

                _usercontrol_HSG_01a_DSNS = new HSG_01a_DSNS();
                ControlsProcess.AddControlToPanel(panel_01A_DSNS, _usercontrol_HSG_01a_DSNS);

                _usercontrol_HSG_02a = new HSG_02a();
                ControlsProcess.AddControlToPanel(panel_02A, _usercontrol_HSG_02a);

                _usercontrol_HSG_09a_HSB = new HSG_09a_HSB();
                ControlsProcess.AddControlToPanel(panel_09A_HSB, _usercontrol_HSG_09a_HSB);
                _usercontrol_HSG_09a_HSB.Dock = DockStyle.Top;

                _usercontrol_HSG_16_HSB = new HSG_16_HSB();
                ControlsProcess.AddControlToPanel(panel_16_HSB, _usercontrol_HSG_16_HSB);
                _usercontrol_HSG_16_HSB.Dock = DockStyle.Top;

                _usercontrol_HSG_02_DS = new HSG_02_DS();
                ControlsProcess.AddControlToPanel(panel_02_DS, _usercontrol_HSG_02_DS);
                CaseClass.SetImageAlphaDisplayIcon(uTab);

                UserControlList.Add("TK01_TS", _usercontrol_TK01TS_595);
                UserControlList.Add("TK01", _usercontrol_TK01TS_595);
                UserControlList.Add("HSG_01A_DSNS", _usercontrol_HSG_01a_DSNS);
                UserControlList.Add("02A_BPXHB_CT", _usercontrol_HSG_02a);
                UserControlList.Add("02_DS_CT", _usercontrol_HSG_02_DS);
                UserControlList.Add("09A_HSGBB", _usercontrol_HSG_09a_HSB);
                UserControlList.Add("16_CBSXTN", _usercontrol_HSG_16_HSB);

                // Runs after every child control is placed, so the tab order it sets also covers
                // the controls just added.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                // Matching mappings are collected in this first loop and removed in a second one.
                // Removing items from KeyActionMappings while the foreach enumerates it would
                // invalidate the enumeration.
                List<Infragistics.Win.KeyActionMappingBase> Xoa_Hot_key_UltraTab5
                    = new List<Infragistics.Win.KeyActionMappingBase>();
                foreach (Infragistics.Win.KeyActionMappingBase HotKeyCollection in uTab.KeyActionMappings)
                {
                    // Only Tab mappings that need Ctrl or Ctrl+Shift are taken, so plain Tab and
                    // Shift+Tab keep working inside the tab control.
                    if (HotKeyCollection.KeyCode == Keys.Tab)
                    {
                        if (HotKeyCollection.SpecialKeysRequired == Infragistics.Win.SpecialKeys.Ctrl ||
                            HotKeyCollection.SpecialKeysRequired == Infragistics.Win.SpecialKeys.ShiftCtrl)
                        {
                            Xoa_Hot_key_UltraTab5.Add(HotKeyCollection);
                        }
                    }
                }

                // The provisional-save button is enabled here only when the period's Loai equals
                // 6041. A null Kykekhai throws at this check, and the hotkey removal below is then
                // skipped.
                if (!Kykekhai.Loai.Equals(6041))
                {
                    btnSaveProvisional.Enabled = false;
                }
                else
                {
                    btnSaveProvisional.Enabled = true;
                }

                //Xóa hotkey tho dop-down 
                foreach (Infragistics.Win.KeyActionMappingBase HotKey in Xoa_Hot_key_UltraTab5)
                {
                    uTab.KeyActionMappings.Remove(HotKey);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// hiden button
        /// </summary>
        /// <param name="TabActive"> trạng thái của tab Active </param>
        private void hiden_button(bool TabActive)
        {
            // One flag drives six things together: the insert and delete labels, the template and
            // guide links become visible, and copy and refresh become enabled. Other buttons are
            // left alone.
            lbInsert.Visible = TabActive;
            lbXoadong.Visible = TabActive;
            lbfilemau.Visible = TabActive;
            btnSaoChep.Enabled = TabActive;
            lbdmhc.Visible = TabActive;
            btnLamMoi.Enabled = TabActive;
        }

        /// <summary>
        /// Event-style wrapper around GanDotThangNam. The sender is not used.
        /// </summary>
        public void SetNgayThang(object sender, int dot, int thang, int nam)
        {
            try
            {
                GanDotThangNam(dot, thang, nam);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// gán được tháng năm bên form đki
        /// </summary>
        /// <param name="dot"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void GanDotThangNam(int dot, int thang, int nam)
        {
            // Writes the period into every control in UserControlList as integers, and into the
            // list control as strings. Controls that are not in the map, such as 01-BB and the
            // attachment control, get nothing from this method.
            try
            {
                foreach (KeyValuePair<string, FunctionControl> item in UserControlList)
                {
                    item.Value.Dot = dot;
                    item.Value.Thang = thang;
                    item.Value.Nam = nam;
                }

                // The list control takes the period as text. For example, month 7 is stored as
                // "7".
                _usercontrolDs.Dot = dot.ToString();
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Phương thức load danh sách từ bên form đki
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            // Clears the icon image on every tab, then enables or disables the whole tab control
            // with b. LoadKyKeKhai passes true right after hiding the form tabs.
            try
            {
                foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in uTab.Tabs)
                {
                    tab.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// hàm load ky ke khai từ bên form đăng kí
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // An empty list leaves the current period and tabs as they are. A null list throws
                // here, and the catch shows the error.
                if (lstKyKeKhai.Count > 0)
                {
                    // Only the first period in the list is used; any others are ignored.
                    Kykekhai = lstKyKeKhai[0];
                    // The order of these steps matters. The form tabs are hidden first, so that
                    // SetIdRefAllTab, which reloads the list, reopens only the tabs whose items
                    // are checked for this period.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Dot, Kykekhai.Thang, Kykekhai.Nam);
                    // Clears _checkkeys so shortcuts work for the new period. HideButton ignores
                    // its other two arguments.
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    // Tabs[0] is the list tab, because it is added first in InitializeComponent.
                    // Selecting it raises SelectedTabChanged, which sets up the buttons for the
                    // list tab.
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }                    
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// hàm thiết lập key cho tất cả tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            // Stores the reference id in every place that reads it before any tab loads. The field
            // is read later by the loader threads, the list control gets it and is reloaded, and
            // the attachment control gets it too.
            try
            {
                _idref = idRef;

                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();

                _usercontrolDinhKem.IdRef = idRef;

                // Runs after Load_FormDanhSach, so LstDanhMucHs already reflects the new id when
                // the tabs are chosen.
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// load tab khi check vào
        /// </summary>
        public void LoadTabByCheckState()
        {
            // Passes the list's dossier states to SetDataFormChildTest. An empty list does
            // nothing, so tabs that are already hidden stay hidden.
            try
            {
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// phương thức ẩn tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            // Sets the visibility of the seven form tabs and the attachment tab together. The list
            // tab is never hidden here.
            try
            {
                tab_01_BB.Tab.Visible = b;
                tab_09A_HSB.Tab.Visible = b;
                tab_TK01TS_595.Tab.Visible = b;
                tab_02_DS.Tab.Visible = b;
                tab_01A_DSNS.Tab.Visible = b;
                tab_02A.Tab.Visible = b;
                tab_16_HSB.Tab.Visible = b;
                tab_DinhKem.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Handler for the list control's CheckHoSo event. The string i carries the dossier name,
        /// which SetDataFormChild matches against resource names; filename and idLienKet matter
        /// only for attachment items.
        /// </summary>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức thiết lập form con con cho tab control
        /// </summary>
        /// <param name="check"></param>
        /// <param name="i"></param>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            // Toggles one tab for one checked or unchecked dossier. Checking shows the tab, hands
            // it _idref and loads it on the calling thread. Unchecking clears its icon and hides
            // it, and the data stays in the control. A name that matches no branch does nothing,
            // and a null name throws and is shown.
            try
            {
                if (i.Equals(MainResource.hsg_tk1_ts))  //TK1_TS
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
                else if (i.Equals(MainResource.hsg_01_bb))  //BB
                {
                    if (check)
                    {
                        tab_01_BB.Tab.Visible = true;
                        _usercontrol_HSG_01_BB.IdRef = _idref;
                        _usercontrol_HSG_01_BB.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_01_BB, null);
                        tab_01_BB.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.hsg_01a_dsns))  //DSNS
                {
                    if (check)
                    {
                        tab_01A_DSNS.Tab.Visible = true;
                        _usercontrol_HSG_01a_DSNS.IdRef = _idref;
                        _usercontrol_HSG_01a_DSNS.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_01A_DSNS, null);
                        tab_01A_DSNS.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.hsg_02a))  //02a
                {
                    if (check)
                    {
                        tab_02A.Tab.Visible = true;
                        _usercontrol_HSG_02a.IdRef = _idref;
                        _usercontrol_HSG_02a.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_02A, null);
                        tab_02A.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.hsg_09a_hsb))  //09a_HSB
                {
                    if (check)
                    {
                        tab_09A_HSB.Tab.Visible = true;
                        _usercontrol_HSG_09a_HSB.IdRef = _idref;
                        _usercontrol_HSG_09a_HSB.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_09A_HSB, null);
                        tab_09A_HSB.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.hsg_16_hsb))  //HSB
                {
                    if (check)
                    {
                        tab_16_HSB.Tab.Visible = true;
                        _usercontrol_HSG_16_HSB.IdRef = _idref;
                        _usercontrol_HSG_16_HSB.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_16_HSB, null);
                        tab_16_HSB.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.hsg_02_ds))  //02_DS
                {
                    if (check)
                    {
                        tab_02_DS.Tab.Visible = true;
                        _usercontrol_HSG_02_DS.IdRef = _idref;
                        _usercontrol_HSG_02_DS.LoadForm();
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_02_DS, null);
                        tab_02_DS.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txths_attachfile))   //FileAttach
                {
                    if (check)
                    {
                        Dictionary<string, string> _dicKeys = new Dictionary<string, string>()
                        {
                            {SsDinkem._3091, filename},
                            {SsDinkem._1256, idLienKet}
                        };
                        _usercontrolDinhKem.Keys_Insert(_dicKeys);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Loader for the attachment tab. It sets the attachment type, the reference id and then
        /// loads the tab through Invoke, and afterwards takes part in the same completion count as
        /// the form loaders.
        /// </summary>
        public void LoadData_Dinhkem()
        {
            tab_DinhKem.Tab.Visible = true;
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // Counts toward the same _totalThread as the form loaders. Only the thread that brings
            // the count to the total re-enables the control and closes the dialog.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Bulk loader that works from the list's dossier states. Each item with TrangThai true
        /// gets a new, unstarted thread bound to its tab's loader. Each item with TrangThai false
        /// hides its tab at once, on the calling thread. Names that match no branch, the attachment
        /// entry among them, are skipped.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Threads are stored by index i, one for each matching checked item, in an array
                // with room for 20.
                Thread[] threads = new Thread[20];
                int i = 0;
                // Both counters are reset before any thread of this run exists, so a count left
                // over from an earlier run cannot end this one early.
                _totalThread = 0;
                _totalThreadCount = 0;
                foreach (var item in items)
                {
                    // TenHoSo is compared against the same resource names that SetDataFormChild
                    // uses.
                    if (item.TenHoSo.Equals(MainResource.hsg_tk1_ts)) // TK1_TS
                    {
                        if (item.TrangThai == true)
                        {
                            // The thread is only created here. It starts in the loop after the
                            // count is fixed.
                            threads[i] = new Thread(LoadData_TK1TS595);
                            i++;
                        }
                        else
                            tab_TK01TS_595.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.hsg_01_bb)) //BB
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_01_BB);
                            i++;
                        }
                        else
                            tab_01_BB.Tab.Visible = false;
                    }                    
                    else if (item.TenHoSo.Equals(MainResource.hsg_02_ds)) //02_DS
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_02_DS);
                            i++;
                        }
                        else
                            tab_02_DS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.hsg_02a)) //02a
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_02a);
                            i++;
                        }
                        else
                            tab_02A.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.hsg_09a_hsb)) //09a_HSB
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_09a_HSB);
                            i++;
                        }
                        else
                            tab_09A_HSB.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.hsg_16_hsb)) //HSB
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_16_HSB);
                            i++;
                        }
                        else
                            tab_16_HSB.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.hsg_01a_dsns)) //ĐSNS
                    {
                        if (item.TrangThai == true)
                        {
                            threads[i] = new Thread(LoadData_HSG_01A_HSNS);
                            i++;
                        }
                        else
                            tab_01A_DSNS.Tab.Visible = false;
                    }
                }
                // _totalThread is fixed before any thread starts, so every loader compares against
                // the final count and none can finish the load early.
                _totalThread = i;
                // The control is disabled and the loading dialog shown before the workers start,
                // and the last worker to finish undoes both. When no item is checked, neither step
                // happens and the control stays enabled.
                if (i > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.msg_DanhSachHoSo, 0);
                }
                if (_totalThread > 0)
                    for ( int j = 0; j < _totalThread; j++)
                    {
                        if(threads[j] == null)
                            continue;
                        // A newly created thread is in the Unstarted state, so each one stored
                        // above passes this test and is started.
                        if (threads[j].ThreadState == ThreadState.Aborted ||
                            threads[j].ThreadState == ThreadState.Stopped ||
                            threads[j].ThreadState == ThreadState.Unstarted)
                        {
                            threads[j].Start();
                        }
                    }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Each step goes through Invoke, which blocks until the UI thread
        /// has run it. LoadForm therefore runs on the UI thread, and the loads from all workers run
        /// there one at a time; the worker only orders the steps and counts itself done.
        /// </summary>
        public void LoadData_TK1TS595()
        {
            // Shows the tab and clears any old icon before loading, so an error mark from an
            // earlier save does not stay on a reloaded tab.
            this.Invoke(new Action(() => tab_TK01TS_595.Tab.Visible = true));
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_TK01TS_595, null)));
            this.Invoke(new Action(() => _usercontrol_TK01TS_595.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_TK01TS_595.LoadForm()));
            // Example with three checked forms: _totalThread is 3, the first two finishers raise
            // the count to 1 and 2, and the third sees 3 == 3. It re-enables the control and
            // closes the dialog through KillThread on the UI thread.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 01-BB tab and its control.
        /// </summary>
        public void LoadData_HSG_01_BB()
        {
            this.Invoke(new Action(() => tab_01_BB.Tab.Visible = true));   // Show tab
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_01_BB, null)));   // SeticonTab 
            this.Invoke(new Action(() => _usercontrol_HSG_01_BB.IdRef = _idref));   // _usercontrol.IdRef
            this.Invoke(new Action(() => _usercontrol_HSG_01_BB.LoadForm()));   // LoadForm();
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 01A-DSNS tab.
        /// </summary>
        public void LoadData_HSG_01A_HSNS()
        {
            this.Invoke(new Action(() => tab_01A_DSNS.Tab.Visible = true));   // Show tab
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_01A_DSNS, null)));   // SeticonTab 
            this.Invoke(new Action(() => _usercontrol_HSG_01a_DSNS.IdRef = _idref));   // _usercontrol.IdRef
            this.Invoke(new Action(() => _usercontrol_HSG_01a_DSNS.LoadForm()));   // LoadForm();
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }       
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 02-DS tab.
        /// </summary>
        public void LoadData_HSG_02_DS()
        {
            this.Invoke(new Action(() => tab_02_DS.Tab.Visible = true));   // Show tab
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_02_DS, null)));   // SeticonTab 
            this.Invoke(new Action(() => _usercontrol_HSG_02_DS.IdRef = _idref));   // _usercontrol.IdRef
            this.Invoke(new Action(() => _usercontrol_HSG_02_DS.LoadForm()));   // LoadForm();
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 02A tab.
        /// </summary>
        public void LoadData_HSG_02a()
        {
            this.Invoke(new Action(() => tab_02A.Tab.Visible = true));   // Show tab
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_02A, null)));   // SeticonTab 
            this.Invoke(new Action(() => _usercontrol_HSG_02a.IdRef = _idref));   // _usercontrol.IdRef
            this.Invoke(new Action(() => _usercontrol_HSG_02a.LoadForm()));   // LoadForm();
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 09A-HSB tab.
        /// </summary>
        public void LoadData_HSG_09a_HSB()
        {
            this.Invoke(new Action(() => tab_09A_HSB.Tab.Visible = true));
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_09A_HSB, null)));
            this.Invoke(new Action(() => _usercontrol_HSG_09a_HSB.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrol_HSG_09a_HSB.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Same steps as LoadData_TK1TS595, for the 16-HSB tab.
        /// </summary>
        public void LoadData_HSG_16_HSB()
        {
            this.Invoke(new Action(() => tab_16_HSB.Tab.Visible = true));   // Show tab
            this.Invoke(new Action(() => CaseClass.SetIconOnTab(tab_16_HSB, null)));   // SeticonTab 
            this.Invoke(new Action(() => _usercontrol_HSG_16_HSB.IdRef = _idref));   // _usercontrol.IdRef
            this.Invoke(new Action(() => _usercontrol_HSG_16_HSB.LoadForm()));   // LoadForm();
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, x => x.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Closes the shared loading dialog. The last loader calls it through Invoke, so it runs on
        /// the UI thread.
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
        /// phương thức ẩn các nút
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public void HideButton(object sender, int a, bool b)
        {
            // Only b is used. It sets _checkkeys, which turns keyboard shortcuts off when true and
            // back on when false.
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// sự kiện click vào button sao chép đồng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            // The copy button and the F7 key share F7_SaoChepDuLieu.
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
        /// Sự kiện UTab thay đổi tab_control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // First hides or disables the row labels, links, load button and copy button, then
            // turns back on whatever the newly active tab allows. This keeps settings from a
            // previous tab from carrying over.
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                lbdmhc.Visible = false;
                btnNapDuLieu.Visible = false;
                btnSaoChep.Enabled = false;
                // The template link and the data-load button appear only on the TK1-TS tab.
                if (tab_TK01TS_595.Tab.Active)
                {
                    lbfilemau.Visible = true;
                    btnNapDuLieu.Visible = true;
                }

                // On any form tab, delete, refresh, copy, the row labels, the guide link and
                // provisional save are all turned on.
                if (tab_01A_DSNS.Tab.Active || tab_01_BB.Tab.Active || tab_02A.Tab.Active
                 || tab_TK01TS_595.Tab.Active || tab_02_DS.Tab.Active || tab_09A_HSB.Tab.Active
                 || tab_16_HSB.Tab.Active)
                {
                    btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnSaoChep.Enabled = true;
                    lbdmhc.Visible = true;
                    btnSaveProvisional.Enabled = true;
                }
                else if (tab_DinhKem.Tab.Active == true)
                {
                    btnSaoChep.Enabled = false;
                    lbdmhc.Visible = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnXoa.Enabled = false;
                    btnSaveProvisional.Enabled = false;
                }
                else
                {
                    if (!Kykekhai.Loai.Equals(6041))
                    {
                        btnSaveProvisional.Enabled = true;
                    }
                    else
                    {
                        btnSaveProvisional.Enabled = false;
                    }
                    // The list tab is the only tab that reaches this branch, and delete and
                    // refresh are enabled for it.
                    btnXoa.Enabled = true;
                    btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// sự kiện click vào link mẫu file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks the control in the active tab to run its GanFileMau method by name. F11 does
            // the same thing.
            try
            {
                Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = uTab.ActiveTab;
                //check usercontrol đã có trong Tabpage hay chua (vì get cứng đang bị lỗi)
                var usercontrol = BaseClass.GetUserControlInTab(ultraTab.TabPage);
                BaseClass.ExcuteFunction(usercontrol, "GanFileMau");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Maps function keys to actions on the active tab. Every key except F12 still falls
        /// through to the base handler afterwards. While _checkkeys is true, only F12 acts. An
        /// exception is shown, and the key is then passed to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // F3 and Esc do nothing while the attachment tab is active.
                    case Keys.F3:
                        if (_checkkeys) break;
                        if (!tab_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        // F5 goes through the save button, so the confirmation prompt in
                        // btnGhi_Click is shown as it is for a click.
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
                        // F12 works even while shortcuts are locked. It returns true to mark the
                        // key as handled, so the base class does not process it.
                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) break;
                        if (!tab_DinhKem.Tab.Active)
                        {
                            ClickESC();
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
        /// Delete button, which runs ClickF3. It has no attachment-tab guard of its own;
        /// SelectedTabChanged disables the button on that tab instead.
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
        /// The refresh button runs ClickESC, the same as the Esc key.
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
        /// Asks for confirmation, then runs the full check-and-save in ClickF5. The success notice
        /// appears only when ClickF5 returns true; failures are reported inside ClickF5.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than Yes leaves the data and tabs untouched.
                if (DialogResult.Yes == ZMessageNotify.YesNoInQuestion(MainResource.msgThaydoicapnhat, MainResource.textCaption))
                {
                    var check = ClickF5();
                    if (check)
                    {
                        ZMessageNotify.OkInformation(MainResource.msgCapNhatThanhCong);
                    }
                    // Focus goes back to the save button whether or not the save succeeded.
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hides the control rather than disposing it, so its tabs and loaded data remain for the
        /// next time it is shown.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Clears the error images that ClickF5 puts on the list tab and the seven form tabs. The
        /// attachment tab is not included, because ClickF5 sets only its icon and never its image.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                tab_DanhSach.Tab.Appearance.Image = null;
                tab_01_BB.Tab.Appearance.Image = null;
                tab_02A.Tab.Appearance.Image = null;
                tab_02_DS.Tab.Appearance.Image = null;
                tab_01A_DSNS.Tab.Appearance.Image = null;
                tab_09A_HSB.Tab.Appearance.Image = null;
                tab_16_HSB.Tab.Appearance.Image = null;
                tab_TK01TS_595.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Works in two phases. The check phase tests the list and each visible tab, marks a
        /// failing tab with an icon and an error image, and adds its title to one message. Any
        /// failure shows that message and returns false without saving. The save phase runs only
        /// when every check passes. Each phase shows the loading dialog and closes it in its
        /// finally block.
        /// </summary>
        public bool ClickF5()
        {
            var checkvalidate = true;
            StringBuilder stringBuilderMsgError = new StringBuilder();
            // The manifest stream only tests whether the error image resource is present; the
            // image itself comes from Properties.Resources. If the resource is missing, failing
            // tabs get no image but still get the icon, and they still stop the save.
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
            Image imgError = null;
            try
            {
                ZThreadLoadingFrm.ShowForm(MainResource.msgKiemTraThongTin, 0);
                if (myStream != null)
                {
                    imgError = Properties.Resources.Untitled_21;
                }

                // The list is checked first. A failure here does not stop the tab checks, so every
                // failing tab is marked in the same pass.
                if (!_usercontrolDs.ValidateData())
                {
                    tab_DanhSach.Tab.Appearance.Image = imgError;
                    checkvalidate = false;

                    stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, MainResource.thongTinHoSo));
                }
                else
                {
                    tab_DanhSach.Tab.Appearance.Image = null;
                }
                // Only visible tabs are checked, so a hidden form never blocks a save.
                if (tab_02A.Tab.Visible)
                {
                    if (!_usercontrol_HSG_02a.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_02A, null);
                        tab_02A.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_02A, MainResource.item_252png);
                        tab_02A.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_02A.Tab.Text));
                    }
                }
                if (tab_02_DS.Tab.Visible)
                {
                    if (!_usercontrol_HSG_02_DS.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_02_DS, null);
                        tab_02_DS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_02_DS, MainResource.item_252png);
                        tab_02_DS.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_02_DS.Tab.Text));
                    }
                }
                if (tab_09A_HSB.Tab.Visible)
                {
                    if (!_usercontrol_HSG_09a_HSB.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_09A_HSB, null);
                        tab_09A_HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_09A_HSB, MainResource.item_252png);
                        tab_09A_HSB.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_09A_HSB.Tab.Text));
                    }
                }
                if (tab_16_HSB.Tab.Visible)
                {
                    if (!_usercontrol_HSG_16_HSB.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_16_HSB, null);
                        tab_16_HSB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_16_HSB, MainResource.item_252png);
                        tab_16_HSB.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_16_HSB.Tab.Text));
                    }
                }
                if (tab_TK01TS_595.Tab.Visible)
                {
                    if (!_usercontrol_TK01TS_595.ValidateData())
                    {
                        CaseClass.SetIconOnTab(tab_TK01TS_595, null);
                        tab_TK01TS_595.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_TK01TS_595, MainResource.item_252png);
                        tab_TK01TS_595.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_TK01TS_595.Tab.Text));
                    }
                }
                if (tab_01_BB.Tab.Visible)
                {
                    if (_usercontrol_HSG_01_BB.ValidateData() == true)
                    {
                        CaseClass.SetIconOnTab(tab_01_BB, null);
                        tab_01_BB.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_01_BB, MainResource.item_252png);
                        tab_01_BB.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_01_BB.Tab.Text));
                    }
                }
                if (tab_01A_DSNS.Tab.Visible)
                {
                    if (_usercontrol_HSG_01a_DSNS.ValidateData() == true)
                    {
                        CaseClass.SetIconOnTab(tab_01A_DSNS, null);
                        tab_01A_DSNS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_01A_DSNS, MainResource.item_252png);
                        tab_01A_DSNS.Tab.Appearance.Image = imgError;
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_01A_DSNS.Tab.Text));
                    }
                }
                // A failing attachment tab gets only the icon, not a tab image.
                if (tab_DinhKem.Tab.Visible)
                {
                    if (_usercontrolDinhKem.ValidateData() != true)
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, null);
                    }
                    else
                    {
                        CaseClass.SetIconOnTab(tab_DinhKem, MainResource.item_252png);
                        checkvalidate = false;

                        stringBuilderMsgError.Append(string.Format(MainResource.msgErrorGhi, tab_DinhKem.Tab.Text));
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the checks is shown and ends the method with false before
                // anything is saved. The finally block still closes the dialog.
                FormatProcess.ShowException(ex);
                return false;
            }
            finally
            {
                ZThreadLoadingFrm.CloseForm();
            }
             
            // The per-tab messages are gathered into one string and wrapped once more in
            // msgErrorGhi for a single error box.
            if (!checkvalidate)
            {
                ZMessageNotify.OkError(string.Format(MainResource.msgErrorGhi, stringBuilderMsgError.ToString()), MainResource.titleErro);
                return false;
            }
            else
            {
                try
                {
                    // Save order: each visible form tab first, then the attachment tab, and the
                    // dossier list last. The list is written after the forms it refers to. A tab
                    // save that fails (its own error already shown) makes the method return false.
                    ZThreadLoadingFrm.ShowForm(MainResource.msgDangCapNhatDuLieu, 0);
                    if (tab_TK01TS_595.Tab.Visible)
                    {
                        // Using &= keeps any false from an earlier tab while still calling the
                        // later saves. For example, if TK1-TS returns false and 01-BB returns
                        // true, 01-BB is still saved and the result stays false.
                        checkvalidate &= _usercontrol_TK01TS_595.SaveAndLoad();
                    }
                    if (tab_01_BB.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_01_BB.SaveAndLoad();
                    }
                    if (tab_01A_DSNS.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_01a_DSNS.SaveAndLoad();
                    }
                    if (tab_02A.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_02a.SaveAndLoad();
                    }
                    if (tab_02_DS.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_02_DS.SaveAndLoad();
                    }
                    if (tab_09A_HSB.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_09a_HSB.SaveAndLoad();
                    }
                    if (tab_16_HSB.Tab.Visible)
                    {
                        checkvalidate &= _usercontrol_HSG_16_HSB.SaveAndLoad();
                    }
                    if (tab_DinhKem.Tab.Visible)
                    {
                        checkvalidate &= _usercontrolDinhKem.SaveAndLoad();
                    }
                    // Runs after the per-tab saves, in the same try. If a tab save throws, the
                    // list is not written and the method returns false.
                    checkvalidate &= _usercontrolDs.Ghi_DanhSachHoSo();
                }
                catch (Exception ex)
                {
                    checkvalidate = false;
                    FormatProcess.ShowException(ex);
                }
                finally
                {
                    // Closes the saving dialog even when a save throws. The exception is reported
                    // and the return value is false.
                    ZThreadLoadingFrm.CloseForm();
                }
            }
            // True only when the checks passed, no save threw, and every save call, including the
            // list, returned true.
            return checkvalidate;
        }

        /// <summary>
        /// Runs the same GanFileMau call as the template link, on the control in the active tab.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = uTab.ActiveTab;
                //check usercontrol đã có trong Tabpage hay chua (vì get cứng đang bị lỗi)
                var usercontrol = BaseClass.GetUserControlInTab(ultraTab.TabPage);
                BaseClass.ExcuteFunction(usercontrol, "GanFileMau");

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Adds a row in the active tab's control by calling its Keys_Insert through
        /// BaseClass.ExcuteFunction.
        /// </summary>
        public void ClickInsert()
        {
            try
            { 
                Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = uTab.ActiveTab;
                //check usercontrol đã có trong Tabpage hay chua (vì get cứng đang bị lỗi)
                var usercontrol = BaseClass.GetUserControlInTab(ultraTab.TabPage);
                // Attachment rows need a default file name and creator key. Other tabs use their
                // own parameterless Keys_Insert.
                if (usercontrol is Dinh_Kem)
                {
                    Dictionary<string, string> _dicKeys = new Dictionary<string, string>()
                        {
                            {SsDinkem._3091, MainResource.txtDefaultText},
                            {SsDinkem._1256, MainResource.defaultnguoitao}
                        };
                    // The type array names the Keys_Insert overload that takes a
                    // Dictionary<string, string>, and the object array passes the defaults to it.
                    BaseClass.ExcuteFunction(usercontrol, "Keys_Insert", new Type[] { typeof(Dictionary<string, string>) }, new object[] { _dicKeys });
                }
                else
                {
                    BaseClass.ExcuteFunction(usercontrol, "Keys_Insert");
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region F5,F3 mẫu cho user
        /// <summary>
        /// Passes the deletion to BaseClass.XoaHSG with the reference id, the tab control and
        /// whether the list tab is active. The UI is refreshed only when it returns true.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                if (BaseClass.XoaHSG(_idref, uTab, tab_DanhSach.Tab.Active))
                {                  
                    // After a deletion from the list tab, every tab is reset: icons cleared, the
                    // list selected, tabs reloaded for the checked items and error images cleared.
                    // On any other tab, only that tab's icon is cleared.
                    if (tab_DanhSach.Tab.Active)
                    {
                        foreach (Infragistics.Win.UltraWinTabControl.UltraTab ultra in uTab.Tabs)
                        {
                            CaseClass.SetIconOnTab(ultra.TabPage, null);
                        }
                        uTab.SelectedTab = tab_DanhSach.Tab;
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

        /**
        Reload Form: Giống chức năng Esc
        */
        public void ClickESC()
        {
            // Refresh goes through BaseClass.LamMoi. When it returns true on the list tab, the
            // list is reselected, tabs are reloaded for the checked items and error images are
            // cleared. On any other tab, nothing more is done here.
            try
            {
                if (BaseClass.LamMoi(uTab, tab_DanhSach.Tab.Active))
                {
                    if (tab_DanhSach.Tab.Active)
                    {
                        uTab.SelectedTab = tab_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                }   
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs NapDuLieu on the active tab's control. An IOException is shown with the dedicated
        /// file-in-use alert key; any other error is shown normally.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = uTab.ActiveTab;
                //check usercontrol đã có trong Tabpage hay chua (vì get cứng đang bị lỗi)
                var usercontrol = BaseClass.GetUserControlInTab(ultraTab.TabPage);
                BaseClass.ExcuteFunction(usercontrol, "NapDuLieu");
            }
            catch (System.IO.IOException ex)
            {
                FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs SaoChepDuLieu on the active tab's control with three arguments: the period type as
        /// text, _idref as an int, and the period itself. A non-numeric _idref throws
        /// FormatException, which is caught and shown.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = uTab.ActiveTab;
                var usercontrol = BaseClass.GetUserControlInTab(ultraTab.TabPage);
                BaseClass.ExcuteFunction(usercontrol, "SaoChepDuLieu", new Type[] { typeof(string),typeof(int),typeof(kykekhai) }, new object[] { Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai });
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Handler for the guide link lbdmhc. It passes an embedded resource name and two resource
        /// strings to FormatProcess.SaveAndRunFileEmbedded.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormatProcess.SaveAndRunFileEmbedded("vBHXH.Resources.Files.payroll.xml",MainResource.tenfileDaoTaoDonBHXH, MainResource.crpttailieudaotao);
        }

        /// <summary>
        /// Calls SaveTemporary on every visible form tab without any checks, then writes the list
        /// and shows a notice. The attachment tab is not saved here. An exception stops the
        /// sequence at the failing tab, and the calls made before it are not undone here.
        /// </summary>
        private void btnSaveProvisional_Click(object sender, EventArgs e)
        {
            try
            {
                if (tab_TK01TS_595.Tab.Visible)
                {
                    _usercontrol_TK01TS_595.SaveTemporary();
                }
                if (tab_01A_DSNS.Tab.Visible)
                {
                    _usercontrol_HSG_01a_DSNS.SaveTemporary();
                }
                if (tab_01_BB.Tab.Visible)
                {
                    _usercontrol_HSG_01_BB.SaveTemporary();
                }
                if (tab_02A.Tab.Visible)
                {
                    _usercontrol_HSG_02a.SaveTemporary();
                }
                if (tab_02_DS.Tab.Visible)
                {
                    _usercontrol_HSG_02_DS.SaveTemporary();
                }
                if (tab_09A_HSB.Tab.Visible)
                {
                    _usercontrol_HSG_09a_HSB.SaveTemporary();
                }
                if (tab_16_HSB.Tab.Visible)
                {
                    _usercontrol_HSG_16_HSB.SaveTemporary();
                }
                _usercontrolDs.Ghi_DanhSachHoSo();
                ZMessageNotify.Ok(MainResource.msgBanNhapHetDuLieu, MainResource.titleInformation);

            }catch(Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load button, the same as pressing F8.
        /// </summary>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                F8_NapDuLieu();
            }
            catch(Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components first, then lets the base class release the rest.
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
        /// Designer layout. The list tab is added first to Tabs, which is why Tabs[0] is the list.
        /// Pages sit at -10000,-10000 until shown, TK1-TS starts invisible and provisional save
        /// starts disabled. flowLayoutPanel2 lays out right to left, so the close button is
        /// rightmost, and btnLamMoi is wired to btnNhapLai_Click.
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.tab_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DanhSach = new System.Windows.Forms.Panel();
            this.tab_16_HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_16_HSB = new System.Windows.Forms.Panel();
            this.tab_09A_HSB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_09A_HSB = new System.Windows.Forms.Panel();
            this.tab_01A_DSNS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_01A_DSNS = new System.Windows.Forms.Panel();
            this.tab_02A = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_02A = new System.Windows.Forms.Panel();
            this.tab_TK01TS_595 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_TK01TS_595 = new System.Windows.Forms.Panel();
            this.tab_01_BB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_01_BB = new System.Windows.Forms.Panel();
            this.tab_02_DS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_02_DS = new System.Windows.Forms.Panel();
            this.tab_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.btnSaveProvisional = new Infragistics.Win.Misc.UltraButton();
            this.lbdmhc = new System.Windows.Forms.LinkLabel();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.tab_DanhSach.SuspendLayout();
            this.tab_16_HSB.SuspendLayout();
            this.tab_09A_HSB.SuspendLayout();
            this.tab_01A_DSNS.SuspendLayout();
            this.tab_02A.SuspendLayout();
            this.tab_TK01TS_595.SuspendLayout();
            this.tab_01_BB.SuspendLayout();
            this.tab_02_DS.SuspendLayout();
            this.tab_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.tab_DanhSach);
            this.uTab.Controls.Add(this.tab_DinhKem);
            this.uTab.Controls.Add(this.tab_TK01TS_595);
            this.uTab.Controls.Add(this.tab_02_DS);
            this.uTab.Controls.Add(this.tab_01_BB);
            this.uTab.Controls.Add(this.tab_02A);
            this.uTab.Controls.Add(this.tab_01A_DSNS);
            this.uTab.Controls.Add(this.tab_09A_HSB);
            this.uTab.Controls.Add(this.tab_16_HSB);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(1046, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.Key = "DanhSach";
            ultraTab1.TabPage = this.tab_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.Key = "16_HSB";
            ultraTab2.TabPage = this.tab_16_HSB;
            ultraTab2.Text = "16-HSB";
            ultraTab3.Key = "09A_HSB";
            ultraTab3.TabPage = this.tab_09A_HSB;
            ultraTab3.Text = "09A-HSB";
            ultraTab4.Key = "01A_DSNS";
            ultraTab4.TabPage = this.tab_01A_DSNS;
            ultraTab4.Text = "01A-DSNS";
            ultraTab5.Key = "02A";
            ultraTab5.TabPage = this.tab_02A;
            ultraTab5.Text = "02A";
            ultraTab6.Key = "TK01_TS";
            ultraTab6.TabPage = this.tab_TK01TS_595;
            ultraTab6.Text = "TK1-TS";
            ultraTab6.Visible = false;
            ultraTab7.Key = "01_BB";
            ultraTab7.TabPage = this.tab_01_BB;
            ultraTab7.Text = "01-BB";
            ultraTab8.Key = "02_DS";
            ultraTab8.TabPage = this.tab_02_DS;
            ultraTab8.Text = "02-DS";
            ultraTab9.Key = "DinhKem";
            ultraTab9.TabPage = this.tab_DinhKem;
            ultraTab9.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // tab_DanhSach
            // 
            this.tab_DanhSach.Controls.Add(this.panel_DanhSach);
            this.tab_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.tab_DanhSach.Name = "tab_DanhSach";
            this.tab_DanhSach.Size = new System.Drawing.Size(1042, 318);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.AutoSize = true;
            this.panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new System.Drawing.Size(1042, 318);
            this.panel_DanhSach.TabIndex = 1;
            // 
            // tab_16_HSB
            // 
            this.tab_16_HSB.Controls.Add(this.panel_16_HSB);
            this.tab_16_HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_16_HSB.Name = "tab_16_HSB";
            this.tab_16_HSB.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_16_HSB
            // 
            this.panel_16_HSB.AutoScroll = true;
            this.panel_16_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_16_HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_16_HSB.Name = "panel_16_HSB";
            this.panel_16_HSB.Size = new System.Drawing.Size(996, 318);
            this.panel_16_HSB.TabIndex = 4;
            // 
            // tab_09A_HSB
            // 
            this.tab_09A_HSB.Controls.Add(this.panel_09A_HSB);
            this.tab_09A_HSB.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_09A_HSB.Name = "tab_09A_HSB";
            this.tab_09A_HSB.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_09A_HSB
            // 
            this.panel_09A_HSB.AutoScroll = true;
            this.panel_09A_HSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_09A_HSB.Location = new System.Drawing.Point(0, 0);
            this.panel_09A_HSB.Name = "panel_09A_HSB";
            this.panel_09A_HSB.Size = new System.Drawing.Size(996, 318);
            this.panel_09A_HSB.TabIndex = 3;
            // 
            // tab_01A_DSNS
            // 
            this.tab_01A_DSNS.Controls.Add(this.panel_01A_DSNS);
            this.tab_01A_DSNS.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_01A_DSNS.Name = "tab_01A_DSNS";
            this.tab_01A_DSNS.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_01A_DSNS
            // 
            this.panel_01A_DSNS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_01A_DSNS.Location = new System.Drawing.Point(0, 0);
            this.panel_01A_DSNS.Name = "panel_01A_DSNS";
            this.panel_01A_DSNS.Size = new System.Drawing.Size(996, 318);
            this.panel_01A_DSNS.TabIndex = 3;
            // 
            // tab_02A
            // 
            this.tab_02A.Controls.Add(this.panel_02A);
            this.tab_02A.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_02A.Name = "tab_02A";
            this.tab_02A.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_02A
            // 
            this.panel_02A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_02A.Location = new System.Drawing.Point(0, 0);
            this.panel_02A.Name = "panel_02A";
            this.panel_02A.Size = new System.Drawing.Size(996, 318);
            this.panel_02A.TabIndex = 3;
            // 
            // tab_TK01TS_595
            // 
            this.tab_TK01TS_595.Controls.Add(this.panel_TK01TS_595);
            this.tab_TK01TS_595.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_TK01TS_595.Name = "tab_TK01TS_595";
            this.tab_TK01TS_595.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_TK01TS_595
            // 
            this.panel_TK01TS_595.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_TK01TS_595.Location = new System.Drawing.Point(0, 0);
            this.panel_TK01TS_595.Name = "panel_TK01TS_595";
            this.panel_TK01TS_595.Size = new System.Drawing.Size(996, 318);
            this.panel_TK01TS_595.TabIndex = 1;
            // 
            // tab_01_BB
            // 
            this.tab_01_BB.Controls.Add(this.panel_01_BB);
            this.tab_01_BB.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_01_BB.Name = "tab_01_BB";
            this.tab_01_BB.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_01_BB
            // 
            this.panel_01_BB.AutoScroll = true;
            this.panel_01_BB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_01_BB.Location = new System.Drawing.Point(0, 0);
            this.panel_01_BB.Name = "panel_01_BB";
            this.panel_01_BB.Size = new System.Drawing.Size(996, 318);
            this.panel_01_BB.TabIndex = 3;
            // 
            // tab_02_DS
            // 
            this.tab_02_DS.Controls.Add(this.panel_02_DS);
            this.tab_02_DS.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_02_DS.Name = "tab_02_DS";
            this.tab_02_DS.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_02_DS
            // 
            this.panel_02_DS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_02_DS.Location = new System.Drawing.Point(0, 0);
            this.panel_02_DS.Name = "panel_02_DS";
            this.panel_02_DS.Size = new System.Drawing.Size(996, 318);
            this.panel_02_DS.TabIndex = 2;
            // 
            // tab_DinhKem
            // 
            this.tab_DinhKem.Controls.Add(this.panel_DinhKem);
            this.tab_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.tab_DinhKem.Name = "tab_DinhKem";
            this.tab_DinhKem.Size = new System.Drawing.Size(996, 318);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(996, 318);
            this.panel_DinhKem.TabIndex = 3;
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            appearance1.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance1;
            this.btnSaoChep.Location = new System.Drawing.Point(245, 3);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép (F7)";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance2;
            this.btnLamMoi.Location = new System.Drawing.Point(385, 3);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới (ESC)";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(525, 3);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(134, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance4;
            this.btnGhi.Location = new System.Drawing.Point(665, 3);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance5;
            this.btnDong.Location = new System.Drawing.Point(776, 3);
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
            this.lbXoadong.Text = "Ctrl+Delete: Xóa dòng";
            // 
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 14;
            this.lbInsert.Text = "F2: Thêm dòng";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.lbdmhc);
            this.panel1.Controls.Add(this.lbfilemau);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 347);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1046, 66);
            this.panel1.TabIndex = 17;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnDong);
            this.flowLayoutPanel2.Controls.Add(this.btnGhi);
            this.flowLayoutPanel2.Controls.Add(this.btnXoa);
            this.flowLayoutPanel2.Controls.Add(this.btnLamMoi);
            this.flowLayoutPanel2.Controls.Add(this.btnSaoChep);
            this.flowLayoutPanel2.Controls.Add(this.btnNapDuLieu);
            this.flowLayoutPanel2.Controls.Add(this.btnSaveProvisional);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(160, 20);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(884, 44);
            this.flowLayoutPanel2.TabIndex = 22;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(105, 3);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 21;
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
            // 
            // btnSaveProvisional
            // 
            this.btnSaveProvisional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnSaveProvisional.Appearance = appearance7;
            this.btnSaveProvisional.Enabled = false;
            this.btnSaveProvisional.Location = new System.Drawing.Point(7, 3);
            this.btnSaveProvisional.Name = "btnSaveProvisional";
            this.btnSaveProvisional.Size = new System.Drawing.Size(92, 27);
            this.btnSaveProvisional.TabIndex = 20;
            this.btnSaveProvisional.Text = "Lưu tạm";
            this.btnSaveProvisional.Click += new System.EventHandler(this.btnSaveProvisional_Click);
            // 
            // lbdmhc
            // 
            this.lbdmhc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbdmhc.AutoSize = true;
            this.lbdmhc.Location = new System.Drawing.Point(405, 0);
            this.lbdmhc.Name = "lbdmhc";
            this.lbdmhc.Size = new System.Drawing.Size(158, 17);
            this.lbdmhc.TabIndex = 18;
            this.lbdmhc.TabStop = true;
            this.lbdmhc.Text = "Tài liệu hướng dẫn";
            this.lbdmhc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(333, 0);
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
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1046, 347);
            this.panel2.TabIndex = 20;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1042, 318);
            // 
            // _959_HSG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_959_HSG";
            this.Size = new System.Drawing.Size(1046, 413);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.tab_DanhSach.ResumeLayout(false);
            this.tab_DanhSach.PerformLayout();
            this.tab_16_HSB.ResumeLayout(false);
            this.tab_09A_HSB.ResumeLayout(false);
            this.tab_01A_DSNS.ResumeLayout(false);
            this.tab_02A.ResumeLayout(false);
            this.tab_TK01TS_595.ResumeLayout(false);
            this.tab_01_BB.ResumeLayout(false);
            this.tab_02_DS.ResumeLayout(false);
            this.tab_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
