/*
 * The user gathers .xdb catalogue files into a list, and the list skips paths already in it.
 * Pressing Cập nhật copies them into a new temporary folder and passes the copies to
 * FrmCauHinh1.UpdateDB. That form is created only to run the import and is disposed at once,
 * without being shown. On success the list is emptied; on failure it stays, so the same files can
 * be tried again.
 */
namespace vBHXH.Frm {
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using vBHXH.Utils;

    /// <summary>
    /// Updates all administrative and medical catalogues from catalogue files (*.xdb) the user picks: the same import
    /// FrmCauHinh1 runs at start-up on the files dropped into its update folder. Copies are imported (the import
    /// deletes what it has read), so the user's files stay.
    /// </summary>
    public class UpdateAllDanhMuc : Form {
        private readonly ListBox lstFile = new ListBox { Dock = DockStyle.Fill };

        public UpdateAllDanhMuc() {
            Text = "Cập nhật danh mục";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(520, 360);
            var btnChon = new Button { Text = "Chọn file...", Width = 100 };
            var btnCapNhat = new Button { Text = "Cập nhật", Width = 100 };
            var btnDong = new Button { Text = "Đóng", Width = 100, DialogResult = DialogResult.Cancel };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.AddRange(new Control[] { btnDong, btnCapNhat, btnChon });
            Controls.Add(lstFile);
            Controls.Add(panel);
            CancelButton = btnDong;
            btnChon.Click += (s, e) => {
                using (var dlg = new OpenFileDialog { Filter = "Danh mục (*.xdb)|*.xdb", Multiselect = true })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        lstFile.Items.AddRange(dlg.FileNames.Where(f => !lstFile.Items.Contains(f)).ToArray<object>());
            };
            btnCapNhat.Click += (s, e) => CapNhat();
        }

        private void CapNhat() {
            // With nothing listed, nothing is copied or imported.
            if (lstFile.Items.Count == 0)
                return;
            // The file-time stamp gives each run its own folder, so copies from separate runs
            // never mix.
            string folder = Path.Combine(Path.GetTempPath(), "vBHXH-danhmuc-" + DateTime.Now.ToFileTime());
            Directory.CreateDirectory(folder);
            // ToArray runs every copy before the import starts, so a copy that fails throws before
            // any catalogue is touched.
            var files = lstFile.Items.Cast<string>().Select(f => {
                string copy = Path.Combine(folder, Path.GetFileName(f));
                File.Copy(f, copy, true);
                return copy;
            }).ToArray();
            bool ok;
            using (var cauHinh = new FrmCauHinh1())
                ok = cauHinh.UpdateDB(files);
            // Clearing the list on success keeps the same files from being imported a second time
            // by accident.
            if (ok) {
                lstFile.Items.Clear();
                ZMessageNotify.Ok("Cập nhật danh mục thành công.", "Thông báo");
            } else
                ZMessageNotify.OkWarning("Cập nhật danh mục không thành công.", "Thông báo");
        }
    }
}
