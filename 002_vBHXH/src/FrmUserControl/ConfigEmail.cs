/*
 * Shows the stored outgoing mail settings in a simple form and saves them back. The constructor
 * lays out label and field pairs, loads the single stored record (or a new one if none exists)
 * into _mailServer, and fills the fields from it. Ghi later copies the edited fields into that
 * same object and saves it, so repeated saves keep updating one record.
 */
using System;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// The outgoing mail account (danhmuc_thongtinmailserver) that EmailAccount sends declarations with: server,
    /// port, SSL, address, user name and password (stored DES-encrypted, as EmailAccount reads it); "Ghi" stores it.
    /// </summary>
    public class ConfigEmail : UserControl
    {
        private readonly Idanhmuc_thongtinmailserverService _mailServerSrv;
        private readonly TextBox txtEmailServer = new TextBox();
        private readonly TextBox txtPort = new TextBox();
        private readonly CheckBox chkSSL = new CheckBox { Text = "SSL" };
        private readonly TextBox txtEmailAddress = new TextBox();
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
        private danhmuc_thongtinmailserver _mailServer;

        public ConfigEmail()
        {
            Name = GetType().Name;
            Dock = DockStyle.Fill;
            // With two columns, each Row call adds a label and then its control, which puts them
            // side by side on one line.
            var layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Top, Height = 230, Padding = new Padding(10) };
            void Row(string label, Control c) { layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }); c.Width = 300; layout.Controls.Add(c); }
            Row("Máy chủ gửi thư (SMTP)", txtEmailServer);
            Row("Cổng", txtPort);
            Row("", chkSSL);
            Row("Địa chỉ email", txtEmailAddress);
            Row("Tên đăng nhập", txtUserName);
            Row("Mật khẩu", txtPassword);
            var btnGhi = new Button { Text = "Ghi", Width = 100 };
            // The empty label fills the first column, so the button sits under the input fields.
            layout.Controls.Add(new Label());
            layout.Controls.Add(btnGhi);
            Controls.Add(layout);
            btnGhi.Click += (s, e) => Ghi();
            _mailServerSrv = nhibernateHlp.IoC.Resolve<Idanhmuc_thongtinmailserverService>();
            _mailServer = _mailServerSrv.Get() ?? new danhmuc_thongtinmailserver();
            txtEmailServer.Text = _mailServer.EmailServer;
            txtPort.Text = _mailServer.Port;
            // SSL is stored as text. An empty value means unchecked; otherwise it must parse as
            // "True" or "False", the form that ToString writes on save.
            chkSSL.Checked = !string.IsNullOrEmpty(_mailServer.EnableSSL) && bool.Parse(_mailServer.EnableSSL);
            txtEmailAddress.Text = _mailServer.EmailAddress;
            txtUserName.Text = _mailServer.UserName;
            // An empty stored password shows as empty and is not passed to DecryptDes.
            txtPassword.Text = string.IsNullOrEmpty(_mailServer.Password) ? "" : CryptographyProcess.DecryptDes(_mailServer.Password);
        }

        private void Ghi()
        {
            try
            {
                _mailServer.EmailServer = txtEmailServer.Text.Trim();
                _mailServer.Port = txtPort.Text.Trim();
                _mailServer.EnableSSL = chkSSL.Checked.ToString();
                _mailServer.EmailAddress = txtEmailAddress.Text.Trim();
                _mailServer.UserName = txtUserName.Text.Trim();
                // The password is not trimmed, unlike the other fields, so leading or trailing
                // spaces are kept.
                _mailServer.Password = CryptographyProcess.EncryptDes(txtPassword.Text);
                _mailServerSrv.AddOrUpdate(_mailServer);
                ZMessageNotify.Ok("Ghi dữ liệu thành công!", "Thông báo");
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
    }
}
