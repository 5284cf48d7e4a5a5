/*
 * Edits the one ttgdBHXH record for the company held in DangNhap: which province and which BHXH
 * agency manage it. LoadForm fetches the saved record, binds the province list and calls LoadById,
 * which selects the saved province. That selection raises cbbTinhThanhPho_SelectedIndexChanged,
 * which binds the agency list and restores the saved agency, and that change fills the agency code
 * box. Them_Sua_ThongTin adds or updates the record depending on whether the hidden lbIdBHXH label
 * holds an ID, then reloads everything. Most methods catch exceptions and show them through
 * FormatProcess.ShowException instead of throwing; ChangeByThongTinDonVi does not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using nhibernateHlp;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;
using vBHXH.Base;

namespace vBHXH.Frm
{
    public class ThongTinCoQuanQL : UserControl
    {
        private readonly Idm_tinhService _tinhSrv;
        private readonly Idm_cqBHXHService _dm_cqBHXHSrv;
        private readonly Idanhmuc_cqquanlyLDService _quanlyLdSrv;
        private readonly ItaikhoanService _taikhoanSrv;
        private readonly IthongtincongtyService _thongtincongtySrv;

        private readonly IttgdBHXHService _ttgdBhxhSrv;
        private readonly IttgdQLLDService _ttgdQlldSrv;
        private readonly ValidateHighlight _validateHighlight;

        private int _taiKhoanId;
        private thongtincongty _thongtinDv;

        private ttgdQLLD ttQlld;
        /// <summary>
        /// Saved record for the company, or null before the first save. LoadById and the province
        /// handler read it to restore selections, and only LoadForm refreshes it.
        /// </summary>
        private ttgdBHXH ttBhxh;
        
        private string PhongQuanLyId = "";

        private IContainer components = null;
        private ComboBox cboQuanLyBHXH;
        private ComboBox cbbTinhThanhPho;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Panel panel1;
        private Infragistics.Win.Misc.UltraLabel lbIdBHXH;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor MaCoQuanQLBHXHultraTextEditor1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoai;
        private Infragistics.Win.Misc.UltraLabel label5;

        public ThongTinCoQuanQL()
        {
            try
            {
                _tinhSrv = IoC.Resolve<Idm_tinhService>();
                _dm_cqBHXHSrv = IoC.Resolve<Idm_cqBHXHService>();
                _quanlyLdSrv = IoC.Resolve<Idanhmuc_cqquanlyLDService>();
                _taikhoanSrv = IoC.Resolve<ItaikhoanService>();
                _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();

                _ttgdBhxhSrv = IoC.Resolve<IttgdBHXHService>();
                _ttgdQlldSrv = IoC.Resolve<IttgdQLLDService>();
                _validateHighlight = new ValidateHighlight();

                // InitializeComponent must run before LoadForm, because LoadForm binds and selects
                // in the controls it creates.
                InitializeComponent();
                LoadForm();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }

        }

        //load form
        public void LoadForm()
        {
            try
            {
                if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();

                // Company context comes from the static login state; a null ThongTinCongTy makes
                // the next lines throw, and the error is shown, not propagated.
                _taiKhoanId = DangNhap.TaiKhoanId;
                _thongtinDv = DangNhap.ThongTinCongTy;
                
                ttQlld = _ttgdQlldSrv.GetTTByCongTyId(_thongtinDv.ID);
                ttBhxh = _ttgdBhxhSrv.GetTTByCongTyId(_thongtinDv.ID);

                // The province list must be bound before LoadById, which searches its items to
                // select the saved province.
                LoadCombobox();
                LoadById();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        //load data by id
        public void LoadById()
        {
            try
            {
                if (_validateHighlight != null)
                {
                    _validateHighlight.ClearHighlightLstControl();
                }

                // The saved row's ID, which Them_Sua_ThongTin reads to update it instead of adding one.
                lbIdBHXH.Text = ttBhxh != null ? ttBhxh.ID.ToString() : "";

                // Matches on ma_tinh. When nothing is saved or no item matches, the current
                // selection is kept as it is.
                if (ttBhxh != null && !string.IsNullOrEmpty(ttBhxh.ThanhPhoId))
                    foreach (var obj in cbbTinhThanhPho.Items)
                    {
                        var tiems = (dm_tinh)obj;
                        if (ttBhxh.ThanhPhoId == tiems.ma_tinh)
                        {
                            // Setting SelectedItem raises cbbTinhThanhPho_SelectedIndexChanged,
                            // which rebinds the agency list and restores the saved agency.
                            cbbTinhThanhPho.SelectedItem = obj;
                            break;
                        }
                    }

            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        //load combobox
        public void LoadCombobox()
        {
            try
            {
                // Assigning DataSource can raise SelectedIndexChanged on the province box; ttBhxh
                // is already loaded by then, so the handler can restore the agency.
                cbbTinhThanhPho.DataSource = CaseClass.LstTinhs;
                cbbTinhThanhPho.DisplayMember = "ten_tinh";
                cbbTinhThanhPho.ValueMember = "ma_tinh";
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
            
        }

        public void btnLuu_Click()
        {
            // The boolean result is discarded; failures are already reported inside
            // Them_Sua_ThongTin.
            Them_Sua_ThongTin();
        }

        //huy bo khi klick button boqua
        public void btnBoqua_click()
        {
            try
            {
               
                // Cancelling only reapplies the cached ttBhxh; nothing is read again from the
                // service.
                LoadById();
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        //them,sua thongtin CO QUAN QUAN LY
        public bool Them_Sua_ThongTin()
        {
            bool result = false;
            try
            {
                // The ID comes from the hidden label. Empty text gives 1 and an add, while "5"
                // gives 5 and an update of that row. Non-numeric text makes int.Parse throw, and
                // the method returns false. A combo with no selection saves an empty string.
                var itemBhxh = new ttgdBHXH
                {
                    ID = string.IsNullOrEmpty(lbIdBHXH.Text) ? 1 : int.Parse(lbIdBHXH.Text),
                    ThanhPhoId = (cbbTinhThanhPho.SelectedValue ?? "").ToString(),
                    CoQuanQuanLyId = (cboQuanLyBHXH.SelectedValue ?? "").ToString(),
                    DienThoai = txtDienThoai.Text,
                    CongTyId = !ReferenceEquals(_thongtinDv, null)
                               && !ReferenceEquals(_thongtinDv.ID, null)
                                   ? _thongtinDv.ID
                                   : string.Empty
                };

                if (string.IsNullOrEmpty(lbIdBHXH.Text)) _ttgdBhxhSrv.AddBhxh(itemBhxh);
                else _ttgdBhxhSrv.UpdateBhxh(itemBhxh);

                // Reads the saved records again and reselects the province from them.
                LoadForm();
                result = true;
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }

            // True once the save and the reload have run. LoadForm reports its own errors, so a
            // reload that fails still returns true.
            return result;
        }

        private void cbbTinhThanhPho_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clear
                cboQuanLyBHXH.DataSource = null;

                // Validate
                var tinhNpp = (dm_tinh)cbbTinhThanhPho.SelectedItem;
                // The agency box was cleared first, so it stays empty while no province is
                // selected.
                if (ReferenceEquals(tinhNpp, null)) return;

                // The whole agency list is bound, whichever province is selected.
                cboQuanLyBHXH.DataSource = CaseClass.Lstdm_cqBHXHs;
                cboQuanLyBHXH.DisplayMember = "ten_co_quan_bhxh";
                cboQuanLyBHXH.ValueMember = "ma_co_quan_bhxh";
                if (!string.IsNullOrEmpty(this.PhongQuanLyId))
                    cboQuanLyBHXH.SelectedValue = this.PhongQuanLyId;

                // The saved agency is applied last, so it overrides PhongQuanLyId.
                if (ttBhxh != null && !string.IsNullOrEmpty(ttBhxh.CoQuanQuanLyId))
                {
                    cboQuanLyBHXH.SelectedValue = ttBhxh.CoQuanQuanLyId;
                }
            }
            catch (Exception exception)
            {
                FormatProcess.ShowException(exception, false, "");
            }
        }

        /// <summary>
        /// Preselects the given province only when the company has neither saved record. It
        /// dereferences _thongtinDv without a check, so LoadForm must have set it first.
        /// </summary>
        public void ChangeByThongTinDonVi(dm_tinh thanhpho, object selectMaDv)
        {

            var itemQlld = _ttgdQlldSrv.GetTTByCongTyId(_thongtinDv.ID);
            var itemBhxh = _ttgdBhxhSrv.GetTTByCongTyId(_thongtinDv.ID);

            // LAN DAU DANG NHAP THI LAY MAC DINH PHONG ELBEVO
            if (ReferenceEquals(itemBhxh, null) && ReferenceEquals(itemQlld, null))
            {
                if(!ReferenceEquals(thanhpho, null))
                {
                    // Setting SelectedValue raises the province handler, so the agency list is
                    // bound as well.
                    cbbTinhThanhPho.SelectedValue = thanhpho.ma_tinh;
                }
               
            }


            if (!ReferenceEquals(selectMaDv, null))
            {
                var tinhNpp = !ReferenceEquals(_thongtinDv, null) ? _thongtinDv.ID : string.Empty;
            }
        }

        private void cboQuanLyBHXH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-cast gives null while the list is being cleared or rebound, and the code box
            // then keeps its previous text.
            var itemQLBHXH = cboQuanLyBHXH.SelectedItem as dm_cqBHXH;
            if (ReferenceEquals(itemQLBHXH, null)) return;
            MaCoQuanQLBHXHultraTextEditor1.Text = itemQLBHXH.ma_co_quan_bhxh;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both combos and the code box are disabled, so their values are set only
        /// from code. The phone field, its label and the ID label are hidden, though txtDienThoai's
        /// text is still saved as DienThoai.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            this.cboQuanLyBHXH = new ComboBox();
            this.cbbTinhThanhPho = new ComboBox();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new Panel();
            this.MaCoQuanQLBHXHultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbIdBHXH = new Infragistics.Win.Misc.UltraLabel();
            this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.MaCoQuanQLBHXHultraTextEditor1).BeginInit();
            ((ISupportInitialize)this.txtDienThoai).BeginInit();
            this.SuspendLayout();
            // 
            // cboQuanLyBHXH
            // 
            this.cboQuanLyBHXH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboQuanLyBHXH.Enabled = false;
            this.cboQuanLyBHXH.FormattingEnabled = true;
            this.cboQuanLyBHXH.Location = new Point(444, 12);
            this.cboQuanLyBHXH.Name = "cboQuanLyBHXH";
            this.cboQuanLyBHXH.Size = new Size(121, 21);
            this.cboQuanLyBHXH.TabIndex = 87;
            this.cboQuanLyBHXH.SelectedIndexChanged += new EventHandler(this.cboQuanLyBHXH_SelectedIndexChanged);
            // 
            // cbbTinhThanhPho
            // 
            this.cbbTinhThanhPho.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbTinhThanhPho.Enabled = false;
            this.cbbTinhThanhPho.FormattingEnabled = true;
            this.cbbTinhThanhPho.Location = new Point(152, 12);
            this.cbbTinhThanhPho.Name = "cbbTinhThanhPho";
            this.cbbTinhThanhPho.Size = new Size(156, 21);
            this.cbbTinhThanhPho.TabIndex = 85;
            this.cbbTinhThanhPho.SelectedIndexChanged += new EventHandler(this.cbbTinhThanhPho_SelectedIndexChanged);
            // 
            // label4
            // 
            appearance1.TextHAlignAsString = "Right";
            this.label4.Appearance = appearance1;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(314, 15);
            this.label4.Name = "label4";
            this.label4.Size = new Size(124, 14);
            this.label4.TabIndex = 80;
            this.label4.Text = "Cơ quan BHXH quản lý";
            // 
            // label3
            // 
            appearance2.TextHAlignAsString = "Right";
            this.label3.Appearance = appearance2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 45);
            this.label3.Name = "label3";
            this.label3.Size = new Size(140, 14);
            this.label3.TabIndex = 79;
            this.label3.Text = "Mã cơ quan BHXH quản lý";
            // 
            // label2
            // 
            appearance3.TextHAlignAsString = "Right";
            this.label2.Appearance = appearance3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(99, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 14);
            this.label2.TabIndex = 78;
            this.label2.Text = "Tỉnh/TP";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.RoyalBlue;
            this.label1.Location = new Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(201, 14);
            this.label1.TabIndex = 77;
            this.label1.Text = "Thông tin cơ quan quản lý";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MaCoQuanQLBHXHultraTextEditor1);
            this.panel1.Controls.Add(this.lbIdBHXH);
            this.panel1.Controls.Add(this.txtDienThoai);
            this.panel1.Controls.Add(this.cboQuanLyBHXH);
            this.panel1.Controls.Add(this.cbbTinhThanhPho);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new Point(20, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(589, 75);
            this.panel1.TabIndex = 96;
            // 
            // MaCoQuanQLBHXHultraTextEditor1
            // 
            this.MaCoQuanQLBHXHultraTextEditor1.Enabled = false;
            this.MaCoQuanQLBHXHultraTextEditor1.Location = new Point(152, 42);
            this.MaCoQuanQLBHXHultraTextEditor1.Name = "MaCoQuanQLBHXHultraTextEditor1";
            this.MaCoQuanQLBHXHultraTextEditor1.Size = new Size(156, 21);
            this.MaCoQuanQLBHXHultraTextEditor1.TabIndex = 93;
            // 
            // lbIdBHXH
            // 
            this.lbIdBHXH.AutoSize = true;
            this.lbIdBHXH.Location = new Point(30, 3);
            this.lbIdBHXH.Name = "lbIdBHXH";
            this.lbIdBHXH.Size = new Size(0, 0);
            this.lbIdBHXH.TabIndex = 92;
            this.lbIdBHXH.Visible = false;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Location = new Point(444, 42);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new Size(121, 21);
            this.txtDienThoai.TabIndex = 90;
            this.txtDienThoai.Visible = false;
            // 
            // label5
            // 
            appearance4.TextHAlignAsString = "Right";
            this.label5.Appearance = appearance4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(380, 45);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 14);
            this.label5.TabIndex = 81;
            this.label5.Text = "Điện thoại";
            this.label5.Visible = false;
            // 
            // ThongTinCoQuanQL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "ThongTinCoQuanQL";
            this.Size = new Size(648, 162);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.MaCoQuanQLBHXHultraTextEditor1).EndInit();
            ((ISupportInitialize)this.txtDienThoai).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
