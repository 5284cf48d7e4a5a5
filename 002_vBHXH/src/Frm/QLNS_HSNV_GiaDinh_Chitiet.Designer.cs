namespace vBHXH.Frm
{
    partial class QLNS_HSNV_GiaDinh_Chitiet
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>One column of labelled fields of the family member, the dependant box, and the save and exit buttons.</summary>
        private void InitializeComponent()
        {
            this.lbl_txtHoTen = new Infragistics.Win.Misc.UltraLabel();
            this.txtHoTen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_txtMaSoBHXH = new Infragistics.Win.Misc.UltraLabel();
            this.txtMaSoBHXH = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_txtCMND = new Infragistics.Win.Misc.UltraLabel();
            this.txtCMND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_ucGioiTinh = new Infragistics.Win.Misc.UltraLabel();
            this.ucGioiTinh = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_txtNamSinh = new Infragistics.Win.Misc.UltraLabel();
            this.txtNamSinh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_ucLoaiGiayTo = new Infragistics.Win.Misc.UltraLabel();
            this.ucLoaiGiayTo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_txtNgheNghiep = new Infragistics.Win.Misc.UltraLabel();
            this.txtNgheNghiep = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_txtQuanHe = new Infragistics.Win.Misc.UltraLabel();
            this.txtQuanHe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_ucTinhKS = new Infragistics.Win.Misc.UltraLabel();
            this.ucTinhKS = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_ucHuyenKS = new Infragistics.Win.Misc.UltraLabel();
            this.ucHuyenKS = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_ucXaKS = new Infragistics.Win.Misc.UltraLabel();
            this.ucXaKS = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ckPhuThuoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnLuu = new Infragistics.Win.Misc.UltraButton();
            this.btnThoat = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            this.lbl_txtHoTen.Location = new System.Drawing.Point(12, 15);
            this.lbl_txtHoTen.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtHoTen.Text = "Họ và tên";
            this.txtHoTen.Location = new System.Drawing.Point(125, 12);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(250, 21);
            this.lbl_txtMaSoBHXH.Location = new System.Drawing.Point(12, 42);
            this.lbl_txtMaSoBHXH.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtMaSoBHXH.Text = "Mã số BHXH";
            this.txtMaSoBHXH.Location = new System.Drawing.Point(125, 39);
            this.txtMaSoBHXH.Name = "txtMaSoBHXH";
            this.txtMaSoBHXH.Size = new System.Drawing.Size(250, 21);
            this.lbl_txtCMND.Location = new System.Drawing.Point(12, 69);
            this.lbl_txtCMND.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtCMND.Text = "Số CCCD/CMND";
            this.txtCMND.Location = new System.Drawing.Point(125, 66);
            this.txtCMND.Name = "txtCMND";
            this.txtCMND.Size = new System.Drawing.Size(250, 21);
            this.lbl_ucGioiTinh.Location = new System.Drawing.Point(12, 96);
            this.lbl_ucGioiTinh.Size = new System.Drawing.Size(110, 20);
            this.lbl_ucGioiTinh.Text = "Giới tính";
            this.ucGioiTinh.Location = new System.Drawing.Point(125, 93);
            this.ucGioiTinh.Name = "ucGioiTinh";
            this.ucGioiTinh.Size = new System.Drawing.Size(250, 21);
            this.lbl_txtNamSinh.Location = new System.Drawing.Point(12, 123);
            this.lbl_txtNamSinh.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtNamSinh.Text = "Năm sinh";
            this.txtNamSinh.Location = new System.Drawing.Point(125, 120);
            this.txtNamSinh.Name = "txtNamSinh";
            this.txtNamSinh.Size = new System.Drawing.Size(250, 21);
            this.lbl_ucLoaiGiayTo.Location = new System.Drawing.Point(12, 150);
            this.lbl_ucLoaiGiayTo.Size = new System.Drawing.Size(110, 20);
            this.lbl_ucLoaiGiayTo.Text = "Loại giấy tờ";
            this.ucLoaiGiayTo.Location = new System.Drawing.Point(125, 147);
            this.ucLoaiGiayTo.Name = "ucLoaiGiayTo";
            this.ucLoaiGiayTo.Size = new System.Drawing.Size(250, 21);
            this.lbl_txtNgheNghiep.Location = new System.Drawing.Point(12, 177);
            this.lbl_txtNgheNghiep.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtNgheNghiep.Text = "Nghề nghiệp";
            this.txtNgheNghiep.Location = new System.Drawing.Point(125, 174);
            this.txtNgheNghiep.Name = "txtNgheNghiep";
            this.txtNgheNghiep.Size = new System.Drawing.Size(250, 21);
            this.lbl_txtQuanHe.Location = new System.Drawing.Point(12, 204);
            this.lbl_txtQuanHe.Size = new System.Drawing.Size(110, 20);
            this.lbl_txtQuanHe.Text = "Quan hệ";
            this.txtQuanHe.Location = new System.Drawing.Point(125, 201);
            this.txtQuanHe.Name = "txtQuanHe";
            this.txtQuanHe.Size = new System.Drawing.Size(250, 21);
            this.lbl_ucTinhKS.Location = new System.Drawing.Point(12, 231);
            this.lbl_ucTinhKS.Size = new System.Drawing.Size(110, 20);
            this.lbl_ucTinhKS.Text = "Tỉnh khai sinh";
            this.ucTinhKS.Location = new System.Drawing.Point(125, 228);
            this.ucTinhKS.Name = "ucTinhKS";
            this.ucTinhKS.Size = new System.Drawing.Size(250, 21);
            this.lbl_ucHuyenKS.Location = new System.Drawing.Point(12, 258);
            this.lbl_ucHuyenKS.Size = new System.Drawing.Size(110, 20);
            this.lbl_ucHuyenKS.Text = "Huyện khai sinh";
            this.ucHuyenKS.Location = new System.Drawing.Point(125, 255);
            this.ucHuyenKS.Name = "ucHuyenKS";
            this.ucHuyenKS.Size = new System.Drawing.Size(250, 21);
            this.lbl_ucXaKS.Location = new System.Drawing.Point(12, 285);
            this.lbl_ucXaKS.Size = new System.Drawing.Size(110, 20);
            this.lbl_ucXaKS.Text = "Xã khai sinh";
            this.ucXaKS.Location = new System.Drawing.Point(125, 282);
            this.ucXaKS.Name = "ucXaKS";
            this.ucXaKS.Size = new System.Drawing.Size(250, 21);
            this.ucTinhKS.ValueChanged += new System.EventHandler(this.ucTinhKS_ValueChanged);
            this.ucHuyenKS.ValueChanged += new System.EventHandler(this.ucHuyenKS_ValueChanged);
            this.ckPhuThuoc.Location = new System.Drawing.Point(125, 309);
            this.ckPhuThuoc.Size = new System.Drawing.Size(250, 21);
            this.ckPhuThuoc.Text = "Người phụ thuộc";
            this.btnLuu.Location = new System.Drawing.Point(195, 341);
            this.btnLuu.Size = new System.Drawing.Size(85, 27);
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            this.btnThoat.Location = new System.Drawing.Point(290, 341);
            this.btnThoat.Size = new System.Drawing.Size(85, 27);
            this.btnThoat.Text = "Thoát";
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            this.FrmControlMau_Fill_Panel.ClientArea.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lbl_txtHoTen, this.txtHoTen, this.lbl_txtMaSoBHXH, this.txtMaSoBHXH, this.lbl_txtCMND, this.txtCMND,
                this.lbl_ucGioiTinh, this.ucGioiTinh, this.lbl_txtNamSinh, this.txtNamSinh, this.lbl_ucLoaiGiayTo, this.ucLoaiGiayTo,
                this.lbl_txtNgheNghiep, this.txtNgheNghiep, this.lbl_txtQuanHe, this.txtQuanHe, this.lbl_ucTinhKS, this.ucTinhKS,
                this.lbl_ucHuyenKS, this.ucHuyenKS, this.lbl_ucXaKS, this.ucXaKS, this.ckPhuThuoc, this.btnLuu,
                this.btnThoat,
            });
            this.ClientSize = new System.Drawing.Size(390, 381);
            this.Name = "QLNS_HSNV_GiaDinh_Chitiet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thông tin gia đình";
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel lbl_txtHoTen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtHoTen;
        private Infragistics.Win.Misc.UltraLabel lbl_txtMaSoBHXH;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMaSoBHXH;
        private Infragistics.Win.Misc.UltraLabel lbl_txtCMND;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCMND;
        private Infragistics.Win.Misc.UltraLabel lbl_ucGioiTinh;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucGioiTinh;
        private Infragistics.Win.Misc.UltraLabel lbl_txtNamSinh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNamSinh;
        private Infragistics.Win.Misc.UltraLabel lbl_ucLoaiGiayTo;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucLoaiGiayTo;
        private Infragistics.Win.Misc.UltraLabel lbl_txtNgheNghiep;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNgheNghiep;
        private Infragistics.Win.Misc.UltraLabel lbl_txtQuanHe;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtQuanHe;
        private Infragistics.Win.Misc.UltraLabel lbl_ucTinhKS;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucTinhKS;
        private Infragistics.Win.Misc.UltraLabel lbl_ucHuyenKS;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucHuyenKS;
        private Infragistics.Win.Misc.UltraLabel lbl_ucXaKS;
        private Infragistics.Win.UltraWinGrid.UltraCombo ucXaKS;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ckPhuThuoc;
        private Infragistics.Win.Misc.UltraButton btnLuu;
        private Infragistics.Win.Misc.UltraButton btnThoat;
    }
}
