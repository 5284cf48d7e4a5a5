using System;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH
{
    /// <summary>
    /// The program's "please wait" window, shown modally on its own thread while a long job
    /// runs; the job sets its message (Update / UpdateLoading) and closes it (CloseForm / Kill)
    /// through Invoke. The "Hủy" button raises Cancel.
    /// </summary>
    public class FrmLoading : Form
    {
        private readonly Label lblInfo;
        private readonly ProgressBar progress;
        private readonly Button btnCancel;

        public event EventHandler Cancel;

        public FrmLoading()
        {
            lblInfo = new Label
            {
                AutoSize = false,
                Location = new Point(12, 12),
                Size = new Size(336, 40),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Đang xử lý, vui lòng đợi..."
            };
            progress = new ProgressBar
            {
                Location = new Point(12, 58),
                Size = new Size(336, 18),
                Style = ProgressBarStyle.Marquee
            };
            btnCancel = new Button
            {
                Location = new Point(273, 84),
                Size = new Size(75, 26),
                Text = "Hủy"
            };
            btnCancel.Click += (sender, e) =>
            {
                var cancel = Cancel;
                if (cancel != null)
                    cancel(this, EventArgs.Empty);
            };

            SuspendLayout();
            ClientSize = new Size(360, 120);
            Controls.Add(lblInfo);
            Controls.Add(progress);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "vBHXH";
            Cursor = Cursors.WaitCursor;
            ResumeLayout(false);
        }

        /// <summary>Shows the message under way.</summary>
        public void Update(string strInfo)
        {
            lblInfo.Text = strInfo;
        }

        public void UpdateLoading(string strInfo)
        {
            Update(strInfo);
        }

        public void CloseForm()
        {
            Kill();
        }

        /// <summary>
        /// Closes the window when the job ends or is cancelled. Shown modal, it ends by its result: Mono ignores Close()
        /// on a window that a message box shown over it has left disabled.
        /// </summary>
        public void Kill()
        {
            if (Modal)
                DialogResult = DialogResult.Cancel;
            else
                Close();
        }
    }
}
