/*
 * A WinForms user control that lets the user pick a cloud storage type, log in and out of it, and
 * choose the folder path used on that cloud, keeping these choices in cloudAccount.ini under the
 * CloudAccount section. On load it restores the stored cloud type and asks CloudProcess whether a
 * login is remembered. Login(bool) then toggles the buttons and shows the path options, filled
 * from the IsPathDefault and PathCloud keys. The path box follows an Edit, Save, Cancel cycle
 * driven by its editor buttons and by the Enter and Escape keys. Saving runs SavePathCloud on a
 * background thread behind a modal loading form; the worker reaches the controls only through
 * Invoke and closes the form through KillLoading on every outcome.
 */
namespace vBHXH.FrmUserControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using vBHXH;
    using vBHXH.Frm;
    using vBHXH.Utils;

    public class CloudConfig : UserControl
    {
        private CloudProcess _cloudProcess;
        private FileConfigProcess _fileConfigProcess;
        /// <summary>
        /// Text captured when Edit is clicked and put back by CanCelPathCloud; until the first Edit
        /// it is the root "/".
        /// </summary>
        private string _pathCloudBeforeChange = "/";
        /// <summary>
        /// Maps each cloud type to the name stored as the TypeCloud key. CloudConfig_Load also uses
        /// its enumeration order as combo indexes.
        /// </summary>
        private System.Collections.Generic.Dictionary<TypeCloud, string> _typeCloud;
        /// <summary>
        /// Worker for one save. A Thread can be started only once, so each save creates a new one.
        /// </summary>
        private Thread _threadCloud;
        /// <summary>
        /// Modal progress form, set only while a save is running.
        /// </summary>
        private FrmLoading _loading;
        private IContainer components = null;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbTypeCloud;
        private Infragistics.Win.Misc.UltraButton btnLogout;
        private Infragistics.Win.Misc.UltraButton btnLogin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPathCloud;
        private Infragistics.Win.Misc.UltraGroupBox gpbOption;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdPathCloud;

        public CloudConfig()
        {
            this.InitializeComponent();
            // _fileConfigProcess is not created until CloudConfig_Load, so Login(bool) must not
            // run before the control has loaded.
            this._typeCloud = CloudProcess.ListCloud();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            TypeCloud selectedItem = (TypeCloud)this.cbTypeCloud.SelectedItem.DataValue;
            // A new CloudProcess is built for each login, so the selected type always replaces any
            // earlier one.
            this._cloudProcess = new CloudProcess(selectedItem, "YOUR_CLOUD_APP_KEY", "YOUR_CLOUD_APP_SECRET");
            this._cloudProcess.Login();
            // The type is stored under its _typeCloud name before the login is confirmed. The
            // buttons then follow RememberLogin rather than assuming the login succeeded.
            this._fileConfigProcess.WriteValue("CloudAccount", "TypeCloud", this._typeCloud[selectedItem]);
            this.Login(CloudProcess.RememberLogin(selectedItem));
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            // _cloudProcess is set only by a login or by a stored type that matched on load, so it
            // can still be null here.
            if (this._cloudProcess != null)
            {
                this._cloudProcess.Logout();
            }
            this.Login(false);
        }

        private void cbTypeCloud_ValueChanged(object sender, EventArgs e)
        {
            TypeCloud selectedItem = (TypeCloud)this.cbTypeCloud.SelectedItem.DataValue;
            this.Login(CloudProcess.RememberLogin(selectedItem));
        }

        private void CloudConfig_Load(object sender, EventArgs e)
        {
            this._fileConfigProcess = new FileConfigProcess("cloudAccount.ini");
            this.cbTypeCloud.Items.Add(new Infragistics.Win.ValueListItem(Utils.TypeCloud.DropBox, "DropBox"));
            string str = this._fileConfigProcess.ReadValue("CloudAccount", "TypeCloud");
            // With nothing stored, the DropBox name is the default. It then matches in the loop
            // below like a stored value.
            if (string.IsNullOrEmpty(str))
            {
                str = this._typeCloud[Utils.TypeCloud.DropBox];
            }
            int num = 0;
            // num is the entry's position in _typeCloud and is used as the combo index. For
            // example, a stored name equal to the first entry's value selects index 0.
            foreach (var pair in this._typeCloud)
            {
                if (str == pair.Value)
                {
                    this.cbTypeCloud.SelectedIndex = num;
                    this._cloudProcess = new CloudProcess(pair.Key, "YOUR_CLOUD_APP_KEY", "YOUR_CLOUD_APP_SECRET");
                }
                num++;
            }
            TypeCloud cloud = (TypeCloud)this.cbTypeCloud.SelectedItem.DataValue;
            this.Login(CloudProcess.RememberLogin(cloud));
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not on finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and Cancel start hidden and the path box read-only, so the box opens in view mode.
        /// The first radio item carries DataValue true, the default-folder option.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton item = new Infragistics.Win.UltraWinEditors.EditorButton("Edit");
            Infragistics.Win.UltraWinEditors.EditorButton button2 = new Infragistics.Win.UltraWinEditors.EditorButton("Save");
            Infragistics.Win.UltraWinEditors.EditorButton button3 = new Infragistics.Win.UltraWinEditors.EditorButton("Cancel");
            Infragistics.Win.ValueListItem item2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem item3 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbTypeCloud = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnLogout = new Infragistics.Win.Misc.UltraButton();
            this.btnLogin = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPathCloud = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gpbOption = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdPathCloud = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((ISupportInitialize)this.ultraGroupBox1).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((ISupportInitialize)this.cbTypeCloud).BeginInit();
            ((ISupportInitialize)this.txtPathCloud).BeginInit();
            ((ISupportInitialize)this.gpbOption).BeginInit();
            this.gpbOption.SuspendLayout();
            ((ISupportInitialize)this.rdPathCloud).BeginInit();
            base.SuspendLayout();
            this.ultraGroupBox1.Controls.Add(this.cbTypeCloud);
            this.ultraGroupBox1.Controls.Add(this.btnLogout);
            this.ultraGroupBox1.Controls.Add(this.btnLogin);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(450, 0x63);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "Thông tin đăng nhập";
            this.cbTypeCloud.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbTypeCloud.Location = new System.Drawing.Point(0x85, 0x17);
            this.cbTypeCloud.Name = "cbTypeCloud";
            this.cbTypeCloud.Size = new System.Drawing.Size(0x116, 0x18);
            this.cbTypeCloud.TabIndex = 0;
            this.cbTypeCloud.ValueChanged += new EventHandler(this.cbTypeCloud_ValueChanged);
            this.btnLogout.Location = new System.Drawing.Point(0x122, 0x36);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(120, 0x1b);
            this.btnLogout.TabIndex = 2;
            this.btnLogout.Text = "Đăng xuất";
            this.btnLogout.Click += new EventHandler(this.btnLogout_Click);
            this.btnLogin.Location = new System.Drawing.Point(0x85, 0x36);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(120, 0x1b);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Đăng nhập";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            appearance.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 0x17);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(0x70, 0x1b);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Loại hình Cloud";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Location = new System.Drawing.Point(9, 0x44);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(0x70, 0x1b);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "Cloud Path";
            item.Key = "Edit";
            item.Text = "Edit";
            button2.Key = "Save";
            button2.Text = "Save";
            button2.Visible = false;
            button3.Key = "Cancel";
            button3.Text = "Cancel";
            button3.Visible = false;
            this.txtPathCloud.ButtonsRight.Add(item);
            this.txtPathCloud.ButtonsRight.Add(button2);
            this.txtPathCloud.ButtonsRight.Add(button3);
            this.txtPathCloud.Location = new System.Drawing.Point(0x80, 0x45);
            this.txtPathCloud.Name = "txtPathCloud";
            this.txtPathCloud.ReadOnly = true;
            this.txtPathCloud.Size = new System.Drawing.Size(0x11a, 0x18);
            this.txtPathCloud.TabIndex = 1;
            this.txtPathCloud.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPathCloud_EditorButtonClick);
            this.txtPathCloud.KeyDown += new KeyEventHandler(this.txtPathCloud_KeyDown);
            this.gpbOption.Controls.Add(this.ultraLabel3);
            this.gpbOption.Controls.Add(this.txtPathCloud);
            this.gpbOption.Controls.Add(this.rdPathCloud);
            this.gpbOption.Location = new System.Drawing.Point(3, 0x6c);
            this.gpbOption.Name = "gpbOption";
            this.gpbOption.Size = new System.Drawing.Size(450, 0x70);
            this.gpbOption.TabIndex = 3;
            this.gpbOption.Text = "Tùy chỉnh Cloud Path";
            this.rdPathCloud.CheckedIndex = 0;
            item2.CheckState = CheckState.Checked;
            item2.DataValue = true;
            item2.DisplayText = "Lưu vào thư mục mặc định";
            item3.DataValue = false;
            item3.DisplayText = "Lưu vào thư mục khác";
            this.rdPathCloud.Items.AddRange(new Infragistics.Win.ValueListItem[] { item2, item3 });
            this.rdPathCloud.Location = new System.Drawing.Point(9, 0x16);
            this.rdPathCloud.Name = "rdPathCloud";
            this.rdPathCloud.Size = new System.Drawing.Size(0x191, 0x27);
            this.rdPathCloud.TabIndex = 0;
            this.rdPathCloud.Text = "Lưu vào thư mục mặc định";
            this.rdPathCloud.ValueChanged += new EventHandler(this.rdPathCloud_ValueChanged);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.ultraGroupBox1);
            base.Controls.Add(this.gpbOption);
            this.Font = new Font("Times New Roman", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "CloudConfig";
            base.Size = new System.Drawing.Size(0x1cb, 0xe1);
            base.Load += new EventHandler(this.CloudConfig_Load);
            ((ISupportInitialize)this.ultraGroupBox1).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((ISupportInitialize)this.cbTypeCloud).EndInit();
            ((ISupportInitialize)this.txtPathCloud).EndInit();
            ((ISupportInitialize)this.gpbOption).EndInit();
            this.gpbOption.ResumeLayout(false);
            this.gpbOption.PerformLayout();
            ((ISupportInitialize)this.rdPathCloud).EndInit();
            base.ResumeLayout(false);
        }

        private void KillLoading()
        {
            // This acts only when called off the UI thread, as SavePathCloud is. From the UI
            // thread the form is left open.
            if ((this._loading != null) && this._loading.InvokeRequired)
            {
                this._loading.Invoke(new Action(delegate {
                    this._loading.Close();
                    this._loading.Dispose();
                    this._loading = null;
                }));
            }
        }

        private void Login(bool logined)
        {
            this.btnLogin.Enabled = !logined;
            this.gpbOption.Visible = logined;
            this.btnLogout.Enabled = logined;
            if (logined)
            {
                // A missing IsPathDefault counts as true. For example, a stored "false" gives flag
                // false, so the second option is checked, the box is enabled, and it shows the
                // stored PathCloud, or "/" if that is empty.
                bool flag = bool.Parse(string.IsNullOrEmpty(this._fileConfigProcess.ReadValue("CloudAccount", "IsPathDefault")) ? "true" : this._fileConfigProcess.ReadValue("CloudAccount", "IsPathDefault").ToUpper());
                this.rdPathCloud.CheckedIndex = flag ? 0 : 1;
                this.txtPathCloud.Enabled = !flag;
                string str = this._fileConfigProcess.ReadValue("CloudAccount", "PathCloud");
                if (flag || string.IsNullOrEmpty(this._fileConfigProcess.ReadValue("CloudAccount", "PathCloud")))
                {
                    str = "/";
                }
                this.txtPathCloud.Text = str;
            }
        }

        private void rdPathCloud_ValueChanged(object sender, EventArgs e)
        {
            // Index 0 is the default-folder option. Choosing it also ends any edit in progress
            // through CanCelPathCloud.
            if (this.rdPathCloud.CheckedIndex == 0)
            {
                this.txtPathCloud.Enabled = false;
                this._fileConfigProcess.WriteValue("CloudAccount", "IsPathDefault", "TRUE");
                this.CanCelPathCloud();
            }
            else
            {
                this.txtPathCloud.Enabled = true;
                this._fileConfigProcess.WriteValue("CloudAccount", "IsPathDefault", "FALSE");
            }
        }

        private void SavePathCloud(object obj)
        {
            // The trim and the read of the control's Text run on the UI thread through Invoke.
            string path = (string)base.Invoke(new Func<string>(delegate {
                this.txtPathCloud.Text = this.txtPathCloud.Text.Trim();
                return this.txtPathCloud.Text;
            }));
            // exists is read only when the try block finishes. Every failure path returns or
            // closes the loading form without reaching the success branch.
            bool exists;
            try
            {
                this.UpdateLoading("Loading...");
                // The worker logs in again before checking the folder, so an expired session
                // surfaces here as an exception that is shown to the user.
                this._cloudProcess.Login();
                this.UpdateLoading("Thiết lập Cloud...");
                exists = this._cloudProcess.ExistFolder(path);
            }
            catch (Exception exception)
            {
                base.Invoke(new Action(delegate {
                    MessageBox.Show(exception.Message, AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }));
                this.KillLoading();
                return;
            }
            if (!exists)
            {
                // On an invalid path, Save and Cancel stay visible so the user can correct the
                // text and retry.
                base.Invoke(new Action(delegate {
                    MessageBox.Show("Đường dẫn Cloud không hợp lệ. Vui lòng điền lại!", AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.txtPathCloud.Focus();
                }));
                this.KillLoading();
            }
            else
            {
                base.Invoke(new Action(delegate {
                    this.txtPathCloud.ReadOnly = true;
                    this.txtPathCloud.ButtonsRight["Edit"].Visible = true;
                    this.txtPathCloud.ButtonsRight["Save"].Visible = false;
                    this.txtPathCloud.ButtonsRight["Cancel"].Visible = false;
                }));
                // The ini keys are written only after the folder is confirmed. Saving a custom
                // path also switches IsPathDefault to FALSE.
                this._fileConfigProcess.WriteValue("CloudAccount", "PathCloud", path);
                this._fileConfigProcess.WriteValue("CloudAccount", "IsPathDefault", "FALSE");
                this.KillLoading();
            }
        }

        private void ShowLoading()
        {
            this._loading = new FrmLoading();
            // ShowDialog blocks this handler until the worker closes the form through KillLoading;
            // the worker is started once the form is shown, so it can always reach the form.
            this._loading.Shown += delegate { this._threadCloud.Start(); };
            this._loading.ShowDialog();
        }

        private void txtPathCloud_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key == "Save")
            {
                this._threadCloud = new Thread(new ParameterizedThreadStart(this.SavePathCloud))
                {
                    IsBackground = true
                };
                this.ShowLoading();
            }
            else if (e.Button.Key == "Edit")
            {
                // The current text is kept so that Cancel, the Escape key or choosing the default
                // option can restore it.
                this._pathCloudBeforeChange = this.txtPathCloud.Text;
                this.txtPathCloud.ReadOnly = false;
                this.txtPathCloud.ButtonsRight["Edit"].Visible = false;
                this.txtPathCloud.ButtonsRight["Save"].Visible = true;
                this.txtPathCloud.ButtonsRight["Cancel"].Visible = true;
            }
            else
            {
                this.CanCelPathCloud();
            }
        }

        private void CanCelPathCloud()
        {
            // This restores the text from the last Edit click, or "/" if Edit was never clicked.
            this.txtPathCloud.Text = this._pathCloudBeforeChange;
            this.txtPathCloud.ReadOnly = true;
            this.txtPathCloud.ButtonsRight["Edit"].Visible = true;
            this.txtPathCloud.ButtonsRight["Save"].Visible = false;
            this.txtPathCloud.ButtonsRight["Cancel"].Visible = false;
        }

        private void txtPathCloud_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves and Escape cancels only while the matching button is visible, that is,
            // only in edit mode.
            if (this.txtPathCloud.ButtonsRight["Save"].Visible && (e.KeyCode == Keys.Return))
            {
                this._threadCloud = new Thread(new ParameterizedThreadStart(this.SavePathCloud))
                {
                    IsBackground = true
                };
                this.ShowLoading();
            }
            else if (this.txtPathCloud.ButtonsRight["Cancel"].Visible && (e.KeyCode == Keys.Escape))
            {
                this.CanCelPathCloud();
            }
        }

        private void UpdateLoading(string strInfo)
        {
            // Like KillLoading, this updates the form only from a worker thread.
            if ((this._loading != null) && this._loading.InvokeRequired)
            {
                this._loading.Invoke(new Action(delegate {
                    this._loading.Update(strInfo);
                }));
            }
        }
    }
}
