using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Backup
{
    /// <summary>
    /// The backup and restore of the data: the copy of the database file (QTHT_BackupData / QTHT_RestoreData) and the
    /// package of one XML file per table (BackupBase, fBS) that Program.Main restores from backupDB\*.bak at start.
    /// </summary>
    [Collection("data")]
    public class BackupRestoreTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh folder, which
        /// Dispose deletes with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "vbhxh-backup-" + Guid.NewGuid().ToString("N"));
        private readonly string oldDir = Environment.CurrentDirectory;

        public BackupRestoreTests()
        {
            // Init does its work once per run behind its lock, so calling it from every
            // constructor is cheap; later tests see the rows earlier ones left in the shared
            // database copy.
            DataFixture.Init();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The current directory goes back before the delete, because two tests point it into
            // dir.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void A_file_backup_holds_the_database_and_its_restore_is_staged_for_the_next_start()
        {
            // The program's folder: its database and the backupDB folder Program.Main swaps in from.
            Directory.CreateDirectory(Path.Combine(dir, "Database"));
            Directory.CreateDirectory(Path.Combine(dir, "backupDB"));
            string db = Path.Combine(dir, "Database", "RENRATIAFullData.dll");
            // A copy, so the company-name changes below never touch the database the runner ships.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "RENRATIAFullData.dll"), db);
            Environment.CurrentDirectory = dir;
            SetCompanyName(db, "Công ty A");
            var process = new DatabaseProcess();

            // No Backup folder is made beforehand, so the test also expects BackupDatabase to
            // create it; CompanyName opening the .BKP shows it is a plain SQLite copy of the
            // database.
            string file = Path.Combine(dir, "Backup", "15-12-2026_10-00-00_vBHXH_Backup.BKP");
            process.BackupDatabase(file);
            Assert.Equal("Công ty A", CompanyName(file));

            SetCompanyName(db, "Tên đã đổi");
            // The restore reports success, yet the asserts below expect the live database to keep
            // the renamed company and the backed-up one to wait in backupDB for the next start.
            Assert.True(process.RestoreDatabase(file));

            Assert.Equal("Tên đã đổi", CompanyName(db));
            Assert.Equal("Công ty A", CompanyName(Path.Combine(dir, "backupDB", "RENRATIAFullData.dll")));
        }

        [Fact]
        public void A_restore_without_the_database_in_place_is_refused()
        {
            // Only Backup exists under dir, with no Database folder, and the .BKP is empty;
            // RestoreDatabase must answer false rather than throw.
            Directory.CreateDirectory(Path.Combine(dir, "Backup"));
            string file = Path.Combine(dir, "Backup", "x.BKP");
            File.WriteAllText(file, "");
            Environment.CurrentDirectory = dir;

            Assert.False(new DatabaseProcess().RestoreDatabase(file));
        }

        [Fact]
        public void A_backup_package_restored_at_start_brings_back_the_departments_and_staff()
        {
            var departments = IoC.Resolve<Ins_phongbanService>();
            var staff = IoC.Resolve<Ins_hosonhansuService>();
            var dept = departments.CreateNew(new ns_phongban { Ma = "PB-SL", Ten = "Phòng sao lưu", CongTyId = "DV0001" });
            // The staff row points at the new department through PhongBanId, which the restore
            // must keep (checked after the restore).
            var person = ((IBaseService<ns_hosonhansu, int>)staff).CreateNew(
                new ns_hosonhansu { Ma = "NV-SL", HoTen = "Nguyễn Văn Lưu", CongTyId = "DV0001", PhongBanId = dept.ID });

            string package = BackupBase.Backup(this, Path.Combine(dir, "backupDB"), "DV0001");
            Assert.True(File.Exists(package));

            // Both rows are deleted, and the Null check proves it, so finding them again later can
            // only come from the restore, under the same IDs.
            Assert.True(departments.Delete_ByID(dept.ID));
            Assert.True(staff.DeleteByID(person.ID));
            Assert.Null(departments.Getbykey(dept.ID));

            Restore(package);

            Assert.Equal("Phòng sao lưu", departments.Getbykey(dept.ID).Ten);
            var back = ((IBaseService<ns_hosonhansu, int>)staff).Getbykey(person.ID);
            Assert.Equal("Nguyễn Văn Lưu", back.HoTen);
            Assert.Equal(dept.ID, back.PhongBanId);
        }

        [Fact]
        public void Departments_read_before_the_restore_are_read_again_as_the_backup_has_them()
        {
            var departments = IoC.Resolve<Ins_phongbanService>();
            var dept = departments.CreateNew(new ns_phongban { Ma = "PB-DT", Ten = "Phòng Kế toán", CongTyId = "DV0001" });
            string package = BackupBase.Backup(this, Path.Combine(dir, "backupDB"), "DV0001");
            // The rename happens after the package is made, so the package holds "Phòng Kế toán"
            // and the database "Phòng Tài vụ".
            dept.Ten = "Phòng Tài vụ";
            departments.Update(dept);

            departments.GetAll(); // as Program.Main reads them before the restore, on the same thread
            Restore(package);

            // Fails if the read before the restore leaves the renamed department cached and served
            // again.
            Assert.Equal("Phòng Kế toán", departments.GetAll().Single(x => x.ID == dept.ID).Ten);
        }

        /// <summary>As Program.Main restores a package: the services of BackupBase.objectsBackup in sddata, fBS.Restore.</summary>
        private void Restore(string package)
        {
            // The services live in the sddata assembly, the same one the session configuration
            // maps; it is found among BackupBase's references and loaded by that name.
            var sddata = Assembly.Load(typeof(BackupBase).Assembly.GetReferencedAssemblies().First(r => r.Name == "sddata"));
            var formBS = new fBS();
            var services = ProcessData.GetIServices(formBS, BackupBase.objectsBackup.Select(x => x.Name).ToArray(), sddata);
            string temp = Path.Combine(dir, "unzip");
            // The package is unzipped into its own folder first, since fBS.Restore reads the
            // unzipped files from there, not the zip.
            ProcessData.unZipBackupFile(package, temp);
            formBS.Restore(services, temp);
        }

        [Fact]
        public void The_backup_screens_settings_file_keeps_each_value_under_its_section_and_key()
        {
            string file = Path.Combine(dir, "ConfigInfo.txt");
            var config = new FileConfigProcess(file);
            config.WriteValue("BackupLocal", "PathCloud", "/tmp/a");
            config.WriteValue("CloudAccount", "PathCloud", "/vBHXH");
            // The second write to BackupLocal/PathCloud replaces /tmp/a rather than adding a line,
            // and the CloudAccount value under the same key stays apart.
            config.WriteValue("BackupLocal", "PathCloud", "/tmp/b");

            Assert.Equal("/tmp/b", config.ReadValue("BackupLocal", "PathCloud"));
            // A new instance reads the file again, so the value was saved to disk; the lower-case
            // section and key show that names match regardless of case.
            Assert.Equal("/vBHXH", new FileConfigProcess(file).ReadValue("cloudaccount", "pathcloud"));
            // A key that was never written reads as an empty string, not null, and so does a value
            // written as null.
            Assert.Equal("", config.ReadValue("BackupLocal", "NameBackup"));
            config.WriteValue("CloudAccount", "PathCloud", null);
            Assert.Equal("", config.ReadValue("CloudAccount", "PathCloud"));
        }

        private static string CompanyName(string file)
        {
            // Reads the file with SQLite directly, not through NHibernate, so it works on the .BKP
            // and on either database copy alike.
            using (var c = new SQLiteConnection("Data Source=" + file + ";Version=3;"))
            {
                c.Open();
                using (var cmd = new SQLiteCommand("select TenCongTy from thongtincongty", c))
                    return (string)cmd.ExecuteScalar();
            }
        }

        private static void SetCompanyName(string file, string name)
        {
            using (var c = new SQLiteConnection("Data Source=" + file + ";Version=3;"))
            {
                c.Open();
                // Insert or replace on ID DV0001 sets the name whether or not that row is there
                // yet.
                using (var cmd = new SQLiteCommand("insert or replace into thongtincongty (ID, TenCongTy) values ('DV0001', @p)", c))
                {
                    cmd.Parameters.AddWithValue("@p", name);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
