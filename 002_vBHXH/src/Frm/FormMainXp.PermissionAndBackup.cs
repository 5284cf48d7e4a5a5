using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.Frm
{
    /// <summary>
    /// The rest of what FormMainXp and its callers use and no piece holds: the gateway reply markers, the role limits
    /// for a web-managed organisation, the back-up-and-upload of QTHT_Backup_UpdalCloud and the handlers its designer wires.
    /// </summary>
    public partial class FormMainXp
    {
        /// <summary>
        /// The markers of a Hà Nội gateway reply (frmLichsugiaodichHN): a reply holding Ketqua succeeded and its data
        /// follows once the marker is removed; one holding only Loi carries another return code, an error.
        /// </summary>
        public static readonly string Ketqua = "<Retval_Code>00000</Retval_Code>";
        public static readonly string Loi = "<Retval_Code>";

        /// <summary>The page where a declaration's record (biên bản) is viewed in the browser (appSettings LinkXemBienBan).</summary>
        public static readonly string LinkXemBienBan = System.Configuration.ConfigurationManager.AppSettings["LinkXemBienBan"];

        /// <summary>
        /// A web-managed organisation hands each of its accounts the menu codes it may use in the account's
        /// delegation list (DangNhap keeps it as UserLogin.DelegateOrgList; codes separated by ',' or ';'); every
        /// other menu button is disabled. An account with an empty list (the organisation's own) keeps all of them.
        /// </summary>
        private void Permission()
        {
            var list = DangNhap.UserLogin?.DelegateOrgList;
            if (string.IsNullOrWhiteSpace(list))
                return;
            var allowed = list.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            foreach (var b in AllControls(this).OfType<Base.button>())
                if (!string.IsNullOrEmpty(b.Key))
                    b.Enabled = allowed.Contains(b.Key);
        }

        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }

        /// <summary>The local folder the cloud backup is written to before it is uploaded.</summary>
        private BackupConfig GetBackupConfig()
        {
            return new BackupConfig { PathSave = Path.Combine(Application.StartupPath, "BackupCloud"), Option = 1 };
        }

        /// <summary>Starts the backup of every table (BackupBase) on backupWorker; the upload waits for it.</summary>
        private void BackupFileDB()
        {
            backupWorker.RunWorkerAsync(GetBackupConfig().PathSave);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = BackupBase.Backup(this, (string)e.Argument, DangNhap.ThongTinCongTy.MaDonVi);
        }

        private void BackupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null || string.IsNullOrEmpty(e.Result as string))
                ZMessageNotify.OkWarning("Sao lưu dữ liệu không thành công.", "Thông báo");
        }

        /// <summary>
        /// Waits for the backup, then sends the newest zip of the folder to the cloud service that Cloud.Restore
        /// lists and downloads from (same account, "MST;MaDonVi" key and Process call, with the file's bytes).
        /// </summary>
        private void BackupToCloudWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (backupWorker.IsBusy)
                Thread.Sleep(200);
            var file = new DirectoryInfo((string)e.Argument).GetFiles("*.zip").OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            if (file == null)
                throw new FileNotFoundException("Không tìm thấy file sao lưu.");
            object[] result = null;
            string maDonVi = string.Join(";", DangNhap.ThongTinCongTy.MaSoThue, DangNhap.ThongTinCongTy.MaDonVi);
            var client = new ServiceReference.ServicesClient();
            client.Process("SendCloud", DangNhap.TenTaiKhoan, DangNhap.MatKhau, "SendCloud", "begin SendCloud", maDonVi, File.ReadAllBytes(file.FullName), ref result);
            e.Result = result;
        }

        private void BackupToCloudWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                FormatProcess.ShowException(e.Error, false);
            else
                ZMessageNotify.Ok("Đã upload file backup lên cloud.", "Thông báo");
        }

        /// <summary>Sends the staff data to the web edition through the synchronisation screen.</summary>
        private void SyncDataHSNS()
        {
            new FrmHeThong.FrmSynchronize().ShowDialog(this);
        }

        // The two drop-down-only buttons open their popup menus themselves; a click needs nothing more.
        private void ultraDropDownButton1_Click(object sender, EventArgs e)
        {
        }

        private void ultraDropDownButton3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>The notice panels (3: the BHXH notice) open the notices screen.</summary>
        private void statusBar_PanelClick(object sender, Infragistics.Win.UltraWinStatusBar.PanelClickEventArgs e)
        {
            if (e.Panel == statusBar.Panels[3])
                ChonChucNang("QTHT_ThongBao", true);
        }

        private void lblNotification_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChonChucNang("QTHT_ThongBao", true);
        }

        /// <summary>A click on the help tab opens it to its wide size at once, as hovering does.</summary>
        private void tabHoTro_MouseClick(object sender, MouseEventArgs e)
        {
            changeSizeTab();
        }

        /// <summary>Scrolls the notice label leftwards one pixel a tick and starts it again at the right edge.</summary>
        private void timer_Notification_Tick(object sender, EventArgs e)
        {
            lblNotification.Left = lblNotification.Right < 0 ? lblNotification.Parent.Width : lblNotification.Left - 1;
        }
    }

    /// <summary>The data group of a declaration period; the D02 rows of the participation group take its number.</summary>
    public enum NhomDuLieuKeKhai
    {
        THAM_GIA = 1
    }
}
