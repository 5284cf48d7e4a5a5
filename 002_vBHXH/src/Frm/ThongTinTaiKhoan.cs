/*
 * A user control that shows the signed-in account's login name, company name, product package and
 * term in read-only editors, and opens a dialog to change them. Both constructors build the
 * controls first, resolve two services from the IoC container, and then call GetDonvi, which fills
 * the editors from the static DangNhap members. The second constructor also keeps the passed-in
 * account values in fields, but only LoadThongTinTK shows them, and only when a caller invokes it.
 * The button handler passes the current DangNhap values to a ThayDoiThongTinTK dialog.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.IService;
using vBHXH.Utils;
namespace vBHXH.Frm
{
    public class ThongTinTaiKhoan : UserControl
    {
        private readonly IthongtincongtyService _thongtincongtySrv;
        private readonly ItaikhoanService _taikhoanSrv;
        private string TenDangNhap = "";
        private string matkhau = "";
        private string hoten = "";
        private string email = "";
        private string congtyid = "";
        private string taikhoanid = "";
        /// <summary>
        /// Static, so each instance made with the parameterless constructor overwrites the value
        /// seen by all instances.
        /// </summary>
        private static int _TaiKhoanId;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton btnThayDoiTTTK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtThoiHan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGoiSanPham;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lblTenChuTaiKhoan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lblTenDangNhap;
        private Infragistics.Win.Misc.UltraLabel lblThoiHanSuDung;
        private Infragistics.Win.Misc.UltraLabel lblTenGoiSanPham;
        private Infragistics.Win.Misc.UltraLabel lbl22;
        private Infragistics.Win.Misc.UltraLabel label21;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.Misc.UltraLabel label18;
        public ThongTinTaiKhoan()
        {
            try
            {
	            // InitializeComponent must run before GetDonvi, which writes into the editors it
	            // creates; a failure at any step is shown, and the control is left partly set up.
	            InitializeComponent();
	            _thongtincongtySrv = nhibernateHlp.IoC.Resolve<IthongtincongtyService>();
	        	_taikhoanSrv = nhibernateHlp.IoC.Resolve<ItaikhoanService>();
	            _TaiKhoanId = DangNhap.TaiKhoanId;
	            GetDonvi();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        
        public ThongTinTaiKhoan(string TenDN, string MatKhau, string HoTen, string Email, string CongTyID, string TaiKhoanID)
        {
            try
            {
	            InitializeComponent();
	            _thongtincongtySrv = nhibernateHlp.IoC.Resolve<IthongtincongtyService>();
	        	_taikhoanSrv = nhibernateHlp.IoC.Resolve<ItaikhoanService>();
		            // These fields feed only LoadThongTinTK; GetDonvi below still fills the
		            // editors from DangNhap, not from these arguments.
		            TenDangNhap = TenDN;
		            matkhau = MatKhau;
		            hoten = HoTen;
		            email = Email;
		            congtyid = CongTyID;
		            taikhoanid = TaiKhoanID;
	            GetDonvi();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Overwrites the login-name and owner editors that GetDonvi filled with the stored
        /// constructor values; the package and term editors are left unchanged.
        /// </summary>
        public void LoadThongTinTK()
        {
            try
            {
	            lblTenDangNhap.Text = TenDangNhap;
	            lblTenChuTaiKhoan.Text = hoten;
	            lblTenGoiSanPham.Text = "";
	            lblThoiHanSuDung.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        public void GetDonvi()
        {
            try
            {
	            // The null-coalescing keeps a missing value showing as an empty editor instead of
	            // null text.
	            txtGoiSanPham.Text = DangNhap.GoiSanPham ?? "";
	            txtThoiHan.Text = DangNhap.ThoiHan ?? "";
	            lblTenDangNhap.Text = DangNhap.TenTaiKhoan ?? "";
	            // The owner editor shows the company name, or an empty string when no company info
	            // is loaded.
	            lblTenChuTaiKhoan.Text = DangNhap.ThongTinCongTy != null ? DangNhap.ThongTinCongTy.TenCongTy : "";
	            lblTenGoiSanPham.Text = "";
	            lblThoiHanSuDung.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        private void btnThayDoiTTTK_Click(object sender, EventArgs e)
        {
            try
            {
	            // ThongTinCongTy is read here without a null check, so if it is null the exception
	            // goes to the outer catch and is shown.
	            var thaydoittkhoan = new ThayDoiThongTinTK(DangNhap.TenTaiKhoan, DangNhap.MatKhau, DangNhap.ThongTinCongTy.Email, DangNhap.ThongTinCongTy.ID, DangNhap.TaiKhoanId.ToString());
	            try
	            {
	                // ShowDialog blocks until the dialog closes; the editors here are not
	                // refreshed afterwards.
	                thaydoittkhoan.ShowDialog();
	            }
	            finally
	            {
	                // The dialog is disposed however it is closed.
	                thaydoittkhoan.Dispose();
	            }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not from the finalizer
            // path.
            if(disposing && (components != null))
            {
	            components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds one tab holding a group box with four read-only editors, two zero-size labels,
        /// four caption labels and the button; every SuspendLayout and BeginInit is matched at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
	    Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
	    Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
	    Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
	    this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
	    this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
	    this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
	    this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
	    this.btnThayDoiTTTK = new Infragistics.Win.Misc.UltraButton();
	    this.txtThoiHan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
	    this.txtGoiSanPham = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
	    this.lblTenChuTaiKhoan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
	    this.lblTenDangNhap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
	    this.lblThoiHanSuDung = new Infragistics.Win.Misc.UltraLabel();
	    this.lblTenGoiSanPham = new Infragistics.Win.Misc.UltraLabel();
	    this.lbl22 = new Infragistics.Win.Misc.UltraLabel();
	    this.label21 = new Infragistics.Win.Misc.UltraLabel();
	    this.label19 = new Infragistics.Win.Misc.UltraLabel();
	    this.label18 = new Infragistics.Win.Misc.UltraLabel();
	    this.ultraTabPageControl1.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
	    this.ultraTabControl1.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
	    this.ultraGroupBox1.SuspendLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.txtThoiHan)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this.txtGoiSanPham)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this.lblTenChuTaiKhoan)).BeginInit();
	    ((System.ComponentModel.ISupportInitialize)(this.lblTenDangNhap)).BeginInit();
	    this.SuspendLayout();
	    // 
	    // ultraTabPageControl1
	    // 
	    this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
	    this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 27);
	    this.ultraTabPageControl1.Name = "ultraTabPageControl1";
	    this.ultraTabPageControl1.Size = new System.Drawing.Size(773, 297);
	    // 
	    // ultraTabControl1
	    // 
	    this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
	    this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
	    this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
	    this.ultraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
	    this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
	    this.ultraTabControl1.Name = "ultraTabControl1";
	    this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
	    this.ultraTabControl1.Size = new System.Drawing.Size(777, 327);
	    this.ultraTabControl1.TabIndex = 0;
	    ultraTab1.TabPage = this.ultraTabPageControl1;
	    ultraTab1.Text = "Thông tin tài khoản";
	    this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
	            ultraTab1});
	    // 
	    // ultraTabSharedControlsPage1
	    // 
	    this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
	    this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
	    this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(773, 297);
	    // 
	    // ultraGroupBox1
	    // 
	    this.ultraGroupBox1.Controls.Add(this.btnThayDoiTTTK);
	    this.ultraGroupBox1.Controls.Add(this.txtThoiHan);
	    this.ultraGroupBox1.Controls.Add(this.txtGoiSanPham);
	    this.ultraGroupBox1.Controls.Add(this.lblTenChuTaiKhoan);
	    this.ultraGroupBox1.Controls.Add(this.lblTenDangNhap);
	    this.ultraGroupBox1.Controls.Add(this.lblThoiHanSuDung);
	    this.ultraGroupBox1.Controls.Add(this.lblTenGoiSanPham);
	    this.ultraGroupBox1.Controls.Add(this.lbl22);
	    this.ultraGroupBox1.Controls.Add(this.label21);
	    this.ultraGroupBox1.Controls.Add(this.label19);
	    this.ultraGroupBox1.Controls.Add(this.label18);
	    this.ultraGroupBox1.Location = new System.Drawing.Point(27, 27);
	    this.ultraGroupBox1.Name = "ultraGroupBox1";
	    this.ultraGroupBox1.Size = new System.Drawing.Size(719, 244);
	    this.ultraGroupBox1.TabIndex = 3;
	    // 
	    // btnThayDoiTTTK
	    // 
	    this.btnThayDoiTTTK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
	    this.btnThayDoiTTTK.BackColorInternal = System.Drawing.SystemColors.Control;
	    this.btnThayDoiTTTK.Location = new System.Drawing.Point(192, 178);
	    this.btnThayDoiTTTK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
	    this.btnThayDoiTTTK.Name = "btnThayDoiTTTK";
	    this.btnThayDoiTTTK.Size = new System.Drawing.Size(180, 30);
	    this.btnThayDoiTTTK.TabIndex = 85;
	    this.btnThayDoiTTTK.Text = "Thay đổi thông tin";
	    this.btnThayDoiTTTK.Click += new System.EventHandler(this.btnThayDoiTTTK_Click);
	    // 
	    // txtThoiHan
	    // 
	    this.txtThoiHan.Location = new System.Drawing.Point(192, 144);
	    this.txtThoiHan.Name = "txtThoiHan";
	    this.txtThoiHan.ReadOnly = true;
	    this.txtThoiHan.Size = new System.Drawing.Size(453, 27);
	    this.txtThoiHan.TabIndex = 84;
	    // 
	    // txtGoiSanPham
	    // 
	    this.txtGoiSanPham.Location = new System.Drawing.Point(192, 108);
	    this.txtGoiSanPham.Name = "txtGoiSanPham";
	    this.txtGoiSanPham.ReadOnly = true;
	    this.txtGoiSanPham.Size = new System.Drawing.Size(453, 27);
	    this.txtGoiSanPham.TabIndex = 83;
	    // 
	    // lblTenChuTaiKhoan
	    // 
	    appearance28.BackColor = System.Drawing.SystemColors.Control;
	    this.lblTenChuTaiKhoan.Appearance = appearance28;
	    this.lblTenChuTaiKhoan.BackColor = System.Drawing.SystemColors.Control;
	    this.lblTenChuTaiKhoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
	    this.lblTenChuTaiKhoan.Location = new System.Drawing.Point(192, 72);
	    this.lblTenChuTaiKhoan.MaxLength = 255;
	    this.lblTenChuTaiKhoan.Name = "lblTenChuTaiKhoan";
	    this.lblTenChuTaiKhoan.ReadOnly = true;
	    this.lblTenChuTaiKhoan.Size = new System.Drawing.Size(453, 27);
	    this.lblTenChuTaiKhoan.TabIndex = 82;
	    // 
	    // lblTenDangNhap
	    // 
	    appearance29.BackColor = System.Drawing.SystemColors.Control;
	    this.lblTenDangNhap.Appearance = appearance29;
	    this.lblTenDangNhap.BackColor = System.Drawing.SystemColors.Control;
	    this.lblTenDangNhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
	    this.lblTenDangNhap.Location = new System.Drawing.Point(192, 36);
	    this.lblTenDangNhap.MaxLength = 255;
	    this.lblTenDangNhap.Name = "lblTenDangNhap";
	    this.lblTenDangNhap.ReadOnly = true;
	    this.lblTenDangNhap.Size = new System.Drawing.Size(453, 27);
	    this.lblTenDangNhap.TabIndex = 81;
	    // 
	    // lblThoiHanSuDung
	    // 
	    this.lblThoiHanSuDung.AutoSize = true;
	    this.lblThoiHanSuDung.Location = new System.Drawing.Point(176, 102);
	    this.lblThoiHanSuDung.Name = "lblThoiHanSuDung";
	    this.lblThoiHanSuDung.Size = new System.Drawing.Size(0, 0);
	    this.lblThoiHanSuDung.TabIndex = 80;
	    // 
	    // lblTenGoiSanPham
	    // 
	    this.lblTenGoiSanPham.AutoSize = true;
	    this.lblTenGoiSanPham.Location = new System.Drawing.Point(176, 75);
	    this.lblTenGoiSanPham.Name = "lblTenGoiSanPham";
	    this.lblTenGoiSanPham.Size = new System.Drawing.Size(0, 0);
	    this.lblTenGoiSanPham.TabIndex = 79;
	    // 
	    // lbl22
	    // 
	    this.lbl22.AutoSize = true;
	    this.lbl22.Location = new System.Drawing.Point(72, 147);
	    this.lbl22.Name = "lbl22";
	    this.lbl22.Size = new System.Drawing.Size(118, 20);
	    this.lbl22.TabIndex = 78;
	    this.lbl22.Text = "Thời hạn sử dụng";
	    // 
	    // label21
	    // 
	    this.label21.AutoSize = true;
	    this.label21.Location = new System.Drawing.Point(70, 111);
	    this.label21.Name = "label21";
	    this.label21.Size = new System.Drawing.Size(120, 20);
	    this.label21.TabIndex = 77;
	    this.label21.Text = "Tên gói sản phẩm";
	    // 
	    // label19
	    // 
	    this.label19.AutoSize = true;
	    this.label19.Location = new System.Drawing.Point(71, 75);
	    this.label19.Name = "label19";
	    this.label19.Size = new System.Drawing.Size(119, 20);
	    this.label19.TabIndex = 76;
	    this.label19.Text = "Tên chủ tài khoản";
	    // 
	    // label18
	    // 
	    this.label18.AutoSize = true;
	    this.label18.Location = new System.Drawing.Point(87, 39);
	    this.label18.Name = "label18";
	    this.label18.Size = new System.Drawing.Size(103, 20);
	    this.label18.TabIndex = 75;
	    this.label18.Text = "Tên đăng nhập";
	    // 
	    // ThongTinTaiKhoan
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	    this.Controls.Add(this.ultraTabControl1);
	    this.Name = "ThongTinTaiKhoan";
	    this.Size = new System.Drawing.Size(777, 432);
	    this.ultraTabPageControl1.ResumeLayout(false);
	    ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
	    this.ultraTabControl1.ResumeLayout(false);
	    ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
	    this.ultraGroupBox1.ResumeLayout(false);
	    this.ultraGroupBox1.PerformLayout();
	    ((System.ComponentModel.ISupportInitialize)(this.txtThoiHan)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this.txtGoiSanPham)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this.lblTenChuTaiKhoan)).EndInit();
	    ((System.ComponentModel.ISupportInitialize)(this.lblTenDangNhap)).EndInit();
	    this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
#pragma warning restore 1591
