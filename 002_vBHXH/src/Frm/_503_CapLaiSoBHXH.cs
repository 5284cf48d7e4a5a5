/*
 * Hosts a period picker, a checklist of dossier documents and a tab strip with three form editors
 * plus an attachment editor, and coordinates loading, validating and saving them as one unit.
 * Choosing a period (LoadKyKeKhai or the picker's LoadAllForm event) pushes one reference id into
 * every child, reloads the checklist and then starts one worker thread per ticked form. The
 * loaders marshal their control work back to the UI thread and share a locked completion counter,
 * so the last one to finish re-enables the screen and closes the loading form. Ticking or
 * unticking a single checklist entry shows or hides that form's tab right away. Buttons and
 * shortcut keys act on whichever tab is active, and saving validates the checklist and then every
 * visible tab before anything is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using Infragistics.Win.UltraWinTabs;
using System.Threading;

namespace vBHXH.Frm
{
    /// <summary>
    /// Screen for one dossier type. The tab control uTab, the child editors and the period picker
    /// are all driven from here, and no child talks to another directly.
    /// </summary>
    public class _503_CapLaiSoBHXH : BaseDanhsach
    {
        /// <summary>
        /// Dossier checklist. Its CheckHoSo event reports single ticks, and its LstDanhMucHs list
        /// decides which form loaders start in SetDataFormChildTest.
        /// </summary>
        private readonly _503_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Form editor placed in the TK1-TS tab. It shares the reference id with the other editors
        /// and is loaded either by SendData_TK1TS959 or directly by SetDataFormChild.
        /// </summary>
        private readonly TK01_TS_959 _usercontrol_TK01TS_959;
        /// <summary>
        /// Editor in the BangKe_959 tab. Apart from TK1-TS, it is the only tab that supports import
        /// (F8), copy (F7) and the template link.
        /// </summary>
        private readonly BangKe_959 _usercontrol_BangKe_959;
        /// <summary>
        /// Editor in the D01b-TS tab. It supports adding and deleting rows but not import, copy or
        /// the template link.
        /// </summary>
        private readonly D01b_TS _usercontrol_D01bTS;
        /// <summary>
        /// Period picker. Its events feed SetIdRefAllTab, Load_DanhSach, Hide_All_TabControl,
        /// SetNgayThang and HideButton, and F1 and F4 call into it directly.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// Attachment editor. Rows are added or removed from checklist ticks through
        /// SetDataFormChild, and added manually through ClickInsert.
        /// </summary>
        private readonly Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Read by every loader thread and by F7 through int.Parse, so it must hold an integer
        /// string whenever those run.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Lock flag for shortcut keys. It is written only by HideButton, and ProcessCmdKey checks
        /// it before F2, F3, F5, F7, F8, F11 and Esc.
        /// </summary>
        private bool _checkkeys;
        private bool isDinhkem;

        /// <summary>
        /// Guards the two counters below, so increment and compare happen as one step in every
        /// loader.
        /// </summary>
        private readonly object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads in the current run, including the attachment loader in slot 0.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Loaders finished so far in the current run. The loader that brings this up to
        /// _totalThread does the cleanup.
        /// </summary>
        private int _totalThreadCount;
        private int indexLater;

        /// <summary>
        /// Designer component container. Dispose releases it when it is not null.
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
        private Panel panel_KyKeKhai;
        private LinkLabel lbfilemau;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_DanhSach;
        private UltraTabPageControl ultraTabPage_DinhKem;
        private Panel panel_Dinhkem;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraTabPageControl ultraTabPage_TK01TS_959;
        private Panel panel_TK01TS_959;
        private UltraTabPageControl ultraTabPage_BangKe_959;
        private Panel panel_BangKe_959;
        private UltraTabPageControl ultraTabPage_D01bTS;
        private Panel panel_D01bTS;

        /// <summary>
        /// These page wrappers are used by SetDataFormChild and the loader threads to toggle tab
        /// visibility. They return the same objects that ClickF5 checks directly.
        /// </summary>
        public UltraTabPageControl TK01TS_959_TabPage
        {
            get => this.ultraTabPage_TK01TS_959;
            set => ultraTabPage_TK01TS_959 = value;
        }

        public UltraTabPageControl D01bTS_TabPage
        {
            get => this.ultraTabPage_D01bTS;
            set => ultraTabPage_D01bTS = value;
        }

        public UltraTabPageControl BangKe_959_TabPage
        {
            get => this.ultraTabPage_BangKe_959;
            set => ultraTabPage_BangKe_959 = value;
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            get => this.ultraTabPage_DinhKem;
            set => ultraTabPage_DinhKem = value;
        }

        #region Message Box Delegates
        /// <summary>
        /// Of these events, only ShowDialog is raised inside this class, through ShowWaiting, and
        /// it always passes a null sender.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);
        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);
        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);
        public event CustomHandler4 KillThreadLoading;
        #endregion

        /// <summary>
        /// The given period is stored as Kykekhai so F7 has a period before any list is loaded.
        /// Children are built and placed first, the event wiring follows, and the tab index pass
        /// runs only after every control exists, so the new controls are included.
        /// </summary>
        public _503_CapLaiSoBHXH(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                // Until a declaration period is loaded, the reference id holds the dossier type
                // number, not a period id.
                _idref = ""+(int)(HandleLoadForm.Load_TT_LoaiHoSo.LoaiHoSo_K10TS);
                isDinhkem = false;
                // The picker is created here, but its events reach this screen only through the
                // handlers attached below.
                _usercontrolKyKeKhai = new KyKeKhai();
                // The period picker drives this screen through these events: reloading all tabs,
                // enabling the tab strip, hiding form tabs, setting month and year, and locking
                // shortcut keys.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                // The checklist goes into the first tab's panel. Its tick event is wired right
                // away, so user ticks are routed before any period is loaded.
                _usercontrolDs = new _503_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                _usercontrolDs.CheckHoSo += CheckHoSo;

                // Each editor is created once and placed in its own panel. The same instances are
                // reused for every period, and only their IdRef changes.
                _usercontrol_TK01TS_959 = new TK01_TS_959(false);
                ControlsProcess.AddControlToPanel(panel_TK01TS_959, _usercontrol_TK01TS_959);

                _usercontrol_D01bTS = new D01b_TS("");
                ControlsProcess.AddControlToPanel(panel_D01bTS, _usercontrol_D01bTS);

                _usercontrol_BangKe_959 = new BangKe_959();
                ControlsProcess.AddControlToPanel(panel_BangKe_959, _usercontrol_BangKe_959);

                // Set before the attachment control is created. LoadKyKeKhai later replaces it
                // with the first period in the list.
                Kykekhai = kykekhai;

                // The attachment editor is built last and placed in the attachment tab's panel.
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);

                // Re-orders tab indexes across this container's controls, so keyboard focus moves
                // through the newly added child controls in order.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);

                // Ctrl+Tab and Ctrl+Shift+Tab mappings are taken off the tab control. The form
                // keeps handling the keys in ProcessCmdKey and passes them on.
                var listmappingremove=new List<KeyActionMappingBase>();
                // Collects only Tab mappings that require Ctrl or Ctrl+Shift. Plain Tab and
                // Shift+Tab mappings stay on the control.
                foreach (var mappingsBase in uTab.KeyActionMappings)
                {
                    if (mappingsBase.KeyCode==Keys.Tab)
                    {
                        if (mappingsBase.SpecialKeysRequired== SpecialKeys.Ctrl|| mappingsBase.SpecialKeysRequired == SpecialKeys.CtrlShift)
                        {
                            listmappingremove.Add(mappingsBase);
                        }
                    }
                }
                // Removal happens in a second loop because KeyActionMappings cannot be changed
                // while it is being enumerated.
                foreach (var item in listmappingremove)
                {
                    uTab.KeyActionMappings.Remove(item);
                }
            }
            catch (Exception ex)
            {
                // A failure at any step is shown, and construction stops there. Controls created
                // after that point stay null and can fail later.
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Current period. Its Loai and the object itself are passed to the copy dialogs in
        /// F7_SaoChepDuLieu.
        /// </summary>
        private nhibernateCor.Domain.kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Handler for the picker's LoadNgayThang event. It only forwards to GanThangNam.
        /// </summary>
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Month and year are stored on the checklist as plain decimal strings. For example, thang
        /// 3 becomes "3" with no leading zero.
        /// </summary>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = "" + thang;
                _usercontrolDs.Nam = "" + nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Clears the error images from all tabs and enables or disables the whole tab strip.
        /// </summary>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears the error icons left on any tab by ClickF5, so old validation marks do
                // not carry over to a new period.
                foreach (var control in uTab.Tabs)
                {
                    control.Appearance.Image = null;
                }
                // The same flag enables or disables the whole tab strip, including the checklist
                // tab.
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// An empty list leaves the current period and tabs untouched. Otherwise the first period
        /// is taken. Form tabs are hidden first and are shown again only for ticked documents when
        /// SetIdRefAllTab reloads the list.
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // With an empty list, nothing below runs, and the previous period, tabs and key
                // lock stay as they were.
                if (lstKyKeKhai.Count> 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    // Month and year go to the checklist before SetIdRefAllTab reloads it, so the
                    // reload sees the new period's values.
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);

                    // Passing false clears _checkkeys, which unlocks the shortcut keys for the
                    // loaded period.
                    HideButton(null, 0, false);

                    // The period's ID replaces the dossier type number held in _idref since
                    // construction.
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    // The first tab is the dossier list, so the user lands on it after a reload.
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Every child control gets the same reference id before the list's check states are read
        /// to decide which tabs to load.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                // Load_FormDanhSach runs right after the checklist gets its new IdRef and before
                // LoadTabByCheckState reads LstDanhMucHs.
                _usercontrolDs.Load_FormDanhSach();

                // The form editors only receive the id here. Their LoadForm calls happen later, on
                // the loader threads started by LoadTabByCheckState.
                _usercontrol_TK01TS_959.IdRef = idRef;

                _usercontrol_D01bTS.IdRef = idRef;

                _usercontrol_BangKe_959.IdRef = idRef;

                _usercontrolDinhKem.IdRef = idRef;

                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Does nothing when the dossier list has no entries, so no loader threads and no loading
        /// form appear.
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // The attachment loader is added only inside SetDataFormChildTest, so an empty
                // checklist also leaves the attachment tab without a reload.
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

        /// <summary>
        /// The attachment tab is not hidden here. It is only shown by SendData_Dinhkem.
        /// </summary>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only visibility changes. Tab contents and error icons stay as they are until a
                // loader or Load_DanhSach touches them.
                ultraTabPage_TK01TS_959.Tab.Visible = b;
                ultraTabPage_D01bTS.Tab.Visible = b;
                ultraTabPage_BangKe_959.Tab.Visible = b;
            }
            catch (Exception errro)
            {
                FormatProcess.ShowException(errro);
            }
        }

        /// <summary>
        /// Handler for the checklist's tick event. i is the entry name, and filename and idLienKet
        /// matter only for attachment entries.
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

        /// <summary>
        /// Called when a single dossier entry is ticked or unticked. The entry name is matched
        /// against the resource names. A ticked form is shown and reloaded with the current
        /// reference id. An unticked form is hidden, which also leaves it out of validation and
        /// saving in ClickF5.
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // Each comparison is an exact, case-sensitive string match against a resource
                // name. An entry that matches none of them changes nothing.
                if (i.Equals(MainResource.txttk01ts959))
                {
                    if (check)
                    {
                        TK01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK01TS_959.IdRef = _idref;
                        // Unlike the loader threads, this load runs directly on the calling thread
                        // and shows no loading form.
                        _usercontrol_TK01TS_959.LoadForm();
                    }
                    else
                    {
                        TK01TS_959_TabPage.Tab.Visible = false;
                    }
                }

                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01bTS_TabPage.Tab.Visible = true;
                        _usercontrol_D01bTS.IdRef = _idref;
                        _usercontrol_D01bTS.LoadForm();
                    }
                    else
                    {
                        D01bTS_TabPage.Tab.Visible = false;
                    }
                }

                if (i.Equals(MainResource.txtbangke959))
                {
                    if (check)
                    {
                        BangKe_959_TabPage.Tab.Visible = true;
                        _usercontrol_BangKe_959.IdRef = _idref;
                        _usercontrol_BangKe_959.LoadForm();
                    }
                    else
                    {
                        BangKe_959_TabPage.Tab.Visible = false;
                    }
                }
                //Dính kèm sử dụng chung form tab
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // Uses the same TEN_CT and MaLienKet key pair that ClickInsert builds for
                        // a manual attachment row.
                        var kvDmhs = new Dictionary<string, string> {{"TEN_CT", filename}, {"MaLienKet", idLienKet}};
                        _usercontrolDinhKem.Keys_Insert(kvDmhs);
                    }
                    else
                    {
                        _usercontrolDinhKem.XoaDong(idLienKet);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Each control update is marshalled to the UI thread with Invoke,
        /// one call at a time, so IdRef is set before LoadForm reads it.
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Showing the tab first means the attachment tab becomes visible even if a later step
            // fails.
            Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));

            // LoaiDinhKem is reset to 0 on every reload, before IdRef and LoadForm.
            Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));

            Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));

            Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));

            // Every loader increments the shared counter under the same lock. Exactly one of them
            // sees the count equal _totalThread, and only that one re-enables the screen and
            // closes the loading form.
            lock (_lockTotal)//lock
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    // The Enabled change goes through the thread-safe helper because this code
                    // runs on a worker thread. For example, with three ticked forms _totalThread
                    // is 4, the counter reaches 1, 2, 3 and then 4, and only the fourth finisher
                    // gets here.
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    // KillThread is run on the UI thread through Invoke, and this worker waits
                    // inside the lock until it returns.
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Loads every ticked form on its own worker thread. The attachment loader always takes
        /// slot 0, so at least one thread always runs. The other forms are added only when their
        /// dossier entry is ticked. Unticked forms have their tab hidden here on the UI thread.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Fixed capacity of 20 slots. Only slots up to i are filled; the start loop skips
                // the null ones.
                var thr = new Thread[20];
                // i is both the next free slot and, at the end, the number of threads created.
                int i = 0;
                // Both counters are reset before any thread starts, so the completion check in the
                // SendData_* methods compares against this run only.
                _totalThread = 0;
                _totalThreadCount = 0;
                // The attachment loader is created before the checklist is scanned, so it always
                // takes slot 0.
                thr[i] = new Thread(SendData_Dinhkem);
                i++;
                foreach (var hoso in items)
                {  
                    // Every matching ticked entry adds a thread, so a form name listed twice and
                    // ticked twice gets two loaders for the same tab.
                    if (hoso.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (hoso.TrangThai)
                        {
                            thr[i] = new Thread(SendData_TK1TS959);
                            i++;
                        }
                        else
                        {
                            // Unticked forms are hidden at once, without a thread, so they take no
                            // part in the completion count.
                            TK01TS_959_TabPage.Tab.Visible = false;
                        }
                    }
                    if (hoso.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (hoso.TrangThai)
                        {
                            thr[i] = new Thread(SendData_D01bTS);
                            i++;
                        }
                        else
                        {
                            D01bTS_TabPage.Tab.Visible = false;
                        }
                    }

                    if (hoso.TenHoSo.Equals(MainResource.txtbangke959))
                    {
                        if (hoso.TrangThai)
                        {
                            thr[i] = new Thread(SendData_BangKe959);
                            i++;
                        }
                        else
                        {
                            BangKe_959_TabPage.Tab.Visible = false;
                        }
                    }  
                }
                // Set after all threads are created but before any is started, so no worker can
                // reach the completion check while _totalThread still holds an old value.
                _totalThread = i;

                // The screen is disabled and the loading form shown until the last worker
                // re-enables it.
                if (i > 0)
                {
                    this.Enabled = false; 
                    // The loading form is shown before any thread starts, so no loader can try to
                    // close it before it exists.
                    ZThreadLoadingFrm.ShowForm(MainResource.Loading, 0);
                }

                if (_totalThread > 0)
                {
                    // Scans all 20 slots. Filled slots are contiguous from 0, and the rest are
                    // null.
                    for (int j = 0; j < 20; j++)
                    {
                        if (thr[j]!=null)
                        {
                            // Only Unstarted, Stopped or Aborted threads are started. A freshly
                            // created thread is Unstarted, so every filled slot starts.
                            if (thr[j].ThreadState == ThreadState.Aborted || thr[j].ThreadState == ThreadState.Stopped || thr[j].ThreadState == ThreadState.Unstarted)
                            {
                                thr[j].Start();
                            }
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
        /// Raises ShowDialog with a null sender and does nothing else.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        /// <summary>
        /// Worker-thread loader for the TK1-TS tab. It follows the same pattern as
        /// SendData_Dinhkem: set IdRef, then load, then report completion.
        /// </summary>
        public void SendData_TK1TS959()
        {
            // Same order as the other loaders: show the tab, set IdRef, load, then report to the
            // shared counter.
            Invoke(new Action(() => TK01TS_959_TabPage.Tab.Visible = true));

            Invoke(new Action(() => _usercontrol_TK01TS_959.IdRef = _idref));
            Invoke(new Action(() => _usercontrol_TK01TS_959.LoadForm()));

            // Shared completion count. See SendData_Dinhkem.
            lock (_lockTotal)//lock
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Worker-thread loader for the D01b-TS tab, with IdRef set before LoadForm.
        /// </summary>
        public void SendData_D01bTS()
        {
            // Each Invoke blocks this worker until the UI thread has run the action, which keeps
            // the three steps in order.
            Invoke(new Action(() => D01bTS_TabPage.Tab.Visible = true));

            Invoke(new Action(() => _usercontrol_D01bTS.IdRef = _idref));

            Invoke(new Action(() => _usercontrol_D01bTS.LoadForm()));

            lock (_lockTotal)//lock
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }

            }
        }

        /// <summary>
        /// Worker-thread loader for the list tab, with IdRef set before LoadForm.
        /// </summary>
        public void SendData_BangKe959()
        {
            // Shows the BangKe_959 tab before setting its id and loading, then joins the shared
            // completion count.
            Invoke(new Action(() => BangKe_959_TabPage.Tab.Visible = true));

            Invoke(new Action(() => _usercontrol_BangKe_959.IdRef = _idref));

            Invoke(new Action(() => _usercontrol_BangKe_959.LoadForm()));

            lock (_lockTotal)//lock
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Closes the loading form opened by SetDataFormChildTest. It is reached from the last
        /// loader through Invoke.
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
        /// Only the flag is kept; the other arguments are ignored. When true, most shortcut keys
        /// below are ignored.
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

        #region Touch Button Event
        /// <summary>
        /// Same action as F7, but without the _checkkeys lock that ProcessCmdKey applies.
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
        /// Same action as F8. Only TK1-TS and BangKe_959 respond.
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

        /// <summary>
        /// Attached to Load in InitializeComponent. It performs no work.
        /// </summary>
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
        /// Resets all hints and buttons first, then turns on only those the active tab supports.
        /// Import, copy and the template link apply to TK1-TS and the list tab only. The attachment
        /// tab also disables Delete and Refresh.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // All hints and the copy and import buttons start off. Delete and Refresh are set
                // only by the final if/else.
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                // The tabs are checked one after another, and only one tab is active, so at most
                // one of these blocks turns things on.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
           
                }
                // D01b-TS gets the add and delete row hints but not copy, import or the template
                // link.
                if (ultraTabPage_D01bTS.Tab.Active)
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
                    btnNapDuLieu.Enabled = true;
                }
                // Example: when the attachment tab is active, Delete and Refresh are disabled,
                // while the add and delete row hints stay visible because F2 and F11 still work
                // there.
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    btnXoa.Enabled = false;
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

        /// <summary>
        /// Only the TK1-TS and BangKe_959 tabs respond. Clicking on any other tab does nothing, and
        /// the link is hidden there anyway.
        /// </summary>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active) _usercontrol_TK01TS_959.FileMau();
                if (ultraTabPage_BangKe_959.Tab.Active) _usercontrol_BangKe_959.FileMau();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Phim Tat

        /// <summary>
        /// F1, F4 and F12 work even when the keys are locked. F3 and Esc do nothing on the
        /// attachment tab. Every key, handled or not, is still passed to the base handler, except
        /// F12, which returns true after closing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // keyData includes modifier keys, so Shift+F5 or Ctrl+F3 match no case here and go
                // straight to the base handler.
                switch (keyData)
                {
                    case Keys.F1:
                        // F1 works even while keys are locked and goes to the period picker.
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        if (_checkkeys) break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F4:
                       _usercontrolKyKeKhai.Key_F4();
                       break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        // F5 goes through the button, so it gets the same confirmation dialog as a
                        // mouse click on Save.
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
                        // The Close button's action runs, and returning true keeps F12 from
                        // reaching the base handler.
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickESC();
                        }
                        break;
                    // Ctrl+Tab, F6, F9 and F10 are deliberately left without an action here.
                    case Keys.Tab | Keys.Control:
                        break;
                    case Keys.F6:
                        break;
                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                }
                // Handled keys fall through to the base as well, so the base class or its controls
                // may also react to them.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                // After an exception, the key is still offered to the base, so the event is not
                // lost.
                return base.ProcessCmdKey(ref msg, keyData);
            }

        }
        #endregion

        #region -> Button Event
        /// <summary>
        /// Same path as F3, but without the attachment-tab and key-lock checks that ProcessCmdKey
        /// applies.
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
        /// Same path as Esc, but without the attachment-tab and key-lock checks.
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
        /// Asks for confirmation, then saves. The success message appears only when ClickF5 returns
        /// true.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Answering No skips saving and the focus change.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong
                                , MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Focus returns to Save whether the save passed or failed.
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Close passes this control to the exit helper.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }
        #endregion

        /// <summary>
        /// Clears only the checklist tab's error icon. Form tabs keep theirs until the next
        /// validation or Load_DanhSach.
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
            
        }

        #region DEF
        /// <summary>
        /// Validates the dossier list first and stops at once if it fails. Then every visible form
        /// tab is checked, and the error icon and a message line are collected for each failing
        /// tab. Nothing is saved unless all visible tabs pass. The method returns true only when
        /// the save went through.
        /// </summary>
        public bool ClickF5()
        {
            // Stays true unless a visible tab fails, an exception is caught, or the checklist
            // fails first.
            bool flag = true;
          
            try
            {
                // The loading form is closed on every return path below, including when an exception
                // is caught.
                ZThreadLoadingFrm.ShowForm(MainResource.Loading, 0);
                // The error icon is loaded again from the embedded resource on every save attempt.
                var myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                // The error icon is read from an embedded resource. If it is missing, resimage
                // stays null and failing tabs simply show no icon.
                var myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
                Bitmap resimage = null;
                if (myStream != null)
                {
                    resimage = new System.Drawing.Bitmap(myStream);
                }

                // The other flags default to true, which for the form tabs means "failed". They
                // only become false after a visible tab passes validation.
                var flagdanhsach = _usercontrolDs.ValidateData();
                var flagTk01 = true;
                var flagD01bTs = true;
                var flagBangKe = true;
                var flagDinhkem = true;

                
                // For the dossier list, a false result means invalid.
                if (!flagdanhsach)
                {
                    ZThreadLoadingFrm.CloseForm();
                    this.Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    // The checklist tab's icon is set after the error message closes, and none of
                    // the form tabs are validated on this path.
                    ultraTabPage_DanhSach.Tab.Appearance.Image = resimage;
                    return false;
                }
                else
                {
                    ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                }
                // Collects one Error_TabPage line per failing tab. For example, two failing tabs
                // produce two lines inside a single msgErrorGhi message.
                var s = new System.Text.StringBuilder();

                // Only visible tabs are checked. A form hidden by unticking is neither validated
                // nor saved.
                if (ultraTabPage_TK01TS_959.Tab.Visible)
                {
                    // For the form tabs, a true result from ValidateData is treated as a failure
                    // and sets the error icon. A false result clears the icon and allows saving.
                    flagTk01 = _usercontrol_TK01TS_959.ValidateData();
                    if (!flagTk01)
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TK01TS_959.Tab.Appearance.Image = resimage;
                        flag = false;
                        s.Append(string.Format(AlertResource.Error_TabPage
                            , MainResource.txt_DauDu_TK01_TS));
                    }
                }
               
                if (ultraTabPage_D01bTS.Tab.Visible)
                {
                    flagD01bTs = _usercontrol_D01bTS.ValidateData();
                    if (!flagD01bTs)
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D01bTS.Tab.Appearance.Image = resimage;
                        flag = false;
                        s.Append(string.Format(AlertResource.Error_TabPage
                            , MainResource.txt_D01B));
                    }
                }
              
                if (ultraTabPage_BangKe_959.Tab.Visible)
                {
                    flagBangKe = _usercontrol_BangKe_959.ValidateData();
                    if (!flagBangKe)
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_BangKe_959.Tab.Appearance.Image = resimage;
                        flag = false;
                        
                        s.Append(string.Format(AlertResource.Error_TabPage
                            , MainResource.txt_BangKe_959));
                    }
                }
               
                // The attachment tab becomes visible only after SendData_Dinhkem has run, so
                // before the first period load it is skipped here.
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    flagDinhkem = _usercontrolDinhKem.ValidateData();
                    if (!flagDinhkem)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = resimage;
                        flag = false;
                        s.Append(string.Format(AlertResource.Error_TabPage, MainResource.txt_DinhKem));
                    }
                }

                // Any failing tab aborts before anything is written, so a partial save cannot
                // happen from this path.
                if (!flag)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(string.Format(MainResource.msgErrorGhi, s.ToString())
                        , MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                //Ghi đang sửa => check flagdanhsach true or false
                if (flagdanhsach)
                {
                    // The checklist is saved first. Then each visible form whose validation flag
                    // is false is saved and reloaded, in tab order.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_TK01TS_959.Tab.Visible)
                    {
                        if (!flagTk01) _usercontrol_TK01TS_959.SaveAndLoad();
                    }
                    if (ultraTabPage_D01bTS.Tab.Visible)
                    {
                        if (!flagD01bTs) _usercontrol_D01bTS.SaveAndLoad();
                    }
                    if (ultraTabPage_BangKe_959.Tab.Visible)
                    {
                        if (!flagBangKe) _usercontrol_BangKe_959.SaveAndLoad();
                    }
                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!flagDinhkem) _usercontrolDinhKem.SaveAndLoad();
                    }
                }


                // flag cannot change after the earlier check, so reaching this point means every
                // visible tab was saved.
                if (!flag)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                ZThreadLoadingFrm.CloseForm();
                return flag;
            }
            catch (Exception ex)
            {
                // Any exception makes the result false and closes the loading form. btnGhi_Click
                // then shows no success message.
                flag = false;
                ZThreadLoadingFrm.CloseForm();
                FormatProcess.ShowException(ex);
            }

            return flag;
        }

        /// <summary>
        /// F11 deletes a row in whichever tab is active. At most one tab is active at a time.
        /// </summary>
        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active) _usercontrol_TK01TS_959.XoaDong();
                if (ultraTabPage_D01bTS.Tab.Active) _usercontrol_D01bTS.XoaDong();
                if (ultraTabPage_BangKe_959.Tab.Active) _usercontrol_BangKe_959.XoaDong();
                if (ultraTabPage_DinhKem.Tab.Active) _usercontrolDinhKem.XoaDong();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F2 adds a row in whichever tab is active. The checklist tab has no action here.
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active) _usercontrol_TK01TS_959.Keys_Insert();
                if (ultraTabPage_D01bTS.Tab.Active) _usercontrol_D01bTS.Keys_Insert();
                if (ultraTabPage_BangKe_959.Tab.Active)_usercontrol_BangKe_959.Keys_Insert();
                // Adding on the attachment tab passes the marker "add" as the name and the dossier
                // type number as the key.
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    var kvDmhs = new Dictionary<string, string> {{"TEN_CT", "add"}, {"MaLienKet", ""+(int)(HandleLoadForm.Load_TT_LoaiHoSo.LoaiHoSo_K10TS)} };
                    _usercontrolDinhKem.Keys_Insert(kvDmhs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Delete runs through the shared helper. When the list tab was active, the ticked forms
        /// are reloaded and the list tab's error icon is cleared.
        /// </summary>
        public void ClickF3()
        {
            try
            {
                // The helper gets the tab control and whether the checklist tab is active, and its
                // result decides whether the forms are reloaded.
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
                if (valid && ultraTabPage_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    // After a delete on the checklist, the forms are reloaded from the check
                    // states, which restarts the loader threads and the loading form.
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
        /// Refresh reloads the ticked forms only when the helper reports success and the list tab
        /// is active.
        /// </summary>
        public void ClickESC()
        {
            try
            {

                // Same pattern as ClickF3, but using the refresh helper.
                bool flagLamMoi = BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active);
               
                    if (flagLamMoi && ultraTabPage_DanhSach.Tab.Active)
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

        /// <summary>
        /// An IOException is reported with the file-in-use message, for example when the import
        /// workbook is still open in another program.
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                // Only TK1-TS and BangKe_959 support import. On other tabs, F8 does nothing.
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    _usercontrol_TK01TS_959.NapDuLIeu();
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.NapDuLIeu();
                }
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
        /// The current reference id must parse as an integer. Before a period is loaded, it holds
        /// the dossier type number.
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active)
                {
                    // If _idref does not parse as an integer, int.Parse throws FormatException and
                    // the catch below shows it.
                    _usercontrol_TK01TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
                }
                if (ultraTabPage_BangKe_959.Tab.Active)
                {
                    _usercontrol_BangKe_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Wired to the delete row hint's Click event, but it has no body, so clicking the hint
        /// does nothing.
        /// </summary>
        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the tab order is checklist, TK1-TS, D01b-TS, BangKe_959 and
        /// attachments, so Tabs[0], which LoadKyKeKhai selects, is the checklist. The picker panel
        /// starts hidden, and the button bar is docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            UltraTab ultraTab4 = new UltraTab();
            UltraTab ultraTab5 = new UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new UltraTabPageControl();
            this.panel_DanhSach = new Panel();
            this.ultraTabPage_TK01TS_959 = new UltraTabPageControl();
            this.panel_TK01TS_959 = new Panel();
            this.ultraTabPage_BangKe_959 = new UltraTabPageControl();
            this.panel_BangKe_959 = new Panel();
            this.ultraTabPage_DinhKem = new UltraTabPageControl();
            this.panel_Dinhkem = new Panel();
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
            this.ultraTabPage_D01bTS = new UltraTabPageControl();
            this.panel_D01bTS = new Panel();
            ((ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_TK01TS_959.SuspendLayout();
            this.ultraTabPage_BangKe_959.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ultraTabPage_D01bTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_TK01TS_959);
            this.uTab.Controls.Add(this.ultraTabPage_BangKe_959);
            this.uTab.Controls.Add(this.ultraTabPage_D01bTS);
            this.uTab.Dock = DockStyle.Fill;
            this.uTab.Location = new Point(185, 0);
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new Size(782, 347);
            this.uTab.TabIndex = 20;
            this.uTab.TabOrientation = TabOrientation.BottomLeft;
            this.uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_TK01TS_959;
            ultraTab2.Text = "TK1-TS";
            ultraTab3.TabPage = this.ultraTabPage_D01bTS;
            ultraTab3.Text = MainResource.txt_D01B;
            ultraTab4.TabPage = this.ultraTabPage_BangKe_959;
            ultraTab4.Text = MainResource.txt_BangKe_959;
            ultraTab5.TabPage = this.ultraTabPage_DinhKem;
            ultraTab5.Text = MainResource.txt_DinhKem;
            this.uTab.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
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
            // ultraTabPage_TK01TS_959
            // 
            this.ultraTabPage_TK01TS_959.Controls.Add(this.panel_TK01TS_959);
            this.ultraTabPage_TK01TS_959.Location = new Point(-10000, -10000);
            this.ultraTabPage_TK01TS_959.Name = "ultraTabPage_TK01TS_959";
            this.ultraTabPage_TK01TS_959.Size = new Size(778, 318);
            // 
            // panel_TK01TS_959
            // 
            this.panel_TK01TS_959.Dock = DockStyle.Fill;
            this.panel_TK01TS_959.Location = new Point(0, 0);
            this.panel_TK01TS_959.Name = "panel_TK01TS_959";
            this.panel_TK01TS_959.Size = new Size(778, 318);
            this.panel_TK01TS_959.TabIndex = 0;
            // 
            // ultraTabPage_BangKe_959
            // 
            this.ultraTabPage_BangKe_959.Controls.Add(this.panel_BangKe_959);
            this.ultraTabPage_BangKe_959.Location = new Point(-10000, -10000);
            this.ultraTabPage_BangKe_959.Name = "ultraTabPage_BangKe_959";
            this.ultraTabPage_BangKe_959.Size = new Size(778, 318);
            // 
            // panel_BangKe_959
            // 
            this.panel_BangKe_959.Dock = DockStyle.Fill;
            this.panel_BangKe_959.Location = new Point(0, 0);
            this.panel_BangKe_959.Name = "panel_BangKe_959";
            this.panel_BangKe_959.Size = new Size(778, 318);
            this.panel_BangKe_959.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_Dinhkem);
            this.ultraTabPage_DinhKem.Location = new Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new Size(778, 318);
            // 
            // panel_Dinhkem
            // 
            this.panel_Dinhkem.Dock = DockStyle.Fill;
            this.panel_Dinhkem.Location = new Point(0, 0);
            this.panel_Dinhkem.Name = "panel_Dinhkem";
            this.panel_Dinhkem.Size = new Size(778, 318);
            this.panel_Dinhkem.TabIndex = 2;
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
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
            this.btnSaoChep.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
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
            this.btnLamMoi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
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
            this.btnXoa.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources.Ban;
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
            this.btnGhi.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Floppy;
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
            this.btnDong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Error;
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
            this.lbXoadong.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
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
            this.lbInsert.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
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
            this.lbfilemau.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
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
            // ultraTabPage_D01bTS
            // 
            this.ultraTabPage_D01bTS.Controls.Add(this.panel_D01bTS);
            this.ultraTabPage_D01bTS.Location = new Point(1, 1);
            this.ultraTabPage_D01bTS.Name = "ultraTabPage_D01bTS";
            this.ultraTabPage_D01bTS.Size = new Size(778, 318);
            // 
            // panel_D01bTS
            // 
            this.panel_D01bTS.Dock = DockStyle.Fill;
            this.panel_D01bTS.Location = new Point(0, 0);
            this.panel_D01bTS.Name = "panel_D01bTS";
            this.panel_D01bTS.Size = new Size(778, 318);
            this.panel_D01bTS.TabIndex = 1;
            // 
            // _503_CapLaiSoBHXH
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_503_CapLaiSoBHXH";
            this.Size = new Size(967, 413);
            this.Load += new EventHandler(this.ThuBHXH_Load);
            ((ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_DanhSach.PerformLayout();
            this.ultraTabPage_TK01TS_959.ResumeLayout(false);
            this.ultraTabPage_BangKe_959.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ultraTabPage_D01bTS.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
