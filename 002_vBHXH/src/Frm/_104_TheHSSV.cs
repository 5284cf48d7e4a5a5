/*
 * Coordinates a period picker on the left with a tab control of child form controls. The picker's
 * events pass in a period id, a month and year, tab enablement and button state, and this control
 * forwards them to every child. Once the id is set, the list control loads, and its checked
 * entries decide which tabs are shown. Each checked tab gets its own worker thread, which marshals
 * that child's loading back to the UI thread through Invoke. A counter under a lock re-enables the
 * control when the last worker finishes. Function keys and the bottom buttons act on the active
 * tab, and F5 validates the list and every visible tab, marks failing tabs with an error image and
 * saves the rest.
 */
namespace vBHXH.Frm
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTabControl;
    using nhibernateCor.Domain;
    using sdenum;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using vBHXH.Base;
    using vBHXH.FrmUserControl;
    using vBHXH.Utils;

    /// <summary>
    /// Each readonly child-control field is created once in the constructor and placed into its
    /// tab's panel. Later code only sets their id, month and year, and calls their load, validate,
    /// save, clear and row methods.
    /// </summary>
    public class _104_TheHSSV : BaseDanhsach
    {
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly _104_DanhSachHoSo usercontrol_104_DanhSachHoSo;
        private readonly C04_TS usercontrol_C04_TS;
        private readonly D03TS_HS usercontrol_D03TS_HS;
        private readonly D03TS_DTK usercontrol_D03TS_DTK;
        private readonly C66_HD usercontrol_C66_HD;
        private readonly HS_BTH_BHYT_HSSV usercontrol_HS_BTH_BHYT_HSSV;
        private readonly Dinh_Kem usercontrol_Dinh_Kem;
        /// <summary>
        /// Holds the current period id as a string. SetIdRefAllTab sets it, and it is copied into a
        /// child's IdRef just before that child loads, so a tab shown later by a checkbox still
        /// gets the latest id.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set from HideButton's bool. While it is true, ProcessCmdKey ignores F3, F5, F7, F8, F11,
        /// Insert and Escape. F1, F4 and F12 keep working.
        /// </summary>
        private bool _checkkeys;
        /// <summary>
        /// Image drawn on a tab that fails validation in ClickF5. It is loaded in the constructor,
        /// and ClickF5 retries the load if it is still null.
        /// </summary>
        private Bitmap bmp = null;
        /// <summary>
        /// Wired in the constructor so that DoWork runs ClickF5 and RunWorkerCompleted reports its
        /// result.
        /// </summary>
        private BackgroundWorker bgwInsert = null;
        /// <summary>
        /// Guards _totalThreadCount. Each SendData_* worker increments the count under this lock,
        /// so only the worker whose increment reaches _totalThread runs the closing steps.
        /// </summary>
        private object _lockTotal = new object();
        /// <summary>
        /// Number of worker threads created by the latest SetDataFormChildTest call, counting the
        /// attachment worker that is always created.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Number of workers in the current batch that have finished. SetDataFormChildTest resets
        /// it to 0 before it builds the batch.
        /// </summary>
        private int _totalThreadCount;
        /// <summary>
        /// First entry of the list given to LoadKyKeKhai. Its month, year, ID and TaiKhoanId are
        /// forwarded from there.
        /// </summary>
        private kykekhai _kykekhai;
        private IContainer components;
        private UltraTabPageControl ultraTabPage_KyKeKhai;
        private UltraButton btnNapDuLieu;
        private UltraButton btnSaoChep;
        private UltraButton btnLamMoi;
        private UltraButton btnXoa;
        private UltraButton btnGhi;
        private UltraButton btnDong;
        private LinkLabel lblFileMau;
        private SaveFileDialog sfdFileMau;
        private Panel panel1;
        private UltraLabel lblF11;
        private UltraLabel lblInsert;
        private Panel panel_KyKeKhai;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_danhsach;
        private UltraTabPageControl ultraTabPage_C04TS;
        private Panel panel_c04ts;
        private UltraTabPageControl ultraTabPage_D03TSHS;
        private Panel panel_d03ts_hs;
        private UltraTabPageControl ultraTabPage_BangThongKe;
        private Panel panel_bangthongke;
        private UltraTabPageControl ultraTabPage_D03TSDTK;
        private Panel panel_d03ts_dtk;
        private UltraTabPageControl ultraTabPage_DinhKem;
        private Panel panel_dinhkem;
        private Panel panel2;
        private UltraTabPageControl ultraTabPage_C66HD;
        private UltraTabPageControl ultraTabPage_C84aHD;
        private Panel panel_C66HD;
        private Panel panel_C84aHD;

        /// <summary>
        /// Raised with a null sender by ShowWaiting.
        /// </summary>
        public event CustomHandler ShowDialog;

        /// <summary>
        /// Raised with a null sender in two places: by the last SendData_* worker to finish, on
        /// that worker's own thread, and by bgwInsert_RunWorkerCompleted.
        /// </summary>
        public event CustomHandler1 CloseDialog;

        public event CustomHandler2 UpdateDialog;

        /// <summary>
        /// Raised at the very start of ClickF5, before anything is validated.
        /// </summary>
        public event CustomHandler3 ShowThreadLoading;

        /// <summary>
        /// ClickF5 raises this before each failure message and again just before it returns, so on
        /// a failing save the handlers run more than once.
        /// </summary>
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// Backing accessors for _kykekhai. The setter is only used by LoadKyKeKhai.
        /// </summary>
        private kykekhai Kykekhai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._kykekhai;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._kykekhai = value;
            }
        }

        /// <summary>
        /// These page properties let the methods below toggle page.Tab.Visible. A setter only
        /// replaces the backing field; the page that the tab control itself holds is unchanged.
        /// </summary>
        public UltraTabPageControl C04TS_TabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_C04TS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_C04TS = value;
            }
        }

        public UltraTabPageControl D03TSHS_TabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_D03TSHS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_D03TSHS = value;
            }
        }

        public UltraTabPageControl BangThongKe_TabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_BangThongKe;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_BangThongKe = value;
            }
        }

        public UltraTabPageControl D03TSDKT_TabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_D03TSDTK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_D03TSDTK = value;
            }
        }

        public UltraTabPageControl C66HDTabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_C66HD;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_C66HD = value;
            }
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ultraTabPage_DinhKem;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ultraTabPage_DinhKem = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every panel used below is created there. The
        /// picker's events are wired before it is placed in panel_KyKeKhai.
        /// </summary>
        public _104_TheHSSV()
        {
            try
            {
                this.InitializeComponent();
                this._usercontrolKyKeKhai = new KyKeKhai();
                // The five picker events map as follows: LoadAllForm hands over the period id,
                // LoadAllDanhSach enables or disables the tabs, HideAllForm toggles the optional
                // tabs, LoadNgayThang hands over month and year, and HideButton sets button state.
                this._usercontrolKyKeKhai.LoadAllForm += new KyKeKhai.CustomHandler(this.SetIdRefAllTab);
                this._usercontrolKyKeKhai.LoadAllDanhSach += new KyKeKhai.CustomHandler2(this.Load_DanhSach);
                this._usercontrolKyKeKhai.HideAllForm += new KyKeKhai.CustomHandler3(this.Hide_All_TabControl);
                this._usercontrolKyKeKhai.LoadNgayThang += new KyKeKhai.CustomHandler4(this.SetNgayThang);
                this._usercontrolKyKeKhai.HideButton += new KyKeKhai.CustomHandler5(this.HideButton);
                this.showControl_KyKeKhai(this._usercontrolKyKeKhai);
                // The list control reports each checkbox change through CheckHoSo. That leads to
                // SetDataFromChild, which shows or hides the matching tab.
                this.usercontrol_104_DanhSachHoSo = new _104_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(this.panel_danhsach, this.usercontrol_104_DanhSachHoSo, "", "");
                this.usercontrol_104_DanhSachHoSo.CheckHoSo += new _104_DanhSachHoSo.CustomHandler(this.CheckHoSo);
                this.usercontrol_C04_TS = new C04_TS();
                ControlsProcess.AddControlToPanel(this.panel_c04ts, this.usercontrol_C04_TS, "", "");
                this.usercontrol_D03TS_HS = new D03TS_HS();
                ControlsProcess.AddControlToPanel(this.panel_d03ts_hs, this.usercontrol_D03TS_HS, "", "");
                this.usercontrol_D03TS_DTK = new D03TS_DTK();
                ControlsProcess.AddControlToPanel(this.panel_d03ts_dtk, this.usercontrol_D03TS_DTK, "", "");
                this.usercontrol_HS_BTH_BHYT_HSSV = new HS_BTH_BHYT_HSSV();
                ControlsProcess.AddControlToPanel(this.panel_bangthongke, this.usercontrol_HS_BTH_BHYT_HSSV, "", "");
                this.usercontrol_C66_HD = new C66_HD();
                ControlsProcess.AddControlToPanel(this.panel_C66HD, this.usercontrol_C66_HD, "", "");
                // Dinh_Kem is constructed with 0. Its LoaiDinhKem is set later from
                // txtLoaiDinhKem104, when the attachment worker calls SetLoaiDinhKem.
                this.usercontrol_Dinh_Kem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(this.panel_dinhkem, this.usercontrol_Dinh_Kem, "", "");
                // Applies button and label state for whichever tab is active right after layout.
                this.CheckFormSaochep();
                // The error bitmap is read from the embedded resource here. A missing resource
                // leaves bmp null, and ClickF5 tries again.
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(MainResource.txtImageError);
                if (manifestResourceStream != null)
                {
                    this.bmp = new Bitmap(manifestResourceStream);
                }
                // ClickF5, run by bgwInsert, touches controls directly from its worker thread.
                // Turning this check off stops WinForms from throwing on those cross-thread calls.
                // The SendData_* workers go through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                this.bgwInsert = new BackgroundWorker();
                this.bgwInsert.DoWork += new DoWorkEventHandler(this.bgwInsert_DoWork);
                this.bgwInsert.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwInsert_RunWorkerCompleted);
                // Reorders tab indexes of all nested controls. It runs last so that the child
                // controls added above are included.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                // A failure anywhere above is shown and swallowed. The control still exists, but
                // child fields not reached stay null.
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Re-applies CheckFormSaochep so button state matches the tab that is active when the
        /// control loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _104_TheHSSV_Load(object sender, EventArgs e)
        {
            try
            {
                this.CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetLoaiDinhKem()
        {
            // LoaiDinhKem comes from int.Parse of a resource string. A non-numeric value throws
            // FormatException; Invoke rethrows it on the attachment worker, whose catch shows it.
            this.usercontrol_Dinh_Kem.LoaiDinhKem = int.Parse(MainResource.txtLoaiDinhKem104);
        }

        /// <summary>
        /// Each of these small Set and Load helpers is a separate method so a SendData_* worker can
        /// marshal it with Invoke. Workers call Set, which copies the current _idref, before the
        /// matching Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefDinhKem()
        {
            this.usercontrol_Dinh_Kem.IdRef = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormDinhKem()
        {
            this.usercontrol_Dinh_Kem.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefC66HD()
        {
            this.usercontrol_C66_HD.IdRef = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormC66HD()
        {
            this.usercontrol_C66_HD.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefD03TSDTK()
        {
            this.usercontrol_D03TS_DTK.IdRef = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormD03TSDTK()
        {
            this.usercontrol_D03TS_DTK.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefBangThongKe()
        {
            this.usercontrol_HS_BTH_BHYT_HSSV.IDref = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormBangThongKe()
        {
            this.usercontrol_HS_BTH_BHYT_HSSV.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefD03TSHS()
        {
            this.usercontrol_D03TS_HS.IdRef = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormD03TSHS()
        {
            this.usercontrol_D03TS_HS.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetIdRefC04TS()
        {
            this.usercontrol_C04_TS.IdRef = this._idref;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFormC04TS()
        {
            this.usercontrol_C04_TS.LoadForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void usercontrol_D03TS_HS_ThayDoiSoDong(object sender, int e)
        {
        }

        /// <summary>
        /// _idref is assigned first, so if Load_FormDanhSach raises CheckHoSo, SetDataFromChild
        /// already copies the new id. The list control gets its id and loads before the other
        /// children are updated. LoadTabByCheckState then reads the freshly loaded LstDanhMucHs to
        /// start the tab workers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetIdRefAllTab(object sender, string idRef, int taikhoanid)
        {
            try
            {
                this._idref = idRef;
                this.usercontrol_104_DanhSachHoSo.IdRef = idRef;
                this.usercontrol_104_DanhSachHoSo.Load_FormDanhSach();
                this.usercontrol_C66_HD.IdRef = idRef;
                this.usercontrol_C04_TS.IdRef = idRef;
                this.usercontrol_D03TS_HS.IdRef = idRef;
                this.usercontrol_D03TS_DTK.IdRef = idRef;
                this.usercontrol_HS_BTH_BHYT_HSSV.IDref = idRef;
                this.usercontrol_Dinh_Kem.IdRef = idRef;
                this.LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Clears the error image on every tab. It then enables the whole tab control when b is
        /// true; false locks all tabs, the list tab included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (UltraTab current in this.ultraTabControl1.Tabs)
                {
                    current.Appearance.Image = null;
                }
                this.ultraTabControl1.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Sets the visibility of the six optional form tabs together; the list and attachment tabs
        /// are left alone. LoadKyKeKhai passes false before reloading, so only the tabs that the
        /// list re-shows end up visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                this.C04TS_TabPage.Tab.Visible = b;
                this.D03TSHS_TabPage.Tab.Visible = b;
                this.BangThongKe_TabPage.Tab.Visible = b;
                this.D03TSDKT_TabPage.Tab.Visible = b;
                this.C66HDTabPage.Tab.Visible = b;
                this.ultraTabPage_C84aHD.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                this.GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// The list and D03TS_HS controls take month and year as ints. D03TS_DTK takes them as
        /// invariant-culture strings, so thang 12 becomes "12" with no culture-specific formatting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                this.usercontrol_104_DanhSachHoSo.Thang = thang;
                this.usercontrol_104_DanhSachHoSo.Nam = nam;
                this.usercontrol_D03TS_HS.Thang = thang;
                this.usercontrol_D03TS_HS.Nam = nam;
                this.usercontrol_D03TS_DTK.Thang = thang.ToString(CultureInfo.InvariantCulture);
                this.usercontrol_D03TS_DTK.Nam = nam.ToString(CultureInfo.InvariantCulture);
                // Clears error images by position. The indexes follow the AddRange order in
                // InitializeComponent: 0 is the list, 1 C04-TS, 2 D03-TS-HS, 3 BangThongKe, 4
                // D03TS-DTK, 5 C66-HD, 6 C84a-HD, 7 attachments. The code needs all eight tabs to
                // exist.
                this.ultraTabControl1.Tabs[0].Appearance.Image = null;
                this.ultraTabControl1.Tabs[1].Appearance.Image = null;
                this.ultraTabControl1.Tabs[2].Appearance.Image = null;
                this.ultraTabControl1.Tabs[3].Appearance.Image = null;
                this.ultraTabControl1.Tabs[4].Appearance.Image = null;
                this.ultraTabControl1.Tabs[5].Appearance.Image = null;
                this.ultraTabControl1.Tabs[6].Appearance.Image = null;
                this.ultraTabControl1.Tabs[7].Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadTabByCheckState()
        {
            try
            {
                // Only a non-empty LstDanhMucHs starts a batch of tab workers. An empty list
                // leaves every tab's visibility and content as it was.
                if (this.usercontrol_104_DanhSachHoSo.LstDanhMucHs.Count > 0)
                {
                    this.SetDataFormChildTest(this.usercontrol_104_DanhSachHoSo.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                // Forwards the list control's checkbox event; the sender is not used.
                this.SetDataFromChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Compares the reported name i with each resource name in turn; the first match decides,
        /// and a name matching none does nothing. A checked form tab is shown, given _idref and
        /// loaded, while an unchecked one is only hidden, so its child keeps its data. For the
        /// attachment entry, checking adds a row keyed by ten_file and lien_ket_id, and unchecking
        /// removes the row with that idLienKet. A null i throws on Equals and is shown by the
        /// catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtc04ts))
                {
                    if (check)
                    {
                        this.C04TS_TabPage.Tab.Visible = true;
                        this.usercontrol_C04_TS.IdRef = this._idref;
                        this.usercontrol_C04_TS.LoadForm();
                    }
                    else
                    {
                        this.C04TS_TabPage.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txtD03TS_HS))
                {
                    if (check)
                    {
                        this.D03TSHS_TabPage.Tab.Visible = true;
                        this.usercontrol_D03TS_HS.IdRef = this._idref;
                        this.usercontrol_D03TS_HS.LoadForm();
                    }
                    else
                    {
                        this.D03TSHS_TabPage.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txtbth_bhyt_hssv))
                {
                    if (check)
                    {
                        this.BangThongKe_TabPage.Tab.Visible = true;
                        this.usercontrol_HS_BTH_BHYT_HSSV.IDref = this._idref;
                        this.usercontrol_HS_BTH_BHYT_HSSV.LoadForm();
                    }
                    else
                    {
                        this.BangThongKe_TabPage.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txtD03TS_DTK))
                {
                    if (check)
                    {
                        this.D03TSDKT_TabPage.Tab.Visible = true;
                        this.usercontrol_D03TS_DTK.IdRef = this._idref;
                        this.usercontrol_D03TS_DTK.LoadForm();
                    }
                    else
                    {
                        this.D03TSDKT_TabPage.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txtc66hd))
                {
                    if (check)
                    {
                        this.C66HDTabPage.Tab.Visible = true;
                        this.usercontrol_C66_HD.IdRef = this._idref;
                        this.usercontrol_C66_HD.LoadForm();
                    }
                    else
                    {
                        this.C66HDTabPage.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        Dictionary<string, string> keys = new Dictionary<string, string> {
                            { "ten_file", filename },
                            { "lien_ket_id", idLienKet }
                        };
                        this.usercontrol_Dinh_Kem.Keys_Insert(keys);
                    }
                    else
                    {
                        this.usercontrol_Dinh_Kem.XoaDong(idLienKet);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Builds one thread per checked form entry plus one attachment thread, then starts them
        /// all. Each thread only sequences Invoke calls, so the child controls are touched on the
        /// UI thread. The counter in _totalThreadCount tells the last thread to finish to close the
        /// loading form and re-enable this control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // There is room for 20 threads: the attachment worker takes slot 0 and each
                // checked entry takes the next slot. A duplicated name in items adds another
                // thread. A 21st thread throws IndexOutOfRangeException, which the catch shows
                // before any thread starts or the control is disabled.
                Thread[] threadArray = new Thread[20];
                int index = 0;
                this._totalThread = 0;
                this._totalThreadCount = 0;
                // The attachment worker is always created, so index is at least 1. The control is
                // therefore always disabled and the loading form always shown.
                threadArray[index] = new Thread(new ThreadStart(this.SendData_Dinhkem));
                index++;
                // An unchecked entry hides its tab right here on the calling thread and gets no
                // worker. Entries whose TenHoSo matches none of the five names are skipped.
                foreach (TrangThaiHoSo hoSo in items)
                {
                    if (hoSo.TenHoSo.Equals(MainResource.txtc04ts))
                    {
                        if (hoSo.TrangThai)
                        {
                            threadArray[index] = new Thread(new ThreadStart(this.SendData_C04TS));
                            index++;
                        }
                        else
                        {
                            this.C04TS_TabPage.Tab.Visible = false;
                        }
                    }
                    else if (hoSo.TenHoSo.Equals(MainResource.txtD03TS_HS))
                    {
                        if (hoSo.TrangThai)
                        {
                            threadArray[index] = new Thread(new ThreadStart(this.SendData_D03TSHS));
                            index++;
                        }
                        else
                        {
                            this.D03TSHS_TabPage.Tab.Visible = false;
                        }
                    }
                    else if (hoSo.TenHoSo.Equals(MainResource.txtbth_bhyt_hssv))
                    {
                        if (hoSo.TrangThai)
                        {
                            threadArray[index] = new Thread(new ThreadStart(this.SendData_BTH_BHYT_HSSV));
                            index++;
                        }
                        else
                        {
                            this.BangThongKe_TabPage.Tab.Visible = false;
                        }
                    }
                    else if (hoSo.TenHoSo.Equals(MainResource.txtD03TS_DTK))
                    {
                        if (hoSo.TrangThai)
                        {
                            threadArray[index] = new Thread(new ThreadStart(this.SendData_D03TSDKT));
                            index++;
                        }
                        else
                        {
                            this.D03TSDKT_TabPage.Tab.Visible = false;
                        }
                    }
                    else if (hoSo.TenHoSo.Equals(MainResource.txtc66hd))
                    {
                        if (hoSo.TrangThai)
                        {
                            threadArray[index] = new Thread(new ThreadStart(this.SendData_C66HD));
                            index++;
                        }
                        else
                        {
                            this.C66HDTabPage.Tab.Visible = false;
                        }
                    }
                }
                // _totalThread is fixed before any Start, so every worker compares against the
                // final total. Example: items with C04TS and D03TS_HS checked and the rest
                // unchecked give index 3. The third worker to finish then closes the loading form
                // and re-enables the control.
                this._totalThread = index;
                if (index > 0)
                {
                    // The control stays disabled until the last worker sets Enabled back through
                    // ThreadProcess.SetPropertyThreadSafe.
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.txtDangXuLy, 0);
                }
                if (this._totalThread > 0)
                {
                    // Walks all 20 slots and starts every created thread; slots at or beyond index
                    // stay null and are skipped.
                    for (int i = 0; i < 20; i++)
                    {
                        if (threadArray[i] == null)
                        {
                            continue;
                        }
                        if ((threadArray[i].ThreadState == ThreadState.Aborted) || (threadArray[i].ThreadState == ThreadState.Stopped))
                        {
                            threadArray[i].Start();
                        }
                        else if (threadArray[i].ThreadState == ThreadState.Unstarted)
                        {
                            threadArray[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowWaiting()
        {
            // Raises ShowDialog with a null sender and does nothing else.
            this.ShowDialog?.Invoke(null);
        }

        /// <summary>
        /// Worker body for the attachment tab. Each Invoke runs its step on the UI thread and waits
        /// for it, so the steps run in order: show the tab, set LoaiDinhKem, copy _idref, load. The
        /// counter step comes after the try/catch, so a failed load still counts toward
        /// _totalThread and the control is still re-enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_Dinhkem()
        {
            try
            {
                this.Invoke(new Action(() => this.DinhKem_TabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetLoaiDinhKem));
                this.Invoke(new Action(this.SetIdRefDinhKem));
                this.Invoke(new Action(this.LoadFormDinhKem));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            // Only the worker whose increment reaches _totalThread runs this block. It raises
            // CloseDialog on this worker thread, sets Enabled back to true, and closes the loading
            // form through KillThread on the UI thread.
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Worker for the C66HD tab, with the same steps as SendData_Dinhkem minus LoaiDinhKem:
        /// show, copy _idref, load, then count under the lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_C66HD()
        {
            try
            {
                this.Invoke(new Action(() => this.C66HDTabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetIdRefC66HD));
                this.Invoke(new Action(this.LoadFormC66HD));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Worker for the D03TS-DTK tab: show, copy _idref, load through Invoke, then count. An
        /// exception still reaches the counting step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_D03TSDKT()
        {
            try
            {
                this.Invoke(new Action(() => this.D03TSDKT_TabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetIdRefD03TSDTK));
                this.Invoke(new Action(this.LoadFormD03TSDTK));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Worker for the BangThongKe tab. It copies _idref into IDref, the summary control's
        /// property name, before loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_BTH_BHYT_HSSV()
        {
            try
            {
                this.Invoke(new Action(() => this.BangThongKe_TabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetIdRefBangThongKe));
                this.Invoke(new Action(this.LoadFormBangThongKe));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Worker for the D03TS-HS tab, following the same show, set, load and count order as the
        /// others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_D03TSHS()
        {
            try
            {
                this.Invoke(new Action(() => this.D03TSHS_TabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetIdRefD03TSHS));
                this.Invoke(new Action(this.LoadFormD03TSHS));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Worker for the C04TS tab. Whichever worker of the batch finishes last, this one or
        /// another, performs the closing steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendData_C04TS()
        {
            try
            {
                this.Invoke(new Action(() => this.C04TS_TabPage.Tab.Visible = true));
                this.Invoke(new Action(this.SetIdRefC04TS));
                this.Invoke(new Action(this.LoadFormC04TS));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            lock (this._lockTotal)
            {
                this._totalThreadCount++;
                if (this._totalThreadCount == this._totalThread)
                {
                    this.CloseDialog?.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe<_104_TheHSSV, bool>(this, control => control.Enabled, true);
                    this.Invoke(new Action(this.KillThread));
                }
            }
        }

        /// <summary>
        /// Closes ZThreadLoadingFrm. It is reached through Invoke from the last worker, so it runs
        /// on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Replaces whatever panel_KyKeKhai holds with obj docked to fill, then focuses it by
        /// looking it up under obj.Name. If no child has that name the lookup gives null and the
        /// resulting exception is shown. The panel itself starts hidden in InitializeComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void showControl_KyKeKhai(Control obj)
        {
            try
            {
                this.panel_KyKeKhai.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                this.panel_KyKeKhai.Controls.Add(obj);
                this.panel_KyKeKhai.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Uses only the first entry; an empty list changes nothing. The steps reset the view
        /// before loading: optional tabs hidden, tabs enabled with images cleared, month and year
        /// given to the children, all five buttons enabled with _checkkeys false. Only then is the
        /// id set and the list loaded, which re-shows the checked tabs with the month already in
        /// place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    this.Kykekhai = lstKyKeKhai[0];
                    this.Hide_All_TabControl(null, false);
                    this.Load_DanhSach(null, true);
                    this.SetNgayThang(null, this.Kykekhai.Thang, this.Kykekhai.Nam);
                    this.HideButton(null, 0, false);
                    this.SetIdRefAllTab(null, this.Kykekhai.ID.ToString(), this.Kykekhai.TaiKhoanId);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Each Active test runs in turn and sets only the controls it names, so whatever a branch
        /// leaves out keeps its earlier state. btnLamMoi is not touched on the list, BangThongKe or
        /// C66HD tabs, and no branch covers C84aHD. btnXoa is disabled only on the attachment tab.
        /// The template link, btnSaoChep, btnNapDuLieu and the two key hints are turned on only for
        /// the two D03 tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CheckFormSaochep()
        {
            try
            {
                this.lblFileMau.Visible = this.ultraTabPage_D03TSHS.Tab.Active || this.ultraTabPage_D03TSDTK.Tab.Active;
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.lblF11.Visible = false;
                    this.lblInsert.Visible = false;
                }
                if (this.ultraTabPage_C04TS.Tab.Active)
                {
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = true;
                    this.lblF11.Visible = false;
                    this.lblInsert.Visible = false;
                }
                if (this.ultraTabPage_D03TSHS.Tab.Active)
                {
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lblF11.Visible = true;
                    this.lblInsert.Visible = true;
                }
                if (this.ultraTabPage_D03TSDTK.Tab.Active)
                {
                    this.btnSaoChep.Enabled = true;
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                    this.lblF11.Visible = true;
                    this.lblInsert.Visible = true;
                }
                if (this.ultraTabPage_BangThongKe.Tab.Active)
                {
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.lblF11.Visible = false;
                    this.lblInsert.Visible = false;
                }
                if (this.ultraTabPage_C66HD.Tab.Active)
                {
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.lblF11.Visible = false;
                    this.lblInsert.Visible = false;
                }
                if (this.ultraTabPage_DinhKem.Tab.Active)
                {
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = false;
                    this.btnXoa.Enabled = false;
                    this.lblF11.Visible = false;
                    this.lblInsert.Visible = false;
                }
                else
                {
                    this.btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Re-applies the button state after the user clicks a tab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTabControl1_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// b is stored in _checkkeys. With a equal to 0, all five buttons take !b. With any other
        /// a, btnNapDuLieu and btnSaoChep take b and the other three take !b. Example: a 1 and b
        /// true enable the first two and disable btnLamMoi, btnXoa and btnGhi, while the editing
        /// keys stay blocked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                this._checkkeys = b;
                if (a == 0)
                {
                    this.btnNapDuLieu.Enabled = !b;
                    this.btnSaoChep.Enabled = !b;
                    this.btnLamMoi.Enabled = !b;
                    this.btnXoa.Enabled = !b;
                    this.btnGhi.Enabled = !b;
                }
                else
                {
                    this.btnNapDuLieu.Enabled = b;
                    this.btnSaoChep.Enabled = b;
                    this.btnLamMoi.Enabled = !b;
                    this.btnXoa.Enabled = !b;
                    this.btnGhi.Enabled = !b;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Raises CloseDialog, then shows the success box only when the worker's Result is true.
        /// The box is owned by a new TopMost form so it opens above other windows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.CloseDialog?.Invoke(null);
            if ((bool) e.Result)
            {
                Form form = new Form {
                    TopMost = true
                };
                MessageBox.Show(form, MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Runs ClickF5 on the worker thread and stores its bool in e.Result. Exceptions are shown
        /// here instead of reaching RunWorkerCompleted through e.Error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = this.ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// The link is visible only on the two D03 tabs. The D03TS-DTK tab offers its own template,
        /// and any other active tab falls through to the D03TS-HS one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblFileMau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.ultraTabPage_D03TSDTK.Tab.Active)
                {
                    FormatProcess.SFileDialog(MainResource.txtD03TS_DTK_EXCEL, "", MainResource.txtFileExcel);
                }
                else
                {
                    FormatProcess.SFileDialog(MainResource.txtD03TS_HS_EXCEL, "", MainResource.txtFileExcel);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// F1 and F4 go to the period picker whatever _checkkeys says. The other editing keys run
        /// only while _checkkeys is false; F3 and F5 first ask for confirmation, and Escape is also
        /// skipped on the attachment tab. Every key except F12 is still passed to
        /// base.ProcessCmdKey afterwards, handled or not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        this._usercontrolKyKeKhai.AddOrUpdateNode();
                        break;

                    case Keys.F4:
                        this._usercontrolKyKeKhai.Key_F4();
                        break;

                    case Keys.F3:
                        if (!this._checkkeys)
                        {
                            if (MessageBox.Show(new Form { TopMost = true }, MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                this.ClickF3();
                            }
                            break;
                        }
                        break;

                    case Keys.F5:
                        if (!this._checkkeys)
                        {
                            if (MessageBox.Show(new Form { TopMost = true }, MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // F5 runs ClickF5 on the UI thread. The success box appears only
                                // when it returns true, because ClickF5 reports its own failures.
                                if (this.ClickF5())
                                {
                                    MessageBox.Show(new Form { TopMost = true }, MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            break;
                        }
                        break;

                    case Keys.F7:
                        if (!this._checkkeys)
                        {
                            this.SaoChepDuLieu();
                            break;
                        }
                        break;

                    case Keys.F8:
                        if (!this._checkkeys)
                        {
                            this.NhapDuLieu();
                            break;
                        }
                        break;

                    case Keys.F11:
                        if (!this._checkkeys)
                        {
                            this.ClickF11();
                            break;
                        }
                        break;

                    // Clicks btnDong and returns true, which marks the key as handled so the base
                    // handler does not see it.
                    case Keys.F12:
                        this.btnDong.PerformClick();
                        return true;

                    case Keys.Insert:
                        if (!this._checkkeys)
                        {
                            this.ClickInsert();
                            break;
                        }
                        break;

                    case Keys.Escape:
                        if (!this._checkkeys && !this.ultraTabPage_DinhKem.Tab.Active)
                        {
                            this.ClickESC();
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
                // On an exception the key is still offered to the base handler, after the error is
                // shown.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// btnLamMoi's Click is wired to this handler. It does what Escape does, but without the
        /// _checkkeys or attachment-tab checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Asks the same confirmation as F3 before deleting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(new Form { TopMost = true }, MainResource.msgyesno, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.ClickF3();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Same confirmation and success message as F5, running ClickF5 on the UI thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(new Form { TopMost = true }, MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (this.ClickF5())
                    {
                        MessageBox.Show(new Form { TopMost = true }, MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDong_Click(object sender, EventArgs e)
        {
            // F12 also reaches this method, through PerformClick.
            FormatProcess.ApplicationExit<_104_TheHSSV>(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                this.NhapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaoChepDuLieu()
        {
        }

        /// <summary>
        /// Acts only when one of the two D03 tabs is active; with neither active nothing happens.
        /// Each tab has its own list of column names with an InputTypeExcel each, in order, passed
        /// to frmNhapDuLieuExcel. That form is shown modally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NhapDuLieu()
        {
            frmNhapDuLieuExcel excel;
            List<InputParamExcel> parameters;
            if (this.ultraTabPage_D03TSHS.Tab.Active)
            {
                // Eleven columns for the D03TS-HS tab, listed in the order the import form
                // receives them.
                parameters = new List<InputParamExcel> {
                    new InputParamExcel { Ten = "so_sohieu", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "ho_ten", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "ngay_sinh", ThuocTinh = InputTypeExcel.DateTime },
                    new InputParamExcel { Ten = "gioi_tinh", ThuocTinh = InputTypeExcel.Boolean },
                    new InputParamExcel { Ten = "noi_cap", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "ngay_den", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "ngay_di", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "so_ngay_dong", ThuocTinh = InputTypeExcel.Integer },
                    new InputParamExcel { Ten = "tu_ngay", ThuocTinh = InputTypeExcel.DateTime },
                    new InputParamExcel { Ten = "den_ngay", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "dong_bao_hiem", ThuocTinh = InputTypeExcel.Boolean }
                };
                excel = new frmNhapDuLieuExcel(parameters);
                try
                {
                    // ShowDialog blocks until the import dialog closes. An exception is shown,
                    // followed by msgKiemTraFile, and Checkclose is still read afterwards.
                    excel.ShowDialog();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                    Form form = new Form {
                        TopMost = true
                    };
                    MessageBox.Show(form, MainResource.msgKiemTraFile, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (excel.Checkclose)
                {
                    return;
                }
            }
            if (this.ultraTabPage_D03TSDTK.Tab.Active)
            {
                // Nine columns for the D03TS-DTK tab, in order.
                parameters = new List<InputParamExcel> {
                    new InputParamExcel { Ten = "so_quyet_dinh", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "cho_o_hien_nay", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "ngay_quyet_dinh", ThuocTinh = InputTypeExcel.DateTime },
                    new InputParamExcel { Ten = "de_nghi_ho_tro", ThuocTinh = InputTypeExcel.Boolean },
                    new InputParamExcel { Ten = "muc_ho_tro", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "thon_xom", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "so_the_bhyt", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "noi_chuyen_den", ThuocTinh = InputTypeExcel.String },
                    new InputParamExcel { Ten = "tu_ngay", ThuocTinh = InputTypeExcel.String }
                };
                excel = new frmNhapDuLieuExcel(parameters);
                try
                {
                    excel.ShowDialog();
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex, false, "");
                    Form form2 = new Form {
                        TopMost = true
                    };
                    MessageBox.Show(form2, MainResource.msgKiemTraFile, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (excel.Checkclose)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Calls the clear method of the list control and of every form child, but not the
        /// attachment control. It then selects the list tab and rebuilds the visible tabs from the
        /// list's current check state, starting a new worker batch if the list is non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickXoaHet()
        {
            this.usercontrol_104_DanhSachHoSo.Xoa_danhsachhoso();
            this.usercontrol_C04_TS.Xoa();
            this.usercontrol_HS_BTH_BHYT_HSSV.Xoa();
            this.usercontrol_D03TS_HS.Xoa();
            this.usercontrol_D03TS_DTK.Xoa();
            this.usercontrol_C66_HD.Xoa();
            this.ultraTabControl1.SelectedTab = this.ultraTabPage_DanhSach.Tab;
            this.LoadTabByCheckState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickF3()
        {
            // BaseClass.Xoa gets the tab control and whether the list tab is active. Active is
            // read again afterwards; if the list tab is still active, it is reselected and
            // LoadTabByCheckState reloads the checked tabs.
            BaseClass.Xoa(this.ultraTabControl1, this.ultraTabPage_DanhSach.Tab.Active);
            if (this.ultraTabPage_DanhSach.Tab.Active)
            {
                this.ultraTabControl1.SelectedTab = this.ultraTabPage_DanhSach.Tab;
                this.LoadTabByCheckState();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickESC()
        {
            try
            {
                // Same shape as ClickF3, with BaseClass.LamMoi: it resets, and only when the list
                // tab is active does it reselect that tab and start a new worker batch.
                BaseClass.LamMoi(this.ultraTabControl1, this.ultraTabPage_DanhSach.Tab.Active);
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.ultraTabControl1.SelectedTab = this.ultraTabPage_DanhSach.Tab;
                    this.LoadTabByCheckState();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        /// <summary>
        /// Validates, then saves. It returns true only when the list and every visible form tab
        /// pass. F5 and btnGhi run it on the UI thread; bgwInsert's DoWork runs it on a worker
        /// thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ClickF5()
        {
            this.ShowThreadLoading?.Invoke(null);
            this.btnGhi.Focus();
            // The error image is read from the resource once and kept in bmp. If the resource is
            // missing, bitmap stays null and failing tabs show no image.
            Bitmap bitmap = this.bmp;
            // Retries loading the error image if the constructor could not. A missing resource
            // leaves bitmap null, so failing tabs then get no image.
            if (bitmap == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(MainResource.txtImageError);
                if (manifestResourceStream != null)
                {
                    bitmap = new Bitmap(manifestResourceStream);
                    this.bmp = bitmap;
                }
            }
            bool flag = true;
            // The list is validated first. If it fails, nothing else is validated or saved, only
            // the list tab gets the error image, and the method returns false.
            bool flag2 = this.usercontrol_104_DanhSachHoSo.ValidateData();
            bool flag3 = true;
            bool flag4 = true;
            bool flag5 = true;
            bool flag6 = true;
            bool flag7 = true;
            bool flag8 = true;
            if (!flag2)
            {
                this.KillThreadLoading?.Invoke(null);
                Form form = new Form {
                    TopMost = true
                };
                MessageBox.Show(form, MainResource.txtBangDuLieuLoi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = bitmap;
                flag = false;
            }
            else
            {
                // From here each visible tab is checked on its own, so every failing tab is marked
                // in one pass. For these children, a true result from ValidateData sets the error
                // image and clears flag; false clears the image. Hidden tabs are not checked, and
                // their flag stays true.
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                if (this.ultraTabPage_C04TS.Tab.Visible)
                {
                    flag3 = this.usercontrol_C04_TS.ValidateData();
                    if (!flag3)
                    {
                        this.ultraTabPage_C04TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_C04TS.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                if (this.ultraTabPage_BangThongKe.Tab.Visible)
                {
                    flag4 = this.usercontrol_HS_BTH_BHYT_HSSV.ValidateData();
                    if (!flag4)
                    {
                        this.ultraTabPage_BangThongKe.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_BangThongKe.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                if (this.ultraTabPage_D03TSHS.Tab.Visible)
                {
                    flag5 = this.usercontrol_D03TS_HS.ValidateData();
                    if (!flag5)
                    {
                        this.ultraTabPage_D03TSHS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_D03TSHS.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                if (this.ultraTabPage_D03TSDTK.Tab.Visible)
                {
                    flag6 = this.usercontrol_D03TS_DTK.ValidateData();
                    if (!flag6)
                    {
                        this.ultraTabPage_D03TSDTK.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_D03TSDTK.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                if (this.ultraTabPage_C66HD.Tab.Visible)
                {
                    flag7 = this.usercontrol_C66_HD.ValidateData();
                    if (!flag7)
                    {
                        this.ultraTabPage_C66HD.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_C66HD.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                if (this.ultraTabPage_DinhKem.Tab.Visible)
                {
                    flag8 = this.usercontrol_Dinh_Kem.ValidateData();
                    if (!flag8)
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = bitmap;
                        flag = false;
                    }
                }
                // flag2 is always true in this branch, so the list is always saved. A form tab is
                // saved only when it is visible and its ValidateData returned false. Example:
                // C04TS visible returning true and D03TSHS visible returning false. C04TS is
                // marked, the list and D03TSHS are saved, C04TS is not, and msgCheckGhi is shown
                // with a false result.
                if (flag2)
                {
                    this.usercontrol_104_DanhSachHoSo.Ghi_DanhSachHoSo();
                    if (this.ultraTabPage_C04TS.Tab.Visible && !flag3)
                    {
                        this.usercontrol_C04_TS.SaveAndLoad();
                    }
                    if (this.ultraTabPage_BangThongKe.Tab.Visible && !flag4)
                    {
                        this.usercontrol_HS_BTH_BHYT_HSSV.Ghi_HS_BTH_BHYT_HSSV();
                    }
                    if (this.ultraTabPage_D03TSHS.Tab.Visible && !flag5)
                    {
                        this.usercontrol_D03TS_HS.SaveAndLoad();
                    }
                    if (this.ultraTabPage_D03TSDTK.Tab.Visible && !flag6)
                    {
                        this.usercontrol_D03TS_DTK.SaveAndLoad();
                    }
                    if (this.ultraTabPage_C66HD.Tab.Visible && !flag7)
                    {
                        this.usercontrol_C66_HD.SaveAndLoad();
                    }
                    if (this.ultraTabPage_DinhKem.Tab.Visible && !flag8)
                    {
                        this.usercontrol_Dinh_Kem.SaveAndLoad();
                    }
                }
                // The failure box comes after the saves, so the parts that passed are already
                // written when the user sees it.
                if (!flag)
                {
                    this.KillThreadLoading?.Invoke(null);
                    Form form2 = new Form {
                        TopMost = true
                    };
                    MessageBox.Show(form2, MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Raised on every exit, even after a failure path has already raised it.
            this.KillThreadLoading?.Invoke(null);
            return flag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickF11()
        {
            // Calls XoaDong on whichever of the two D03 tabs or the attachment tab is active. On
            // any other tab the key does nothing.
            if (this.ultraTabPage_D03TSHS.Tab.Active)
            {
                this.usercontrol_D03TS_HS.XoaDong();
            }
            if (this.ultraTabPage_D03TSDTK.Tab.Active)
            {
                this.usercontrol_D03TS_DTK.XoaDong();
            }
            if (this.ultraTabPage_DinhKem.Tab.Active)
            {
                this.usercontrol_Dinh_Kem.XoaDong();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickInsert()
        {
            // Calls Keys_Insert on the active D03 tab. On the attachment tab it adds a row with
            // ten_file set to txtFileExcel and lien_ket_id set to the literal Excel. Other tabs
            // are ignored.
            if (this.ultraTabPage_D03TSHS.Tab.Active)
            {
                this.usercontrol_D03TS_HS.Keys_Insert();
            }
            if (this.ultraTabPage_D03TSDTK.Tab.Active)
            {
                this.usercontrol_D03TS_DTK.Keys_Insert();
            }
            if (this.ultraTabPage_DinhKem.Tab.Active)
            {
                Dictionary<string, string> keys = new Dictionary<string, string> {
                    { 
                        "ten_file",
                        MainResource.txtFileExcel
                    },
                    { "lien_ket_id", "Excel" }
                };
                this.usercontrol_Dinh_Kem.Keys_Insert(keys);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Compares page references so that when a D03 tab becomes selected, focus goes to
                // that child's element. Other tabs get no focus call.
                if (ReferenceEquals(e.Tab.TabPage, this.ultraTabPage_D03TSDTK))
                {
                    this.usercontrol_D03TS_DTK.FocusElement();
                }
                else if (ReferenceEquals(e.Tab.TabPage, this.ultraTabPage_D03TSHS))
                {
                    this.usercontrol_D03TS_HS.FocusElement();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing, then lets the base class dispose the
            // rest, child controls included.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a bottom panel with the buttons and key hints, a left panel for the period
        /// picker that starts hidden, and a filling panel with the tab control. The eight tabs are
        /// added in the order list, C04-TS, D03-TS-HS, BangThongKe, D03TS-DTK, C66-HD, C84a-HD,
        /// attachments. That order fixes the Tabs[0] to Tabs[7] positions used by GanThangNam.
        /// C66-HD and C84a-HD start hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            UltraTab tab = new UltraTab();
            UltraTab tab2 = new UltraTab();
            UltraTab tab3 = new UltraTab();
            UltraTab tab4 = new UltraTab();
            UltraTab tab5 = new UltraTab();
            UltraTab tab6 = new UltraTab();
            UltraTab tab7 = new UltraTab();
            UltraTab tab8 = new UltraTab();
            this.ultraTabPage_DanhSach = new UltraTabPageControl();
            this.panel_danhsach = new Panel();
            this.ultraTabPage_C04TS = new UltraTabPageControl();
            this.panel_c04ts = new Panel();
            this.ultraTabPage_D03TSHS = new UltraTabPageControl();
            this.panel_d03ts_hs = new Panel();
            this.ultraTabPage_BangThongKe = new UltraTabPageControl();
            this.panel_bangthongke = new Panel();
            this.ultraTabPage_D03TSDTK = new UltraTabPageControl();
            this.panel_d03ts_dtk = new Panel();
            this.ultraTabPage_C66HD = new UltraTabPageControl();
            this.panel_C66HD = new Panel();
            this.ultraTabPage_C84aHD = new UltraTabPageControl();
            this.panel_C84aHD = new Panel();
            this.ultraTabPage_DinhKem = new UltraTabPageControl();
            this.panel_dinhkem = new Panel();
            this.btnNapDuLieu = new UltraButton();
            this.btnSaoChep = new UltraButton();
            this.btnLamMoi = new UltraButton();
            this.btnXoa = new UltraButton();
            this.btnGhi = new UltraButton();
            this.btnDong = new UltraButton();
            this.lblFileMau = new LinkLabel();
            this.sfdFileMau = new SaveFileDialog();
            this.panel1 = new Panel();
            this.lblF11 = new UltraLabel();
            this.lblInsert = new UltraLabel();
            this.panel_KyKeKhai = new Panel();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.panel2 = new Panel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_C04TS.SuspendLayout();
            this.ultraTabPage_D03TSHS.SuspendLayout();
            this.ultraTabPage_BangThongKe.SuspendLayout();
            this.ultraTabPage_D03TSDTK.SuspendLayout();
            this.ultraTabPage_C66HD.SuspendLayout();
            this.ultraTabPage_C84aHD.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.ultraTabControl1).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new Point(1, 1);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new Size(0x2cd, 0x14c);
            this.panel_danhsach.Dock = DockStyle.Fill;
            this.panel_danhsach.Location = new Point(0, 0);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new Size(0x2cd, 0x14c);
            this.panel_danhsach.TabIndex = 0;
            this.ultraTabPage_C04TS.Controls.Add(this.panel_c04ts);
            this.ultraTabPage_C04TS.Location = new Point(-10000, -10000);
            this.ultraTabPage_C04TS.Name = "ultraTabPage_C04TS";
            this.ultraTabPage_C04TS.Size = new Size(0x2cd, 0x14c);
            this.panel_c04ts.AutoScroll = true;
            this.panel_c04ts.Dock = DockStyle.Fill;
            this.panel_c04ts.Location = new Point(0, 0);
            this.panel_c04ts.Name = "panel_c04ts";
            this.panel_c04ts.Size = new Size(0x2cd, 0x14c);
            this.panel_c04ts.TabIndex = 0;
            this.ultraTabPage_D03TSHS.Controls.Add(this.panel_d03ts_hs);
            this.ultraTabPage_D03TSHS.Location = new Point(-10000, -10000);
            this.ultraTabPage_D03TSHS.Name = "ultraTabPage_D03TSHS";
            this.ultraTabPage_D03TSHS.Size = new Size(0x2cd, 0x14c);
            this.panel_d03ts_hs.Dock = DockStyle.Fill;
            this.panel_d03ts_hs.Location = new Point(0, 0);
            this.panel_d03ts_hs.Name = "panel_d03ts_hs";
            this.panel_d03ts_hs.Size = new Size(0x2cd, 0x14c);
            this.panel_d03ts_hs.TabIndex = 0;
            this.ultraTabPage_BangThongKe.Controls.Add(this.panel_bangthongke);
            this.ultraTabPage_BangThongKe.Location = new Point(-10000, -10000);
            this.ultraTabPage_BangThongKe.Name = "ultraTabPage_BangThongKe";
            this.ultraTabPage_BangThongKe.Size = new Size(0x2cd, 0x14c);
            this.panel_bangthongke.Dock = DockStyle.Fill;
            this.panel_bangthongke.Location = new Point(0, 0);
            this.panel_bangthongke.Name = "panel_bangthongke";
            this.panel_bangthongke.Size = new Size(0x2cd, 0x14c);
            this.panel_bangthongke.TabIndex = 0;
            this.ultraTabPage_D03TSDTK.Controls.Add(this.panel_d03ts_dtk);
            this.ultraTabPage_D03TSDTK.Location = new Point(-10000, -10000);
            this.ultraTabPage_D03TSDTK.Name = "ultraTabPage_D03TSDTK";
            this.ultraTabPage_D03TSDTK.Size = new Size(0x2cd, 0x14c);
            this.panel_d03ts_dtk.Dock = DockStyle.Fill;
            this.panel_d03ts_dtk.Location = new Point(0, 0);
            this.panel_d03ts_dtk.Name = "panel_d03ts_dtk";
            this.panel_d03ts_dtk.Size = new Size(0x2cd, 0x14c);
            this.panel_d03ts_dtk.TabIndex = 0;
            this.ultraTabPage_C66HD.Controls.Add(this.panel_C66HD);
            this.ultraTabPage_C66HD.Location = new Point(-10000, -10000);
            this.ultraTabPage_C66HD.Name = "ultraTabPage_C66HD";
            this.ultraTabPage_C66HD.Size = new Size(0x2cd, 0x14c);
            this.panel_C66HD.Dock = DockStyle.Fill;
            this.panel_C66HD.Location = new Point(0, 0);
            this.panel_C66HD.Name = "panel_C66HD";
            this.panel_C66HD.Size = new Size(0x2cd, 0x14c);
            this.panel_C66HD.TabIndex = 1;
            this.ultraTabPage_C84aHD.Controls.Add(this.panel_C84aHD);
            this.ultraTabPage_C84aHD.Location = new Point(-10000, -10000);
            this.ultraTabPage_C84aHD.Name = "ultraTabPage_C84aHD";
            this.ultraTabPage_C84aHD.Size = new Size(0x2cd, 0x14c);
            this.panel_C84aHD.Dock = DockStyle.Fill;
            this.panel_C84aHD.Location = new Point(0, 0);
            this.panel_C84aHD.Name = "panel_C84aHD";
            this.panel_C84aHD.Size = new Size(0x2cd, 0x14c);
            this.panel_C84aHD.TabIndex = 1;
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_dinhkem);
            this.ultraTabPage_DinhKem.Location = new Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new Size(0x2cd, 0x14c);
            this.panel_dinhkem.Dock = DockStyle.Fill;
            this.panel_dinhkem.Location = new Point(0, 0);
            this.panel_dinhkem.Name = "panel_dinhkem";
            this.panel_dinhkem.Size = new Size(0x2cd, 0x14c);
            this.panel_dinhkem.TabIndex = 0;
            this.btnNapDuLieu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNapDuLieu.Location = new Point(0xde, 0x10);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new Size(0x6b, 0x1b);
            this.btnNapDuLieu.TabIndex = 0x10;
            this.btnNapDuLieu.Text = "Nhập dữ liệu (F8)";
            this.btnNapDuLieu.Click += new EventHandler(this.btnNapDuLieu_Click);
            this.btnSaoChep.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaoChep.Location = new Point(0x15c, 0x10);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new Size(0x87, 0x1b);
            this.btnSaoChep.TabIndex = 0x15;
            this.btnSaoChep.Text = "Tải về mẫu excel (F7)";
            this.btnSaoChep.Click += new EventHandler(this.btnSaoChep_Click);
            this.btnLamMoi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLamMoi.Location = new Point(0x1ef, 0x10);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new Size(0x65, 0x1b);
            this.btnLamMoi.TabIndex = 20;
            this.btnLamMoi.Text = "Làm mới(ESC)";
            this.btnLamMoi.Click += new EventHandler(this.btnNhapLai_Click);
            this.btnXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnXoa.Location = new Point(0x25c, 0x10);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(0x57, 0x1b);
            this.btnXoa.TabIndex = 0x13;
            this.btnXoa.Text = "Xóa (F3)";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnGhi.Location = new Point(0x2ba, 0x10);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(0x57, 0x1b);
            this.btnGhi.TabIndex = 0x12;
            this.btnGhi.Text = "Ghi (F5)";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDong.Location = new Point(0x319, 0x10);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(0x5e, 0x1b);
            this.btnDong.TabIndex = 0x11;
            this.btnDong.Text = "Đóng (F12)";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            this.lblFileMau.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblFileMau.AutoSize = true;
            this.lblFileMau.Location = new Point(0xa2, 0x17);
            this.lblFileMau.Name = "lblFileMau";
            this.lblFileMau.Size = new Size(0x38, 0x11);
            this.lblFileMau.TabIndex = 0x19;
            this.lblFileMau.TabStop = true;
            this.lblFileMau.Text = "File mẫu:";
            this.lblFileMau.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblFileMau_LinkClicked);
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblF11);
            this.panel1.Controls.Add(this.lblInsert);
            this.panel1.Controls.Add(this.btnDong);
            this.panel1.Controls.Add(this.btnLamMoi);
            this.panel1.Controls.Add(this.lblFileMau);
            this.panel1.Controls.Add(this.btnXoa);
            this.panel1.Controls.Add(this.btnSaoChep);
            this.panel1.Controls.Add(this.btnGhi);
            this.panel1.Controls.Add(this.btnNapDuLieu);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 361);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x389, 0x3f);
            this.panel1.TabIndex = 0x1c;
            this.lblF11.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblF11.AutoSize = true;
            this.lblF11.Location = new Point(0x11, 0x21);
            this.lblF11.Name = "lblF11";
            this.lblF11.Size = new Size(0x7d, 0x13);
            this.lblF11.TabIndex = 0x1a;
            this.lblF11.Text = "F11 thêm dòng";
            this.lblInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblInsert.AutoSize = true;
            this.lblInsert.Location = new Point(0x11, 11);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new Size(0x94, 0x13);
            this.lblInsert.TabIndex = 0x19;
            this.lblInsert.Text = "Insert xóa dòng\r\n";
            this.panel_KyKeKhai.BorderStyle = BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = DockStyle.Left;
            this.panel_KyKeKhai.Location = new Point(0, 0);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new Size(0xb8, 361);
            this.panel_KyKeKhai.TabIndex = 0x1d;
            this.panel_KyKeKhai.Visible = false;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_DanhSach);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_C04TS);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_D03TSHS);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_BangThongKe);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_D03TSDTK);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_DinhKem);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_C66HD);
            this.ultraTabControl1.Controls.Add(this.ultraTabPage_C84aHD);
            this.ultraTabControl1.Dock = DockStyle.Fill;
            this.ultraTabControl1.Location = new Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new Size(0x2d1, 361);
            this.ultraTabControl1.TabIndex = 30;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            tab.TabPage = this.ultraTabPage_DanhSach;
            tab.Text = "F1\r\nDanh sách";
            tab2.TabPage = this.ultraTabPage_C04TS;
            tab2.Text = "C04-TS";
            tab3.TabPage = this.ultraTabPage_D03TSHS;
            tab3.Text = "D03-TS-HS";
            tab4.TabPage = this.ultraTabPage_BangThongKe;
            tab4.Text = "Bảng tổng hợp";
            tab5.TabPage = this.ultraTabPage_D03TSDTK;
            tab5.Text = "D03TS-DTK";
            tab6.TabPage = this.ultraTabPage_C66HD;
            tab6.Text = "C66-HD";
            tab6.Visible = false;
            tab7.TabPage = this.ultraTabPage_C84aHD;
            tab7.Text = "C84a-HD";
            tab7.Visible = false;
            tab8.TabPage = this.ultraTabPage_DinhKem;
            tab8.Text = "Đính kèm";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { tab, tab2, tab3, tab4, tab5, tab6, tab7, tab8 });
            this.ultraTabControl1.SelectedTabChanged += new SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            this.ultraTabControl1.Click += new EventHandler(this.ultraTabControl1_Click);
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(0x2cd, 0x14c);
            this.panel2.Controls.Add(this.ultraTabControl1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0xb8, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x2d1, 361);
            this.panel2.TabIndex = 0x1f;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel_KyKeKhai);
            base.Controls.Add(this.panel1);
            this.Font = new Font("Calibri", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "_104_TheHSSV";
            base.Size = new Size(0x389, 0x1a8);
            base.Load += new EventHandler(this._104_TheHSSV_Load);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_C04TS.ResumeLayout(false);
            this.ultraTabPage_D03TSHS.ResumeLayout(false);
            this.ultraTabPage_BangThongKe.ResumeLayout(false);
            this.ultraTabPage_D03TSDTK.ResumeLayout(false);
            this.ultraTabPage_C66HD.ResumeLayout(false);
            this.ultraTabPage_C84aHD.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.ultraTabControl1).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Signatures for the events declared above. Every raise in this class passes null as the
        /// sender.
        /// </summary>
        public delegate void CustomHandler(object sender);

        public delegate void CustomHandler1(object sender);

        public delegate void CustomHandler2(object sender, string msg);

        public delegate void CustomHandler3(object sender);

        public delegate void CustomHandler4(object sender);
    }
}
