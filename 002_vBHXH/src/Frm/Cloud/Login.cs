/*
 * Lets the user pick a cloud service, saves that choice in a config file and raises LoginSuccess
 * once a login for it is remembered. The constructor restores the saved choice by matching its
 * stored string against the values from CloudProcess.ListCloud. The button handler logs in and
 * saves the choice. CheckLogin, NameCloud and Logout work from that same stored string.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

using vBHXH.Utils;

#endregion

namespace vBHXH.Frm.Cloud
{
    public class Login : Form
    {
        #region Property
        private CloudProcess _cloudProcess;
        private FileConfigProcess _fileConfigProcess;
        /// <summary>
        /// Holds the saved value string, not the enum; each lookup below finds the TypeCloud by
        /// comparing it with the values of _typeCloud.
        /// </summary>
        private string _typeCloudFileSetting;
        /// <summary>
        /// Display names for the combo box and for NameCloud; only Dropbox is listed, so it is the
        /// only service that can be picked.
        /// </summary>
        private readonly Dictionary<TypeCloud, string> _listCloud = new Dictionary<TypeCloud, string>
            {
                { TypeCloud.DropBox, "Dropbox" }
            };
        private readonly Dictionary<TypeCloud, string> _typeCloud;

        private IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbTypeCloud;
        private Infragistics.Win.Misc.UltraButton btnLogin;
        #endregion

        #region Event Delegate

        public event LoginSuccess LoginSuccess;

        #endregion

        #region Constructor

        public Login()
        {
            InitializeComponent();
            _typeCloud = CloudProcess.ListCloud();
            _fileConfigProcess = new FileConfigProcess("login_config.config");
            foreach (KeyValuePair<TypeCloud, string> item in _listCloud)
            {
                cbTypeCloud.Items.Add(new ValueListItem(item.Key, item.Value));
            }
            _typeCloudFileSetting = _fileConfigProcess.ReadValue("BHXH", "TypeCloud");
            // With no saved value, the DropBox entry of _typeCloud becomes the default; the
            // indexer throws if ListCloud returns no such key.
            if(string.IsNullOrEmpty(_typeCloudFileSetting))   _typeCloudFileSetting = _typeCloud[TypeCloud.DropBox];
            var i = 0;
            foreach (KeyValuePair<TypeCloud, string> item in _typeCloud)
            {
                if (_typeCloudFileSetting == item.Value)
                {
                    // i counts positions in _typeCloud, so it selects the matching combo item only
                    // while _typeCloud and _listCloud hold the same keys in the same order.
                    cbTypeCloud.SelectedIndex = i;
                    // If no value matches, _cloudProcess stays null, which Logout checks for.
                    _cloudProcess = new CloudProcess(item.Key, "YOUR_CLOUD_ACCESS_TOKEN", "YOUR_CLOUD_APP_KEY");
                }
                i++;
            }
        }
        #endregion

        #region Actions

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so the click returns before anything
            // is written.
            if (cbTypeCloud.SelectedItem == null)
                return;
            var type = (TypeCloud)cbTypeCloud.SelectedItem.DataValue;
            _typeCloudFileSetting = _typeCloud[type];
            _cloudProcess = new CloudProcess(type, "YOUR_CLOUD_ACCESS_TOKEN", "YOUR_CLOUD_APP_KEY");
            _cloudProcess.Login();
            // The choice is saved right after Login returns, whether or not RememberLogin below
            // then reports true.
            _fileConfigProcess.WriteValue("BHXH", "TypeCloud", _typeCloud[type]);
            // LoginSuccess is raised and the form closes only when RememberLogin reports true;
            // otherwise the form stays open for another try.
            if (CloudProcess.RememberLogin(type))
            {
                if (LoginSuccess != null)
                    LoginSuccess(new EventArgs());
                this.Close();
            }
        }

        #endregion

        #region DesignForm

        private void Login_Load(object sender, EventArgs e)
        {
            
        }

        public void Logout()
        {
            if (_cloudProcess != null)
                _cloudProcess.Logout();
        }

        public bool CheckLogin()
        {
            foreach (KeyValuePair<TypeCloud, string> item in _typeCloud)
            {
                if (_typeCloudFileSetting == item.Value)
                {
                    return CloudProcess.RememberLogin(item.Key);
                }
            }

            // A saved value that matches no entry of _typeCloud counts as not logged in.
            return false;
        }

        public string NameCloud()
        {
            foreach (KeyValuePair<TypeCloud, string> item in _typeCloud)
            {
                if (_typeCloudFileSetting == item.Value)
                {
                    // Maps the stored value back to its display name; a key missing from
                    // _listCloud makes the indexer throw KeyNotFoundException.
                    return _listCloud[item.Key];
                }
            }
            return string.Empty;
        }
        
        #endregion

        #region Designer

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
            cbTypeCloud = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            btnLogin = new Infragistics.Win.Misc.UltraButton();
            ((ISupportInitialize)cbTypeCloud).BeginInit();
            this.SuspendLayout();
            // cbTypeCloud
            cbTypeCloud.DropDownStyle = DropDownStyle.DropDown;
            cbTypeCloud.Location = new Point(12, 12);
            cbTypeCloud.Name = "cbTypeCloud";
            cbTypeCloud.Size = new Size(324, 24);
            cbTypeCloud.TabIndex = 0;
            // btnLogin
            btnLogin.Location = new Point(104, 48);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(140, 31);
            btnLogin.TabIndex = 1;
            btnLogin.Text = "Login";
            btnLogin.Click += new EventHandler(btnLogin_Click);
            // Login
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(349, 85);
            this.Controls.Add(cbTypeCloud);
            this.Controls.Add(btnLogin);
            this.Font = new Font(SystemFonts.DefaultFont.FontFamily, 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cloud Login";
            this.Load += new EventHandler(Login_Load);
            ((ISupportInitialize)cbTypeCloud).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
