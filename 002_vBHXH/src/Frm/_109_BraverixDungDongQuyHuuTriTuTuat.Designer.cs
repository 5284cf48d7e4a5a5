using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using log4net;
using nhibernateCor.Domain;
using qualaza;
using sdenum;
using vBHXH.Base;
using vBHXH.FrmUserControl;
using vBHXH.Properties;
using vBHXH.Utils;


// ReSharper disable once CheckNamespace
namespace vBHXH.Frm
{
    public class _109_BraverixDungDongQuyHuuTriTuTuat : BaseDanhsach
    {
        #region [#Instance Field Declarations]

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_KyKeKhai;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DinhKem;
        private System.Windows.Forms.Panel panel_dinhkem;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_D02Ts;
        private System.Windows.Forms.Panel panel_d02ts;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPage_DanhSach;
        private System.Windows.Forms.Panel panel_danhsach;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btnDong;
        private Infragistics.Win.Misc.UltraButton btnGhi;
        private System.Windows.Forms.LinkLabel lbfilemau;
        private Infragistics.Win.Misc.UltraButton btnXoa;
        private Infragistics.Win.Misc.UltraButton btnLamMoi;
        private Infragistics.Win.Misc.UltraButton btnSaoChep;
        private Infragistics.Win.Misc.UltraButton btnNapDuLieu;
        private FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lbXoadong;
        private Infragistics.Win.Misc.UltraLabel lbInsert;
        #endregion

        public delegate void CustomHandler(object sender);
        public delegate void CustomHandler1(object sender);
        public delegate void CustomHandler2(object sender, string msg);
        public delegate void CustomHandler3(object sender);
        public delegate void CustomHandler4(object sender);

        public event CustomHandler ShowDialog;
        public event CustomHandler1 CloseDialog;
        public event CustomHandler2 UpdateDialog;
        public event CustomHandler3 ShowThreadLoading;
        public event CustomHandler4 KillThreadLoading;

        #region [#Constructor]

        public _109_BraverixDungDongQuyHuuTriTuTuat()
        {
            bgwInsert = null;
            this.ShowDialog = null;
            this.CloseDialog = null;
            this.UpdateDialog = null;
            this.ShowThreadLoading = null;
            this.KillThreadLoading = null;
            this._lockTotal = new object();
            this._totalThread = 0;
            this._totalThreadCount = 0;
            components = null;
            try
            {
                InitializeComponent();

                _usercontrolKyKeKhai = new KyKeKhai();
                _usercontrolKyKeKhai.LoadAllForm += SetIdRefAllTab;
                _usercontrolKyKeKhai.LoadAllDanhSach += Load_DanhSach;
                _usercontrolKyKeKhai.HideAllForm += Hide_All_TabControl;
                _usercontrolKyKeKhai.LoadNgayThang += SetNgayThang;
                _usercontrolKyKeKhai.HideButton += HideButton;
                showControl_KyKeKhai(_usercontrolKyKeKhai);

                _usercontrolDanhSachHoSo = new _109_DanhSachHoSo();
                ControlsProcess.AddControlToPanel(panel_danhsach,_usercontrolDanhSachHoSo,"","");
                _usercontrolDanhSachHoSo.CheckHoSo += CheckHoSo;

                _usercontrolD02Ts = new D02TSFix(D02TSLoai.D02TS109);
                ControlsProcess.AddControlToPanel(panel_d02ts, _usercontrolD02Ts, "", "");

                this._usercontrolDinhKem = new Dinh_Kem(0);
                ControlsProcess.AddControlToPanel(panel_dinhkem, this._usercontrolDinhKem, "", "");

                CheckFormSaochep();

                Control.CheckForIllegalCrossThreadCalls = false;
                bgwInsert = new BackgroundWorker();
                bgwInsert.DoWork += bgwInsert_DoWork;
                bgwInsert.RunWorkerCompleted += bgwInsert_RunWorkerCompleted;

                TabIndexProcess.OderByTabIndexControlInControlContainer(this, true);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void showControl_KyKeKhai(Control obj)
        {
            try
            {
                panel_KyKeKhai.Controls.Clear();
                obj.Dock = DockStyle.Fill;
                panel_KyKeKhai.Controls.Add(obj);
                panel_KyKeKhai.Controls[obj.Name].Focus();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        public void LoadKyKeKhai(IList<kykekhai> lstKyKeKhai)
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
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void SetIdRefAllTab(object sender, string idRef, int idTaiKhoan)
        {
            try
            {
                this._idref = idRef;
                _usercontrolDanhSachHoSo.IdRef = idRef;
                _usercontrolDanhSachHoSo.Load_FormDanhSach();
                LoadTabByCheckState();

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void LoadTabByCheckState()
        {
            try
            {
                if (this._usercontrolDanhSachHoSo.LstDanhMucHs.Count > 0)
                {
                    SetDataFormChildTest(this._usercontrolDanhSachHoSo.LstDanhMucHs);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void Load_DanhSach(object sender, bool b)
        {
            try
            {
                foreach (var t in uTab.Tabs)
                {
                    t.Appearance.Image = null;
                }
                uTab.Enabled = b;
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void Hide_All_TabControl(object sender, bool b)
        {
            try
            {
                ultraTabPage_D02Ts.Tab.Visible = b;
                ultraTabPage_DinhKem.Tab.Visible = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
           
        }

        private void SetNgayThang(object sender, int thang, int nam)
        {
            try
            {
                GanThangNam(thang, nam);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void GanThangNam(int thang, int nam)
        {
            try
            {
                this._usercontrolD02Ts.Nam = nam;
                this._usercontrolD02Ts.Thang = thang;
                this._usercontrolDanhSachHoSo.Thang = thang;
                this._usercontrolDanhSachHoSo.Nam = nam;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
  
        private void HideButton(object sender, int a, bool b)
        {
            try
            {
                this._checkkeys = b;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #region SetDataFromChild

        private void CheckHoSo(object sender, bool checkState, string i)
        {
            try
            {
                SetDataFromChild(checkState, i);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void SetDataFromChild(bool check, string i)
        {
            try
            {
                if (i.Equals(MainResource.txtd02ts))
                {
                    if (check)
                    {
                        this._D02TSTabPage.Tab.Visible = true;
                        _usercontrolD02Ts.IdRef = this._idref;
                        _usercontrolD02Ts.LoadForm();
                    }
                    else
                    {
                        this._D02TSTabPage.Tab.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion
        /// <summary>
        /// dữ liệu từ các tab khác
        /// </summary>
        /// <param name="items">Item truyền từ tab khác vào</param>
        public void SetDataFormChildTest(List<TrangThaiHoSo> items)
        {
            try
            {

                var th = new Thread[20];
                var i = 0;
                this._totalThread = 0;
                this._totalThreadCount = 0;
                th[i] = new Thread(SendData_Dinhkem);
                i++;
              
                foreach (TrangThaiHoSo item in items)
                {
                    if (item.TenHoSo.Equals(MainResource.txtd02ts))
                    {
                        if (item.TrangThai)
                        {
                            th[i] = new Thread(SendData_D02TS);
                            i++;
                        }

                        else

                            ultraTabPage_D02Ts.Tab.Visible = false;
                    }
                }
                this._totalThread = i;
                if (i > 0)
                {
                    this.Enabled = false;
                    ZThreadLoadingFrm.ShowForm(MainResource.ttLoading, 0);
                }
                if (this._totalThread > 0)
                {
                    for (var j = 0; j < 20; j++)
                    {
                        if (th[j] != null)
                        {
                            th[j].Start();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        public void ShowWaiting()
        {
            ShowDialog(null);
        }

        public void SendData_Dinhkem()
        {
            this.Invoke(new Action(() => DinhKem_TabPage.Tab.Visible = true));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoaiDinhKem = Int32.Parse(MainResource.txtLoaiDinhKem109)));
            this.Invoke(new Action(() => _usercontrolDinhKem.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolDinhKem.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == this._totalThread)
                {
                    this.KillThreadLoading(null);

                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
                }
            }
        }

        public void SendData_D02TS()
        {
            this.Invoke(new Action(() => _D02TSTabPage.Tab.Visible = true));
           
            this.Invoke(new Action(() => _usercontrolD02Ts.IdRef = _idref));
            this.Invoke(new Action(() => _usercontrolD02Ts.LoadForm()));
            lock (_lockTotal)
            {
                _totalThreadCount++;
                if (_totalThreadCount == this._totalThread)
                {
                    this.KillThreadLoading(null);
                    ThreadProcess.SetPropertyThreadSafe(this, c => c.Enabled, true);
                    this.Invoke(new Action(() => KillThread()));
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
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void CheckFormSaochep()
        {
            try
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    lbXoadong.Visible = false;
                    lbInsert.Visible = false;
                }
                
                if (ultraTabPage_D02Ts.Tab.Active)
                {
                    lbfilemau.Visible = true;
                    this.btnSaoChep.Enabled = true; 
                    this.btnNapDuLieu.Enabled = true;
                    this.btnLamMoi.Enabled = true;

                    lbXoadong.Visible = true;
                    lbInsert.Visible = true;
                }
                
                if (ultraTabPage_DinhKem.Tab.Active)
                {
                    lbfilemau.Visible = false;
                    this.btnSaoChep.Enabled = false;
                    this.btnNapDuLieu.Enabled = false;
                    this.btnLamMoi.Enabled = false;
                    this.btnXoa.Enabled = false;
                    lbXoadong.Visible = true;
                    lbInsert.Visible = true;
                }
                else
                {
                    this.btnXoa.Enabled = true;
                    this.btnLamMoi.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion

        #region bgw_Events

        private void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDialog(null);
            if ((bool)e.Result) MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ClickF5();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        #endregion

        #region [#Control Event]

        private void lbfilemau_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (ultraTabPage_D02Ts.Tab.Active)
                {
                    _usercontrolD02Ts.FileMau();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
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
                FormatProcess.ShowException(ex, false, "");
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
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnGhi_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    if (ClickF5()) MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            this.ApplicationExit();
        }

        private void btnSaoChep_Click(object sender, EventArgs e)
        {
            try
            {
                SaoChepDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

        private void btnNapDuLieu_Click(object sender, EventArgs e)
        {
            try
            {
                NhapDuLieu();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }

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
                        if (_checkkeys)
                            break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            this.ClickF3();
                        }
                        break;
                    case Keys.F5:
                        if (_checkkeys)
                            break;
                        if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption,
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            if (ClickF5())
                                MessageBox.Show(MainResource.msgCapNhatThanhCong, MainResource.textCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    case Keys.F7:
                        if (_checkkeys)
                            break;
                        this.SaoChepDuLieu();
                        break;
                    case Keys.F8:
                        if (_checkkeys)
                            break;
                        NhapDuLieu();
                        break;
                    case Keys.F11:
                        if (_checkkeys)
                            break;
                        this.ClickF11();
                        break;
                    case Keys.F12:
                        this.btnDong.PerformClick();
                        return true;
                    case Keys.F2:
                        if (_checkkeys)
                            break;
                        this.ClickInsert();
                        break;
                    case Keys.Escape:
                        if (_checkkeys)
                            break;
                        if (!ultraTabPage_DinhKem.Tab.Active)
                        {
                            this.ClickEsc();
                        }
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
                FormatProcess.ShowException(ex, false, "");
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        
        private void ClickInsert()
        {
            if (ultraTabPage_D02Ts.Tab.Active)
            {
                _usercontrolD02Ts.Keys_Insert();
            }
            
            if (ultraTabPage_DinhKem.Tab.Active)
            {

                var lstFile = new Dictionary<string, string>()
                {
                    {Resources.msgChonTatCa,Resources.msgChonTatCaTip },
                    {Resources.msgChonMotFile,Resources.msgChonMotFile}
                };
                _usercontrolDinhKem.Keys_Insert(lstFile);

            }
        }

        private void SaoChepDuLieu()
        {
            if (ultraTabPage_D02Ts.Tab.Active)
            {
                this._usercontrolD02Ts.ShowDialogSaoChep(MainResource.txt109, Int32.Parse(this._idref), this.Kykekhai);
            }
        }
        private void NhapDuLieu()
        {
            if (ultraTabPage_D02Ts.Tab.Active)
            {
                this._usercontrolD02Ts.NapDuLIeu();
            }
        }

        public void ClickF3()
        {
            if (BaseClass.Xoa(uTab, ultraTabPage_DanhSach.Tab.Active))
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
            ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            ultraTabPage_DinhKem.Tab.Appearance.Image = null;
            ultraTabPage_D02Ts.Tab.Appearance.Image = null;
        }
        public bool ClickF5()
        {
            ZThreadLoadingFrm.ShowForm(MainResource.ttLoading, 0);
            var executingAssembly = Assembly.GetExecutingAssembly();
            var stream = executingAssembly.GetManifestResourceStream(MainResource.txtImageError);
            Bitmap b = null;
            if (stream != null)
            {
                b = new Bitmap(stream);
            }
            var b01 = true;
            var arr001 = this._usercontrolDanhSachHoSo.ValidateData();
            var arrd02ts = true;
            var arrDinhKem = true;
            if (!arr001)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show("Người sử dụng chưa kê khai đầy đủ danh mục hồ sơ.", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ultraTabPage_DanhSach.Tab.Appearance.Image = b;
                b01 = false;
                return false;
            }
            else
                ultraTabPage_DanhSach.Tab.Appearance.Image = null;
            var strMsg = MainResource.msgCheckGhi;
            if (ultraTabPage_D02Ts.Tab.Visible)
            {
                arrd02ts = _usercontrolD02Ts.ValidateData();
                if (!arrd02ts)
                {
                    ultraTabPage_D02Ts.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_D02Ts.Tab.Appearance.Image = b;
                    b01 = false;
                    strMsg = string.Format(MainResource.msgErrorGhi, "D02-TS");
                }
            }
            if (ultraTabPage_DinhKem.Tab.Visible)
            {
                arrDinhKem = _usercontrolDinhKem.ValidateData();
                if (!arrDinhKem)
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = null;
                }
                else
                {
                    ultraTabPage_DinhKem.Tab.Appearance.Image = b;
                    b01 = false;
                    strMsg = MainResource.msgThieuFileDinhKem;
                }
            }
            if (arr001)
            {
                this._usercontrolDanhSachHoSo.Ghi_DanhSachHoSo();

                if (ultraTabPage_D02Ts.Tab.Visible)
                {
                    if (!arrd02ts)
                    {
                        _usercontrolD02Ts.SaveAndLoad();
                    }
                }

                if (ultraTabPage_DinhKem.Tab.Visible)
                {
                    if (!arrDinhKem)
                    {
                        _usercontrolDinhKem.SaveAndLoad();
                    }
                }
            }
            //Kiem Tra validate hay Khong
            if (!b01)
            {
                ZThreadLoadingFrm.CloseForm();
                MessageBox.Show(strMsg, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ZThreadLoadingFrm.CloseForm();
            return b01;
        }

        private void ClickF11()
        {
            if (ultraTabPage_D02Ts.Tab.Active)
            {
                _usercontrolD02Ts.XoaDong();
            }
            
            if (ultraTabPage_DinhKem.Tab.Active)
            {
                _usercontrolDinhKem.XoaDong();
            }
        }

        private void ClickEsc()
        {
            if (BaseClass.LamMoi(uTab, ultraTabPage_DanhSach.Tab.Active))
            {
                if (ultraTabPage_DanhSach.Tab.Active)
                {
                    LoadTabByCheckState();
                    uTab.SelectedTab = ultraTabPage_DanhSach.Tab;
                    ReserTabpage();
                }
            }
        }

        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                CheckFormSaochep();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.ultraTabPage_DanhSach = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_danhsach = new System.Windows.Forms.Panel();
            this.ultraTabPage_D02Ts = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_d02ts = new System.Windows.Forms.Panel();
            this.ultraTabPage_DinhKem = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel_dinhkem = new System.Windows.Forms.Panel();
            this.panel_KyKeKhai = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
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
            this.ultraTabPage_D02Ts.SuspendLayout();
            this.ultraTabPage_DinhKem.SuspendLayout();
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
            this.ultraTabPage_DanhSach.Size = new System.Drawing.Size(645, 369);
            // 
            // panel_danhsach
            // 
            this.panel_danhsach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_danhsach.Location = new System.Drawing.Point(0, 0);
            this.panel_danhsach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_danhsach.Name = "panel_danhsach";
            this.panel_danhsach.Size = new System.Drawing.Size(645, 369);
            this.panel_danhsach.TabIndex = 0;
            // 
            // ultraTabPage_D02Ts
            // 
            this.ultraTabPage_D02Ts.Controls.Add(this.panel_d02ts);
            this.ultraTabPage_D02Ts.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_D02Ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_D02Ts.Name = "ultraTabPage_D02Ts";
            this.ultraTabPage_D02Ts.Size = new System.Drawing.Size(645, 369);
            // 
            // panel_d02ts
            // 
            this.panel_d02ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_d02ts.Location = new System.Drawing.Point(0, 0);
            this.panel_d02ts.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_d02ts.Name = "panel_d02ts";
            this.panel_d02ts.Size = new System.Drawing.Size(645, 369);
            this.panel_d02ts.TabIndex = 0;
            // 
            // ultraTabPage_DinhKem
            // 
            this.ultraTabPage_DinhKem.Controls.Add(this.panel_dinhkem);
            this.ultraTabPage_DinhKem.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPage_DinhKem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabPage_DinhKem.Name = "ultraTabPage_DinhKem";
            this.ultraTabPage_DinhKem.Size = new System.Drawing.Size(645, 369);
            // 
            // panel_dinhkem
            // 
            this.panel_dinhkem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_dinhkem.Location = new System.Drawing.Point(0, 0);
            this.panel_dinhkem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_dinhkem.Name = "panel_dinhkem";
            this.panel_dinhkem.Size = new System.Drawing.Size(645, 369);
            this.panel_dinhkem.TabIndex = 0;
            // 
            // panel_KyKeKhai
            // 
            this.panel_KyKeKhai.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_KyKeKhai.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_KyKeKhai.Location = new System.Drawing.Point(0, 0);
            this.panel_KyKeKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_KyKeKhai.Name = "panel_KyKeKhai";
            this.panel_KyKeKhai.Size = new System.Drawing.Size(214, 398);
            this.panel_KyKeKhai.TabIndex = 34;
            this.panel_KyKeKhai.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(645, 369);
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabPage_DanhSach);
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPage_D02Ts);
            this.uTab.Controls.Add(this.ultraTabPage_DinhKem);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.uTab.Location = new System.Drawing.Point(214, 0);
            this.uTab.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(649, 398);
            this.uTab.TabIndex = 35;
            this.uTab.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.ultraTabPage_DanhSach;
            ultraTab1.Text = "Danh sách";
            ultraTab2.TabPage = this.ultraTabPage_D02Ts;
            ultraTab2.Text = "D02-TS";
            ultraTab3.TabPage = this.ultraTabPage_DinhKem;
            ultraTab3.Text = "Đính kèm";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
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
            this.panel1.Location = new System.Drawing.Point(0, 398);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 66);
            this.panel1.TabIndex = 36;
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::vBHXH.Properties.Resources.Error;
            this.btnDong.Appearance = appearance6;
            this.btnDong.Location = new System.Drawing.Point(753, 26);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(105, 27);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "F12-Đóng";
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnGhi
            // 
            this.btnGhi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btnGhi.Appearance = appearance18;
            this.btnGhi.Location = new System.Drawing.Point(640, 26);
            this.btnGhi.Name = "btnGhi";
            this.btnGhi.Size = new System.Drawing.Size(105, 27);
            this.btnGhi.TabIndex = 12;
            this.btnGhi.Text = "F5-Ghi";
            this.btnGhi.Click += new System.EventHandler(this.btnGhi_Click);
            // 
            // lbfilemau
            // 
            this.lbfilemau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbfilemau.AutoSize = true;
            this.lbfilemau.Location = new System.Drawing.Point(138, 3);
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
            appearance5.Image = global::vBHXH.Properties.Resources.Ban;
            this.btnXoa.Appearance = appearance5;
            this.btnXoa.Location = new System.Drawing.Point(527, 26);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(105, 27);
            this.btnXoa.TabIndex = 11;
            this.btnXoa.Text = "F3-Xóa";
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = global::vBHXH.Properties.Resources._678121_cloud_sync_128;
            this.btnLamMoi.Appearance = appearance9;
            this.btnLamMoi.Location = new System.Drawing.Point(383, 26);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(134, 27);
            this.btnLamMoi.TabIndex = 10;
            this.btnLamMoi.Text = "F11-Làm mới";
            this.btnLamMoi.Click += new System.EventHandler(this.btnNhapLai_Click);
            // 
            // btnSaoChep
            // 
            this.btnSaoChep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.Image = global::vBHXH.Properties.Resources.Untitled_1_24x24;
            this.btnSaoChep.Appearance = appearance17;
            this.btnSaoChep.Location = new System.Drawing.Point(243, 26);
            this.btnSaoChep.Name = "btnSaoChep";
            this.btnSaoChep.Size = new System.Drawing.Size(134, 27);
            this.btnSaoChep.TabIndex = 9;
            this.btnSaoChep.Text = "F7 - Sao chép";
            this.btnSaoChep.Click += new System.EventHandler(this.btnSaoChep_Click);
            // 
            // btnNapDuLieu
            // 
            this.btnNapDuLieu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.Image = global::vBHXH.Properties.Resources.file_excel_alt_128;
            this.btnNapDuLieu.Appearance = appearance19;
            this.btnNapDuLieu.Location = new System.Drawing.Point(101, 26);
            this.btnNapDuLieu.Name = "btnNapDuLieu";
            this.btnNapDuLieu.Size = new System.Drawing.Size(134, 27);
            this.btnNapDuLieu.TabIndex = 8;
            this.btnNapDuLieu.Text = "F8 - Nhập dữ liệu";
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
            this.lbInsert.TabIndex = 16;
            this.lbInsert.Text = "F2 - Thêm dòng";
            // 
            // lbXoadong
            // 
            this.lbXoadong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbXoadong.AutoSize = true;
            this.lbXoadong.Location = new System.Drawing.Point(3, 28);
            this.lbXoadong.Name = "lbXoadong";
            this.lbXoadong.Size = new System.Drawing.Size(125, 19);
            this.lbXoadong.TabIndex = 15;
            this.lbXoadong.Text = "F11 - Xóa dòng";
            // 
            // _109_BraverixDungDongQuyHuuTriTuTuat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panel_KyKeKhai);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "_109_BraverixDungDongQuyHuuTriTuTuat";
            this.Size = new System.Drawing.Size(863, 464);
            this.ultraTabPage_DanhSach.ResumeLayout(false);
            this.ultraTabPage_D02Ts.ResumeLayout(false);
            this.ultraTabPage_DinhKem.ResumeLayout(false);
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

        #region [#Instance Properties]
        private readonly KyKeKhai _usercontrolKyKeKhai;
        private readonly _109_DanhSachHoSo _usercontrolDanhSachHoSo;
        private readonly D02TSFix _usercontrolD02Ts;
        private readonly Dinh_Kem _usercontrolDinhKem;
        private string _idref;
        private bool _checkkeys;
        private BackgroundWorker bgwInsert;
        private kykekhai Kykekhai { get; set; }
        private Thread _threadWait;
        #endregion

        #region Phương thức

        private int _totalThread;
        private int _totalThreadCount;
        private object _lockTotal;

        /// <summary>
        /// Lấy control tab D02
        /// </summary>
        public UltraTabPageControl _D02TSTabPage
        {
            get { return this.ultraTabPage_D02Ts; }
            set { this.ultraTabPage_D02Ts = value; }
        }
        /// <summary>
        /// Lấy control tab đính kèm
        /// </summary>
        public UltraTabPageControl DinhKem_TabPage
        {
            get { return this.ultraTabPage_DinhKem; }
            set { this.ultraTabPage_DinhKem = value; }
        }
        #endregion

        
    }

}
