/*
 * Checks the NHibernate-backed services as IoC resolves them on the database that DataFixture
 * prepares. The tests confirm that every implemented service interface resolves and that every
 * mapping reads against the built schema. They also cover create, update, read, import and
 * catalogue reloads as the screens call them. Several tests fix an all-or-nothing rule: a list
 * containing a null or id-less item leaves the stored rows as they were. Others cover sessions: a
 * worker thread reads through its own resolution, and closing the session factory and switching to
 * a fresh database copy drops what was written before.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using Xunit;

namespace vBHXH.Tests.Data
{
    /// <summary>
    /// The services as the container resolves them, on a temporary copy of the database.
    /// </summary>
    [Collection("data")]
    public class ServiceTests
    {
        /// <summary>
        /// xUnit creates an instance per test, so the fixture is initialised before each test runs.
        /// </summary>
        public ServiceTests()
        {
            DataFixture.Init();
        }

        [Fact]
        public void Every_service_interface_resolves_from_the_castle_section()
        {
            // This collects the interfaces in nhibernateCor.IService that some concrete class in
            // the same assembly implements, then resolves each one by invoking the generic
            // IoC.Resolve<T> through reflection.
            var types = typeof(Ins_chucvuService).Assembly.GetTypes();
            var served = types.Where(t => t.IsInterface && t.Namespace == "nhibernateCor.IService"
                && types.Any(c => c.IsClass && !c.IsAbstract && t.IsAssignableFrom(c))).ToList();
            var resolve = typeof(IoC).GetMethod("Resolve");

            // NotEmpty guards against the filter matching nothing, which would let Assert.All pass
            // with no checks at all.
            Assert.NotEmpty(served);
            Assert.All(served, t => Assert.IsAssignableFrom(t, resolve.MakeGenericMethod(t).Invoke(null, null)));
        }

        [Fact]
        public void The_built_database_matches_the_mappings()
        {
            // reading a row of each mapped class names its table and every mapped column
            var factory = IoC.Resolve<Ins_chucvuService>().SessonFactory;
            // A stateless session is enough because nothing is written; a missing table or column
            // makes that entity's select throw and fails the test.
            using (var session = factory.OpenStatelessSession())
                foreach (string entity in factory.GetAllClassMetadata().Keys)
                    session.CreateCriteria(entity).SetMaxResults(1).List();
        }

        [Fact]
        public void CreateNew_Update_Getbykey_read_back_what_was_written()
        {
            var svc = IoC.Resolve<Ins_chucvuService>();
            var created = svc.CreateNew(new ns_chucvu { Ma = "GD", Ten = "Giam doc" });
            // CreateNew returns the entity carrying its generated, non-zero ID.
            Assert.NotEqual(0, created.ID);

            // the screens pass an instance other than the one the session holds
            svc.Getbykey(created.ID);
            // The row is already loaded in the session by Getbykey, and Update must still write
            // this separate instance with the same ID.
            svc.Update(new ns_chucvu { ID = created.ID, Ma = "GD", Ten = "Tong giam doc" });

            Assert.Equal("Tong giam doc", svc.Getbykey(created.ID).Ten);
            // The predicate form of Single requires exactly one row with that ID, so the update
            // did not add a second row.
            Assert.Single(svc.GetAll(), x => x.ID == created.ID);
        }

        [Fact]
        public void Reads_see_what_a_service_wrote_through_its_own_session()
        {
            var svc = IoC.Resolve<Ins_chucvuService>();
            var row = svc.CreateNew(new ns_chucvu { Ma = "KT", Ten = "Ke toan" });
            // Loading the row first means the array overload of Update also meets a session that
            // already holds that ID.
            svc.Getbykey(row.ID);

            svc.Update(new[] { new ns_chucvu { ID = row.ID, Ma = "KT", Ten = "Ke toan truong" } });

            Assert.Equal("Ke toan truong", svc.Getbykey(row.ID).Ten);
            // Both the key lookup and Get_ByTen see the new name, so the write reaches later
            // queries.
            Assert.Equal(row.ID, svc.Get_ByTen("Ke toan truong").Single().ID);
        }

        [Fact]
        public void Query_by_IdRef_returns_only_the_rows_of_that_parent()
        {
            var svc = IoC.Resolve<ICapTheMau01_dtService>();
            svc.CreateNew(new CapTheMau01_dt { IdRef = 7001, HoTen = "A" });
            svc.CreateNew(new CapTheMau01_dt { IdRef = 7001, HoTen = "B" });
            svc.CreateNew(new CapTheMau01_dt { IdRef = 7002, HoTen = "C" });

            // OrderBy makes the comparison independent of the order the query returns; C under
            // 7002 must not appear.
            Assert.Equal(new[] { "A", "B" }, svc.GetAllByIdRef(7001).Select(x => x.HoTen).OrderBy(x => x));
            // An unknown reference yields an empty result, not null.
            Assert.Empty(svc.GetAllByIdRef(7999));
        }

        [Fact]
        public void Import_as_the_restore_calls_it_keeps_the_ids_and_replaces_stored_rows()
        {
            // svc is held as object because Import is reached by reflection on the runtime type;
            // the casts recover the typed API.
            object svc = IoC.Resolve<Ins_chucvuService>();
            var existing = ((Ins_chucvuService)svc).CreateNew(new ns_chucvu { Ma = "PGD", Ten = "Pho giam doc" });
            // The first item reuses the stored ID with a new Ten, and the second takes an ID 1000
            // higher and Index 3.
            IList items = new List<ns_chucvu>
            {
                new ns_chucvu { ID = existing.ID, Ma = "PGD", Ten = "Pho giam doc 1" },
                new ns_chucvu { ID = existing.ID + 1000, Ma = "TP", Ten = "Truong phong", Index = 3 },
            };
            // With WorkerReportsProgress set, any ReportProgress call Import makes on this worker
            // does not throw.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };

            // Import takes the items, a flag (true here) and the worker, and its bool result comes
            // back boxed.
            object res = svc.GetType().GetMethod("Import").Invoke(svc, new object[] { items, true, worker });

            var all = ((Ins_chucvuService)svc).GetAll();
            Assert.Equal(true, res);
            Assert.Equal("Pho giam doc 1", all.Single(x => x.ID == existing.ID).Ten);
            // The new row keeps the ID and Index it was given, so Import writes caller IDs as they
            // are.
            Assert.Equal(3, all.Single(x => x.ID == existing.ID + 1000).Index);
        }

        [Fact]
        public void Import_stores_nothing_when_an_item_fails()
        {
            var svc = IoC.Resolve<IbenhvienService>();
            int before = svc.GetAll().Count;
            // the second has no id, and benhvien ids are assigned by the caller
            IList items = new List<benhvien> { new benhvien { ID = Guid.NewGuid().ToString() }, new benhvien() };

            // Invoke wraps the failure in a TargetInvocationException, which ThrowsAny still
            // accepts.
            Assert.ThrowsAny<Exception>(() => svc.GetType().GetMethod("Import").Invoke(svc, new object[] { items, true, null }));
            // The count is unchanged, so the first, valid item was not kept either.
            Assert.Equal(before, svc.GetAll().Count);
        }

        [Fact]
        public void A_catalogue_reload_that_fails_part_way_keeps_the_stored_catalogue()
        {
            var svc = IoC.Resolve<Idm_thonService>();
            Assert.True(svc.InsertDB(new List<dm_thon> { new dm_thon { MA_XA = "00001", TenThon = "Thon 1" } }));

            // The null entry makes InsertDB return false rather than throw, and the catalogue
            // still reads "Thon 1" only, so the failed reload neither cleared it nor added "Thon
            // 2".
            Assert.False(svc.InsertDB(new List<dm_thon> { new dm_thon { MA_XA = "00001", TenThon = "Thon 2" }, null }));
            Assert.Equal(new[] { "Thon 1" }, svc.GetAll().Select(x => x.TenThon));
        }

        [Fact]
        public void The_other_catalogue_reloads_that_fail_part_way_keep_their_stored_rows()
        {
            // The same check for four more catalogues: a good reload returns true, a list ending
            // in null returns false, and exactly the first load's single row remains.
            // Assert.Single also assumes these tables start empty.
            var khoi = IoC.Resolve<Idm_KhoiKCBService>();
            Assert.True(khoi.InsertDB(new List<dm_KhoiKCB> { new dm_KhoiKCB { Ma_KhoiKCB = "K1" } }));
            Assert.False(khoi.InsertDB(new List<dm_KhoiKCB> { new dm_KhoiKCB { Ma_KhoiKCB = "K2" }, null }));
            Assert.Single(khoi.GetAll());
            var map = IoC.Resolve<Idm_cqqlmapService>();
            Assert.True(map.InsertDB(new List<dm_cqqlmap> { new dm_cqqlmap { Ma_CQQLMoi = "M1" } }));
            Assert.False(map.InsertDB(new List<dm_cqqlmap> { new dm_cqqlmap { Ma_CQQLMoi = "M2" }, null }));
            Assert.Single(map.GetAll());
            var cq = IoC.Resolve<Idanhmuc_cqquanlyBHXHService>();
            Assert.True(cq.InsertDB(new List<danhmuc_cqquanlyBHXH> { new danhmuc_cqquanlyBHXH { Ma = "C1" } }));
            Assert.False(cq.InsertDB(new List<danhmuc_cqquanlyBHXH> { new danhmuc_cqquanlyBHXH { Ma = "C2" }, null }));
            Assert.Single(cq.GetAll());
            var bc = IoC.Resolve<Idanhmuc_tempbaocaoService>();
            Assert.True(bc.InsertDB(new List<danhmuc_tempbaocao> { new danhmuc_tempbaocao { Ma = "B1" } }));
            Assert.False(bc.InsertDB(new List<danhmuc_tempbaocao> { new danhmuc_tempbaocao { Ma = "B2" }, null }));
            Assert.Single(bc.GetAll());
        }

        [Fact]
        public void The_301_confirmation_list_holds_the_301_forms_not_the_101_forms()
        {
            var svc = IoC.Resolve<IhosoService>();
            svc.CreateNew(new hoso { LoaiVanBan = "01", Ten = "Dang ky", Isdelete = false });
            svc.CreateNew(new hoso { LoaiVanBan = "301", Ten = "Xac nhan dong", Isdelete = false });

            // The 01 record is stored first so that the query has one to exclude. Comparing the
            // whole sequence also requires that no other 301 record is stored.
            Assert.Equal(new[] { "Xac nhan dong" }, svc.layTatCaHoSo_XacNhanDong_301().Select(x => x.Ten));
        }

        [Fact]
        public void Deleting_C65B_lines_by_id_removes_them()
        {
            var svc = IoC.Resolve<Ihs_C65BService>();
            // Add returns the new line's ID, which is then passed to Delete inside an array.
            int id = svc.Add(new hs_C65B { IdRef = 6501, Ngay = "01/01/2024" });

            svc.Delete(new[] { id });
            // With its only line deleted, GetList returns null for 6501.
            Assert.Null(svc.GetList("6501"));
        }

        [Fact]
        public void A_list_save_that_fails_part_way_saves_none_of_the_list()
        {
            var svc = IoC.Resolve<Ibc_sdld_dtService>();

            // The null second item fails the save, and the first item, with IdRef 7401, must not
            // be stored either.
            Assert.ThrowsAny<Exception>(() => svc.Add(new[] { new bc_sdld_dt { IdRef = 7401 }, null }));
            Assert.DoesNotContain(svc.GetAll(), x => x.IdRef == 7401);
        }

        [Fact]
        public void A_worker_thread_gets_its_own_session()
        {
            var svc = IoC.Resolve<Ins_chucvuService>();
            svc.CreateNew(new ns_chucvu { Ma = "NV", Ten = "Nhan vien" });
            // count starts at -1, so a thread that never assigns it fails the assertion.
            int count = -1;
            // The thread resolves the service itself, and it still reads the row that the test
            // thread created.
            var t = new Thread(() => count = IoC.Resolve<Ins_chucvuService>().GetAll().Count(x => x.Ten == "Nhan vien"));
            t.Start();
            t.Join();

            Assert.Equal(1, count);
        }

        [Fact]
        public void CloseSessionFactoryOn_the_full_path_reopens_on_the_swapped_database()
        {
            var svc = IoC.Resolve<Ins_chucvuService>();
            svc.CreateNew(new ns_chucvu { Ma = "X", Ten = "Before swap" });
            // The finally block closes the factory again and installs another fresh copy even if
            // the assertion fails, so later tests start on a usable database.
            try
            {
                // as Bootstrapper.InitializeNhibernateV320 after Program swaps the database file
                NHibernateSessionManager.Instance.CloseSessionFactoryOn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataFixture.SfPath));
                // UseDatabase points the program at a new copy from CopyDatabase, which does not
                // hold the row written above.
                DataFixture.UseDatabase(DataFixture.CopyDatabase());

                Assert.DoesNotContain(IoC.Resolve<Ins_chucvuService>().GetAll(), x => x.Ten == "Before swap");
            }
            finally
            {
                // This closes the factory by the SfPath value itself, unlike the combined path
                // used above.
                NHibernateSessionManager.Instance.CloseSessionFactoryOn(DataFixture.SfPath);
                DataFixture.UseDatabase(DataFixture.CopyDatabase());
            }
        }

        [Fact]
        public void UpdateStatusPath_stamps_the_accounts_and_reports_success()
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN"); // as Program sets it
            var svc = IoC.Resolve<ItaikhoanService>();
            // CreateNew returns the stored account, whose ID is used to read its UpdateDuongDan
            // back.
            var tk = svc.CreateNew(new taikhoan { TaiKhoan = "ketoan", CongTyId = "CT01" });

            // after a restore the screen warns about the signature whenever this is false
            Assert.True(svc.UpdateStatusPath());
            // A true result comes with UpdateDuongDan set on the stored account.
            Assert.NotNull(svc.Getbykey(tk.ID).UpdateDuongDan);
        }

        [Fact]
        public void Positions_added_together_without_a_code_get_distinct_codes()
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN"); // as Program sets it
            var svc = IoC.Resolve<Ins_chucvuService>();
            // None of the three has a Ma, so Add must produce the codes.
            var items = new[] { new ns_chucvu { Ten = "Truong ca" }, new ns_chucvu { Ten = "Pho ca" }, new ns_chucvu { Ten = "To truong" } };

            svc.Add(items);

            // Ma is read from the same instances passed to Add, so Add writes the generated codes
            // back onto them.
            Assert.Equal(3, items.Select(x => x.Ma).Distinct().Count());
        }

        [Fact]
        public void A_Ha_Noi_portal_reply_is_written_to_its_transaction_and_moves_the_sync_cursor()
        {
            var svc = IoC.Resolve<IlichsugiaodichHN_dtService>();
            // The transaction carries HN97 in both MesgID and TransmessIDHN, together with a CT7
            // timestamp.
            svc.Add(new[] { new lichsugiaodichHN_dt { MesgID = "HN97", TransmessIDHN = "HN97", DaLayDuLieuBHXH = 1, CT7 = "2024-03-01 10:00:00" } });

            // The reply for HN97 carries ma_loi E1, which must land in that transaction's Code.
            Assert.True(svc.UpdateTrangThai(new[] { new TransactionHNInfo { ma_loi = "E1", ten_loi = "Sai mã", mes_hn_id = "HN97" } }));
            Assert.Equal("E1", svc.GetAll().Single(x => x.MesgID == "HN97").Code);
            // getTimeLastUpdate then returns the CT7 text stored above.
            Assert.Equal("2024-03-01 10:00:00", svc.getTimeLastUpdate());
        }
    }
}
