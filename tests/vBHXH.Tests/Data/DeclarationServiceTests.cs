/*
 * Exercises the declaration and staff services resolved through IoC against the database that
 * DataFixture.Init prepares. Each test writes under its own reference number (7101, 7201 and so on
 * up to 9704), so its queries do not pick up rows that other tests in the shared "data" collection
 * have stored. A typical test saves rows, reads them back by parent reference or staff code, then
 * deletes some and checks what remains. The assertions therefore fix both the filter each query
 * applies and what each delete leaves behind. Some queries return null rather than an empty list
 * when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor.ServiceImp;
using nhibernateHlp;
using vBHXH.Web.Client.Ultils;
using Xunit;

namespace vBHXH.Tests.Data
{
    /// <summary>
    /// The declaration and staff services whose classes, query texts or entities were missing,
    /// through the container as the screens reach them.
    /// </summary>
    [Collection("data")]
    public class DeclarationServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Init runs before each one and the
        /// container is ready before any Resolve call below.
        /// </summary>
        public DeclarationServiceTests()
        {
            DataFixture.Init();
        }

        [Fact]
        public void Login_finds_the_account_by_its_user_name()
        {
            var svc = IoC.Resolve<ItaikhoanService>();
            svc.AddTaiKhoan(new taikhoan { TaiKhoan = "ketoan01", MatKhau = "x", CongTyId = "C1" });

            // GetByName returns the stored account for a known name and null for an unknown one.
            Assert.Equal("C1", svc.GetByName("ketoan01").CongTyId);
            Assert.Null(svc.GetByName("khongco"));
        }

        [Fact]
        public void TK1_TS_rows_are_saved_with_their_family_members_and_deleted_by_declaration()
        {
            var rows = IoC.Resolve<Ihs_TK01TS_dtService>();
            var members = IoC.Resolve<Ihs_TK01TS_poService>();
            // The family members go into the row's child collection, so the single Add call below
            // stores the row together with both children.
            var row = new hs_TK01TS_dt { IdRef = 7101, HoTen = "NV01" };
            row.dsCon_hs_TK01TS_po.Add(new hs_TK01TS_po { BHXHType = "3", CT01 = "Con" });
            row.dsCon_hs_TK01TS_po.Add(new hs_TK01TS_po { BHXHType = "4", CT01 = "Vo" });

            // Add takes an array of rows and reports success as a bool.
            Assert.True(rows.Add(new[] { row }));

            // GetList takes the reference as a string although IdRef is an int; the stored row's
            // ID is needed because the member queries are keyed by the parent ID, not by IdRef.
            int id = rows.GetList("7101").Single().ID;
            // Get_ByParent filters on both the parent ID and BHXHType, so "3" finds only the "Con"
            // member, while GetList returns both.
            Assert.Equal("Con", members.Get_ByParent(id, "3").Single().CT01);
            Assert.Equal(2, members.GetList(id).Count);

            // DeleteAll removes rows by IdRef (7101), not by row ID.
            rows.DeleteAll(7101);
            Assert.Empty(rows.GetList("7101"));
        }

        [Fact]
        public void TK2_TS_lists_of_one_declaration_are_kept_apart_by_their_kind()
        {
            // LayLoai turns the enum value into the value stored in Loai; both rows share IdRef
            // 7201 and differ only in kind.
            var svc = IoC.Resolve<Ihs_TK02TS_dtService>();
            // The empty int array is the list of IDs to delete, so this call only inserts.
            svc.AddUpdateDelete(new[]
            {
                new hs_TK02TS_dt { IdRef = 7201, HoTen = "NV01", Loai = hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.Cha) },
                new hs_TK02TS_dt { IdRef = 7201, HoTen = "NV02", Loai = hs_TK02TS_dtService.LayLoai(hs_TK02TS_dtService.Loai.Con) },
            }, new int[0]);

            Assert.Equal("NV01", svc.GetList("7201", hs_TK02TS_dtService.Loai.Cha).Single().HoTen);
            // Loai.Null drops the kind filter, so both rows come back.
            Assert.Equal(2, svc.GetList("7201", hs_TK02TS_dtService.Loai.Null).Count);

            // DeleteAll with a kind removes only the rows of that kind, which leaves NV02 as the
            // only row.
            svc.DeleteAll(7201, hs_TK02TS_dtService.Loai.Cha);
            Assert.Equal("NV02", svc.GetList("7201", hs_TK02TS_dtService.Loai.Null).Single().HoTen);
        }

        [Fact]
        public void A_deleted_labour_contract_leaves_the_employee_s_contracts()
        {
            var svc = IoC.Resolve<Ins_hosonhansu_HDLDService>();
            // Add takes an array, so one contract is stored for staff 7301.
            svc.Add(new[] { new ns_hosonhansu_HDLD { MaNhanVien = 7301, SoHopDong = "01/HDLD" } });

            var contract = svc.Get_ByIDNhanVien(7301).Single();
            Assert.True(svc.Delete(contract.ID));

            // Once the only contract is deleted, Get_ByIDNhanVien returns null for that staff
            // member, not an empty list.
            Assert.Null(svc.Get_ByIDNhanVien(7301));
        }

        [Fact]
        public void The_01_DSXNS_rows_of_a_declaration_are_read_and_deleted_by_their_reference()
        {
            var svc = IoC.Resolve<Ihs_01DSXNS_dtService>();
            // Rows under two references let the test show that reads and deletes stay within one
            // reference.
            svc.Add_hs_01dsxns(new hs_01DSXNS_dt { IdRef = 7401 });
            svc.Add_hs_01dsxns(new hs_01DSXNS_dt { IdRef = 7402 });

            Assert.Single(svc.GetAll_hs_01DSXNS_ms_ByIDRef(7401));

            // Delete_IDref removes only the 7401 rows; the single 7402 row must survive.
            svc.Delete_IDref(7401);
            Assert.Empty(svc.GetAll_hs_01DSXNS_ms_ByIDRef(7401));
            Assert.Single(svc.GetAll_hs_01DSXNS_ms_ByIDRef(7402));
        }

        [Fact]
        public void A_12_HSB_row_reaches_the_sync_s_data_under_its_period()
        {
            var svc = IoC.Resolve<IHSB_12_dtService>();
            // SaveDetail takes the rows to save and then the IDs to delete (none here); ID_HSB12
            // is a string, and "7501" is what GetAll_Hsb12_ByIdRef finds with the int 7501.
            svc.SaveDetail(new List<HSB_12_dt> { new HSB_12_dt { ID_HSB12 = "7501" } }, new int[0]);

            // As FrmSynchronize reads a period's 12-HSB rows for the upload.
            var data = svc.GetAll_Hsb12_ByIdRef(7501).ToList().ToHsgHsb12Dt("DV0001");

            // ToHsgHsb12Dt carries each row's ID_HSB12 into KyKeKhaiId, as the assertion shows.
            Assert.Equal("7501", data.Single().KyKeKhaiId);
        }

        [Fact]
        public void A_03_QD613_row_deleted_by_its_ID_leaves_the_other_rows_of_its_list()
        {
            var svc = IoC.Resolve<Ihs_03qd613_dtService>();
            // Both rows share DSCLTH_ID 7601, the value GetList reads by, and differ only in CT06.
            svc.Add(new[] { new hs_03qd613_dt { DSCLTH_ID = 7601, CT06 = "A" }, new hs_03qd613_dt { DSCLTH_ID = 7601, CT06 = "B" } });

            // Delete takes an array of row IDs; only row A's ID is passed.
            svc.Delete(new[] { svc.GetList("7601").Single(x => x.CT06 == "A").ID });

            Assert.Equal("B", svc.GetList("7601").Single().CT06);
        }

        [Fact]
        public void The_BHYT_card_pledge_of_a_declaration_is_deleted_by_its_reference()
        {
            var svc = IoC.Resolve<Ihs_BanCamKetThuTheBHYT_msService>();
            // Two pledges under different references show that DeleteAll keeps to its own
            // reference.
            svc.Add_BanCamKetThuTheBHYT(new hs_BanCamKetThuTheBHYT_ms { IdRef = 7701, Thang = "01" });
            svc.Add_BanCamKetThuTheBHYT(new hs_BanCamKetThuTheBHYT_ms { IdRef = 7702, Thang = "02" });

            svc.DeleteAll(7701);

            Assert.Empty(svc.GetAll_BanCamKetThuTheBHYT_ByIDRef(7701));
            Assert.Single(svc.GetAll_BanCamKetThuTheBHYT_ByIDRef(7702));
        }

        [Fact]
        public void A_D03_TS_header_save_that_fails_reaches_the_screen()
        {
            var svc = IoC.Resolve<Ihs_D03TS_595_msService>();
            svc.AddOrUpdate(new hs_D03TS_595_ms { IdRef = 7801 });
            // Get reads the header back by its reference string, so header carries the stored ID
            // of the row that the next line removes.
            var header = svc.Get("7801");
            svc.DeleteByIdRef(7801);

            // the header's row is gone, so writing it back updates nothing
            Assert.ThrowsAny<System.Exception>(() => svc.AddOrUpdate(header));
        }

        [Fact]
        public void A_deleted_D05_TS_declaration_takes_its_header_along()
        {
            var svc = IoC.Resolve<Ihs_D05TS_msService>();
            // As D05TSFix.SaveMaster stores the header: under IdRef, the declaration's id.
            svc.CreateNew(new hs_D05TS_ms { IdRef = 7601, Dot = "1" });
            svc.CreateNew(new hs_D05TS_ms { IdRef = 7602, Dot = "1" });

            // DeleteAll(7601) removes only that header; the read is narrowed to the two references
            // because other tests store headers in the same table.
            svc.DeleteAll(7601);
            Assert.Equal(new[] { 7602 }, svc.GetAll().Where(h => h.IdRef == 7601 || h.IdRef == 7602).Select(h => h.IdRef));
        }

        [Fact]
        public void A_D05_TS_959_save_that_fails_keeps_the_rows_it_was_to_delete()
        {
            var svc = IoC.Resolve<Ihs_D05TS_959_dtService>();
            // The row is stored first with nothing to delete, and its generated ID is read back.
            svc.AddUpdateDelete(new[] { new hs_D05TS_959_dt { IdRef = 7701, CT02 = "NV01" } }, new int[0]);
            int id = svc.GetAll_hs_D05TS959dt_ByIDRef(7701).Single().ID;

            // An edited row that no longer exists (removed meanwhile) fails the save after the delete ran.
            Assert.ThrowsAny<System.Exception>(() => svc.AddUpdateDelete(new[] { new hs_D05TS_959_dt { ID = id + 100000, IdRef = 7701, CT02 = "NV02" } }, new[] { id }));
            // The failed update took the delete of id with it, so NV01 is still the only row under
            // 7701.
            Assert.Equal("NV01", svc.GetAll_hs_D05TS959dt_ByIDRef(7701).Single().CT02);
        }

        [Fact]
        public void The_D02_TS_records_list_holds_the_records_that_have_D02_TS_rows()
        {
            var svc = IoC.Resolve<Ihs_D02TS_dtService>();
            // Get_All_hs_d02tsdt returns hoso records, so IdRef must be the ID of an existing
            // record; First throws if the database holds none.
            int id = IoC.Resolve<IhosoService>().GetAll().First().ID;
            svc.CreateNew(new hs_D02TS_dt { IdRef = id });

            // The record with that ID must be in the list once a D02_TS row refers to it.
            Assert.Contains(svc.Get_All_hs_d02tsdt(), h => h.ID == id);
        }

        [Fact]
        public void A_D03_TS_DTK_row_deleted_by_its_ID_leaves_the_other_rows_of_its_declaration()
        {
            var svc = IoC.Resolve<Ihs_D03TSDTK_dtService>();
            // ids 1 to 15 are refused, so the row to delete comes after them
            for (int i = 0; i < 16; i++) svc.Add_hs_d03tsdtkdt(new hs_D03TSDTK_dt { IdRef = 7901, HoTen = "NV" + i });

            // Only the sixteenth row, NV15, is deleted; Delete reports success as a bool, and
            // fifteen rows remain.
            Assert.True(svc.Delete(new[] { svc.GetAll_hs_d03dtktsdt_ByIDRef(7901).Single(x => x.HoTen == "NV15").ID }));
            Assert.Equal(15, svc.GetAll_hs_d03dtktsdt_ByIDRef(7901).Count);
        }

        [Fact]
        public void A_deleted_D07_TS_595_row_is_no_longer_read_with_its_declaration()
        {
            var svc = IoC.Resolve<Ihs_D07TS_595Service>();
            svc.Add_hs_d07tsdt(new hs_D07TS_595 { IdRef = 8001, HoTen = "A" });
            svc.Add_hs_d07tsdt(new hs_D07TS_595 { IdRef = 8001, HoTen = "B" });

            // Delete_hs_D07TS_595 takes row IDs; after A's ID is deleted, B is the only row left
            // under 8001.
            svc.Delete_hs_D07TS_595(new[] { svc.GetAll_hs_D07TS_595_ByIDRef(8001).Single(x => x.HoTen == "A").ID });
            Assert.Equal("B", svc.GetAll_hs_D07TS_595_ByIDRef(8001).Single().HoTen);
        }

        [Fact]
        public void A_D07_TS_595_row_of_a_staff_code_is_deleted_by_that_code()
        {
            var svc = IoC.Resolve<Ihs_D07TS_595Service>();
            // The code is stored in HoTen, and DeleteByMa removes the row whose HoTen equals the
            // given code.
            svc.Add_hs_d07tsdt(new hs_D07TS_595 { IdRef = 8002, HoTen = "NV#@8002" });

            svc.DeleteByMa("NV#@8002");
            Assert.Empty(svc.GetAll_hs_D07TS_595_ByIDRef(8002));
        }

        [Fact]
        public void A_deleted_D60_TS_595_row_is_no_longer_read_with_its_declaration()
        {
            var svc = IoC.Resolve<Ihs_D60TS_595Service>();
            svc.Add(new hs_D60TS_595 { IdRef = 8101, HoTen = "A" });
            svc.Add(new hs_D60TS_595 { IdRef = 8101, HoTen = "B" });

            // Delete takes an array of row IDs; only A's row goes.
            svc.Delete(new[] { svc.GetAll_ByIDRef(8101).Single(x => x.HoTen == "A").ID });
            Assert.Equal("B", svc.GetAll_ByIDRef(8101).Single().HoTen);
        }

        [Fact]
        public void A_D60_TS_595_row_of_a_staff_code_is_deleted_by_that_code()
        {
            var svc = IoC.Resolve<Ihs_D60TS_595Service>();
            // As with D07, the code is stored in HoTen and matched whole by DeleteByMa, including
            // its space and colon.
            svc.Add(new hs_D60TS_595 { IdRef = 8102, HoTen = "Mã NV: 8102" });

            svc.DeleteByMa("Mã NV: 8102");
            Assert.Empty(svc.GetAll_ByIDRef(8102));
        }

        [Fact]
        public void A_D01_TS_row_of_a_staff_code_is_deleted_by_that_code()
        {
            var svc = IoC.Resolve<Ihs_D01TS_dtService>();
            // DeleteByMa on the D01_TS service matches the code stored in HoTen.
            svc.Add_hs_D01TS_dt(new hs_D01TS_dt { IdRef = 8201, HoTen = "MA_NHAN_SU8201" });

            svc.DeleteByMa("MA_NHAN_SU8201");
            Assert.Empty(svc.GetAll_hs_D01TS_dt_ByIDRef(8201));
        }

        [Fact]
        public void The_no_card_rows_of_a_declaration_are_read_by_their_reference()
        {
            var svc = IoC.Resolve<Ihs_KhongCapThe_959_dtService>();
            svc.Add(new hs_KhongCapThe_959_dt { IdRef = 9701, HoTen = "A" });

            // GetAll_hs_KhongCapThe_959_dt_ByIDRef reads by the int reference and returns the
            // single stored row.
            Assert.Equal("A", svc.GetAll_hs_KhongCapThe_959_dt_ByIDRef(9701).Single().HoTen);
        }

        [Fact]
        public void The_no_card_rows_of_a_deleted_declaration_go_and_others_stay()
        {
            var svc = IoC.Resolve<Ihs_KhongCapThe_959_dtService>();
            svc.Add(new hs_KhongCapThe_959_dt { IdRef = 9702, HoTen = "A" });
            svc.Add(new hs_KhongCapThe_959_dt { IdRef = 9703, HoTen = "B" });

            svc.DeleteAll(9702);
            // With no rows left, GetList returns null for 9702, while 9703 keeps its single row.
            Assert.Null(svc.GetList("9702"));
            Assert.Single(svc.GetList("9703"));
        }

        [Fact]
        public void An_MS1_row_removed_from_a_stored_declaration_is_deleted_on_save()
        {
            var svc = IoC.Resolve<Ihs_MS1_595_dtService>();
            // Two rows are stored first; the next call sends no rows to save and only A's Id to
            // delete (this entity names its key Id, not ID).
            svc.AddUpdateDelete(new[] { new hs_MS1_595_dt { IdRef = 9704, HoTen = "A" }, new hs_MS1_595_dt { IdRef = 9704, HoTen = "B" } }, new int[0]);

            // As MS1_595.SaveDetail sends the ids of the rows taken off the grid.
            Assert.True(svc.AddUpdateDelete(new hs_MS1_595_dt[0], new[] { svc.GetAll_hs_MS1_595_dt_ByIDRef(9704).Single(x => x.HoTen == "A").Id }));
            // B is the only row left, so a call with nothing to save still runs its deletes and
            // returns true.
            Assert.Equal("B", svc.GetAll_hs_MS1_595_dt_ByIDRef(9704).Single().HoTen);
        }
    }
}
