/*
 * Borderless startup window that brings the program up to date and then launches it. On load it
 * reads the local version record, downloads the update manifest, and queues every listed version
 * newer than the installed one, or all of them when there is no record, oldest first. Packages
 * download one at a time, each completion starting the next. When the queue is empty, a
 * BackgroundWorker extracts each package over the program folder, runs its listed scripts against
 * the SQLite database and records the version. On completion the window saves the record if
 * anything downloaded, starts the main program and exits.
 */
namespace vBHXHUpd
{
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinProgressBar;
    using Ionic.Zip;
    using Localization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data.SQLite;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    public class FrmLoading : Form
    {
        /// <summary>
        /// Packages that downloaded without error, in download order; ApplyUpdates drains this
        /// queue on the worker thread.
        /// </summary>
        private Queue<VersionApp> downloadedVersions = new Queue<VersionApp>();
        /// <summary>
        /// Versions that CheckForUpdates selected from the manifest, which QueueDownloads then
        /// copies into downloadQueue.
        /// </summary>
        private Queue<VersionApp> newVersions = new Queue<VersionApp>();
        /// <summary>
        /// Downloads not yet started; DownloadNext takes one each time the previous download
        /// completes.
        /// </summary>
        private Queue<VersionApp> downloadQueue = new Queue<VersionApp>();
        private BackgroundWorker worker = new BackgroundWorker();
        /// <summary>
        /// Manual-reset and only ever set, never reset, so once StartWorker has set it every later
        /// WaitOne returns at once.
        /// </summary>
        private ManualResetEvent workerEvent = new ManualResetEvent(false);
        private UpdateAppLocal localInfo = new UpdateAppLocal();
        /// <summary>
        /// All three versions start from the same parsed value. installedVersion still equal to
        /// baseVersion means no local record was read, and downloadedVersion still equal to it
        /// means no package finished downloading.
        /// </summary>
        private Version installedVersion = new Version(LocalizedStrings.zNyWFSHl1P(344));
        private Version downloadedVersion = new Version(LocalizedStrings.zNyWFSHl1P(344));
        private Version baseVersion = new Version(LocalizedStrings.zNyWFSHl1P(344));
        /// <summary>
        /// Set in FrmLoading_Load from the directory of the first command-line argument.
        /// </summary>
        private string appDirectory = "";
        /// <summary>
        /// Set to 1 between a mouse-down and a mouse-up on the title label and 0 otherwise; mouseX
        /// and mouseY keep the press point in the label's coordinates.
        /// </summary>
        private int isDragging;
        private int mouseX;
        private int mouseY;
        private IContainer components = null;
        private Label lbInfo;
        private UltraProgressBar prcBar;
        private UltraPanel upTrank;
        private UltraButton btnClose;
        private UltraLabel lbTitle;
        private PictureBox pbImage;
        private Label lbPer;
        private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator activityIndicator;

        public FrmLoading()
        {
            try
            {
                this.InitializeComponent();
                // A non-empty app setting replaces CONST.linkXML as the manifest address; when the
                // setting is missing, the existing value stays.
                string link = ConfigurationManager.AppSettings[LocalizedStrings.zNyWFSHl1P(362)];
                if (!string.IsNullOrEmpty(link))
                {
                    CONST.linkXML = link;
                }
                this.prcBar.Value = 0;
                // Pressing and dragging the title label moves the borderless window.
                this.MoveObj(this.lbTitle, this);
                this.worker.WorkerReportsProgress = true;
                this.worker.WorkerSupportsCancellation = true;
                // DoWork runs ApplyUpdates off the UI thread; RunWorkerCompleted then saves the
                // record and starts the main program.
                this.worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
                this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
                this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds the Win32 CS_DROPSHADOW class style, so the borderless window draws a
                // shadow.
                createParams.ClassStyle |= 0x20000;
                return createParams;
            }
        }

        public UpdateAppLocal LoadLocal()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
            // The record file sits next to the executable. A missing file gives null, while a
            // malformed one throws to the caller.
            FileInfo info = new FileInfo(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\" + CONST.LocalVersionApp);
            if (info.Exists)
            {
                using (StreamReader reader = new StreamReader(info.FullName))
                {
                    return (UpdateAppLocal)serializer.Deserialize(reader);
                }
            }
            return null;
        }

        private void FrmLoading_Load(object sender, EventArgs e)
        {
            try
            {
                this.localInfo = this.LoadLocal();
                if (this.localInfo != null)
                {
                    // The last item is taken as the installed version, and ApplyUpdates appends
                    // versions in ascending order. An empty list makes Last throw, which the catch
                    // turns into an error and exit.
                    this.installedVersion = new Version(this.localInfo.item.Last<VersionAppLocal>().number);
                }
                this.appDirectory = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
                return;
            }
            // Runs after the try block, so a failed load has already exited and returned before
            // any download starts.
            this.CheckForUpdates();
        }

        private void CheckForUpdates()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateApp));
                WebClient webClient = new WebClient();
                UpdateApp app = null;
                string s = string.Empty;
                // Synchronous download, so the UI thread is blocked until the manifest arrives or
                // the call throws.
                s = webClient.DownloadString(CONST.linkXML).Trim();
                // DTDs are rejected and no external resource is resolved while the manifest is
                // parsed.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (TextReader reader = new StringReader(s))
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    app = (UpdateApp)serializer.Deserialize(xmlReader);
                }
                if (app != null)
                {
                    // Sorts by System.Version, not by text, so "1.10" comes after "1.9" and
                    // packages are applied oldest first.
                    foreach (VersionApp app2 in from c in app.item
                                                orderby new Version(c.number)
                                                select c)
                    {
                        // With installed version 2.3 and a manifest of 2.2, 2.3, 2.4 and 2.5, only
                        // 2.4 and 2.5 are queued. With no local record every entry is queued.
                        if (this.installedVersion.CompareTo(this.baseVersion) == 0 || new Version(app2.number).CompareTo(this.installedVersion) > 0)
                        {
                            this.newVersions.Enqueue(app2);
                        }
                    }
                    // Runs even with nothing new, because an empty queue goes straight to
                    // StartWorker and the main program still launches.
                    this.QueueDownloads(this.newVersions);
                }
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private void QueueDownloads(IEnumerable<VersionApp> urls)
        {
            try
            {
                foreach (VersionApp app in urls)
                {
                    this.downloadQueue.Enqueue(app);
                }
                this.lbInfo.Visible = true;
                this.lbPer.Visible = true;
                this.DownloadNext();
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private void DownloadNext()
        {
            try
            {
                // An empty queue ends the download chain and hands over to the worker.
                if (!this.downloadQueue.Any<VersionApp>())
                {
                    this.StartWorker();
                    return;
                }
                // A new WebClient is created per package, and the VersionApp is passed as user
                // state so the completion handler knows which version finished.
                WebClient client = new WebClient();
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.Client_DownloadProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.Client_DownloadFileCompleted);
                VersionApp app = this.downloadQueue.Dequeue();
                string linkUrl = app.linkUrl;
                // The local file name is the URL text from one character past the marker's last
                // position to the end; a URL without the marker gives the whole URL. ApplyUpdates
                // recomputes the name with the same expression to find the file, so the two must
                // stay identical.
                string str2 = linkUrl.Substring(linkUrl.LastIndexOf(".名") + 1, (linkUrl.Length - linkUrl.LastIndexOf(".名")) - 1);
                client.DownloadFileAsync(new Uri(linkUrl), Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\" + str2, app);
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private void StartWorker()
        {
            try
            {
                // The animated indicator replaces the percentage, since extraction reports no
                // progress.
                this.activityIndicator.Visible = true;
                this.lbPer.Visible = false;
                this.lbInfo.Text = "Đang tải...";
                // The guard stops RunWorkerAsync from being called while the worker is already
                // running, which would throw.
                if (!this.worker.IsBusy)
                {
                    this.worker.RunWorkerAsync();
                }
                // Releases any BtnClose_Click that is waiting on workerEvent.
                this.workerEvent.Set();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // A failed download is logged and skipped: it is neither applied nor counted in
                // downloadedVersion, and the chain carries on.
                if (e.Error != null)
                {
                    log2File.Log(e.Error);
                }
                else if (e.UserState != null)
                {
                    VersionApp userState = (VersionApp)e.UserState;
                    this.downloadedVersions.Enqueue(userState);
                    // Holds the most recent successful download, which Worker_RunWorkerCompleted
                    // compares with baseVersion.
                    this.downloadedVersion = new Version(userState.number);
                }
                this.DownloadNext();
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Scales the bar to the byte count. For example, 5,000 of 20,000 bytes sets
                // Maximum to 20000, Value to 5000 and the label to "25 %".
                double received = double.Parse(e.BytesReceived.ToString());
                this.prcBar.Maximum = (int)e.TotalBytesToReceive;
                // A zero byte count fills the bar instead of emptying it.
                if (received != 0.0)
                {
                    this.prcBar.Value = (int)received;
                }
                else
                {
                    this.prcBar.Value = this.prcBar.Maximum;
                }
                this.prcBar.Refresh();
                this.lbInfo.Text = LocalizedStrings.zNyWFSHl1P(524);
                this.lbPer.Text = e.ProgressPercentage.ToString() + " %";
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.ApplyUpdates();
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Version's != compares values. The record is rewritten whenever at least one package
            // downloaded, and it lists only the versions ApplyUpdates actually applied.
            if (this.downloadedVersion != this.baseVersion)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                StreamWriter writer = new StreamWriter(this.appDirectory + @"\" + CONST.LocalVersionApp);
                serializer.Serialize(writer, this.localInfo);
                writer.Close();
            }
            // The main program starts whatever the update outcome was, and the updater then exits.
            this.StartMainApplication();
            Application.Exit();
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void ApplyUpdates()
        {
            try
            {
                // Applies versions oldest first. The first failure stops the loop, so that version
                // and any later ones are neither applied nor recorded.
                while (this.downloadedVersions.Any<VersionApp>())
                {
                    VersionApp app = this.downloadedVersions.Dequeue();
                    string linkUrl = app.linkUrl;
                    string str2 = linkUrl.Substring(linkUrl.LastIndexOf(".名") + 1, (linkUrl.Length - linkUrl.LastIndexOf(".名")) - 1);
                    string packagePath = this.appDirectory + @"\" + str2;
                    // A package file that is missing is skipped without being recorded.
                    if (!File.Exists(packagePath))
                    {
                        continue;
                    }
                    // Extracts into Application.StartupPath, silently overwriting existing files.
                    bool succeeded = this.ExtractPackage(packagePath, Application.StartupPath);
                    if (succeeded)
                    {
                        // The zip is deleted only after a successful extraction.
                        File.Delete(this.appDirectory + @"\" + str2);
                        if (app.fileName != null)
                        {
                            foreach (string fileName in app.fileName)
                            {
                                FileInfo info = new FileInfo(this.appDirectory + @"\" + fileName);
                                // Each listed file that exists with exactly the ".dll" extension
                                // is run by ExecuteScript as SQL text. A failure marks the version
                                // failed, but the remaining listed files are still run.
                                if (info.Exists && info.Extension == ".dll")
                                {
                                    if (!this.ExecuteScript(info.FullName))
                                    {
                                        succeeded = false;
                                    }
                                }
                            }
                        }
                    }
                    if (!succeeded)
                    {
                        break;
                    }
                    if (this.localInfo != null)
                    {
                        // Records the applied version with today's short date;
                        // Worker_RunWorkerCompleted writes this list to disk.
                        this.localInfo.item.Add(new VersionAppLocal { number = app.number, dateModified = DateTime.Now.ToShortDateString() });
                    }
                    else
                    {
                        List<VersionAppLocal> items = new List<VersionAppLocal>();
                        items.Add(new VersionAppLocal { number = app.number, dateModified = DateTime.Now.ToShortDateString() });
                        this.localInfo = new UpdateAppLocal();
                        this.localInfo.item = items;
                    }
                }
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        private bool ExtractPackage(string zipPath, string targetDirectory)
        {
            try
            {
                ZipFile file = ZipFile.Read(zipPath);
                try
                {
                    // Overwrites existing files silently. A failure shows the error, starts
                    // application exit and returns false, which makes ApplyUpdates stop.
                    file.ExtractAll(targetDirectory, ExtractExistingFileAction.OverwriteSilently);
                    return true;
                }
                finally
                {
                    if (file != null)
                    {
                        file.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
                return false;
            }
        }

        private bool ExecuteScript(string path)
        {
            try
            {
                string text = File.ReadAllText(path);
                // The file is deleted before the SQL runs, so it is gone whether the script
                // succeeds or fails.
                File.Delete(path);
                SQLiteConnection cnn = new SQLiteConnection("Data Source=" + CONST.AppDB + ";Version=3");
                try
                {
                    cnn.Open();
                    SQLiteCommand command = new SQLiteCommand(cnn);
                    try
                    {
                        SQLiteTransaction transaction = cnn.BeginTransaction();
                        try
                        {
                            // The whole file runs as one command inside a transaction, so an error
                            // part way through rolls back every statement in it.
                            command.CommandText = text;
                            command.ExecuteNonQuery();
                            transaction.Commit();
                            return true;
                        }
                        catch (SQLiteException exception2)
                        {
                            transaction.Rollback();
                            CONST.ShowException(exception2);
                            Application.Exit();
                            // Queues the close prompt on the UI thread, because this code runs on
                            // the worker thread.
                            this.BeginInvoke(new Action(() => this.BtnClose_Click(null, null)));
                            return false;
                        }
                        catch (Exception exception3)
                        {
                            transaction.Rollback();
                            CONST.ShowException(exception3);
                            Application.Exit();
                            return false;
                        }
                        finally
                        {
                            command.Dispose();
                            transaction.Dispose();
                        }
                    }
                    finally
                    {
                        if (command != null)
                        {
                            command.Dispose();
                        }
                    }
                }
                finally
                {
                    if (cnn != null)
                    {
                        cnn.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
                return false;
            }
        }

        private void StartMainApplication()
        {
            try
            {
                Process process = new Process();
                // Starts CONST.BHXHFileStart as a separate process; a failure to start it is
                // shown, and the updater exits.
                process.StartInfo.FileName = CONST.BHXHFileStart;
                process.Start();
            }
            catch (Exception exception)
            {
                CONST.ShowException(exception);
                Application.Exit();
            }
        }

        public void MoveObj(Control control, Form form)
        {
            // FormDragger reads isDragging, mouseX and mouseY through owner, so all drags share
            // this form's drag state.
            FormDragger dragger = new FormDragger();
            dragger.form = form;
            dragger.owner = this;
            control.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            control.MouseUp += new MouseEventHandler(this.Control_MouseUp);
            control.MouseMove += new MouseEventHandler(dragger.OnPanelMouseMove);
            control.KeyDown += new KeyEventHandler(dragger.OnFormKeyDown);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            if (this.worker.IsBusy)
            {
                // Blocks only until StartWorker has set workerEvent.
                this.workerEvent.WaitOne();
            }
            // Yes requests worker cancellation and exits. No sets workerEvent so that any later
            // wait passes.
            if (MessageBox.Show(this, LocalizedStrings.zNyWFSHl1P(638), LocalizedStrings.zNyWFSHl1P(726), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (this.worker.WorkerSupportsCancellation)
                {
                    this.worker.CancelAsync();
                }
                Application.Exit();
            }
            else
            {
                this.workerEvent.Set();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The progress bar and the activity indicator share position (8, 0x5c),
        /// and the indicator stays hidden until StartWorker.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmLoading));
            this.lbInfo = new Label();
            this.prcBar = new UltraProgressBar();
            this.upTrank = new UltraPanel();
            this.btnClose = new UltraButton();
            this.lbTitle = new UltraLabel();
            this.pbImage = new PictureBox();
            this.lbPer = new Label();
            this.activityIndicator = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
            this.upTrank.ClientArea.SuspendLayout();
            this.upTrank.SuspendLayout();
            ((ISupportInitialize)this.pbImage).BeginInit();
            this.SuspendLayout();
            this.lbInfo.AutoEllipsis = true;
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbInfo.ForeColor = Color.White;
            this.lbInfo.Location = new Point(0x5e, 0x24);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(210, 0x2e);
            this.lbInfo.TabIndex = 4;
            this.lbInfo.Text = "Đang cài đặt...";
            this.lbInfo.TextAlign = ContentAlignment.MiddleLeft;
            appearance1.BackColor = Color.FromArgb(241, 226, 141);
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.ForeColor = Color.Transparent;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.prcBar.Appearance = appearance1;
            appearance2.BackColor = Color.FromArgb(247, 148, 30);
            appearance2.ForeColor = Color.Transparent;
            this.prcBar.FillAppearance = appearance2;
            this.prcBar.Location = new Point(8, 0x5c);
            this.prcBar.Name = "PrcBar";
            this.prcBar.Size = new Size(0x16b, 8);
            this.prcBar.TabIndex = 5;
            this.prcBar.Text = LocalizedStrings.zNyWFSHl1P(854);
            this.prcBar.UseAppStyling = false;
            appearance3.BackColor = Color.Black;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.upTrank.Appearance = appearance3;
            this.upTrank.ClientArea.Controls.Add(this.btnClose);
            this.upTrank.ClientArea.Controls.Add(this.lbTitle);
            this.upTrank.Dock = DockStyle.Top;
            this.upTrank.Location = new Point(0, 0);
            this.upTrank.Name = "upTrank";
            this.upTrank.Size = new Size(0x17a, 0x1a);
            this.upTrank.TabIndex = 6;
            this.upTrank.UseAppStyling = false;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance4.ImageBackground = Properties.Resources.CloseButtonImage();
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.btnClose.Appearance = appearance4;
            appearance5.BackColor = Color.FromArgb(224, 67, 67);
            this.btnClose.HotTrackAppearance = appearance5;
            this.btnClose.Location = new Point(0x160, 0);
            this.btnClose.Name = LocalizedStrings.zNyWFSHl1P(906);
            appearance6.BackColor = Color.FromArgb(153, 61, 61);
            this.btnClose.PressedAppearance = appearance6;
            this.btnClose.Size = new Size(0x1a, 0x1a);
            this.btnClose.TabIndex = 0;
            this.btnClose.UseAppStyling = false;
            this.btnClose.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnClose.Click += new EventHandler(this.BtnClose_Click);
            appearance7.BackColor = Color.Black;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance7.FontData.BoldAsString = LocalizedStrings.zNyWFSHl1P(928);
            appearance7.ForeColor = Color.White;
            appearance7.TextHAlignAsString = LocalizedStrings.zNyWFSHl1P(940);
            appearance7.TextVAlignAsString = LocalizedStrings.zNyWFSHl1P(956);
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.lbTitle.Appearance = appearance7;
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbTitle.Location = new Point(0, 0);
            this.lbTitle.Name = LocalizedStrings.zNyWFSHl1P(972);
            this.lbTitle.Size = new Size(0x17a, 0x1a);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "CẬP NHẬT JALRERO";
            this.lbTitle.UseAppStyling = false;
            this.pbImage.BackColor = Color.Transparent;
            this.pbImage.Image = Properties.Resources.LogoImage();
            this.pbImage.Location = new Point(8, 0x24);
            this.pbImage.Name = "PBImage";
            this.pbImage.Size = new Size(80, 0x2e);
            this.pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 7;
            this.pbImage.TabStop = false;
            this.lbPer.BackColor = Color.Transparent;
            this.lbPer.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lbPer.ForeColor = Color.White;
            this.lbPer.Location = new Point(310, 0x3e);
            this.lbPer.Name = "lbPer";
            this.lbPer.Size = new Size(0x3d, 0x14);
            this.lbPer.TabIndex = 8;
            this.lbPer.TextAlign = ContentAlignment.MiddleRight;
            this.activityIndicator.AnimationEnabled = true;
            this.activityIndicator.AnimationSpeed = 10;
            appearance8.BackColor = Color.FromArgb(241, 226, 141);
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance8.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance8.ForeColor = Color.Transparent;
            appearance8.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.activityIndicator.Appearance = appearance8;
            this.activityIndicator.CausesValidation = true;
            this.activityIndicator.Location = new Point(8, 0x5c);
            appearance9.BackColor = Color.FromArgb(233, 75, 22);
            appearance9.ForeColor = Color.Transparent;
            appearance9.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.activityIndicator.MarqueeFillAppearance = appearance9;
            this.activityIndicator.Name = "UltraActivityIndicator1";
            this.activityIndicator.Size = new Size(0x16b, 8);
            this.activityIndicator.TabIndex = 9;
            this.activityIndicator.TabStop = true;
            this.activityIndicator.UseAppStyling = false;
            this.activityIndicator.Visible = false;
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0x13, 0x93, 0x8e);
            this.BackgroundImage = Properties.Resources.FormBackgroundImage();
            base.ClientSize = new Size(0x17a, 0x71);
            base.Controls.Add(this.activityIndicator);
            base.Controls.Add(this.lbPer);
            base.Controls.Add(this.pbImage);
            base.Controls.Add(this.upTrank);
            base.Controls.Add(this.prcBar);
            base.Controls.Add(this.lbInfo);
            this.Cursor = Cursors.AppStarting;
            this.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "frmUpdate";
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmUpdate";
            base.TopMost = true;
            this.TransparencyKey = Color.Gainsboro;
            base.Load += new EventHandler(this.FrmLoading_Load);
            this.upTrank.ClientArea.ResumeLayout(false);
            this.upTrank.ResumeLayout(false);
            ((ISupportInitialize)this.pbImage).EndInit();
            this.ResumeLayout(false);
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            this.isDragging = 1;
            // Keeps the press point within the label. Because the label sits at the form's
            // top-left, this equals the offset from the window's corner.
            this.mouseX = e.X;
            this.mouseY = e.Y;
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            this.isDragging = 0;
        }

        private sealed class FormDragger
        {
            public FrmLoading owner;
            public Form form;

            public void OnPanelMouseMove(object sender, MouseEventArgs e)
            {
                if (this.owner.isDragging == 1)
                {
                    // With a press at (30, 10) and the cursor at screen point (530, 310), the
                    // window moves to (500, 300), so the grabbed point stays under the cursor.
                    this.form.SetDesktopLocation(Control.MousePosition.X - this.owner.mouseX, Control.MousePosition.Y - this.owner.mouseY);
                }
            }

            public void OnFormKeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape, when the title label has focus, disposes the window.
                    this.form.Dispose();
                }
            }
        }
    }
}
