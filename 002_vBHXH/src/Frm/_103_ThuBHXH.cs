/*
 * Hosts a tabbed data-entry screen that joins a period picker, a list of dossier items and one
 * user control per declaration form, and sends buttons and function keys to whichever tab is
 * active. The KyKeKhai control is wired through five events to SetIdRefAllTab, Load_DanhSach,
 * Hide_All_TabControl, SetNgayThang and HideButton, and LoadKyKeKhai calls the same handlers
 * directly in a fixed order. Setting the id reloads the list, then SetDataFormChildTest starts one
 * worker thread per checked item to show and load its tab. Later ticks in the list go through
 * SetDataFormChild one tab at a time. Saving through ClickF5 validates the list and every visible
 * tab and writes nothing unless all pass, so tab visibility is state shared by loading,
 * validation, saving and the key handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Threading;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using System.Reflection;
using nhibernateCor.ServiceImp;
using vBHXH.FrmUserControl;


namespace vBHXH.Frm
{
    public partial class _103_ThuBHXH : BaseDanhsach
    {
        #region code Class
        #region khai bao bien
        /// <summary>
        /// Period-picker control whose five events call back into this form; the F1 and F4 keys are
        /// passed straight to it.
        /// </summary>
        readonly KyKeKhai _usercontrolKyKeKhai;
        /// <summary>
        /// List control holding the dossier items: its LstDanhMucHs feeds LoadTabByCheckState, and
        /// its CheckHoSo event feeds SetDataFormChild.
        /// </summary>
        readonly _103_DanhSachHoSo _usercontrolDs;
        readonly TK01_TS _usercontrolTk01Ts;
        /// <summary>
        /// Three instances of the same TK02_TS control, told apart only by the Loai value given in
        /// the constructor and set again before each load in SetDataFormChild.
        /// </summary>
        readonly TK02_TS _usercontrolTk02Ts1;
        readonly TK02_TS _usercontrolTk02Ts2;
        readonly TK02_TS _usercontrolTk02Ts3;
        /// <summary>
        /// Created in the constructor with a D02TSLoai chosen from the period's Loai; its
        /// ChangeData event pushes grid changes into the TK01 control.
        /// </summary>
        readonly D02TSFix _usercontrolD02Ts;
        /// <summary>
        /// Two D01b_TS instances built with "1" and "2"; the first sits on _ultraTabPageD01BTS_1,
        /// the second on the tab labelled 1034.
        /// </summary>
        readonly D01b_TS _usercontrolD01BTs1;
        readonly D01b_TS _usercontrolD01BTs2;
        readonly Dinh_Kem _usercontrolDinhKem;
        /// <summary>
        /// Current period id as text. Every child control receives it as IdRef before loading, and
        /// F7 parses it with int.Parse, so it has to hold an integer string when copy is used; a
        /// non-numeric value throws and is reported by the catch in F7_SaoChepDuLieu.
        /// </summary>
        private string _idref;
        /// <summary>
        /// Set by HideButton; while true, ProcessCmdKey ignores F2, F3, F5, F7, F8, F11 and Escape,
        /// and only F1, F4 and F12 keep working.
        /// </summary>
        private bool _checkkeys;
        private bool isDinhkem;
        /// <summary>
        /// Lock object guarding _totalThreadCount, which several worker threads increment.
        /// </summary>
        private object _lockTotal;
        /// <summary>
        /// Number of worker threads queued by the latest SetDataFormChildTest run; the worker whose
        /// increment makes _totalThreadCount equal to this value re-enables the form and closes the
        /// loading window.
        /// </summary>
        private int _totalThread;
        /// <summary>
        /// Count of workers that have finished; reset to 0 at the start of each
        /// SetDataFormChildTest run.
        /// </summary>
        private int _totalThreadCount;
        /// <summary>
        /// Error icon kept by ClickF5 after its first successful read from the assembly resources,
        /// so later saves do not read the stream again.
        /// </summary>
        private Bitmap _imageError;

        public delegate void CustomHandler(object sender);
        /// <summary>
        /// Raised by ShowWaiting with a null sender.
        /// </summary>
        public event CustomHandler ShowDialog;

        public delegate void CustomHandler1(object sender);
        public event CustomHandler1 CloseDialog;

        public delegate void CustomHandler2(object sender, string msg);
        public event CustomHandler2 UpdateDialog;

        public delegate void CustomHandler3(object sender);
        public event CustomHandler3 ShowThreadLoading;

        public delegate void CustomHandler4(object sender);
        public event CustomHandler4 KillThreadLoading;

        /// <summary>
        /// Exposes the D02 tab page. Reads and writes go to the same field the rest of the class
        /// uses, so replacing it through the setter changes which page later visibility and
        /// validation code touch.
        /// </summary>
        public UltraTabPageControl D02TS_TabPage
        {
            get { return ultraTabPage_D02TS; }
            set { ultraTabPage_D02TS = value; }
        }

        /// <summary>
        /// Exposes _ultraTabPageD01BTS_1, the tab shown for D01B_TS items and also for
        /// txtD01bTS1034 items.
        /// </summary>
        public UltraTabPageControl D01BTsTabPage
        {

            get { return _ultraTabPageD01BTS_1; }
            set { _ultraTabPageD01BTS_1 = value; }
        }

        public UltraTabPageControl TK01TSTabPage
        {
            get { return _ultraTabPageTK01TS; }
            set { _ultraTabPageTK01TS = value; }
        }

        public UltraTabPageControl TK02TSTabPage
        {
            get { return ultraTabPageTK02TS1; }
            set { ultraTabPageTK02TS1 = value; }
        }

        public UltraTabPageControl DinhKem_TabPage
        {
            get { return ultraTabPage_DinhKem; }
            set { ultraTabPage_DinhKem = value; }
        }

        /// <summary>
        /// Period being edited; set by the constructor, replaced by LoadKyKeKhai, and read for its
        /// Loai by the D02 setup and by F7 copy.
        /// </summary>
        private kykekhai Kykekhai { get; set; }

        #endregion
        /// <summary>
        /// Builds every child control, wires their events and hosts each in its panel. Any
        /// exception is shown and the constructor returns, so readonly controls not yet created at
        /// the point of failure stay null.
        /// </summary>
        public _103_ThuBHXH(kykekhai kykekhai)
        {
            // Starting id, used until SetIdRefAllTab supplies the period's own id.
            _idref = "195852";
            isDinhkem = false;
            CloseDialog = null;
            UpdateDialog = null;
            ShowThreadLoading = null;
            KillThreadLoading = null;
            // The thread bookkeeping is created here so any later load can count its workers.
            _lockTotal = new object();
            _totalThread = 0;
            _totalThreadCount = 0;

            try
            {
                // InitializeComponent creates the panels that host the child controls, so it has
                // to run before any of them are added.
                InitializeComponent();
                //Load control cho cac user control
                _usercontrolKyKeKhai = new KyKeKhai();
                // Each event maps to one public method of this form, the same methods LoadKyKeKhai
                // calls directly.
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;

                _usercontrolDs = new _103_DanhSachHoSo();
                // ControlsProcess.AddControlToPanel hosts each user control inside the docked
                // panel that fills its tab page.
                ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs);
                // Ticking or unticking an item in the list reaches SetDataFormChild through this
                // handler.
                _usercontrolDs.CheckHoSo += CheckHoSo;


                _usercontrolTk01Ts = new TK01_TS(0);
                ControlsProcess.AddControlToPanel(panel_TK01TS, _usercontrolTk01Ts);


                // Loai is set here so each TK02 instance knows its kind from the start;
                // SetDataFormChild sets it again before reloading.
                _usercontrolTk02Ts1 = new TK02_TS() { Loai = hs_TK02TS_dtService.Loai.NoiElbevoXuyen };
                ControlsProcess.AddControlToPanel(panel_TK02TS1, _usercontrolTk02Ts1);

                _usercontrolTk02Ts2 = new TK02_TS() { Loai = hs_TK02TS_dtService.Loai.DonVi };
                ControlsProcess.AddControlToPanel(panel_TK02TS2, _usercontrolTk02Ts2);

                _usercontrolTk02Ts3 = new TK02_TS() { Loai = hs_TK02TS_dtService.Loai.Khoi };
                ControlsProcess.AddControlToPanel(panel_TK02TS3, _usercontrolTk02Ts3);

                Kykekhai = kykekhai;

                // Picks the D02 variant from the period kind. For example, a period whose Loai
                // prints as Quy2 gets BHXHQua7Thong, Quy1 gets BHXH, and Quy3, Quy4, BaoLuu and
                // any other value all get BN. The switch compares Loai.ToString(), so it depends
                // on the exact member names.
                switch (Kykekhai.Loai.ToString())
                {
                    case "Quy1":
                        _usercontrolD02Ts = new D02TSFix(D02TSLoai.BHXH);
                        break;
                    case "Quy2":
                        _usercontrolD02Ts = new D02TSFix(D02TSLoai.BHXHQua7Thong);
                        break;
                    case "Quy3":
                    case "Quy4":
                    case "BaoLuu":
                        _usercontrolD02Ts = new D02TSFix(D02TSLoai.BN);
                        break;
                    default:
                        _usercontrolD02Ts = new D02TSFix(D02TSLoai.BN);
                        break;
                }
                // Each D02 change is forwarded to the TK01 control through
                // _usercontrolD02Ts_ChangeData.
                _usercontrolD02Ts.ChangeData += _usercontrolD02Ts_ChangeData;
                ControlsProcess.AddControlToPanel(panel_D02TS, _usercontrolD02Ts);

                _usercontrolD01BTs1 = new D01b_TS("1");
                ControlsProcess.AddControlToPanel(panel_D01bTS2, _usercontrolD01BTs1);
                _usercontrolD01BTs2 = new D01b_TS("2");
                ControlsProcess.AddControlToPanel(panel_D01bTS3, _usercontrolD01BTs2);

                _usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem);

                // Renumbers tab order across the whole form; it runs after every child control has
                // been added so they are all included.
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                // Xoa Phim tat cua phim Tab doi voi user control
                var list = new List<KeyActionMappingBase>();
                // Ctrl+Tab and Ctrl+Shift+Tab mappings on the tab control are gathered first and
                // removed afterwards, because removing from KeyActionMappings while foreach walks
                // it would change the collection under the enumerator. With them gone, those keys
                // no longer switch tabs and reach the controls inside the pages.
                foreach (var keyActionMappingBase in uTab.KeyActionMappings)
                {
                    if (keyActionMappingBase.KeyCode == Keys.Tab && keyActionMappingBase.SpecialKeysRequired == SpecialKeys.Ctrl)
                    {
                        list.Add(keyActionMappingBase);
                    }
                    if (keyActionMappingBase.KeyCode == Keys.Tab && keyActionMappingBase.SpecialKeysRequired == (SpecialKeys.Ctrl | SpecialKeys.Shift))
                    {
                        list.Add(keyActionMappingBase);
                    }
                }
                foreach (var keyActionMappingBase in list)
                {
                    uTab.KeyActionMappings.Remove(keyActionMappingBase);
                }
            }
            catch (Exception ex)
            {
                // Setup failures are reported through FormatProcess.ShowException instead of
                // propagating to the caller.
                FormatProcess.ShowException(ex, false);
            }
        }

        #region  _usercontrolD02Ts_ChangeData
        /// <summary>
        /// Forwards D02 changes to the TK01 control: the sender is cast to UltraGrid and passed
        /// with the change's dicMap_TK01_D02, so the event has to be raised with the grid as sender
        /// or the cast throws.
        /// </summary>
        void _usercontrolD02Ts_ChangeData(object sender, D02TSFix.DataChangeEventArgs dataChange)
        {
            _usercontrolTk01Ts.GetData((UltraGrid)sender, dataChange.dicMap_TK01_D02);
        }
        #endregion
        #endregion

        #region Set Controls
        #region // set T,N
        /// <summary>
        /// SetNgayThang
        /// điều chỉnh ngày tháng return
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                // Event-shaped wrapper around GanThangNam; the sender is ignored.
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// GanThangNam
        /// </summary>
        /// <param name="thang"></param>
        /// <param name="nam"></param>
        public void GanThangNam(int thang, int nam)
        {
            try
            {
                // The D02 control takes month and year as numbers while the list control takes
                // them as strings, so thang 3 reaches the list as "3".
                _usercontrolD02Ts.Thang = thang;
                _usercontrolD02Ts.Nam = nam;
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion

        #region // Load_DanhSach
        /// <summary>
        /// Load_DanhSach
        /// </summary>
        /// <param name="sender"></param>
        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                // Clears every tab's icon, including error icons left by an earlier ClickF5, then
                // enables or disables the whole tab control with b.
                foreach (var ultraTab in uTab.Tabs)
                {
                    ultraTab.Appearance.Image = null;
                }
                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion

        #region LoadKyKeKhai
        /// <summary>
        /// LoadKyKeKhai
        /// load tat ca tab page return
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
        {
            try
            {
                // Only the first period in the list is used; an empty list leaves the form
                // untouched.
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    // Order: hide the form tabs, clear icons and enable the tab strip, set month
                    // and year, unlock the function keys, then set the id, which reloads the list
                    // and starts loading the checked tabs.
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);

                    // Tabs[0] is the list tab, which Hide_All_TabControl never hides, so the view
                    // returns to it after a reload.
                    if (uTab.Tabs.Count > 0)
                    {
                        uTab.SelectedTab = uTab.Tabs[0];
                        uTab.ActiveTab = uTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion
        #region SetIdRefAllTab
        /// <summary>
        /// SetIdRefAllTab
        /// xet idref cho tap danh muc to khai return
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="idRef"></param>
        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                // Stores the id and hands it to every child control. The list is reloaded with the
                // new id before LoadTabByCheckState reads the list's items, so the tabs that open
                // follow the new period's state.
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();

                _usercontrolTk01Ts.IdRef = idRef;

                _usercontrolTk02Ts1.IdRef = idRef;
                _usercontrolTk02Ts2.IdRef = idRef;
                _usercontrolTk02Ts3.IdRef = idRef;

                _usercontrolD02Ts.IdRef = idRef;

                _usercontrolD01BTs1.IdRef = idRef;
                _usercontrolD01BTs2.IdRef = idRef;

                _usercontrolDinhKem.IdRef = idRef;
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion
        #endregion

        #region load trang thai ho so (check true false)
        /// <summary>
        /// LoadTabByCheckState
        /// set trang thai
        /// </summary>
        public void LoadTabByCheckState()
        {
            try
            {
                // Nothing is loaded when the list has no items; otherwise the whole list goes to
                // SetDataFormChildTest, which starts workers for the checked ones and hides the
                // unchecked tabs.
                if (_usercontrolDs.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(_usercontrolDs.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region Hide Controls
        #region // Ẩn hiện tab control
        /// <summary>
        /// Hide_All_TabControl
        /// an tat ca htab truoc khi  goi dich vu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="b"></param>
        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                // Hides or shows the seven form tabs together; the list tab and the attachment tab
                // are left as they are. Passing true shows all seven without loading any of them.
                D02TS_TabPage.Tab.Visible = b;
                _ultraTabPageD01BTS_1.Tab.Visible = b;
                _ultraTabPageD01BTs_2.Tab.Visible = b;
                TK01TSTabPage.Tab.Visible = b;
                ultraTabPageTK02TS1.Tab.Visible = b;
                ultraTabPageTK02TS2.Tab.Visible = b;
                ultraTabPageTK02TS3.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #endregion

        #region Set Form
        #region CheckHoSo
        /// <summary>
        /// CheckHoSo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="checkState"></param>
        /// <param name="i"></param>
        /// <param name="filename"></param>
        /// <param name="idLienKet"></param>
        public void CheckHoSo(object sender, bool checkState, string i, string filename, string idLienKet)
        {
            try
            {
                // The list control reports one item at a time: its checked state, its form name in
                // i, and for attachments a file name and link id.
                SetDataFormChild(checkState, i, filename, idLienKet);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region //SetDataFormchild
        /// <summary>
        /// SetDataFormChild
        /// xet du liệu cho các tab
        /// </summary>
        /// <param name="check"></param>
        /// <param name="i"></param>
        /// <param name="filename"></param>
        /// <param name="idLienKet"></param>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {

            try
            {

                // Each branch matches i against one form name. Checking shows the tab and reloads
                // its control with the current _idref; unchecking only hides the tab and leaves
                // the control's data as it is.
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
                        D02TS_TabPage.Tab.Visible = false;
                    }
                }
                if (i.Equals(MainResource.txttk01ts))
                {
                    if (check)
                    {
                        TK01TSTabPage.Tab.Visible = true;
                        _usercontrolTk01Ts.IdRef = _idref;
                        _usercontrolTk01Ts.LoadForm();

                    }
                    else
                        TK01TSTabPage.Tab.Visible = false;
                }
                // The TK02 names are built as "ts" plus LayLoai of the kind, lower-cased here; a
                // match for NoiElbevoXuyen, DonVi or Khoi selects the first, second or third TK02
                // control.
                if (i.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.NoiElbevoXuyen).ToLower()))
                {
                    if (check)
                    {
                        ultraTabPageTK02TS1.Tab.Visible = true;
                        _usercontrolTk02Ts1.IdRef = _idref;
                        // Loai is set again right before LoadForm so the control loads data of its
                        // own kind.
                        _usercontrolTk02Ts1.Loai = hs_TK02TS_dtService.Loai.NoiElbevoXuyen;
                        _usercontrolTk02Ts1.LoadForm();

                    }
                    else
                        ultraTabPageTK02TS1.Tab.Visible = false;
                }
                if (i.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.DonVi).ToLower()))
                {
                    if (check)
                    {
                        ultraTabPageTK02TS2.Tab.Visible = true;
                        _usercontrolTk02Ts2.IdRef = _idref;
                        _usercontrolTk02Ts2.Loai = hs_TK02TS_dtService.Loai.DonVi;
                        _usercontrolTk02Ts2.LoadForm();

                    }
                    else
                        ultraTabPageTK02TS2.Tab.Visible = false;

                }
                if (i.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.Khoi).ToLower()))
                {
                    if (check)
                    {
                        ultraTabPageTK02TS3.Tab.Visible = true;
                        _usercontrolTk02Ts3.IdRef = _idref;
                        _usercontrolTk02Ts3.Loai = hs_TK02TS_dtService.Loai.Khoi;
                        _usercontrolTk02Ts3.LoadForm();

                    }
                    else
                        ultraTabPageTK02TS3.Tab.Visible = false;
                }

                // D01B_TS drives the first D01b control; the next test, on D01B_TS1034, drives the
                // second.
                if (i.Equals(MainResource.D01B_TS))
                {
                    if (check)
                    {
                        _ultraTabPageD01BTS_1.Tab.Visible = true;
                        _usercontrolD01BTs1.IdRef = _idref;
                        _usercontrolD01BTs1.LoadForm();
                    }
                    else
                        _ultraTabPageD01BTS_1.Tab.Visible = false;

                }
                // The attachment branch is the else of this test, so it is only tried when i is
                // not D01B_TS1034. It does not reload the attachment tab; it adds or removes one
                // row.
                if (i.Equals(MainResource.D01B_TS1034))
                {
                    if (check)
                    {
                        _ultraTabPageD01BTs_2.Tab.Visible = true;
                        _usercontrolD01BTs2.IdRef = _idref;
                        _usercontrolD01BTs2.LoadForm();
                    }
                    else
                        _ultraTabPageD01BTs_2.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        // A checked attachment adds a row carrying the file name under
                        // Dona_VBDinhKem and the link id under DonA_ID; an unchecked one removes
                        // the row with that link id.
                        var dicData = new Dictionary<string, string>
                    {
                        {MainResource.Dona_VBDinhKem, filename},
                        {MainResource.DonA_ID, idLienKet}
                    };
                        _usercontrolDinhKem.Keys_Insert(dicData);
                    }
                    else
                        _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion


        #region // thread
        /// <summary>
        /// SendData_Dinhkem
        /// load du lieu trong csdl vao cac truong trong form
        /// </summary>
        public void SendData_Dinhkem()
        {
            // Runs on a worker thread. Every control access is marshalled to the UI thread with
            // Invoke, which blocks this worker until the UI thread has run the action, so the four
            // steps happen in order.
            Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            //chi goi ham set loại không qua thread
            Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = 0));
            Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            // The shared counter is raised under _lockTotal, so one worker sees it reach
            // _totalThread, and that worker re-enables the form and closes the loading window.
            // Example: with three workers, the first two raise the count to 1 and 2 and stop
            // there; the third raises it to 3 and finishes the run.
            lock (_lockTotal)
            {

                _totalThreadCount = _totalThreadCount + 1;


                if (_totalThreadCount == _totalThread)
                {
                    // ThreadProcess.SetPropertyThreadSafe sets Enabled from the worker thread,
                    // undoing the disable done when the workers were started.
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }

            }
        }
        /// <summary>
        /// SetDataFormChildTest
        /// load du lieu dua vao trang thai check
        /// gan cac gia tri vao
        /// </summary>
        /// <param name="items"></param>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                // Builds one thread per checked item plus one for attachments, then starts them
                // all. Slot 0 always holds the attachment thread, so index starts at 1 and the
                // attachment tab is reloaded on every run. The array has 20 slots.
                var threads = new Thread[20];
                var index = 0;
                // Both counters are reset before any thread exists, so workers of this run count
                // against this run's total.
                _totalThread = 0;
                _totalThreadCount = 0;
                threads[index] = new Thread(SendData_Dinhkem);
                index = index + 1;
                foreach (var item in items)
                {
                    // A checked item queues its loader; an unchecked one hides its tab at once on
                    // the calling thread.
                    if (item.TenHoSo.Equals(MainResource.txtd02ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_D02TS);
                            index = index + 1;
                        }
                        else ultraTabPage_D02TS.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.txttk01ts))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_TK01TS);
                            index = index + 1;
                        }
                        else TK01TSTabPage.Tab.Visible = false;
                    }
                    // Here the "ts" + LayLoai name is compared without lower-casing, so TenHoSo
                    // has to match the exact casing LayLoai returns, while SetDataFormChild
                    // compares against the lower-cased form.
                    if (item.TenHoSo.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.NoiElbevoXuyen)))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_TK02TS1);
                            index = index + 1;
                        }
                        else ultraTabPageTK02TS1.Tab.Visible = false;
                    }

                    if (item.TenHoSo.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.DonVi)))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_TK02TS2);
                            index = index + 1;
                        }
                        else ultraTabPageTK02TS2.Tab.Visible = false;
                    }

                    if (item.TenHoSo.Equals("ts" + hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.Khoi)))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_TK02TS3);
                            index = index + 1;
                        }
                        else ultraTabPageTK02TS3.Tab.Visible = false;
                    }

                    if (item.TenHoSo.Equals(MainResource.D01B_TS))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_D01BTs_1);
                            index = index + 1;

                        }
                        else
                            D01BTsTabPage.Tab.Visible = false;
                    }
                    if (item.TenHoSo.Equals(MainResource.D01B_TS1034))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_D01BTs_2);
                            index = index + 1;
                        }
                        else
                            _ultraTabPageD01BTs_2.Tab.Visible = false;
                    }
                    // txtD01bTS1034 items drive D01BTsTabPage, the same tab as D01B_TS, but their
                    // thread only shows it without loading data.
                    if (item.TenHoSo.Equals(MainResource.txtD01bTS1034))
                    {
                        if (item.TrangThai)
                        {
                            threads[index] = new Thread(SendData_D01BTs4);
                            index = index + 1;
                        }
                        else D01BTsTabPage.Tab.Visible = false;
                    }
                }
                // Example: D02 and TK01 checked and everything else unchecked give index 3
                // (attachment, D02, TK01), so _totalThread is 3 and the third worker to finish
                // ends the run. Because slot 0 is always filled, index is at least 1.
                _totalThread = index;
                //neu co flag khac 0 thi tat cac chuc nang dang chay
                if (index > 0)
                {
                    this.Enabled = false;
                    // The form stays disabled while workers load; the last worker to finish
                    // enables it again.
                    ZThreadLoadingFrm.ShowForm(@"Đang thực hiện cập nhật dữ liệu", 0);
                }


                if (_totalThread > 0)
                {
                    // Walks all 20 slots; empty ones are null and skipped, and only threads in the
                    // Aborted, Stopped or Unstarted state are started.
                    for (int i = 0; i < 20; i++)
                    {
                        if (threads[i] != null)
                        {
                            if (threads[i].ThreadState == ThreadState.Aborted ||
                                threads[i].ThreadState == ThreadState.Stopped ||
                                threads[i].ThreadState == ThreadState.Unstarted)

                                threads[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// ShowWaiting
        /// hiển thị form
        /// </summary>
        public void ShowWaiting()
        {
            // Raises ShowDialog with a null sender to whatever listener is attached.
            ShowDialog(null);
        }
        /// <summary>
        /// SendData_D02TS
        /// hiển thị D02TS
        /// </summary>
        public void SendData_D02TS()
        {

            // Besides showing and loading D02, this worker also sets the id on the TK01 control
            // and loads it, without making the TK01 tab visible.
            Invoke(new Action(() => ultraTabPage_D02TS.Tab.Visible = true));
            Invoke(new Action(() => _usercontrolD02Ts.IdRef = _idref));
            Invoke(new Action(() => _usercontrolD02Ts.LoadForm()));
            Invoke(new Action(() => _usercontrolTk01Ts.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk01Ts.LoadForm()));

            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;


                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// SendData_TK01TS
        /// hiển thị TK01TS
        /// </summary>
        public void SendData_TK01TS()
        {
            // Same pattern as the other workers: show the tab, set the id, load, then count in
            // under the lock.
            Invoke(new Action(() => TK01TSTabPage.Tab.Visible = true));


            Invoke(new Action(() => _usercontrolTk01Ts.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk01Ts.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;

                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        ///  SendData_TK02TS1
        /// hiển thị TK02TS1
        /// </summary>
        public void SendData_TK02TS1()
        {
            // Loads the first TK02 control; its Loai keeps the value given in the constructor,
            // since this worker does not set it.
            Invoke(new Action(() => ultraTabPageTK02TS1.Tab.Visible = true));

            Invoke(new Action(() => _usercontrolTk02Ts1.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk02Ts1.LoadForm()));
            lock (_lockTotal)
            {

                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));

                }
            }
        }
        /// <summary>
        /// SendData_TK02TS2
        /// hiển thị TK02TS2
        /// </summary>
        public void SendData_TK02TS2()
        {
            // Loads the second TK02 control, the DonVi kind.
            Invoke(new Action(() => ultraTabPageTK02TS2.Tab.Visible = true));

            Invoke(new Action(() => _usercontrolTk02Ts2.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk02Ts2.LoadForm()));
            lock (_lockTotal)
            {

                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));

                }
            }
        }
        /// <summary>
        ///  SendData_TK02TS3
        /// hiển thị TK02TS3
        /// </summary>
        public void SendData_TK02TS3()
        {
            // Loads the third TK02 control, the Khoi kind.
            Invoke(new Action(() => ultraTabPageTK02TS3.Tab.Visible = true));

            Invoke(new Action(() => _usercontrolTk02Ts3.IdRef = _idref));
            Invoke(new Action(() => _usercontrolTk02Ts3.LoadForm()));
            lock (_lockTotal)
            {

                _totalThreadCount = _totalThreadCount + 1;
                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));

                }
            }
        }

        /// <summary>
        /// SendData_D01BTs_1
        /// hiển thị D01bTS_2
        /// </summary>
        public void SendData_D01BTs_1()
        {
            // Works on _ultraTabPageD01BTS_1 and _usercontrolD01BTs1, the control built with "1".
            Invoke(new Action(() => _ultraTabPageD01BTS_1.Tab.Visible = true));

            Invoke(new Action(() => _usercontrolD01BTs1.IdRef = _idref));
            Invoke(new Action(() => _usercontrolD01BTs1.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;


                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// SendData_D01BTs_2
        /// hiển thị D01bTS_1
        /// </summary>
        public void SendData_D01BTs_2()
        {
            // Works on the tab labelled 1034 and _usercontrolD01BTs2, the control built with "2".
            Invoke(new Action(() => _ultraTabPageD01BTs_2.Tab.Visible = true));

            Invoke(new Action(() => _usercontrolD01BTs2.IdRef = _idref));
            Invoke(new Action(() => _usercontrolD01BTs2.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;


                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }
            }
        }
        /// <summary>
        /// SendData_D01BTs4
        /// hiển thị D01bTS_3
        /// </summary>
        public void SendData_D01BTs4()
        {
            // Only makes D01BTsTabPage visible and loads no data, yet it still counts toward
            // _totalThread like the other workers.
            Invoke(new Action(() => D01BTsTabPage.Tab.Visible = true));
            lock (_lockTotal)
            {
                _totalThreadCount = _totalThreadCount + 1;


                if (_totalThreadCount == _totalThread)
                {
                    ThreadProcess.SetPropertyThreadSafe(this, f => f.Enabled, true);
                    Invoke(new Action(() => KillThread()));
                }

            }
        }
        /// <summary>
        /// KillThread
        /// dong thread
        /// </summary>
        private void KillThread()
        {
            try
            {
                // Closes the shared loading window opened by SetDataFormChildTest; workers call it
                // through Invoke so it runs on the UI thread.
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion

        #endregion

        #region HideButton
        /// <summary>
        /// HideButton
        /// phím tắt toàn form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                // Only the flag b is stored; it gates most function keys in ProcessCmdKey.
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion

        #region xu ly su kien menu
        /// <summary>
        /// btnSaoChep_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                // The F7 button and the F7 key share F7_SaoChepDuLieu, but the button does not
                // check _checkkeys.
                F7_SaoChepDuLieu();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        /// <summary>
        /// btnNapDuLieu_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                // Same routine as the F8 key, but this path does not check _checkkeys.
                F8_NapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }

        #endregion
        #region su kien form
        /// <summary>
        /// ThuBHXH_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThuBHXH_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region su kien uTab
        /// <summary>
        /// ultraTabControl1_SelectedTabChanged
        /// phim tat hien thi cua tung tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Starts from a locked-down state, then turns the grid actions on only for D02,
                // TK01 and the three TK02 tabs; the D01b and list tabs keep insert, delete-row,
                // template, copy and load off.
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;
                if ((ultraTabPage_D02TS.Tab.Active || ultraTabPageTK02TS1.Tab.Active || _ultraTabPageTK01TS.Tab.Active ||
                     ultraTabPageTK02TS2.Tab.Active) || ultraTabPageTK02TS3.Tab.Active)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }
                // On the attachment tab the insert and delete-row labels show while delete,
                // refresh, copy, load and template are off; any other tab turns delete and refresh
                // back on.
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
                FormatProcess.ShowException(ex, false);
            }


        }

        #endregion
        #region su kien file mau
        /// <summary>
        /// lbfilemau_LinkClicked
        /// file mẫu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only one template is offered, picked in this order; the D01b, list and
                // attachment tabs do nothing.
                if (ultraTabPageTK02TS1.Tab.Active)
                {
                    _usercontrolTk02Ts1.FileMau();
                }
                else if (ultraTabPageTK02TS2.Tab.Active)
                {
                    _usercontrolTk02Ts2.FileMau();
                }
                else if (ultraTabPageTK02TS3.Tab.Active)
                {
                    _usercontrolTk02Ts3.FileMau();
                }
                else if (_ultraTabPageTK01TS.Tab.Active)
                {
                    _usercontrolTk01Ts.FileMau();
                }
                else if (ultraTabPage_D02TS.Tab.Active)
                {
                    _usercontrolD02Ts.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }


        }
        #endregion
        #region su kien ProcessCmdKey -> set phim tat
        /// <summary>
        /// ProcessCmdKey
        /// xu ly phim tat
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Handles function keys for the whole form before child controls see them. Only
                // F12 returns true here; every other key, handled or not, is still passed on to
                // base.ProcessCmdKey.
                switch (keyData)
                {
                    case Keys.F1:
                        _usercontrolKyKeKhai.AddOrUpdateNode();
                        break;
                    case Keys.F3:
                        // F3 and Escape are also blocked on the attachment tab, matching the
                        // delete and refresh buttons that are disabled there.
                        if (!_checkkeys)
                        {
                            if (!ultraTabPage_DinhKem.Tab.Active)
                            {
                                ClickF3();
                            }
                        }
                        break;
                    case Keys.F4:
                        _usercontrolKyKeKhai.Key_F4();
                        break;
                    case Keys.F5:
                        if (!_checkkeys)
                        {
                            // PerformClick goes through btnGhi_Click, so F5 gets the same
                            // confirmation dialog as the button.
                            btnGhi.PerformClick();
                        }
                        break;
                    case Keys.F7:
                        if (!_checkkeys)
                        {
                            F7_SaoChepDuLieu();
                        }
                        break;
                    case Keys.F8:
                        if (!_checkkeys)
                        {
                            F8_NapDuLieu();
                        }
                        break;
                    case Keys.F11:
                        if (!_checkkeys)
                        {
                            ClickF11();
                        }
                        break;
                    case Keys.F12:
                        // F12 closes through the button and returns true, so base processing is
                        // skipped for it.
                        btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (!_checkkeys)
                        {
                            ClickInsert();
                        }
                        break;
                    case Keys.Escape:
                        if (!_checkkeys)
                        {
                            if (!ultraTabPage_DinhKem.Tab.Active)
                            {
                                ClickESC();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #region ###############Xu ly su kien click button##################
        #region btnXoa_Click
        /// <summary>
        /// btnXoa_Click
        /// Delete dong
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            try
            {
                // The button path does not check _checkkeys or the attachment tab; the tab-change
                // handler disables the button on the attachment tab instead.
                ClickF3();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region btnNhapLai_Click
        /// <summary>
        /// btnNhapLai_Click
        /// nap lai du lieu golde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh button runs the same ClickESC as the Escape key.
                ClickESC();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region btnGhi_Click
        /// <summary>
        /// btnGhi_Click
        /// luu du lieu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation first; on Yes, saving runs and the success message appears
                // only when ClickF5 returns true, and focus goes back to the button either way.
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion
        #region btnDong_Click
        /// <summary>
        /// btnDong_Click
        /// Dong form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDong_Click(object sender, EventArgs e)
        {
            // Closing is handed to FormatProcess.ApplicationExit with this control.
            FormatProcess.ApplicationExit(this);
        }
        #endregion
        #endregion
        /// <summary>
        /// ReserTabpage
        /// </summary>
        private void ReserTabpage()
        {
            try
            {
                // Clears error icons on five tabs only; icons on TK02TS2, TK02TS3, the second D01b
                // tab and the attachment tab are left as they are.
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                ultraTabPage_D02TS.Tab.Appearance.Image = null;
                _ultraTabPageD01BTS_1.Tab.Appearance.Image = null;
                _ultraTabPageTK01TS.Tab.Appearance.Image = null;
                ultraTabPageTK02TS1.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #region // F5
        /// <summary>
        /// ClickF5
        /// su ly phim f5
        /// </summary>
        /// <returns></returns>
        public bool ClickF5()
        {
            // Validates first, saves second: the list is checked, then every visible form tab,
            // each failing tab getting the error icon; only if all pass is the list saved and each
            // visible tab's SaveAndLoad called. Returns true after a full save and false
            // otherwise, closing the loading window on each path.
            var okAll = true;
            try
            {
                // Shown before validation; each exit path below closes it again.
                ZThreadLoadingFrm.ShowForm(@"Đang cập nhật dữ liệu", 0);
                var assem = Assembly.GetExecutingAssembly();
                // The error image is read once and kept. If the resource is missing, failing tabs
                // get a null image and so show no icon.
                Bitmap iSimageError = _imageError;
                if (iSimageError == null)
                {
                    var stream = assem.GetManifestResourceStream(MainResource.txtImageError);
                    if (stream != null)
                        iSimageError = _imageError = new Bitmap(stream);
                }
                //check form
                var okDs = _usercontrolDs.ValidateData();
                // Hidden tabs are skipped and keep true, so they never block the save.
                var okTk01 = true;
                var okTk02Ts1 = true;
                var okTk02Ts2 = true;
                var okTk02Ts3 = true;
                var okD02Ts = true;
                var okD01BTs_1 = true;
                var okD01BTs_2 = true;
                var okDinhKem = true;
                // A failing list stops everything before any tab is checked: the loading window
                // closes, an error notice is shown and the list tab gets the error icon.
                if (okDs == false)
                {
                    ZThreadLoadingFrm.CloseForm();
                    this.Invoke(new Action(() => ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title)));
                    ultraTabPage_DanhSach.Tab.Appearance.Image = iSimageError;
                    return false;
                }
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                var msgkq = MainResource.msgCheckGhi;
                if (_ultraTabPageTK01TS.Tab.Visible)
                {
                    // For the form controls the result is read the other way round from the list:
                    // false from ValidateData counts as passing and clears the icon, true counts
                    // as failing. Example: TK01 returning true and TK02TS1 returning false gives
                    // TK01 the error icon, clears TK02TS1's, sets okAll to false and saves
                    // nothing.
                    okTk01 = _usercontrolTk01Ts.ValidateData();
                    if (okTk01 == false)
                    {
                        _ultraTabPageTK01TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        _ultraTabPageTK01TS.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, MainResource.TK01_TS);
                    }
                }
                if (ultraTabPageTK02TS1.Tab.Visible)
                {
                    okTk02Ts1 = _usercontrolTk02Ts1.ValidateData();
                    if (okTk02Ts1 == false)
                    {
                        ultraTabPageTK02TS1.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPageTK02TS1.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, MainResource.TK02TS1);
                    }
                }
                if (ultraTabPageTK02TS2.Tab.Visible)
                {
                    okTk02Ts2 = _usercontrolTk02Ts2.ValidateData();
                    if (okTk02Ts2 == false)
                    {
                        ultraTabPageTK02TS2.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPageTK02TS2.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, MainResource.TK02_TS2);
                    }
                }
                if (ultraTabPageTK02TS3.Tab.Visible)
                {
                    okTk02Ts3 = _usercontrolTk02Ts3.ValidateData();
                    if (okTk02Ts3 == false)
                    {
                        ultraTabPageTK02TS3.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPageTK02TS3.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, MainResource.TK02_TS3);
                    }
                }
                if (ultraTabPage_D02TS.Tab.Visible)
                {
                    okD02Ts = _usercontrolD02Ts.ValidateData();
                    if (okD02Ts == false)
                    {
                        ultraTabPage_D02TS.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_D02TS.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, "Tờ khai Tham gia TS");
                    }
                }

                if (_ultraTabPageD01BTS_1.Tab.Visible)
                {
                    okD01BTs_1 = _usercontrolD01BTs1.ValidateData();
                    if (okD01BTs_1 == false)
                        _ultraTabPageD01BTS_1.Tab.Appearance.Image = null;
                    else
                    {
                        _ultraTabPageD01BTS_1.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, "Tờ khai Điều chỉnh TS");
                    }
                }
                if (_ultraTabPageD01BTs_2.Tab.Visible)
                {
                    okD01BTs_2 = _usercontrolD01BTs2.ValidateData();
                    if (okD01BTs_2 == false)
                        _ultraTabPageD01BTs_2.Tab.Appearance.Image = null;
                    else
                    {
                        _ultraTabPageD01BTs_2.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = string.Format(MainResource.msgErrorGhi, MainResource.D01b_TS_1037);
                    }
                }

                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    okDinhKem = _usercontrolDinhKem.ValidateData();
                    if (okDinhKem == false)
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                    }
                    else
                    {
                        ultraTabPage_DinhKem.Tab.Appearance.Image = iSimageError;
                        okAll = false;
                        msgkq = MainResource.msgThieuFileDinhKem;
                    }
                }
                // Any failing tab ends the call here, before the list or any tab is saved.
                if (okAll == false)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(@"Vui lòng kiểm tra dữ liệu nhập!", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (okDs)
                {
                    // The list is written first, then each visible tab whose check passed; hidden
                    // tabs are not saved.
                    _usercontrolDs.Ghi_DanhSachHoSo();
                    if (_ultraTabPageTK01TS.Tab.Visible)
                        if (!okTk01)
                            _usercontrolTk01Ts.SaveAndLoad();
                    if (ultraTabPageTK02TS1.Tab.Visible)
                        if (!okTk02Ts1)
                            _usercontrolTk02Ts1.SaveAndLoad();
                    if (ultraTabPageTK02TS2.Tab.Visible)
                        if (!okTk02Ts2)
                            _usercontrolTk02Ts2.SaveAndLoad();
                    if (ultraTabPageTK02TS3.Tab.Visible)
                        if (!okTk02Ts3)
                            _usercontrolTk02Ts3.SaveAndLoad();
                    if (ultraTabPage_D02TS.Tab.Visible)
                        if (!okD02Ts)
                            _usercontrolD02Ts.SaveAndLoad();

                    if (_ultraTabPageD01BTS_1.Tab.Visible)
                        if (!okD01BTs_1)
                            _usercontrolD01BTs1.SaveAndLoad();
                    if (_ultraTabPageD01BTs_2.Tab.Visible)
                        if (!okD01BTs_2)
                            _usercontrolD01BTs2.SaveAndLoad();

                    if (ultraTabPage_DinhKem.Tab.Visible)
                        if (!okDinhKem)
                            _usercontrolDinhKem.SaveAndLoad();
                }
                if (okAll == false)
                {
                    ZThreadLoadingFrm.CloseForm();
                    MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                // If an exception occurs, the loading form is closed, it is shown and false is
                // returned.
                okAll = false;
                ZThreadLoadingFrm.CloseForm();
                FormatProcess.ShowException(ex, false);
            }
            return okAll;
        }
        #endregion
        #region // F11
        /// <summary>
        /// ClickF11
        /// xu ly phim f11
        /// </summary>
        public void ClickF11()
        {
            try
            {
                // The checks are separate ifs, so XoaDong runs on each form whose tab is active;
                // the D01b and list tabs have no row delete here.
                if (_ultraTabPageTK01TS.Tab.Active)
                    _usercontrolTk01Ts.XoaDong();
                if (ultraTabPageTK02TS1.Tab.Active)
                    _usercontrolTk02Ts1.XoaDong();
                if (ultraTabPageTK02TS2.Tab.Active)
                    _usercontrolTk02Ts2.XoaDong();
                if (ultraTabPageTK02TS3.Tab.Active)
                    _usercontrolTk02Ts3.XoaDong();
                if (ultraTabPage_D02TS.Tab.Active)
                    _usercontrolD02Ts.XoaDong();
                if (ultraTabPage_DinhKem.Tab.Active)
                    _usercontrolDinhKem.XoaDong();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion
        #region // Insert
        /// <summary>
        /// ClickInsert
        /// xu ly phim f insert
        /// </summary>
        public void ClickInsert()
        {
            try
            {
                // Same layout as ClickF11: each grid tab that is active gets Keys_Insert, and the
                // attachment tab gets a prepared row.
                if (_ultraTabPageTK01TS.Tab.Active)
                    _usercontrolTk01Ts.Keys_Insert();
                if (ultraTabPageTK02TS1.Tab.Active)
                    _usercontrolTk02Ts1.Keys_Insert();
                if (ultraTabPageTK02TS2.Tab.Active)
                    _usercontrolTk02Ts2.Keys_Insert();
                if (ultraTabPageTK02TS3.Tab.Active)
                    _usercontrolTk02Ts3.Keys_Insert();
                if (ultraTabPage_D02TS.Tab.Active)
                    _usercontrolD02Ts.Keys_Insert();
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    // The new attachment row starts with no file name and MainResource.hs_id as
                    // its id.
                    var dicData = new Dictionary<string, string>
                    {
                        {MainResource.Dona_VBDinhKem, ""},
                        {MainResource.DonA_ID, MainResource.hs_id}
                    };
                    _usercontrolDinhKem.Keys_Insert(dicData);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion
        #region // F3
        /// <summary>
        /// ClickF3
        /// xu ly phim f3
        /// </summary>
        public void ClickF3()
        {
            try
            {
                // On the list tab, once BaseClass.Xoa has closed the forms, the tab states are
                // reloaded and the error icons cleared.
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);

                if (valid && ultraTabPage_DanhSach.Tab.Active)
                {
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion
        #region // Esc
        /// <summary>
        /// ClickESC
        /// xu ly phim esc
        /// </summary>
        public void ClickESC()
        {
            try
            {
                // Same flow as ClickF3 but through BaseClass.LamMoi: when it returns true and the
                // list tab is active, the list tab is reselected, the tab states reloaded and five
                // tabs' icons cleared.
                if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
                {
                    if (ultraTabPage_DanhSach.Tab.Active)
                    {
                        uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }

                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }
        }
        #endregion

        #region // F8 Nap du lieu
        /// <summary>
        /// F8_NapDuLieu
        /// xu ly phim f8
        /// </summary>
        private void F8_NapDuLieu()
        {
            try
            {
                //xet tabpage tt02/TS theo loai
                if (ultraTabPageTK02TS1.Tab.Active)
                {
                    // The TK02 tabs are checked first, then TK01, then D02; the first active one
                    // loads data, and the D01b, list and attachment tabs do nothing.
                    _usercontrolTk02Ts1.NapDuLIeu();
                }
                else if (ultraTabPageTK02TS2.Tab.Active)
                {
                    _usercontrolTk02Ts2.NapDuLIeu();
                }
                else if (ultraTabPageTK02TS3.Tab.Active)
                {
                    _usercontrolTk02Ts3.NapDuLIeu();
                }
                else if (_ultraTabPageTK01TS.Tab.Active)
                {
                    _usercontrolTk01Ts.NapDuLIeu();
                }
                else if (ultraTabPage_D02TS.Tab.Active)
                {
                    _usercontrolD02Ts.NapDuLIeu();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion #Nap du lieu
        #region // F7 Sao chep du lieu
        /// <summary>
        /// F7_SaoChepDuLieu
        /// xử lý phím f7
        /// </summary>
        private void F7_SaoChepDuLieu()
        {
            try
            {
                // Passes the period kind text, the id parsed from _idref and the period itself to
                // the active tab's copy dialog; int.Parse throws on a non-integer _idref, and the
                // catch reports it.
                if (_ultraTabPageTK01TS.Tab.Active)
                {
                    _usercontrolTk01Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(),
                       int.Parse(_idref), Kykekhai);
                }
                else if (ultraTabPageTK02TS1.Tab.Active)
                {
                    _usercontrolTk02Ts1.ShowDialogSaoChep(Kykekhai.Loai.ToString(),
                       int.Parse(_idref), Kykekhai);
                }
                else if (ultraTabPageTK02TS2.Tab.Active)
                {
                    _usercontrolTk02Ts2.ShowDialogSaoChep(Kykekhai.Loai.ToString(),
                        int.Parse(_idref), Kykekhai);
                }
                else if (ultraTabPageTK02TS3.Tab.Active)
                {
                    _usercontrolTk02Ts3.ShowDialogSaoChep(Kykekhai.Loai.ToString(),
                        int.Parse(_idref), Kykekhai);
                }
                else if (ultraTabPage_D02TS.Tab.Active)
                {
                    _usercontrolD02Ts.ShowDialogSaoChep(Kykekhai.Loai.ToString(),
                     int.Parse(_idref), Kykekhai);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false);
            }

        }
        #endregion //sao chep du lieu

        private void lbXoadong_Click(object sender, EventArgs e)
        {

        }


    }
}
