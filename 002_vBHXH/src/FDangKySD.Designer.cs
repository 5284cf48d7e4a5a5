namespace vBHXH
{
    partial class FDangKySD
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
            this.components = new System.ComponentModel.Container();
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
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDangKySD));
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenChuTheCTSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.makSoDienThoaiLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btChonLaiChungThu = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtEmailLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenToChucCKSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dtDenNgayLoad = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtSoSerialCTSLoad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.dtTuNgayLoad = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTenCongTy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaDonVi = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoThue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCoQuanBHXHQuanLy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbHoTen = new Infragistics.Win.Misc.UltraLabel();
            this.txtHoTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbSoCMND = new Infragistics.Win.Misc.UltraLabel();
            this.txtSoCMND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbNgayCap = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgayCap = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lbNoiCap = new Infragistics.Win.Misc.UltraLabel();
            this.ucbbNoiCap = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.btXemTruoc = new Infragistics.Win.Misc.UltraButton();
            this.btLuu = new Infragistics.Win.Misc.UltraButton();
            this.btDong = new Infragistics.Win.Misc.UltraButton();
            this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.rtpdksd = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
            this.fbdSaveFileSgin = new System.Windows.Forms.FolderBrowserDialog();
            this.FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FrmControlMau_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoaiLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgayLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTSLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgayLoad)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenCongTy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanBHXHQuanLy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoCMND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbbNoiCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FrmControlMau_Fill_Panel
            // 
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FrmControlMau_Fill_Panel.Size = new System.Drawing.Size(704, 614);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.txtTenChuTheCTSLoad);
            this.ultraGroupBox2.Controls.Add(this.makSoDienThoaiLoad);
            this.ultraGroupBox2.Controls.Add(this.btChonLaiChungThu);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.txtEmailLoad);
            this.ultraGroupBox2.Controls.Add(this.txtTenToChucCKSLoad);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.dtDenNgayLoad);
            this.ultraGroupBox2.Controls.Add(this.txtSoSerialCTSLoad);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel17);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.dtTuNgayLoad);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold);
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 232);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(704, 200);
            this.ultraGroupBox2.TabIndex = 219;
            this.ultraGroupBox2.Text = "Chứng thư số đã chọn";
            this.ultraGroupBox2.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel1.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 26);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel1.TabIndex = 191;
            this.ultraLabel1.Text = "Tên chủ thể CTS:";
            // 
            // txtTenChuTheCTSLoad
            // 
            this.txtTenChuTheCTSLoad.AutoSize = false;
            this.txtTenChuTheCTSLoad.Enabled = false;
            this.txtTenChuTheCTSLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenChuTheCTSLoad.Location = new System.Drawing.Point(250, 26);
            this.txtTenChuTheCTSLoad.Name = "txtTenChuTheCTSLoad";
            this.txtTenChuTheCTSLoad.Size = new System.Drawing.Size(301, 22);
            this.txtTenChuTheCTSLoad.TabIndex = 223;
            // 
            // makSoDienThoaiLoad
            // 
            this.makSoDienThoaiLoad.AutoSize = false;
            this.makSoDienThoaiLoad.Enabled = false;
            this.makSoDienThoaiLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makSoDienThoaiLoad.Location = new System.Drawing.Point(250, 168);
            this.makSoDienThoaiLoad.Name = "makSoDienThoaiLoad";
            this.makSoDienThoaiLoad.Size = new System.Drawing.Size(447, 22);
            this.makSoDienThoaiLoad.TabIndex = 225;
            // 
            // btChonLaiChungThu
            // 
            this.btChonLaiChungThu.Location = new System.Drawing.Point(557, 26);
            this.btChonLaiChungThu.Name = "btChonLaiChungThu";
            this.btChonLaiChungThu.Size = new System.Drawing.Size(140, 23);
            this.btChonLaiChungThu.TabIndex = 231;
            this.btChonLaiChungThu.Text = "Chọn chứng thư";
            this.btChonLaiChungThu.Click += new System.EventHandler(this.btChonLaiChungThu_Click);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Appearance = appearance2;
            this.ultraLabel6.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel6.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel6.Location = new System.Drawing.Point(11, 168);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel6.TabIndex = 208;
            this.ultraLabel6.Text = "Số điện thoại:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel2.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel2.Location = new System.Drawing.Point(11, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel2.TabIndex = 194;
            this.ultraLabel2.Text = "Tên tổ chức cấp CTS:";
            // 
            // txtEmailLoad
            // 
            this.txtEmailLoad.AutoSize = false;
            this.txtEmailLoad.Enabled = false;
            this.txtEmailLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailLoad.Location = new System.Drawing.Point(250, 140);
            this.txtEmailLoad.Name = "txtEmailLoad";
            this.txtEmailLoad.Size = new System.Drawing.Size(447, 22);
            this.txtEmailLoad.TabIndex = 224;
            // 
            // txtTenToChucCKSLoad
            // 
            this.txtTenToChucCKSLoad.AutoSize = false;
            this.txtTenToChucCKSLoad.Enabled = false;
            this.txtTenToChucCKSLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenToChucCKSLoad.Location = new System.Drawing.Point(250, 55);
            this.txtTenToChucCKSLoad.Name = "txtTenToChucCKSLoad";
            this.txtTenToChucCKSLoad.Size = new System.Drawing.Size(447, 22);
            this.txtTenToChucCKSLoad.TabIndex = 223;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Appearance = appearance4;
            this.ultraLabel5.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel5.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel5.Location = new System.Drawing.Point(11, 140);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel5.TabIndex = 205;
            this.ultraLabel5.Text = "Email:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel3.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel3.Location = new System.Drawing.Point(11, 83);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel3.TabIndex = 197;
            this.ultraLabel3.Text = "Số serial CTS:";
            // 
            // dtDenNgayLoad
            // 
            this.dtDenNgayLoad.AutoSize = false;
            this.dtDenNgayLoad.Enabled = false;
            this.dtDenNgayLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDenNgayLoad.Location = new System.Drawing.Point(583, 114);
            this.dtDenNgayLoad.Name = "dtDenNgayLoad";
            this.dtDenNgayLoad.Size = new System.Drawing.Size(114, 22);
            this.dtDenNgayLoad.TabIndex = 224;
            this.dtDenNgayLoad.Value = null;
            // 
            // txtSoSerialCTSLoad
            // 
            this.txtSoSerialCTSLoad.AutoSize = false;
            this.txtSoSerialCTSLoad.Enabled = false;
            this.txtSoSerialCTSLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoSerialCTSLoad.Location = new System.Drawing.Point(250, 83);
            this.txtSoSerialCTSLoad.Name = "txtSoSerialCTSLoad";
            this.txtSoSerialCTSLoad.Size = new System.Drawing.Size(447, 22);
            this.txtSoSerialCTSLoad.TabIndex = 225;
            // 
            // ultraLabel17
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance = appearance6;
            this.ultraLabel17.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel17.Location = new System.Drawing.Point(470, 113);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(107, 23);
            this.ultraLabel17.TabIndex = 222;
            this.ultraLabel17.Text = "Đến ngày:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel4.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel4.Location = new System.Drawing.Point(11, 111);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(233, 22);
            this.ultraLabel4.TabIndex = 201;
            this.ultraLabel4.Text = "Thời hạn hiệu lực:";
            // 
            // dtTuNgayLoad
            // 
            this.dtTuNgayLoad.AutoSize = false;
            this.dtTuNgayLoad.Enabled = false;
            this.dtTuNgayLoad.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTuNgayLoad.Location = new System.Drawing.Point(341, 113);
            this.dtTuNgayLoad.Name = "dtTuNgayLoad";
            this.dtTuNgayLoad.Size = new System.Drawing.Size(110, 22);
            this.dtTuNgayLoad.TabIndex = 225;
            this.dtTuNgayLoad.Value = null;
            // 
            // ultraLabel7
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance8;
            this.ultraLabel7.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(250, 113);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(85, 23);
            this.ultraLabel7.TabIndex = 223;
            this.ultraLabel7.Text = "Từ ngày:";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            this.ultraPanel1.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(704, 575);
            this.ultraPanel1.TabIndex = 221;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.flowLayoutPanel2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(704, 232);
            this.ultraGroupBox1.TabIndex = 219;
            this.ultraGroupBox1.Text = "Thông tin đơn vị";
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2003;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.label7);
            this.flowLayoutPanel2.Controls.Add(this.txtTenCongTy);
            this.flowLayoutPanel2.Controls.Add(this.label17);
            this.flowLayoutPanel2.Controls.Add(this.txtMaDonVi);
            this.flowLayoutPanel2.Controls.Add(this.label9);
            this.flowLayoutPanel2.Controls.Add(this.txtMaSoThue);
            this.flowLayoutPanel2.Controls.Add(this.label12);
            this.flowLayoutPanel2.Controls.Add(this.txtCoQuanBHXHQuanLy);
            this.flowLayoutPanel2.Controls.Add(this.lbHoTen);
            this.flowLayoutPanel2.Controls.Add(this.txtHoTen);
            this.flowLayoutPanel2.Controls.Add(this.lbSoCMND);
            this.flowLayoutPanel2.Controls.Add(this.txtSoCMND);
            this.flowLayoutPanel2.Controls.Add(this.lbNgayCap);
            this.flowLayoutPanel2.Controls.Add(this.txtNgayCap);
            this.flowLayoutPanel2.Controls.Add(this.lbNoiCap);
            this.flowLayoutPanel2.Controls.Add(this.ucbbNoiCap);
            this.flowLayoutPanel2.Controls.Add(this.ultraLabel9);
            this.flowLayoutPanel2.Controls.Add(this.ultraCheckEditor1);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(2, 23);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(700, 203);
            this.flowLayoutPanel2.TabIndex = 215;
            // 
            // label7
            // 
            this.label7.Appearance = appearance9;
            this.label7.BackColorInternal = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(3, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(239, 22);
            this.label7.TabIndex = 191;
            this.label7.Text = "Tên đơn vị:";
            // 
            // txtTenCongTy
            // 
            this.txtTenCongTy.AutoSize = false;
            this.txtTenCongTy.Enabled = false;
            this.txtTenCongTy.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTenCongTy.Location = new System.Drawing.Point(248, 3);
            this.txtTenCongTy.Name = "txtTenCongTy";
            this.txtTenCongTy.Size = new System.Drawing.Size(447, 22);
            this.txtTenCongTy.TabIndex = 222;
            // 
            // label17
            // 
            this.label17.Appearance = appearance10;
            this.label17.BackColorInternal = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(3, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(239, 22);
            this.label17.TabIndex = 214;
            this.label17.Text = "Mã đơn vị:";
            // 
            // txtMaDonVi
            // 
            this.txtMaDonVi.AutoSize = false;
            this.txtMaDonVi.Enabled = false;
            this.txtMaDonVi.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaDonVi.Location = new System.Drawing.Point(248, 31);
            this.txtMaDonVi.Name = "txtMaDonVi";
            this.txtMaDonVi.Size = new System.Drawing.Size(146, 22);
            this.txtMaDonVi.TabIndex = 232;
            // 
            // label9
            // 
            this.label9.Appearance = appearance11;
            this.label9.BackColorInternal = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(400, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 22);
            this.label9.TabIndex = 194;
            this.label9.Text = "Mã số thuế:";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.AutoSize = false;
            this.txtMaSoThue.Enabled = false;
            this.txtMaSoThue.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaSoThue.Location = new System.Drawing.Point(573, 31);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(122, 22);
            this.txtMaSoThue.TabIndex = 231;
            // 
            // label12
            // 
            this.label12.Appearance = appearance12;
            this.label12.BackColorInternal = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(3, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(239, 22);
            this.label12.TabIndex = 197;
            this.label12.Text = "Cơ quan BHXH quản lý:";
            // 
            // txtCoQuanBHXHQuanLy
            // 
            this.txtCoQuanBHXHQuanLy.AutoSize = false;
            this.txtCoQuanBHXHQuanLy.Enabled = false;
            this.txtCoQuanBHXHQuanLy.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCoQuanBHXHQuanLy.Location = new System.Drawing.Point(248, 59);
            this.txtCoQuanBHXHQuanLy.Name = "txtCoQuanBHXHQuanLy";
            this.txtCoQuanBHXHQuanLy.Size = new System.Drawing.Size(447, 22);
            this.txtCoQuanBHXHQuanLy.TabIndex = 222;
            // 
            // lbHoTen
            // 
            this.lbHoTen.Appearance = appearance13;
            this.lbHoTen.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbHoTen.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbHoTen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHoTen.Location = new System.Drawing.Point(3, 87);
            this.lbHoTen.Name = "lbHoTen";
            this.lbHoTen.Size = new System.Drawing.Size(239, 22);
            this.lbHoTen.TabIndex = 223;
            this.lbHoTen.Text = "Họ tên người giao dịch:";
            // 
            // txtHoTen
            // 
            this.txtHoTen.AutoSize = false;
            this.txtHoTen.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHoTen.Location = new System.Drawing.Point(248, 87);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(447, 22);
            this.txtHoTen.TabIndex = 224;
            // 
            // lbSoCMND
            // 
            this.lbSoCMND.Appearance = appearance14;
            this.lbSoCMND.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbSoCMND.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbSoCMND.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSoCMND.Location = new System.Drawing.Point(3, 115);
            this.lbSoCMND.Name = "lbSoCMND";
            this.lbSoCMND.Size = new System.Drawing.Size(239, 22);
            this.lbSoCMND.TabIndex = 234;
            this.lbSoCMND.Text = "Số CMND/CCCD:";
            // 
            // txtSoCMND
            // 
            this.txtSoCMND.AutoSize = false;
            this.txtSoCMND.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoCMND.Location = new System.Drawing.Point(248, 115);
            this.txtSoCMND.Name = "txtSoCMND";
            this.txtSoCMND.Size = new System.Drawing.Size(146, 22);
            this.txtSoCMND.TabIndex = 235;
            // 
            // lbNgayCap
            // 
            this.lbNgayCap.Appearance = appearance15;
            this.lbNgayCap.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbNgayCap.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbNgayCap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNgayCap.Location = new System.Drawing.Point(400, 115);
            this.lbNgayCap.Name = "lbNgayCap";
            this.lbNgayCap.Size = new System.Drawing.Size(126, 22);
            this.lbNgayCap.TabIndex = 233;
            this.lbNgayCap.Text = "Ngày cấp:";
            // 
            // txtNgayCap
            // 
            this.txtNgayCap.AutoSize = false;
            this.txtNgayCap.Location = new System.Drawing.Point(532, 115);
            this.txtNgayCap.Name = "txtNgayCap";
            this.txtNgayCap.Size = new System.Drawing.Size(164, 22);
            this.txtNgayCap.TabIndex = 232;
            // 
            // lbNoiCap
            // 
            this.lbNoiCap.Appearance = appearance16;
            this.lbNoiCap.BackColorInternal = System.Drawing.Color.Transparent;
            this.lbNoiCap.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.lbNoiCap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNoiCap.Location = new System.Drawing.Point(3, 143);
            this.lbNoiCap.Name = "lbNoiCap";
            this.lbNoiCap.Size = new System.Drawing.Size(239, 22);
            this.lbNoiCap.TabIndex = 234;
            this.lbNoiCap.Text = "Nơi cấp:";
            // 
            // ucbbNoiCap
            // 
            this.ucbbNoiCap.AutoSize = false;
            this.ucbbNoiCap.Font = new System.Drawing.Font(this.Font.FontFamily, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucbbNoiCap.Location = new System.Drawing.Point(248, 143);
            this.ucbbNoiCap.Name = "ucbbNoiCap";
            this.ucbbNoiCap.Size = new System.Drawing.Size(447, 22);
            this.ucbbNoiCap.TabIndex = 235;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Appearance = appearance17;
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel9.Font = new System.Drawing.Font(this.Font.FontFamily, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.ultraLabel9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraLabel9.Location = new System.Drawing.Point(3, 171);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(239, 22);
            this.ultraLabel9.TabIndex = 237;
            this.ultraLabel9.Text = "Phương thức giao dịch:";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.BackColor = System.Drawing.Color.Transparent;
            this.ultraCheckEditor1.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraCheckEditor1.Checked = true;
            this.ultraCheckEditor1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ultraCheckEditor1.Enabled = false;
            this.ultraCheckEditor1.Location = new System.Drawing.Point(248, 171);
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.Size = new System.Drawing.Size(411, 20);
            this.ultraCheckEditor1.TabIndex = 217;
            this.ultraCheckEditor1.Text = "Giao dịch điện tử có sử dụng chữ ký số";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.btXemTruoc);
            this.ultraPanel2.ClientArea.Controls.Add(this.btLuu);
            this.ultraPanel2.ClientArea.Controls.Add(this.btDong);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 575);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(704, 39);
            this.ultraPanel2.TabIndex = 221;
            // 
            // btXemTruoc
            // 
            this.btXemTruoc.Enabled = false;
            this.btXemTruoc.Location = new System.Drawing.Point(7, 6);
            this.btXemTruoc.Name = "btXemTruoc";
            this.btXemTruoc.Size = new System.Drawing.Size(90, 30);
            this.btXemTruoc.TabIndex = 0;
            this.btXemTruoc.Text = "Xem trước";
            this.btXemTruoc.Click += new System.EventHandler(this.btXemTruoc_Click);
            // 
            // btLuu
            // 
            appearance18.Image = global::vBHXH.Properties.Resources.Floppy;
            this.btLuu.Appearance = appearance18;
            this.btLuu.Location = new System.Drawing.Point(105, 6);
            this.btLuu.Name = "btLuu";
            this.btLuu.Size = new System.Drawing.Size(75, 30);
            this.btLuu.TabIndex = 0;
            this.btLuu.Text = "Đăng ký";
            this.btLuu.Click += new System.EventHandler(this.btLuu_Click);
            // 
            // btDong
            // 
            appearance19.Image = global::vBHXH.Properties.Resources.Error;
            this.btDong.Appearance = appearance19;
            this.btDong.Location = new System.Drawing.Point(188, 6);
            this.btDong.Name = "btDong";
            this.btDong.Size = new System.Drawing.Size(75, 30);
            this.btDong.TabIndex = 0;
            this.btDong.Text = "Đóng";
            this.btDong.Click += new System.EventHandler(this.btDong_Click);
            // 
            // reportManager1
            // 
            this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager1.OwnerForm = this;
            this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.rtpdksd});
            // 
            // rtpdksd
            // 
            this.rtpdksd.FilePath = "";
            this.rtpdksd.ReportName = "";
            this.rtpdksd.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.ExportInLargePage = true;
            this.excelExportFilter1.ExportInOnePage = true;
            this.excelExportFilter1.ExportWithoutPageDelimeters = true;
            this.excelExportFilter1.ExtraParameters = extraParameters1;
            // 
            // FDangKySD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 614);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FDangKySD";
            this.Text = "Đăng ký sử dụng phương thức giao dịch điện tử";
            this.FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FrmControlMau_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenChuTheCTSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.makSoDienThoaiLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenToChucCKSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDenNgayLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoSerialCTSLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTuNgayLoad)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTenCongTy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaDonVi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCoQuanBHXHQuanLy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoCMND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNgayCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbbNoiCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtTuNgayLoad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtDenNgayLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenToChucCKSLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoSerialCTSLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmailLoad;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenChuTheCTSLoad;
        private Infragistics.Win.Misc.UltraButton btChonLaiChungThu;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btLuu;
        private Infragistics.Win.Misc.UltraButton btDong;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenCongTy;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoThue;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCoQuanBHXHQuanLy;
        private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
        private PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter excelExportFilter1;
        private System.Windows.Forms.FolderBrowserDialog fbdSaveFileSgin;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor makSoDienThoaiLoad;
        private Infragistics.Win.Misc.UltraButton btXemTruoc;
        private PerpetuumSoft.Reporting.Components.FileReportSlot rtpdksd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaDonVi;
        private Infragistics.Win.Misc.UltraLabel lbHoTen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoTen;
        private Infragistics.Win.Misc.UltraLabel lbSoCMND;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSoCMND;
        private Infragistics.Win.Misc.UltraLabel lbNgayCap;
        private Infragistics.Win.Misc.UltraLabel lbNoiCap;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbbNoiCap;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtNgayCap;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
    }
}
