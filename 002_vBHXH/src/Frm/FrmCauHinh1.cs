/*
 * Runs at startup as a hidden, borderless splash form that decides what the application does
 * before login. On load it may unpack a waiting update archive, compare the local version with the
 * latest one listed in a downloaded XML manifest, and either back up the data and launch the
 * external updater, or import any pending lookup-table files into the database. After that it
 * shows the login dialog and then the main window. UpdateDB maps each known file name to one of
 * the injected services, and DangNhap reads the static reLogin flag to choose between restarting
 * and exiting.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;
using vBHXHSig;

namespace vBHXH.Frm
{
    /// <summary>
    /// Hosts the whole startup sequence in its Load handler, so the form itself is never shown and
    /// acts only as a carrier for that work.
    /// </summary>
    public class FrmCauHinh1 : Form
    {
        /// <summary>
        /// Each service is resolved once in the constructor and is used by UpdateDB for exactly one
        /// known .xdb file name, to insert the rows parsed from that file.
        /// </summary>
        private readonly Idm_xaService idmxa;
        private readonly Idm_BenhDaiNgayService idmbdn;
        private readonly Idm_NganHangService idmnh;
        private readonly Idm_cqqlmapService idmcqqlmap;
        private readonly Idm_thonService idmthon;
        private readonly Idm_huyenService idmhuyen;
        private readonly Idm_KhoiKCBService idmkhoikcb;
        private readonly Idanhmuc_cqquanlyBHXHService idm_cqql;
        private readonly Idm_benhvienService idmbenhvien;
        private readonly Idm_cqBHXHService idmcqqlbhxh;
        private readonly Idanhmuc_tempbaocaoService idanhmuc_TempbaocaoService;
        private static readonly bool AutomaticChecking = true;

        public double versionCurrent = 0D;
        public double versionUpdate = 0D;
        /// <summary>
        /// Holds a folder name that is combined with Application.StartupPath wherever the
        /// pending-update files are listed or created.
        /// </summary>
        private string updatedb = CONST.UpdateDB;
        /// <summary>
        /// Read and cleared by DangNhap after the main window closes; when true the application
        /// restarts instead of exiting.
        /// </summary>
        public static bool reLogin = false;

        /// <summary>
        /// Designer container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraLabel lblProcess;
        private PictureBox pictureBox1;

        /// <summary>
        /// InitializeComponent runs first so the Load handler is wired before any service is
        /// resolved; every resolution goes through the shared IoC container.
        /// </summary>
        public FrmCauHinh1()
        {
            InitializeComponent();

            idmnh = IoC.Resolve<Idm_NganHangService>();
            idmbdn = IoC.Resolve<Idm_BenhDaiNgayService>();
            idmcqqlbhxh = IoC.Resolve<Idm_cqBHXHService>();
            idmcqqlmap = IoC.Resolve<Idm_cqqlmapService>();
            idmxa = IoC.Resolve<Idm_xaService>();
            idmthon = IoC.Resolve<Idm_thonService>();
            idmhuyen = IoC.Resolve<Idm_huyenService>();
            idmkhoikcb = IoC.Resolve<Idm_KhoiKCBService>();
            idm_cqql = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            idmbenhvien = IoC.Resolve<Idm_benhvienService>();
            idanhmuc_TempbaocaoService = IoC.Resolve<Idanhmuc_tempbaocaoService>();
        }

        /// <summary>
        /// Drives the startup order: unpack a pending update zip, then check the version, then
        /// either launch the updater or apply pending data files and log in. Any exception not
        /// handled inside is shown to the user and ends the application.
        /// </summary>
        private void FrmCauHinh1_Load(object sender, EventArgs e)
        {
            try
            {
                // The form only hosts the startup logic, so it hides itself at once and the user
                // sees the loading dialogs and login form instead.
                Hide();
                string upDateAuto = "";
                upDateAuto = ConfigurationManager.AppSettings["UpdateAuto"];
                // A missing or empty UpdateAuto setting stops here, before the zip, version and
                // data steps and before the login dialog.
                if (string.IsNullOrEmpty(upDateAuto))
                {
                    return;
                }
                // Uses the folder of the executable from the command line, so the Update subfolder
                // is looked up next to the running program.
                string appPath = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
                // An update zip left in the Update folder is applied before anything else, so the
                // version check below sees the unpacked files.
                if (File.Exists(appPath + "\\Update" + "\\" + CONST.ZipUpdateFile))
                {
                    // Closes only the first running process whose name equals the application name
                    // and blocks until it exits, so its files can be overwritten by the unzip.
                    foreach (Process process in Process.GetProcesses())
                    {
                        if (process.ProcessName.Equals(CONST.AppName))
                        {
                            process.CloseMainWindow();

                            process.WaitForExit();
                            break;
                        }
                    }

                    string file = appPath + "\\Update\\" + CONST.ZipUpdateFile;
                    // The zip is deleted only when unZip reports success; otherwise it stays in
                    // place and is tried again on the next launch.
                    if (ProcessData.unZip(file, Application.StartupPath))
                    {
                        try
                        {
                            // A failed delete is only logged, and startup continues with the
                            // already unpacked files.
                            File.Delete(appPath + "\\Update\\" + CONST.ZipUpdateFile);
                        }
                        catch (Exception ex)
                        {
                            log2File.WriteLog(ex);
                        }
                    }
                }
                //2.Tim phiên bản mới nhất của CLient bằng phương thức GetLatestVersion().  
                Version lastestVersion = GetLatestVersion();

                //3.Lấy phiên bản hiện tại của Client bằng phương thức GetLocalVersionNumber().
                Version localVersion = Information.GetLocalVersionNumber();

                //4.Kiểm tra xem client hiện tại có cần cập nhật phiên bản mới hay không.
                if (ShallIDownloadTheLatest(localVersion, lastestVersion) && upDateAuto == "1")
                {
                    //Thực thi file cập nhật
                    Process myProcess = new Process();
                    // The updater executable must exist before anything is backed up; without it
                    // the user is told to reinstall and the application closes.
                    if (File.Exists(CONST.UpdateFile))
                    {
                        if (BackupData())
                        {
                            log2File.WriteLog(string.Format("Phiên bản mới nhất: {0}", lastestVersion));
                            myProcess.StartInfo.FileName = CONST.UpdateFile;
                            myProcess.Start();
                        }
                        else
                        {
                            ZMessageNotify.OkError("Không sao lưu đươc dữ liệu.", "Thông báo!");
                        }
                        // Runs whether or not the backup succeeded, so this instance always closes
                        // and the updater (if started) works without it.
                        Application.Exit();
                    }
                    else
                    {
                        ZMessageNotify.OkError("Không tìm thấy: " + CONST.UpdateFile + "." + "Cài đặt lại phiên bản!", "Thông báo!");
                        Application.Exit();
                    }
                }
                else
                {
                    // Sets the Yes, No and Cancel captions used by message boxes for the rest of
                    // the session; Register applies them to later dialogs.
                    MessageBoxManager.Yes = "&Cập nhật";
                    MessageBoxManager.No = "&Bỏ qua";
                    MessageBoxManager.Cancel = "&Huỷ bỏ";
                    MessageBoxManager.Register();

                    // Ensures the pending-data folder exists so the file listing below does not
                    // throw on a first run.
                    if (!Directory.Exists(updatedb))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\" + updatedb);
                    }
                    // Every file in the folder is passed to UpdateDB, including ones whose names
                    // it does not recognise.
                    string[] fileList = Directory.GetFiles(Application.StartupPath + "\\" + updatedb);
                    // With no pending files the import is skipped and the login dialog opens at
                    // once.
                    if (fileList.Length > 0)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm("Tiến hành cập nhật dữ liệu", IntPtr.Zero);
                            // Login follows the import whatever boolean UpdateDB returns, because
                            // UpdateDB reports failures through that result rather than by
                            // throwing.
                            UpdateDB(fileList);
                            ZThreadLoadingFrm.CloseForm();
                            DangNhap();
                        }
                        catch (Exception ex)
                        {
                            // Only an exception from the loading dialog or the import lands here;
                            // the message is shown and the loading form is closed, and the login
                            // step is skipped.
                            ZMessageNotify.OkError("Có lỗi khi cập nhật dữ liệu, Chương trình sẽ đóng!", "Thông báo!");
                            ZThreadLoadingFrm.CloseForm();
                        }
                    }
                    else
                    {
                        DangNhap();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown by the steps above, shows it and ends the application,
                // so no partial startup continues.
                FormatProcess.ShowException(ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Builds a timestamped zip of the database file and the local version file under the
        /// user's local application data folder. It returns false instead of throwing, and in that
        /// case the temporary folder may be left behind.
        /// </summary>
        public bool BackupData()
        {
            try
            {
                // The name follows a year-month-day_hour-minute-second pattern, so backups sort by
                // time and two backups within the same second would share a name.
                var namefile = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".backup";

                string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\vBHXH\\backups\\" + namefile;
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                // A separate temporary folder, named from the current file time, gathers the
                // copies so that the zip holds only these files.
                string fdTemp = string.Format("{0}\\{1}_{2}", Path.GetTempPath(), "Data", DateTime.Now.ToFileTime());
                if (!Directory.Exists(fdTemp)) Directory.CreateDirectory(fdTemp);
                //sao lưu file dữ liệu
                string dataPath_1_0 = Application.StartupPath + "//" + CONST.AppDB;
                // Each file is copied only if it exists, so a missing database or version file
                // still yields a backup with whatever remains.
                if (File.Exists(dataPath_1_0))
                {
                    File.Copy(dataPath_1_0, fdTemp + "\\data.s3db");
                }

                //sao lưu file phiên bản
                string path_VersionApp = Application.StartupPath + "\\" + CONST.LocalVersionApp;
                if (File.Exists(path_VersionApp))
                {
                    File.Copy(path_VersionApp, fdTemp + "\\" + CONST.LocalVersionApp);
                }

                log2File.WriteLog(string.Format("Backup to XML ({0})", path));

                // Records the temporary database copy path in Config.tmp next to the executable,
                // alongside the zip written below.
                var backup = new BackupLog
                {
                    BackupAccount = "Backup to XML",
                    PathSave = fdTemp + "\\data.s3db"
                };
                backup.WriteLog(Application.StartupPath + "/Config.tmp");

                // Zips the whole temporary folder to the backup path, then removes the folder
                // recursively; a failure in either step returns false through the catch.
                ProcessData.ZipFolder(fdTemp, path);
                Directory.Delete(fdTemp, true);
                return true;
            }
            catch (Exception ex)
            {
                log2File.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads each pending .xdb file as XML, turns its rows into entities for the table its file
        /// name matches, inserts them through the matching service and deletes the file. A failed
        /// insert sets the result to false but the loop continues. An exception stops the loop and
        /// returns false, leaving the current and later files in place while earlier ones are
        /// already deleted.
        /// </summary>
        internal bool UpdateDB(string[] fileList)
        {
            try
            {
                // Stays true only while every InsertDB call reports success; one false from any
                // file makes the whole call return false.
                bool result = true;
                string fileNameReal = "";
                List<dm_xa> lstdm_xa = new List<dm_xa>();
                List<dm_BenhDaiNgay> lstdm_BenhDaiNgay = new List<dm_BenhDaiNgay>();
                List<dm_NganHang> lstdm_NganHang = new List<dm_NganHang>();
                List<danhmuc_cqquanlyBHXH> lstdm_cqquanlyBHXH = new List<danhmuc_cqquanlyBHXH>();
                List<dm_cqqlmap> lstdm_Cqqlmap = new List<dm_cqqlmap>();
                List<dm_thon> lstdm_thon = new List<dm_thon>();
                List<dm_huyen> lstdm_huyen = new List<dm_huyen>();
                List<dm_KhoiKCB> lstdm_KhoiKCB = new List<dm_KhoiKCB>();
                List<dm_benhvien> lstdm_benhvien = new List<dm_benhvien>();
                List<dm_cqBHXH> lstdm_cqBHXH = new List<dm_cqBHXH>();
                List<danhmuc_tempbaocao> lstdm_tempbaocao = new List<danhmuc_tempbaocao>();
                // Files are handled in the order Directory.GetFiles returns them; each list is
                // filled by a single branch, so the lists do not mix rows between tables.
                foreach (var file in fileList)
                {
                    fileNameReal = "";
                    fileNameReal = Path.GetFileName(file).Trim();
                    XElement doc;
                    // DTDs are parsed but no external resource is resolved, and entity expansion
                    // is capped at ten million characters. A file that is not well-formed XML,
                    // whatever its name, throws here and aborts the import.
                    using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, MaxCharactersFromEntities = 10000000 }))
                    {
                        doc = XElement.Load(reader);
                    }
                    log2File.WriteLog(string.Format("Update file-: {0}", file));
                    // Names are compared exactly and case-sensitively; a file matching no branch
                    // is parsed and logged but never deleted, so it is read again on every launch.
                    if (fileNameReal == "dm_xa.xdb")
                    {
                        dm_xa _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new dm_xa();
                            _m_source.ma_hc = item.Element("ma_hc").Value;
                            _m_source.ma_huyen = item.Element("ma_huyen").Value;
                            _m_source.ma_tinh = item.Element("ma_tinh").Value;
                            _m_source.ma_xa = item.Element("ma_xa").Value;
                            _m_source.ten_xa = item.Element("ten_xa").Value;
                            lstdm_xa.Add(_m_source);
                        }
                        // Each row needs every child element; a missing one makes .Value throw on
                        // null, which aborts the whole import through the outer catch.
                        bool kq = idmxa.InsertDB(lstdm_xa);
                        if (!kq)
                        {
                            result = false;
                        }
                        // The file is deleted even when the insert reported failure, so those rows
                        // are not retried on the next launch.
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_BenhDaiNgay.xdb")
                    {
                        dm_BenhDaiNgay _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new dm_BenhDaiNgay();
                            _m_source.Ten_BenhDaiNgay = item.Element("BenhDaiNgay").Value;
                            _m_source.MaBenh_ICD10 = item.Element("MABENH").Value;
                            _m_source.MaBenh_TT33 = item.Element("BenhNhom2").Value;
                            _m_source.MaBenh_TT34 = item.Element("GayNghi").Value;
                            _m_source.MaBenh_TT46 = item.Element("Mankn").Value;
                            lstdm_BenhDaiNgay.Add(_m_source);
                        }
                        bool kq = idmbdn.InsertDB(lstdm_BenhDaiNgay);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_NganHang.xdb")
                    {
                        // The bank file is read a second time as an XmlDocument and its rows are
                        // selected by the CNNGANHANG/Table path, so the XElement loaded above is
                        // not used for it.
                        XmlDocument doc1 = new XmlDocument();
                        doc1.XmlResolver = null;
                        doc1.LoadXml(File.ReadAllText(file));
                        XmlNodeList _List = doc1.SelectNodes("CNNGANHANG/Table");

                        foreach (XmlNode item in _List)
                        {
                            dm_NganHang _m_source = new dm_NganHang();
                            if (item["Ma_Tinh"].IsNotNullOrEmpty())
                                _m_source.Ma_Tinh = item["Ma_Tinh"].InnerText;

                            if (item["Ma_NganHang"].IsNotNullOrEmpty())
                                _m_source.Ma_NganHang = item["Ma_NganHang"].InnerText;

                            if (item["Ci_Name"].IsNotNullOrEmpty())
                                _m_source.Ci_Name = item["Ci_Name"].InnerText;

                            lstdm_NganHang.Add(_m_source);
                        }
                        // With no rows the file is neither inserted nor deleted, so an empty bank
                        // file stays in the folder.
                        if (lstdm_NganHang.Count > 0)
                        {
                            bool kq = idmnh.InsertDB(lstdm_NganHang);
                            if (!kq)
                            {
                                result = false;
                            }
                            File.Delete(file);
                        }

                    }
                    else if (fileNameReal == "dm_cqqlmap.xdb")
                    {
                        try
                        {
                            // A malformed row aborts the whole import through the outer catch,
                            // and the file is kept for the next launch.
                            foreach (var item in doc.Elements("HASH"))
                            {
                                dm_cqqlmap _m_source = new dm_cqqlmap();
                                _m_source.Ma_CQQLCu = item.Element("MA_CQQLCU").Value;
                                _m_source.Ma_CQQLMoi = item.Element("MA_CQQLMOI").Value;
                                lstdm_Cqqlmap.Add(_m_source);
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                        // Inserts the mapping rows first so that the fixed correction below
                        // applies to the freshly imported data.
                        bool kq = idmcqqlmap.InsertDB(lstdm_Cqqlmap);
                        if (!kq)
                        {
                            result = false;
                        }
                        // Opens its own connection to the application database file and applies
                        // one fixed mapping change in a transaction, so either the update is
                        // committed or it is rolled back.
                        using (SQLiteConnection con = new SQLiteConnection("Data Source=" + CONST.AppDB + ";Version=3;"))
                        {
                            con.Open();
                            var transaction = con.BeginTransaction();
                            using (SQLiteCommand command = con.CreateCommand())
                            {
                                try
                                {
                                    command.CommandText = "update dm_cqqlmap set MA_CQQLMOI='47034' where MA_CQQLCU='470156';";
                                    command.ExecuteNonQuery();
                                    transaction.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // On failure the update is rolled back, the error is shown and
                                    // the application is asked to exit.
                                    transaction.Rollback();
                                    FormatProcess.ShowException(ex);
                                    Application.Exit();
                                }
                                finally
                                {
                                    command.Dispose();
                                    transaction.Dispose();
                                }
                            }
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "danhmuc_thon.xdb")
                    {
                        // Unlike most branches, a bad row here is only shown to the user; the rows
                        // parsed before it are still inserted and the file is still deleted.
                        try
                        {
                            foreach (var item in doc.Elements("HASH"))
                            {
                                dm_thon _m_source = new dm_thon();
                                _m_source.MaTinh = item.Element("MaTinh").Value;
                                _m_source.MaHuyen = item.Element("MaHuyen").Value;
                                _m_source.MaXa = item.Element("MAXA").Value;
                                _m_source.MaThon = item.Element("MaThonMoi").Value;
                                _m_source.TenThon = item.Element("TenThonMoi").Value;
                                lstdm_thon.Add(_m_source);
                            }
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
                        }
                        bool kq = idmthon.InsertDB(lstdm_thon);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_huyen.xdb")
                    {
                        dm_huyen _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new dm_huyen();
                            _m_source.ma_hc = item.Element("ma_hc").Value;
                            _m_source.ma_huyen = item.Element("ma_huyen").Value;
                            _m_source.ma_tinh = item.Element("ma_tinh").Value;
                            _m_source.ten_huyen = item.Element("ten_huyen").Value;
                            lstdm_huyen.Add(_m_source);
                        }
                        bool kq = idmhuyen.InsertDB(lstdm_huyen);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_KhoiKCB.xdb")
                    {
                        dm_KhoiKCB _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new dm_KhoiKCB();
                            _m_source.Ma_KhoiKCB = item.Element("Ma_KhoiKCB").Value;
                            _m_source.Ten_KhoiKCB = item.Element("Ten_KhoiKCB").Value;
                            _m_source.Nhom = item.Element("Nhom").Value;
                            _m_source.Ma_DTKCB = item.Element("Ma_DTKCB").Value;
                            _m_source.Ten_DTKCB = item.Element("Ten_DTKCB").Value;
                            lstdm_KhoiKCB.Add(_m_source);
                        }
                        bool kq = idmkhoikcb.InsertDB(lstdm_KhoiKCB);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "danhmuc_cqquanlyBHXH.xdb")
                    {
                        danhmuc_cqquanlyBHXH _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new danhmuc_cqquanlyBHXH();
                            _m_source.Ma = item.Element("Ma").Value;
                            _m_source.Ten = item.Element("Ten").Value;
                            _m_source.ThanhPhoId = item.Element("ThanhPhoId").Value;
                            lstdm_cqquanlyBHXH.Add(_m_source);
                        }
                        bool kq = idm_cqql.InsertDB(lstdm_cqquanlyBHXH);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_benhvien.xdb")
                    {
                        XmlDocument doc1 = new XmlDocument();
                        doc1.XmlResolver = null;
                        doc1.LoadXml(File.ReadAllText(file));
                        XmlNodeList _List = doc1.SelectNodes("MA_BENH_VIEN/Table");

                        foreach (XmlNode item in _List)
                        {
                            dm_benhvien _m_source = new dm_benhvien();
                            // The combined code is split by position: for example "01234" gives
                            // ma_tinh "01" and ma_bv "234". A value shorter than five characters
                            // throws and aborts the import.
                            if (item["MATINH_MABV"].IsNotNullOrEmpty())
                            {
                                _m_source.ma_tinh = item["MATINH_MABV"].InnerText.Substring(0, 2);
                                _m_source.ma_bv = item["MATINH_MABV"].InnerText.Substring(2, 3);
                            }
                            if (item["TEN_MA_BV"].IsNotNullOrEmpty())
                                _m_source.ten_bv = item["TEN_MA_BV"].InnerText;

                            lstdm_benhvien.Add(_m_source);
                        }
                        bool kq = idmbenhvien.InsertDB(lstdm_benhvien);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_cqBHXH.xdb")
                    {
                        dm_cqBHXH _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new dm_cqBHXH();
                            _m_source.ma_co_quan_bhxh = item.Element("ma_co_quan_bhxh").Value;
                            _m_source.ten_co_quan_bhxh = item.Element("ten_co_quan_bhxh").Value;
                            _m_source.ma_tinh_tp = item.Element("ma_tinh_tp").Value;
                            _m_source.ten_tinh_tp = item.Element("ten_tinh_tp").Value;
                            lstdm_cqBHXH.Add(_m_source);
                        }
                        bool kq = idmcqqlbhxh.InsertDB(lstdm_cqBHXH);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                    else if (fileNameReal == "dm_tempBaocao.xdb")
                    {
                        danhmuc_tempbaocao _m_source;
                        foreach (var item in doc.Elements("HASH"))
                        {
                            _m_source = new danhmuc_tempbaocao();
                            // Only the exact text "0" means false; any other value, for example
                            // "1" or an empty string, sets LaCha to true.
                            _m_source.LaCha = item.Element("LaCha").Value == "0" ? false : true;
                            _m_source.Ten = item.Element("Ten").Value;
                            _m_source.TenCha = item.Element("TenCha").Value;
                            // stt and loai must be integers; a non-numeric value makes Int32.Parse
                            // throw, which aborts the whole import.
                            _m_source.STT = Int32.Parse(item.Element("stt").Value);
                            _m_source.Loai = Int32.Parse(item.Element("loai").Value);
                            lstdm_tempbaocao.Add(_m_source);
                        }
                        bool kq = idanhmuc_TempbaocaoService.InsertDB(lstdm_tempbaocao);
                        if (!kq)
                        {
                            result = false;
                        }
                        File.Delete(file);
                    }
                }
                // False when any InsertDB call failed; files of unknown name do not affect it.
                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged with a fixed message and reported as false rather than
                // rethrown, so the caller cannot tell a parse error from a failed insert.
                log2File.WriteLog(ex, "Lỗi cập nhật cơ sở dữ liệu.");
                return false;
            }
        }

        /// <summary>
        /// Shows the login dialog and, on OK, runs the main window modally. Every path ends the
        /// process with Exit or Restart, so control never comes back to a usable splash form.
        /// </summary>
        private void DangNhap()
        {
            try
            {
                bool Exit = false;
                DangNhap frm = new DangNhap();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The constructor sets Exit through the ref argument; when it comes back true
                    // the main window is never shown and the application exits.
                    var frm_main = new FormMainXp(ref Exit, frm.Timer());
                    if (!Exit)
                    {
                        frm_main.ShowDialog();
                        // Checked only after the modal main window closes, so whatever set the
                        // flag during the session decides between restarting and exiting.
                        if (reLogin)
                        {
                            // The flag is cleared and the main form disposed, marshalled to its
                            // own thread if required, before Restart starts a new process.
                            reLogin = false;
                            if (!frm_main.IsDisposed)
                            {
                                if (frm_main.InvokeRequired) frm_main.Invoke(new MethodInvoker(() =>
                                {
                                    frm_main.Dispose();
                                }));
                                else frm_main.Dispose();
                            }
                            Application.Restart();
                        }
                        else Application.Exit();
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                Application.Exit();
            }
        }

        private Version GetLatestVersion()
        {
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(UpdateApp));
                var webClient = new WebClient();
                UpdateApp _updateApp = null;
                string xmlString = string.Empty;
                // The download is trimmed before parsing; a network or parse error falls to the
                // catch below.
                xmlString = webClient.DownloadString(CONST.linkXML).Trim();

                using (TextReader reader = new StringReader(xmlString))
                {
                    _updateApp = (UpdateApp)xmlSerializer.Deserialize(reader);
                }
                if (_updateApp != null && _updateApp.item.Count > 0)
                    return new Version(_updateApp.item.Last().number);
                else
                    return new Version("0.0.0.1");
            }
            catch (Exception ex)
            {
                return new Version("0.0.0.1");
            }
        }

        private bool ShallIDownloadTheLatest(Version localVersion, Version latestVersion)
        {
            //Tiến hành kiểm tra version hiện tại 
            if (localVersion.CompareTo(latestVersion) < 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches by substring, so any process whose name contains the given text counts, except
        /// names that also contain "vshost".
        /// </summary>
        private bool IsProcessOpen(string name)
        {
            foreach (Process clsProcess in Process.GetProcesses())
            {
                if (clsProcess.ProcessName.Contains(name) && !clsProcess.ProcessName.Contains("vshost"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Releases the designer container before the base form disposes its own handle and
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 255 by 108 borderless splash with a stretched loading image above a
        /// bottom-docked label. It shows the wait cursor, stays off the taskbar and wires Load to
        /// the startup handler.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblProcess = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProcess
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblProcess.Appearance = appearance1;
            this.lblProcess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProcess.Location = new System.Drawing.Point(0, 66);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new System.Drawing.Size(255, 42);
            this.lblProcess.TabIndex = 0;
            this.lblProcess.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::vBHXH.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(98, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(58, 58);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // FrmCauHinh1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(240)))), ((int)(((byte)(241)))));
            this.ClientSize = new System.Drawing.Size(255, 108);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblProcess);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCauHinh1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmCauHinh1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
