using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Start
{
    /// <summary>
    /// The main window's exit, the unit profile's general tab after a login, the parent codes of a department tree
    /// restored from a .bak at start, and the paged transaction history's statuses.
    /// </summary>
    [Collection("data")]
    public class MiscTests : IDisposable
    {
        /// <summary>
        /// Used for every reflective lookup of a private instance field or method in this class.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Process server;

        public MiscTests()
        {
            Data.DataFixture.Init();
            server = LoginTests.SignInServer("http://127.0.0.1:18136/");
            DangNhap.Uri = "http://127.0.0.1:18136";
            Directory.CreateDirectory("Config");
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }

        [Fact]
        public void OK_on_the_main_windows_exit_question_ends_the_program()
        {
            // Both are set on the UI thread and read here only after it has been joined.
            var texts = new List<string>();
            FrmCauHinh1 start = null;
            // As Program.Main: FrmCauHinh1 in its own message loop, whose load logs in and shows the main window.
            var ui = new Thread(() =>
            {
                start = new FrmCauHinh1();
                // Runs the private login step when the start form loads, as the program's own
                // start does.
                start.Load += (s, e) => typeof(FrmCauHinh1).GetMethod("DangNhap", Private).Invoke(start, null);
                using (var dialogs = new Declarations.Dialogs())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Only visible forms whose Tag is still null are taken, so each form is
                        // handled once. ToList copies the list first, so a close during the loop
                        // does not change the collection being walked.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Tag == null).ToList())
                        {
                            if (f is DangNhap)
                            {
                                // Marked before the click, so a tick that runs while the login is
                                // still under way skips this form instead of filling and clicking
                                // it again.
                                f.Tag = this;
                                ((Control)typeof(DangNhap).GetField("txtTaiKhoan", Private).GetValue(f)).Text = "demo";
                                ((Control)typeof(DangNhap).GetField("txtMatKhau", Private).GetValue(f)).Text = "123456";
                                ((Button)typeof(DangNhap).GetField("btnDangNhap", Private).GetValue(f)).PerformClick();
                            }
                            else if (f is FormMainXp)
                            {
                                f.Tag = this;
                                // Closing the main window raises its exit question. The test
                                // passes only if answering it ends the whole message loop.
                                f.Close(); // Alt+F4; Dialogs answers OK to the question
                            }
                        }
                    };
                    timer.Start();
                    // Returns only when the start form's loop ends. The texts are taken while
                    // Dialogs is still alive inside the using.
                    Application.Run(start);
                    texts = dialogs.Texts;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waits up to sixty seconds. On a timeout, Application.Exit is invoked on the UI
            // thread so the loop ends and the second Join returns, and the assert below then
            // fails.
            bool ended = ui.Join(60000);
            if (!ended) start.Invoke(new MethodInvoker(Application.Exit));
            ui.Join();
            Assert.True(ended);
            // The question's text is matched on its ending only, since whatever comes before the
            // colon is not checked.
            Assert.Contains(texts, t => t.EndsWith(": Bạn có muốn thoát chương trình không?"));
        }

        [Fact]
        public void The_waiting_form_opens_from_a_window_and_closes_again_more_than_once()
        {
            var program = typeof(DangNhap).Assembly.GetType("vBHXH.Program");
            // Read anew each time, because the waiting form is kept in a static field that the
            // close step sets back to null.
            Func<object> loading = () => program.GetField("FrmLoading").GetValue(null);
            using (var dialogs = new Declarations.Dialogs())
            using (var window = new Form())
            {
                window.Show();
                // Run twice to show that a second open works after the first form was closed and
                // its field cleared.
                for (var i = 0; i < 2; i++)
                {
                    program.GetMethod("ShowFrmWaiting").Invoke(null, new object[] { window });
                    Assert.True(((Form)loading()).Visible);
                    program.GetMethod("DisFrmWaiting").Invoke(null, new object[] { window });
                    Assert.Null(loading());
                }
                // Neither open nor close may have raised any dialog.
                Assert.Empty(dialogs.Texts);
            }
        }

        [Fact]
        public void The_unit_profiles_general_tab_shows_the_logins_province_and_its_BHXH_office()
        {
            using (var form = new DangNhap())
                Assert.True(form.Login("demo", "123456"));
            bool exit = false;
            using (var main = LoginTests.WithoutSchedule(new FormMainXp(ref exit, 0)))
                ((Thread)typeof(FormMainXp).GetField("_threadExportReport", Private).GetValue(main)).Join();

            using (var host = new Declarations.ScreenHost())
            {
                var profile = new ThongTinDonVi();
                // Hosting the control in the window is what loads the general tab's lists and
                // values.
                ControlsProcess.AddControlToPanel(host.Window, profile);
                var general = (ThongTinChung)typeof(ThongTinDonVi).GetField("usercontrol_Thongtinchung", Private).GetValue(profile);
                Assert.Equal("Thành phố Hà Nội", ((Control)typeof(ThongTinChung).GetField("cbbTinhThanhPho", Private).GetValue(general)).Text);
                Assert.Equal("Bảo hiểm xã hội quận Ba Đình", ((Control)typeof(ThongTinChung).GetField("cbbMaQuanHuyen", Private).GetValue(general)).Text);
            }
        }

        [Fact]
        public void A_three_level_department_tree_restored_from_a_bak_at_start_keeps_its_parent_codes()
        {
            var departments = IoC.Resolve<Ins_phongbanService>();
            // Three levels linked both by ChaId and by parent code. The top level has an empty
            // parent code.
            var top = departments.CreateNew(new ns_phongban { Ma = "PB36A", Ten = "Khối văn phòng", CongTyId = "DV0001", MaPBCha = "" });
            var mid = departments.CreateNew(new ns_phongban { Ma = "PB36B", Ten = "Phòng Kế toán", CongTyId = "DV0001", ChaId = top.ID, MaPBCha = "PB36A" });
            var low = departments.CreateNew(new ns_phongban { Ma = "PB36C", Ten = "Tổ Lương", CongTyId = "DV0001", ChaId = mid.ID, MaPBCha = "PB36B" });
            string dir = Path.Combine(Path.GetTempPath(), "vbhxh-bak-" + Guid.NewGuid().ToString("N"));
            // Writes a backup package of company DV0001's data into the temporary folder and
            // returns its path.
            string package = BackupBase.Backup(this, dir, "DV0001");

            // As Program.Main restores backupDB\*.bak, then mends the parent codes.
            var sddata = Assembly.Load(typeof(BackupBase).Assembly.GetReferencedAssemblies().First(r => r.Name == "sddata"));
            var formBS = new fBS();
            ProcessData.unZipBackupFile(package, Path.Combine(dir, "unzip"));
            // Restores the unzipped package through the services found in the sddata assembly for
            // each backed-up object name.
            formBS.Restore(ProcessData.GetIServices(formBS, BackupBase.objectsBackup.Select(x => x.Name).ToArray(), sddata), Path.Combine(dir, "unzip"));
            var temp = ((IBaseService<ns_phongban, int>)departments).GetAll();
            // The private parent-code step is run on every department, and the changed list is
            // then written back with Update.
            typeof(FrmCauHinh1).Assembly.GetType("vBHXH.Program").GetMethod("UpdateMaPhongBan", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { temp, 0 });
            departments.Update(temp);
            // The folder is removed before the asserts, so it goes whether or not they pass.
            Directory.Delete(dir, true);

            Assert.Equal("", departments.Getbykey(top.ID).MaPBCha);
            Assert.Equal("PB36A", departments.Getbykey(mid.ID).MaPBCha);
            Assert.Equal("PB36B", departments.Getbykey(low.ID).MaPBCha);
        }

        [Fact]
        public void The_paged_history_shows_and_counts_the_status_the_look_up_fetched()
        {
            // The rows below carry this company ID, the one the screen is given here.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV3601" };
            var history = IoC.Resolve<Ilichsugiaodich_dtService>();
            // As the send writes its rows (status "0"), two dossiers.
            foreach (var n in new[] { "1", "2" })
                history.Add(new List<lichsugiaodich_dt> { new lichsugiaodich_dt { IdRef = 3600 + int.Parse(n), SoHoSo = "HS36" + n, MaTraVe = "M36" + n, CT3 = "GT_600", HoanThanhHS = "0", CongTyId = "DV3601", Record = 0 } });
            // Both unfinished rows show as processing. The counts read success, processing and
            // error: 0, 2 and 0.
            Shows(new[] { "Đang xữ lý", "Đang xữ lý" }, new[] { "0", "2", "0" });
            // ECS_ThongTinChungTu's look-up: the first accepted; the screen opened again in the same run shows it.
            var accepted = history.GetBySoHoSo("HS361");
            accepted.HoanThanhHS = "1";
            // Stored under its return code. A new open of the screen must then show one success
            // and one still processing: 1, 1 and 0.
            history.UpdateByMaTraVe(accepted);
            Shows(new[] { "Thành cộng", "Đang xữ lý" }, new[] { "1", "1", "0" });
        }

        [Fact]
        public void The_transaction_history_of_ECS_ThongTinChungTu_groups_its_rows_by_place_and_keeps_them_read_only()
        {
            // The screen is opened under the Vietnamese culture.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV3701" };
            IoC.Resolve<Ilichsugiaodich_dtService>().Add(new List<lichsugiaodich_dt> { new lichsugiaodich_dt { IdRef = 3701, SoHoSo = "HS3701", MaTraVe = "M3701", CT1 = "PHS01", CT3 = "GT_600", CT4 = "Tờ khai 600", HoanThanhHS = "0", CongTyId = "DV3701", TrangThaiKy = true, TrangThaiGui = true } });
            using (var host = new Declarations.ScreenHost())
            {
                var screen = new frmLichsugiaodich();
                ControlsProcess.AddControlToPanel(host.Window, screen);
                var rows = ((UltraGrid)typeof(frmLichsugiaodich).GetField("ugLSGD", Private).GetValue(screen)).Rows;
                // The one row comes back as a group-by row, not a data row, named after the CT3
                // value.
                var group = (UltraGridGroupByRow)rows.Single();
                Assert.Equal("GT_600", group.Description);
                // The form-name cell of the grouped row cannot be edited.
                Assert.Equal(Activation.Disabled, group.Rows.Single().Cells["CT4"].Activation);
            }
        }

        /// <summary>
        /// Opens a new history screen on each call, so a second call shows the rows as they are
        /// stored at that moment. It compares the statuses in grid order and the three count
        /// labels, in the order success, processing and error.
        /// </summary>
        private static void Shows(string[] statuses, string[] counts)
        {
            using (var host = new Declarations.ScreenHost())
            {
                var screen = new frmLichsugiaodichNEW();
                ControlsProcess.AddControlToPanel(host.Window, screen);
                var rows = ((UltraGrid)typeof(frmLichsugiaodichNEW).GetField("ugLSGD", Private).GetValue(screen)).Rows;
                Assert.Equal(statuses, rows.Select(r => r.Cells["HoanThanhHS"].Text).ToArray());
                Func<string, string> label = name => ((Control)typeof(frmLichsugiaodichNEW).GetField(name, Private).GetValue(screen)).Text;
                Assert.Equal(counts, new[] { label("lbDaXuLyThanhCong"), label("lbDangXuLy"), label("lbLoi") });
            }
        }

        [Fact]
        public void The_registration_look_up_heads_its_columns_with_their_titles()
        {
            // Matches the culture the program sets.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN"); // as Program sets it
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV8501" };
            // A finished registration (TrangThai 1), so the screen asks the gateway nothing at its open.
            IoC.Resolve<Ilichsugiaodich_dkyService>().AddOrUpdate(new List<lichsugiaodich_dky> { new lichsugiaodich_dky { CongTyId = "DV8501", MessID = "M8501", ToKhai = "2590", ThoiGianGui = "2026-12-17 15:20:00", TrangThai = 1, SoHoSo = "HS8501" } });
            using (var host = new Declarations.ScreenHost())
            {
                var screen = new frmTraCuuDangKy();
                ControlsProcess.AddControlToPanel(host.Window, screen);
                var band = ((UltraGrid)typeof(frmTraCuuDangKy).GetField("ugLSGD", Private).GetValue(screen)).DisplayLayout.Bands[0];
                // Each caption is looked up by its column key, so the order of the expected titles
                // follows the order of the keys.
                Assert.Equal(new[] { "Tờ khai", "Thời gian tra cứu", "Mail", "Trạng Thai Phản hồi", "Kết Quả bước 1", "Kết Quả bước 2", "Kết Quả bước 3", "Số kết quả hồ sơ" },
                    new[] { "ToKhai", "ThoiGianGui", "Mail", "TiepNhan", "KQBuoc1", "KQBuoc2", "KQBuoc3", "SoHoSo" }.Select(k => band.Columns[k].Header.Caption).ToArray());
            }
        }
    }
}
