using System;
using System.Windows.Forms;
using vBHXH.Frm.Cloud;

namespace vBHXH.FrmUserControl
{
    public partial class CloudStatus : UserControl
    {
        /// <summary>
        /// khởi tạo Control
        /// </summary>
        public CloudStatus()
        {
            InitializeComponent();
            txtStatus.Text = "Dịch vụ đám mây";
        }

        /// <summary>
        /// Hàm kiểm tra tài khoản
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloudStatus_Load(object sender, EventArgs e)
        {
            // Until this runs, both panels are visible on top of each other.
            Login(new Login().CheckLogin());
        }

        /// <summary>
        /// Click đăng nhập
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Login frm = new Login();
            // Subscribe before ShowDialog, since the call blocks until the dialog closes.
            frm.LoginSuccess += frm_LoginSuccess;
            frm.ShowDialog();
        }

        /// <summary>
        /// Sau khi đằng nhập 
        /// </summary>
        /// <param name="eventArgs"></param>
        private void frm_LoginSuccess(EventArgs eventArgs)
        {
            Login(true);
        }

        /// <summary>
        /// click tùy chọn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkOption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Option frm = new Option();
            frm.ShowDialog();
        }

        /// <summary>
        /// Click thoát ra
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLogout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new Login().Logout();
            // Refresh to the signed-out view without checking the state again.
            Login(false);
        }

        /// <summary>
        /// khởi tạo trạng thái đăng nhập
        /// </summary>
        /// <param name="login"></param>
        private void Login(bool login)
        {
            // Reset the text first so that signing out clears the account name.
            txtStatus.Text = "Dịch vụ đám mây";
            if (login) txtStatus.Text = "Đám mây - " + new Login().NameCloud();
            // Both panels sit at the same spot and size, so exactly one must be visible; keep
            // these two assignments paired.
            panelOption.Visible = login;
            panelLogin.Visible = !login;
        }
    }
}
