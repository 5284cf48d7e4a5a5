namespace vBHXH.Frm
{
    partial class ThongTinChung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThongTinChung));
            this.txtChucDanh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNguoiKyToKhai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNoiMoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDiDong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenDV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChiNhanhNganHang = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChuTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label21 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbbMaQuanHuyen = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbbLoaiHinhKinhDoanh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbbTinhThanhPho = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbbNamTaiChinh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbbPhuongXa = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtnguoikekhai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbLoaiDoiTuong = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.cbbNhanKQ = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAddressDK = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulopCachTinhLuong = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbMucLuongToiThieu = new Infragistics.Win.Misc.UltraLabel();
            this.ulmaskMucLuong = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ucbbMaVung = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbMucLuong = new Infragistics.Win.Misc.UltraLabel();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.btnHien = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.linklb = new System.Windows.Forms.LinkLabel();
            this.chktamtinh = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtChucDanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiKyToKhai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiMoTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiDong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanhNganHang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMaQuanHuyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiHinhKinhDoanh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTinhThanhPho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNamTaiChinh)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPhuongXa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtnguoikekhai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNhanKQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressDK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulopCachTinhLuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbbMaVung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtChucDanh
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            this.txtChucDanh.Appearance = appearance1;
            this.txtChucDanh.AutoSize = false;
            this.txtChucDanh.BackColor = System.Drawing.SystemColors.Control;
            this.txtChucDanh.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChucDanh.Location = new System.Drawing.Point(557, 252);
            this.txtChucDanh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtChucDanh.MaxLength = 50;
            this.txtChucDanh.Name = "txtChucDanh";
            this.txtChucDanh.Size = new System.Drawing.Size(202, 26);
            this.txtChucDanh.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.Appearance = appearance2;
            this.label16.BackColorInternal = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(407, 252);
            this.label16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label16.Name = "label16";
            this.label16.Text = "Chức danh";
            this.label16.Size = new System.Drawing.Size(144, 26);
            this.label16.TabIndex = 66;
            // 
            // txtNguoiKyToKhai
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            this.txtNguoiKyToKhai.Appearance = appearance3;
            this.txtNguoiKyToKhai.AutoSize = false;
            this.txtNguoiKyToKhai.BackColor = System.Drawing.SystemColors.Control;
            this.txtNguoiKyToKhai.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNguoiKyToKhai.Location = new System.Drawing.Point(199, 252);
            this.txtNguoiKyToKhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNguoiKyToKhai.MaxLength = 255;
            this.txtNguoiKyToKhai.Name = "txtNguoiKyToKhai";
            this.txtNguoiKyToKhai.Size = new System.Drawing.Size(202, 26);
            this.txtNguoiKyToKhai.TabIndex = 13;
            // 
            // txtNoiMoTaiKhoan
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            this.txtNoiMoTaiKhoan.Appearance = appearance4;
            this.txtNoiMoTaiKhoan.AutoSize = false;
            this.txtNoiMoTaiKhoan.BackColor = System.Drawing.SystemColors.Control;
            this.txtNoiMoTaiKhoan.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoiMoTaiKhoan.Location = new System.Drawing.Point(557, 320);
            this.txtNoiMoTaiKhoan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNoiMoTaiKhoan.MaxLength = 255;
            this.txtNoiMoTaiKhoan.Name = "txtNoiMoTaiKhoan";
            this.txtNoiMoTaiKhoan.Size = new System.Drawing.Size(202, 26);
            this.txtNoiMoTaiKhoan.TabIndex = 12;
            // 
            // label15
            // 
            this.label15.Appearance = appearance5;
            this.label15.BackColorInternal = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(407, 320);
            this.label15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label15.Name = "label15";
            this.label15.Text = "Nơi mở tài khoản";
            this.label15.Size = new System.Drawing.Size(144, 26);
            this.label15.TabIndex = 63;
            // 
            // txtSoTaiKhoan
            // 
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            this.txtSoTaiKhoan.Appearance = appearance6;
            this.txtSoTaiKhoan.AutoSize = false;
            this.txtSoTaiKhoan.BackColor = System.Drawing.SystemColors.Control;
            this.txtSoTaiKhoan.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoTaiKhoan.Location = new System.Drawing.Point(199, 286);
            this.txtSoTaiKhoan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSoTaiKhoan.MaxLength = 255;
            this.txtSoTaiKhoan.Name = "txtSoTaiKhoan";
            this.txtSoTaiKhoan.Size = new System.Drawing.Size(202, 26);
            this.txtSoTaiKhoan.TabIndex = 11;
            // 
            // txtFax
            // 
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            this.txtFax.Appearance = appearance7;
            this.txtFax.AutoSize = false;
            this.txtFax.BackColor = System.Drawing.SystemColors.Control;
            this.txtFax.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFax.Location = new System.Drawing.Point(557, 218);
            this.txtFax.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFax.MaxLength = 255;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(202, 26);
            this.txtFax.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Appearance = appearance8;
            this.label14.BackColorInternal = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(407, 218);
            this.label14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label14.Name = "label14";
            this.label14.Text = "Fax";
            this.label14.Size = new System.Drawing.Size(144, 26);
            this.label14.TabIndex = 60;
            // 
            // txtDienThoai
            // 
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            this.txtDienThoai.Appearance = appearance9;
            this.txtDienThoai.AutoSize = false;
            this.txtDienThoai.BackColor = System.Drawing.SystemColors.Control;
            this.txtDienThoai.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDienThoai.Location = new System.Drawing.Point(199, 218);
            this.txtDienThoai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDienThoai.MaxLength = 255;
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(202, 26);
            this.txtDienThoai.TabIndex = 9;
            // 
            // txtDiDong
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            this.txtDiDong.Appearance = appearance10;
            this.txtDiDong.AutoSize = false;
            this.txtDiDong.BackColor = System.Drawing.SystemColors.Control;
            this.txtDiDong.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiDong.Location = new System.Drawing.Point(199, 184);
            this.txtDiDong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDiDong.MaxLength = 255;
            this.txtDiDong.Name = "txtDiDong";
            this.txtDiDong.Size = new System.Drawing.Size(202, 26);
            this.txtDiDong.TabIndex = 8;
            // 
            // label13
            // 
            this.label13.Appearance = appearance11;
            this.label13.BackColorInternal = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(407, 145);
            this.label13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label13.Name = "label13";
            this.label13.Text = "Phường/Xã";
            this.label13.Size = new System.Drawing.Size(144, 26);
            this.label13.TabIndex = 56;
            // 
            // txtDiaChi
            // 
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            this.txtDiaChi.Appearance = appearance12;
            this.txtDiaChi.AutoSize = false;
            this.txtDiaChi.BackColor = System.Drawing.SystemColors.Control;
            this.txtDiaChi.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiaChi.Location = new System.Drawing.Point(199, 72);
            this.txtDiaChi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDiaChi.MaxLength = 255;
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(560, 26);
            this.txtDiaChi.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.Appearance = appearance13;
            this.label12.BackColorInternal = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 106);
            this.label12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label12.Name = "label12";
            this.label12.Text = "Năm tài chính";
            this.label12.Size = new System.Drawing.Size(190, 26);
            this.label12.TabIndex = 51;
            // 
            // txtMaSoThue
            // 
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            this.txtMaSoThue.Appearance = appearance14;
            this.txtMaSoThue.AutoSize = false;
            this.txtMaSoThue.BackColor = System.Drawing.SystemColors.Control;
            this.txtMaSoThue.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaSoThue.Location = new System.Drawing.Point(199, 38);
            this.txtMaSoThue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMaSoThue.MaxLength = 255;
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(202, 26);
            this.txtMaSoThue.TabIndex = 2;
            // 
            // txtTenDV
            // 
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDV.Appearance = appearance15;
            this.txtTenDV.AutoSize = false;
            this.txtTenDV.BackColor = System.Drawing.SystemColors.Control;
            this.txtTenDV.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenDV.Location = new System.Drawing.Point(199, 4);
            this.txtTenDV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtTenDV.MaxLength = 255;
            this.txtTenDV.Name = "txtTenDV";
            this.txtTenDV.Size = new System.Drawing.Size(560, 26);
            this.txtTenDV.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.Appearance = appearance16;
            this.label11.BackColorInternal = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 354);
            this.label11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label11.Name = "label11";
            this.label11.Text = "Loại hình kinh doanh";
            this.label11.Size = new System.Drawing.Size(190, 26);
            this.label11.TabIndex = 48;
            // 
            // label10
            // 
            this.label10.Appearance = appearance17;
            this.label10.BackColorInternal = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 252);
            this.label10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label10.Name = "label10";
            this.label10.Text = "Người ký tờ khai (*)";
            this.label10.Size = new System.Drawing.Size(190, 26);
            this.label10.TabIndex = 47;
            // 
            // label9
            // 
            this.label9.Appearance = appearance18;
            this.label9.BackColorInternal = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 286);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label9.Name = "label9";
            this.label9.Text = "Số tài khoản";
            this.label9.Size = new System.Drawing.Size(190, 26);
            this.label9.TabIndex = 46;
            // 
            // label8
            // 
            this.label8.Appearance = appearance19;
            this.label8.BackColorInternal = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 218);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label8.Name = "label8";
            this.label8.Text = "Điện thoại (*)";
            this.label8.Size = new System.Drawing.Size(190, 26);
            this.label8.TabIndex = 45;
            // 
            // label7
            // 
            this.label7.Appearance = appearance20;
            this.label7.BackColorInternal = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 184);
            this.label7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label7.Name = "label7";
            this.label7.Text = "Di động (*)";
            this.label7.Size = new System.Drawing.Size(190, 26);
            this.label7.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.Appearance = appearance21;
            this.label6.BackColorInternal = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 145);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label6.Name = "label6";
            this.label6.Text = "Cơ quan BHXH quản lý";
            this.label6.Size = new System.Drawing.Size(190, 26);
            this.label6.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.Appearance = appearance22;
            this.label5.BackColorInternal = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(407, 106);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label5.Name = "label5";
            this.label5.Text = "Tỉnh/Thành phố";
            this.label5.Size = new System.Drawing.Size(144, 26);
            this.label5.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.Appearance = appearance23;
            this.label4.BackColorInternal = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 72);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label4.Name = "label4";
            this.label4.Text = "Địa chỉ (*)";
            this.label4.Size = new System.Drawing.Size(190, 26);
            this.label4.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.Appearance = appearance24;
            this.label3.BackColorInternal = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 38);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label3.Name = "label3";
            this.label3.Text = "Mã số thuế";
            this.label3.Size = new System.Drawing.Size(190, 26);
            this.label3.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.Appearance = appearance25;
            this.label2.BackColorInternal = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label2.Name = "label2";
            this.label2.Text = "Tên đơn vị (*)";
            this.label2.Size = new System.Drawing.Size(190, 26);
            this.label2.TabIndex = 39;
            // 
            // label19
            // 
            this.label19.Appearance = appearance26;
            this.label19.BackColorInternal = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(407, 38);
            this.label19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label19.Name = "label19";
            this.label19.Text = "Mã đơn vị (*)";
            this.label19.Size = new System.Drawing.Size(144, 26);
            this.label19.TabIndex = 93;
            // 
            // txtChiNhanhNganHang
            // 
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            this.txtChiNhanhNganHang.Appearance = appearance27;
            this.txtChiNhanhNganHang.AutoSize = false;
            this.txtChiNhanhNganHang.BackColor = System.Drawing.SystemColors.Control;
            this.txtChiNhanhNganHang.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChiNhanhNganHang.Location = new System.Drawing.Point(199, 320);
            this.txtChiNhanhNganHang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtChiNhanhNganHang.MaxLength = 255;
            this.txtChiNhanhNganHang.Name = "txtChiNhanhNganHang";
            this.txtChiNhanhNganHang.Size = new System.Drawing.Size(202, 26);
            this.txtChiNhanhNganHang.TabIndex = 98;
            // 
            // label20
            // 
            this.label20.Appearance = appearance28;
            this.label20.BackColorInternal = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(3, 320);
            this.label20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label20.Name = "label20";
            this.label20.Text = "Chi nhánh ngân hàng";
            this.label20.Size = new System.Drawing.Size(190, 26);
            this.label20.TabIndex = 100;
            // 
            // txtChuTaiKhoan
            // 
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            this.txtChuTaiKhoan.Appearance = appearance29;
            this.txtChuTaiKhoan.AutoSize = false;
            this.txtChuTaiKhoan.BackColor = System.Drawing.SystemColors.Control;
            this.txtChuTaiKhoan.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChuTaiKhoan.Location = new System.Drawing.Point(557, 286);
            this.txtChuTaiKhoan.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtChuTaiKhoan.MaxLength = 255;
            this.txtChuTaiKhoan.Name = "txtChuTaiKhoan";
            this.txtChuTaiKhoan.Size = new System.Drawing.Size(202, 26);
            this.txtChuTaiKhoan.TabIndex = 97;
            // 
            // label21
            // 
            this.label21.Appearance = appearance30;
            this.label21.BackColorInternal = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(407, 286);
            this.label21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label21.Name = "label21";
            this.label21.Text = "Chủ tài khoản";
            this.label21.Size = new System.Drawing.Size(144, 26);
            this.label21.TabIndex = 99;
            // 
            // txtEmail
            // 
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmail.Appearance = appearance31;
            this.txtEmail.AutoSize = false;
            this.txtEmail.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmail.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new System.Drawing.Point(557, 184);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtEmail.MaxLength = 255;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(202, 26);
            this.txtEmail.TabIndex = 101;
            // 
            // label22
            // 
            this.label22.Appearance = appearance32;
            this.label22.BackColorInternal = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(407, 184);
            this.label22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label22.Name = "label22";
            this.label22.Text = "Email";
            this.label22.Size = new System.Drawing.Size(144, 26);
            this.label22.TabIndex = 102;
            // 
            // txtMaDonVi
            // 
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            this.txtMaDonVi.Appearance = appearance33;
            this.txtMaDonVi.AutoSize = false;
            this.txtMaDonVi.BackColor = System.Drawing.SystemColors.Control;
            this.txtMaDonVi.Enabled = false;
            this.txtMaDonVi.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDonVi.Location = new System.Drawing.Point(557, 38);
            this.txtMaDonVi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMaDonVi.MaxLength = 255;
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(202, 26);
            this.txtMaDonVi.TabIndex = 107;
            // 
            // cbbMaQuanHuyen
            // 
            this.cbbMaQuanHuyen.Enabled = false;
            this.cbbMaQuanHuyen.Location = new System.Drawing.Point(199, 145);
            this.cbbMaQuanHuyen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbMaQuanHuyen.Name = "cbbMaQuanHuyen";
            this.cbbMaQuanHuyen.Size = new System.Drawing.Size(202, 31);
            this.cbbMaQuanHuyen.TabIndex = 108;
            // 
            // cbbLoaiHinhKinhDoanh
            // 
            this.cbbLoaiHinhKinhDoanh.Enabled = false;
            this.cbbLoaiHinhKinhDoanh.Location = new System.Drawing.Point(199, 354);
            this.cbbLoaiHinhKinhDoanh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbLoaiHinhKinhDoanh.Name = "cbbLoaiHinhKinhDoanh";
            this.cbbLoaiHinhKinhDoanh.Size = new System.Drawing.Size(202, 31);
            this.cbbLoaiHinhKinhDoanh.TabIndex = 110;
            // 
            // cbbTinhThanhPho
            // 
            this.cbbTinhThanhPho.Enabled = false;
            this.cbbTinhThanhPho.Location = new System.Drawing.Point(557, 106);
            this.cbbTinhThanhPho.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbTinhThanhPho.Name = "cbbTinhThanhPho";
            this.cbbTinhThanhPho.Size = new System.Drawing.Size(202, 31);
            this.cbbTinhThanhPho.TabIndex = 111;
            // 
            // cbbNamTaiChinh
            // 
            this.cbbNamTaiChinh.Enabled = false;
            this.cbbNamTaiChinh.Location = new System.Drawing.Point(199, 106);
            this.cbbNamTaiChinh.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbNamTaiChinh.Name = "cbbNamTaiChinh";
            this.cbbNamTaiChinh.Size = new System.Drawing.Size(202, 31);
            this.cbbNamTaiChinh.TabIndex = 112;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.txtTenDV);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.txtMaSoThue);
            this.flowLayoutPanel1.Controls.Add(this.label19);
            this.flowLayoutPanel1.Controls.Add(this.txtMaDonVi);
            this.flowLayoutPanel1.Controls.Add(this.label4);
            this.flowLayoutPanel1.Controls.Add(this.txtDiaChi);
            this.flowLayoutPanel1.Controls.Add(this.label12);
            this.flowLayoutPanel1.Controls.Add(this.cbbNamTaiChinh);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.cbbTinhThanhPho);
            this.flowLayoutPanel1.Controls.Add(this.label6);
            this.flowLayoutPanel1.Controls.Add(this.cbbMaQuanHuyen);
            this.flowLayoutPanel1.Controls.Add(this.label13);
            this.flowLayoutPanel1.Controls.Add(this.cbbPhuongXa);
            this.flowLayoutPanel1.Controls.Add(this.label7);
            this.flowLayoutPanel1.Controls.Add(this.txtDiDong);
            this.flowLayoutPanel1.Controls.Add(this.label22);
            this.flowLayoutPanel1.Controls.Add(this.txtEmail);
            this.flowLayoutPanel1.Controls.Add(this.label8);
            this.flowLayoutPanel1.Controls.Add(this.txtDienThoai);
            this.flowLayoutPanel1.Controls.Add(this.label14);
            this.flowLayoutPanel1.Controls.Add(this.txtFax);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.txtNguoiKyToKhai);
            this.flowLayoutPanel1.Controls.Add(this.label16);
            this.flowLayoutPanel1.Controls.Add(this.txtChucDanh);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.txtSoTaiKhoan);
            this.flowLayoutPanel1.Controls.Add(this.label21);
            this.flowLayoutPanel1.Controls.Add(this.txtChuTaiKhoan);
            this.flowLayoutPanel1.Controls.Add(this.label20);
            this.flowLayoutPanel1.Controls.Add(this.txtChiNhanhNganHang);
            this.flowLayoutPanel1.Controls.Add(this.label15);
            this.flowLayoutPanel1.Controls.Add(this.txtNoiMoTaiKhoan);
            this.flowLayoutPanel1.Controls.Add(this.label11);
            this.flowLayoutPanel1.Controls.Add(this.cbbLoaiHinhKinhDoanh);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel2);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel1);
            this.flowLayoutPanel1.Controls.Add(this.txtnguoikekhai);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel27);
            this.flowLayoutPanel1.Controls.Add(this.cbbLoaiDoiTuong);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel28);
            this.flowLayoutPanel1.Controls.Add(this.cbbNhanKQ);
            this.flowLayoutPanel1.Controls.Add(this.ultraLabel29);
            this.flowLayoutPanel1.Controls.Add(this.txtAddressDK);
            this.flowLayoutPanel1.Controls.Add(this.ultraGroupBox1);
            this.flowLayoutPanel1.Controls.Add(this.label18);
            this.flowLayoutPanel1.Controls.Add(this.btnHien);
            this.flowLayoutPanel1.Controls.Add(this.ultraGroupBox2);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(794, 872);
            this.flowLayoutPanel1.TabIndex = 113;
            // 
            // cbbPhuongXa
            // 
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            this.cbbPhuongXa.Appearance = appearance34;
            this.cbbPhuongXa.AutoSize = false;
            this.cbbPhuongXa.BackColor = System.Drawing.SystemColors.Control;
            this.cbbPhuongXa.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbPhuongXa.Location = new System.Drawing.Point(557, 145);
            this.cbbPhuongXa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbPhuongXa.MaxLength = 255;
            this.cbbPhuongXa.Name = "cbbPhuongXa";
            this.cbbPhuongXa.Size = new System.Drawing.Size(202, 26);
            this.cbbPhuongXa.TabIndex = 121;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Appearance = appearance35;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(407, 354);
            this.ultraLabel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(12, 26);
            this.ultraLabel2.TabIndex = 114;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance = appearance36;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(425, 354);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Text = "Người kê khai";
            this.ultraLabel1.Size = new System.Drawing.Size(126, 26);
            this.ultraLabel1.TabIndex = 122;
            // 
            // txtnguoikekhai
            // 
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            this.txtnguoikekhai.Appearance = appearance37;
            this.txtnguoikekhai.AutoSize = false;
            this.txtnguoikekhai.BackColor = System.Drawing.SystemColors.Control;
            this.txtnguoikekhai.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtnguoikekhai.Location = new System.Drawing.Point(557, 354);
            this.txtnguoikekhai.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtnguoikekhai.MaxLength = 255;
            this.txtnguoikekhai.Name = "txtnguoikekhai";
            this.txtnguoikekhai.Size = new System.Drawing.Size(202, 26);
            this.txtnguoikekhai.TabIndex = 123;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel27.Appearance = appearance38;
            this.ultraLabel27.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel27.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel27.Location = new System.Drawing.Point(3, 397);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Text = "Loại đối tượng (*)";
            this.ultraLabel27.Size = new System.Drawing.Size(190, 22);
            this.ultraLabel27.TabIndex = 259;
            // 
            // cbbLoaiDoiTuong
            // 
            this.cbbLoaiDoiTuong.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "Bắt buộc";
            valueListItem2.DataValue = "Tự nguyện";
            this.cbbLoaiDoiTuong.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cbbLoaiDoiTuong.Location = new System.Drawing.Point(199, 393);
            this.cbbLoaiDoiTuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbLoaiDoiTuong.Name = "cbbLoaiDoiTuong";
            this.cbbLoaiDoiTuong.Size = new System.Drawing.Size(198, 31);
            this.cbbLoaiDoiTuong.TabIndex = 262;
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel28.Appearance = appearance39;
            this.ultraLabel28.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel28.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel28.Location = new System.Drawing.Point(403, 397);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Text = "Nhận kết quả (*)";
            this.ultraLabel28.Size = new System.Drawing.Size(148, 22);
            this.ultraLabel28.TabIndex = 260;
            // 
            // cbbNhanKQ
            // 
            this.cbbNhanKQ.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem3.DataValue = "Tại Tỉnh";
            valueListItem4.DataValue = "UBND Xã";
            this.cbbNhanKQ.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cbbNhanKQ.Location = new System.Drawing.Point(557, 393);
            this.cbbNhanKQ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbNhanKQ.Name = "cbbNhanKQ";
            this.cbbNhanKQ.Size = new System.Drawing.Size(202, 31);
            this.cbbNhanKQ.TabIndex = 261;
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultraLabel29.Appearance = appearance40;
            this.ultraLabel29.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel29.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel29.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ultraLabel29.Location = new System.Drawing.Point(3, 431);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Text = "Địa chỉ kinh doanh (*)";
            this.ultraLabel29.Size = new System.Drawing.Size(190, 22);
            this.ultraLabel29.TabIndex = 263;
            // 
            // txtAddressDK
            // 
            this.txtAddressDK.AutoSize = false;
            this.txtAddressDK.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddressDK.Location = new System.Drawing.Point(199, 431);
            this.txtAddressDK.Name = "txtAddressDK";
            this.txtAddressDK.Size = new System.Drawing.Size(560, 22);
            this.txtAddressDK.TabIndex = 264;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ulopCachTinhLuong);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.lbMucLuongToiThieu);
            this.ultraGroupBox1.Controls.Add(this.ulmaskMucLuong);
            this.ultraGroupBox1.Controls.Add(this.ucbbMaVung);
            this.ultraGroupBox1.Controls.Add(this.lbMucLuong);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 459);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Text = "Mức lương";
            this.ultraGroupBox1.Size = new System.Drawing.Size(766, 99);
            this.ultraGroupBox1.TabIndex = 120;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ulopCachTinhLuong
            // 
            this.ulopCachTinhLuong.Appearance = appearance41;
            valueListItem5.DataValue = true;
            this.ulopCachTinhLuong.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5});
            this.ulopCachTinhLuong.Location = new System.Drawing.Point(554, 24);
            this.ulopCachTinhLuong.Name = "ulopCachTinhLuong";
            this.ulopCachTinhLuong.Size = new System.Drawing.Size(202, 25);
            this.ulopCachTinhLuong.TabIndex = 117;
            this.ulopCachTinhLuong.Visible = false;
            this.ulopCachTinhLuong.ValueChanged += new System.EventHandler(this.ulopCachTinhLuong_ValueChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Appearance = appearance42;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(358, 24);
            this.ultraLabel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Text = "Cách tính lương";
            this.ultraLabel4.Size = new System.Drawing.Size(190, 24);
            this.ultraLabel4.TabIndex = 119;
            this.ultraLabel4.Visible = false;
            // 
            // lbMucLuongToiThieu
            // 
            this.lbMucLuongToiThieu.Appearance = appearance43;
            this.lbMucLuongToiThieu.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbMucLuongToiThieu.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMucLuongToiThieu.Location = new System.Drawing.Point(-3, 67);
            this.lbMucLuongToiThieu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbMucLuongToiThieu.Name = "lbMucLuongToiThieu";
            this.lbMucLuongToiThieu.Text = "Vùng lương tối thiểu";
            this.lbMucLuongToiThieu.Size = new System.Drawing.Size(190, 26);
            this.lbMucLuongToiThieu.TabIndex = 114;
            // 
            // ulmaskMucLuong
            // 
            this.ulmaskMucLuong.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.ulmaskMucLuong.Location = new System.Drawing.Point(192, 33);
            this.ulmaskMucLuong.Name = "ulmaskMucLuong";
            this.ulmaskMucLuong.Size = new System.Drawing.Size(202, 29);
            this.ulmaskMucLuong.TabIndex = 118;
            this.ulmaskMucLuong.Visible = false;
            // 
            // ucbbMaVung
            // 
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucbbMaVung.DisplayLayout.Appearance = appearance44;
            this.ucbbMaVung.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucbbMaVung.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance45.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbbMaVung.DisplayLayout.GroupByBox.Appearance = appearance45;
            appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbbMaVung.DisplayLayout.GroupByBox.BandLabelAppearance = appearance46;
            this.ucbbMaVung.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance47.BackColor2 = System.Drawing.SystemColors.Control;
            appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucbbMaVung.DisplayLayout.GroupByBox.PromptAppearance = appearance47;
            this.ucbbMaVung.DisplayLayout.MaxColScrollRegions = 1;
            this.ucbbMaVung.DisplayLayout.MaxRowScrollRegions = 1;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucbbMaVung.DisplayLayout.Override.ActiveCellAppearance = appearance48;
            appearance49.BackColor = System.Drawing.SystemColors.Highlight;
            appearance49.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucbbMaVung.DisplayLayout.Override.ActiveRowAppearance = appearance49;
            this.ucbbMaVung.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucbbMaVung.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            this.ucbbMaVung.DisplayLayout.Override.CardAreaAppearance = appearance50;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            appearance51.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucbbMaVung.DisplayLayout.Override.CellAppearance = appearance51;
            this.ucbbMaVung.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucbbMaVung.DisplayLayout.Override.CellPadding = 0;
            appearance52.BackColor = System.Drawing.SystemColors.Control;
            appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance52.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance52.BorderColor = System.Drawing.SystemColors.Window;
            this.ucbbMaVung.DisplayLayout.Override.GroupByRowAppearance = appearance52;
            this.ucbbMaVung.DisplayLayout.Override.HeaderAppearance = appearance53;
            this.ucbbMaVung.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucbbMaVung.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            this.ucbbMaVung.DisplayLayout.Override.RowAppearance = appearance54;
            this.ucbbMaVung.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucbbMaVung.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
            this.ucbbMaVung.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucbbMaVung.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucbbMaVung.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucbbMaVung.Location = new System.Drawing.Point(193, 66);
            this.ucbbMaVung.Name = "ucbbMaVung";
            this.ucbbMaVung.Size = new System.Drawing.Size(560, 32);
            this.ucbbMaVung.TabIndex = 115;
            // 
            // lbMucLuong
            // 
            this.lbMucLuong.Appearance = appearance56;
            this.lbMucLuong.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbMucLuong.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMucLuong.Location = new System.Drawing.Point(30, 35);
            this.lbMucLuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbMucLuong.Name = "lbMucLuong";
            this.lbMucLuong.Text = "Mức lương đơn vị";
            this.lbMucLuong.Size = new System.Drawing.Size(129, 24);
            this.lbMucLuong.TabIndex = 116;
            this.lbMucLuong.Visible = false;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label18.BackColorInternal = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(3, 565);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.label18.Name = "label18";
            this.label18.Text = "(*) Thông tin bắt buộc phải nhập";
            this.label18.Size = new System.Drawing.Size(698, 24);
            this.label18.TabIndex = 265;
            // 
            // btnHien
            // 
            this.btnHien.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHien.Enabled = false;
            this.btnHien.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHien.Location = new System.Drawing.Point(3, 596);
            this.btnHien.Name = "btnHien";
            this.btnHien.Size = new System.Drawing.Size(190, 25);
            this.btnHien.TabIndex = 266;
            this.btnHien.Text = "Hiển thị thông báo";
            this.btnHien.Visible = false;
            this.btnHien.Click += new System.EventHandler(this.btnHien_Click);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox2.Controls.Add(this.linklb);
            this.ultraGroupBox2.Controls.Add(this.chktamtinh);
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 627);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(766, 260);
            this.ultraGroupBox2.TabIndex = 268;
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            this.ultraGroupBox2.Visible = false;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.richTextBox1);
            this.ultraPanel1.Location = new System.Drawing.Point(2, 66);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(754, 196);
            this.ultraPanel1.TabIndex = 124;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Font = new System.Drawing.Font("Arial", 10F);
            this.richTextBox1.ForeColor = System.Drawing.Color.Red;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(736, 298);
            this.richTextBox1.TabIndex = 124;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // linklb
            // 
            this.linklb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linklb.Location = new System.Drawing.Point(320, 34);
            this.linklb.Name = "linklb";
            this.linklb.Text = "Gửi thư góp ý";
            this.linklb.Size = new System.Drawing.Size(162, 20);
            this.linklb.TabIndex = 122;
            this.linklb.TabStop = true;
            this.linklb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklb_LinkClicked);
            // 
            // chktamtinh
            // 
            this.chktamtinh.AutoSize = true;
            this.chktamtinh.Location = new System.Drawing.Point(45, 33);
            this.chktamtinh.Name = "chktamtinh";
            this.chktamtinh.Text = "Tạm tính số tiền phải đóng";
            this.chktamtinh.Size = new System.Drawing.Size(197, 27);
            this.chktamtinh.TabIndex = 120;
            this.chktamtinh.UseVisualStyleBackColor = true;
            // 
            // ThongTinChung
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ThongTinChung";
            this.Size = new System.Drawing.Size(576, 370);
            ((System.ComponentModel.ISupportInitialize)(this.txtChucDanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiKyToKhai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoiMoTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiDong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenDV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChiNhanhNganHang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChuTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMaQuanHuyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiHinhKinhDoanh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbTinhThanhPho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNamTaiChinh)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPhuongXa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtnguoikekhai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLoaiDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbNhanKQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddressDK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulopCachTinhLuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbbMaVung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChucDanh;
        private Infragistics.Win.Misc.UltraLabel label16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNguoiKyToKhai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNoiMoTaiKhoan;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoTaiKhoan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFax;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoai;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiDong;
        private Infragistics.Win.Misc.UltraLabel label13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenDV;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChiNhanhNganHang;
        private Infragistics.Win.Misc.UltraLabel label20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChuTaiKhoan;
        private Infragistics.Win.Misc.UltraLabel label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
        private Infragistics.Win.Misc.UltraLabel label22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbMaQuanHuyen;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbLoaiHinhKinhDoanh;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbTinhThanhPho;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbNamTaiChinh;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lbMucLuongToiThieu;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucbbMaVung;
        private Infragistics.Win.Misc.UltraLabel lbMucLuong;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ulopCachTinhLuong;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ulmaskMucLuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbbPhuongXa;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtnguoikekhai;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbLoaiDoiTuong;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbbNhanKQ;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressDK;
        private Infragistics.Win.Misc.UltraLabel label18;
        private Infragistics.Win.Misc.UltraButton btnHien;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.CheckBox chktamtinh;
        private System.Windows.Forms.LinkLabel linklb;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
