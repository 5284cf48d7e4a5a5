/*
 * Shows a message with a live minutes-and-seconds countdown and closes itself when the count runs
 * out or when OK is clicked. Load draws the first text and starts a one-second timer, and each
 * tick decrements the count and redraws the label.
 */
using System;
using System.Windows.Forms;

namespace vBHXH.FrmHeThong
{
    public class FrmCountdownMessage : Form
    {
        private int _remainingSeconds;
        private string _messageError;
        private System.ComponentModel.IContainer components = null;
        private Panel panelBody;
        private Panel panelFooter;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox miconError;
        private Label lblMessage;
        private Button btnOk;
        private Timer timer1;

        public FrmCountdownMessage(int second, string message = null)
        {
            InitializeComponent();
            _remainingSeconds = second;
            _messageError = message;
            timer1 = new Timer(components);
        }

        private void FrmCountdownMessage_Load(object sender, EventArgs e)
        {
            UpdateMessage();
            timer1.Interval = 1000; 
            timer1.Tick += timer1_Tick;
            timer1.Start();
            // Stops the timer however the form closes, so no tick fires after closing.
            FormClosed += (s, a) => timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            _remainingSeconds--; 
            UpdateMessage();

            // A starting count of zero or less closes the form on the first tick.
            if (_remainingSeconds <= 0)
            {
                timer1.Stop(); 
                Close(); 
            }
        }

        private void UpdateMessage()
        {
            // Example: 125 seconds shows 2 minutes 5 seconds. Hours are not shown, so 3725 seconds
            // also shows 2 minutes 5 seconds.
            TimeSpan remainingTime = TimeSpan.FromSeconds(_remainingSeconds);
            // A null message interpolates as empty text.
            lblMessage.Text = $@"{_messageError} {remainingTime.Minutes} phút {remainingTime.Seconds} giây.";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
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
            components = new System.ComponentModel.Container();
            panelBody = new Panel();
            lblMessage = new Label();
            miconError = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            panelFooter = new Panel();
            btnOk = new Button();
            timer1 = new Timer(components);
            panelBody.SuspendLayout();
            panelFooter.SuspendLayout();
            SuspendLayout();
            // 
            // panelBody
            // 
            panelBody.BackColor = System.Drawing.SystemColors.ControlLightLight;
            panelBody.Controls.Add(lblMessage);
            panelBody.Controls.Add(miconError);
            panelBody.Dock = DockStyle.Fill;
            panelBody.Location = new System.Drawing.Point(0, 0);
            panelBody.Name = "panelBody";
            panelBody.Size = new System.Drawing.Size(428, 116);
            panelBody.TabIndex = 1;
            // 
            // lblMessage
            // 
            lblMessage.Location = new System.Drawing.Point(74, 3);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(351, 71);
            lblMessage.TabIndex = 2;
            lblMessage.Text = "Thông báo";
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // miconError
            // 
            miconError.BackColor = System.Drawing.Color.Transparent;
            miconError.BorderShadowColor = System.Drawing.Color.Empty;
            miconError.DefaultImage = vBHXH.Properties.Resources.error_48;
            miconError.Location = new System.Drawing.Point(3, 6);
            miconError.Name = "miconError";
            miconError.Size = new System.Drawing.Size(65, 65);
            miconError.TabIndex = 1;
            // 
            // panelFooter
            // 
            panelFooter.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            panelFooter.Controls.Add(btnOk);
            panelFooter.Dock = DockStyle.Bottom;
            panelFooter.Location = new System.Drawing.Point(0, 74);
            panelFooter.Name = "panelFooter";
            panelFooter.Size = new System.Drawing.Size(428, 42);
            panelFooter.TabIndex = 2;
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(335, 9);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(81, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // FrmCountdownMessage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(428, 116);
            Controls.Add(panelFooter);
            Controls.Add(panelBody);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCountdownMessage";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Thông báo";
            Load += FrmCountdownMessage_Load;
            panelBody.ResumeLayout(false);
            panelFooter.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
