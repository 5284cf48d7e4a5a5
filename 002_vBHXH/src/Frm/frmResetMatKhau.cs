/*
 * Dialog that takes a tax code and a unit code, looks the unit up through the shared service
 * client, and, if the user confirms, asks the service to reset that unit's password. The form
 * opens with both codes filled in from application settings. The reset button sends the two joined
 * codes with a lookup command code. Each reply item with status 0 is parsed into an organization,
 * and its contact email is shown for a yes/no choice. After a yes, the organization fields are
 * sent with a second command code. Empty fields are marked through the error provider and no
 * service call is made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using vBHXH.ServiceReference;
using vBHXH.Utils;
namespace vBHXH.Frm
{
    public class frmResetMatKhau : Form
    {
        private IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnReset;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMDV;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMST;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private ErrorProvider error;

        public frmResetMatKhau()
        {
            components = null;
            this.InitializeComponent();
            // Uses the icon associated with the running executable as the window icon.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            // A successful reset further down writes the entered text back to these same two
            // settings.
            this.txtMST.Text = Properties.Settings.Default.Mst;
            this.txtMDV.Text = Properties.Settings.Default.Mdv;
        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Uses the client held by the main form; nothing here creates or closes it.
            ServicesClient con = FormMainXp.Client;
            object[] result = null;
            object[] result2 = null;
            // No file goes with either request, so an empty array is passed both times.
            byte[] file_upload = new byte[0];
            String JsonUpload = string.Empty;
            String mst = txtMST.Text.Trim();
            String mdv = txtMDV.Text.Trim();
            String yeu_cau_id = string.Empty;
            String input = string.Empty;
            String JsonOrg = string.Empty;
            Organization org = new Organization();
            // The lookup payload is the two trimmed codes joined by a semicolon, e.g. tax code
            // 0101 and unit code AB123 give "0101;AB123".
            JsonUpload = mst + ";" + mdv;
            try
            {
                // Clears marks left by an earlier attempt before validating again.
                error.Clear();
                // Kiểm tra
                if (string.IsNullOrEmpty(mst) == false && string.IsNullOrEmpty(mdv) == false)
                {
                    // Input containing '%' is refused before any call, with the same message as a
                    // failed lookup.
                    if (mst.Contains('%') == false && mdv.Contains('%') == false)
                    {
                        try
                        {
                            log2File.WriteLog("Gọi Service lấy thông tin GTEG;", null);
                            // The reply comes back through the ref result array; the credentials
                            // are the DangNhap values and the command code selects the lookup.
                            con.Process(@"1.0", DangNhap.TenTaiKhoan, DangNhap.MatKhau,
                                   "YOUR_APP_ID", "THONGTINDONVE005",
                                   JsonUpload, file_upload, ref result);
                        }
                        catch (Exception ex)
                        {
                            // No internet and a refused connection get their own messages.
                            // Any other exception is logged and shown with its own cause.
                            if (!InternetConnection.IsConnectedToInternet())
                            {
                                ZMessageNotify.OkError(AlertResource.Error_NoConnectInternet, AlertResource.Error_Title);
                                return;
                            }
                            if (ex.Message.Contains("No connection could be made"))
                            {
                                ZMessageNotify.OkWarning(Properties.Resources.Core_WS_OpenClone, Properties.Resources.msg_title);
                                // log error
                                log2File.LogExceptionToFile(ex);
                                return;
                            }
                            FormatProcess.ShowException(ex, false, "");
                            return;
                        }

                        // A null result after a call that did not throw is reported as no
                        // connection to the service.
                        if (result != null)
                        {
                            log2File.WriteLog("Thông tin tổ chức trả về:;", null);
                            foreach (Object ob in result)
                            {
                                // Each reply item is read as text split on ';'. Items without a
                                // semicolon are skipped silently. Status "0" is success, and the
                                // segment after the first semicolon is the organization data, e.g.
                                // "0;abc;x" yields "abc".
                                if (ob.ToString().IndexOf(';') != -1)
                                {
                                    String[] CheckError = ob.ToString().Split(';');
                                    if (CheckError[0].Equals("0"))
                                    {
                                        // thong tin tra ket qua
                                        org = Const.OrgStringSpilit(CheckError[1]);
                                        // Nothing is sent for the reset unless the user confirms
                                        // the email address shown.
                                        if (System.Windows.Forms.DialogResult.Yes == ZMessageNotify.YesNoInformation(@"Mật khẩu mới sẽ được gửi vào địa chỉ Email: " + org.mail_lien_lac + "\nBạn có tiếp tục không?", Properties.Resources.msg_title))
                                        {
                                            // The reset payload joins the organization id, name,
                                            // email and unit code with semicolons, in that order.
                                            JsonUpload = org.to_chuc_id + ";" + org.ten_to_chuc + ";" + org.mail_lien_lac + ";" + org.ma_don_vi;
                                            // gọi service upload
                                            log2File.WriteLog("Gọi Service đổi mật khẩu;", null);
                                            con.Process(@"1.0", DangNhap.TenTaiKhoan, DangNhap.MatKhau,
                                                   "YOUR_APP_ID", @"DMK001",
                                                   JsonUpload, file_upload, ref result2);
                                            // A null reset reply shows nothing and leaves the form
                                            // open.
                                            if (result2 != null)
                                            {
                                                // nhan ket qua tra ve
                                                log2File.WriteLog("Kết quả đổi mật khẩu:;", null);
                                                // For each reply item with a semicolon: status 0
                                                // reports success and stores the codes, any other
                                                // status shows the segment after the first semicolon
                                                // as the cause, and the form is then closed.
                                                foreach (Object ob2 in result2)
                                                {
                                                    if (ob2.ToString().IndexOf(';') != -1)
                                                    {
                                                        String[] CheckError2 = ob2.ToString().Split(';');
                                                        if (CheckError2[0].Equals("0"))
                                                        {
                                                            ZMessageNotify.OkInformation("Mật khẩu mới đã được gửi vào thư điện tử của Đơn vị.", "Thông tin?");
                                                            // Stores the untrimmed box text, not the trimmed
                                                            // values that were sent.
                                                            Properties.Settings.Default.Mst = txtMST.Text;
                                                            Properties.Settings.Default.Mdv = txtMDV.Text;
                                                        }
                                                        else
                                                        {
                                                            ZMessageNotify.Ok("Lỗi phát sinh - Nguyên nhân: \n" + CheckError2[1], Properties.Resources.msg_title);
                                                        }
                                                        this.Close();
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // A non-zero lookup status shows a generic error and no
                                        // reset is attempted.
                                        ZMessageNotify.OkError("Thông tin đơn vị truy vấn gặp lỗi.\nVui lòng kiểm tra lại.", Properties.Resources.msg_caption_err);
                                    }
                                }
                            }
                        }
                        else
                        {
                            ZMessageNotify.OkWarning(VssProxy.Properties.Resources.VssProxy_Not_Connect_VSS, Properties.Resources.msg_title);
                        }

                    }
                    else // input -> chua ky tu khong hop le
                    {
                        ZMessageNotify.OkError("Thông tin đơn vị truy vấn gặp lỗi.\nVui lòng kiểm tra lại.", Properties.Resources.msg_caption_err);
                    }
                }
                else // input -> null
                {
                    // Marks both boxes when the helper finds both empty, otherwise only the empty
                    // one, and moves focus to the first marked box.
                    if ((ConvertProcess.StrIsNullOrEmpty(txtMDV.Text) && ConvertProcess.StrIsNullOrEmpty(txtMST.Text)) == true)
                    {
                        error.SetError(txtMST, "Bạn phài nhập Mã số thuế");
                        error.SetError(txtMDV, "Bạn phài nhập Mã để một vì");
                        txtMST.Focus();
                    }
                    else if (ConvertProcess.StrIsNullOrEmpty(txtMST.Text))
                    {
                        error.SetError(txtMST, "Bạn phài nhập Mã số thuế");
                        txtMST.Focus();
                    }
                    else if (ConvertProcess.StrIsNullOrEmpty(txtMDV.Text))
                    {
                        error.SetError(txtMDV, "Bạn phài nhập Mã để một vì");
                        txtMDV.Focus();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions from outside the guarded lookup call end up here, including any
                // thrown by the reset call.
                FormatProcess.ShowException(ex, false, "");
            }
         }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel disposes the form directly instead of calling Close.
            Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the error provider, so disposing it releases that
            // component too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds two text boxes on a docked panel, with the tax code limited to 20 characters and
        /// the unit code to 9. It also adds the reset and cancel buttons, wired to the handlers
        /// above, and binds the error provider to this form.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            btnCancel = new Infragistics.Win.Misc.UltraButton();
            btnReset = new Infragistics.Win.Misc.UltraButton();
            txtMDV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            txtMST = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            error = new ErrorProvider(components);
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(txtMDV)).BeginInit();
            ((ISupportInitialize)(txtMST)).BeginInit();
            ((ISupportInitialize)(error)).BeginInit();
            SuspendLayout();
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            ultraPanel2.ClientArea.Controls.Add(btnCancel);
            ultraPanel2.ClientArea.Controls.Add(btnReset);
            ultraPanel2.ClientArea.Controls.Add(txtMDV);
            ultraPanel2.ClientArea.Controls.Add(ultraLabel2);
            ultraPanel2.ClientArea.Controls.Add(txtMST);
            ultraPanel2.ClientArea.Controls.Add(ultraLabel1);
            ultraPanel2.Dock = DockStyle.Fill;
            ultraPanel2.Location = new Point(0, 0);
            ultraPanel2.Name = "ultraPanel2";
            ultraPanel2.Size = new Size(434, 185);
            ultraPanel2.TabIndex = 20;
            // 
            // btnCancel
            // 
            btnCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(265, 116);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(115, 34);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Huỷ bỏ";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnReset
            // 
            btnReset.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnReset.Location = new Point(143, 116);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(116, 34);
            btnReset.TabIndex = 2;
            btnReset.Text = "Lấy lại";
            btnReset.Click += btnReset_Click;
            // 
            // txtMDV
            // 
            txtMDV.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtMDV.Location = new Point(143, 70);
            txtMDV.MaxLength = 9;
            txtMDV.Name = "txtMDV";
            txtMDV.Size = new Size(237, 28);
            txtMDV.TabIndex = 1;
            // 
            // ultraLabel2
            // 
            appearance.ForeColor = Color.FromArgb(255, 128, 0);
            appearance.TextHAlignAsString = "Left";
            appearance.TextVAlignAsString = "Middle";
            ultraLabel2.Appearance = appearance;
            ultraLabel2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ultraLabel2.Location = new Point(3, 70);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new Size(134, 23);
            ultraLabel2.TabIndex = 8;
            ultraLabel2.Text = "Mã đơn vị:";
            // 
            // txtMST
            // 
            txtMST.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtMST.Location = new Point(143, 32);
            txtMST.MaxLength = 20;
            txtMST.Name = "txtMST";
            txtMST.Size = new Size(237, 28);
            txtMST.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = Color.FromArgb(255, 128, 0);
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance2;
            ultraLabel1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ultraLabel1.Location = new Point(3, 23);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(134, 41);
            ultraLabel1.TabIndex = 6;
            ultraLabel1.Text = "Mã số thuế (*):";
            // 
            // error
            // 
            error.ContainerControl = this;
            // 
            // frmResetMatKhau
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 185);
            Controls.Add(ultraPanel2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmResetMatKhau";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Thông tin đơn vị.";
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ClientArea.PerformLayout();
            ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(txtMDV)).EndInit();
            ((ISupportInitialize)(txtMST)).EndInit();
            ((ISupportInitialize)(error)).EndInit();
            ResumeLayout(false);
        }
    }
}
