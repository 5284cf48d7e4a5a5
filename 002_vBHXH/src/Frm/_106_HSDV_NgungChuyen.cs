/*
 * A WinForms user control for one record screen. It holds a period selector, a grid of document
 * types, a 02-TS entry tab and an attachment tab, each child control in its own panel. Choosing a
 * period, through the KyKeKhai control's events or through LoadKyKeKhai, pushes the reference id
 * and the month and year to the children and reloads the grid. LoadTabByCheckState then starts
 * loader threads that fill the child tabs through Invoke. Ticking a grid row shows or hides the
 * 02-TS tab, or adds or removes an attachment row. Saving goes through ClickF5, which validates
 * each visible tab, marks failing tabs with an error icon and writes the parts that passed.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using sdenum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// Extends BaseDanhsach. The uTab tab control used throughout is assigned in
    /// InitializeComponent but is not declared in this class, so it is an inherited member.
    /// </summary>
    public class _106_HSDV_NgungChuyen : BaseDanhsach
    {
        #region Variable and Method

        /// <summary>
        /// The four child controls are created once in the constructor and added to their panels.
        /// Every handler below works on them directly.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly _106_DanhSachHoSo _usercontrolDs;
        private readonly Dinh_Kem _usercontrolDinhKem;
        private readonly D02TSFix _usercontrolD02Ts;
        /// <summary>
        /// Reference id of the selected period, kept as a string. SetIdRefAllTab sets it and the
        /// child tabs receive it. F7 parses it with int.Parse, so it must hold a number before
        /// copying.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Key guard set by HideButton from the period control. While it is true, ProcessCmdKey
        /// ignores F2, F3, F5, F7, F8, F11 and Esc. F1, F4 and F12 still work.
        /// </summary>
        private bool _ckeckkeys;
        /// <summary>
        /// True when the tab-change handler last saw the 02-TS tab active. It is false for the list
        /// and attachment tabs.
        /// </summary>
        private bool _ktra;
        /// <summary>
        /// Runs ClickF5 off the UI thread when started. Its completion handler casts the result to
        /// bool.
        /// </summary>
        private BackgroundWorker bgwInsert;
        /// <summary>
        /// Lock object that guards _totalThreadCount. Each loader thread adds one when it finishes,
        /// and the thread that brings the count to _totalThread does the cleanup.
        /// </summary>
        private object _lockTotal = new object();
        private int _totalThread;
        private int _totalThreadCount;
        /// <summary>
        /// Error icon read once from the embedded resources in ClickF5 and reused afterwards.
        /// Dispose releases it.
        /// </summary>
        private Bitmap _iconErrorImage;

        /// <summary>
        /// Exposes the attachment tab page. Hide_All_TabControl reaches the tab through this
        /// property.
        /// </summary>
        public UltraTabPageControl DinhKemTabPage
        {
            get => ultraTabPage_DinhKem;
            set => ultraTabPage_DinhKem = value;
        }

        /// <summary>
        /// Exposes the 02-TS tab page, used the same way as DinhKemTabPage.
        /// </summary>
        public UltraTabPageControl D02TsTabPage
        {
            get => ultraTabPage_D02TS;
            set => ultraTabPage_D02TS = value;
        }
        #endregion

        #region Event

        public delegate void CustomHandler(object sender);

        /// <summary>
        /// Raised by ShowWaiting.
        /// </summary>
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);

        /// <summary>
        /// Raised by the loader thread that finishes last, and by the background save's completion
        /// handler.
        /// </summary>
        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);

        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);

        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);

        public event CustomHandler4 KillThreadLoading;

        #endregion

        #region Property

        /// <summary>
        /// Period picked by LoadKyKeKhai. F7 passes it on to the 02-TS copy dialog.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        #endregion

        #region Method

        /// <summary>
        /// Khởi tạo user control
        /// </summary>
        public _106_HSDV_NgungChuyen()
        {
            try
            {
                //Khởi tạo WinForm
                InitializeComponent();

                //5.15.02.11.0 kỳ kê khai
                _usercontrolKyKeKhai = new KyKeKhai();
                // The period control drives this screen. Its events load all tabs for a period,
                // enable the grid, hide the child tabs, pass the month and year, and toggle the
                // key guard.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai, "", "");

                //Danh sách hồ sơ
                _usercontrolDs = new _106_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(
                    panel_DanhSach,
                    _usercontrolDs, "", "");
                // Ticking or unticking a document row in the grid ends up in CheckHoSo, which
                // shows the matching tab or edits the attachment list.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                //5.15.03.11.0 02-TS
                _usercontrolD02Ts = new D02TSFix(D02TSLoai.bhxh);
                ControlsProcess.AddControlToPanel(
                    panel_D02TS,
                    _usercontrolD02Ts, "", "");

                //5.15.01.12.0 Đính kèm
                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(
                    panel_DinhKem,
                    _usercontrolDinhKem, "", "");

                // The loader threads in SetDataFormChildTest update controls through Invoke. This
                // line turns off the cross-thread check for the whole process.
                Control.CheckForIllegalCrossThreadCalls = false;

                // DoWork must leave a bool in e.Result, because the completion handler casts it.
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                // Runs last, so the tab ordering also covers the child controls added to the
                // panels above.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Called by the period control's LoadAllForm event and by LoadKyKeKhai. The grid must
        /// reload for the new id first, because LoadTabByCheckState reads the grid's LstDanhMucHs
        /// list to decide which tabs to load.
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;

                _usercontrolDs.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm sự kiện nhất controller
        /// </summary>
        /// <param name="sender"> Đối tượng gọi nó </param>
        /// <param name="b">Có cho enable hay không</param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears every tab's error icon left by an earlier save attempt, then enables or
                // disables the grid.
                foreach (UltraTab item in uTab.Tabs)
                {
                    item.Appearance.Image = null;
                }
                _usercontrolDs.Enable_Gridview(b);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm sự kiện nhất controller ( ẩn hiện các control )
        /// </summary>
        /// <param name="sender"> Đối tượng gọi nó </param>
        /// <param name="b">Có cho enable hay không</param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Shows or hides the 02-TS and attachment tabs together. The list tab is left as
                // it is.
                D02TsTabPage.Tab.Visible = b;
                DinhKemTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Ham set ngày tháng từ node tree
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
                // The grid control takes the month and year as strings and the 02-TS control takes
                // them as ints. For example, thang 3 becomes "3" on the grid and stays 3 on 02-TS.
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD02Ts.Thang = thang;
                _usercontrolD02Ts.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load kỳ kê khai
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // An empty list leaves the screen unchanged. Otherwise only the first period in
                // the list is used.
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];

                    // Order matters here. Tabs are hidden, the grid is enabled, the month and year
                    // reach the children and the key guard is lifted, all before SetIdRefAllTab
                    // reloads the grid and starts the tab loaders. This way those loads see the
                    // new month and year.
                    Hide_All_TabControl(null, false);

                    // Enable ds
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    // Tabs[0] is the list tab, because InitializeComponent adds it first.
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

        public void LoadTabByCheckState()
        {
            try
            {
                // Does nothing when the grid has no document types. Otherwise it passes them to
                // SetDataFormChildTest.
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

        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                SetDataFromChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Compares the row name i with the resource names. The 02-TS name shows the tab and loads
        /// it with the current _idref when ticked, and hides the tab when unticked. The attachment
        /// name adds a row keyed by FileName and IdLienKet when ticked, or removes the row with
        /// that IdLienKet when unticked. Any other name is ignored.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd02ts))
                {
                    if (check)
                    {
                        ultraTabPage_D02TS.Tab.Visible = true;
                        _usercontrolD02Ts.IdRef = _idref;
                        _usercontrolD02Ts.LoadForm();
                    }
                    else
                    {
                        ultraTabPage_D02TS.Tab.Visible = false;
                    }
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        var key = new Dictionary<string, string>
                        {
                            {"FileName", filename},
                            {"IdLienKet", idLienKet}
                        };

                        _usercontrolDinhKem.Keys_Insert(key);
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
        /// Builds loader threads: the attachment loader always, plus one 02-TS loader for each
        /// 02-TS row whose TrangThai is set. A 02-TS row whose TrangThai is not set hides that tab
        /// instead. For example, with one ticked 02-TS row, index ends at 2, so _totalThread is 2
        /// and the second thread to finish closes the loading form.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Holds up to 20 threads. Slot 0 is the attachment loader, later slots fill in
                // order, and empty slots are skipped when starting.
                var jobs = new Thread[20];
                int index = 0;
                // Both counters are reset before any thread of this call starts.
                _totalThread = 0;
                _totalThreadCount = 0;

                jobs[index] = new Thread(() => SendData_Dinhkem());
                index++;

                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd02ts))
                    {
                        if (item.TrangThai)
                        {
                            jobs[index] = new Thread(() => SendData_D02TS());
                            index++;
                        }
                        else
                        {
                            ultraTabPage_D02TS.Tab.Visible = false;
                        }
                    }
                }

                _totalThread = index;
                // Here index is at least 1 because of the attachment loader. The control is
                // disabled and the loading form shown before any thread starts.
                if (index > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(@"Đã tiếp nhận, đang xử lý...");
                }

                if (_totalThread > 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (jobs[i] != null)
                        {
                            jobs[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        /// <summary>
        /// Runs on a worker thread. Each step on the attachment control is sent to the UI thread
        /// with Invoke, which waits for the step to run, so LoaiDinhKem and IdRef are set before
        /// LoadForm.
        /// </summary>
        public void SendData_Dinhkem()
        {
            Invoke(new Action(() => { ultraTabPage_DinhKem.Tab.Visible = true; }));

            Invoke(new Action(() => { _usercontrolDinhKem.LoaiDinhKem = 0; }));
            Invoke(new Action(() => { _usercontrolDinhKem.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolDinhKem.LoadForm(); }));

            // The count is taken under the lock so that only one thread sees it reach _totalThread
            // and does the cleanup.
            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    // CloseDialog is raised on this worker thread. Re-enabling the control and
                    // closing the loading form go through the UI thread.
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(frm => frm.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Same pattern as SendData_Dinhkem, but for the 02-TS tab. It shares the same counter and
        /// the same cleanup.
        /// </summary>
        public void SendData_D02TS()
        {
            Invoke(new Action(() => { ultraTabPage_D02TS.Tab.Visible = true; }));

            Invoke(new Action(() => { _usercontrolD02Ts.IdRef = _idref; }));
            Invoke(new Action(() => { _usercontrolD02Ts.LoadForm(); }));

            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    this.SetPropertyThreadSafe(frm => frm.Enabled, true);
                    Invoke(new Action(KillThread));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from the loader thread that finishes last.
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
        /// Only b is used: it becomes the key guard that ProcessCmdKey reads.
        /// </summary>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // ẩn nút hay không
                _ckeckkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Bg nạp xong 
        /// </summary>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the background ClickF5 call finishes. A success message appears only when
            // ClickF5 returned true, because ClickF5 shows its own failure messages.
            CloseDialog(null);
            if ((bool)e.Result)
            {
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ClickF5 shows message boxes and changes tab icons, and here it runs on the
                // worker thread.
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Nạp dữ liệu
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

        /// <summary>
        /// Sao chép dữ liệu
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
        /// Phím tắt chức năng
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Handled keys still fall through to base.ProcessCmdKey after their action, so the
                // return value comes from the base. Only F12 returns true directly.
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;

                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case Keys.F3:
                        if (_ckeckkeys == false)
                        {
                            // F3 does nothing while the attachment tab is active. Esc below
                            // follows the same rule.
                            if (ultraTabPage_DinhKem.Tab.Active == false)
                            {
                                ClickF3();
                            }
                        }
                        break;

                    case Keys.F5:
                        if (_ckeckkeys == false)
                        {
                            // F5 asks for confirmation, then saves. This is the same flow as the
                            // save button.
                            DialogResult result = MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DialogResult.Yes == result)
                            {
                                if (ClickF5())
                                    MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;

                    case Keys.Escape:
                        if (_ckeckkeys == false)
                        {
                            if (ultraTabPage_DinhKem.Tab.Active == false)
                            {
                                ClickEsc();
                            }
                        }
                        break;

                    case Keys.F2:
                        if (_ckeckkeys == false)
                            ClickInsert();
                        break;

                    case Keys.F7:
                        if (_ckeckkeys == false)
                            F7_SaoChepDuLieu();
                        break;

                    case Keys.F8:
                        if (_ckeckkeys == false)
                            F8_NapDuLieu();
                        break;

                    case Keys.F11:
                        if (_ckeckkeys == false)
                            ClickF11();
                        break;

                    case Keys.F12:
                        // F12 closes even while the key guard is set.
                        btnDong.PerformClick();
                        return true;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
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
        /// Unlike F5, the save button is not blocked by _ckeckkeys.
        /// </summary>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == result)
                {
                    if (ClickF5())
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Focus goes back to the save button after a confirmed save, whether or not it
                    // succeeded.
                    btnGhi.Focus();
                }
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

        private void btnDong_Click(object sender, EventArgs e)
        {
            FormatProcess.ApplicationExit(this);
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

        /// <summary>
        /// Sets up the footer for the active tab. With 02-TS active, the insert and delete hints
        /// and the template link are shown, and copy and load are enabled. With the list tab
        /// active, all of these are hidden and disabled. The attachment tab first gets the list-tab
        /// setup; the last block then turns the insert and delete hints back on and also disables
        /// refresh and delete. Any tab other than attachments gets refresh and delete enabled
        /// again.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                if (ultraTabPage_D02TS.Tab.Active)
                {
                    _ktra = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    _ktra = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                }
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    _ktra = false;
                    lbInsert.Visible = false;
                    lbXoadong.Visible = false;
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                }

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
                    btnLamMoi.Enabled = true;
                    btnXoa.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Clears the error icons that ClickF5 puts on the three tabs.
        /// </summary>
        private void ReserTabpage()
        {
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_DinhKem.Tab.Appearance.Image = null;
            ultraTabPage_D02TS.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Nạp dữ liệu
        /// </summary>
        private void F8_NapDuLieu()
        {
            // Acts only on the 02-TS tab. On other tabs, F8 and the load button do nothing.
            if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02Ts.NapDuLIeu();
            }
        }

        /// <summary>
        /// Sao chép dữ liệu
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D02TS.Tab.Active)
            {
                // int.Parse throws if no period has set _idref yet. The callers catch the
                // exception and show it.
                _usercontrolD02Ts.ShowDialogSaoChep(MainResource.txt106, int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// BaseClass.Xoa is told whether the list tab is active. When it reports success with the
        /// list tab active, the list tab is selected again, the child tabs are rebuilt from the
        /// grid's ticked state and their error icons are cleared.
        /// </summary>
        public void ClickF3()
        {
            bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (valid && ultraTabPage_DanhSach.Tab.Active)
            {
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                LoadTabByCheckState();
                ReserTabpage();
            }
        }

        public void ClickF11()
        {
            // Deletes the current row in whichever child tab is active. On the list tab nothing
            // happens.
            if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02Ts.XoaDong();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        /// <summary>
        /// Validates, then saves. The loading form is shown first and closed on every return path.
        /// The grid must pass first: if its ValidateData returns false, nothing is saved, the list
        /// tab gets the error icon and the method returns false. For the visible 02-TS and
        /// attachment tabs, a true result from ValidateData counts as a failure here. The method
        /// returns true only when every checked tab passed.
        /// </summary>
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm(@"Đã tiếp nhận, đang xử lý...");
            Assembly _assem = Assembly.GetExecutingAssembly();
            Bitmap _iconError = _iconErrorImage;
            // The icon is read once and cached. If the resource is missing, the icon stays null
            // and failing tabs get no visible mark.
            if (_iconError == null)
            {
                using (Stream imgStream = _assem.GetManifestResourceStream(MainResource.txtImageError))
                {
                    if (imgStream != null)
                    {
                        // Copying into a new Bitmap lets the stream be disposed, because a Bitmap
                        // built straight from a stream needs that stream to stay open.
                        using (var img = new Bitmap(imgStream))
                        {
                            _iconError = new Bitmap(img);
                        }
                        _iconErrorImage = _iconError;
                    }
                }
            }

            bool checkAll = true;
            bool checkDs = _usercontrolDs.ValidateData();
            bool ds = true;
            bool f02B01 = true;
            bool dinhkem = true;
            if (!checkDs)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(@"Bạn phải xác định trạng thái của ít nhất một hồ sơ để lưu.",
                    MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = _iconError;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;

            // message03 ends up as the text for the last failing tab. If both 02-TS and the
            // attachments fail, the attachment message is shown.
            string message03 = MainResource.msgCheckGhi;

            #region 03TS

            if (ultraTabPage_D02TS.Tab.Visible)
            {
                f02B01 = _usercontrolD02Ts.ValidateData();
                if (!f02B01)
                {
                    ultraTabPage_D02TS.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D02TS.Tab.Appearance.Image = _iconError;
                    checkAll = false;
                    message03 = string.Format(MainResource.msgErrorGhi, @"02-TS");
                }
            }

            #endregion

            #region đính kèm
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                dinhkem = _usercontrolDinhKem.ValidateData();
                if (!dinhkem)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = _iconError;
                    checkAll = false;
                    message03 = MainResource.msgThieuFileDinhKem;
                }
            }

            #endregion

            #region Ghi

            if (checkDs == true)
            {
                // The grid is saved even when a child tab failed. For example, if 02-TS fails and
                // the attachments pass, the grid and the attachments are written, then the 02-TS
                // error is shown and the method returns false.
                _usercontrolDs.Ghi_DanhSachHoSo();

                if (ultraTabPage_D02TS.Tab.Visible)
                {
                    if (f02B01 == false)
                    {
                        _usercontrolD02Ts.SaveAndLoad();
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (dinhkem == false)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }

                if (checkAll == false)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(message03,
                        MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }


            #endregion
            ZThreadLoadingFrm.CloseForm();
            return checkAll;

        }

        public void ClickInsert()
        {
            // On the 02-TS tab, a row is added through the control's own insert.
            if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02Ts.Keys_Insert();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                // On the attachment tab, the row gets a fixed file name and IdLienKet "0", instead
                // of values from a ticked grid row as in SetDataFromChild.
                var key = new Dictionary<string, string>
                {
                    {"FileName", @"Hồ sơ 106"},
                    {"IdLienKet", @"0"}
                };
                _usercontrolDinhKem.Keys_Insert(key);
            }
        }

        public void ClickEsc()
        {
            // Same flow as ClickF3, but BaseClass.LamMoi decides whether to rebuild the tabs.
            bool check = BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (check && ultraTabPage_DanhSach.Tab.Active)
            {
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                LoadTabByCheckState();
                ReserTabpage();
            }
        }

        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The template link acts only while the 02-TS tab is active.
                if (ultraTabPage_D02TS.Tab.Active)
                {
                    _usercontrolD02Ts.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion

        #region Designer

        private IContainer components = null;
        private Panel panel_KyKeKhai;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPage_DanhSach;
        private Panel panel_DanhSach;
        private UltraTabPageControl ultraTabPage_DinhKem;
        private Panel panel_DinhKem;
        private UltraTabPageControl ultraTabPage_D02TS;
        private Panel panel_D02TS;
        private Panel panel1;
        private UltraButton btnDong;
        private UltraButton btnGhi;
        private LinkLabel lbfilemau;
        private UltraButton btnXoa;
        private UltraButton btnLamMoi;
        private UltraButton btnSaoChep;
        private UltraButton btnNapDuLieu;
        private FlowLayoutPanel flowLayoutPanel1;
        private UltraLabel lbXoadong;
        private UltraLabel lbInsert;

        /// <summary>
        /// Besides the designer components, also releases the cached error icon, which is not part
        /// of components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _iconErrorImage != null)
            {
                _iconErrorImage.Dispose();
                _iconErrorImage = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the tabs in the order list, 02-TS, attachment; LoadKyKeKhai relies on this when it
        /// selects Tabs[0]. The period panel starts hidden, and the tab-change handler is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new UltraTabPageControl();
            this.panel_DanhSach = new Panel();
            this.ultraTabPage_D02TS = new UltraTabPageControl();
            this.panel_D02TS = new Panel();
            this.ultraTabPage_DinhKem = new UltraTabPageControl();
            this.panel_DinhKem = new Panel();
            this.panel_KyKeKhai = new Panel();
            this.uTab = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.panel1 = new Panel();
            this.btnDong = new UltraButton();
            this.btnGhi = new UltraButton();
            this.lbfilemau = new LinkLabel();
            this.btnXoa = new UltraButton();
            this.btnLamMoi = new UltraButton();
            this.btnSaoChep = new UltraButton();
            this.btnNapDuLieu = new UltraButton();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lbInsert = new UltraLabel();
            this.lbXoadong = new UltraLabel();
            this.ultraTabPage_DanhSach.SuspendLayout();
            this.ultraTabPage_D02TS.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
            ((ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPage_DanhSach
            // 
            this.ultraTabPage_DanhSach.Controls.Add(this.panel_DanhSach);
            this.ultraTabPage_DanhSach.Location = new Point(1, 1);
            this.ultraTabPage_DanhSach.Name = "ultraTabPage_DanhSach";
            this.ultraTabPage_DanhSach.Size = new Size(687, 341);
            // 
            // panel_DanhSach
            // 
            this.panel_DanhSach.Dock = DockStyle.Fill;
            this.panel_DanhSach.Location = new Point(0, 0);
            this.panel_DanhSach.Name = "panel_DanhSach";
            this.panel_DanhSach.Size = new Size(687, 341);
            this.panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_D02TS
            // 
            this.ultraTabPage_D02TS.Controls.Add(this.panel_D02TS);
            this.ultraTabPage_D02TS.Location = new Point(-10000, -10000);
            this.ultraTabPage_D02TS.Name = "ultraTabPage_D02TS";
            this.ultraTabPage_D02TS.Size = new Size(687, 341);
            // 
            // panel_D02TS
            // 
            this.panel_D02TS.Dock = DockStyle.Fill;
            this.panel_D02TS.Location = new Point(0, 0);
            this.panel_D02TS.Name = "panel_D02TS";
            this.panel_D02TS.Size = new Size(687, 341);
            this.panel_D02TS.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_DinhKem);
            this.ultraTabPage_DinhKem.Location = new Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new Size(687, 341);
            // 
            // panel_DinhKem
            // 
            this.panel_DinhKem.Dock = DockStyle.Fill;
            this.panel_DinhKem.Location = new Point(0, 0);
            this.panel_DinhKem.Name = "panel_DinhKem";
            this.panel_DinhKem.Size = new Size(687, 341);
            this.panel_DinhKem.TabIndex = 0;
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = DockStyle.Left;
            this.panel_KyKeKhai.Location = new Point(0, 0);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new Size(184, 370);
            this.panel_KyKeKhai.TabIndex = 24;
            this.panel_KyKeKhai.Visible = false;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Controls.Add(this.ultraTabPage_D02TS);
            this.uTab.Dock = DockStyle.Fill;
            this.uTab.Location = new Point(184, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new Size(691, 370);
            this.uTab.TabIndex = 25;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "";
            ultraTab2.TabPage = this.ultraTabPage_D02TS;
            ultraTab2.Text = "02-TS";
            ultraTab3.TabPage = this.ultraTabPage_DinhKem;
            ultraTab3.Text = "";
            this.uTab.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.uTab.SelectedTabChanged += new SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(687, 341);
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
            this.panel1.Location = new Point(0, 370);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(875, 66);
            this.panel1.TabIndex = 26;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance1;
            this.btnDong.Location = new Point(765, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "";
            this.btnDong.Click += new EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance2;
            this.btnGhi.Location = new Point(652, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "";
            this.btnGhi.Click += new EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new Point(150, 3);
            this.lbfilemau.Name = "lbfilemau";
            this.lbfilemau.Size = new Size(56, 17);
            this.lbfilemau.TabIndex = 16;
            this.lbfilemau.TabStop = true;
            this.lbfilemau.Text = "";
            this.lbfilemau.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbfilemau_LinkClicked);
            // 
            // btnXoa
            // 
            this.btnXoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance3.Image = vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance3;
            this.btnXoa.Location = new Point(539, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "";
            this.btnXoa.Click += new EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance4.Image = vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance4;
            this.btnLamMoi.Location = new Point(395, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "";
            this.btnLamMoi.Click += new EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance5.Image = vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance5;
            this.btnSaoChep.Location = new Point(255, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "";
            this.btnSaoChep.Click += new EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance6.Image = vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance6;
            this.btnNapDuLieu.Location = new Point(113, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "";
            this.btnNapDuLieu.Click += new EventHandler(this.btnNapDuLieu_Click);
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
            // lbInsert
            // 
            this.lbInsert.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbInsert.AutoSize = true;
            this.lbInsert.Location = new Point(3, 3);
            this.lbInsert.Name = "lbInsert";
            this.lbInsert.Size = new Size(129, 19);
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "";
            // 
            // _106_HSDV_NgungChuyen
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "_106_HSDV_NgungChuyen";
            this.Size = new Size(875, 436);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D02TS.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
            ((ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
