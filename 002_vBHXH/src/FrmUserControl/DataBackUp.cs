/*
 * Hosts a local backup panel, a DataBackupRestore with Backup on, Cloud off and button text "Sao
 * lưu", above a CloudStatus panel. When the panel reports no cloud login, the user is warned that
 * some settings will not be backed up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.FrmUserControl
{
    public class DataBackup : UserControl
    {
        private IContainer components = null;
        private FolderBrowserDialog fbdChoosePath;
        private DataBackupRestore backupLocal;
        private CloudStatus cloudStatus1;

        public DataBackup()
        {
            InitializeComponent();
        }

        private void backupLocal_CheckLoginCloud(object sender, LoginCloudEventArg e)
        {
            if (e.Login == false)
            {
                // Invoke runs the message box on the thread that owns this control.
                Invoke(new Action(() => MessageBox.Show("Bạn chưa đăng nhập Cloud" + Environment.NewLine + "Một số cấu hình sẽ không được sao lưu",
                    "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning)));                    
            }
        }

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
            cloudStatus1 = new CloudStatus();
            backupLocal = new DataBackupRestore();
            fbdChoosePath = new FolderBrowserDialog();
            SuspendLayout();
            // 
            // cloudStatus1
            // 
            cloudStatus1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cloudStatus1.Location = new Point(3, 154);
            cloudStatus1.Name = "cloudStatus1";
            cloudStatus1.Size = new Size(240, 57);
            cloudStatus1.TabIndex = 1;
            // 
            // backupLocal
            // 
            backupLocal.Backup = true;
            backupLocal.Cloud = false;
            backupLocal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            backupLocal.Location = new Point(3, 3);
            backupLocal.Name = "backupLocal";
            backupLocal.Size = new Size(539, 153);
            backupLocal.TabIndex = 0;
            backupLocal.TextButton = "Sao lưu";
            backupLocal.CheckLoginCloud += new LoginCloud(backupLocal_CheckLoginCloud);
            // 
            // DataBackup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(backupLocal);
            Controls.Add(cloudStatus1);
            Name = "DataBackup";
            Size = new Size(615, 298);
            ResumeLayout(false);
        }
    }
}
