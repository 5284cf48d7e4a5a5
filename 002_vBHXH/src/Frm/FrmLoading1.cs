using System;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm
{
    /// <summary>
    /// The splash that ZThreadLoadingFrm shows on its own thread: lblProcess carries the message
    /// and slides between Begin and End; every tick of timer1 raises Cancel, which
    /// ZThreadLoadingFrm handles by moving the label one step (RunVecter: to the right).
    /// </summary>
    public class FrmLoading1 : Form
    {
        public delegate void CancelLoading(object sender, EventArgs e);

        public event CancelLoading Cancel;

        public Label lblProcess;
        public Timer timer1;
        public int Begin;
        public int End;
        public bool RunVecter = true;

        public FrmLoading1()
        {
            lblProcess = new Label
            {
                AutoSize = true,
                Location = new Point(0, 148),
                Text = "Đang xử lý..."
            };
            var lblTitle = new Label
            {
                AutoSize = false,
                Location = new Point(0, 60),
                Size = new Size(360, 40),
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Vui lòng đợi trong giây lát"
            };
            timer1 = new Timer { Interval = 50 };
            timer1.Tick += (sender, e) =>
            {
                var cancel = Cancel;
                if (cancel != null)
                    cancel(this, e);
            };

            SuspendLayout();
            ClientSize = new Size(360, 180);
            Controls.Add(lblTitle);
            Controls.Add(lblProcess);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer1.Stop();
            base.OnFormClosed(e);
        }
    }
}
