/*
 * Copies the program's database file out to a backup and stages one back in, checks for and
 * creates the SQL Server database, and runs the LocalDB command-line tool. Paths come from
 * CONST.AppDB and app settings, while the SQL connection and SMO Server are built lazily from the
 * configured connection string. RestoreDatabaseFromFile stores the source folder and file name in
 * fields, which GetPathFile, GetRestore and GetBackup read, so it must set them before those
 * helpers run. Most failures are shown through FormatProcess.ShowException and turned into false
 * or null, but BackupDatabase rethrows them.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace vBHXH.Utils
{
    /// <summary>
    /// Backs up and restores the program's database file, checks and creates the SQL Server database
    /// and manages the LocalDB instance. The connection and server objects are cached per instance,
    /// so later changes to the config are not seen.
    /// </summary>
    public class DatabaseProcess
    {
        private SqlConnection _sqlConnection;
        private Server _server;
        /// <summary>
        /// Set only by RestoreDatabaseFromFile. GetPathFile joins them, so until then they are
        /// null.
        /// </summary>
        private string _path, _file;

        /// <summary>
        /// Full path of the folder holding the database file, recomputed at each BackupDatabase and
        /// RestoreDatabase call.
        /// </summary>
        private string _path_db;

        /// <summary>
        /// Copied onto each Restore built by RestoreDatabaseFromFile as its progress-event step.
        /// </summary>
        public int PercentCompleteNotification { get; set; } = 10;
        public event ServerMessageEventHandler Complete;
        public event PercentCompleteEventHandler PercentComplete;
       

        private string GetConnectionString()
        {
            var connectionString = ConfigurationSettings.AppSettings["PathConnectionString"];
            return connectionString;
        }
        private SqlConnection GetSqlConnection()
        {
            // The connection is never opened here; callers read only its Database property, the
            // catalog named in the connection string.
            return _sqlConnection ?? (_sqlConnection = new SqlConnection(GetConnectionString()));
        }

        private Server GetServer()
        {
            if (_server != null)
                return _server;

            // Only the data source is carried into the ServerConnection, so any login or catalog
            // in the connection string is not passed to SMO.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(GetConnectionString());
            var serverConnection = new ServerConnection(builder.DataSource);
            _server = new Server(serverConnection);
            return _server;
        }
        private string GetPathFile()
        {
            // Creates the folder on demand. With _path still null this throws, so
            // RestoreDatabaseFromFile must have set it first.
            if (!Directory.Exists(_path))
                Directory.CreateDirectory(_path);
            return _path + @"\" + _file;
        }
        private Backup GetBackup(string databaseName, string description)
        {
            Backup backup = new Backup();
            backup.Action = BackupActionType.Database;
            backup.BackupSetDescription = description;
            backup.BackupSetName = "Database Backup of ";
            backup.Database = databaseName;
            // Initialize overwrites any backup sets already in the target file, so each backup
            // leaves one set.
            backup.Initialize = true;
            backup.Checksum = true;
            backup.ContinueAfterError = true;
            backup.ExpirationDate = DateTime.Now.AddDays(0);
            backup.LogTruncation = BackupTruncateLogType.Truncate;
            var deviceItem = new BackupDeviceItem(GetPathFile(), DeviceType.File);

            backup.Devices.Add(deviceItem);

            return backup;
        }
        private Restore GetRestore(string databaseName)
        {
            Restore restore = new Restore { Database = databaseName, Action = RestoreActionType.Database };
            restore.Devices.AddDevice(GetPathFile(), DeviceType.File);

            // ReplaceDatabase lets the restore overwrite a database of the same name, and
            // NoRecovery false leaves it online afterwards.
            restore.ReplaceDatabase = true;
            restore.NoRecovery = false;
            return restore;
        }

        #region Backup & Restore Db Litedb
        public void BackupDatabase(string fileName)
        {
            try
            {
                string DBFolder = this.GetDBFolder();
                string DbName = GetDBName();
                // The folder is made absolute against the current directory, so a relative
                // CONST.AppDB such as data\app.db resolves to <current dir>\data and the file
                // app.db.
                _path_db = Path.GetFullPath(DBFolder);

                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                string pathDb = string.Format(@"{0}\{1}", _path_db, DbName);
                // If the database file is missing nothing is copied and the method returns
                // normally, so the caller cannot tell a skipped backup from a done one.
                if (File.Exists(pathDb))
                {
                    // Without an overwrite flag, this copy throws if fileName already exists. That
                    // error is then wrapped below.
                    File.Copy(pathDb, fileName);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with an empty message and the original as inner
                // exception, so callers must read InnerException for the cause.
                Exception excption = new Exception("", ex);
                throw excption;
            }
        }
        public bool RestoreDatabase(string fileName)
        {
            try
            {
                string DBFolder = this.GetDBFolder();
                string DbName = GetDBName();
                _path_db = Path.GetFullPath(DBFolder);

                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    // Only the source file's folder is checked here. A missing source file
                    // surfaces as an exception from File.Copy and is reported as false.
                    return false;
                }
                string pathDb = string.Format(@"{0}\{1}", _path_db, DbName);
                // Restore only replaces an existing database file; when the target is absent it
                // returns false rather than creating it. The database is open, so the file is
                // staged in backupDB, where Program.Main swaps it in at the next start.
                if (File.Exists(pathDb))
                {
                    // The destination is backupDB under the current directory. Overwrite is on, so
                    // a previously staged file is replaced, and a missing backupDB folder makes
                    // the copy throw and return false.
                    File.Copy(fileName, string.Format(@"{0}\{1}", Path.GetFullPath("backupDB"), DbName), true);
                    return true;
                }
                return false;
            }
            catch (FailedOperationException ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return false;
            }
        }
        public bool CheckDatabaseExists()
        {
            try
            {
                // Any error, such as an unreachable server, is shown and reported as false, so
                // false does not distinguish a missing database from a failed check.
                var databaseName = GetSqlConnection().Database;
                var serverSql = GetServer();
                if (serverSql.Databases.Contains(databaseName))
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return false;
            }
        }
        #endregion

        #region function for sqlsever express localdb
        private string GetInstance()
        {
            var instanceName = ConfigurationSettings.AppSettings["InstanceName"];
            return instanceName;
        }

        private string GetAddressSqlLocalDB()
        {
            var addressSql = ConfigurationSettings.AppSettings["AddressSqlLocalDB"];
            return addressSql;
        }

        private string GetDBName()
        {
            var DbName = Path.GetFileName(CONST.AppDB);
            return DbName;
        }

        private string GetDBFolder()
        {
            var DbName = Path.GetDirectoryName(CONST.AppDB);
            return DbName;
        }
        public bool CreateInstance()
        {
            try
            {
                // ProcessIntance returns null on failure. Reading Length then throws, which is
                // caught below and gives false.
                var response = ProcessIntance("i");
                if (response.Length > 0 && response.Contains("success"))
                {
                    return true;
                }
                else if (response.Contains("instanceexists"))
                {
                    ProcessIntance("s");
                    ProcessIntance("d");
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return false;
            }
        }

        public string ProcessIntance(string activity)
        {
            try
            {
                var instanceName = GetInstance();
                var addressSql = GetAddressSqlLocalDB();
                // The configured tool path is wrapped in quotes, and the activity and instance
                // name are passed as /activity/instanceName, for example /i/name.
                var sqlLocalDb = @"""" + addressSql + @"""";
                var info = new ProcessStartInfo(sqlLocalDb,
                    @"/" + activity + @"/" + instanceName);
                using (var p = new Process())
                {
                    p.StartInfo = info;
                    // UseShellExecute must be false for output redirection to work.
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    // The method blocks until the tool exits and only then reads its whole
                    // standard output. Standard error is redirected but not read.
                    p.WaitForExit();
                    StreamReader sReader = p.StandardOutput;
                    var resultString = sReader.ReadToEnd();
                    sReader.Close();
                    return resultString;
                }
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return null;
            }
        }

        public bool RestoreDatabaseFromFile(string fileName)
        {
            var nameService = "MSSQL$VNPTBHXH";
            try
            {
                // Sets the fields GetPathFile reads, so GetRestore below builds its device from
                // this file.
                _path = Path.GetDirectoryName(Path.GetFullPath(fileName));
                _file = Path.GetFileName(fileName);
                string databaseName = GetSqlConnection().Database;

                var restore = GetRestore(databaseName);
                // The caller's handlers are attached to this Restore object, so they receive its
                // progress and completion events.
                restore.PercentCompleteNotification = PercentCompleteNotification;
                if (Complete != null)
                    restore.Complete += Complete;
                if (PercentComplete != null)
                    restore.PercentComplete += PercentComplete;


                var server = GetServer();
                ServiceController service = new ServiceController(nameService);
                // The named instance's Windows service is started when stopped or stopping, and
                // the code waits until it reports Running before using SMO.
                if (((service.Status.Equals(ServiceControllerStatus.Stopped)) | (service.Status.Equals(ServiceControllerStatus.StopPending))))
                {
                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running);
                }
                if (!server.Databases.Contains(databaseName))
                {
                    // When the database does not exist, the file is read as text and sent to the
                    // server as one batch through the SMO connection. When it exists, nothing is
                    // run and true is still returned.
                    string initDbContent = File.ReadAllText(fileName);
                    server.ConnectionContext.ExecuteNonQuery(initDbContent);
                }
                return true;
            }
            catch (FailedOperationException ex)
            {
                FormatProcess.ShowException(ex, false, "");
                return false;
            }
            catch (Exception e)
            {
                FormatProcess.ShowException(e, false, "");
                return false;
            }
        }

        public bool ProcessDBServer()
        {
            // A fresh instance is used, so handlers and PercentCompleteNotification set on this
            // object are not applied to that restore.
            DatabaseProcess processDbRestore = new DatabaseProcess();
            bool flag = false;

            // Element 0 of the command line is the program's path, so the file is looked up in a
            // Database folder beside the executable.
            string exeFolder = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
            if (processDbRestore.RestoreDatabaseFromFile(exeFolder + @"\Database\NORVOVAN_DATABASE.bak"))
            {
                flag = true;
            }
            return flag;
        }
        private static void SetPermissions(string dirPath)
        {
            var dInfo = new DirectoryInfo(dirPath);

            var currentUser = WindowsIdentity.GetCurrent();

            var dSecurity = dInfo.GetAccessControl();
            // Adds an allow rule for the current Windows user, inherited by subfolders and files,
            // on top of the rules already on the directory.
            dSecurity.AddAccessRule(new FileSystemAccessRule(
                currentUser.Name, FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));

            dInfo.SetAccessControl(dSecurity);
        }

        #endregion

    }
}
