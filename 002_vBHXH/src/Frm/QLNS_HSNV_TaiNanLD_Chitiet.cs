/*
 * Edits one work-accident record for an employee in a dialog. Callers set MaNhanVien, ID_ChiTiet
 * and Themmoi, which LoadForm reads to either start a blank record or fill the controls from the
 * stored one. LoadComboBox binds the injury-type, hospital and employee combos and caches the
 * hospital list. All methods share the single entity in _ns_hosonhansu_TaiNanLD, which Save
 * validates, fills from the controls and passes to AddOrUpdate. Picking a hospital copies its code
 * into the read-only code box, and the save button closes the dialog only when Save returns true.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;

#endregion

namespace vBHXH.Frm
{
    public class QLNS_HSNV_TaiNanLD_Chitiet : FrmControl
    {
        #region 1. Khởi tạo & Khai báo biến

        /// <summary>
        /// Hospital list from GetAll, filled by LoadComboBox and searched by name in
        /// ucNoiKCB_ValueChanged, so that handler needs LoadComboBox to have run first.
        /// </summary>
        private System.Collections.Generic.List<dm_benhvien> Lst_dm_BenhVien;

        /// <summary>
        /// The one record this dialog edits: LoadForm sets its ID and IDNhanVien, and Save copies
        /// the other fields from the controls before handing it to AddOrUpdate.
        /// </summary>
        private ns_hosonhansu_TaiNanLD _ns_hosonhansu_TaiNanLD;
        private readonly nhibernateCor.IService.Ins_hosonhansu_TaiNanLDService _ns_hosonhansu_TaiNanLDSrv;
        private readonly Ins_loaitainanlaodongService _ns_loaitainanlaodongSrv;
        private readonly Ins_hosonhansuService _ns_hosonhansuSrv;
        private readonly Idm_benhvienService _dm_benhvienSrv;
        /// <summary>
        /// Marks combos that fail the check in ValidateData.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel label1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGhiChu;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaBV;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucLoaiChanElbevo;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucNoiKCB;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton btnThoat;
        private Infragistics.Win.Misc.UltraButton btnLuu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayRa;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayVao;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucNhanVien;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MaNhanVien;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _ID_ChiTiet;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _Themmoi;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Ten_NV;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _ValidData;

        /// <summary>
        /// MaNhanVien, ID_ChiTiet and Themmoi are inputs that must be set before LoadForm runs,
        /// since it reads them only once.
        /// </summary>
        public int MaNhanVien { get { return _MaNhanVien; } set { _MaNhanVien = value; } }
        public int ID_ChiTiet { get { return _ID_ChiTiet; } set { _ID_ChiTiet = value; } }
        public int Themmoi { get { return _Themmoi; } set { _Themmoi = value; } }
        public string Ten_NV { get { return _Ten_NV; } set { _Ten_NV = value; } }
        /// <summary>
        /// Only ValidateData writes this, so it holds the result of the latest check.
        /// </summary>
        public bool ValidData { get { return _ValidData; } private set { _ValidData = value; } }


        public QLNS_HSNV_TaiNanLD_Chitiet()
        {
            // The save button is wired here, not in the designer; the close button is wired in
            // both places.
            InitializeComponent();


            btnLuu.Click += btnLuu_Click;
            btnThoat.Click += btnThoat_Click;


            _ns_hosonhansu_TaiNanLDSrv = IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_TaiNanLDService>();
            _ns_loaitainanlaodongSrv = IoC.Resolve<Ins_loaitainanlaodongService>();
            _ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
            _dm_benhvienSrv = IoC.Resolve<Idm_benhvienService>();
            _validateHighlight = new ValidateHighlight();
            _ns_hosonhansu_TaiNanLD = new ns_hosonhansu_TaiNanLD();
        }


        /// <summary>
        /// Decides between a new and an existing record, and fills the shared entity and the
        /// controls to match.
        /// </summary>
        public override void LoadForm()
        {
            try
            {
                // The new-record case needs both conditions. Themmoi = 0 with MaNhanVien = 5
                // starts a record with ID 0. Themmoi = 1, or Themmoi = 0 with MaNhanVien = 0,
                // loads the row for ID_ChiTiet instead.
                if (Themmoi == 0 && MaNhanVien != 0)
                {
                    _ns_hosonhansu_TaiNanLD.ID = 0;
                }
                else
                {
                    System.Collections.Generic.List<ns_hosonhansu_TaiNanLD> ns_hosonhansu_TaiNanLD =
                        _ns_hosonhansu_TaiNanLDSrv.Get_ByID(ID_ChiTiet);

                    // With no row found, the controls keep their designer defaults and the
                    // entity's ID is not touched. Only the first row of the list is used.
                    if (ns_hosonhansu_TaiNanLD != null && ns_hosonhansu_TaiNanLD.Count > 0)
                    {
                        ucLoaiChanElbevo.Value = ns_hosonhansu_TaiNanLD[0].LoaiChanElbevo;
                        dtpNgayVao.Text = ns_hosonhansu_TaiNanLD[0].NgayNhapVien;
                        dtpNgayRa.Text = ns_hosonhansu_TaiNanLD[0].NgayRaVien;
                        txtGhiChu.Text = ns_hosonhansu_TaiNanLD[0].GhiChu;
                        ucNoiKCB.Text = ns_hosonhansu_TaiNanLD[0].NoiKCB;

                        // Copying the stored ID means the later AddOrUpdate targets this row and
                        // does not add a new one.
                        _ns_hosonhansu_TaiNanLD.ID = ns_hosonhansu_TaiNanLD[0].ID;
                    }

                    System.Collections.Generic.List<ns_hosonhansu> ns_hosonhansu =
                        _ns_hosonhansuSrv.Get_ByID(MaNhanVien);
                }
                // Runs in both branches, so the record is always tied to the current MaNhanVien.
                _ns_hosonhansu_TaiNanLD.IDNhanVien = MaNhanVien;
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Fills the three combos, skipping any whose source comes back null or empty, and caches
        /// the hospital list for the code lookup.
        /// </summary>
        public void LoadComboBox()
        {
            try
            {
                Lst_dm_BenhVien = _dm_benhvienSrv.GetAll();

                var ns_loaitainanlaodong = _ns_loaitainanlaodongSrv.Get_All();
                if (ns_loaitainanlaodong != null && ns_loaitainanlaodong.Count > 0)
                    CreateUltraCombo(ucLoaiChanElbevo, ns_loaitainanlaodong, "loai_tai_nan_lao_dong", "loai_tai_nan_lao_dong");

                var dm_benhvien = _dm_benhvienSrv.Get_All();
                if (dm_benhvien != null && dm_benhvien.Count > 0)
                    CreateUltraCombo(ucNoiKCB, dm_benhvien, "ten_bv", "ma_bv");

                // Only employees returned for the logged-in company's ID are listed.
                var ns_HSNV = _ns_hosonhansuSrv.Get_Empl_Accident(DangNhap.ThongTinCongTy.ID);
                if (ns_HSNV != null && ns_HSNV.Count > 0)
                {
                    // Only Ten is the display column. The text joins Ho and Ten of the row for
                    // MaNhanVien with a space. The combo is disabled in the designer, so it only
                    // displays.
                    CreateUltraCombo(ucNhanVien, ns_HSNV, "Ten", "ID");
                    // If MaNhanVien is not among the rows, the combo text stays empty.
                    var nv = ns_HSNV.FirstOrDefault(t => t.ID == MaNhanVien);
                    if (nv != null) ucNhanVien.Text = nv.Ho + " " + nv.Ten;
                    ucNhanVien.DisplayLayout.Bands[0].Columns["Ho"].Hidden = false;
                    ucNhanVien.DisplayLayout.Bands[0].Columns["Ten"].Hidden = false;
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Binds a data source and shows only the display column, sized to the combo's width and
        /// without a header, so the drop-down reads as a single list.
        /// </summary>
        protected void CreateUltraCombo(Infragistics.Win.UltraWinGrid.UltraCombo uc, object datasource, string display, string value)
        {
            try
            {
                uc.DataSource = datasource;
                uc.DisplayMember = display;
                uc.ValueMember = value;

                Infragistics.Win.UltraWinGrid.UltraGridColumn column;
                // Every bound column is hidden first. Callers that need extra columns, as
                // LoadComboBox does for Ho and Ten, unhide them afterwards.
                var columnsEnumerator = uc.Rows.Band.Columns.GetEnumerator();
                try
                {
                    while (columnsEnumerator.MoveNext())
                    {
                        column = columnsEnumerator.Current;
                        column.Hidden = true;
                    }
                }
                finally
                {
                    // Disposes the enumerator only if it implements IDisposable, as a foreach loop
                    // would.
                    var disposable = (object)columnsEnumerator as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }

                uc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
                uc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
                uc.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
                uc.DisplayLayout.PerformAutoResizeColumns(false, Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                // Throws if display is not a column of the bound source; the catch then only shows
                // the error, leaving the combo partly set up.
                uc.Rows.Band.Columns[display].Hidden = false;
                uc.Rows.Band.Columns[display].Width = uc.Width;
                uc.Rows.Band.ColHeadersVisible = false;

            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }
        #endregion //Khởi tạo & Khai báo biến

        #region 2. Các hàm override
        /// <summary>
        /// Both combos are checked as Combobox inputs together with their current text.
        /// </summary>
        protected override bool ValidateData()
        {
            System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control,
                string>, InputType> controlsValidate =
                new System.Collections.Generic.Dictionary<System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, string>,
                    InputType>
                {
                    {new System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, string>(ucLoaiChanElbevo,
                        ucLoaiChanElbevo.Text), InputType.Combobox},
                    {new System.Collections.Generic.KeyValuePair<System.Windows.Forms.Control, string>(ucNoiKCB,
                        ucNoiKCB.Text), InputType.Combobox}
                };
            // The result of Control is negated, so a true from it makes the data invalid.
            ValidData = !(_validateHighlight.Control(controlsValidate));
            return ValidData;
        }
        #endregion

        /// <summary>
        /// Returns true only after validation passes and AddOrUpdate finishes without throwing.
        /// </summary>
        protected bool Save()
        {
            try
            {
                var check = true;
                // Invoke runs the check on the control's UI thread and waits for it, so check is
                // set before the test below. It stays true if the delegate never assigns it.
                Invoke(new System.Action(() => { check = ValidateData(); }));
                if (!check)
                {
                    return false;
                }
                _ns_hosonhansu_TaiNanLD.NoiKCB = ucNoiKCB.Text;
                // Null values are saved as empty strings. Dates are written as dd/MM/yyyy, and
                // LoadForm reads that string back via Text.
                _ns_hosonhansu_TaiNanLD.LoaiChanElbevo = ucLoaiChanElbevo.Value == null ? "" : ucLoaiChanElbevo.Value.ToString();
                // The editor's Value is an object, so it is cast to DateTime only after the null
                // test. An empty editor stores "" instead.
                _ns_hosonhansu_TaiNanLD.NgayNhapVien = dtpNgayVao.Value == null ? "" : ((DateTime)dtpNgayVao.Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                _ns_hosonhansu_TaiNanLD.NgayRaVien = dtpNgayRa.Value == null ? "" : ((DateTime)dtpNgayRa.Value).ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                _ns_hosonhansu_TaiNanLD.GhiChu = txtGhiChu.Text;
                // A record with ID 0 from LoadForm's new-record case goes here just like a loaded
                // one; the ID is the only difference.
                _ns_hosonhansu_TaiNanLDSrv.AddOrUpdate(_ns_hosonhansu_TaiNanLD);

            }
            catch (Exception exception)
            {
                exception.ShowException();
                return false;
            }
            // False comes from failed validation or a failed write.
            return true;
        }

        /// <summary>
        /// A failed save keeps the dialog open with a notice, so the user can correct the fields
        /// and try again.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {
                if (Save())
                {
                    // Closes the dialog once the save returns true.
                    Close();
                }
                else
                {
                    MessageBox.Show(Resources.HSNV_Chua_Luu_Duoc,
                        MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
            
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exception)
            {
                exception.ShowException();
            }
        }

        /// <summary>
        /// Runs on every value change. It returns early while no row is selected, which leaves the
        /// previous code in the box.
        /// </summary>
        private void ucNoiKCB_ValueChanged(object sender, EventArgs e)
        {
            if (ucNoiKCB.SelectedRow == null || ucNoiKCB.SelectedRow.Index < 0) return;
            // The match is by display name, so with duplicate hospital names the first one's code
            // is shown.
            var bv = Lst_dm_BenhVien.FirstOrDefault(t => t.ten_bv == ucNoiKCB.Text);
            txtMaBV.Text = bv == null ? "" : bv.ma_bv;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Frees the designer's component container if there is one, then lets the base form
        /// release its own resources.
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
        /// Builds the layout. Both date editors use the vi-VN format with a dd/mm/yyyy mask, the
        /// hospital code box is read-only with a 12-character limit, and the employee combo is
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QLNS_HSNV_TaiNanLD_Chitiet));
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucNhanVien = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgayRa = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpNgayVao = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.btnLuu = new Infragistics.Win.Misc.UltraButton();
            this.ucNoiKCB = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ucLoaiChanElbevo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtMaBV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGhiChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucNhanVien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayRa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayVao)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucNoiKCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoaiChanElbevo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaBV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).BeginInit();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel.ClientArea
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(660, 559);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance.TextHAlignAsString = "Left";
            this.label1.Appearance = appearance;
            this.label1.AutoSize = true;
            this.label1.BackColorInternal = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.Location = new System.Drawing.Point(75, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 19);
            this.label1.TabIndex = 231;
            this.label1.Text = "Ngày ra viện:";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Controls.Add(this.ucNhanVien);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.dtpNgayRa);
            this.panel1.Controls.Add(this.dtpNgayVao);
            this.panel1.Controls.Add(this.ultraPanel1);
            this.panel1.Controls.Add(this.ucNoiKCB);
            this.panel1.Controls.Add(this.ucLoaiChanElbevo);
            this.panel1.Controls.Add(this.txtMaBV);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.txtGhiChu);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 559);
            this.panel1.TabIndex = 16;
            // 
            // ucNhanVien
            // 
            this.ucNhanVien.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.BackColor = System.Drawing.Color.White;
            this.ucNhanVien.Appearance = appearance2;
            this.ucNhanVien.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucNhanVien.Enabled = false;
            this.ucNhanVien.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ucNhanVien.Location = new System.Drawing.Point(176, 45);
            this.ucNhanVien.Name = "ucNhanVien";
            this.ucNhanVien.Size = new System.Drawing.Size(184, 27);
            this.ucNhanVien.TabIndex = 238;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Enabled = false;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.ultraLabel1.Location = new System.Drawing.Point(54, 53);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(90, 19);
            this.ultraLabel1.TabIndex = 237;
            this.ultraLabel1.Text = "Họ và tên:";
            // 
            // dtpNgayRa
            // 
            this.dtpNgayRa.AutoSize = false;
            this.dtpNgayRa.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtpNgayRa.Location = new System.Drawing.Point(176, 169);
            this.dtpNgayRa.MaskInput = "{LOC}dd/mm/yyyy";
            this.dtpNgayRa.Name = "dtpNgayRa";
            this.dtpNgayRa.Size = new System.Drawing.Size(196, 27);
            this.dtpNgayRa.TabIndex = 236;
            this.dtpNgayRa.Value = null;
            // 
            // dtpNgayVao
            // 
            this.dtpNgayVao.AutoSize = false;
            this.dtpNgayVao.FormatProvider = new System.Globalization.CultureInfo("vi-VN");
            this.dtpNgayVao.Location = new System.Drawing.Point(176, 130);
            this.dtpNgayVao.MaskInput = "{LOC}dd/mm/yyyy";
            this.dtpNgayVao.Name = "dtpNgayVao";
            this.dtpNgayVao.Size = new System.Drawing.Size(196, 27);
            this.dtpNgayVao.TabIndex = 6;
            this.dtpNgayVao.Value = null;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnThoat);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 517);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(660, 42);
            this.ultraPanel1.TabIndex = 235;
            // 
            // btnThoat
            // 
            appearance4.Image = global::vBHXH.Properties.Resources.Error;
            this.btnThoat.Appearance = appearance4;
            this.btnThoat.ImageSize = new System.Drawing.Size(20, 20);
            this.btnThoat.Location = new System.Drawing.Point(308, 6);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(126, 30);
            this.btnThoat.TabIndex = 3;
            this.btnThoat.Text = "Đóng lại";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnLuu
            // 
            appearance5.Image = global::vBHXH.Properties.Resources.Check;
            this.btnLuu.Appearance = appearance5;
            this.btnLuu.ImageSize = new System.Drawing.Size(20, 20);
            this.btnLuu.Location = new System.Drawing.Point(176, 6);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(126, 30);
            this.btnLuu.TabIndex = 2;
            this.btnLuu.Text = "Lưu/Nhập";
            // 
            // ucNoiKCB
            // 
            this.ucNoiKCB.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance6.BackColor = System.Drawing.Color.White;
            this.ucNoiKCB.Appearance = appearance6;
            this.ucNoiKCB.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucNoiKCB.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ucNoiKCB.Location = new System.Drawing.Point(225, 212);
            this.ucNoiKCB.Name = "ucNoiKCB";
            this.ucNoiKCB.Size = new System.Drawing.Size(388, 27);
            this.ucNoiKCB.TabIndex = 7;
            this.ucNoiKCB.ValueChanged += new System.EventHandler(this.ucNoiKCB_ValueChanged);
            // 
            // ucLoaiChanElbevo
            // 
            this.ucLoaiChanElbevo.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance7.BackColor = System.Drawing.Color.White;
            this.ucLoaiChanElbevo.Appearance = appearance7;
            this.ucLoaiChanElbevo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.ucLoaiChanElbevo.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.ucLoaiChanElbevo.Location = new System.Drawing.Point(176, 92);
            this.ucLoaiChanElbevo.Name = "ucLoaiChanElbevo";
            this.ucLoaiChanElbevo.Size = new System.Drawing.Size(437, 27);
            this.ucLoaiChanElbevo.TabIndex = 3;
            // 
            // txtMaBV
            // 
            this.txtMaBV.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtMaBV.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtMaBV.Location = new System.Drawing.Point(176, 213);
            this.txtMaBV.MaxLength = 12;
            this.txtMaBV.Name = "txtMaBV";
            this.txtMaBV.ReadOnly = true;
            this.txtMaBV.Size = new System.Drawing.Size(43, 26);
            this.txtMaBV.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance8.TextHAlignAsString = "Left";
            this.label19.Appearance = appearance8;
            this.label19.AutoSize = true;
            this.label19.BackColorInternal = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label19.Location = new System.Drawing.Point(34, 217);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(131, 19);
            this.label19.TabIndex = 234;
            this.label19.Text = "Nơi khám chữa bệnh: ";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance9.TextHAlignAsString = "Left";
            this.label11.Appearance = appearance9;
            this.label11.AutoSize = true;
            this.label11.BackColorInternal = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label11.Location = new System.Drawing.Point(104, 253);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 19);
            this.label11.TabIndex = 228;
            this.label11.Text = "Ghi chú:";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGhiChu.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.txtGhiChu.Location = new System.Drawing.Point(176, 253);
            this.txtGhiChu.MaxLength = 255;
            this.txtGhiChu.Multiline = true;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGhiChu.Size = new System.Drawing.Size(437, 53);
            this.txtGhiChu.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance10.TextHAlignAsString = "Left";
            this.label6.Appearance = appearance10;
            this.label6.AutoSize = true;
            this.label6.BackColorInternal = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label6.Location = new System.Drawing.Point(50, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 19);
            this.label6.TabIndex = 222;
            this.label6.Text = "Loại chấn thương:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance11.TextHAlignAsString = "Left";
            this.label3.Appearance = appearance11;
            this.label3.AutoSize = true;
            this.label3.BackColorInternal = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.Location = new System.Drawing.Point(59, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 19);
            this.label3.TabIndex = 182;
            this.label3.Text = "Ngày vào viện:";
            // 
            // QLNS_HSNV_TaiNanLD_Chitiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 559);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QLNS_HSNV_TaiNanLD_Chitiet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông tin tai nạn";
            this.FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucNhanVien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayRa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayVao)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucNoiKCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLoaiChanElbevo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaBV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
