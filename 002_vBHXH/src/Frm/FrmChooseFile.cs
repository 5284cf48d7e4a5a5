using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm
{
    /// <summary>The backup file the user picked.</summary>
    public class ChooseFileEventArg : EventArgs
    {
        public string FileName { get; set; }
    }

    /// <summary>
    /// Lets the user pick one backup file from a list (local backups or those in the cloud).
    /// There is one window: GetInstance(list, …) fills it anew, and OK raises Choosed with the
    /// chosen name to whoever subscribed.
    /// </summary>
    public class FrmChooseFile : Form
    {
        private static FrmChooseFile instance;
        private readonly ListBox lstFile;
        private readonly Label lblTitle;

        public event EventHandler<ChooseFileEventArg> Choosed;

        private FrmChooseFile()
        {
            lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            lstFile = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "Hủy", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "Chọn" };
            btnOk.Click += (sender, e) => Choose();
            lstFile.DoubleClick += (sender, e) => Choose();
            panel.Controls.Add(btnCancel);
            panel.Controls.Add(btnOk);
            Controls.Add(lstFile);
            Controls.Add(lblTitle);
            Controls.Add(panel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        public static FrmChooseFile GetInstance()
        {
            if (instance == null || instance.IsDisposed)
                instance = new FrmChooseFile();
            return instance;
        }

        /// <param name="files">names offered, in the order shown</param>
        /// <param name="title">window title</param>
        /// <param name="fromCloud">the files are in the cloud (else on this computer)</param>
        public static FrmChooseFile GetInstance(List<string> files, string title, bool fromCloud)
        {
            var form = GetInstance();
            form.Text = title;
            form.lblTitle.Text = fromCloud ? "Chọn tệp sao lưu trên đám mây:" : "Chọn tệp sao lưu trên máy:";
            form.lstFile.Items.Clear();
            foreach (var file in files ?? new List<string>())
                form.lstFile.Items.Add(file);
            if (form.lstFile.Items.Count > 0)
                form.lstFile.SelectedIndex = 0;
            return form;
        }

        private void Choose()
        {
            if (lstFile.SelectedItem == null)
                return;
            var handler = Choosed;
            if (handler != null)
                handler(this, new ChooseFileEventArg { FileName = lstFile.SelectedItem.ToString() });
            DialogResult = DialogResult.OK;
        }
    }
}
