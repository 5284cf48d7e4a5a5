using System;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Frm.Controls
{
    /// <summary>
    /// The "work in progress" box ModalPanelManager shows over a form: a message, a running
    /// progress bar (a percentage bar when showPercent is set) and, when the job can be
    /// stopped, a "Hủy" button that raises Cancel_Click.
    /// </summary>
    public class Processing : UserControl
    {
        private readonly Label lblMessage;
        private readonly ProgressBar progress;
        private readonly Button btnCancel;

        public event EventHandler Cancel_Click;

        public Processing(int width, string message, bool showPercent, bool allowCancel)
        {
            Size = new Size(Math.Max(width, 200), 90);
            BackColor = Color.White;
            BorderStyle = BorderStyle.FixedSingle;
            lblMessage = new Label
            {
                AutoSize = false,
                Location = new Point(10, 8),
                Size = new Size(Width - 20, 22),
                Text = message,
                TextAlign = ContentAlignment.MiddleLeft
            };
            progress = new ProgressBar
            {
                Location = new Point(10, 34),
                Size = new Size(Width - 20, 16),
                Style = showPercent ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee
            };
            btnCancel = new Button
            {
                Text = "Hủy",
                Size = new Size(75, 26),
                Location = new Point(Width - 85, 56),
                Visible = allowCancel
            };
            btnCancel.Click += (sender, e) =>
            {
                var handler = Cancel_Click;
                if (handler != null)
                    handler(this, e);
            };
            Controls.Add(lblMessage);
            Controls.Add(progress);
            Controls.Add(btnCancel);
        }
    }
}
