using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm
{
    /// <summary>
    /// "Connecting account …" window shown modally on its own thread while the main window
    /// connects to the gateway; the caller sets the text with Update and closes it with Kill.
    /// </summary>
    public class FrmConnecting : Form
    {
        private readonly Label lblInfo;

        public FrmConnecting()
        {
            lblInfo = new Label
            {
                AutoSize = false,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            };
            var progress = new ProgressBar { Dock = DockStyle.Bottom, Height = 14, Style = ProgressBarStyle.Marquee };
            SuspendLayout();
            ClientSize = new Size(360, 90);
            Controls.Add(lblInfo);
            Controls.Add(progress);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Text = "vBHXH";
            ResumeLayout(false);
        }

        public void Update(string strInfo)
        {
            lblInfo.Text = strInfo;
        }

        public void Kill()
        {
            Close();
        }
    }
}
