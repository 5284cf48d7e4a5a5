/*
 * Hosts a tabbed editor for one declaration period. It combines a period panel, a list of document
 * types, two D03-TS grid editors and an attachment editor, each a user control docked into its own
 * panel. Choosing a period pushes its id, month and year into every child and reloads the list.
 * Checking a document type in the list shows or hides the matching tab and loads it. A full reload
 * starts one worker thread per tab to load; a locked counter closes the waiting form when the last
 * one ends. Saving validates the list, then each visible tab, and saves them in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.FrmUserControl;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXH.Base;

// ReSharper disable once CheckNamespace
namespace vBHXH.Frm
{
    /// <summary>
    /// Cấp, gia hạn thẻ BHYT cho học sinh, sinh viên
    /// </summary>
    public class _403HN_CapGiaHanTheBHYTChoHSSV : BaseDanhsach
    {
        /// <summary>
        /// Handler signatures for the form's events; only the string variant carries a message.
        /// </summary>
        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        /// <summary>
        /// CloseDialog is raised from the worker threads in the SendData methods and from the
        /// background worker's completion handler, and ShowDialog is raised by ShowWaiting, so a
        /// subscriber may be called off the UI thread.
        /// </summary>
        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// The child controls are created once in the constructor and live for the whole form;
        /// every handler below reaches them through these fields.
        /// </summary>
        private readonly _403HN_HSSV_DanhSachHoSo _usercontrolDs;
        private readonly D03TS_New _usercontrolD03TS;
        private readonly D03TS_DTK_HN _usercontrolD03TSDTK;
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Id of the current period record, kept as text; the loaders copy it into each child
        /// before loading, and F7_SaoChepDuLieu parses it back to an int.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set through HideButton; while true, ProcessCmdKey ignores the editing keys F2, F3, F5,
        /// F7, F8, F11 and Esc.
        /// </summary>
        private bool _checkkeys;
        bool _ktra;
        /// <summary>
        /// Error icon shown on a tab that fails validation, loaded lazily by ClickF5 and then
        /// reused.
        /// </summary>
        private Bitmap bmp;

        BackgroundWorker bgwInsert;

        #region delegate thread d03ts
        /// <summary>
        /// _lockTotal guards _totalThreadCount, which each loader thread increments once when it
        /// finishes; _totalThread is the number of threads started in one reload.
        /// </summary>
        private readonly object _lockTotal = new object();
        private int _totalThread = 0;
        private int _totalThreadCount = 0;
        #endregion

        /// <summary>
        /// Resource text naming the D03-TS DTK document type, read once and compared with the names
        /// the list control reports.
        /// </summary>
        private readonly string txtd03tsdtk = MainResource.txtD03TS_DTK;

        /// <summary>
        /// Set only by LoadKyKeKhai; the copy dialogs in F7_SaoChepDuLieu read its Loai and pass
        /// the whole record.
        /// </summary>
        private nhibernateCor.Domain.kykekhai Kykekhai { get; set; }

        /// <summary>
        /// Đặt tên cho TabPage D03TS, trả ra đối tượng đó
        /// </summary>
        public UltraTabPageControl D03TSTabPage
        {
            get
            {
                return ultraTabPage_D03TS;
            }
            set { ultraTabPage_D03TS = value; }
        }

        /// <summary>
        /// Đặt tên cho TabPage D03TSDTK, trả ra đối tượng đó
        /// </summary>
        public UltraTabPageControl D03TSDTKTabPage
        {
            get
            {
                return ultraTabPage_D03TSDTK;
            }
            set { ultraTabPage_D03TSDTK = value; }
        }

        /// <summary>
        /// Đặt tên cho TabPage Đính kèm, trả ra đối tượng đó
        /// </summary>
        public UltraTabPageControl DinhKem_TabPage
        {
            get
            {
                return ultraTabPageDinhKem;
            }
            set { ultraTabPageDinhKem = value; }
        }

        /// <summary>
        /// Builds the layout, then creates each child control, docks it into its panel and wires
        /// its events before any data is loaded.
        /// </summary>
        public _403HN_CapGiaHanTheBHYTChoHSSV()
        {
            try
            {
                InitializeComponent();

                #region cay thu tuc

                // Period-panel events are routed to the same public handlers LoadKyKeKhai calls,
                // so picking a period in the panel takes the same path as loading one from code.
                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                ControlsProcess.AddControlToPanel(panel_KyKeKhai, _usercontrolKyKeKhai, "", "");

                #endregion

                _usercontrolDs = new _403HN_HSSV_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach, _usercontrolDs, "", "");
                // Checking or unchecking a document type in the list arrives here and goes on to
                // SetDataFromChild.
                _usercontrolDs.CheckHoSo += CheckHoSo;

                _usercontrolD03TS = new D03TS_New(5);
                ControlsProcess.AddControlToPanel(panel_D03TS, _usercontrolD03TS, "", "");

                _usercontrolD03TSDTK = new D03TS_DTK_HN();
                ControlsProcess.AddControlToPanel(panel_D03TSDTK, _usercontrolD03TSDTK, "", "");


                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_DinhKem, _usercontrolDinhKem, "", "");

                // Turns off the cross-thread check for the whole process; the loader threads
                // started in SetDataFormChildTest set tab visibility through Invoke.
                Control.CheckForIllegalCrossThreadCalls = false;
                // The worker's DoWork runs ClickF5 and its completion handler closes the dialog
                // and reports success.
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                // Runs after all child controls have been added, so the tab order it sets covers
                // them too.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception);
            }
        }
        /// <summary>
        /// Hàm hiển thị dữ liệu thông tin cơ quan BHXH và kỳ kế khai khi form được gọi
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            // Only the first record is used; for example, a list of three periods loads
            // lstKyKeKhai[0] and ignores the rest. An empty list does nothing and leaves Kykekhai
            // unset.
            try
            {
                if (lstKyKeKhai.Count > 0)
                {

                    Kykekhai = lstKyKeKhai[0];

                    // Order matters: the D03-TS tabs are hidden and month and year are given to
                    // every child before SetIdRefAllTab reloads the list and starts the tab
                    // loaders, so the children already hold the period when they load.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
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
        /// Hàm set ID của record sau khi lưu vào bảng KyKeKhai
        /// Load lại form danh sách
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                // Stored before LoadTabByCheckState starts the loader threads, because each thread
                // copies _idref into its control.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                // Reloading the list refreshes LstDanhMucHs, which LoadTabByCheckState reads next
                // to decide which tabs to load.
                _usercontrolDs.Load_FormDanhSach();
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Hàm enable control danhsach
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Disabling the list blocks checking document types and so blocks opening the
                // document tabs from it.
                _usercontrolDs.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Hàm ẩn tất cả các tabpage khi mới load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Only the two D03-TS tabs are touched; the list tab and the attachment tab stay
                // as they are.
                D03TSTabPage.Tab.Visible = b;
                D03TSDTKTabPage.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hàm lấy giá trị kỳ kê khai trong bảng KyKeKhai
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
                // The list control takes month and year as text and the grid controls as ints;
                // month 3 becomes "3" for the list and stays 3 for the grids.
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
                _usercontrolD03TS.Thang = thang;
                _usercontrolD03TS.Nam = nam;

                _usercontrolD03TSDTK.Thang = thang;
                _usercontrolD03TSDTK.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Hàm disable button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // The int argument is not used; only the flag is kept.
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Hàm show hoặc disable các tabpage khi check danh mục chứng từ trong danh sách hồ sơ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="checkState"></param>
        /// <param name="i"></param>
        /// <param name="filename"></param>
        /// <param name="idLienket"></param>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienket)
        {
            // Forwards the list's check event unchanged; all the per-type logic is in
            // SetDataFromChild.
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
        /// Load các tabpage tương ứng với danh mục chứng từ có trạng thái là true
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // With no document types nothing is started, so the waiting form is not shown and
                // the form stays enabled.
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
        /// Synchronous counterpart of SetDataFormChildTest for a single document type, run on the
        /// UI thread when the user checks or unchecks it. Checking shows the tab and loads it for
        /// the current _idref; unchecking only hides it, so the control keeps what it had loaded.
        /// </summary>
        public void SetDataFromChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txtd03ts))
                {
                    if (check == true)
                    {
                        D03TSTabPage.Tab.Visible = true;
                        _usercontrolD03TS.IdRef = _idref;
                        _usercontrolD03TS.LoadForm();
                    }
                    else D03TSTabPage.Tab.Visible = false;
                }
                // Not chained with else to the D03TS test, so both tests run; the attachment test
                // is the else of this one and runs whenever the name is not the DTK name.
                if (i.Equals(txtd03tsdtk))
                {
                    if (check == true)
                    {
                        D03TSDTKTabPage.Tab.Visible = true;
                        _usercontrolD03TSDTK.IdRef = _idref;
                        _usercontrolD03TSDTK.LoadForm();

                    }
                    else D03TSDTKTabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check == true)
                    {
                        // A checked attachment becomes a row keyed by file name and link id;
                        // unchecking removes the row with the same link id.
                        Dictionary<string, string> keys = new Dictionary<string, string>
                        {
                            {"FileName", filename},
                            {"MaSoLienKet",idLienKet.ToString()}
                        };

                        _usercontrolDinhKem.Keys_Insert(keys);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet.ToString());
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Reloads the document tabs on worker threads. Slot 0 always holds the attachment loader,
        /// so count is at least 1. For example, items with D03TS checked and DTK unchecked give
        /// count 2, hide the DTK tab at once and start two threads. Unchecked types are hidden here
        /// on the UI thread; checked ones are shown by their thread.
        /// </summary>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                Thread[] _thread = new Thread[20];
                int count = 0;

                // Both counters are reset before any thread exists, so no thread from this reload
                // can see counts from an earlier one.
                _totalThread = 0;
                _totalThreadCount = 0;

                _thread[count] = new Thread(SendData_Dinhkem);
                count++;

                foreach (TrangThaiHoSo item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd03ts))
                    {
                        if (item.TrangThai)
                        {
                            _thread[count] = new Thread(SendData_D03TS);
                            count++;
                        }
                        else ultraTabPage_D03TS.Tab.Visible = false;
                    }
                    else if (item.TenHoSo.Equals(txtd03tsdtk))
                    {
                        if (item.TrangThai)
                        {
                            _thread[count] = new Thread(SendData_D03TSDTK);
                            count++;
                        }
                        else ultraTabPage_D03TSDTK.Tab.Visible = false;
                    }
                }

                // Since count is at least 1, the form is always disabled and the waiting form
                // shown; the last loader thread to finish enables the form and closes the waiting
                // form.
                if (count > 0)
                {
                    Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.threadwaiting);
                }
                // Set before any Start call, so every finishing thread compares against the final
                // total.
                _totalThread = count;

                if (count > 0)
                {
                    // Scans all 20 slots and starts the filled ones; empty slots stay null and are
                    // skipped.
                    for (int i = 0; i < 20; i++)
                    {
                        if (_thread[i] != null)
                        {
                            _thread[i].Start();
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
        /// Runs on a worker thread. Tab.Visible and the control calls are marshalled to the UI
        /// thread with Invoke.
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Each Invoke blocks this worker until the UI thread has run the step, so the tab is
            // shown, the type and id are set and LoadForm runs in that order, all on the UI
            // thread.
            Invoke((Action)(() => DinhKem_TabPage.Tab.Visible = true));
            Invoke((Action)(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            Invoke((Action)(() => _usercontrolDinhKem.IdRef = _idref));
            Invoke((Action)(() => _usercontrolDinhKem.LoadForm()));
            // Whichever thread raises the count to the total does the cleanup. With a total of 2,
            // the first finisher moves it to 1 and leaves; the second moves it to 2, raises
            // CloseDialog, enables the form and closes the waiting form.
            lock (_lockTotal)
            {
                _totalThreadCount += 1;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    // The enable goes through the thread-safe helper because this code still runs
                    // on the worker thread.
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke((Action)(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Raises ShowDialog on the caller's thread.
        /// </summary>
        public void ShowWaiting()
        {
            ShowDialog(null);
        }
        /// <summary>
        /// Same pattern as SendData_Dinhkem for the D03-TS tab: show, set the id, load on the UI
        /// thread, then count this thread as finished under the lock.
        /// </summary>
        public void SendData_D03TS()
        {
            Invoke((Action)(() => D03TSTabPage.Tab.Visible = true));
            Invoke((Action)(() => _usercontrolD03TS.IdRef = _idref));
            Invoke((Action)(() => _usercontrolD03TS.LoadForm()));
            // The increment and the comparison are under one lock, so two threads finishing
            // together cannot both skip or both run the cleanup.
            lock (_lockTotal)
            {
                _totalThreadCount += 1;

                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke((Action)(() => KillThread()));
                }
            }
        }

        /// <summary>
        /// Same pattern for the D03-TS DTK tab.
        /// </summary>
        public void SendData_D03TSDTK()
        {
            Invoke((Action)(() => D03TSDTKTabPage.Tab.Visible = true));
            Invoke((Action)(() => _usercontrolD03TSDTK.IdRef = _idref));
            Invoke((Action)(() => _usercontrolD03TSDTK.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount += 1;
                if (_totalThreadCount == _totalThread)
                {
                    CloseDialog(null);
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke((Action)(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// Hàm thực hiện kill thread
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
        /// Kiểm tra tabpage nào đang mở để hiển thị button sao chép
        /// </summary>
        public void CheckFormSaochep()
        {
            // Sets the toolbar for whichever tab is active. The two grid tabs enable copy, import,
            // refresh, the template link and the row-key hints and focus their grid; the list tab
            // turns them all off; the attachment tab keeps only the row-key hints. btnXoa is
            // disabled only on the attachment tab, and the final else enables it and btnLamMoi on
            // every other tab.
            try
            {
                if (ultraTabPage_D03TS.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD03TS.FocusElement();
                }
                if (ultraTabPage_D03TSDTK.Tab.Active)
                {
                    _ktra = false;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                    btnLamMoi.Enabled = true;
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    _usercontrolD03TSDTK.FocusElement();
                }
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
        /// <summary>
        /// Thực hiện thread, gọi CloseForm tại vị trí cần kill
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result comes from ClickF5 through bgwInsert_DoWork; a success message is shown
            // only for true.
            CloseDialog(null);
            bool a = (bool)e.Result;

            if (a)
            {
                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// bgwInsert_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The result is left unset when ClickF5 throws.
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Runs on every tab switch, so the toolbar always reflects the newly selected tab.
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
                // Only the two grid tabs have a template file; on other tabs the link does
                // nothing.
                if (ultraTabPage_D03TS.Tab.Active || ultraTabPage_D03TSDTK.Tab.Active)
                {
                    if (ultraTabPage_D03TS.Tab.Active)
                    {
                        _usercontrolD03TS.FileMau();
                    }
                    if (ultraTabPage_D03TSDTK.Tab.Active)
                    {
                        _usercontrolD03TSDTK.FileMau();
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
                // Asks for confirmation first; ClickF5 shows its own error messages, so only
                // success is reported here.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    var a = ClickF5();
                    if (a)
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            // Also reached through F12 in ProcessCmdKey.
            FormatProcess.ApplicationExit(this);
        }

        /// <summary>
        /// F1, F4 and F12 always work; the other editing keys are skipped while _checkkeys is set.
        /// F3 and Esc also do nothing on the attachment tab. F12 returns true so the key is
        /// consumed; every other key, including the empty F6, F9 and F10 cases, is also passed to
        /// the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F3:
                        if (_checkkeys) break;
                        if (!ultraTabPageDinhKem.Tab.Active) ClickF3();
                        break;
                    case Keys.F5:
                        if (_checkkeys) break;
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                            {
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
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
                        return true;
                    case Keys.F2:
                        if (_checkkeys) break;
                        ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys) break;
                        if (!ultraTabPageDinhKem.Tab.Active)
                            ClickEsc();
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
                // On an exception the key is still handed to the base handler, so normal key
                // handling continues.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        public void ClickEsc()
        {
            // The tab control and whether the list tab is active go to BaseClass.LamMoi. Only when
            // it returns true and the list tab is active are the document tabs reloaded, the list
            // tab reselected and the error icons cleared.
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();

                }
        }
        public void ClickF3()
        {
            // Same flow as ClickEsc with BaseClass.Xoa: after a delete made from the list tab, the
            // list tab is reselected and the document tabs and icons are refreshed.
            bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);
            if (valid && ultraTabPage_DanhSach.Tab.Active)
            {
                uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                LoadTabByCheckState();
                ReserTabpage();
            }
        }
        private void ReserTabpage()
        {
            // Clears the error icons that ClickF5 sets on the list and the two grid tabs; the
            // attachment tab's icon is not cleared here.
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_D03TSDTK.Tab.Appearance.Image = null;
            ultraTabPage_D03TS.Tab.Appearance.Image = null;
        }

        private void F8_NapDuLieu()
        {
            // Import applies only to the active grid tab; on other tabs F8 does nothing.
            if (ultraTabPage_D03TS.Tab.Active || ultraTabPage_D03TSDTK.Tab.Active)
            {
                if (ultraTabPage_D03TS.Tab.Active)
                {
                    _usercontrolD03TS.NapDuLIeu();
                }
                if (ultraTabPage_D03TSDTK.Tab.Active)
                {
                    _usercontrolD03TSDTK.NapDuLIeu();
                }
            }
        }
        private void F7_SaoChepDuLieu()
        {
            if (ultraTabPage_D03TS.Tab.Active)
            {
                // Needs a loaded period: Kykekhai must be set and _idref must parse as an int, or
                // the exception reaches the caller's catch and is shown.
                _usercontrolD03TS.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
            if (ultraTabPage_D03TSDTK.Tab.Active)
            {
                _usercontrolD03TSDTK.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref), Kykekhai);
            }
        }
        public bool ClickF5()
        {
            // The waiting form opens first and is closed on every return path below.
            ZThreadLoadingFrm.ShowForm(MainResource.threadwaiting);
            Assembly _assembly = Assembly.GetExecutingAssembly();
            Stream _imageStream;
            // The manifest stream is requested only while bmp is still null, so the bitmap is
            // built once. If the resource is missing, bmp stays null and failed tabs get no icon.
            _imageStream = bmp == null ? _assembly.GetManifestResourceStream(MainResource.txtImageError) : null;
            if (_imageStream != null)
            {
                bmp = new Bitmap(_imageStream);
            }
            bool ktra = true;
            // The list is checked first; if it fails, nothing else is validated or saved and the
            // list tab gets the error icon.
            bool ktraDs = _usercontrolDs.ValidateData();
            bool ktraD03TS = true;
            bool ktraD03TSDTK = true;
            bool ktraDinhKem = true;
            if (!ktraDs)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(MainResource.msgErrorThoughojsvien, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ultraTabPage_DanhSach.Tab.Appearance.Image = bmp;
                ktra = false;
                return false;
            }
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            #region Nếu tồn tại tabpage lêu tiến hành kiểm tra thông tin
            // Collects one Error_Tabpage line per flagged tab, inserted into the msgErrorGhi
            // message at the end.
            StringBuilder strSb = new StringBuilder();

            if (ultraTabPage_D03TS.Tab.Visible)
            {
                // A true result from a child's ValidateData puts the error icon on its tab, adds
                // its name to the message and sets ktra to false; a false result clears the icon
                // and lets that child save below.
                ktraD03TS = _usercontrolD03TS.ValidateData();
                if (!ktraD03TS)
                {
                    ultraTabPage_D03TS.Tab.Appearance.Image = null;

                }
                else
                {
                    ultraTabPage_D03TS.Tab.Appearance.Image = bmp;
                    ktra = false;
                    strSb.Append(string.Format(MainResource.Error_Tabpage, "D03-TS"));
                }
            }
            if (ultraTabPage_D03TSDTK.Tab.Visible)
            {
                ktraD03TSDTK = _usercontrolD03TSDTK.ValidateData();
                if (!ktraD03TSDTK)
                {
                    ultraTabPage_D03TSDTK.Tab.Appearance.Image = null;

                }
                else
                {
                    ultraTabPage_D03TSDTK.Tab.Appearance.Image = bmp;
                    ktra = false;
                    strSb.Append(string.Format(MainResource.Error_Tabpage, "D03-TS DTK-ĐH-CĐ-TCCN"));
                }
            }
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
                    ktra = false;
                    strSb.Append(String.Format(MainResource.Error_Tabpage, "Đính kèm"));
                }
            }
            #endregion
            // ktraDs is always true here because the false case returned earlier.
            if (ktraDs)
            {
                // Saves in a fixed order: the list, then D03-TS, D03-TS DTK and the attachments,
                // each tab only if visible and not flagged. For example, with D03-TS flagged, the
                // list and the attachments are still saved and the message names D03-TS.
                _usercontrolDs.Ghi_DanhSachHoSo();

                if (ultraTabPage_D03TS.Tab.Visible)
                {
                    if (!ktraD03TS)
                        _usercontrolD03TS.SaveAndLoad();
                }
                if (ultraTabPage_D03TSDTK.Tab.Visible)
                {
                    if (!ktraD03TSDTK)
                        _usercontrolD03TSDTK.SaveAndLoad();
                }
                if (ultraTabPageDinhKem.Tab.Visible)
                {
                    if (!ktraDinhKem)
                        _usercontrolDinhKem.SaveAndLoad();
                }
            }
            // When any tab was flagged, the result is false even though the unflagged parts above
            // were already saved.
            if (!ktra)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(string.Format(MainResource.msgErrorGhi, strSb.ToString()), MainResource.textCaption, MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
                return false;
            }
            ZThreadLoadingFrm.CloseForm();
            return ktra;
        }

        public void ClickInsert()
        {
            // Insert acts on the active tab only. On the attachment tab it adds a row with file
            // name "Clipboard" and link id "0".
            if (ultraTabPage_D03TS.Tab.Active) _usercontrolD03TS.Keys_Insert();
            else if (ultraTabPage_D03TSDTK.Tab.Active) _usercontrolD03TSDTK.Keys_Insert();
            else if (ultraTabPageDinhKem.Tab.Active)
            {
                Dictionary<string, string> key = new Dictionary<string, string>
                {
                    {"FileName", "Clipboard"},
                    {"MaSoLienKet","0"}
                };

                _usercontrolDinhKem.Keys_Insert(key);
            }
        }
        public void ClickF11()
        {
            // F11 deletes the current row on the active tab; on the list tab it does nothing.
            if (ultraTabPage_D03TS.Tab.Active) _usercontrolD03TS.XoaDong();
            else if (ultraTabPage_D03TSDTK.Tab.Active) _usercontrolD03TSDTK.XoaDong();
            else if (ultraTabPageDinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        /// <summary>
        /// Standard disposal of the designer container before the base form is disposed.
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
        /// Designer layout: a tab control with the list tab and three document tabs, a period panel
        /// docked left and a toolbar docked at the bottom. The two D03-TS tabs start hidden, and
        /// the period panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D03TS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TS = new System.Windows.Forms.Panel();
            this.ultraTabPage_D03TSDTK = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_D03TSDTK = new System.Windows.Forms.Panel();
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
            this.ultraTabPage_D03TS.SuspendLayout();
            this.ultraTabPage_D03TSDTK.SuspendLayout();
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
            // ultraTabPage_D03TS
            // 
            this.ultraTabPage_D03TS.Controls.Add(this.panel_D03TS);
            this.ultraTabPage_D03TS.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D03TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D03TS.Name = "ultraTabPage_D03TS";
            this.ultraTabPage_D03TS.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D03TS
            // 
            this.panel_D03TS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TS.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D03TS.Name = "panel_D03TS";
            this.panel_D03TS.Size = new System.Drawing.Size(632, 197);
            this.panel_D03TS.TabIndex = 0;
            // 
            // ultraTabPage_D03TSDTK
            // 
            this.ultraTabPage_D03TSDTK.Controls.Add(this.panel_D03TSDTK);
            this.ultraTabPage_D03TSDTK.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D03TSDTK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D03TSDTK.Name = "ultraTabPage_D03TSDTK";
            this.ultraTabPage_D03TSDTK.Size = new System.Drawing.Size(632, 197);
            // 
            // panel_D03TSDTK
            // 
            this.panel_D03TSDTK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_D03TSDTK.Location = new System.Drawing.Point(0, 0);
            this.panel_D03TSDTK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_D03TSDTK.Name = "panel_D03TSDTK";
            this.panel_D03TSDTK.Size = new System.Drawing.Size(632, 197);
            this.panel_D03TSDTK.TabIndex = 0;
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
            this.uTab.Controls.Add(this.ultraTabPage_D03TS);
            this.uTab.Controls.Add(this.ultraTabPage_D03TSDTK);
            this.uTab.Controls.Add(this.ultraTabPageDinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(636, 227);
            this.uTab.TabIndex = 24;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách hồ sơ";
            ultraTab2.TabPage = this.ultraTabPage_D03TS;
            ultraTab2.Text = "D03-TS";
            ultraTab2.Visible = false;
            ultraTab3.TabPage = this.ultraTabPage_D03TSDTK;
            ultraTab3.Text = "D03-TS DTK-ĐH-CĐ-TCCN";
            ultraTab3.Visible = false;
            ultraTab4.TabPage = this.ultraTabPageDinhKem;
            ultraTab4.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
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
            this.panel_KyKeKhai.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.btnDong.Text = "Đóng";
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
            this.btnGhi.Text = "Ghi";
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
            this.lbfilemau.Text = "File Mẫu";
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
            this.btnXoa.Text = "Xóa";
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
            this.btnLamMoi.Text = "Làm mới (ESC)";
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
            this.btnSaoChep.Text = "Sao chép (F7)";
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
            this.btnNapDuLieu.Text = "Nạp dữ liệu (F8)";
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
            this.lbInsert.Text = "[Insert]: Thêm dòng";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "[F11]: Xoá dòng";
            // 
            // Frm403HN_CapGiaHanTheBHYTChoHSSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Frm403HN_CapGiaHanTheBHYTChoHSSV";
            this.Size = new System.Drawing.Size(850, 293);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D03TS.ResumeLayout(false);
            this.ultraTabPage_D03TSDTK.ResumeLayout(false);
            this.ultraTabPageDinhKem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Each tab page holds one fill-docked panel, and the constructor places that tab's user
        /// control into it.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D03TS;
        private System.Windows.Forms.Panel panel_D03TS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D03TSDTK;
        private System.Windows.Forms.Panel panel_D03TSDTK;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageDinhKem;
        private System.Windows.Forms.Panel panel_DinhKem;
        /// <summary>
        /// Bottom toolbar whose buttons CheckFormSaochep enables or disables for the active tab.
        /// </summary>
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
    }
}
