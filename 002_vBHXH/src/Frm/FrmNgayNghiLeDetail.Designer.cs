namespace vBHXH.Frm
{
    partial class FrmNgayNghiLeDetail
    {
        private System.ComponentModel.IContainer components = null;
        Infragistics.Win.Misc.UltraPanel ultraPanel1;
        Infragistics.Win.Misc.UltraPanel ultraPanel2;
        Infragistics.Win.Misc.UltraLabel ultraLabel6;
        Infragistics.Win.Misc.UltraLabel ultraLabel5;
        Infragistics.Win.Misc.UltraLabel ultraLabel4;
        Infragistics.Win.Misc.UltraLabel ultraLabel3;
        Infragistics.Win.Misc.UltraLabel ultraLabel1;
        Infragistics.Win.UltraWinEditors.UltraTextEditor txtGhiChu;
        Infragistics.Win.UltraWinEditors.UltraTextEditor txtTongSoNgay;
        Infragistics.Win.UltraWinEditors.UltraTextEditor txtTenNNL;
        Infragistics.Win.Misc.UltraButton btnThoat;
        Infragistics.Win.Misc.UltraButton btnLuu;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHangNam;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayBatDau;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpNgayKetThuc;
        /// <summary>
        /// Xóa moi tai nguyen dang duoc su dung.
        /// </summary>
        /// <param name="disposing">True neu tai nguyen managed can duoc xoa; nguoc lai False.</param>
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
        /// Phương thức hỗ trợ cho Thiết kế - không thực hiện thay đổi
        /// nội dung của phương thức này với trình soạn thảo mã.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNgayNghiLeDetail));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.btnLuu = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.dtpNgayKetThuc = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpNgayBatDau = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chkHangNam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtGhiChu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTongSoNgay = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtTenNNL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            this.FGiaoDienMau_Fill_Panel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKetThuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayBatDau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHangNam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoNgay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenNNL)).BeginInit();
            this.SuspendLayout();
            // 
            // FGiaoDienMau_Fill_Panel.ClientArea
            // 
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel1);
            this.FGiaoDienMau_Fill_Panel.Location = new System.Drawing.Point(1, 0);
            this.FGiaoDienMau_Fill_Panel.Size = new System.Drawing.Size(670, 258);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnThoat);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnLuu);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 224);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(670, 34);
            this.ultraPanel1.TabIndex = 3;
            // 
            // btnThoat
            // 
            this.btnThoat.Location = new System.Drawing.Point(339, 6);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(90, 23);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "Đóng lại";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(241, 6);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(90, 23);
            this.btnLuu.TabIndex = 7;
            this.btnLuu.Text = "Đồng ý";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.dtpNgayKetThuc);
            this.ultraPanel2.ClientArea.Controls.Add(this.dtpNgayBatDau);
            this.ultraPanel2.ClientArea.Controls.Add(this.chkHangNam);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtGhiChu);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTongSoNgay);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtTenNNL);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel6);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(670, 199);
            this.ultraPanel2.TabIndex = 4;
            // 
            // dtpNgayKetThuc
            // 
            this.dtpNgayKetThuc.Location = new System.Drawing.Point(468, 62);
            this.dtpNgayKetThuc.Name = "dtpNgayKetThuc";
            this.dtpNgayKetThuc.Size = new System.Drawing.Size(187, 25);
            this.dtpNgayKetThuc.TabIndex = 7;
            this.dtpNgayKetThuc.ValueChanged += new System.EventHandler(this.dtpNgayKetThuc_ValueChanged);
            // 
            // dtpNgayBatDau
            // 
            this.dtpNgayBatDau.Location = new System.Drawing.Point(144, 62);
            this.dtpNgayBatDau.Name = "dtpNgayBatDau";
            this.dtpNgayBatDau.Size = new System.Drawing.Size(187, 25);
            this.dtpNgayBatDau.TabIndex = 7;
            this.dtpNgayBatDau.ValueChanged += new System.EventHandler(this.dtpNgayBatDau_ValueChanged);
            // 
            // chkHangNam
            // 
            this.chkHangNam.Location = new System.Drawing.Point(470, 19);
            this.chkHangNam.Name = "chkHangNam";
            this.chkHangNam.Size = new System.Drawing.Size(185, 20);
            this.chkHangNam.TabIndex = 2;
            this.chkHangNam.Text = "Hàng năm";
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(141, 157);
            this.txtGhiChu.MaxLength = 500;
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(514, 25);
            this.txtGhiChu.TabIndex = 6;
            // 
            // txtTongSoNgay
            // 
            this.txtTongSoNgay.Location = new System.Drawing.Point(141, 110);
            this.txtTongSoNgay.Name = "txtTongSoNgay";
            this.txtTongSoNgay.ReadOnly = true;
            this.txtTongSoNgay.Size = new System.Drawing.Size(187, 25);
            this.txtTongSoNgay.TabIndex = 5;
            // 
            // txtTenNNL
            // 
            this.txtTenNNL.Location = new System.Drawing.Point(141, 18);
            this.txtTenNNL.MaxLength = 255;
            this.txtTenNNL.Name = "txtTenNNL";
            this.txtTenNNL.Size = new System.Drawing.Size(187, 25);
            this.txtTenNNL.TabIndex = 1;
            // 
            // ultraLabel6
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance1;
            this.ultraLabel6.Location = new System.Drawing.Point(15, 159);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(120, 23);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Ghi chú";
            // 
            // ultraLabel5
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.Location = new System.Drawing.Point(15, 112);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(120, 23);
            this.ultraLabel5.TabIndex = 0;
            this.ultraLabel5.Text = "Tổng số ngày";
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.Location = new System.Drawing.Point(329, 65);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(135, 23);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Ngày kết thúc";
            // 
            // ultraLabel3
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.Location = new System.Drawing.Point(15, 65);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(120, 23);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Ngày bắt đầu";
            // 
            // ultraLabel1
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 18);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel1.Size = new System.Drawing.Size(120, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Tên ngày nghỉ lễ";
            // 
            // FrmNgayNghiLeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 263);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNgayNghiLeDetail";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm mới ngày nghỉ lễ";
            this.FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayKetThuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpNgayBatDau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHangNam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongSoNgay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenNNL)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
