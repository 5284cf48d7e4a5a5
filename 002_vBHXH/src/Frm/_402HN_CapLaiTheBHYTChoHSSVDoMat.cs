/*
 * Hosts a declaration screen built from a period picker, a document checklist and three child
 * editors (D01-TS, D01b-TS, attachments), each placed in its own tab of uTab. Picking a period
 * stores its ID in _idref, reloads the checklist, then starts one thread per editor that should
 * appear. Each thread marshals its tab setup back to the UI thread with Invoke, and the thread
 * that finishes last re-enables the form and closes the shared loading window. Ticking a checklist
 * item later shows or hides a single tab, or adds or removes an attachment row. Save (F5 or the
 * save button) validates the checklist and every visible tab, saves whatever passed, and marks
 * failing tabs with an error image.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using vBHXH.Frm;
using vBHXH.Utils;
using nhibernateCor.Domain;
using sdenum;
using NHibernate.Linq;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using qualaza;
using NHibernate.Criterion;
using NHibernate;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;

namespace vBHXH.Frm
{
    public class _402HN_CapLaiTheBHYTChoHSSVDoMat : BaseDanhsach
    {
        /// <summary>
        /// Checklist control: its CheckHoSo event drives SetDataFromChild, its LstDanhMucHs decides
        /// which tabs load, and ClickF5 validates and saves it first.
        /// </summary>
        private readonly vBHXH.FrmUserControl._402HN_HSSV_DanhSachHoSo _usercontrolDs;
        private readonly vBHXH.FrmUserControl.D01_TS _usercontrolD01TS;
        private readonly vBHXH.FrmUserControl.D01b_TS _usercontrolD01BTS;
        /// <summary>
        /// Period picker; the constructor wires its events to SetIdRefAllTab, Load_DanhSach,
        /// Hide_All_TabControl, SetNgayThang and HideButton.
        /// </summary>
        private readonly vBHXH.FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        private readonly vBHXH.FrmUserControl.Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// ID of the selected period as a string; SetIdRefAllTab sets it before any child load,
        /// each child's IdRef is copied from it, and F7 parses it as an int.
        /// </summary>
        private string _idref;
        // Employee a new attachment row is linked to; this screen picks none, so the row links to 0.
        private readonly ns_hosonhansu nhanvien = new ns_hosonhansu();
        /// <summary>
        /// Set by HideButton; while true, ProcessCmdKey ignores the editing, save and refresh keys
        /// (F2, F3, F5, F7, F8, F11, Esc).
        /// </summary>
        private bool _checkkeys;
        /// <summary>
        /// First period from LoadKyKeKhai; F7 passes it, and its Loai, to the copy dialog, so it
        /// must be set before F7 is used.
        /// </summary>
        private kykekhai Kykekhai;
        private bool _ktra = false;
        Bitmap bmp;
        
        BackgroundWorker bgwInsert = null;
        /// <summary>
        /// Invoked directly by whichever tab loader finishes last and by ShowWaiting, so a handler
        /// must be attached before any tab load completes.
        /// </summary>
        public event CustomHandler ShowDialog;//Bắt sự kiện cho phép form làm việc 0
        /// <summary>
        /// Raised when bgwInsert finishes, before the success message is shown.
        /// </summary>
        public event CustomHandler1 CloseDialog;//Bắt sự kiện đóng form làm việc - ko cần đăng nhập lại 1
        public event CustomHandler2 UpdateDialog;//Bắt sự kiện cập nhật - cần đăng nhập 2
        public event CustomHandler3 ShowThreadLoading;//Bắt sự kiện hiện Thread chờ load data 3
        public event CustomHandler4 KillThreadLoading;//Bắt sự kiện Tắt Thread chờ load data 4
        /// <summary>
        /// Guards _totalThreadCount, which all loader threads update.
        /// </summary>
        private readonly object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads in the current round. It is assigned before any thread starts,
        /// so every completion check compares against the final count.
        /// </summary>
        private int _totalThread = 0;
        /// <summary>
        /// Loaders finished in the current round; the loader whose increment makes it equal
        /// _totalThread runs the shared cleanup.
        /// </summary>
        private int _totalThreadCount = 0;

        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// Exposes the designer tab page; the setter replaces the field that every method here
        /// reads.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01TSTabPage
        {
            get { return ultraTabPage_D01TS; }
            set { ultraTabPage_D01TS = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01BTSTabPage
        {
            get { return ultraTabPage_D01BTS; }
            set { ultraTabPage_D01BTS = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPageDinhKem; }
            set { ultraTabPageDinhKem = value; }
        }

        public _402HN_CapLaiTheBHYTChoHSSVDoMat()
        {
            InitializeComponent();
            
            // Each child control is created, docked into its designer panel, and wired to this
            // form. If a step throws, the remaining steps are skipped, the error is shown, and the
            // form still opens with the later readonly fields left null.
            try
            {
                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                // Every period the user picks comes back through SetIdRefAllTab, the same path
                // that LoadKyKeKhai takes.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;//Mỗi lần chọn kỳ kê khai thì show thông tin kk lên form
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;//Bật tắt sự kiện từ kk sang danh sách
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;//Đóng/mở tất cả các tabpot
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;//ngày tháng cho form con
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);
                _usercontrolDs = new FrmUserControl._402HN_HSSV_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs);
                // Every checklist tick or untick arrives here and is forwarded to
                // SetDataFromChild.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                _usercontrolD01TS = new FrmUserControl.D01_TS();
                ControlsProcess.AddControlToPanel(panel_D01TS, _usercontrolD01TS);

                _usercontrolD01BTS = new FrmUserControl.D01b_TS("KPKUB");
                ControlsProcess.AddControlToPanel(panel_D01BTS, _usercontrolD01BTS);

                _usercontrolDinhKem = new FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                // Turns off the cross-thread check for the whole process. The loader threads set
                // Tab.Visible through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                //thread insert
                bgwInsert = new BackgroundWorker();
                // DoWork puts ClickF5's boolean into e.Result and the completed handler reads it.
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                // Runs after every child control has been added, so the reordering covers all of
                // them.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this);

            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e);
            }
        }
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // Only the first period in the list is used; an empty list leaves the form
                // unchanged.
                if (lstKyKeKhai.Count > 0)
                {

                    Kykekhai = lstKyKeKhai[0];
                    // Hides both D01 tabs and enables the checklist, then pushes the month and
                    // year, and only after that sets the period ID, which reloads the checklist
                    // and starts the tab loaders.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    //////Mỗi lần chọn kỳ kê khai thì show thông tin kk lên form
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);

                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Thiết lập idRef cho tất cả các form ==Mỗi lần chọn kỳ kê khai thì show thông tin kk lên form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                // Stored before the checklist reload and the tab loaders so that every child
                // receives the new period ID; idTaiKhoan is not used.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();
                // Runs after Load_FormDanhSach and reads that control's LstDanhMucHs to decide
                // which tabs to load.
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Load danh sách
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // true lets the user tick documents; LoadKyKeKhai always passes true.
                _usercontrolDs.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Đóng mở tất cả tabcontrol của form khác
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only the two D01 tabs are toggled; the attachment tab keeps its visibility.
                D01TSTabPage.Tab.Visible = b;
                D01BTSTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Set ngày tháng cho form con
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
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
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                // The checklist takes month and year as strings and D01-TS takes them as ints;
                // D01b-TS and the attachment control get neither.
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD01TS.Thang = thang;
                _usercontrolD01TS.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Sự kiện ẩn các phím chức năng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="a"></param>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // Only the flag b is kept; the integer a is ignored.
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            try
            {
                SetDataFromChild(checkState, i, filename, idLienket);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// LoadTabByCheckState
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // With an empty checklist no loader starts, no loading window appears and the tabs
                // keep their current visibility.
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
        /// Check Hồ Sơ + os ? hiển thị tabcontrol
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // i is the document name from the checklist, compared against resource names;
                // ticking shows the tab and loads it synchronously on the UI thread, and unticking
                // only hides it.
                if (i.Equals(MainResource.txtd01ts))
                {
                    if (check)
                    {
                        D01TSTabPage.Tab.Visible = true;
                        _usercontrolD01TS.IdRef = _idref;
                        _usercontrolD01TS.Loai = MainResource.txtd01ts;
                        _usercontrolD01TS.LoadForm();
                    }
                    else D01TSTabPage.Tab.Visible = false;
                }
                // This is a separate if rather than else-if, so the D01-TS test above always runs
                // on its own; the attachment branch is reached only when i is not the D01b-TS
                // name.
                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01BTSTabPage.Tab.Visible = true;
                        _usercontrolD01BTS.IdRef = _idref;
                        _usercontrolD01BTS.LoadForm();
                    }
                    else D01BTSTabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // The new row carries the file name and the link id, and unticking removes
                        // the row by that same idLienKet, so that id pairs each insert with its
                        // delete.
                        Dictionary<string, string> keys = new Dictionary<string, string>();
                        keys.Add("tendinhkem", filename);
                        keys.Add("lienketid", idLienKet.ToString());
                        _usercontrolDinhKem.Keys_Insert(keys);

                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// tesst create
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Fixed array of 20 slots. Slot 0 plus one slot per matching ticked checklist item
                // must fit, otherwise the index throws and the catch below shows the error.
                Thread[] threads = new Thread[20];
                int i = 0;
                _totalThread = 0;
                _totalThreadCount = 0;

                // Slot 0 always holds the attachment loader, so i is at least 1 and both i > 0
                // checks below always pass.
                threads[i] = new Thread(SendData_Dinhkem);
                i++;

                // Example: with D01-TS ticked and D01b-TS unticked, slot 1 gets SendData_D01TS,
                // the D01b-TS tab is hidden and i ends at 2. A duplicate ticked entry would add a
                // second loader for the same tab.
                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd01ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[i] = new Thread(SendData_D01TS);
                            i++;
                        }
                        else ultraTabPage_D01TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (item.TrangThai)
                        {
                            threads[i] = new Thread(SendData_D01BTS);
                            i++;
                        }
                        else ultraTabPage_D01BTS.Tab.Visible = false;
                    }
                }

                if (i > 0)
                {
                    // The form is disabled and the loading window shown on the UI thread before
                    // any loader starts; the last loader to finish reverses both.
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.msgLoadingPatient, 0);
                }

                // Set before any Start so an early finisher cannot compare its count against a
                // smaller total.
                _totalThread = i;
                if (i > 0)
                {
                    // Filled slots are contiguous from 0, and empty ones stay null and are
                    // skipped.
                    for (int j = 0; j < 20; j++)
                    {
                        if (threads[j] != null)
                        {
                            threads[j].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void SendData_Dinhkem()
        {
            // Runs on a worker thread. Each step is a synchronous Invoke on the UI thread, so the
            // tab is visible and IdRef is set before LoadForm runs.
            Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            Invoke(new Action(() =>
            {
                _usercontrolDinhKem.LoaiDinhKem = 0;
            }));
            Invoke(new Action(() =>
            {
                _usercontrolDinhKem.IdRef = _idref;
            }));
            Invoke(new Action(() =>
            {
                _usercontrolDinhKem.LoadForm();
            }));

            // Example: with _totalThread = 2, the first loader to get here raises the count to 1
            // and leaves; the second raises it to 2 and runs the cleanup.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    // ShowDialog is raised on this worker thread while the lock is held; Enabled
                    // is restored through the thread-safe setter, and the loading window is closed
                    // through Invoke.
                    ShowDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() =>
                    {
                        KillThread();
                    }));
                }
            }
        }
        public void ShowWaiting()
        {
            // Raises the same event the loaders raise at the end of a round.
            ShowDialog(null);
        }
        public void SendData_D01TS()
        {
            // Same sequence as SendData_Dinhkem, except that Loai is also set before LoadForm,
            // matching what SetDataFromChild does for this tab.
            Invoke(new Action(() => D01TSTabPage.Tab.Visible = true));
            Invoke(new Action(() =>
            {
                _usercontrolD01TS.IdRef = _idref;
            }));
            Invoke(new Action(() =>
            {
                _usercontrolD01TS.Loai = MainResource.txtd01ts;
            }));
            Invoke(new Action(() =>
            {
                _usercontrolD01TS.LoadForm();
            }));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ShowDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() =>
                    {
                        KillThread();
                    }));
                }
            }
        }
        public void SendData_D01BTS()
        {
            // Same sequence as SendData_D01TS, but without a Loai assignment, matching
            // SetDataFromChild for this tab.
            Invoke(new Action(() => D01BTSTabPage.Tab.Visible = true));
            Invoke(new Action(() =>
            {
                _usercontrolD01BTS.IdRef = _idref;
            }));
            Invoke(new Action(() =>
            {
                _usercontrolD01BTS.LoadForm();
            }));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    ShowDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() =>
                    {
                        KillThread();
                    }));
                }
            }
        }
        private void KillThread()
        {
            try
            {
                // Always called through Invoke from the last loader, so the loading window closes
                // on the UI thread.
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Phím sao chép -> check form cha có được active hay ko
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                // Each active-tab block sets the bottom buttons and hint labels for that tab; at
                // most one tab is active, so at most one of these blocks applies.
                if (ultraTabPage_D01TS.Tab.Active)
                {

                    _ktra = false;

                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD01TS.FocusElement();
                }
                if (ultraTabPage_D01BTS.Tab.Active)
                {

                    _ktra = false;

                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD01BTS.FocusElement();
                }
                // The checklist tab turns off template, copy, load and refresh along with the row
                // hints.
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                    btnLamMoi.Enabled = false;

                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                }
                // The else runs for every tab except attachments, so on the checklist tab
                // btnLamMoi ends up enabled again even though the block above disabled it; only
                // the attachment tab disables btnXoa.
                if (ultraTabPageDinhKem.Tab.Active)
                {
                    _ktra = false;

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
                    btnLamMoi.Enabled = true;
                    btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #region Events
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            // Shows the success box only when ClickF5 returned true; the loading window was
            // already closed inside ClickF5.
            if ((bool)e.Result)
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ClickF5 does its own validation, saving and messages; the worker only carries
                // its result over to the completed handler.
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// ultraTabControl1_SelectedTabChanged, Event Check form sao chep
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // Every tab switch re-applies the button states for the newly active tab.
                CheckFormSaochep();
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
                // Only the D01-TS tab offers a template file; clicking while D01b-TS is active
                // does nothing.
                if (ultraTabPage_D01TS.Tab.Active || ultraTabPage_D01BTS.Tab.Active)
                {
                    if (ultraTabPage_D01TS.Tab.Active)
                    {
                        _usercontrolD01TS.FileMau();
                    }

                }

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
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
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
                FormatProcess.ShowException(ex);
            }
        }
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickEsc();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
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
                FormatProcess.ShowException(ex);
            }
        }
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation, then runs ClickF5 synchronously on the UI thread; ClickF5
                // shows its own error messages and this handler adds the success message.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
        }
        #endregion
        #region Keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F1 and F4 go to the period picker and work regardless of _checkkeys; the other
                // handled keys are skipped while _checkkeys is true.
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F4: //sửa kỳ kê khai qua phím tắt
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case Keys.F3:
                        if (_checkkeys == true)
                            break;
                        // F3 and Esc do nothing while the attachment tab is active.
                        if (ultraTabPageDinhKem.Tab.Active == false)
                        {
                            ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys == true)
                            break;
                        if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        break;
                    case Keys.F7:
                        if (_checkkeys == true)
                            break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys == true)
                            break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys == true)
                            break;
                        ClickF11();
                        break;
                    // F12 is the only key consumed here; it returns true without passing the key
                    // to the base class.
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys == true)
                            break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys == true)
                            break;
                        if (ultraTabPageDinhKem.Tab.Active == false)
                        {
                            ClickEsc();
                        }

                        break;
                    // F6, F9 and F10 take no action and are passed on like any unhandled key.
                    case Keys.F6:
                        break;
                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                }
                // Handled keys other than F12 still reach the base class, so it can act on them as
                // well.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // A failure in any key action is shown and the key is still passed to the base
                // class.
                FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public void ClickEsc()
        {
            // BaseClass.LamMoi decides, from the tab control and whether the checklist tab is
            // active, whether to go on; the reload only happens when the checklist tab is active.
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active) == true)//check lấy thông tin
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    // Clears the error images that an earlier ClickF5 placed on tabs.
                    ReserTabpage();
                }
            }
        }

        public void ClickF3()
        {
            // Same flow as ClickEsc, with BaseClass.Xoa making the decision.
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active) == true)//check lấy thông tin
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }

            }
        }

        private void ReserTabpage()
        {
            // Clears the checklist, D01b-TS and D01-TS marks; an error image on the attachment tab
            // stays.
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_D01BTS.Tab.Appearance.Image = null;
            ultraTabPage_D01TS.Tab.Appearance.Image = null;
        }

        private void F8_NapDuLieu()
        {
            // Only D01-TS supports loading data; F8 while D01b-TS is active does nothing.
            if (ultraTabPage_D01TS.Tab.Active || ultraTabPage_D01BTS.Tab.Active)
            {
                if (ultraTabPage_D01TS.Tab.Active)
                {
                    _usercontrolD01TS.NapDuLIeu();
                }
            }
        }

        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D01TS.Tab.Active)
            {
                // int.Parse throws when _idref is null or not numeric, and Kykekhai must already
                // be set; both callers catch and show the exception.
                _usercontrolD01TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        public bool ClickF5()
        {
            // The loading window opened here is closed on every return path below; it stays open
            // only if an exception escapes.
            ZThreadLoadingFrm.ShowForm(MainResource.msgLoadingPatient, 0);
            #region kiểm tra và chỉ ra tab nào bị thiếu
            var assembly = Assembly.GetExecutingAssembly();
            // Error image read from an embedded resource; if the resource is missing bmp stays
            // null, and marking a tab then just clears its image.
            Stream ctblStream = assembly.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap bmp = null;
            if (ctblStream != null)
            {
                bmp = new Bitmap(ctblStream);
            }

            bool ktrFullError = true;

            // For the checklist, false means invalid: the method stops here without saving
            // anything and marks only the checklist tab.
            bool ktraDangKy = _usercontrolDs.ValidateData();
            bool ktraD01TS = true;
            bool ktraD01BTS = true;
            bool ktraDinhKem = true;


            if (!ktraDangKy)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgErrorDanhSach, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                ktrFullError = false;
                return false;
            }
            else
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }

            // Starts empty; each failing tab appends its name through the msgErrorGhi format.
            string ghiTabLoi = new System.Text.StringBuilder().ToString();
            if (ultraTabPage_D01TS.Tab.Visible)
            {

                // For the child tabs a true result marks the tab with the error image and adds it
                // to the message, while false clears the mark and lets the tab be saved below.
                ktraD01TS = _usercontrolD01TS.ValidateData();
                if (!ktraD01TS)
                {
                    ultraTabPage_D01TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01TS.Tab.Appearance.Image = bmp;
                    ktrFullError = false;
                    ghiTabLoi += string.Format(MainResource.msgErrorGhi, MainResource.lbdm01ts);// "Hồ sơ D01-TS ";
                }
            }
            if (ultraTabPage_D01BTS.Tab.Visible)
            {

                ktraD01BTS = _usercontrolD01BTS.ValidateData();
                if (!ktraD01BTS)
                {
                    ultraTabPage_D01BTS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D01BTS.Tab.Appearance.Image = bmp;
                    ktrFullError = false;
                    ghiTabLoi += string.Format(MainResource.msgErrorGhi, MainResource.lbdm01bts);// "Hồ sơ D01b-TS ";
                }
            }

            #region dinh kem
            // The attachment tab follows the same true-marks, false-saves rule as the D01 tabs.
            if (ultraTabPageDinhKem.Tab.Visible)
            {

                ktraDinhKem = _usercontrolDinhKem.ValidateData();
                if (!ktraDinhKem)
                {
                    ultraTabPageDinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPageDinhKem.Tab.Appearance.Image = bmp;
                    ktrFullError = false;
                    ghiTabLoi += string.Format(MainResource.msgErrorGhi, MainResource.txt_hs_dinhkem);// "Hồ sơ đính kèm ";
                }
            }
            #endregion
            #endregion
            #region save
            // chỉ save các form đã điền đủ file, 
            if (ktraDangKy)
            {


                // The checklist is always saved once this point is reached, even if a child tab
                // failed.
                _usercontrolDs.Ghi_DanhSachHoSo();


                // Only visible tabs whose ValidateData returned false are saved. Example: D01-TS
                // false and D01b-TS true means D01-TS is saved, D01b-TS is marked, and the message
                // names D01b-TS.
                if (ultraTabPage_D01TS.Tab.Visible)
                {

                    if (!ktraD01TS)
                    {
                        _usercontrolD01TS.SaveAndLoad();
                    }
                }
                if (ultraTabPage_D01BTS.Tab.Visible)
                {
                    if (!ktraD01BTS)
                    {
                        _usercontrolD01BTS.SaveAndLoad();
                    }
                }
                if (ultraTabPageDinhKem.Tab.Visible)
                {
                    if (!ktraDinhKem)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }
            #endregion
            // If any tab failed, the tabs that passed are already saved, but the error message is
            // shown and the method returns false, so callers skip the success box.
            if (!ktrFullError)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(ghiTabLoi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                ZThreadLoadingFrm.CloseForm();
            }
            return ktrFullError;
        }

        public void ClickInsert()
        {
            // Adds a row in whichever editor tab is active; on the checklist tab nothing happens.
            if (ultraTabPage_D01TS.Tab.Active)
                _usercontrolD01TS.Keys_Insert();
            else if (ultraTabPage_D01BTS.Tab.Active)
                _usercontrolD01BTS.Keys_Insert();
            else if (ultraTabPageDinhKem.Tab.Active)
            {
                var keys = new Dictionary<string, string>();
                keys.Add("tendinhkem", "");
                keys.Add("lienketid", nhanvien.ID.ToString());
                _usercontrolDinhKem.Keys_Insert(keys);
            }
        }

        public void ClickF11()
        {
            // Deletes the current row in the active editor tab; each child control decides which
            // row that is.
            if (ultraTabPage_D01TS.Tab.Active)
                _usercontrolD01TS.XoaDong();
            else if (ultraTabPage_D01BTS.Tab.Active)
                _usercontrolD01BTS.XoaDong();
            else if (ultraTabPageDinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the components container, followed by the base class
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01TS;
        private System.Windows.Forms.Panel panel_D01TS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01BTS;
        private System.Windows.Forms.Panel panel_D01BTS;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageDinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;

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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_D01BTS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D01BTS = new System.Windows.Forms.Panel();
            this.ultraTabPageDinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_DinhKem = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDong = new Infragistics.Win.Misc.UltraButton();
            this.btnGhi = new Infragistics.Win.Misc.UltraButton();
            this.lbfilemau = new System.Windows.Forms.LinkLabel();
            this.btnXoa = new Infragistics.Win.Misc.UltraButton();
            this.btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            this.btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            this.btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbInsert = new Infragistics.Win.Misc.UltraLabel();
            this.lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D01TS.SuspendLayout();
            this.ultraTabPage_D01BTS.SuspendLayout();
            this.ultraTabPageDinhKem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_danhsach);
            this.ultraTabPage_DanhSach.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPage_DanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(632, 197);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D01TS
            // 
            this.ultraTabPage_D01TS.Controls.Add(this.panel_D01TS);
            this.ultraTabPage_D01TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01TS.Name = "ultraTabPage_D01TS";
            this.ultraTabPage_D01TS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D01TS
            // 
            this.panel_D01TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01TS.Location = new System.Drawing.Point(0, 0);
            this.panel_D01TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D01TS.Name = "panel_D01TS";
            this.panel_D01TS.Size = new System.Drawing.Size(632, 197);
            this.panel_D01TS.TabIndex = 0;
            // 
            // ultraTabPage_D01BTS
            // 
            this.ultraTabPage_D01BTS.Controls.Add(this.panel_D01BTS);
            this.ultraTabPage_D01BTS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D01BTS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D01BTS.Name = "ultraTabPage_D01BTS";
            this.ultraTabPage_D01BTS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D01BTS
            // 
            this.panel_D01BTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D01BTS.Location = new System.Drawing.Point(0, 0);
            this.panel_D01BTS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D01BTS.Name = "panel_D01BTS";
            this.panel_D01BTS.Size = new System.Drawing.Size(632, 197);
            this.panel_D01BTS.TabIndex = 0;
            // 
            // ultraTabPageDinhKem
            // 
            this.ultraTabPageDinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPageDinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageDinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPageDinhKem.Name = "ultraTabPageDinhKem";
            this.ultraTabPageDinhKem.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_DinhKem.Location = new System.Drawing.Point(0, 0);
            this.panel_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new System.Drawing.Size(632, 197);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_D01TS);
            this.uTab.Controls.Add(this.ultraTabPage_D01BTS);
            this.uTab.Controls.Add(this.ultraTabPageDinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(636, 227);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh Sách";
            ultraTab3.TabPage = this.ultraTabPage_D01TS;
            ultraTab3.Text = "D01-TS";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPage_D01BTS;
            ultraTab4.Text = "D01b-TS";
            ultraTab4.Visible = false;
            ultraTab5.TabPage = this.ultraTabPageDinhKem;
            ultraTab5.Text = "Đính Kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 227);
            this.panel_KyKeKhai.TabIndex = 21;
            this.panel_KyKeKhai.Visible = false;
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
            this.panel1.Location = new System.Drawing.Point(0, 227);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 66);
            this.panel1.TabIndex = 46;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new System.Drawing.Point(740, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng [F12]";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new System.Drawing.Point(627, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "Ghi [F5]";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(125, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new System.Drawing.Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "File mẫu";
            this.lbfilemau.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new System.Drawing.Point(514, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "Xóa [F3]";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new System.Drawing.Point(370, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "Làm mới [Esc]";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new System.Drawing.Point(230, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "Sao chép dữ liệu [F7]";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new System.Drawing.Point(88, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "Nạp dữ liệu [F8]";
            this.btnNapDuLieu.Click += new System.EventHandler(this.btnNapDuLieu_Click);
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
            // lbInsert
            // 
            this.lbInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new System.Drawing.Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new System.Drawing.Size(129, 19);
            this.lbInsert.TabIndex = 17;
            this.lbInsert.Text = "Thêm mới dòng [F2]";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "Xóa dòng [F11]";
            // 
            // _402HN_CapLaiTheBHYTChoHSSVDoMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_402HN_CapLaiTheBHYTChoHSSVDoMat";
            this.Size = new System.Drawing.Size(850, 293);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D01TS.ResumeLayout(false);
            this.ultraTabPage_D01BTS.ResumeLayout(false);
            this.ultraTabPageDinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
