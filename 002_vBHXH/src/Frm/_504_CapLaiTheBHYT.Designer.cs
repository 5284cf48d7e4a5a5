using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using sdenum;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    public class _504_CapLaiTheBHYT : vBHXH.Base.BaseDanhsach
    {
        #region Start frm nhập liệu

        #region khai báo tab

        private readonly vBHXH.FrmUserControl._504_DanhSachHoSo _usercontrolDs;
        private readonly vBHXH.FrmUserControl.TK01_TS_959 _usercontrol_TK01TS_959;
        private readonly vBHXH.FrmUserControl.D01b_TS _usercontrol_D01bTS;
        private readonly vBHXH.FrmUserControl.BangKe_959 _usercontrol_BangKe_959;
        private readonly vBHXH.FrmUserControl.KyKeKhai _usercontrolKyKeKhai;
        private readonly vBHXH.FrmUserControl.Dinh_Kem _usercontrolDinhKem;
        private string _idref;
        private bool _checkkeys;
        private bool isDinhkem;
        private int indexLater;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region delegate events of dialog

        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        #endregion

        #region Properties Form

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl TK01TS_959_TabPage
        {
            get => ultraTabPage_TK01TS_959;
            set => ultraTabPage_TK01TS_959 = value;
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl D01bTS_TabPage
        {
            get => ultraTabPage_D01bTS;
            set => ultraTabPage_D01bTS = value;
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl BangKe_959_TabPage
        {
            get => ultraTabPage_BangKe_959;
            set => ultraTabPage_BangKe_959 = value;
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabPageControl DinhKem_TabPage
        {
            get => ultraTabPage_DinhKem;
            set => ultraTabPage_DinhKem = value;
        }

        #endregion Properties Form

        #region propertiested Khóa Sổ

        private nhibernateCor.Domain.kykekhai Kykekhai { get; set; }

        #endregion propertiested Khóa Sổ

        #region Callback Data and setting control

        public _504_CapLaiTheBHYT(nhibernateCor.Domain.kykekhai kykekhai, bool isSupportHSNS = false)
        {
            _idref = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852);
            isDinhkem = false;
            try
            {
                InitializeComponent();
                // khởi tạo giao diện
                //Khoi Tao Controls
                _usercontrolKyKeKhai = new vBHXH.FrmUserControl.KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                _usercontrolDs = new vBHXH.FrmUserControl._504_DanhSachHoSo();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_DanhSach, _usercontrolDs, "", "");
                _usercontrolDs.CheckHoSo += CheckHoSo;
                _usercontrol_TK01TS_959 = new vBHXH.FrmUserControl.TK01_TS_959(isSupportHSNS);
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_TK01TS_959, _usercontrol_TK01TS_959, "", "");
                _usercontrol_D01bTS = new vBHXH.FrmUserControl.D01b_TS(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1220360));
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_D01bTS, _usercontrol_D01bTS, "", "");
                _usercontrol_BangKe_959 = new vBHXH.FrmUserControl.BangKe_959();
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_BangKe_959, _usercontrol_BangKe_959, "", "");
                Kykekhai = kykekhai;
                _usercontrolDinhKem = new vBHXH.FrmUserControl.Dinh_Kem(0);
                vBHXH.Utils.ControlsProcess.AddControlToPanel(panel_Dinhkem, _usercontrolDinhKem, "", "");
                // Sort theo thứ tự tabindex của control
                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
                //Làm mất phím tab mặc định trên ultraTabControl
                var removeKey = new List<Infragistics.Win.KeyActionMappingBase>();
                foreach (Infragistics.Win.KeyActionMappingBase actionMappingItem in uTab.KeyActionMappings)
                {
                    if (actionMappingItem.KeyCode == Keys.Tab)
                    {
                        // Control + tab
                        if (actionMappingItem.SpecialKeysRequired ==
                            Infragistics.Win.SpecialKeys.Ctrl ||
                            // Control + shift + tab
                            actionMappingItem.SpecialKeysRequired ==
                            (Infragistics.Win.SpecialKeys.Ctrl | Infragistics.Win.SpecialKeys.Shift))
                        {
                            removeKey.Add(actionMappingItem);
                        }
                    }
                }

                foreach (var itemKey in removeKey)
                    uTab.KeyActionMappings.Remove(itemKey);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        //Delegate
        public delegate void CustomHandler(object sender);

        public delegate void CustomHandler1(object sender);

        public delegate void CustomHandler2(object sender, string msg);

        public delegate void CustomHandler3(object sender);

        public delegate void CustomHandler4(object sender);


        //Hàm Set Tháng Năm
        public void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void GanThangNam(int thang, int nam)
        {
            try
            {
                _usercontrolDs.Thang = thang.ToString();
                _usercontrolDs.Nam = nam.ToString();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var ultTab in uTab.Tabs)
                {
                    ultTab.Appearance.Image = null;
                }

                uTab.Enabled = b;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load Kỳ kế khai
        /// </summary>
        /// <param name="lstKyKeKhai"></param>
        public void LoadKyKeKhai(IList<nhibernateCor.Domain.kykekhai> lstKyKeKhai)
        {
            try
            {
                if (lstKyKeKhai.Count > 0)
                {
                    Kykekhai = lstKyKeKhai[0];
                    Hide_All_TabControl(null, false);
                    Load_DanhSach(null, true);
                    SetNgayThang(null, Kykekhai.Thang, Kykekhai.Nam);
                    HideButton(null, 0, false);
                    SetIdRefAllTab(null, Kykekhai.ID.ToString(), Kykekhai.TaiKhoanId);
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


        public void SetIdRefAllTab(object sender, string idRef, int idtaikhoan)
        {
            try
            {
                _idref = idRef;
                _usercontrolDs.IdRef = idRef;
                _usercontrolDs.Load_FormDanhSach();
                _usercontrol_TK01TS_959.IdRef = idRef;
                _usercontrol_D01bTS.IdRef = idRef;
                _usercontrol_BangKe_959.IdRef = idRef;
                _usercontrolDinhKem.IdRef = idRef;
                LoadTabByCheckState();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        //load Từ DanhSach
        public void LoadTabByCheckState()
        {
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


        public void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                ultraTabPage_TK01TS_959.Tab.Visible = b;
                ultraTabPage_D01bTS.Tab.Visible = b;
                ultraTabPage_BangKe_959.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Load Dữ liệu Form Từ Form Danh Sách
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
        /// SetDataFormChild
        /// </summary>
        public void SetDataFormChild(bool check, string i, string filename, string idLienKet)
        {
            try
            {
                if (i.Equals(MainResource.txttk01ts959))
                {
                    if (check)
                    {
                        TK01TS_959_TabPage.Tab.Visible = true;
                        _usercontrol_TK01TS_959.IdRef = _idref;
                        _usercontrol_TK01TS_959.LoadForm();
                    }
                    else TK01TS_959_TabPage.Tab.Visible = false;
                }

                if (i.Equals(MainResource.txtd01bts))
                {
                    if (check)
                    {
                        D01bTS_TabPage.Tab.Visible = true;
                        _usercontrol_D01bTS.IdRef = _idref;
                        _usercontrol_D01bTS.LoadForm();
                    }
                    else D01bTS_TabPage.Tab.Visible = false;
                }

                if (i.Equals(MainResource.txtbangke959))
                {
                    if (check)
                    {
                        BangKe_959_TabPage.Tab.Visible = true;
                        _usercontrol_BangKe_959.IdRef = _idref;
                        _usercontrol_BangKe_959.LoadForm();
                    }
                    else BangKe_959_TabPage.Tab.Visible = false;
                }
                else if (i.Equals(MainResource.txths_attachfile))
                {
                    if (check)
                    {
                        Dictionary<string, string> key = new Dictionary<string, string>
                        {
                            {tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1197462), filename},
                            {tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1108870), idLienKet}
                        };
                        _usercontrolDinhKem.Keys_Insert(key);
                    }
                    else _usercontrolDinhKem.XoaDong(idLienKet);
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void SendData_Dinhkem()
        {
            Invoke((Action) (() => { DinhKem_TabPage.Tab.Visible = true; }));
            Invoke((Action) (() => { _usercontrolDinhKem.LoaiDinhKem = 0; }));
            Invoke((Action) (() => { _usercontrolDinhKem.IdRef = _idref; }));
            Invoke((Action) (() => { _usercontrolDinhKem.LoadForm(); }));
            lock (_lockTotal)
            {
                this._totalThreadCount += 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    vBHXH.Utils.ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    Invoke((Action) KillThread);
                }
            }
        }

        /// <summary>
        /// Set Data Frm
        /// </summary>
        /// <param name="items"></param>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {
                System.Threading.Thread[] vThread = new System.Threading.Thread[20];

                int idxThread = 0;
                this._totalThread = 0;
                _totalThreadCount = 0;
                vThread[idxThread] = new System.Threading.Thread(SendData_Dinhkem);
                idxThread++;
                foreach (var itemHS in items)
                {
                    if (itemHS.TenHoSo.Equals(MainResource.txttk01ts959))
                    {
                        if (itemHS.TrangThai)
                        {
                            vThread[idxThread] = new System.Threading.Thread(SendData_TK1TS959);
                            idxThread++;
                        }
                        else TK01TS_959_TabPage.Tab.Visible = false;
                    }

                    if (itemHS.TenHoSo.Equals(MainResource.txtd01bts))
                    {
                        if (itemHS.TrangThai)
                        {
                            vThread[idxThread] = new System.Threading.Thread(SendData_D01bTS);
                            idxThread++;
                        }
                        else D01bTS_TabPage.Tab.Visible = false;
                    }

                    if (itemHS.TenHoSo.Equals(MainResource.txtbangke959))
                    {
                        if (itemHS.TrangThai)
                        {
                            vThread[idxThread] = new System.Threading.Thread(SendData_BangKe959);
                            idxThread++;
                        }
                        else BangKe_959_TabPage.Tab.Visible = false;
                    }
                }
                this._totalThread = idxThread;
                if (idxThread > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952252), 0);
                }

                if (this._totalThread > 0)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        if (vThread[i] == null)
                            continue;
                        if (vThread[i].ThreadState == System.Threading.ThreadState.Aborted
                            || vThread[i].ThreadState == System.Threading.ThreadState.Stopped
                            || vThread[i].ThreadState == System.Threading.ThreadState.Unstarted)
                            vThread[i].Start();
                    }
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private object _lockTotal = new object();
        private int _totalThread;
        private int _totalThreadCount;

        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        public void SendData_TK1TS959()
        {
            Invoke((Action) (() => { TK01TS_959_TabPage.Tab.Visible = true; }));
            Invoke((Action) (() => { _usercontrol_TK01TS_959.IdRef = _idref; }));
            Invoke((Action) (() => { _usercontrol_TK01TS_959.LoadForm(); }));
            lock (_lockTotal)
            {
                this._totalThreadCount += 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    vBHXH.Utils.ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    Invoke((Action) KillThread);
                }
            }
        }

        public void SendData_D01bTS()
        {
            Invoke((Action) (() => { D01bTS_TabPage.Tab.Visible = true; }));
            Invoke((Action) (() => { _usercontrol_D01bTS.IdRef = _idref; }));
            Invoke((Action) (() => { _usercontrol_D01bTS.LoadForm(); }));
            lock (_lockTotal)
            {
                this._totalThreadCount += 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    vBHXH.Utils.ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    Invoke((Action) KillThread);
                }
            }
        }

        public void SendData_BangKe959()
        {
            Invoke((Action) (() => { BangKe_959_TabPage.Tab.Visible = true; }));
            Invoke((Action) (() => { _usercontrol_BangKe_959.IdRef = _idref; }));
            Invoke((Action) (() => { _usercontrol_BangKe_959.LoadForm(); }));
            lock (_lockTotal)
            {
                this._totalThreadCount += 1;
                if (this._totalThreadCount == this._totalThread)
                {
                    vBHXH.Utils.ThreadProcess.SetPropertyThreadSafe(this, form => form.Enabled, true);
                    Invoke((Action) KillThread);
                }
            }
        }

        private void KillThread()
        {
            try
            {
                ZThreadLoadingFrm.CloseForm();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void HideButton(object sender, int a, bool b)
        {
            try
            {
                _checkkeys = b;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        #endregion Callback Data and setting control

        #region Call back Button

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                F7_SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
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
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void ThuBHXH_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void ultraTabControl1_SelectedTabChanged(object sender,
            Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            try
            {
                lbInsert.Visible = false;
                lbXoadong.Visible = false;
                lbfilemau.Visible = false;
                btnSaoChep.Enabled = false;
                btnNapDuLieu.Enabled = false;

                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_D01bTS.Tab.Active == true)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    lbInsert.Visible = true;
                    lbXoadong.Visible = true;
                    lbfilemau.Visible = true;
                    btnSaoChep.Enabled = true;
                    btnNapDuLieu.Enabled = true;
                }

                if (ultraTabPage_DinhKem.Tab.Active == true)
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
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    _usercontrol_TK01TS_959.FileMau();
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    _usercontrol_BangKe_959.FileMau();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                if (keyData == System.Windows.Forms.Keys.F1)
                {
                    _usercontrolKyKeKhai.AddOrUpdateNode();
                }
                else if (keyData == System.Windows.Forms.Keys.F3)
                {
                    if (!_checkkeys && !ultraTabPage_DinhKem.Tab.Active)
                    {
                        ClickF3();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.F4)
                {
                    _usercontrolKyKeKhai.Key_F4();
                }
                else if (keyData == System.Windows.Forms.Keys.F5)
                {
                    if (!_checkkeys)
                    {
                        btnGhi.PerformClick();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.F7)
                {
                    if (!_checkkeys)
                    {
                        F7_SaoChepDuLieu();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.F8)
                {
                    if (!_checkkeys)
                    {
                        F8_NapDuLieu();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.F11)
                {
                    if (!_checkkeys)
                    {
                        ClickF11();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.F12)
                {
                    btnDong.PerformClick();
                    return true;
                }
                else if (keyData == System.Windows.Forms.Keys.F2)
                {
                    if (!_checkkeys)
                    {
                        ClickInsert();
                    }
                }
                else if (keyData == System.Windows.Forms.Keys.Escape)
                {
                    if (!_checkkeys && !ultraTabPage_DinhKem.Tab.Active)
                    {
                        ClickESC();
                    }
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
                return base.ProcessCmdKey(ref msg, keyData);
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
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void btnNhapLai_Click(object sender, EventArgs e)
        {
            try
            {
                ClickESC();
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5())
                    {
                        MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    btnGhi.Focus();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }


        private void btnDong_Click(object sender, EventArgs e)
        {
            vBHXH.Utils.FormatProcess.ApplicationExit(this);
        }

        private void ReserTabpage()
        {
            try
            {
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public bool ClickF5()
        {
            bool check = true;
            {
                try
                {
                    ZThreadLoadingFrm.ShowForm(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952252), 0);
                    System.Reflection.Assembly _assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.IO.Stream _imageStream =
                        _assembly.GetManifestResourceStream(MainResource.txtImageError);
                    System.Drawing.Bitmap _bmp = null;
                    if (_imageStream != null)
                    {
                        _bmp = new System.Drawing.Bitmap(_imageStream);
                    }

                    bool kykekhai = _usercontrolDs.ValidateData();
                    bool checkTk01ts959 = true;
                    bool checkd01bts = true;
                    bool checkDinhkem = true;


                    //validate
                    if (!kykekhai)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        Invoke((Action) (() => { ZMessageNotify.OkError(AlertResource.Error_EnterIncorrect, AlertResource.Error_Title); }));
                        ultraTabPage_DanhSach.Tab.Appearance.Image = _bmp;
                        return false;
                    }

                    ultraTabPage_DanhSach.Tab.Appearance.Image = null;
                    StringBuilder sb = new StringBuilder();
                    if (ultraTabPage_TK01TS_959.Tab.Visible == true)
                    {
                        checkTk01ts959 = _usercontrol_TK01TS_959.ValidateData();
                        if (!checkTk01ts959)
                        {
                            ultraTabPage_TK01TS_959.Tab.Appearance.Image = null;
                        }
                        else
                        {
                            ultraTabPage_TK01TS_959.Tab.Appearance.Image = _bmp;
                            check = false;
                            sb.Append(String.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358296),
                                tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1354872)));
                        }
                    }

                    if (ultraTabPage_D01bTS.Tab.Visible == true)
                    {
                        checkd01bts = _usercontrol_D01bTS.ValidateData();
                        if (!checkd01bts)
                        {
                            ultraTabPage_D01bTS.Tab.Appearance.Image = null;
                        }
                        else
                        {
                            ultraTabPage_D01bTS.Tab.Appearance.Image = _bmp;
                            check = false;
                            sb.Append(String.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358296),
                                tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1043932)));
                        }
                    }

                    if (ultraTabPage_BangKe_959.Tab.Visible == true)
                    {
                        checkTk01ts959 = _usercontrol_BangKe_959.ValidateData();
                        if (!checkTk01ts959)
                        {
                            ultraTabPage_BangKe_959.Tab.Appearance.Image = null;
                        }
                        else
                        {
                            ultraTabPage_BangKe_959.Tab.Appearance.Image = _bmp;
                            check = false;
                            sb.Append(String.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358296),
                                tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358644)));
                        }
                    }

                    if (ultraTabPage_DinhKem.Tab.Visible == true)
                    {
                        checkDinhkem = _usercontrolDinhKem.ValidateData();
                        if (!checkDinhkem)
                        {
                            ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                        }
                        else
                        {
                            ultraTabPage_DinhKem.Tab.Appearance.Image = _bmp;
                            check = false;
                            sb.Append(String.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358296),
                                tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353118)));
                        }
                    }

                    if (!check)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show(String.Format(MainResource.msgErrorGhi, sb.ToString()), MainResource.textCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (kykekhai)
                    {
                        //ghi danh sach
                        _usercontrolDs.Ghi_DanhSachHoSo();
                        if (ultraTabPage_TK01TS_959.Tab.Visible)
                        {
                            if (!checkTk01ts959)
                            {
                                _usercontrol_TK01TS_959.SaveAndLoad();
                            }
                        }
                        if (ultraTabPage_D01bTS.Tab.Visible)
                        {
                            if (!checkd01bts)
                            {
                                _usercontrol_D01bTS.SaveAndLoad();
                            }
                        }
                        if (ultraTabPage_BangKe_959.Tab.Visible )
                        {
                            if (!checkTk01ts959)
                            {
                                _usercontrol_BangKe_959.SaveAndLoad();
                            }
                        }
                        if (ultraTabPage_DinhKem.Tab.Visible)
                        {
                            if (!checkDinhkem)
                            {
                                _usercontrolDinhKem.SaveAndLoad();
                            }
                        }
                    }


                    if (!check)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        MessageBox.Show(MainResource.msgCheckGhi, MainResource.textCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }

                    ZThreadLoadingFrm.CloseForm();
                    return check;
                }
                catch (Exception ex)
                {
                    ZThreadLoadingFrm.CloseForm();
                    vBHXH.Utils.FormatProcess.ShowException(ex);
                    return false;
                }
            }
        }

        public void ClickF11()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    _usercontrol_TK01TS_959.XoaDong();
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    _usercontrol_BangKe_959.XoaDong();
                }

                if (ultraTabPage_DinhKem.Tab.Active == true)
                {
                    _usercontrolDinhKem.XoaDong();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void ClickInsert()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    _usercontrol_TK01TS_959.Keys_Insert();
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    _usercontrol_BangKe_959.Keys_Insert();
                }

                if (ultraTabPage_DinhKem.Tab.Active == true)
                {
                    Dictionary<string, string> Keys = new Dictionary<string, string>
                        {
                            {tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1197462), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353080)},
                            {tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1108870), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(195852)}
                        };
                    _usercontrolDinhKem.Keys_Insert(Keys);
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void ClickF3()
        {
            try
            {
                bool valid = BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active);

                if (valid && ultraTabPage_DanhSach.Tab.Active == true)
                {
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    LoadTabByCheckState();
                    ReserTabpage();
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        public void ClickESC()
        {
            try
            {
                if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
                {
                    if (ultraTabPage_DanhSach.Tab.Active == true)
                    {
                        uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                        LoadTabByCheckState();
                        ReserTabpage();
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void F8_NapDuLieu()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    _usercontrol_TK01TS_959.NapDuLIeu();
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    _usercontrol_BangKe_959.NapDuLIeu();
                }
            }
            catch (System.IO.IOException ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex, false, AlertResource.Error_FileBeUsed_Key);
                return;
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void F7_SaoChepDuLieu()
        {
            try
            {
                if (ultraTabPage_TK01TS_959.Tab.Active == true)
                {
                    _usercontrol_TK01TS_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),
                        Kykekhai);
                }

                if (ultraTabPage_BangKe_959.Tab.Active == true)
                {
                    _usercontrol_BangKe_959.ShowDialogSaoChep(Kykekhai.Loai.ToString(), int.Parse(_idref),
                        Kykekhai);
                }
            }
            catch (Exception ex)
            {
                vBHXH.Utils.FormatProcess.ShowException(ex);
            }
        }

        private void lbXoadong_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Call back Button
        
        #endregion Start frm nhập liệu

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Name = "_504_CapLaiTheBHYT";
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel_DanhSach = new System.Windows.Forms.Panel();
            ultraTabPage_TK01TS_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel_TK01TS_959 = new System.Windows.Forms.Panel();
            ultraTabPage_BangKe_959 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel_BangKe_959 = new System.Windows.Forms.Panel();
            ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel_Dinhkem = new System.Windows.Forms.Panel();
            btnNapDuLieu = new Infragistics.Win.Misc.UltraButton();
            btnSaoChep = new Infragistics.Win.Misc.UltraButton();
            btnLamMoi = new Infragistics.Win.Misc.UltraButton();
            btnXoa = new Infragistics.Win.Misc.UltraButton();
            btnGhi = new Infragistics.Win.Misc.UltraButton();
            btnDong = new Infragistics.Win.Misc.UltraButton();
            lbXoadong = new Infragistics.Win.Misc.UltraLabel();
            lbInsert = new Infragistics.Win.Misc.UltraLabel();
            panel1 = new System.Windows.Forms.Panel();
            lbfilemau = new System.Windows.Forms.LinkLabel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            panel_KyKeKhai = new System.Windows.Forms.Panel();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ultraTabPage_D01bTS = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel_D01bTS = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize) (uTab)).BeginInit();
            uTab.SuspendLayout();
            ultraTabPage_DanhSach.SuspendLayout();
            ultraTabPage_TK01TS_959.SuspendLayout();
            ultraTabPage_BangKe_959.SuspendLayout();
            ultraTabPage_DinhKem.SuspendLayout();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            ultraTabPage_D01bTS.SuspendLayout();
            SuspendLayout();
            // 
            // uTab
            // 
            uTab.Controls.Add(ultraTabSharedControlsPage1);
            uTab.Controls.Add(ultraTabPage_DanhSach);
            uTab.Controls.Add(ultraTabPage_DinhKem);
            uTab.Controls.Add(ultraTabPage_TK01TS_959);
            uTab.Controls.Add(ultraTabPage_BangKe_959);
            uTab.Controls.Add(ultraTabPage_D01bTS);
            uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            uTab.Location = new System.Drawing.Point(185, 0);
            uTab.SharedControlsPage = ultraTabSharedControlsPage1;
            uTab.Size = new System.Drawing.Size(782, 347);
            uTab.TabIndex = 20;
            uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            uTab.TabPageMargins.ForceSerialization = true;
            ultraTab1.TabPage = ultraTabPage_DanhSach;
            ultraTab1.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(952282);
            ultraTab2.TabPage = ultraTabPage_TK01TS_959;
            ultraTab2.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359440);
            ultraTab3.TabPage = ultraTabPage_D01bTS;
            ultraTab3.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1043932);
            ultraTab4.TabPage = ultraTabPage_BangKe_959;
            ultraTab4.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358644);
            ultraTab5.TabPage = ultraTabPage_DinhKem;
            ultraTab5.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353118);
            uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab1, ultraTab2, ultraTab3, ultraTab4, ultraTab5 });
            uTab.SelectedTabChanged += ultraTabControl1_SelectedTabChanged;
            // 
            // ultraTabPage_DanhSach
            // 
            ultraTabPage_DanhSach.Controls.Add(panel_DanhSach);
            ultraTabPage_DanhSach.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPage_DanhSach.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353138);
            ultraTabPage_DanhSach.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_DanhSach
            // 
            panel_DanhSach.AutoSize = true;
            panel_DanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_DanhSach.Location = new System.Drawing.Point(0, 0);
            panel_DanhSach.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353184);
            panel_DanhSach.Size = new System.Drawing.Size(778, 318);
            panel_DanhSach.TabIndex = 0;
            // 
            // ultraTabPage_TK01TS_959
            // 
            ultraTabPage_TK01TS_959.Controls.Add(panel_TK01TS_959);
            ultraTabPage_TK01TS_959.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPage_TK01TS_959.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1358986);
            ultraTabPage_TK01TS_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_TK01TS_959
            // 
            panel_TK01TS_959.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_TK01TS_959.Location = new System.Drawing.Point(0, 0);
            panel_TK01TS_959.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359036);
            panel_TK01TS_959.Size = new System.Drawing.Size(778, 318);
            panel_TK01TS_959.TabIndex = 0;
            // 
            // ultraTabPage_BangKe_959
            // 
            ultraTabPage_BangKe_959.Controls.Add(panel_BangKe_959);
            ultraTabPage_BangKe_959.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPage_BangKe_959.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359072);
            ultraTabPage_BangKe_959.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_BangKe_959
            // 
            panel_BangKe_959.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_BangKe_959.Location = new System.Drawing.Point(0, 0);
            panel_BangKe_959.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359122);
            panel_BangKe_959.Size = new System.Drawing.Size(778, 318);
            panel_BangKe_959.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            ultraTabPage_DinhKem.Controls.Add(panel_Dinhkem);
            ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPage_DinhKem.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353282);
            ultraTabPage_DinhKem.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_Dinhkem
            // 
            panel_Dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_Dinhkem.Location = new System.Drawing.Point(0, 0);
            panel_Dinhkem.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353326);
            panel_Dinhkem.Size = new System.Drawing.Size(778, 318);
            panel_Dinhkem.TabIndex = 2;
            // 
            // btnNapDuLieu
            // 
            btnNapDuLieu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = vBHXH.Properties.Resources.file_excel_alt_128;
            btnNapDuLieu.Appearance = appearance1;
            btnNapDuLieu.Location = new System.Drawing.Point(205, 26);
            btnNapDuLieu.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972028);
            btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            btnNapDuLieu.TabIndex = 8;
            btnNapDuLieu.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972056);
            btnNapDuLieu.Click += btnNapDuLieu_Click;
            // 
            // btnSaoChep
            // 
            btnSaoChep.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance2.Image = vBHXH.Properties.Resources.Untitled_1_24x24;
            btnSaoChep.Appearance = appearance2;
            btnSaoChep.Location = new System.Drawing.Point(347, 26);
            btnSaoChep.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972142);
            btnSaoChep.Size = new System.Drawing.Size(134, 27);
            btnSaoChep.TabIndex = 9;
            btnSaoChep.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972166);
            btnSaoChep.Click += btnSaoChep_Click;
            // 
            // btnLamMoi
            // 
            btnLamMoi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance3.Image = vBHXH.Properties.Resources._678121_cloud_sync_128;
            btnLamMoi.Appearance = appearance3;
            btnLamMoi.Location = new System.Drawing.Point(487, 26);
            btnLamMoi.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(964768);
            btnLamMoi.Size = new System.Drawing.Size(134, 27);
            btnLamMoi.TabIndex = 10;
            btnLamMoi.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353382);
            btnLamMoi.Click += btnNhapLai_Click;
            // 
            // btnXoa
            // 
            btnXoa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance4.Image = vBHXH.Properties.Resources.Ban;
            btnXoa.Appearance = appearance4;
            btnXoa.Location = new System.Drawing.Point(631, 26);
            btnXoa.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(972092);
            btnXoa.Size = new System.Drawing.Size(105, 27);
            btnXoa.TabIndex = 11;
            btnXoa.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1152960);
            btnXoa.Click += btnXoa_Click;
            // 
            // btnGhi
            // 
            btnGhi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance5.Image = vBHXH.Properties.Resources.Floppy;
            btnGhi.Appearance = appearance5;
            btnGhi.Location = new System.Drawing.Point(744, 26);
            btnGhi.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1293870);
            btnGhi.Size = new System.Drawing.Size(105, 27);
            btnGhi.TabIndex = 12;
            btnGhi.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1293886);
            btnGhi.Click += btnGhi_Click;
            // 
            // btnDong
            // 
            btnDong.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance6.Image = vBHXH.Properties.Resources.Error;
            btnDong.Appearance = appearance6;
            btnDong.Location = new System.Drawing.Point(857, 26);
            btnDong.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1059804);
            btnDong.Size = new System.Drawing.Size(105, 27);
            btnDong.TabIndex = 13;
            btnDong.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1152818);
            btnDong.Click += btnDong_Click;
            // 
            // lbXoadong
            // 
            lbXoadong.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lbXoadong.AutoSize = true;
            lbXoadong.Location = new System.Drawing.Point(3, 28);
            lbXoadong.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1199056);
            lbXoadong.Size = new System.Drawing.Size(125, 19);
            lbXoadong.TabIndex = 15;
            lbXoadong.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1199078);
            lbXoadong.Click += lbXoadong_Click;
            // 
            // lbInsert
            // 
            lbInsert.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lbInsert.AutoSize = true;
            lbInsert.Location = new System.Drawing.Point(3, 3);
            lbInsert.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1198996);
            lbInsert.Size = new System.Drawing.Size(129, 19);
            lbInsert.TabIndex = 14;
            lbInsert.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1199016);
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(btnDong);
            panel1.Controls.Add(btnGhi);
            panel1.Controls.Add(lbfilemau);
            panel1.Controls.Add(btnXoa);
            panel1.Controls.Add(btnLamMoi);
            panel1.Controls.Add(btnSaoChep);
            panel1.Controls.Add(btnNapDuLieu);
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 347);
            panel1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(978264);
            panel1.Size = new System.Drawing.Size(967, 66);
            panel1.TabIndex = 17;
            // 
            // lbfilemau
            // 
            lbfilemau.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lbfilemau.AutoSize = true;
            lbfilemau.Location = new System.Drawing.Point(242, 3);
            lbfilemau.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1059822);
            lbfilemau.Size = new System.Drawing.Size(56, 17);
            lbfilemau.TabIndex = 16;
            lbfilemau.TabStop = true;
            lbfilemau.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969020);
            lbfilemau.LinkClicked += lbfilemau_LinkClicked;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(lbInsert);
            flowLayoutPanel1.Controls.Add(lbXoadong);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1323408);
            flowLayoutPanel1.Size = new System.Drawing.Size(160, 64);
            flowLayoutPanel1.TabIndex = 17;
            // 
            // panel2
            // 
            panel2.Controls.Add(uTab);
            panel2.Controls.Add(panel_KyKeKhai);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968980);
            panel2.Size = new System.Drawing.Size(967, 347);
            panel2.TabIndex = 20;
            panel2.Controls.SetChildIndex(panel_KyKeKhai, 0);
            panel2.Controls.SetChildIndex(uTab, 0);
            // 
            // panel_KyKeKhai
            // 
            panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            panel_KyKeKhai.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1353412);
            panel_KyKeKhai.Size = new System.Drawing.Size(185, 347);
            panel_KyKeKhai.TabIndex = 19;
            panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(965048);
            ultraTabSharedControlsPage1.Size = new System.Drawing.Size(778, 318);
            // 
            // ultraTabPage_D01bTS
            // 
            ultraTabPage_D01bTS.Controls.Add(panel_D01bTS);
            ultraTabPage_D01bTS.Location = new System.Drawing.Point(1, 1);
            ultraTabPage_D01bTS.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359244);
            ultraTabPage_D01bTS.Size = new System.Drawing.Size(778, 318);
            // 
            // panel_D01bTS
            // 
            panel_D01bTS.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_D01bTS.Location = new System.Drawing.Point(0, 0);
            panel_D01bTS.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359286);
            panel_D01bTS.Size = new System.Drawing.Size(778, 318);
            panel_D01bTS.TabIndex = 1;
            // 
            // _504_CapLaiTheBHYT
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961074), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1359762);
            Size = new System.Drawing.Size(967, 413);
            Load += ThuBHXH_Load;
            ((System.ComponentModel.ISupportInitialize) (uTab)).EndInit();
            uTab.ResumeLayout(false);
            ultraTabPage_DanhSach.ResumeLayout(false);
            ultraTabPage_DanhSach.PerformLayout();
            ultraTabPage_TK01TS_959.ResumeLayout(false);
            ultraTabPage_BangKe_959.ResumeLayout(false);
            ultraTabPage_DinhKem.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            ultraTabPage_D01bTS.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_DanhSach;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_Dinhkem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_TK01TS_959;
        private System.Windows.Forms.Panel panel_TK01TS_959;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_BangKe_959;
        private System.Windows.Forms.Panel panel_BangKe_959;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D01bTS;
        private System.Windows.Forms.Panel panel_D01bTS;

        #endregion Windows Form Designer generated code
    }
}
