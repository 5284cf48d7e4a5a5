/*
 * Hosts a BackupSetting panel on the single "Backup" tab of an Infragistics tab control that fills
 * this control; InitSettings forwards to that panel, which exists only once the constructor's
 * InitializeComponent call has created it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace vBHXH.Frm
{
    public class Settings : UserControl
    {
        private IContainer components = null;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private BackupSetting backupSetting1;

        public Settings()
        {
            InitializeComponent();
        }

        public void InitSettings()
        {
            backupSetting1.InitSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            UltraTab backupTab = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.backupSetting1 = new BackupSetting();
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)this.ultraTabControl1).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.backupSetting1);
            this.ultraTabPageControl1.Location = new Point(1, 28);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(996, 469);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Dock = DockStyle.Fill;
            this.ultraTabControl1.Location = new Point(0, 0);
            this.ultraTabControl1.Margin = new Padding(20);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new Size(1000, 500);
            this.ultraTabControl1.TabIndex = 0;
            this.ultraTabControl1.TabPadding = new Size(2, 2);
            backupTab.TabPage = this.ultraTabPageControl1;
            backupTab.Text = "Backup";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { backupTab });
            this.ultraTabControl1.TabSize = new Size(100, 25);
            this.ultraTabControl1.TabsPerRow = 6;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(996, 469);
            // 
            // backupSetting1
            // 
            this.backupSetting1.Dock = DockStyle.Fill;
            this.backupSetting1.Font = new Font("Microsoft Sans Serif", 9.25f);
            this.backupSetting1.Location = new Point(0, 0);
            this.backupSetting1.Name = "backupSetting1";
            this.backupSetting1.Size = new Size(996, 469);
            this.backupSetting1.TabIndex = 0;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "Settings";
            this.Size = new Size(1000, 500);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)this.ultraTabControl1).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
