/*
 * Shows a dialog for choosing between the default folder and a custom folder in cloud storage, and
 * saves that choice to a "config.cloud" file under SystemConstant.PathCloud. On load it reads the
 * stored cloud alias and builds a matching CloudProcess. It also fills the option set and path
 * editor from the stored values. Editing the path follows a change, save or cancel cycle. Saving
 * runs on a background thread that logs in, checks the folder, then writes the config. Meanwhile
 * the UI thread sits in a modal loading dialog, which the worker updates and closes through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Utils;

namespace vBHXH.Frm.Cloud
{
    public class Option : Form
    {
        private CloudProcess _cloudProcess;
        private FileConfigProcess _fileConfigProcess;
        /// <summary>
        /// Text that CanCelPathCloud puts back. It starts as SystemConstant.PathCloud and is
        /// replaced by the editor text each time Change is pressed.
        /// </summary>
        private string _pathCloudBeforeChange;
        /// <summary>
        /// Maps each supported cloud type to the alias stored in the config file. Option_Load
        /// matches the stored alias against these values, so an alias with no entry leaves
        /// _cloudProcess null.
        /// </summary>
        private readonly Dictionary<TypeCloud, string> _typeCloud;
        private Thread _threadCloud;
        /// <summary>
        /// Shared between the UI thread and the save worker: created by ShowLoading and set back to
        /// null by KillLoading.
        /// </summary>
        private FrmLoading _loading;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPathCloud;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdPathCloud;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOk;

        public Option()
        {
            _pathCloudBeforeChange = SystemConstant.PathCloud;
            _typeCloud = new Dictionary<TypeCloud, string>
            {
                {TypeCloud.DropBox,"dropbox"}, 
            };
            InitializeComponent();
        }

        private void Option_Load(object sender, EventArgs e)
        {
            //Ẩn button hủy
            btnCancel.Visible = false;

            //Lấy thông tin file config cloud
            _fileConfigProcess = new FileConfigProcess(Path.Combine(SystemConstant.PathCloud, "config.cloud"));

            //Lấy ra thông tin Cloud đang dùng: dropbox
            var alias = _fileConfigProcess.ReadValue(SystemConstant.KeyCloud, SystemConstant.Cloud);
            // A missing or empty alias falls back to the dropbox alias.
            if (string.IsNullOrEmpty(alias)) alias = _typeCloud[TypeCloud.DropBox];
            foreach (var item in _typeCloud)
            {
                if (alias == item.Value) 
                {
                    _cloudProcess = new CloudProcess(item.Key, SystemConstant.ApiKeyCloud, SystemConstant.ApiSecrecyCloud);
                }
            }
            //Lấy ra cấu hình thư mục thanh toán điện tử cấu hình trong cloud
            var enabled = _fileConfigProcess.ReadValue(SystemConstant.KeyCloud, SystemConstant.EnabledPath);
            // A missing flag counts as false; bool.Parse accepts "true" or "false" in any case and
            // throws FormatException on any other text.
            var customPathCloud = bool.Parse(string.IsNullOrEmpty(enabled) ? "false" : enabled);
            // Index 0 is the default-path item and index 1 is the custom-path item.
            rdPathCloud.CheckedIndex = customPathCloud ? 1 : 0;
            txtPathCloud.Enabled = customPathCloud;

            //Lấy ra thư mục thanh toán điên tử cấu hình trong cloud
            var directoryPath = _fileConfigProcess.ReadValue(SystemConstant.KeyCloud, SystemConstant.Path);
            // Fall back to SystemConstant.PathCloud when no custom path is enabled or none is stored.
            if (!customPathCloud || string.IsNullOrEmpty(_fileConfigProcess.ReadValue(SystemConstant.KeyCloud, SystemConstant.Path)))
                directoryPath = SystemConstant.PathCloud;
            txtPathCloud.Text = directoryPath;
        }

        private void txtPathCloud_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key == SystemConstant.SavePath)
            {
                // The worker is started before ShowLoading because ShowDialog blocks this handler
                // until the worker closes the loading form.
                _threadCloud = new Thread(SavePathCloud) { IsBackground = true };
                _threadCloud.Start();
                ShowLoading();
            }
            else if (e.Button.Key == SystemConstant.ChangePath)
            {
                // Keeps the current text so that Cancel, Escape or switching back to the default
                // path can restore it.
                _pathCloudBeforeChange = txtPathCloud.Text;
                txtPathCloud.ReadOnly = false;
                txtPathCloud.ButtonsRight[SystemConstant.ChangePath].Visible = false;
                txtPathCloud.ButtonsRight[SystemConstant.SavePath].Visible = true;
                txtPathCloud.ButtonsRight[SystemConstant.CancelPath].Visible = true;
            }
            else
            {
                CanCelPathCloud();
            }
        }

        private void rdPathCloud_ValueChanged(object sender, EventArgs e)
        {
            // Choosing the default path writes "false" at once and drops any edit in progress.
            // Choosing custom only writes "true"; the stored path stays unchanged until a save
            // succeeds.
            if (rdPathCloud.CheckedIndex == 0)
            {
                txtPathCloud.Enabled = false;
                _fileConfigProcess.WriteValue(SystemConstant.KeyCloud, SystemConstant.EnabledPath, "false");
                CanCelPathCloud();
            }
            else
            {
                txtPathCloud.Enabled = true;
                _fileConfigProcess.WriteValue(SystemConstant.KeyCloud, SystemConstant.EnabledPath, "true");
            }
        }

        private void txtPathCloud_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape act only in edit mode, which is detected from whether the Save and
            // Cancel buttons are visible.
            if (txtPathCloud.ButtonsRight[SystemConstant.SavePath].Visible && e.KeyCode == Keys.Return)
            {
                _threadCloud = new Thread(SavePathCloud) { IsBackground = true };
                _threadCloud.Start();
                ShowLoading();
            }
            else if (txtPathCloud.ButtonsRight[SystemConstant.CancelPath].Visible && e.KeyCode == Keys.Escape)
            {
                CanCelPathCloud();
            }
        }
        
        /// <summary>
        /// Fits ParameterizedThreadStart; Start() with no argument passes null, and the code never
        /// reads obj.
        /// </summary>
        private void SavePathCloud(object obj)
        {
            // The editor is read and trimmed on the UI thread; the worker keeps the trimmed path.
            string path = null;
            // Invoke is synchronous, so path holds the trimmed text before the worker goes on. The
            // editor also shows the trimmed text.
            Invoke((Action) (() => path = txtPathCloud.Text = txtPathCloud.Text.Trim()));
            //Update Loadding
            UpdateLoading("Xin vui lòng chờ. Đang kết nối...");
            //Kết nối cloud hệ thống
            _cloudProcess.Login();
            //Update Loadding
            UpdateLoading("Xin vui lòng chờ. Đang kiểm tra đường dẫn...");
            //Kiểm tra thư mục nhập có tồn tại không
            if (!_cloudProcess.ExistFolder(path))
            {
                // When the folder is not found, nothing is written and the editor stays in edit
                // mode so the user can type another path.
                Invoke((Action) (() =>
                {
                    MessageBox.Show("Đường dẫn không tồn tại. Hãy nhập lại đường dẫn khác.", AlertResource.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtPathCloud.Focus();
                }));
                //Đóng loading
                KillLoading();
            }
            else
            {
                Invoke((Action) (() =>
                {
                    txtPathCloud.ReadOnly = true;
                    txtPathCloud.ButtonsRight[SystemConstant.ChangePath].Visible = true;
                    txtPathCloud.ButtonsRight[SystemConstant.SavePath].Visible = false;
                    txtPathCloud.ButtonsRight[SystemConstant.CancelPath].Visible = false;
                }));
                // The path and the enabled flag are written together, so the next load shows the
                // custom option with this path.
                _fileConfigProcess.WriteValue(SystemConstant.KeyCloud, SystemConstant.Path, path);
                _fileConfigProcess.WriteValue(SystemConstant.KeyCloud, SystemConstant.EnabledPath, "true");
                //Đóng loading
                KillLoading();
            }
        }

        /// <summary>
        /// Returns the editor to read-only mode with only the Change button shown. Callers run it
        /// on the UI thread because it touches controls directly.
        /// </summary>
        private void CanCelPathCloud()
        {
            txtPathCloud.Text = _pathCloudBeforeChange;
            txtPathCloud.ReadOnly = true;
            txtPathCloud.ButtonsRight[SystemConstant.ChangePath].Visible = true;
            txtPathCloud.ButtonsRight[SystemConstant.SavePath].Visible = false;
            txtPathCloud.ButtonsRight[SystemConstant.CancelPath].Visible = false;
        }

        #region Loading kết nối cloud
        private void ShowLoading()
        {
            _loading = new FrmLoading();
            _loading.ShowDialog();
        }

        private void UpdateLoading(string strInfo)
        {
            // InvokeRequired is true only when called off the loading form's thread. On the UI
            // thread, or before _loading is assigned, the update is skipped.
            if(_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() => _loading.Update(strInfo)));
            }
        }
        
        private void KillLoading()
        {
            if(_loading != null && _loading.InvokeRequired)
            {
                // Closing the form ends ShowDialog in the handler that started the worker.
                _loading.Invoke(new Action(() =>
                {
                    _loading.Close();
                    _loading.Dispose();
                    _loading = null;
                }));
            }
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it with that result.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Of the three editor buttons, only Change is visible at first. The default-path item has
        /// DataValue true and the custom item has DataValue false.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton(SystemConstant.ChangePath);
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton(SystemConstant.SavePath);
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton(SystemConstant.CancelPath);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPathCloud = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rdPathCloud = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtPathCloud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPathCloud)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel3
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.Location = new System.Drawing.Point(21, 45);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(98, 27);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "Đường dẫn:";
            // 
            // txtPathCloud
            // 
            editorButton1.Key = SystemConstant.ChangePath;
            editorButton1.Text = "Thay đổi";
            editorButton2.Key = SystemConstant.SavePath;
            editorButton2.Text = "Lưu";
            editorButton2.Visible = false;
            editorButton3.Key = SystemConstant.CancelPath;
            editorButton3.Text = "Hủy";
            editorButton3.Visible = false;
            this.txtPathCloud.ButtonsRight.Add(editorButton1);
            this.txtPathCloud.ButtonsRight.Add(editorButton2);
            this.txtPathCloud.ButtonsRight.Add(editorButton3);
            this.txtPathCloud.Location = new System.Drawing.Point(125, 48);
            this.txtPathCloud.Name = "txtPathCloud";
            this.txtPathCloud.ReadOnly = true;
            this.txtPathCloud.Size = new System.Drawing.Size(282, 21);
            this.txtPathCloud.TabIndex = 1;
            this.txtPathCloud.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtPathCloud_EditorButtonClick);
            this.txtPathCloud.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPathCloud_KeyDown);
            // 
            // rdPathCloud
            // 
            this.rdPathCloud.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rdPathCloud.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Đường dẫn mặc định";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Đường dẫn tùy chọn";
            this.rdPathCloud.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rdPathCloud.Location = new System.Drawing.Point(109, 12);
            this.rdPathCloud.Name = "rdPathCloud";
            this.rdPathCloud.Size = new System.Drawing.Size(229, 40);
            this.rdPathCloud.TabIndex = 0;
            this.rdPathCloud.Text = "Đường dẫn mặc định";
            this.rdPathCloud.ValueChanged += new System.EventHandler(this.rdPathCloud_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(332, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Hủy";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(177, 78);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 105);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.txtPathCloud);
            this.Controls.Add(this.rdPathCloud);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cấu hình cloud";
            this.Load += new System.EventHandler(this.Option_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtPathCloud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdPathCloud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
