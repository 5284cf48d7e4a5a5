/*
 * The constructor only builds the controls, so the host must call InitSettings to load the stored
 * values. Ticking the check box enables or disables the day count. The save button writes the
 * three settings back and persists them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace vBHXH.Frm
{
    /// <summary>
    /// The "Backup" tab of Settings: whether to remind the user to back up and every how many
    /// days (the remind, daynumber and dayremid user settings that fBS also writes).
    /// </summary>
    public class BackupSetting : UserControl
    {
        private IContainer components = null;
        private UltraCheckEditor cknhacnho;
        private UltraNumericEditor cbngaynhac;
        private UltraButton btnLuu;

        public BackupSetting()
        {
            InitializeComponent();
        }

        public void InitSettings()
        {
            cknhacnho.Checked = vBHXH.Properties.Settings.Default.remind;
            // The day editor is usable only while the reminder is ticked, both on load and in
            // cknhacnho_CheckedChanged.
            cbngaynhac.Enabled = cknhacnho.Checked;
            cbngaynhac.Value = vBHXH.Properties.Settings.Default.daynumber;
        }

        private void cknhacnho_CheckedChanged(object sender, EventArgs e)
        {
            cbngaynhac.Enabled = cknhacnho.Checked;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            // The reminder stays on only when ticked with a day count above 0. A blank or 0 count
            // turns it off even if the box is ticked, and then daynumber and dayremid keep their
            // old values.
            if (cknhacnho.Checked && cbngaynhac.Value != null && Convert.ToInt32(cbngaynhac.Value) > 0)
            {
                vBHXH.Properties.Settings.Default.remind = true;
                vBHXH.Properties.Settings.Default.daynumber = Convert.ToInt32(cbngaynhac.Value);
                // The next reminder is counted from the moment of saving. For example, 7 days
                // gives now plus 7 days, and saving again restarts the count.
                vBHXH.Properties.Settings.Default.dayremid = DateTime.Now.AddDays(Convert.ToInt32(cbngaynhac.Value));
            }
            else vBHXH.Properties.Settings.Default.remind = false;
            vBHXH.Properties.Settings.Default.Save();
            MessageBox.Show(this, "Đã lưu thiết lập sao lưu.", "Thông báo");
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
            this.cknhacnho = new UltraCheckEditor();
            this.cbngaynhac = new UltraNumericEditor();
            this.btnLuu = new UltraButton();
            this.SuspendLayout();
            this.cknhacnho.Location = new Point(20, 20);
            this.cknhacnho.Size = new Size(260, 22);
            this.cknhacnho.Text = "Nhắc nhở sao lưu dữ liệu sau (ngày)";
            this.cknhacnho.CheckedChanged += new EventHandler(this.cknhacnho_CheckedChanged);
            this.cbngaynhac.Enabled = false;
            this.cbngaynhac.Location = new Point(286, 20);
            this.cbngaynhac.Size = new Size(80, 22);
            this.btnLuu.Location = new Point(286, 60);
            this.btnLuu.Size = new Size(80, 26);
            this.btnLuu.Text = "Lưu";
            this.btnLuu.Click += new EventHandler(this.btnLuu_Click);
            this.Controls.Add(this.cknhacnho);
            this.Controls.Add(this.cbngaynhac);
            this.Controls.Add(this.btnLuu);
            this.Name = "BackupSetting";
            this.Size = new Size(996, 469);
            this.ResumeLayout(false);
        }
    }
}
