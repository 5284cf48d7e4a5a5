namespace vBHXH.FrmUserControl
{
    partial class HS_BTH_BHYT_HSSV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mskHSCap3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskSoHSSVDienCanNgheo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskSoTienHSSVDienCanNgheo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskSoHSSVThamGiaNhomBHYTKhac = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskSoHSSVThamGia = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskSoHSSVThamGiaDotNay = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskLuyKeSoThamGia = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskDaiHoc = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskCaoDang = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskTHCN = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskKhac = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskHSTieuHoc = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskHSCap2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.mskTongSoHSSV = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label29 = new Infragistics.Win.Misc.UltraLabel();
            this.label32 = new Infragistics.Win.Misc.UltraLabel();
            this.label27 = new Infragistics.Win.Misc.UltraLabel();
            this.label28 = new Infragistics.Win.Misc.UltraLabel();
            this.label30 = new Infragistics.Win.Misc.UltraLabel();
            this.label31 = new Infragistics.Win.Misc.UltraLabel();
            this.label26 = new Infragistics.Win.Misc.UltraLabel();
            this.label25 = new Infragistics.Win.Misc.UltraLabel();
            this.label23 = new Infragistics.Win.Misc.UltraLabel();
            this.label24 = new Infragistics.Win.Misc.UltraLabel();
            this.label22 = new Infragistics.Win.Misc.UltraLabel();
            this.label20 = new Infragistics.Win.Misc.UltraLabel();
            this.label21 = new Infragistics.Win.Misc.UltraLabel();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpCap = new System.Windows.Forms.DateTimePicker();
            this.txtFax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDienThoai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChuQuan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtQuanHuyen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPhuongXa = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiaChi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenTruong = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDot = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpNgay = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mskSoTienHSSVThamGia = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(234, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(305, 38);
            this.label10.TabIndex = 18;
            this.label10.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mskSoTienHSSVThamGia);
            this.panel1.Controls.Add(this.mskHSCap3);
            this.panel1.Controls.Add(this.mskSoHSSVDienCanNgheo);
            this.panel1.Controls.Add(this.mskSoTienHSSVDienCanNgheo);
            this.panel1.Controls.Add(this.mskSoHSSVThamGiaNhomBHYTKhac);
            this.panel1.Controls.Add(this.mskLuyKeHSSVThamGiaNhomBHYTKhac);
            this.panel1.Controls.Add(this.mskSoHSSVThamGia);
            this.panel1.Controls.Add(this.mskSoHSSVThamGiaDotNay);
            this.panel1.Controls.Add(this.mskLuyKeSoThamGia);
            this.panel1.Controls.Add(this.mskDaiHoc);
            this.panel1.Controls.Add(this.mskCaoDang);
            this.panel1.Controls.Add(this.mskTHCN);
            this.panel1.Controls.Add(this.mskKhac);
            this.panel1.Controls.Add(this.mskHSTieuHoc);
            this.panel1.Controls.Add(this.mskHSCap2);
            this.panel1.Controls.Add(this.mskTongSoHSSV);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.dtpCap);
            this.panel1.Controls.Add(this.txtFax);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtDienThoai);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtChuQuan);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtQuanHuyen);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtPhuongXa);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtDiaChi);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtTenTruong);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 103);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(793, 374);
            this.panel1.TabIndex = 19;
            // 
            // mskHSCap3
            // 
            this.mskHSCap3.Appearance = appearance1;
            this.mskHSCap3.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskHSCap3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskHSCap3.Location = new System.Drawing.Point(615, 221);
            this.mskHSCap3.MaskLiteralsAppearance = appearance2;
            this.mskHSCap3.Name = "mskHSCap3";
            this.mskHSCap3.NullText = "";
            this.mskHSCap3.PromptCharacterAppearance = appearance3;
            this.mskHSCap3.Size = new System.Drawing.Size(101, 21);
            this.mskHSCap3.TabIndex = 87;
            // 
            // mskSoHSSVDienCanNgheo
            // 
            this.mskSoHSSVDienCanNgheo.Appearance = appearance4;
            this.mskSoHSSVDienCanNgheo.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoHSSVDienCanNgheo.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoHSSVDienCanNgheo.Location = new System.Drawing.Point(184, 434);
            this.mskSoHSSVDienCanNgheo.MaskLiteralsAppearance = appearance5;
            this.mskSoHSSVDienCanNgheo.Name = "mskSoHSSVDienCanNgheo";
            this.mskSoHSSVDienCanNgheo.NullText = "";
            this.mskSoHSSVDienCanNgheo.PromptCharacterAppearance = appearance6;
            this.mskSoHSSVDienCanNgheo.Size = new System.Drawing.Size(101, 21);
            this.mskSoHSSVDienCanNgheo.TabIndex = 21;
            // 
            // mskSoTienHSSVDienCanNgheo
            // 
            this.mskSoTienHSSVDienCanNgheo.Appearance = appearance7;
            this.mskSoTienHSSVDienCanNgheo.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoTienHSSVDienCanNgheo.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoTienHSSVDienCanNgheo.Enabled = false;
            this.mskSoTienHSSVDienCanNgheo.Location = new System.Drawing.Point(395, 431);
            this.mskSoTienHSSVDienCanNgheo.Name = "mskSoTienHSSVDienCanNgheo";
            this.mskSoTienHSSVDienCanNgheo.NullText = "";
            this.mskSoTienHSSVDienCanNgheo.PromptCharacterAppearance = appearance8;
            this.mskSoTienHSSVDienCanNgheo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mskSoTienHSSVDienCanNgheo.Size = new System.Drawing.Size(177, 21);
            this.mskSoTienHSSVDienCanNgheo.TabIndex = 86;
            // 
            // mskSoHSSVThamGiaNhomBHYTKhac
            // 
            this.mskSoHSSVThamGiaNhomBHYTKhac.Appearance = appearance9;
            this.mskSoHSSVThamGiaNhomBHYTKhac.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoHSSVThamGiaNhomBHYTKhac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoHSSVThamGiaNhomBHYTKhac.Location = new System.Drawing.Point(187, 311);
            this.mskSoHSSVThamGiaNhomBHYTKhac.MaskLiteralsAppearance = appearance10;
            this.mskSoHSSVThamGiaNhomBHYTKhac.Name = "mskSoHSSVThamGiaNhomBHYTKhac";
            this.mskSoHSSVThamGiaNhomBHYTKhac.NullText = "";
            this.mskSoHSSVThamGiaNhomBHYTKhac.PromptCharacterAppearance = appearance11;
            this.mskSoHSSVThamGiaNhomBHYTKhac.Size = new System.Drawing.Size(101, 21);
            this.mskSoHSSVThamGiaNhomBHYTKhac.TabIndex = 16;
            // 
            // mskLuyKeHSSVThamGiaNhomBHYTKhac
            // 
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.Appearance = appearance12;
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.Location = new System.Drawing.Point(615, 306);
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.MaskLiteralsAppearance = appearance13;
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.Name = "mskLuyKeHSSVThamGiaNhomBHYTKhac";
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.NullText = "";
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.PromptCharacterAppearance = appearance14;
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.Size = new System.Drawing.Size(101, 21);
            this.mskLuyKeHSSVThamGiaNhomBHYTKhac.TabIndex = 17;
            // 
            // mskSoHSSVThamGia
            // 
            this.mskSoHSSVThamGia.Appearance = appearance15;
            this.mskSoHSSVThamGia.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoHSSVThamGia.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoHSSVThamGia.Location = new System.Drawing.Point(184, 404);
            this.mskSoHSSVThamGia.MaskLiteralsAppearance = appearance16;
            this.mskSoHSSVThamGia.Name = "mskSoHSSVThamGia";
            this.mskSoHSSVThamGia.NullText = "";
            this.mskSoHSSVThamGia.PromptCharacterAppearance = appearance17;
            this.mskSoHSSVThamGia.Size = new System.Drawing.Size(101, 21);
            this.mskSoHSSVThamGia.TabIndex = 20;
            // 
            // mskSoHSSVThamGiaDotNay
            // 
            this.mskSoHSSVThamGiaDotNay.Appearance = appearance18;
            this.mskSoHSSVThamGiaDotNay.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoHSSVThamGiaDotNay.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoHSSVThamGiaDotNay.Location = new System.Drawing.Point(187, 344);
            this.mskSoHSSVThamGiaDotNay.MaskLiteralsAppearance = appearance19;
            this.mskSoHSSVThamGiaDotNay.Name = "mskSoHSSVThamGiaDotNay";
            this.mskSoHSSVThamGiaDotNay.NullText = "";
            this.mskSoHSSVThamGiaDotNay.PromptCharacterAppearance = appearance20;
            this.mskSoHSSVThamGiaDotNay.Size = new System.Drawing.Size(101, 21);
            this.mskSoHSSVThamGiaDotNay.TabIndex = 18;
            // 
            // mskLuyKeSoThamGia
            // 
            this.mskLuyKeSoThamGia.Appearance = appearance21;
            this.mskLuyKeSoThamGia.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskLuyKeSoThamGia.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskLuyKeSoThamGia.Location = new System.Drawing.Point(615, 341);
            this.mskLuyKeSoThamGia.MaskLiteralsAppearance = appearance22;
            this.mskLuyKeSoThamGia.Name = "mskLuyKeSoThamGia";
            this.mskLuyKeSoThamGia.NullText = "";
            this.mskLuyKeSoThamGia.PromptCharacterAppearance = appearance23;
            this.mskLuyKeSoThamGia.Size = new System.Drawing.Size(101, 21);
            this.mskLuyKeSoThamGia.TabIndex = 19;
            // 
            // mskDaiHoc
            // 
            this.mskDaiHoc.Appearance = appearance24;
            this.mskDaiHoc.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskDaiHoc.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskDaiHoc.Location = new System.Drawing.Point(187, 251);
            this.mskDaiHoc.MaskLiteralsAppearance = appearance25;
            this.mskDaiHoc.Name = "mskDaiHoc";
            this.mskDaiHoc.NullText = "";
            this.mskDaiHoc.PromptCharacterAppearance = appearance26;
            this.mskDaiHoc.Size = new System.Drawing.Size(101, 21);
            this.mskDaiHoc.TabIndex = 12;
            // 
            // mskCaoDang
            // 
            this.mskCaoDang.Appearance = appearance27;
            this.mskCaoDang.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskCaoDang.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskCaoDang.Location = new System.Drawing.Point(394, 251);
            this.mskCaoDang.MaskLiteralsAppearance = appearance28;
            this.mskCaoDang.Name = "mskCaoDang";
            this.mskCaoDang.NullText = "";
            this.mskCaoDang.PromptCharacterAppearance = appearance29;
            this.mskCaoDang.Size = new System.Drawing.Size(101, 21);
            this.mskCaoDang.TabIndex = 13;
            // 
            // mskTHCN
            // 
            this.mskTHCN.Appearance = appearance30;
            this.mskTHCN.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskTHCN.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskTHCN.Location = new System.Drawing.Point(615, 251);
            this.mskTHCN.MaskLiteralsAppearance = appearance31;
            this.mskTHCN.Name = "mskTHCN";
            this.mskTHCN.NullText = "";
            this.mskTHCN.PromptCharacterAppearance = appearance32;
            this.mskTHCN.Size = new System.Drawing.Size(101, 21);
            this.mskTHCN.TabIndex = 14;
            // 
            // mskKhac
            // 
            this.mskKhac.Appearance = appearance33;
            this.mskKhac.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskKhac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskKhac.Location = new System.Drawing.Point(187, 281);
            this.mskKhac.MaskLiteralsAppearance = appearance34;
            this.mskKhac.Name = "mskKhac";
            this.mskKhac.NullText = "";
            this.mskKhac.PromptCharacterAppearance = appearance35;
            this.mskKhac.Size = new System.Drawing.Size(101, 21);
            this.mskKhac.TabIndex = 15;
            // 
            // mskHSTieuHoc
            // 
            this.mskHSTieuHoc.Appearance = appearance36;
            this.mskHSTieuHoc.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskHSTieuHoc.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskHSTieuHoc.Location = new System.Drawing.Point(187, 221);
            this.mskHSTieuHoc.MaskLiteralsAppearance = appearance37;
            this.mskHSTieuHoc.Name = "mskHSTieuHoc";
            this.mskHSTieuHoc.NullText = "";
            this.mskHSTieuHoc.PromptCharacterAppearance = appearance38;
            this.mskHSTieuHoc.Size = new System.Drawing.Size(101, 21);
            this.mskHSTieuHoc.TabIndex = 9;
            // 
            // mskHSCap2
            // 
            this.mskHSCap2.Appearance = appearance39;
            this.mskHSCap2.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskHSCap2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskHSCap2.Location = new System.Drawing.Point(394, 221);
            this.mskHSCap2.MaskLiteralsAppearance = appearance40;
            this.mskHSCap2.Name = "mskHSCap2";
            this.mskHSCap2.NullText = "";
            this.mskHSCap2.PromptCharacterAppearance = appearance41;
            this.mskHSCap2.Size = new System.Drawing.Size(101, 21);
            this.mskHSCap2.TabIndex = 10;
            // 
            // mskTongSoHSSV
            // 
            this.mskTongSoHSSV.Appearance = appearance42;
            this.mskTongSoHSSV.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskTongSoHSSV.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskTongSoHSSV.Location = new System.Drawing.Point(187, 192);
            this.mskTongSoHSSV.MaskLiteralsAppearance = appearance43;
            this.mskTongSoHSSV.Name = "mskTongSoHSSV";
            this.mskTongSoHSSV.NullText = "";
            this.mskTongSoHSSV.PromptCharacterAppearance = appearance44;
            this.mskTongSoHSSV.Size = new System.Drawing.Size(101, 21);
            this.mskTongSoHSSV.TabIndex = 8;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(575, 437);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(13, 15);
            this.label29.TabIndex = 71;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(575, 408);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(13, 15);
            this.label32.TabIndex = 70;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(297, 438);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(73, 15);
            this.label27.TabIndex = 68;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(297, 408);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(73, 15);
            this.label28.TabIndex = 66;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(22, 437);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(112, 15);
            this.label30.TabIndex = 63;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(26, 407);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(82, 15);
            this.label31.TabIndex = 61;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 348);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(149, 15);
            this.label26.TabIndex = 59;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(7, 379);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(147, 15);
            this.label25.TabIndex = 58;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(484, 344);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(108, 15);
            this.label23.TabIndex = 56;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(360, 314);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(217, 15);
            this.label24.TabIndex = 54;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(37, 311);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(124, 30);
            this.label22.TabIndex = 52;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(518, 254);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(51, 15);
            this.label20.TabIndex = 50;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(518, 224);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 15);
            this.label21.TabIndex = 48;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(296, 254);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(61, 15);
            this.label18.TabIndex = 46;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(297, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 15);
            this.label19.TabIndex = 44;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(93, 284);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(42, 15);
            this.label17.TabIndex = 42;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(96, 254);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 15);
            this.label16.TabIndex = 40;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(93, 224);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 15);
            this.label15.TabIndex = 38;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 224);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 15);
            this.label14.TabIndex = 37;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 195);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(147, 15);
            this.label13.TabIndex = 35;
            // 
            // dtpCap
            // 
            this.dtpCap.CustomFormat = "dd/MM/yyyy";
            this.dtpCap.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCap.Location = new System.Drawing.Point(395, 129);
            this.dtpCap.Name = "dtpCap";
            this.dtpCap.Size = new System.Drawing.Size(108, 21);
            this.dtpCap.TabIndex = 5;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(395, 161);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(108, 21);
            this.txtFax.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(352, 165);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 15);
            this.label9.TabIndex = 32;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(355, 132);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 15);
            this.label8.TabIndex = 31;
            // 
            // txtDienThoai
            // 
            this.txtDienThoai.Location = new System.Drawing.Point(97, 161);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(189, 21);
            this.txtDienThoai.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 15);
            this.label7.TabIndex = 29;
            // 
            // txtChuQuan
            // 
            this.txtChuQuan.Location = new System.Drawing.Point(97, 131);
            this.txtChuQuan.Name = "txtChuQuan";
            this.txtChuQuan.Size = new System.Drawing.Size(189, 21);
            this.txtChuQuan.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 135);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 15);
            this.label6.TabIndex = 27;
            // 
            // txtQuanHuyen
            // 
            this.txtQuanHuyen.Location = new System.Drawing.Point(395, 99);
            this.txtQuanHuyen.Name = "txtQuanHuyen";
            this.txtQuanHuyen.Size = new System.Drawing.Size(107, 21);
            this.txtQuanHuyen.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(306, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 15);
            this.label5.TabIndex = 25;
            // 
            // txtPhuongXa
            // 
            this.txtPhuongXa.Location = new System.Drawing.Point(97, 101);
            this.txtPhuongXa.Name = "txtPhuongXa";
            this.txtPhuongXa.Size = new System.Drawing.Size(189, 21);
            this.txtPhuongXa.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 15);
            this.label4.TabIndex = 23;
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Location = new System.Drawing.Point(97, 71);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(626, 21);
            this.txtDiaChi.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 21;
            // 
            // txtTenTruong
            // 
            this.txtTenTruong.Location = new System.Drawing.Point(97, 41);
            this.txtTenTruong.Name = "txtTenTruong";
            this.txtTenTruong.Size = new System.Drawing.Size(626, 21);
            this.txtTenTruong.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 15);
            this.label2.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(236, 17);
            this.label1.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(291, 69);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 16);
            this.label11.TabIndex = 20;
            // 
            // txtDot
            // 
            this.txtDot.Location = new System.Drawing.Point(329, 66);
            this.txtDot.Name = "txtDot";
            this.txtDot.Size = new System.Drawing.Size(70, 21);
            this.txtDot.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(417, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 16);
            this.label12.TabIndex = 22;
            // 
            // dtpNgay
            // 
            this.dtpNgay.CustomFormat = "dd/MM/yyyy";
            this.dtpNgay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNgay.Location = new System.Drawing.Point(458, 66);
            this.dtpNgay.Name = "dtpNgay";
            this.dtpNgay.Size = new System.Drawing.Size(100, 21);
            this.dtpNgay.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dtpNgay);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.txtDot);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(793, 103);
            this.panel2.TabIndex = 36;
            // 
            // mskSoTienHSSVThamGia
            // 
            this.mskSoTienHSSVThamGia.Appearance = appearance45;
            this.mskSoTienHSSVThamGia.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.mskSoTienHSSVThamGia.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.mskSoTienHSSVThamGia.Enabled = false;
            this.mskSoTienHSSVThamGia.Location = new System.Drawing.Point(395, 404);
            this.mskSoTienHSSVThamGia.Name = "mskSoTienHSSVThamGia";
            this.mskSoTienHSSVThamGia.NullText = "";
            this.mskSoTienHSSVThamGia.PromptCharacterAppearance = appearance46;
            this.mskSoTienHSSVThamGia.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mskSoTienHSSVThamGia.Size = new System.Drawing.Size(177, 21);
            this.mskSoTienHSSVThamGia.TabIndex = 88;
            // 
            // HS_BTH_BHYT_HSSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "HS_BTH_BHYT_HSSV";
            this.Size = new System.Drawing.Size(793, 477);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel label10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dtpCap;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFax;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDienThoai;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChuQuan;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuanHuyen;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhuongXa;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiaChi;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenTruong;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDot;
        private Infragistics.Win.Misc.UltraLabel label12;
        private System.Windows.Forms.DateTimePicker dtpNgay;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.Misc.UltraLabel label13;
        private Infragistics.Win.Misc.UltraLabel label20;
        private Infragistics.Win.Misc.UltraLabel label21;
        private Infragistics.Win.Misc.UltraLabel label18;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.Misc.UltraLabel label16;
        private Infragistics.Win.Misc.UltraLabel label23;
        private Infragistics.Win.Misc.UltraLabel label24;
        private Infragistics.Win.Misc.UltraLabel label22;
        private Infragistics.Win.Misc.UltraLabel label27;
        private Infragistics.Win.Misc.UltraLabel label28;
        private Infragistics.Win.Misc.UltraLabel label30;
        private Infragistics.Win.Misc.UltraLabel label31;
        private Infragistics.Win.Misc.UltraLabel label26;
        private Infragistics.Win.Misc.UltraLabel label25;
        private Infragistics.Win.Misc.UltraLabel label29;
        private Infragistics.Win.Misc.UltraLabel label32;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskTongSoHSSV;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskDaiHoc;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskCaoDang;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskTHCN;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskKhac;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskHSTieuHoc;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskHSCap2;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoHSSVDienCanNgheo;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoHSSVThamGiaNhomBHYTKhac;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskLuyKeHSSVThamGiaNhomBHYTKhac;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoHSSVThamGia;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoHSSVThamGiaDotNay;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskLuyKeSoThamGia;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskHSCap3;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoTienHSSVDienCanNgheo;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit mskSoTienHSSVThamGia;
    }
}
