/*
 * Runs a dialog where the signed-in user changes their password: the login name is shown
 * read-only, and the old password and the new one, typed twice, go into masked boxes. On load, the
 * login name comes from DangNhap and the three password boxes are cleared. Pressing Lưu checks
 * that no password box is empty. ChangePassword then compares the two new entries, looks up the
 * account by DangNhap.TaiKhoanId and sends MD5 hex hashes through FormMainXp.Client.Process. Its
 * integer result becomes a message box, and the dialog closes with OK only on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.ServiceReference;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// DialogResult is set to OK only after the server confirms the change, so a caller can test it
    /// after ShowDialog.
    /// </summary>
    public class ThayDoiThongTinTK : BaseDialogForm
    {
        /// <summary>
        /// Resolved from IoC in every constructor, after InitializeComponent; if resolution throws,
        /// the error is shown and the field stays null.
        /// </summary>
        private readonly IthongtincongtyService _thongtincongtySrv;
        /// <summary>
        /// ChangePassword uses this to find the account before contacting the server; a null lookup
        /// makes it return 0 without any service call.
        /// </summary>
        private readonly ItaikhoanService _taikhoanSrv;
        /// <summary>
        /// The overloaded constructors copy their arguments here; the default constructor leaves
        /// them all as empty strings.
        /// </summary>
        private string TenDangNhap="", matkhau="", hoten="", email="", CongTyId="", taikhoanid="";
        /// <summary>
        /// Created lazily by the first ValidateData call, so the clear step in the Load handler
        /// does nothing on the first showing.
        /// </summary>
        private ValidateHighlight _validateHighlight;

        private IContainer components = null;
        private UltraLabel label1;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private UltraLabel label3;
        private UltraLabel label2;
        private UltraTextEditor txtMatKhauCu;
        private UltraTextEditor txtTenDangNhap;
        private UltraButton btnLuu;
        private UltraTextEditor txtMatKhauMoi1;
        private UltraTextEditor txtMatKhauMoi;
        private UltraLabel label5;
        private UltraLabel label4;

        public ThayDoiThongTinTK()
        {
            try
            {
                InitializeComponent();
                _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
                _taikhoanSrv = IoC.Resolve<ItaikhoanService>();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Also writes TenDN into the login box, but ThayDoiThongTinTK_Load later replaces it with
        /// DangNhap.TenTaiKhoan.
        /// </summary>
        public ThayDoiThongTinTK(string TenDN, string MatKhau,string Email, string CongTyID,string TaiKhoanID)
        {
            try
            {
                InitializeComponent();
                _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
                _taikhoanSrv = IoC.Resolve<ItaikhoanService>();
                TenDangNhap = TenDN;
                matkhau = MatKhau;            
                email =Email;
                CongTyId = CongTyID;
                taikhoanid = TaiKhoanID;
                txtTenDangNhap.Text = TenDN;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Like the previous overload plus HoTen, but it leaves the login box for the Load handler
        /// to fill.
        /// </summary>
        public ThayDoiThongTinTK(string TenDN, string MatKhau,string HoTen, string Email, string CongTyID, string TaiKhoanID)
        {
            try
            {
                InitializeComponent();
                _thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
                _taikhoanSrv = IoC.Resolve<ItaikhoanService>();
                TenDangNhap = TenDN;
                matkhau = MatKhau;
                hoten = HoTen;
                email = Email;
                CongTyId = CongTyID;
                taikhoanid = TaiKhoanID;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void ThayDoiThongTinTK_Load(object sender, EventArgs e)
        {
            try
            {
                // Removes highlights left by an earlier failed validation before the boxes are
                // reset.
                if (_validateHighlight != null) _validateHighlight.ClearHighlightLstControl();

                LoadThongTinTK();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        public bool ValidateData()
        {
            try
            {
                if (_validateHighlight == null) _validateHighlight = new ValidateHighlight();
                bool bIsValid = true;
                // Only the three password boxes are checked; the login box is disabled and filled
                // from the session.
                var dicTextBox = new Dictionary<Control, InputType>
                                      {
                                          {txtMatKhauCu, InputType.NotEmpty},
                                          {txtMatKhauMoi, InputType.NotEmpty},
                                          {txtMatKhauMoi1, InputType.NotEmpty},
                                      };
                bool bValid = _validateHighlight.TextBox(dicTextBox);

                // A true result from ValidateHighlight.TextBox makes this method return false, and
                // btnLuu_Click goes on only when it returns true.
                if (bValid) bIsValid = false;
                return bIsValid;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }

        public void LoadThongTinTK()
        {
            try
            {
                // The login name always comes from the session in DangNhap, whatever was passed to
                // a constructor.
                txtTenDangNhap.Text = DangNhap.TenTaiKhoan;
                txtMatKhauCu.Text = "";
                txtMatKhauMoi.Text = "";
                txtMatKhauMoi1.Text = "";
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            try
            {                                
                    if (ValidateData())
                    {
                        int result = ChangePassword();
                        // Codes 1, 2, 3 and 0 each show a message. Code 4 means the exception was
                        // already shown, so no further message appears and the dialog stays open.
                        if (result == 1)
                        {
                            MessageBox.Show("Mật khẩu mới không trùng khớp. Bạn hãy kiểm tra lại", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (result == 2)
                        {
                            MessageBox.Show("Đổi mật khẩu thành công", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);                            
                            DialogResult = DialogResult.OK;
                        }
                        else if (result == 3)
                        {
                            MessageBox.Show("Mật khẩu cũ không đúng. Bạn hãy kiểm tra lại", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (result == 0)
                        {
                            MessageBox.Show("Đổi mật khẩu không thành công", MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Returns 1 when the trimmed new entries differ and 2 on success. It returns 3 when the
        /// reply reports a wrong old password and 4 when the call throws. Otherwise it returns 0,
        /// including when no account matches or prm stays null.
        /// </summary>
        public int ChangePassword()
        {
            int iResult = 0;
            // The comparison is on trimmed text, so "abc " matches "abc", and the trimmed value is
            // what gets hashed.
            if (txtMatKhauMoi.Text.Trim() == txtMatKhauMoi1.Text.Trim())
            {
                var entity=_taikhoanSrv.Getbykey(DangNhap.TaiKhoanId);

                if(entity!=null)
                {
                object[] prm = null;
                ServicesClient alleriaService = FormMainXp.Client;
                // The server receives 32-character uppercase hex digests rather than the typed
                // text.
                string sMatKhauCu = CreateMD5(txtMatKhauCu.Text.Trim());
                string sMatKhauMoi = CreateMD5(txtMatKhauMoi.Text.Trim());
                byte[] param = new byte[0];

                try
                {
                    log2File.WriteLog("ChangePassword");
                    // The login text and old hash go first, and the new hash goes in its own
                    // argument. The reply comes back through prm.
                    alleriaService.Process("ASMX",
                                          txtTenDangNhap.Text.Trim(), sMatKhauCu,
                                          "ChangePassword", "666", sMatKhauMoi,
                                          param, ref prm);
                    log2File.WriteLog("Finish ChangePassword");

                    // Only prm[0] is inspected. A reply containing this phrase anywhere means the
                    // old password was rejected.
                    if (prm != null && prm[0].ToString().IndexOf("Mật khẩu cũ chưa đúng") != -1)
                        return 3;
                    // After any "{MSG}:" prefix is removed, the reply must equal "RESULT:0"
                    // exactly. For example, "{MSG}:RESULT:0" gives 2, while any other non-null
                    // reply falls through to return 0.
                    if (prm != null && prm[0].ToString().Replace("{MSG}:", "") == "RESULT:0")
                        return 2;
                    if (prm == null)
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    FormatProcess.ShowException(ex);
                    iResult = 4;
                }
                }
            }
            else iResult = 1;
            return iResult;
        }

        /// <summary>
        /// Disposes the form as soon as closing starts.
        /// </summary>
        private void ThayDoiThongTinTK_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Dispose();
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// Hashes the ASCII bytes of input. Encoding.ASCII turns every non-ASCII character, such as
        /// a Vietnamese letter, into '?', so inputs differing only in such characters hash alike.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (var md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Convert the byte array to hexadecimal string
                var sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // "X2" gives two uppercase hex digits per byte, so a byte of 10 becomes "0A"
                    // and 16 hash bytes yield 32 characters.
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Frees the designer container only when disposing is true; base.Dispose runs in every
        /// case.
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
        /// Builds the layout: the login box is disabled, the password boxes mask input with '*',
        /// tab order runs login, old, new, repeat, then Lưu, and the form has no border. The Click,
        /// FormClosing and Load handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ThayDoiThongTinTK));
            this.label1 = new UltraLabel();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.label5 = new UltraLabel();
            this.label4 = new UltraLabel();
            this.txtMatKhauMoi1 = new UltraTextEditor();
            this.txtMatKhauMoi = new UltraTextEditor();
            this.btnLuu = new UltraButton();
            this.txtMatKhauCu = new UltraTextEditor();
            this.txtTenDangNhap = new UltraTextEditor();
            this.label3 = new UltraLabel();
            this.label2 = new UltraLabel();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.txtMatKhauMoi1)).BeginInit();
            ((ISupportInitialize)(this.txtMatKhauMoi)).BeginInit();
            ((ISupportInitialize)(this.txtMatKhauCu)).BeginInit();
            ((ISupportInitialize)(this.txtTenDangNhap)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Times New Roman", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(71, 45);
            this.label1.Name = "label1";
            this.label1.Size = new Size(237, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "Thay đổi mật khẩu";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(33, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(37, 34);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtMatKhauMoi1);
            this.groupBox1.Controls.Add(this.txtMatKhauMoi);
            this.groupBox1.Controls.Add(this.btnLuu);
            this.groupBox1.Controls.Add(this.txtMatKhauCu);
            this.groupBox1.Controls.Add(this.txtTenDangNhap);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Location = new Point(1, 81);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(539, 197);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            appearance1.TextHAlignAsString = "Right";
            this.label5.Appearance = appearance1;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(14, 117);
            this.label5.Name = "label5";
            this.label5.Size = new Size(148, 18);
            this.label5.TabIndex = 12;
            this.label5.Text = "Nhập lại mật khẩu mới:";
            // 
            // label4
            // 
            appearance2.TextHAlignAsString = "Right";
            this.label4.Appearance = appearance2;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(68, 85);
            this.label4.Name = "label4";
            this.label4.Size = new Size(94, 18);
            this.label4.TabIndex = 11;
            this.label4.Text = "Mật khẩu mới:";
            // 
            // txtMatKhauMoi1
            // 
            this.txtMatKhauMoi1.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMatKhauMoi1.Location = new Point(168, 114);
            this.txtMatKhauMoi1.Name = "txtMatKhauMoi1";
            this.txtMatKhauMoi1.PasswordChar = '*';
            this.txtMatKhauMoi1.Size = new Size(351, 25);
            this.txtMatKhauMoi1.TabIndex = 7;
            // 
            // txtMatKhauMoi
            // 
            this.txtMatKhauMoi.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMatKhauMoi.Location = new Point(168, 82);
            this.txtMatKhauMoi.Name = "txtMatKhauMoi";
            this.txtMatKhauMoi.PasswordChar = '*';
            this.txtMatKhauMoi.Size = new Size(351, 25);
            this.txtMatKhauMoi.TabIndex = 6;
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new Point(168, 145);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new Size(118, 30);
            this.btnLuu.TabIndex = 8;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            // 
            // txtMatKhauCu
            // 
            this.txtMatKhauCu.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMatKhauCu.Location = new Point(168, 50);
            this.txtMatKhauCu.Name = "txtMatKhauCu";
            this.txtMatKhauCu.PasswordChar = '*';
            this.txtMatKhauCu.Size = new Size(351, 25);
            this.txtMatKhauCu.TabIndex = 5;
            // 
            // txtTenDangNhap
            // 
            this.txtTenDangNhap.Enabled = false;
            this.txtTenDangNhap.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTenDangNhap.Location = new Point(168, 18);
            this.txtTenDangNhap.Name = "txtTenDangNhap";
            this.txtTenDangNhap.Size = new Size(351, 25);
            this.txtTenDangNhap.TabIndex = 4;
            // 
            // label3
            // 
            appearance3.TextHAlignAsString = "Right";
            this.label3.Appearance = appearance3;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(76, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(86, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Mật khẩu cũ:";
            // 
            // label2
            // 
            appearance4.TextHAlignAsString = "Right";
            this.label2.Appearance = appearance4;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(59, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(103, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Tên đăng nhập:";
            // 
            // ThayDoiThongTinTK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(541, 283);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ThayDoiThongTinTK";
            this.Padding = new Padding(1, 0, 1, 5);
            this.FormClosing += new FormClosingEventHandler(this.ThayDoiThongTinTK_FormClosing);
            this.Load += new EventHandler(this.ThayDoiThongTinTK_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.txtMatKhauMoi1)).EndInit();
            ((ISupportInitialize)(this.txtMatKhauMoi)).EndInit();
            ((ISupportInitialize)(this.txtMatKhauCu)).EndInit();
            ((ISupportInitialize)(this.txtTenDangNhap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
