/*
 * Hosts the data restore panel and a cloud status box, and warns the user when the panel reports a
 * failed cloud login.
 */
using System;
using System.Windows.Forms;
using vBHXH.Main;

namespace vBHXH.FrmUserControl
{
    public partial class DataRestore : UserControl
    {
        public DataRestore()
        {
            InitializeComponent();
        }

        private void dataBackupRestore1_CheckLoginCloud(object sender, LoginCloudEventArg e)
        {
            if (!e.Login)
            {
                // Invoke runs the message box on the thread that owns this control.
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(Resource.MSG_DANG_NHAP_THAT_BAI + Environment.NewLine + Resource.MSG_LOGIN_FAIL, Resource.CAP_NHAT_THONG_BAO, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }));
            }
        }
    }
}
