/*
 * Checks that a declaration menu code opens a period of the expected type and reuses it for the
 * same month, and that the dossier-list controls build their form lists from the catalogue and
 * read a saved selection back. Every test gets its periods through Period, which drives the period
 * picker the way a user would. The list tests pass the period ID to the list controls as IdRef and
 * query them. The last test saves a checklist through a hosted screen and reads the results back
 * through the services.
 */
using System.Data;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// The period a declaration menu code opens and the dossier list the screen builds from the catalogue for it,
    /// through the period picker, the list controls and the services as the screens reach them.
    /// </summary>
    [Collection("data")]
    public class DossierCatalogueTests
    {
        /// <summary>
        /// Each test starts from the fixture's data with a unit and an account set on the static
        /// DangNhap state, which the picker and the services read; the collection attribute keeps
        /// these tests from running in parallel with other tests of the "data" collection.
        /// </summary>
        public DossierCatalogueTests()
        {
            DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV-KY" };
            DangNhap.TaiKhoanId = 1;
        }

        /// <summary>
        /// Picks day 1 of the given month of 2024 for the code and returns the one period the
        /// picker lists; Single throws if it lists none or more than one, so a test fails here
        /// rather than at a later assertion.
        /// </summary>
        private static kykekhai Period(string code, int month)
        {
            using (var picker = new FrmChonKyKeKhai(code))
            {
                picker.Chon(1, month, 2024);
                return picker.LstKyKeKhai.Single();
            }
        }

        [Theory]
        [InlineData("010", 6001)]
        [InlineData("020", 6001)]
        [InlineData("021", 6301)]
        [InlineData("082", 5001)]
        [InlineData("160", 959207)]
        public void Each_code_opens_its_screens_period_type_and_the_same_period_again(string code, int loai)
        {
            var first = Period(code, 3);

            Assert.Equal(loai, first.Loai);
            // Picking the same month again must return the stored period rather than a new one,
            // while another month must give another ID.
            Assert.Equal(first.ID, Period(code, 3).ID);
            Assert.NotEqual(first.ID, Period(code, 4).ID);
        }

        [Fact]
        public void A_list_offers_the_forms_its_screen_handles_and_reads_a_saved_list_back()
        {
            int thu = Period("082", 5).ID;
            var list500 = new _500_DanhSachHoSo { IdRef = thu.ToString() };
            var keys = list500.GetAll_DanhSachThu(thu).Rows.Cast<DataRow>().Select(r => (string)r["BangDuLieu"]).ToList();

            // For the 082 period the catalogue yields ten rows, and every key is lower case.
            Assert.Equal(10, keys.Count);
            Assert.Contains(DeclarationScreenTests.Res("txtd02ts959Moi"), keys);
            Assert.Contains(DeclarationScreenTests.Res("txttk01ts959"), keys);
            Assert.All(keys, k => Assert.Equal(k.ToLower(), k));

            // 010's period type 6001 picks the 600 forms only, not the rows of other procedures starting alike.
            int baoTang = Period("010", 5).ID;
            var list600 = new _600_DanhSachHoSo { IdRef = baoTang.ToString() };
            var forms600 = list600.GetAll_DanhSachThu(baoTang).Rows.Cast<DataRow>().Select(r => (string)r["BangDuLieu"]).ToList();
            Assert.Equal(10, forms600.Count);
            Assert.Contains(DeclarationScreenTests.Res("tokhai_d02ts_tk01595"), forms600);

            // Once one row is saved for the period, GetAll_DanhSachThu returns only that saved
            // row, with its ticked flag, instead of the catalogue's ten.
            IoC.Resolve<IdanhsachhosoService>().Add_danhsachhoso(new danhsachhoso { IdRef = thu, STT = "4", BangDuLieu = keys[3], TrangThaiChon = true });
            var saved = list500.GetAll_DanhSachThu(thu).Rows.Cast<DataRow>().Single();
            Assert.Equal(keys[3], saved["BangDuLieu"]);
            Assert.True((bool)saved["TrangThaiChon"]);
        }

        [Fact]
        public void The_103_checklist_saves_its_receipt_and_its_rows()
        {
            // The checklist takes its rows from the hoso catalogue, so one row is added before the
            // screen loads; the save must then store a receipt of type 103 and exactly that row.
            IoC.Resolve<IhosoService>().CreateNew(new hoso { LoaiVanBan = "ts", BangDuLieu = "txtgiayravien", Ten = "Giấy ra viện", STT = "1", ThuTu = "01", LoaiHienThi = 1, SoLuong = "1", TrangThaiChon = true, Isdelete = false });
            int thu = Period("082", 6).ID;
            using (var screens = new ScreenHost())
            {
                var list = new _103d_DanhSachHoSo { IdRef = thu.ToString(), Thang = "6", Nam = "2024" };
                screens.Window.Controls.Add(list);
                list.Load_FormDanhSach();
                // The dialog texts are joined into the failure message, so a failed save shows
                // what the screen reported.
                Assert.True(list.Ghi_DanhSachHoSo(), string.Join(" | ", screens.Dialogs.Texts));
            }

            Assert.Equal(103, IoC.Resolve<Ihs_phieugiaonhanService>().GetAll_phieugiaonhan_ByIDRef(thu).Single().Loai);
            Assert.Equal("Giấy ra viện", IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(thu).Single().Ten);
        }
    }
}
