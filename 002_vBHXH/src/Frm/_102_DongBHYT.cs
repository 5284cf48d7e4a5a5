/*
 * Hosts a declaration screen that pairs a list of filing documents with detail tabs for a D01-TS
 * or D03-TS form and an attachment grid; which form control exists is chosen from the period's
 * Loai in the constructor. A period control drives the screen through events that push month, year
 * and the period id into every child control. Setting the id reloads the list, then starts worker
 * threads that load the attachment tab and each ticked D01-TS or D03-TS entry, marshalling each
 * load back to the UI thread. The form stays disabled until a shared counter, guarded by a lock,
 * shows that every loader has finished. Function keys and the bottom buttons send insert, delete,
 * refresh, copy, import and save to whichever tab is active. Save validates the list and each
 * visible detail tab before writing.
 */
using nhibernateCor.Domain;
using sdenum;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Utils;
using TrangThaiHoSo = sdenum.TrangThaiHoSo;

namespace vBHXH.Frm
{
    public partial class _102_DongBHYT : BaseDanhsach
    {
        /// <summary>
        /// List-of-documents control on the first tab. Its checkbox changes reach CheckHoSo, and
        /// its LstDanhMucHs decides which detail tabs LoadTabByCheckState loads.
        /// </summary>
        private readonly _102_DanhSachHoSo _usercontrolDs;

        /// <summary>
        /// At most one of the next two form controls is created, depending on Kykekhai.Loai. The
        /// other stays null, which is why the month, year and id setters test for null.
        /// </summary>
        private readonly D01_TS _usercontrolD01Ts;
        private readonly D03TS_New _usercontrolD03Ts;
        /// <summary>
        /// Period control created in the constructor and wired to this screen's handlers; F1 and F4
        /// are also forwarded to it.
        /// </summary>
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the current period as text, copied into each child control before it loads; F7
        /// parses it back to int. It holds the text of MainResource.nullInt32 until SetIdRefAllTab
        /// runs.
        /// </summary>
        private string _idref = MainResource.nullInt32.ToString();
        /// <summary>
        /// When true, F2, F3, F5, F7, F8, F11 and Escape are ignored by ProcessCmdKey; set through
        /// HideButton.
        /// </summary>
        private bool _checkkeys;
        /// <summary>
        /// Guards the two counters below, which loader threads update from different threads.
        /// </summary>
        private readonly object _lockTotal = new object();
        /// <summary>
        /// Number of loader threads in the current batch; _totalThreadCount counts how many have
        /// finished. The thread that makes the two equal re-enables the form.
        /// </summary>
        private int _totalThread = 0;
        private int _totalThreadCount = 0;
        /// <summary>
        /// Error mark for tab headers, read from the manifest resource on the first save and reused
        /// on later saves.
        /// </summary>
        private Image _imageError;
        public event CustomHandler ShowDialog;

        public event CustomHandler1 CloseDialog = null;

        public event CustomHandler2 UpdateDialog = null;

        public event CustomHandler3 ShowThreadLoading;

        public event CustomHandler4 KillThreadLoading;

        public delegate void CustomHandler(object sender);

        public delegate void CustomHandler1(object sender);

        public delegate void CustomHandler2(object sender, string msg);

        public delegate void CustomHandler3(object sender);

        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// Exposes the D01-TS page. The setter replaces the field that the tab-change, key and save
        /// logic read directly.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01TS_TabPage
        {
            get { return ultraTabPage_D01TS; }
            set { ultraTabPage_D01TS = value; }
        }

        /// <summary>
        /// The D03-TS page is the designer's ultraTabPageControl1, which holds panel_D03TS.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D03TS_TabPage
        {
            get { return ultraTabPageControl1; }
            set { ultraTabPageControl1 = value; }
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        private kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Builds the child controls for one period. The list and attachment controls are created
        /// for every Loai; Loai 6 or 7 adds the D03-TS control (constructed with 5), Loai 10 adds
        /// the D01-TS control, and any other Loai adds neither. An exception here is shown and
        /// swallowed, leaving the screen partly built.
        /// </summary>
        public _102_DongBHYT(kykekhai kykekhai)
        {
            try
            {
                InitializeComponent();
                this._usercontrolKyKeKhai = new KyKeKhai();
                // The period control drives this screen through five events: LoadAllForm sets the
                // id, LoadAllDanhSach enables the tabs, HideAllForm hides the detail tabs,
                // LoadNgayThang passes month and year, and HideButton toggles the key lock.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                _usercontrolDs = new _102_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                _usercontrolDs.CheckHoSo += CheckHoSo;
                this.Kykekhai = kykekhai;

                // Loai is compared as text, so a Loai of 6 becomes "6" and takes the D03-TS
                // branch.
                switch (this.Kykekhai.Loai.ToString())
                {
                    case "6":
                    case "7":
                        
                            _usercontrolD03Ts = new D03TS_New(5);
                            ControlsProcess.AddControlToPanel(panel_D03TS, _usercontrolD03Ts);

                        break;

                    case "10":
                            _usercontrolD01Ts = new D01_TS();
                            ControlsProcess.AddControlToPanel(panel_D01TS, _usercontrolD01Ts);
                        break;

                }



                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                // Ctrl+Tab and Ctrl+Shift+Tab mappings are collected first and removed in a second
                // loop, so the collection is not changed while it is enumerated. Once removed,
                // those keys no longer switch tabs through uTab.
                var lstMapping = new List<Infragistics.Win.KeyActionMappingBase>();
                foreach (Infragistics.Win.KeyActionMappingBase mapping in this.uTab.KeyActionMappings)
                {
                    if (mapping.KeyCode == Keys.Tab)
                    {
                        if (mapping.SpecialKeysRequired == Infragistics.Win.SpecialKeys.Ctrl ||
                            mapping.SpecialKeysRequired == (Infragistics.Win.SpecialKeys.Ctrl | Infragistics.Win.SpecialKeys.Shift))
                        {
                            lstMapping.Add(mapping);
                        }
                    }
                }
                foreach (Infragistics.Win.KeyActionMappingBase mapping in lstMapping)
                    this.uTab.KeyActionMappings.Remove(mapping);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                // Handler for the period control's LoadNgayThang event; it only forwards to
                // GanThangNam.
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
                // Detail controls take month and year as ints, while the list control takes
                // strings, so a month of 3 becomes "3". Detail controls that were not created are
                // skipped.
                if (_usercontrolD01Ts != null)
                {
                    this._usercontrolD01Ts.Thang = thang;
                    this._usercontrolD01Ts.Nam = nam;
                }
                if (_usercontrolD03Ts != null)
                {
                    this._usercontrolD03Ts.Thang = thang;
                    this._usercontrolD03Ts.Nam = nam;
                }
                this._usercontrolDs.Thang = thang + string.Empty;
                this._usercontrolDs.Nam = nam + string.Empty;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears error marks from every tab header, then enables or disables the whole tab
                // control according to b.
                foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in this.uTab.Tabs)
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
        /// Load danh sách kỳ kê khai
        /// </summary>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // Only the first period in the list is used; an empty list changes nothing.
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Order matters: detail tabs are hidden and the tab control enabled first,
                    // month and year are set, and the key lock is released. Only then does the id
                    // go out, which triggers the list and detail loads.
                    this.Hide_All_TabControl(null, false);
                    this.Load_DanhSach(null, true);
                    //load tháng năm
                    this.SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    this.HideButton(null, 0, false);
                    //Load id ref
                    this.SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
                    //Load tab

                    if (this.uTab.Tabs.Count > 0)
                    {
                        // Both SelectedTab and ActiveTab move to the list tab, so the tab-change
                        // handler sets the buttons for that tab.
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
        /// Load ID REF form tab
        /// </summary>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                // Stores the id for the loader threads, then loads the list with it before
                // LoadTabByCheckState reads the list's LstDanhMucHs. The id is then copied to each
                // detail control that exists and to the attachment control.
                this._idref = idRef;
                this._usercontrolDs.IdRef = idRef;
                this._usercontrolDs.Load_FormDanhSach();
                if (_usercontrolD01Ts != null)
                {
                    this._usercontrolD01Ts.IdRef = idRef;
                }
                if (_usercontrolD03Ts != null)
                {
                    this._usercontrolD03Ts.IdRef = idRef;
                }
                this._usercontrolDinhKem.IdRef = idRef;
                this.LoadTabByCheckState();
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
                // With no entries in the list, no threads start, not even the attachment loader,
                // and the form stays enabled.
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

      

        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Shows or hides the D01-TS and D03-TS headers together; the list and attachment
                // tabs are left as they are. Both pages come from the designer, so this works even
                // when their control was not created.
                this.D01TS_TabPage.Tab.Visible = b;
                this.D03TS_TabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Check Hồ SƠ Event CheckBox Change Value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="checkState"></param>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                // Handler for the list control's CheckHoSo event. i is the document name that
                // SetDataFormChild matches against the MainResource constants.
                this.SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hiển thị form con khotng theo kiểu tuần tự
        /// </summary>
        /// <param name="check">là check hay bỏ check</param>
        /// <param name="i">Tên hổ sơ</param>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                // Unlike SetDataFormChildTest, this runs directly on the calling thread and acts
                // only on the document named by i. A name that matches none of the three constants
                // does nothing.
                if (i.Equals(MainResource.txtd01ts))
                {
                    if (check)
                    {
                        this.ultraTabPage_D01TS.Tab.Visible = true;
                        this._usercontrolD01Ts.IdRef = this._idref;
                        this._usercontrolD01Ts.LoadForm();
                    }
                    else
                    {
                        this.D01TS_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(MainResource.txtd03ts))
                {
                    if (check)
                    {
                        this.ultraTabPageControl1.Tab.Visible = true;
                        this._usercontrolD03Ts.IdRef = this._idref;
                        this._usercontrolD03Ts.LoadForm();
                    }
                    else
                    {
                        this.D03TS_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // Ticking an attachment entry adds a grid row keyed by file name and link
                        // id; unticking removes the row with that link id. The local named Keys
                        // hides the Keys enum inside this block.
                        Dictionary<string, string> Keys = new Dictionary<string, string>()
                        {
                            {nhibernateHlp.DongBHYT.tenfile.ToString(),filename },
                            {nhibernateHlp.DongBHYT.uuid.ToString(),idLienKet }
                        };
                        this._usercontrolDinhKem.Keys_Insert(Keys);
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
        /// Method này để hiển thị form Đính kèm
        /// </summary>
        public void SendData_Dinhkem()
        {
            {
                // The attachment control is loaded through Invoke so that LoadForm runs on the UI
                // thread, as the D01-TS and D03-TS loaders do.
                this.Invoke(new Action(() =>
                {
                    this.DinhKem_TabPage.Tab.Visible = true;
                    this._usercontrolDinhKem.LoaiDinhKem = 0;
                    this._usercontrolDinhKem.IdRef = this._idref;
                    this._usercontrolDinhKem.LoadForm();
                }));
                // The thread counts itself as finished only after Invoke returns, because Invoke
                // waits for the UI-thread load to complete. The thread that brings the count to
                // _totalThread re-enables the form.
                lock (_lockTotal)
                {
                    _totalThreadCount++;
                    if (_totalThreadCount == _totalThread)
                    {
                        ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                        this.Invoke(new Action(() => KillThread()));
                    }
                }
            }
        }

        /// <summary>
        /// Set lại form con
        /// </summary>
        /// <param name="items"> Hồ sơ có tích chọn</param>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // At most 20 loaders fit. Slot 0 is always the attachment loader, followed by one
                // slot per ticked D01-TS or D03-TS entry in list order; a name listed twice and
                // ticked gets two loaders, both counted.
                Thread[] threads = new Thread[20];
                int i = 0;
                // The counters are reset before any thread starts, so a thread left from an
                // earlier batch cannot complete this batch early.
                _totalThread = 0;
                _totalThreadCount = 0;
                threads[i] = new Thread(SendData_Dinhkem);
                i++;
                foreach (TrangThaiHoSo TrangThaiHoSo in items)
                {
                    if (TrangThaiHoSo.TenHoSo.Equals(MainResource.txtd01ts))
                    {
                        if (TrangThaiHoSo.TrangThai)
                        {
                            threads[i] = new Thread(SendData_D01TS);
                            i++;

                        }
                        else
                        {
                            // Unticked documents hide their tab at once on the calling thread; no
                            // thread is made for them.
                            this.ultraTabPage_D01TS.Tab.Visible = false;
                        }
                    }
                    if (TrangThaiHoSo.TenHoSo.Equals(MainResource.txtd03ts))
                    {

                        if (TrangThaiHoSo.TrangThai)
                        {

                            threads[i] = new Thread(SendData_D03TS);
                            i++;
                        }
                        else
                        {
                            this.ultraTabPageControl1.Tab.Visible = false;
                        }
                    }
                }
                // _totalThread is set before any thread starts, so no loader compares against an
                // unfinished total. Example: D01-TS ticked and D03-TS unticked gives i = 2, so the
                // attachment and D01-TS loaders run and the second to finish re-enables the form.
                _totalThread = i;
                // i is at least 1 here because of the attachment slot, so the form is disabled
                // while any batch loads.
                if (i > 0)
                {
                    this.Enabled = false;
                }
                if (_totalThread > 0)
                {
                    for (int j = 0; j < 20; j++)
                    {
                        if (threads[j] == null)
                            continue;
                        // Newly created threads are Unstarted, so every filled slot is started and
                        // empty slots are skipped.
                        if (threads[j].ThreadState == System.Threading.ThreadState.Aborted
                            || threads[j].ThreadState == System.Threading.ThreadState.Stopped
                            || threads[j].ThreadState == System.Threading.ThreadState.Unstarted
                            )

                            threads[j].Start();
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
            // Raises ShowDialog with a null sender.
            ShowDialog(null);
            
        }

        /// <summary>
        /// Method này để hiển thị form D01-TS
        /// </summary>
        public void SendData_D01TS()
        {
            {
                
                // Runs on a worker thread. Invoke carries the tab and load calls to the UI thread
                // and blocks until they finish. An error during the load is shown there and does
                // not stop the counter update below.
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        ultraTabPage_D01TS.Tab.Visible = true;
                        _usercontrolD01Ts.IdRef = _idref;
                        _usercontrolD01Ts.LoadForm();
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }));


                // Completion counting is the same as in the attachment loader: the last finisher
                // re-enables the form.
                lock (_lockTotal)
                {
                    _totalThreadCount++;
                    if (_totalThreadCount == _totalThread)
                    {
                        ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                        this.Invoke(new Action(() => KillThread()));
                    }
                }
            }
        }

        /// <summary>
        /// Method này để hiển thị form D03-TS
        /// </summary>
        public void SendData_D03TS()
        {
            {
                
                // Does the same as SendData_D01TS, but for the D03-TS page and control.
                this.Invoke(new Action(() =>
                {
                    try
                    {
                        this.ultraTabPageControl1.Tab.Visible = true;
                        this._usercontrolD03Ts.IdRef = this._idref;
                        this._usercontrolD03Ts.LoadForm();
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }));
                lock (this._lockTotal)
                {
                    this._totalThreadCount++;
                    if (this._totalThreadCount == this._totalThread)
                    {

                        ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                        this.Invoke(new Action(() => KillThread()));

                    }
                }

            }
        }

        void KillThread()
        {
            {
                
            }
        }
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // Sets the key lock read by ProcessCmdKey; true blocks the editing shortcuts.
                this._checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F7 Sao chép dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                // The button runs the same copy path as F7.
                F7_SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F8 Nap du lieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                // The button runs the same import path as F8.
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
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }



        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                // Every tab-specific control is switched off first, then switched on again for the
                // active tab.
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                this.lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                // The D01-TS and D03-TS tabs show the row labels and the template link and enable
                // copy and import.
                if (ultraTabPage_D01TS.Tab.Active)
                {

                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                if (ultraTabPageControl1.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    this.lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                // The attachment tab shows the labels but disables delete, refresh, copy and
                // import. Any other tab re-enables delete and refresh, and only this handler turns
                // them back on.
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    this.lbfilemau.Visible = false;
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
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }

        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                // Only an active D01-TS or D03-TS tab opens a template through its form control.
                if (this.ultraTabPage_D01TS.Tab.Active)
                {
                    this._usercontrolD01Ts.FileMau();
                }
                if (this.ultraTabPageControl1.Tab.Active)
                {
                    this._usercontrolD03Ts.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }




        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // F1 and F4 reach the period control even while keys are locked. F12 clicks Close
                // and returns true, so that key goes no further. Every other key, including
                // locked, handled and explicit no-op cases, still passes to the base class.
                switch (keyData)
                {
                    case Keys.F1:
                        this._usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        if (this._checkkeys) break;
                        // On the attachment tab, F3 and Escape are skipped, which matches its
                        // disabled delete and refresh buttons.
                        if (!ultraTabPage_DinhKem.Tab.Active)
                            ClickF3();
                        break;
                    case Keys.F4:
                        this._usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F5:
                        if (this._checkkeys) break;
                        // F5 goes through the Save button, so it gets the same confirmation
                        // prompt.
                        btnGhi.PerformClick();
                        break;
                    case Keys.F7:
                        if (this._checkkeys) break;
                        F7_SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (this._checkkeys) break;
                        F8_NapDuLieu();
                        break;
                    case Keys.F11:
                        if (this._checkkeys) break;
                        ClickF11();
                        break;
                    case Keys.F12:
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (this._checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (this._checkkeys) break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                            ClickESC();
                        break;
                    case Keys.F6:
                        break;
                    case Keys.F9:
                        break;
                    case Keys.F10:
                        break;
                    case Keys.Control | Keys.Tab:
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
        /// F3 xóa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // The button runs the same delete path as F3, without the attachment-tab check,
                // because the button is disabled on that tab.
                ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F4 Nhap lai
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh button runs the same path as Escape; it is disabled on the
                // attachment tab instead of being checked here.
                ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F5
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Saving starts only after Yes. The success message appears only when ClickF5
                // returns true, and focus goes back to the Save button either way.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (this.ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// F12 đóng
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDong_Click(object sender, EventArgs e)
        {
            // The Close button and F12 both end up here.
            FormatProcess.ApplicationExit(this);
        }

        private void ReserTabpage()
        {
            try
            {
                // Clears the error marks on the list, D01-TS and D03-TS headers after a delete or
                // refresh; the attachment header keeps any mark it has.
                this.ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                this.ultraTabPage_D01TS.Tab.Appearance.Image = null;
                this.ultraTabPageControl1.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm F5 Ghi dữ liệu
        /// </summary>
        /// <returns></returns>
        public bool ClickF5()
        {
            // flag stays true unless a detail tab is marked or an exception occurs, and it is the
            // method's result.
            bool flag = true;
            try
            {
                // The loading form opens here and is closed on every exit path below: list
                // failure, marked tab, success or exception.
                ZThreadLoadingFrm.ShowForm(AlertResource.Checking_Input, 0);
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The error image is read once and kept. If the resource is missing, image stays
                // null and failing tabs are left without a mark.
                Image image = _imageError;
                if (image == null)
                {
                    Stream myStream = assembly.GetManifestResourceStream(MainResource.txtImageError);
                    if (myStream != null)
                        image = _imageError = new Bitmap(myStream);
                }
                // The list is checked first. If it fails, nothing is saved, the list tab gets the
                // mark and false is returned.
                bool validateDanhSach = _usercontrolDs.ValidateData();
                bool validate_d01 = true;
                bool validate_d03 = true;
                bool validate_dinhkem = true;
                
                if (!validateDanhSach)
                {
                    ZThreadLoadingFrm.CloseForm();
                    // Invoke runs the error message on the UI thread.
                    this.Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = image;
                    return false;
                }
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                string msg = MainResource.msgCheckGhi;
                // For each visible detail tab, a true result from ValidateData marks the tab,
                // clears flag and sets msg; a false result clears the mark and lets the tab be
                // saved below. msg keeps only the last tab marked, so when D03-TS and attachments
                // are both marked it reports the attachment message.
                if (this.ultraTabPage_D01TS.Tab.Visible)
                {
                    validate_d01 = this._usercontrolD01Ts.ValidateData();
                    if (!validate_d01)
                    {
                        this.ultraTabPage_D01TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_D01TS.Tab.Appearance.Image = image;
                        flag = false;
                        msg = string.Format(MainResource.msgErrorGhi, "D01-TS");
                    }
                }
                if (this.ultraTabPageControl1.Tab.Visible)
                {
                    validate_d03 = this._usercontrolD03Ts.ValidateData();
                    if (!validate_d03)
                    {
                        this.ultraTabPageControl1.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPageControl1.Tab.Appearance.Image = image;
                        flag = false;
                        msg = string.Format(MainResource.msgErrorGhi, "D03-TS");
                    }
                }
                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    validate_dinhkem = this._usercontrolDinhKem.ValidateData();
                    if (!validate_dinhkem)
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        this.ultraTabPage_DinhKem.Tab.Appearance.Image = image;
                        flag = false;
                        msg = MainResource.msgThieuFileDinhKem;
                    }
                }
                // validateDanhSach is already true at this point, so the list is always written.
                // Each visible detail tab whose ValidateData returned false is saved, even when
                // another tab was marked.
                if (validateDanhSach)
                {
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (this.ultraTabPage_D01TS.Tab.Visible)
                    {
                        if (!validate_d01)
                        {
                            this._usercontrolD01Ts.SaveAndLoad();
                        }
                    }
                    if (this.ultraTabPageControl1.Tab.Visible)
                    {
                        if (!validate_d03)
                        {
                            this._usercontrolD03Ts.SaveAndLoad();
                        }
                    }

                    if (ultraTabPage_DinhKem.Tab.Visible)
                    {
                        if (!validate_dinhkem)
                        {
                            this._usercontrolDinhKem.SaveAndLoad();
                        }
                    }
                    // Any marked tab makes the call fail after the other saves. Example: with
                    // D03-TS hidden, D01-TS ValidateData true and attachment ValidateData false,
                    // the list and attachments are saved, D01-TS is marked, msg names D01-TS and
                    // false is returned.
                    if (!flag)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show(msg, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                ZThreadLoadingFrm.CloseForm();
                return flag;
            }
            catch (Exception ex)
            {
                // An exception in validation or saving returns false after closing the loading
                // form.
                flag = false;
                ZThreadLoadingFrm.CloseForm();
                FormatProcess.ShowException(ex);
            }
            return flag;
        }

        /// <summary>
        /// Hàm F11 Xóa dòng
        /// </summary>
        public void ClickF11()
        {
            try
            {
                // Deletes a row in whichever detail tab is active; the list tab gets no row delete
                // here.
                if (this.ultraTabPage_D01TS.Tab.Active)
                {
                    this._usercontrolD01Ts.XoaDong();
                }
                if (this.ultraTabPageControl1.Tab.Active)
                {
                    this._usercontrolD03Ts.XoaDong();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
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
        ///Hàm F2 Thêm dòng
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                if (this.ultraTabPage_D01TS.Tab.Active)
                {
                    this._usercontrolD01Ts.Keys_Insert();
                }
                if (this.ultraTabPageControl1.Tab.Active)
                {
                    this._usercontrolD03Ts.Keys_Insert();
                }
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    // An attachment row added with F2 starts with MainResource.nullObject as file
                    // name and the text of MainResource.nullInt32 as link id, unlike rows added by
                    // ticking an attachment, which carry the entry's values.
                    Dictionary<string, string> keys = new Dictionary<string, string>()
                    {
                        {nhibernateHlp.DongBHYT.tenfile.ToString(), MainResource.nullObject },
                        {nhibernateHlp.DongBHYT.uuid.ToString(), MainResource.nullInt32.ToString()  }
                    };
                    this._usercontrolDinhKem.Keys_Insert(keys);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// hàm F3 Xóa
        /// </summary>
        public void ClickF3()
        {
            try
            {
                // BaseClass.Xoa receives the tab control and whether the list tab is active. After
                // a delete on the list tab, that tab is reselected, detail tabs are reloaded from
                // the ticked entries and the error marks are cleared.
                BaseClass.Xoa(this.uTab, this.ultraTabPage_DanhSach.Tab.Active);
                if (this.ultraTabPage_DanhSach.Tab.Active)
                {
                    this.uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    this.LoadTabByCheckState();
                    this.ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }

        }

        /// <summary>
        /// Hàm F4 Nhap lai
        /// </summary>
        public void ClickESC()
        {
            try
            {
                // Same as ClickF3, but the reload and mark clearing happen only when LamMoi
                // returns true.
                bool flag = BaseClass.LamMoi(this.uTab, this.ultraTabPage_DanhSach.Tab.Active);
                if (this.ultraTabPage_DanhSach.Tab.Active && flag)
                {
                    this.uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    this.LoadTabByCheckState();
                    this.ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm F8 Nap du lieu
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                // Imports into the active detail form; on the list and attachment tabs nothing
                // happens.
                if (this.ultraTabPage_D01TS.Tab.Active)
                {
                    this._usercontrolD01Ts.NapDuLIeu();
                }
                if (this.ultraTabPageControl1.Tab.Active)
                {
                    this._usercontrolD03Ts.NapDuLIeu();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm F7 Saop chep du lieu
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (this.ultraTabPage_D01TS.Tab.Active)
                {
                        // Passes the period type as text, the period id parsed to int, and the
                        // period itself. A non-numeric id throws, and the catch below shows the
                        // exception.
                        this._usercontrolD01Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref),
                            Kykekhai);
                }
                if (this.ultraTabPageControl1.Tab.Active)
                {
                        this._usercontrolD03Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(this._idref),
                            Kykekhai);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
