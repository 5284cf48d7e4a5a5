/*
 * Backs up the database to a time-stamped .BKP file in a chosen folder, can upload that file to a
 * cloud folder, and restores the database from a local or downloaded backup. Load reads saved
 * paths, names and cloud settings from ConfigInfo.txt and wires up the database, worker and
 * chooser events. The button handler picks backup or restore from the Backup property, and local
 * or cloud from the check box. Database work runs in a BackgroundWorker while a modal loading
 * dialog blocks the UI thread; progress events update that dialog, and RunWorkerCompleted closes
 * it, re-enables the button and reports the result. A cloud restore first lists and downloads the
 * file on its own thread, then hands it to the same worker.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using vBHXH.Frm;
using vBHXH.Utils;
using System.ComponentModel;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Linq;

namespace vBHXH.FrmUserControl
{
    public partial class DataBackupRestore : UserControl
    {
        #region KHAI BAO BIEN
        /// <summary>
        /// All of these except the loading dialog are created in Load, so they stay null until the
        /// control has loaded.
        /// </summary>
        DatabaseProcess _databaseProcess = null;
        CloudProcess _cloudProcess = null;
        BackgroundWorker _backgroundWorker = null;
        FrmChooseFile _frmChooseFileRestore;
        FrmLoading _loading;
        FrmOptionCloud _optionCloud;
        FileConfigProcess _fileConfigProcess;

        /// <summary>
        /// _fileNameRestore is filled by the chooser's Choosed event and read after the chooser
        /// closes; _fileNameBackup is set by DoWork and read by UploadCloud on the same worker
        /// thread.
        /// </summary>
        private string _fileNameRestore;
        private string _fileNameBackup;

        readonly string _fileName = ConfigurationSettings.AppSettings["FileName"];
        /// <summary>
        /// The default cloud folder is a leading slash plus the FolderDrop setting; Load falls back
        /// to it when auto upload is on or no cloud path is saved.
        /// </summary>
        readonly string _cloudDefaultPath = "/" + ConfigurationSettings.AppSettings["FolderDrop"];
        readonly string _apiKey = ConfigurationSettings.AppSettings["ApiKeyOneDrive"];
        readonly string _apiSecret = ConfigurationSettings.AppSettings["ApiSecretOneDrive"];
        readonly Dictionary<TypeCloud, string> _typeCloud;
        string _pathCloud;
        /// <summary>
        /// Each click overwrites this from the check box, and DoWork then reads it to decide
        /// whether to upload; the Cloud property and the option form's event also write it.
        /// </summary>
        bool _cloud;
        Thread _threadCloud;
        public bool Cloud
        {
            get { return _cloud; }
            set { _cloud = value; }
        }
        /// <summary>
        /// The host sets these before Load: Load copies TextButton onto the button, and Backup
        /// switches the control between backup and restore mode.
        /// </summary>
        public string TextButton { get; set; }
        public bool Backup { get; set; }
        #endregion

        #region KHAI BAO EVENT TO FORM
        /// <summary>
        /// Raised with the remembered-login result before any cloud backup or restore, so the host
        /// form can react when no login is stored.
        /// </summary>
        public event LoginCloud CheckLoginCloud;
        #endregion

        #region KHOI TAO HAM OVERLOAD
        /// <summary>
        /// Starts in backup mode with the button text Sao lưu, and ShowControlWithThread(true)
        /// hides the progress label. Load repeats the visibility setup because the host can change
        /// Backup after construction.
        /// </summary>
        public DataBackupRestore()
        {
            _pathCloud = _cloudDefaultPath;
            InitializeComponent();
            TextButton = "Sao lưu";
            Backup = true;
            _typeCloud = CloudProcess.ListCloud();
            _cloud = false;
            ultraLabel2.Visible = Backup;
            txtNameFile.Visible = Backup;
            ShowControlWithThread(true);
        }
        #endregion

        #region AN TUONG TAC VOI CONTROL
        private void DataBackupRestore_Load(object sender, EventArgs e)
        {
            rdOptionCloud.Visible = false;
            ckOptionCloud.Visible = true;
            btnBackupRestore.Text = TextButton;
            ultraLabel2.Visible = Backup;
            txtNameFile.Visible = Backup;
            // In restore mode the file-name row is hidden, so the lower row moves up 30 pixels.
            // With the designer layout the button goes to Y 63 (the option set's 93 minus 30), the
            // option set also to 63, the check box to 68, and the group box height drops from 150
            // to 120.
            if (!Backup)
            {
                btnBackupRestore.Location = new System.Drawing.Point(btnBackupRestore.Location.X, rdOptionCloud.Location.Y - 30);
                rdOptionCloud.Location = new System.Drawing.Point(rdOptionCloud.Location.X, rdOptionCloud.Location.Y - 30);
                ckOptionCloud.Location = new System.Drawing.Point(ckOptionCloud.Location.X, ckOptionCloud.Location.Y - 30);
                gbBackup.Size = new System.Drawing.Size(gbBackup.Size.Width, gbBackup.Size.Height - 30);
            }
            _optionCloud = new FrmOptionCloud();
            _optionCloud.ChoosedOptionCloud += _optionCloud_ChoosedOptionCloud;
            _databaseProcess = new DatabaseProcess();
            _databaseProcess.PercentComplete += _databaseProcess_PercentComplete;
            _databaseProcess.Complete += _databaseProcess_Complete;
            _fileConfigProcess = new FileConfigProcess(Path.GetFullPath("ConfigInfo.txt"));
            // The saved cloud type is matched against the dictionary's values. An empty entry
            // falls back to the DropBox value, and if no value matches, _cloudProcess stays null.
            var strCloud = _fileConfigProcess.ReadValue(KeyConfig.GroupCloud, KeyConfig.KeyTypeCloud);
            if (string.IsNullOrEmpty(strCloud)) strCloud = _typeCloud[TypeCloud.DropBox]; // default cloud
            foreach (var item in _typeCloud)
            {
                if (strCloud == item.Value)
                {
                    _cloudProcess = new CloudProcess(item.Key, _apiKey, _apiSecret);
                    break;
                }
            }
            // A missing auto-upload entry counts as true. Otherwise the text is upper-cased and
            // passed to bool.Parse, which accepts any casing; text other than true or false throws
            // a FormatException here.
            var boolAuto = bool.Parse(string.IsNullOrEmpty(_fileConfigProcess.ReadValue(KeyConfig.GroupCloud, KeyConfig.KeyAutoUpload)) ? "true": _fileConfigProcess.ReadValue(KeyConfig.GroupCloud, KeyConfig.KeyAutoUpload).ToUpper());
            var drop = _fileConfigProcess.ReadValue(KeyConfig.GroupCloud, KeyConfig.KeyPathDrop);
            // The saved cloud path is used only when auto upload is off and the entry is not
            // empty.
            if (boolAuto || string.IsNullOrEmpty(_fileConfigProcess.ReadValue(KeyConfig.GroupCloud, KeyConfig.KeyPathDrop))) drop = _cloudDefaultPath;
            _pathCloud = drop;
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

            // The Choosed event on this instance fills _fileNameRestore, which the restore paths
            // read after showing a chooser.
            _frmChooseFileRestore = FrmChooseFile.GetInstance();
            _frmChooseFileRestore.Choosed += _frmChooseFileRestore_Choosed;
            // When nothing is saved, the local folder defaults to a Backup folder under the
            // current working directory, and the name defaults to the FileName app setting.
            var txtPath = _fileConfigProcess.ReadValue(KeyConfig.GroupPath, KeyConfig.KeyPathDrop);
            if (string.IsNullOrEmpty(txtPath)) txtPath = Path.GetFullPath("Backup");
            var txtFileName = _fileConfigProcess.ReadValue(KeyConfig.GroupPath, KeyConfig.KeyNameBackup);
            if (string.IsNullOrEmpty(txtFileName)) txtFileName = _fileName;
            txtNameFile.Text = txtFileName;
            txtPathBackup.Text = txtPath;
        }
        private void _optionCloud_ChoosedOptionCloud(object sender, OptionCloudEventArg e)
        {
            _cloud = e.Cloud;
        }
        private void _frmChooseFileRestore_Choosed(object sender, ChooseFileEventArg e)
        {
            _fileNameRestore = e.FileName;
        }
        /// <summary>
        /// The path box is read-only, so the user changes the folder through this button; each
        /// accepted choice is written to the config straight away.
        /// </summary>
        private void txtPathBackup_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            fbdChoosePath.Description = "Chọn đường dẫn sao lưu dữ liệu";
            fbdChoosePath.ShowNewFolderButton = true;
            if (fbdChoosePath.ShowDialog() == DialogResult.OK)
            {
                txtPathBackup.Text = fbdChoosePath.SelectedPath;
                _fileConfigProcess.WriteValue(KeyConfig.GroupPath, KeyConfig.KeyPathDrop, txtPathBackup.Text);
            }
        }
        /// <summary>
        /// Trims the typed name and saves it each time editing ends, so the next Load shows it
        /// again.
        /// </summary>
        private void txtNameFile_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                txtNameFile.Text = txtNameFile.Text.Trim();
                _fileConfigProcess.WriteValue(KeyConfig.GroupPath, KeyConfig.KeyNameBackup, txtNameFile.Text);
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Each branch first starts its long work off the UI thread and only then calls
        /// ShowLoading. ShowLoading's modal dialog blocks this handler until KillLoading ends it,
        /// so calling it first would start nothing until the dialog closed.
        /// </summary>
        private void btnBackupRestore_Click(object sender, EventArgs e)
        {
            try
            {
                _cloud = ckOptionCloud.Checked;
                if (!Backup)
                {
                    if (!_cloud)
                    {
                        //download from local
                        List<string> list = GetListFile(); // list file name sao lưu cục bộ
                        // Names begin with the day, so they do not sort by date as strings; the
                        // files' last write time is used instead, newest first.
                        list = list.OrderByDescending(file => File.GetLastWriteTime(Path.Combine(txtPathBackup.Text, file))).ToList();
                        _frmChooseFileRestore = FrmChooseFile.GetInstance(list, "File sao lưu", false);
                        if (_frmChooseFileRestore.ShowDialog() == DialogResult.OK)
                        {
                            // The restore starts only when the worker is idle and the chooser left
                            // a file name; that name goes to DoWork as the only item of a list.
                            if (!_backgroundWorker.IsBusy && !string.IsNullOrEmpty(_fileNameRestore))
                            {
                                _backgroundWorker.RunWorkerAsync(new List<string> { _fileNameRestore }); // thông điệp truyền đến sub thread là file name backup cục bộ
                                btnBackupRestore.Enabled = false;
                                ShowLoading();
                            }
                        }
                    }
                    else
                    {
                        //download from cloud
                        var login = CloudProcess.RememberLogin(TypeCloud.DropBox);
                        // The host is told whether a DropBox login is remembered; if none is, the
                        // restore stops here.
                        if (CheckLoginCloud != null) CheckLoginCloud.Invoke(this, new LoginCloudEventArg { Login = login });
                        if (!login) return;
                        // Listing and downloading run on a background thread, and DownloadCloud
                        // starts the worker itself afterwards.
                        _threadCloud = new Thread(DownloadCloud) { IsBackground = true };
                        _threadCloud.Start();
                        ShowLoading();
                    }
                }
                else
                {
                    //backup 
                    if (!_backgroundWorker.IsBusy)
                    {
                        if (_cloud)
                        {
                            var login = CloudProcess.RememberLogin(TypeCloud.DropBox);
                            if (CheckLoginCloud != null) CheckLoginCloud.Invoke(this, new LoginCloudEventArg { Login = login });
                            if (!login) return;
                        }
                        // A backup passes no argument, because DoWork reads the folder and name
                        // text boxes directly.
                        _backgroundWorker.RunWorkerAsync();
                        btnBackupRestore.Enabled = false;
                        ShowLoading();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MainResource.msgErrorException);
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region AN SU KIEN BackgroundWorker
        /// <summary>
        /// Sao lưu, phục hồi dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. An exception is shown and turned into a false result, so
            // both outcomes leave a bool in e.Result for RunWorkerCompleted.
            try
            {
                _fileNameBackup = string.Empty;
                // hh is a 12-hour clock: with the name Data, a run at 2:05:09 pm gives a time part
                // of 02-05-09, so the file is named day-month-year_02-05-09_Data.BKP.
                if (Backup)
                {
                    // The name starts with the local time, so each run writes a new file; the
                    // restore list sorts the files by their write time, which the copy would
                    // otherwise take from the database file.
                    var fileName = _fileNameBackup = string.Format("{0}_{1}.BKP", DateTime.Now.ToString("dd-MM-yyyy_hh-mm-ss"), txtNameFile.Text);
                    //Backup
                    _databaseProcess.BackupDatabase(string.Format(@"{0}\{1}", txtPathBackup.Text, fileName));
                    File.SetLastWriteTime(string.Format(@"{0}\{1}", txtPathBackup.Text, fileName), DateTime.Now);
                    // UploadCloud uploads the file named by _fileNameBackup, so it must run after
                    // the backup file is written.
                    if (_cloud) UploadCloud(null);
                }
                else
                {
                    //Restore
                    List<string> listParam = (List<string>)e.Argument;
                    // Only the first item is used; it is a bare file name and is joined to the
                    // backup folder with a backslash.
                    var fileName = listParam[0];
                    _databaseProcess.RestoreDatabase(string.Format(@"{0}\{1}", txtPathBackup.Text, fileName));
                }
                e.Result = true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                e.Result = false;
            }
        }
        /// <summary>
        /// Hiển thị % progresss
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _databaseProcess_PercentComplete(object sender, PercentCompleteEventArgs e)
        {
            // Called by the database process while it works. For example, 40 percent during a
            // restore shows "Database restore database (40%)".
            var kind = "backup database";
            if (!Backup) kind = "restore database";
            UpdateLoading(string.Format("Database {0} ({1}%)", kind, e.Percent));
        }
        private void _databaseProcess_Complete(object sender, ServerMessageEventArgs e)
        {
            // After a local backup with cloud chosen, the upload is run by DoWork once the local
            // backup returns.
            if (Backup && _cloud) //Lưu backup cục bộ xong và upload lên cloud
            {
                UpdateLoading("Processing upload file...");
            }
            else
            {
                var kind = "backup database";
                if (!Backup) kind = "restore database";
                // The result is reported once the worker finishes.
                UpdateLoading(string.Format("Database {0} completed", kind)); //completed backup or restore database
            }
        }
        /// <summary>
        /// Hoàn thành sao lưu, phục hồi dữ liệu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Ending the loading dialog lets the click handler's ShowLoading return. The cast
            // below needs DoWork to have stored a bool.
            var kind = "Sao lưu";
            if (!Backup) kind = "restore database";
            ThreadProcess.SetPropertyThreadSafe(btnBackupRestore, rq => rq.Enabled, true);
            KillLoading();
            bool result = (bool)(e.Result);
            if (result) 
            {
                this.Invoke(new Action(() => MessageBox.Show(string.Format("{0} success! Vui lòng khởi động lại chương trình.", kind)))); //completed backup or restore database
            }
            else this.Invoke(new Action(() => MessageBox.Show(MainResource.msgErrorException)));
        }
        #endregion

        #region AN FUNCTION CUSTOM
        /// <summary>
        /// Creating a missing folder means an absent folder yields an empty list instead of an
        /// exception. Only bare *.BKP names are returned, and the restore joins them back to the
        /// same folder.
        /// </summary>
        private List<string> GetListFile()
        {
            if (!Directory.Exists(txtPathBackup.Text)) Directory.CreateDirectory(txtPathBackup.Text);
            var listFile = Directory.GetFiles(txtPathBackup.Text, "*.BKP").ToList(); // sao lưu dưới dạng BKP
            for (int i = 0; i < listFile.Count; i++)
            {
                listFile[i] = Path.GetFileName(listFile[i]);
            }
            return listFile;
        }
        /// <summary>
        /// Runs on the worker thread after the local backup. It logs in, creates the cloud folder
        /// if it is absent, opens it and uploads the local file, then hides the progress label. Any
        /// exception reaches DoWork's catch and gives a false result.
        /// </summary>
        private void UploadCloud(object obj)
        {
            _cloudProcess.Login();
            if (!_cloudProcess.ExistFolder(_pathCloud))
            {
                _cloudProcess.CreateFolder(_pathCloud);
            }
            UpdateLoading("Processing upload file...");
            _cloudProcess.OpenFolder(_pathCloud);
            _cloudProcess.UploadFile(string.Format(@"{0}\{1}", txtPathBackup.Text, _fileNameBackup));
            ShowControlWithThread(true);
        }
        /// <summary>
        /// Lists the backups in the cloud folder, lets the user choose one, downloads it into the
        /// backup folder and restores it there as a local restore does.
        /// </summary>
        private void DownloadCloud(object obj)
        {
            try
            {
                _cloudProcess.Login();
                _cloudProcess.OpenFolder(_pathCloud);
                UpdateLoading("Processing download file...");
                // The listing is sorted by name in descending string order.
                var list = _cloudProcess.GetFile().OrderByDescending(file => file).ToList();
                // Cleared before the chooser, so a cancelled dialog leaves it empty. Invoke waits
                // for ChooseFileDownload to finish on the UI thread before the check below runs.
                _fileNameRestore = string.Empty;
                this.Invoke(new Action(() => ChooseFileDownload(list)));
                if (string.IsNullOrEmpty(_fileNameRestore))
                {
                    // No worker runs when nothing was chosen, so the loading dialog the click
                    // handler is blocked on has to be closed here.
                    KillLoading();
                    return;
                }
                if (!Directory.Exists(txtPathBackup.Text)) Directory.CreateDirectory(txtPathBackup.Text);
                _cloudProcess.DownloadFile(_fileNameRestore, txtPathBackup.Text);
                // Going through Invoke starts the worker from the UI thread. Its completion
                // handler then closes the loading dialog and reports the result.
                this.Invoke(new Action(() => _backgroundWorker.RunWorkerAsync(new List<string> { _fileNameRestore })));
            }
            catch (Exception ex)
            {
                // A failure closes the loading dialog, which releases the blocked click handler,
                // and then shows the error.
                KillLoading();
                FormatProcess.ShowException(ex);
            }
        }
        /// <summary>
        /// Show UI chọn file khi download lên cục bộ
        /// </summary>
        /// <param name="listFile"></param>
        private void ChooseFileDownload(List<string> listFile)
        {
            // Unlike the local restore chooser, this one gets true as its third argument. A cancel
            // clears the name; an accepted choice relies on the Choosed handler having set it.
            _frmChooseFileRestore = FrmChooseFile.GetInstance(listFile, "File sao lưu", true);
            if (_frmChooseFileRestore.ShowDialog() != DialogResult.OK)
            {
                _fileNameRestore = string.Empty;
            }
        }
        /// <summary>
        /// Hiển thị UI process download/upload
        /// </summary>
        private void ShowLoading()
        {
            // Each operation gets a new dialog, and ShowDialog blocks the calling UI thread until
            // KillLoading sets its DialogResult.
            _loading = new FrmLoading();
            _loading.ShowDialog();
        }
        private void UpdateLoading(string strInfo)
        {
            // Only calls made off the dialog's thread are forwarded. A call on the UI thread, or
            // with no dialog open, does nothing.
            if (_loading != null && _loading.InvokeRequired)
            {
                _loading.Invoke(new Action(() => _loading.Update(strInfo)));
            }
        }
        /// <summary>
        /// Called from the worker's completion handler and from the download thread; the null check
        /// skips a dialog that has already ended.
        /// </summary>
        private void KillLoading()
        {
            if (_loading != null)
            {
                // Closing and clearing the field both run on the dialog's own thread, so
                // UpdateLoading never sees a closed form that is still assigned. The dialog is
                // ended through its DialogResult, not disposed, inside its own ShowDialog: under
                // Mono, Close is refused while the main window is still the active one.
                _loading.Invoke(new Action(()=> { 
                    _loading.DialogResult = DialogResult.OK;
                    _loading = null;
                }));
            }
        }
        private void ShowControlWithThread(bool show)
        {
            // Passing true hides the label and false shows it. The call goes through
            // ThreadProcess.SetPropertyThreadSafe because UploadCloud calls it from the worker
            // thread.
            ThreadProcess.SetPropertyThreadSafe(lblProcessBackup, rq => rq.Visible, !show);
        }
        #endregion

    }
}
