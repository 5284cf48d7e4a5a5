using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace vBHXH
{
    /// <summary>Raised by DataBackupRestore when a cloud sign-in was tried (LoginCloudEventArg.Login tells the result).</summary>
    public delegate void LoginCloud(object sender, vBHXH.FrmUserControl.LoginCloudEventArg e);
}

namespace vBHXH.FrmUserControl
{
    /// <summary>The file picked in FrmChooseFile.</summary>
    public class ChooseFileEventArg : EventArgs
    {
        public string FileName { get; set; }
    }

    /// <summary>
    /// One shared list dialog from which the user picks a file name (DataBackupRestore: the local backups to restore);
    /// GetInstance(list, title, ...) refills it, and OK raises Choosed with the selected name.
    /// </summary>
    public class FrmChooseFile : Form
    {
        private static FrmChooseFile _instance;
        public event EventHandler<ChooseFileEventArg> Choosed;
        private readonly ListBox _lstFile = new ListBox { Dock = DockStyle.Fill };

        public static FrmChooseFile GetInstance()
        {
            if (_instance == null || _instance.IsDisposed) _instance = new FrmChooseFile();
            return _instance;
        }

        public static FrmChooseFile GetInstance(List<string> list, string title, bool multiSelect)
        {
            var frm = GetInstance();
            frm.Text = title;
            frm._lstFile.SelectionMode = multiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            frm._lstFile.Items.Clear();
            frm._lstFile.Items.AddRange(list.ToArray());
            return frm;
        }

        private FrmChooseFile()
        {
            Size = new System.Drawing.Size(420, 320);
            StartPosition = FormStartPosition.CenterParent;
            var btnOk = new Button { Text = "Chọn", Dock = DockStyle.Bottom };
            btnOk.Click += (s, e) =>
            {
                Choosed?.Invoke(this, new ChooseFileEventArg { FileName = _lstFile.SelectedItem as string });
                DialogResult = DialogResult.OK;
            };
            _lstFile.DoubleClick += (s, e) => btnOk.PerformClick();
            Controls.Add(_lstFile);
            Controls.Add(btnOk);
        }
    }
}
