/*
 * Covers procedure 3968's M05A-HSB screen and the sign-and-send path. The first test opens
 * _3968_CongVan on a period, saves it temporarily, checks the two lists' column layouts and picks
 * today in the issue-date calendar by driving the calendar through reflection. The other tests
 * store periods, form lists and form data through the services. They then press Sign and Send on
 * the list screen against a local gateway whose reply each test sets. The constructor sets the
 * static login and company fields, and Dispose stops the gateway and restores the thread culture.
 */
using System;
using System.IO;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using vBHXH.Tests.Gateway;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>Procedure 3968 (codes 030/031): M05A-HSB's lists open and save with their own layouts; the period is signed and sent.</summary>
    [Collection("data")]
    public class CongVan3968Tests : IDisposable
    {
        /// <summary>
        /// The gateway listens on the loopback address; each test sets its Reply function before
        /// pressing Send.
        /// </summary>
        private readonly GatewayReplies gateway = new GatewayReplies("http://127.0.0.1:18083/");
        /// <summary>
        /// The culture is captured at construction so Dispose can undo the vi-VN switch that the
        /// tests make.
        /// </summary>
        private readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

        public CongVan3968Tests()
        {
            DataFixture.Init();
            // The screens read the logged-in account and company from these static fields; the
            // third test overwrites the company with DV630, and the next constructor call resets
            // it.
            DangNhap.TenTaiKhoan = "demo";
            DangNhap.MatKhau = "123456";
            DangNhap.TaiKhoanId = 1;
            DangNhap.IDCongTy = "DV3968";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV3968", MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
        }

        public void Dispose()
        {
            gateway.Dispose();
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        [Fact]
        public void M05A_HSB_opens_and_is_kept_by_Luu_tam_with_its_accident_and_disease_lists_laid_out_and_no_issue_date_kept_empty_then_today_picked_from_the_calendar()
        {
            DeclarationScreenTests.Places();
            var kk = DeclarationScreenTests.Period(30, DeclarationScreenTests.Res("txtM05AHSB"));
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN"); // as Program sets it
            using (var screens = new ScreenHost())
            {
                var screen = new _3968_CongVan(kk) { Dock = System.Windows.Forms.DockStyle.Fill };
                screens.Window.Controls.Add(screen);
                // Pump is given screen.Enabled as the condition to wait for after the period is
                // loaded.
                screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
                DeclarationScreenTests.Pump(() => screen.Enabled);
                var m05 = DeclarationScreenTests.Field<vBHXH.FrmUserControl.CV_3968_2021.M05A_HSB>(screen, "_usercontrol_M05A_HSB");
                // The first temporary save stores the content before any issue date is set.
                m05.SaveTemporary();
                foreach (var grid in new[] { "ugDanhSach2", "ugDanhSach3" })
                {
                    // Each list's layout (ugDanhSachTH2/TH3_InitializeLayout) finds its columns and runs to its end.
                    var band = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(m05, grid).DisplayLayout.Bands[0];
                    Assert.True(band.Columns["Id"].Hidden);
                    // Both lists must end up with Id hidden and Ngay 200 wide, which shows their
                    // layout handlers ran to the end.
                    Assert.Equal(200, band.Columns["Ngay"].Width);
                }
                // An unset issue date is stored as an empty string, not null.
                Assert.Equal("", IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single().NgayCapCmnd);
                var ngayCap = DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(m05, "dtNgayCap");
                Assert.Null(ngayCap.Value);
                // The user opens the empty box's calendar and picks today, the date the picker underneath already holds.
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // The calendar is read from DateTimePicker's non-public month_calendar field, and
                // the drop-down is opened through its non-public DropDownMonthCalendar method.
                var calendar = (System.Windows.Forms.MonthCalendar)typeof(System.Windows.Forms.DateTimePicker).GetField("month_calendar", flags).GetValue(ngayCap);
                typeof(System.Windows.Forms.DateTimePicker).GetMethod("DropDownMonthCalendar", flags).Invoke(ngayCap, null);
                // The calendar's points are scanned row by row for the first one whose HitTest
                // lands on today's date cell.
                var at = Enumerable.Range(0, calendar.Width * calendar.Height).Select(i => new System.Drawing.Point(i % calendar.Width, i / calendar.Width))
                    .First(p => calendar.HitTest(p).HitArea == System.Windows.Forms.MonthCalendar.HitArea.Date && calendar.HitTest(p).Time == DateTime.Today);
                // Raising mouse down and then mouse up at that point makes the calendar take it as
                // a click.
                foreach (var click in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(System.Windows.Forms.Control).GetMethod(click, flags).Invoke(calendar, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, at.X, at.Y, 0) });
                m05.SaveTemporary();
                // The second save stores today as dd/MM/yyyy.
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().GetAll_ByIDRef(kk.ID).Single().NgayCapCmnd);
            }
        }

        [Fact]
        public void M05A_HSB_and_DNHDKCB_of_a_3968_period_are_signed_and_sent()
        {
            Signing.TestCertificate.Ensure();
            // Both Word templates are placed beside the program, where the signing writes the
            // forms from.
            DataFixture.TemplateBesideProgram("Mau_05A_HSB.docx");
            DataFixture.TemplateBesideProgram("DNHDKCB_CV3968.docx");
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            var kk = new kykekhai { Dot = 1, Thang = 10, Nam = 2026, Loai = 39681, CongTyId = "DV3968", TaiKhoanId = 1, Ten = "Đợt 1 tháng 10/2026" };
            // Add_KyKeKhai returns the new period's ID, which ties the forms and their data to it.
            kk.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk);
            var forms = IoC.Resolve<IdanhsachhosoService>();
            // Both forms are marked TrangThaiChon and name their tables through BangDuLieu.
            forms.Add_danhsachhoso(new danhsachhoso { RefID = kk.ID, STT = "1", Ten = "Mẫu M05A-HSB", BangDuLieu = DeclarationScreenTests.Res("txtM05AHSB"), TrangThaiChon = true });
            forms.Add_danhsachhoso(new danhsachhoso { RefID = kk.ID, STT = "2", Ten = "Danh sách đề nghị", BangDuLieu = DeclarationScreenTests.Res("txtDNHDKCB"), TrangThaiChon = true });
            IoC.Resolve<Ihs_M05A_HSB_NoiDungService>().AddOrUpdate(new hs_M05A_HSB_NoiDung { IdRef = kk.ID, HoTen = "Nguyễn Văn An", MasoBhxh = "0101234567", Cmnd = "001090001234", NoiCapCmnd = "Hà Nội", NgayCapCmnd = "02/03/2015", NgheNghiep = "Thợ hàn", DiachiDss = "1 Tràng Tiền", MatinhDss = "01", MahuyenDss = "001", MaxaDss = "00001", HinhThucNhan = "TM" });
            IoC.Resolve<Ihs_M05A_HSB_DSDonViService>().AddUpdateDelete(Enumerable.Range(1, 10).Select(i => new hs_M05A_HSB_DSDonVi { IdRef = kk.ID, Ten = "Công ty " + i, Ma = "TA000" + i }).ToList(), new int[0]); // the ten unit rows the form lists
            IoC.Resolve<Ihs_DNHDKCBService>().AddOrUpdate(new hs_DNHDKCB { IdRef = kk.ID, SoYTe = "Sở Y tế Hà Nội", CoSoKcb = "Phòng khám An Bình", CongVanSo = "12/CV", GiayPhepHd = "GP-01", NgayCapPhep = "05/06/2020", Diachi = "2 Hàng Bài", Matinh = "01", Mahuyen = "001", Maxa = "00001", NamDeNghi = "2026", ThuTruong = "Trần Văn Bình" });
            // Registered builds the gateway's registration reply for this unit and certificate.
            string registered = GatewayCallerTests.Registered("DV3968", "TA0001", cert);

            using (var host = new System.Windows.Forms.Form())
            {
                var screen = GatewayCallerTests.List();
                host.Controls.Add(screen);
                host.Show();
                // Calls starting DM_SYNC_SER_INFO get the registration reply, and every other call
                // gets error code 0 and file number HS003968.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS003968</SOHOSO>";
                screen.LoadDanhSachToKhai();
                var signed = GatewayCallerTests.Press(screen, "btnSign");
                Assert.Contains("Thông báo: Ký thành công.", signed);
                // After the sign press, every form of the period is marked signed.
                Assert.True(forms.GetList(kk.ID).All(f => f.TrangThaiKy));
                // The signed Word forms, written from the templates beside the program.
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(forms.GetList(kk.ID).First(f => f.STT == "1").DuongDan, false))
                {
                    Assert.Contains("Họ và tên: Nguyễn Văn An", doc.MainDocumentPart.Document.Body.InnerText);
                    Assert.Contains("Ngày cấp: 02/03/2015        Nơi cấp: Hà Nội", doc.MainDocumentPart.Document.Body.InnerText);
                }
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(forms.GetList(kk.ID).First(f => f.STT == "2").DuongDan, false))
                    Assert.Contains("Phòng khám An Bình", doc.MainDocumentPart.Document.Body.InnerText);
                // The list is reloaded after signing before Send is pressed.
                screen.LoadDanhSachToKhai();
                System.Threading.Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", GatewayCallerTests.Press(screen, "btnSendMail"));
                // The file number from the reply is stored on the period's single transaction.
                Assert.Equal("HS003968", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == kk.ID).SoHoSo);
                // Every form of the period is then marked sent.
                Assert.True(forms.GetList(kk.ID).All(f => f.TrangThaiGui));
            }
            // The HoSoCongThuc folder under the startup path is removed once the run is over.
            Directory.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "HoSoCongThuc"), true);
        }
        [Fact]
        public void A_630_period_with_two_C70a_HD_rows_is_signed_and_sent_with_a_3968_period_in_one_press()
        {
            Signing.TestCertificate.Ensure();
            DataFixture.TemplateBesideProgram("DNHDKCB_CV3968.docx");
            // This test switches the company to DV630; the constructor sets it back for the next
            // test.
            DangNhap.IDCongTy = "DV630";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV630", MaDonVi = "TA0630", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
            var forms = IoC.Resolve<IdanhsachhosoService>();
            var c70a = new kykekhai { Dot = 1, Thang = 12, Nam = 2026, Loai = 6301, CongTyId = "DV630", TaiKhoanId = 1, Ten = "Đợt 1 tháng 12/2026" };
            c70a.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(c70a);
            forms.Add_danhsachhoso(new danhsachhoso { RefID = c70a.ID, STT = "1", Ten = "C70a-HD", BangDuLieu = "c70a-636", TrangThaiChon = true });
            // The C70a header carries CoDinhKem HD, and the two detail rows get SoBHXH 0101234560
            // and 0101234561 from their index.
            IoC.Resolve<IC70A_636_msService>().AddUpdateDelete(new C70A_636_ms { IdRef = c70a.ID, Dot = "1", Thang = "12", Nam = "2026", MaDonVi = "TA0630", CoDinhKem = "HD" });
            IoC.Resolve<IC70A_636_dtService>().AddUpdateDelete(new[] { "Nguyễn Văn An", "Trần Thị Bình" }.Select((name, i) => new C70A_636_dt { IdRef = c70a.ID, Loai = 1, PhatSinh_DieuChinh = 1, Ma = "01", MaNhomHuong = "1", HoTen = name, SoBHXH = "010123456" + i, TuNgayDonViDeNghi = "01/12/2026", SoNgayDonViDeNghi = 3 }).ToList(), new int[0]);
            var cv = new kykekhai { Dot = 1, Thang = 12, Nam = 2026, Loai = 39681, CongTyId = "DV630", TaiKhoanId = 1, Ten = "Đợt 1 tháng 12/2026" };
            // A second period of the same month with Loai 39681 holds the DNHDKCB form, so one
            // press covers both periods.
            cv.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(cv);
            forms.Add_danhsachhoso(new danhsachhoso { RefID = cv.ID, STT = "2", Ten = "Danh sách đề nghị", BangDuLieu = DeclarationScreenTests.Res("txtDNHDKCB"), TrangThaiChon = true });
            IoC.Resolve<Ihs_DNHDKCBService>().AddOrUpdate(new hs_DNHDKCB { IdRef = cv.ID, SoYTe = "Sở Y tế Hà Nội", CoSoKcb = "Phòng khám An Bình", CongVanSo = "12/CV", GiayPhepHd = "GP-01", NgayCapPhep = "05/06/2020", Diachi = "2 Hàng Bài", Matinh = "01", Mahuyen = "001", Maxa = "00001", NamDeNghi = "2026", ThuTruong = "Trần Văn Bình" });
            string registered = GatewayCallerTests.Registered("DV630", "TA0630", vBHXHSig.Signer.GetCertificate(IntPtr.Zero));

            using (var host = new System.Windows.Forms.Form())
            {
                var screen = GatewayCallerTests.List();
                host.Controls.Add(screen);
                host.Show();
                // Every non-registration call gets file number HS000630, so both periods receive
                // the same number.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000630</SOHOSO>";
                screen.LoadDanhSachToKhai();
                Assert.Contains("Thông báo: Ký thành công.", GatewayCallerTests.Press(screen, "btnSign"));
                // One sign press marks the C70a period's single form as signed.
                Assert.True(forms.GetList(c70a.ID).Single().TrangThaiKy);
                screen.LoadDanhSachToKhai();
                Assert.Contains("Thông báo: Gửi thành công.", GatewayCallerTests.Press(screen, "btnSendMail"));
                // Each period ends up with exactly one transaction holding HS000630.
                Assert.All(new[] { c70a, cv }, kk => Assert.Equal("HS000630", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == kk.ID).SoHoSo));
            }
        }
    }
}
