/*
 * Entry point of the desktop application, plus extension methods that show and close a shared
 * loading form on the UI thread. Main sets the Vietnamese culture and allows one running instance
 * through a named mutex. It initializes the container and swaps in a replacement database from
 * backupDB before NHibernate is configured. It then loads logging and styles and, if a .bak file
 * is waiting in backupDB, restores it and rewrites department and personnel fields before
 * FrmCauHinh1 runs. The order matters: the container must exist before any IoC.Resolve, and the
 * database file is replaced before any service opens it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using vBHXH.Frm;
using nhibernateCor;
using nhibernateCor.Domain;
using System.Data;
using System.Net;
using System.Threading;
using vBHXH.Properties;
using vBHXH.Utils;
using System.ComponentModel;
using System.Configuration;
using nhibernateCor.IService;
using System.Collections.Generic;
using nhibernateDa;
using log4net.Config;
using Infragistics.Win.AppStyling;
using nhibernateHlp;
using vBHXH.Base;
using Ionic.Zip;
using vBHXH;
using NHibernate.Criterion;
using System.Web.Script.Serialization;
using System.Data.OleDb;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using NHibernate.SqlCommand;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Formatting = Newtonsoft.Json.Formatting;
using log4net;

namespace vBHXH
{
    static class Program
    {
        /// <summary>
        /// Holds the single loading form shared by ShowFrmWaiting and DisFrmWaiting; both methods
        /// read and write it only inside Invoke, on the thread that owns the passed control.
        /// </summary>
        public static FrmLoading FrmLoading;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowFrmWaiting(this object frm)
        {
            try
            {
                ((Control)frm).Invoke(new MethodInvoker(delegate
                {
                    // When a loading form already exists and is not disposed, it is reused, so
                    // repeated calls never stack windows.
                    if (FrmLoading != null && !FrmLoading.IsDisposed) return;
                    FrmLoading = new FrmLoading();
                    FrmLoading.Show();
                    FrmLoading.TopLevel = true;
                }));
            }
            catch (Exception ex)
            {
                // A non-Control argument fails at the cast, and a control without a window handle
                // fails in Invoke; either error is shown to the user.
                FormatProcess.ShowException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DisFrmWaiting(this object frm)
        {
            try
            {
                ((Control)frm).Invoke(new MethodInvoker(delegate
                {
                    // Returns when nothing is shown or the form never got a handle.
                    if (FrmLoading == null || !FrmLoading.IsHandleCreated) return;
                    FrmLoading.Close();
                    // Clearing the field lets the next ShowFrmWaiting create a fresh form.
                    FrmLoading = null;
                }));
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            // Sets vi-VN as the culture for formatting and for the UI on the main thread, which
            // runs the whole application.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("vi-VN");
            // Turns off HTTP 100-Continue handshakes only when the proxy config file exists.
            if (File.Exists(CONST.ConfigProxy))
            {
                ServicePointManager.Expect100Continue = false;
            }

            if (Properties.Settings.Default.isRestart)
            {
                Properties.Settings.Default.isRestart = false;
                Properties.Settings.Default.Save();
                // The flag is cleared and saved first, so the pause happens once per restart.
                // Because it comes before the mutex check, a previous instance still shutting down
                // has three seconds to release the named mutex.
                Thread.Sleep(3000);
            }

            //Chỉ khởi chạy 1 lần
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(false, Application.ProductName))
            {
                try
                {
                    // A zero timeout returns at once; false means another process holds the mutex
                    // named after Application.ProductName.
                    if (mutex.WaitOne(0, false))
                    {
                        //bật giao diện đồ họa
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        // Khởi tạo windosor container
                        Bootstrapper.InitializeContainer();

                        // A replacement database is applied only when both the backupDB folder and
                        // the database file inside it exist.
                        if (Directory.Exists(Application.StartupPath + @"\backupDB") && File.Exists(Application.StartupPath + @"\backupDB\RENRATIAFullData.dll"))
                        {
                            string fileDb = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"Database\RENRATIAFullData.dll");
                            string fileNew = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"backupDB\RENRATIAFullData.dll");
                            string backup = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"backupDB\");


                            // backup lai db goc, hien dialog hoi nguoi dung co xoa ban theo DB moi
                            if (File.Exists(Application.StartupPath + @"\backupDB\ok.txt"))
                            {
                                // With ok.txt present, the current database is zipped into
                                // backupDB under a "ddMMyyyyHHmm" timestamp name before the user
                                // is asked.
                                using (ZipFile zip1 = new ZipFile())
                                {
                                    zip1.AddFile(fileDb, "");
                                    zip1.Save(backup + DateTime.Now.ToString("ddMMyyyyHHmm") + ".zip");
                                }
                                // Hien thi cau hoi
                                if (MessageBox.Show("CSDL bạn đang dùng không tương thích với phần mềm.\n Bạn có muốn sử dụng CSDL chuẩn của phần mềm BHXH?\n (Nếu bạn đồng ý, hãy tiến hành xuất dữ liệu ra excel trước khi bấm đồng ý)", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                                    DialogResult.Yes)
                                {
                                    // Overwrites the live database only if the user answers Yes.
                                    File.Copy(fileNew, fileDb, true);
                                }
                                // The replacement file is deleted whatever the answer, so the
                                // check above fails on the next start and the prompt appears only
                                // once.
                                File.Delete(fileNew);

                            }
                            else
                            {
                                // Copy DB moi vao roi xoa thu muc backupDB
                                File.Copy(fileNew, fileDb, true);
                                // Without ok.txt, the new database replaces the live one silently
                                // and is then removed.
                                File.Delete(fileNew);
                            }
                        }

                        // Khởi tạo Nhibernate
                        Bootstrapper.InitializeNhibernate();

                        //Khoi tao Log4net
                        string pathlog4net = Application.StartupPath + ConfigurationManager.AppSettings["pathlog4net"];

                        // The setting is appended directly to StartupPath, so it must begin with a
                        // path separator; ConfigureAndWatch also reloads logging when that file
                        // changes.
                        XmlConfigurator.ConfigureAndWatch(new FileInfo(pathlog4net));

                        // The style library is read from the embedded resource "vBHXH." plus
                        // Resources.StyleFile and is skipped when no such resource exists.
                        using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Format("vBHXH.{0}", Resources.StyleFile)))
                            if (stream != null)
                                StyleManager.Load(stream);
                        #region  Kiem tra su thay doi thu muc
                        // The department service comes from the container, so InitializeContainer
                        // and InitializeNhibernate must have run first.
                        var svPB = nhibernateHlp.IoC.Resolve<Ins_phongbanService>();
                        var temp = ((IBaseService<ns_phongban, int>)svPB).GetAll();
                        string startupPath = String.Format(@"{0}\backupDB\", System.Windows.Forms.Application.StartupPath);
                        // Directory.GetFiles throws if backupDB does not exist at this point.
                        var files = Directory.GetFiles(startupPath);
                        // Picks the first path ending in ".bak" that does not contain
                        // "Backup_Default_Database_", so default database backups are never
                        // restored here.
                        var file = System.Linq.Enumerable.FirstOrDefault(files, d => d.EndsWith(".bak") && !d.Contains("Backup_Default_Database_"));

                        if (file != null)
                        {
                            // Services for the types listed in BackupBase.objectsBackup are looked
                            // up in the referenced "sddata" assembly, the same one holding the
                            // NHibernate mappings.
                            var assname = Assembly.GetExecutingAssembly().GetReferencedAssemblies().FirstOrDefault(r => r.Name.Equals("sddata"));

                            Assembly assembly = Assembly.Load(assname);
                            fBS formBS = new fBS();
                            var serviceObjs = BackupBase.objectsBackup;
                            var dicv2 = ProcessData.GetIServices(formBS, serviceObjs.Select(x => x.Name).ToArray(), assembly);
                            // FileTime ticks in the folder name give each run its own temporary
                            // extraction folder.
                            string tempFolder = string.Format(@"{0}\{1}_{2}", Path.GetTempPath(), Application.ProductName, DateTime.Now.ToFileTime());
                            if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);
                            try
                            {
                                ProcessData.unZipBackupFile(file, tempFolder);
                                formBS.Restore(dicv2, tempFolder);
                                Directory.Delete(tempFolder, true);
                                // Moving the .bak out of backupDB into the startup folder keeps
                                // the file name and prevents the same restore, and the field
                                // rewrites below, from running again.
                                File.Move(file, string.Format(@"{0}\{1}", Application.StartupPath, file.Split('\\').LastOrDefault() ?? "fail"));
                            }
                            catch (Exception ex)
                            {
                                log2File.WriteLog(ex, null);
                                ZMessageNotify.OkError("Vui lòng liên hệ Norrodor TB để cập nhật dữ liệu", "Thông báo!");

                                // On failure Main returns before Application.Run, so the
                                // application exits. The .bak stays in backupDB and the restore is
                                // tried again on the next start; the temp folder is left in place.
                                return;
                            }

                            //Update ma Phong ban
                            temp = ((IBaseService<ns_phongban, int>)svPB).GetAll();
                            // Department rows are reloaded after the restore, and parent codes are
                            // recomputed from the root level, ChaId 0, before being saved.
                            UpdateMaPhongBan(temp, 0);
                            svPB.Update(temp);
                            log2File.WriteLog("Hoàn thành tiến trình insert dữ liệu - Update mã phòng ban!", null);
                            var svHoso = nhibernateHlp.IoC.Resolve<Ins_hosonhansuService>();
                            var hosonhansu = ((IBaseService<ns_hosonhansu, int>)svHoso).GetAll() ?? new List<ns_hosonhansu>();
                            hosonhansu.ForEach(ns =>
                            {
                                // Drops the first two characters of the value when it is longer
                                // than three, for example "79001" becomes "001"; values of three
                                // characters or fewer, null or empty are left as they are.
                                ns.NoiKhamChuaBenh = ConvertProcess.IsNotNullOrEmpty(ns.NoiKhamChuaBenh) && ns.NoiKhamChuaBenh.Length > 3
                                    ? ns.NoiKhamChuaBenh.Substring(2)
                                    : ns.NoiKhamChuaBenh;
                                // The contact phone value moves into DienThoai and SoDienThoaiLH
                                // is emptied.
                                ns.DienThoai = ns.SoDienThoaiLH;
                                ns.SoDienThoaiLH = "";
                            });
                            svHoso.Update(hosonhansu);
                            log2File.WriteLog("Hoàn thành tiến trình tách mã nơi KCB!", null);
                        }

                        #endregion
                        // Runs the message loop with FrmCauHinh1 while this instance still holds
                        // the mutex.
                        Application.Run(new FrmCauHinh1());

                    }
                    else
                    {
                        // Shown when another instance already holds the mutex; this process then
                        // ends without opening the main form.
                        MessageBox.Show(Resources.WarningAppIsRunning);
                    }


                }
                finally
                {
                    //giải phóng bộ nhớ mutex
                    if (mutex != null)
                    {
                        // Runs even when startup throws, so the handle is closed on every path out
                        // of the using block.
                        mutex.Close();
                    }
                }
            }



        }
        /// <summary>
        /// Walks the department tree from the nodes whose ChaId equals chaId and sets each node's
        /// MaPBCha to its parent's Ma, or to an empty string at the root level. For example, with
        /// root 1 (Ma "A"), child 2 (ChaId 1, Ma "B") and grandchild 3 (ChaId 2): node 1 gets "",
        /// node 2 gets "A", and the recursion for 2 gives node 3 the value "B". ChaId links must
        /// form a tree rooted at 0: a node whose parent id is missing is never reached, and a loop
        /// would recurse without end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void UpdateMaPhongBan(List<ns_phongban> data, int chaId)
        {
            foreach (var pb in data.Where(c => c.ChaId == chaId))
            {
                // Inside the recursion chaId is always the ID of an existing node, so First finds
                // the parent.
                pb.MaPBCha = chaId == 0 ? string.Empty : data.First(c => c.ID == chaId).Ma.ToString();
                foreach (var temp in data.Where(c => c.ChaId == pb.ID))
                {
                    temp.MaPBCha = pb.Ma.ToString();
                    UpdateMaPhongBan(data, temp.ID);
                }
            }

        }
        // Backup database to explorer
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void bgwInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result holds the bool from ProcessDBServer; if DoWork threw, reading Result rethrows
            // that error instead.
            if ((bool)e.Result)
            {
                MessageBox.Show(@"Dữ liệu đã được backup vào thư mục ");
            }
            else MessageBox.Show("Quá trình backup dữ liệu không thành công!");
            // The application exits after either message.
            Application.Exit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void bgwInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            DatabaseProcess databaseProcess = new DatabaseProcess();
            // Runs on the worker thread, and its bool return value becomes the worker's Result.
            e.Result = databaseProcess.ProcessDBServer();
        }
    }
}
