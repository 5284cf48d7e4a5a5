/*
 * Hosts the screen for one declared period: a list tab, two form tabs (D02TS and TK02TS) and an
 * attachment tab, each filled by a child user control placed in a designer panel. A period arrives
 * either through LoadKyKeKhai or through the events of the KyKeKhai control, and both paths end in
 * SetIdRefAllTab, which stores the period id, reloads the list and, through LoadTabByCheckState,
 * starts one loader thread per tab. The loader threads share a counter guarded by _lockTotal, and
 * the one that finishes last closes the wait dialog and re-enables the control. Saving (ClickF5)
 * validates the list first and then each visible tab, while the buttons and function keys act on
 * whichever tab is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public partial class _311_BHXHDaChot : Base.BaseDanhsach
    {
        #region 'KHAI BAO'

        //Khai báo userControl
        private readonly FrmUserControl._311_DanhSachHoSo _usercontrolDs;
        /// <summary>
        /// Created with D02TSLoai.Version4. It receives the month and year as integers in
        /// GanThangNam, unlike the list control, which takes strings.
        /// </summary>
        private readonly D02TSFix _usercontrolD02TS;
        private readonly FrmUserControl.TK02_TS _usercontrolTk02Ts;
        /// <summary>
        /// Period selector. Its events drive most of this control's state: period id, list
        /// enabling, tab hiding, month and year, and the key-blocking flag.
        /// </summary>
        private readonly FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// Attachment grid. It is loaded by SendData_Dinhkem and gets rows added or removed by
        /// SetDataFromChild and by the F2 and F11 handlers.
        /// </summary>
        private readonly FrmUserControl.Dinh_Kem _usercontrolDinhKem;

        /// <summary>
        /// Id of the current period as a string. SetIdRefAllTab sets it, it is copied to each child
        /// control before LoadForm, and F7_SaoChepDuLieu parses it with int.Parse, so it must hold
        /// a number before a copy is requested.
        /// </summary>
        private string _idref;
        /// <summary>
        /// When true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape, while F1, F4 and
        /// F12 still work. Only HideButton sets it.
        /// </summary>
        private bool _checkkeys;

        /// <summary>
        /// Sự kiện hiển thị hộp thoại chờ (sender: đối tượng gọi sự kiện)
        /// </summary>
        public event CustomHandler ShowDialog;

        /// <summary>
        /// Raised with a null sender when the last loader thread finishes and when bgwInsert
        /// completes, so the host can close its wait dialog.
        /// </summary>
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// Runs ClickF5 off the UI thread when started. Its completed handler closes the dialog and
        /// reports success.
        /// </summary>
        private BackgroundWorker bgwInsert;
        /// <summary>
        /// Guards the increment and compare of _totalThreadCount, so exactly one loader thread sees
        /// the count reach _totalThread and does the closing work.
        /// </summary>
        private readonly object _lockTotal;
        /// <summary>
        /// Number of loader threads started by the current SetDataFormChildTest call. It is set
        /// before any thread starts, so no thread can compare against a stale total.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Number of loader threads that have finished. It is reset to zero at the start of every
        /// SetDataFormChildTest call.
        /// </summary>
        private int _totalThreadCount;
       


        /// <summary>
        /// Current period, taken from the first element passed to LoadKyKeKhai. F7_SaoChepDuLieu
        /// reads its Loai and passes the whole object to the copy dialog.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Exposes the designer tab page. The setter swaps the field, so later visibility and
        /// Active checks act on the new page.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D02TSTabPage
        {
            get { return ultraTabPage_D02TS; }
            set { ultraTabPage_D02TS = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl TK02TSTabPage
        {
            get { return ultraTabPage_TK02TS; }
            set { ultraTabPage_TK02TS = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        #endregion '//KHAI BAO'

        #region Phương thức

        /// <summary>
        /// HÀM KHỞI TẠO
        /// </summary>
        public _311_BHXHDaChot()
        {
            // Fields and events are reset explicitly before InitializeComponent, so they hold
            // known values even if a later step throws and the catch below only shows the error.
            ShowDialog = null;
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            bgwInsert = null;
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;
            components = null;

            try
            {
                // Must run first, because every child control below is placed into a panel that
                // InitializeComponent creates.
                InitializeComponent();

                // The period control is hosted in panel_KyKeKhai, which the designer leaves
                // hidden. Its five events are routed to this class's handlers, so choosing a
                // period there produces the same chain of calls as LoadKyKeKhai.
                _usercontrolKyKeKhai = new FrmUserControl.KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai);

                _usercontrolDs = new FrmUserControl._311_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs);
                // Ticking or unticking a record in the list raises CheckHoSo, which shows or hides
                // the matching tab or adds or removes an attachment row.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                _usercontrolD02TS = new D02TSFix(sdenum.D02TSLoai.Version4);
                ControlsProcess.AddControlToPanel(panel_d02ts, _usercontrolD02TS);

                _usercontrolTk02Ts = new FrmUserControl.TK02_TS();
                ControlsProcess.AddControlToPanel(panel_tk02ts, _usercontrolTk02Ts);

                _usercontrolDinhKem = new FrmUserControl.Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem);

                // Worker threads in SendData_* call CloseDialog directly, so cross-thread control
                // access is allowed for this control.
                CheckForIllegalCrossThreadCalls = false;
                // The worker is only wired here. DoWork stores ClickF5's bool in e.Result, and the
                // completed handler reads it back.
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                //Drop index của control cũ xuống để đưa contrl mới lên đúng index                
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm load lên form kê khai
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            // An empty list leaves the screen unchanged. With one or more periods only the first
            // is used.
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Order matters: hide the form tabs, enable the list, push month and year,
                    // clear the key-blocking flag, and only then set the id. SetIdRefAllTab
                    // reloads the list and starts the tab loaders, which need the earlier state to
                    // be in place.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Phương thức sự kiện Gán idref cho tất cả các tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        /// <param name="idTaiKhoan"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                // The id is stored before the list reloads, because the loader threads started by
                // LoadTabByCheckState read _idref when they copy it to each child control.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức sự kiện Enable True-False cho tất cả danh sách trong tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                _usercontrolDs.Enabled = b;
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức sự kiện Hide 2 Tab lên ToolBar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only the D02TS and TK02TS tabs are affected. The list tab and the attachment tab
                // keep their visibility.
                D02TSTabPage.Tab.Visible = b;
                TK02TSTabPage.Tab.Visible = b;
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức sự kiện thiết lập giá trị Thang_Nam cho từng form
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
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void GanThangNam(int thang, int nam)
        {
            try
            {
                // The list control takes month and year as strings and the D02TS control takes
                // them as integers. The TK02TS and attachment controls are not given them here.
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD02TS.Thang = thang;
                _usercontrolD02TS.Nam = nam;
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức sự kiện Kiểm tra nút F3 bấm hay không
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // Parameter a is ignored. Only b is kept, as the flag that blocks most shortcut
                // keys.
                _checkkeys = b;
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Phương thức sự kiện kiểm tra hồ sơ được kiểm tra trạng thái
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="checkState"></param>
        /// <param name="i"></param>
        /// <param name="filename"></param>
        /// <param name="idLienKet"></param>
        public void
            CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                // i is the record name from the list. It is compared with resource names in
                // SetDataFromChild to decide which tab or row is affected.
                SetDataFromChild(checkState, i, filename, idLienKet);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm kiểm tra trạng thái để cập nhật Tab active
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // With no records in the list, no loader thread starts, including the attachment
                // one, and the wait form is not shown.
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Always queued as the first loader thread by SetDataFormChildTest. It runs on that worker
        /// thread and finishes with the shared completion check.
        /// </summary>
        public void
            SendData_Dinhkem()
        {
            // This runs on a worker thread. The tab's Visible flag, the control properties and
            // LoadForm are marshalled to the UI thread through Invoke.
            Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            // Each Invoke blocks this worker until the UI thread has run the step, so IdRef is set
            // before LoadForm runs.
            Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // Whichever loader thread increments the count to _totalThread closes the dialog,
            // re-enables the control and closes the loading form. With a total of 3, only the
            // third thread to finish does this.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Gán giá trị từ form con vào form cha
        /// </summary>
        /// <param name="check"></param>
        /// <param name="i"></param>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // The D02TS check stands apart from the chain below, so a D02TS name is still
                // tested against the TK02TS and attachment names afterwards.
                if (i.Equals(MainResource.txtd02ts))
                {
                    if (check)
                    {
                        // When a record is ticked, its tab is shown and loaded for the current
                        // period. When it is unticked, the tab is only hidden and its data stays
                        // in the control.
                        D02TSTabPage.Tab.Visible = true;
                        _usercontrolD02TS.IdRef = _idref;
                        _usercontrolD02TS.LoadForm();
                    }
                    else
                    {
                        D02TSTabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(MainResource.txttk02ts))
                {
                    if (check)
                    {
                        TK02TSTabPage.Tab.Visible = true;
                        _usercontrolTk02Ts.IdRef = _idref;
                        _usercontrolTk02Ts.LoadForm();
                    }
                    else
                        TK02TSTabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // For an attachment record, ticking adds a row keyed by file name and link
                        // id, and unticking removes the row whose link id matches.
                        var dic = new Dictionary<string, string>()
                        {
                            {DinhKem.TENFILE, filename},
                            {DinhKem.ID_LIENKET, idLienKet.ToString()},
                        };
                        _usercontrolDinhKem.Keys_Insert(dic);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Gán giá trị Form khi form đang được kiểm tra
        /// </summary>
        /// <param name="items"></param>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // There are 20 slots. Slot 0 always holds the attachment loader, so count starts
                // at 1 and each ticked D02TS or TK02TS record adds one more slot.
                Thread[] listTd = new Thread[20];
                int count = 0;
                _totalThread = 0;
                // Both counters are reset before any thread exists, so a new load never mixes with
                // the counts from an earlier one.
                _totalThreadCount = 0;

                listTd[count] = new Thread(SendData_Dinhkem);
                count++;

                foreach (var item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd02ts))
                    {
                        if (item.TrangThai)
                        {
                            listTd[count] = new Thread(SendData_D02TS);
                            count++;
                        }
                        else
                        {
                            // An unticked record hides its tab right away on the UI thread. Ticked
                            // ones are shown later by their threads.
                            D02TSTabPage.Tab.Visible = false;
                        }
                    }
                    else if (item.TenHoSo.Equals(MainResource.txttk02ts))
                    {
                        if (item.TrangThai)
                        {
                            listTd[count] = new Thread(SendData_TK02TS);
                            count++;
                        }
                        else
                            ultraTabPage_TK02TS.Tab.Visible = false;
                    }
                }
                // The attachment thread is always queued, so count is at least 1 here. The control
                // is therefore always disabled and the loading form always shown until the last
                // thread re-enables it.
                if (count > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.textLoadingMess, 0);
                }
                // Example: D02TS ticked and TK02TS unticked gives count 2, with threads for
                // attachments and D02TS, and the TK02TS tab hidden. _totalThread is 2, and the
                // second thread to finish closes the dialog.
                _totalThread = count;
                if (_totalThread > 0)
                {
                    // All 20 slots are scanned, and empty slots are skipped.
                    for (int i = 0; i < 20; i++)
                    {
                        if (listTd[i] != null)
                        {
                            listTd[i].Start();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void ShowWaiting()
        {
            // Raises ShowDialog with a null sender.
            ShowDialog.Invoke(null);
        }

        /// <summary>
        /// Gán giá trị Form khi form đang được kiểm tra
        /// </summary>
        public void SendData_TK02TS()
        {
            // Same pattern as SendData_Dinhkem. The tab is shown and the control is loaded on the
            // UI thread, and then the shared counter is checked.
            Invoke(new Action(() => TK02TSTabPage.Tab.Visible = true));
            // Same order as the other loaders: show the tab, set IdRef, then LoadForm, each step
            // marshalled separately to the UI thread.
            Invoke(new Action(() => _usercontrolTk02Ts.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk02Ts.LoadForm()));

            // Shares _lockTotal and the counters with the other loader threads, so it does not
            // matter which loader finishes last.
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Gán giá trị Form khi form đang được kiểm tra
        /// </summary>
        public void SendData_D02TS()
        {
            // Loader for the D02TS tab. It uses the same marshalling steps and the same completion
            // check as SendData_TK02TS.
            Invoke(new Action(() => D02TSTabPage.Tab.Visible = true));
            Invoke(new Action(() => _usercontrolD02TS.IdRef = _idref));
            Invoke(new Action(() => _usercontrolD02TS.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog.Invoke(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Called through Invoke by the last loader thread, so the loading form is closed on the UI
        /// thread.
        /// </summary>
        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm kiểm tra những tab hiển thị lên
        /// </summary>
        public void CheckFormSaochep()
        {
            try
            {
                // The file-template link and the copy and load buttons are offered only on the two
                // form tabs and are turned off on the list and attachment tabs.
                if (ultraTabPage_TK02TS.Tab.Active ||
                    ultraTabPage_D02TS.Tab.Active)
                {
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    btnSaoChep.Enabled = false;
                    btnNapDuLieu.Enabled = false;
                }
                // On the attachment tab, refresh and delete are also disabled and the two hint
                // labels are shown. Any other tab enables refresh and delete again, and the hint
                // labels are not hidden here.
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
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #endregion Phương thức

        #region Sự kiện

        /// <summary>
        /// Sự kiện Thoát bgwInsert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the dialog first, then shows the success box only when ClickF5 returned true.
            // ClickF5 shows its own error messages on failure.
            CloseDialog.Invoke(null);
            var result = (bool)e.Result;
            if (result)
                System.Windows.Forms.MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Sự kiện Xử lý bgwInsert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // ClickF5 shows and closes the loading form itself. An exception is shown here and
                // leaves e.Result unset.
                e.Result = ClickF5();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click vào lb FileMau
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbfilemau_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only the active form tab is asked for its template file. On the list or
                // attachment tab the link does nothing.
                if (ultraTabPage_TK02TS.Tab.Active)
                {
                    _usercontrolTk02Ts.FileMau();
                }
                else if (ultraTabPage_D02TS.Tab.Active)
                {
                    _usercontrolD02TS.FileMau();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click btn NapDuLieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNapDuLieu_Click(object sender, System.EventArgs e)
        {
            try
            {
                F8_NapDuLieu();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiệ Click btn SaoChep
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaoChep_Click(object sender, System.EventArgs e)
        {
            try
            {
                F7_SaoChepDuLieu();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click btn Nhaplai
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNhapLai_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClickEsc();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click btn Xoa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClickF3();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click btn Ghi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGhi_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Saving runs only after the user answers Yes. F5 reaches this same path through
                // btnGhi.PerformClick, so the keyboard also gets the confirmation.
                if (System.Windows.Forms.DialogResult.Yes ==
                    System.Windows.Forms.MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Question))
                {
                    if (ClickF5())
                        System.Windows.Forms.MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Asterisk);
                    btnGhi.Focus();
                }
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click btn Dong
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDong_Click(object sender, System.EventArgs e)
        {
            // Closes through FormatProcess.ApplicationExit, passing this control. F12 triggers it
            // through PerformClick.
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// Sự kiện Click vào từng controlUser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl1_SelectedTabChanged(object sender,
                                                         Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs
                                                             e)
        {
            try
            {
                // Runs on every tab change, so the button and link states always match the tab
                // that has just become active.
                CheckFormSaochep();
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Sự kiện Click vào phím tắt
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool
            ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.F1:
                        // F1 and F4 go to the period control and are not blocked by _checkkeys.
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;

                    case System.Windows.Forms.Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;

                    case System.Windows.Forms.Keys.F3:
                        if (_checkkeys)
                        {
                            break;
                        }
                        // Delete is not run from the keyboard while the attachment tab is active.
                        // Escape below uses the same rule.
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickF3();
                        }
                        break;

                    case System.Windows.Forms.Keys.F5:
                        if (_checkkeys)
                        {
                            break;
                        }

                        // PerformClick goes through btnGhi_Click, so F5 asks for confirmation and
                        // shows the result like a mouse click.
                        btnGhi.PerformClick();
                        break;

                    case System.Windows.Forms.Keys.F7:
                        if (_checkkeys)
                        {
                            break;
                        }
                        F7_SaoChepDuLieu();
                        break;

                    case System.Windows.Forms.Keys.F8:
                        if (_checkkeys)
                        {
                            break;
                        }
                        F8_NapDuLieu();
                        break;

                    case System.Windows.Forms.Keys.F11:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickF11();
                        break;

                    // F12 is the only key that reports itself as handled. Every other key, handled
                    // here or not, is also passed to the base class.
                    case System.Windows.Forms.Keys.F12:
                        btnDong.PerformClick();
                        return true;

                    case System.Windows.Forms.Keys.F2:
                        if (_checkkeys)
                        {
                            break;
                        }
                        ClickInsert();
                        break;

                    case System.Windows.Forms.Keys.Escape:
                        if (_checkkeys)
                        {
                            break;
                        }
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            ClickEsc();
                        }
                        break;

                    // F6, F9 and F10 do nothing here and fall through to the base handling.
                    case System.Windows.Forms.Keys.F6:
                        break;

                    case System.Windows.Forms.Keys.F9:
                        break;

                    case System.Windows.Forms.Keys.F10:
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception ex)
            {
                FormatProcess.ShowException(ex);
                // After showing the error, the key is still passed to the base class, so it is not
                // swallowed.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #endregion Sự kiện

        #region Function

        /// <summary>
        /// Hàm F8
        /// </summary>
        private void F8_NapDuLieu()
        {
            // F8 acts only on a form tab. On the list or attachment tab nothing happens.
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.NapDuLIeu();
            }
            else if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02TS.NapDuLIeu();
            }
        }

        /// <summary>
        /// Hàm F7
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            // Needs Kykekhai set and a numeric _idref. Otherwise the exception goes to the
            // caller's catch, which shows it.
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            else if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }

        /// <summary>
        /// Hàm F5
        /// </summary>
        /// <returns></returns>
        public bool ClickF5()
        {
            // The loading form opens before validation. Every return path and the catch block
            // close it.
            ZThreadLoadingFrm.ShowForm(MainResource.textLoadingMess, 0);
            try
            {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The error icon is read from a manifest resource. If it is missing, img stays null,
            // and failing tabs are then set to no image.
            var myStream = myAssembly.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap img = null;
            if (myStream != null)
            {
                img = new Bitmap(myStream);
            }
            bool flag = true;

            #region Kiểm tra tab đã được kiểm tra validate trước

            // The list is validated on its own first. If it fails, nothing is saved, the list tab
            // gets the error icon and false is returned.
            var danhSach = _usercontrolDs.ValidateData();
            bool d02 = true;
            bool tk02 = true;
            bool dinhkem = true;
            if (!danhSach)
            {
                ZThreadLoadingFrm.CloseForm();
                System.Windows.Forms.MessageBox.Show(MainResource.msgDanhSachLoi, MainResource.textCaption,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = img;
                flag = false;
                return false;
            }
            else
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                // The child controls use the opposite return: a true ValidateData result marks
                // that tab as failing. When several tabs fail, each overwrites s, so only the last
                // one's message is shown.
                string s = MainResource.msgCheckGhi;
                if (ultraTabPage_D02TS.Tab.Visible)
                {
                    d02 = _usercontrolD02TS.ValidateData();
                    if (!d02)
                    {
                        ultraTabPage_D02TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D02TS.Tab.Appearance.Image = img;
                        flag = false;
                        s = string.Format(MainResource.msgErrorGhi, MainResource.txtd02ts_error);
                    }
                }
                if (ultraTabPage_TK02TS.Tab.Visible)
                {
                    tk02 = _usercontrolTk02Ts.ValidateData();
                    if (!tk02)
                    {
                        ultraTabPage_TK02TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_TK02TS.Tab.Appearance.Image = img;
                        flag = false;
                        s = string.Format(MainResource.msgErrorGhi, MainResource.tk02ts_error);
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    dinhkem = _usercontrolDinhKem.ValidateData();
                    if (!dinhkem)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = img;
                        flag = false;
                        s = MainResource.msgThieuFileDinhKem;
                    }
                }
                if (danhSach)
                {
                    // The list is always saved at this point, and each visible tab is saved only
                    // if it passed, even when another tab failed. Example: D02TS passes and TK02TS
                    // fails, so the list and D02TS are saved, TK02TS is marked, and false is
                    // returned.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (ultraTabPage_D02TS.Tab.Visible)
                    {
                        if (!d02)
                        {
                            _usercontrolD02TS.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_TK02TS.Tab.Visible)
                    {
                        if (!tk02)
                        {
                            _usercontrolTk02Ts.SaveAndLoad();
                        }
                    }
                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!dinhkem)
                        {
                            _usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                }

                // flag is false if any visible tab failed. In that case the last stored message is
                // shown and false is returned after the passing parts have been saved.
                if (!flag)
                {
                    ZThreadLoadingFrm.CloseForm();
                    System.Windows.Forms.MessageBox.Show(s, MainResource.textCaption,
                                                         System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    ZThreadLoadingFrm.CloseForm();
                    return flag;
                }
            }

            #endregion Kiểm tra tab đã được kiểm tra validate trước
            }
            catch
            {
                // The loading form is closed and the exception is rethrown to the caller, which
                // shows it.
                ZThreadLoadingFrm.CloseForm();
                throw;
            }
        }


        /// <summary>
        /// Hàm F3
        /// </summary>
        public void ClickF3()
        {
            // BaseClass.Xoa gets the tab control and whether the list tab is active. Follow-up
            // work runs only when it returns true and the list tab is active.
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    // After a delete from the list, the tabs are reloaded from the tick states,
                    // the list tab is selected again and the error icons are cleared.
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                    btnXoa.Focus();
                }
            }
        }

        /// <summary>
        /// Phương thức trả lại image = null
        /// </summary>
        private void ReserTabpage()
        {
            // Clears the error icons of the list and both form tabs. The attachment tab keeps its
            // icon.
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_TK02TS.Tab.Appearance.Image = null;
            ultraTabPage_D02TS.Tab.Appearance.Image = null;
        }

        /// <summary>
        /// Hàm Esc
        /// </summary>
        public void ClickEsc()
        {
            // Mirrors ClickF3, but with BaseClass.LamMoi. Focus returns to the refresh button.
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                    btnLamMoi.Focus();
                }
            }
        }

        /// <summary>
        /// Hàm F2
        /// </summary>
        public void ClickInsert()
        {
            // Adds a row to whichever tab is active. On the list tab nothing is added.
            if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02TS.Keys_Insert();
            }
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.Keys_Insert();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                // A manual attachment row is given the DINHKEM2 file name and the INSERT link id,
                // unlike rows added from list ticks, which carry the record's own file name and
                // link id.
                var dic = new Dictionary<string, string>()
                {
                    {DinhKem.TENFILE, DinhKem.DINHKEM2},
                    {DinhKem.ID_LIENKET, MaLoai.INSERT},
                };
                _usercontrolDinhKem.Keys_Insert(dic);
            }
        }

        /// <summary>
        /// Hàm F11 
        /// </summary>
        public void ClickF11()
        {
            // Removes the selected row from the active tab. On the attachment tab no link id is
            // passed, unlike the removal done when a list record is unticked.
            if (ultraTabPage_D02TS.Tab.Active)
            {
                _usercontrolD02TS.XoaDong();
            }
            if (ultraTabPage_TK02TS.Tab.Active)
            {
                _usercontrolTk02Ts.XoaDong();
            }
            if (ultraTabPage_DinhKem.Tab.Active)
            {                
                _usercontrolDinhKem.XoaDong();
            }            
        }

        #endregion Function

        /// <summary>
        /// Delegate types for the dialog events declared at the top of the class. Each takes the
        /// sender, and CustomHandler2 also takes a message string.
        /// </summary>
        public delegate void CustomHandler(object sender);

        public delegate void CustomHandler1(object sender);

        public delegate void CustomHandler2(object sender, string msg);

        public delegate void CustomHandler3(object sender);

        public delegate void CustomHandler4(object sender);
    }
}
