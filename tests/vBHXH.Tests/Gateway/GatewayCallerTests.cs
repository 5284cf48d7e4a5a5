/*
 * These tests run the program's gateway callers against a local HTTP listener that plays the SOAP
 * gateway. Each test scripts gateway.Reply per call and runs the program's code: the registration
 * look-up, the password change, signing and sending from the declaration list, the student import,
 * the cloud restore and the C12 history. It then checks the recorded Calls, Users and Files and
 * what was stored through the IoC services. xUnit builds a new instance per test, so the
 * constructor resets the data and the login before each one, and Dispose releases the listener's
 * address. Press runs the list's worker on its own thread while pumping the UI loop, so that the
 * message boxes it shows get answered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Gateway
{
    /// <summary>
    /// The program's own gateway callers (FormMainXp.Client, through the endpoint the tests' App.config names) reading
    /// the replies of the BHXH/IVAN gateway: each test answers the Process calls itself (GatewayReplies).
    /// </summary>
    [Collection("data")]
    public class GatewayCallerTests : IDisposable
    {
        /// <summary>
        /// The listener starts in this field's initializer, so every test instance binds the prefix
        /// afresh, and the previous instance's Dispose must have released it.
        /// </summary>
        private readonly GatewayReplies gateway = new GatewayReplies("http://127.0.0.1:18083/");

        public GatewayCallerTests()
        {
            // Runs before every test, since each test gets a new instance of this class.
            DataFixture.Init();
            // The login name and password are static; each gateway call carries them, and Users
            // records them.
            DangNhap.TenTaiKhoan = "demo";
            DangNhap.MatKhau = "123456";
        }

        public void Dispose()
        {
            gateway.Dispose();
        }

        [Fact]
        public void RegistrationLookUpReadsTheRegisteredServiceAndNoneWhenTheGatewayHasNone()
        {
            // A registered reply: "<RETCODE>200{200}" followed by sixteen fields joined by
            // "<DLC_DLC>" and ending "/n". The third field becomes MaDonVi, the fourth
            // CoQuanBHXHQuanLy, the seventh SoSerialCTS, the thirteenth DangHoatDong and the last
            // ma_so_thue.
            gateway.Reply = call => "<RETCODE>200{200}" + string.Join("<DLC_DLC>", "DVTEST", "Công ty thử nghiệm", "TA0001", "001", "Nguyen Van A",
                "vBHXH Test CA", "742A80", "01/02/2026", "31/12/2027", "demo@example.com", "0240000000", "02/02/2026", "True", "31/12/2027", "",
                "0100000000") + "/n";

            dangky_dichvu dky = Const.GetDangKyDichVuInfo("DVTEST");

            // The look-up makes exactly one call, recorded as token, service, function and input
            // joined with "/".
            Assert.Equal("DM_SYNC_SER_INFO/IVAN-CLIENT/MAINTAIN/DVTEST", gateway.Calls.Single());
            Assert.Equal("TA0001", dky.MaDonVi);
            Assert.Equal("001", dky.CoQuanBHXHQuanLy);
            Assert.Equal("742A80", dky.SoSerialCTS);
            Assert.Equal(new DateTime(2027, 12, 31), dky.ThoiHanDenNgay);
            Assert.True(dky.DangHoatDong);
            Assert.Equal("0100000000", dky.ma_so_thue);

            // A 404 RETCODE with a message text makes the look-up return null.
            gateway.Reply = call => "<RETCODE>404;Đơn vị chưa đăng ký dịch vụ";
            Assert.Null(Const.GetDangKyDichVuInfo("DVTEST"));
        }

        [Fact]
        public void PasswordChangeSucceedsOnTheGatewaysResultAndAWrongOldPasswordIsRefused()
        {
            // The stored account's ID is passed both to the form and to DangNhap.TaiKhoanId.
            var account = IoC.Resolve<ItaikhoanService>().AddTaiKhoan(new taikhoan { TaiKhoan = "demo", CongTyId = "DVTEST" });
            DangNhap.TaiKhoanId = account.ID;
            using (var form = new ThayDoiThongTinTK("demo", "123456", "demo@example.com", "DVTEST", account.ID.ToString()))
            {
                Type(form, "txtMatKhauCu", "123456");
                Type(form, "txtMatKhauMoi", "moi789");
                Type(form, "txtMatKhauMoi1", "moi789");

                gateway.Reply = call => "{MSG}:RESULT:0";
                // ChangePassword gives 2 for the "{MSG}:RESULT:0" reply and 3 for a reply that
                // carries another message text, as the two steps show.
                Assert.Equal(2, form.ChangePassword());
                // The login name, the old password's MD5 and the new one's.
                Assert.Equal("ASMX/ChangePassword/666/" + ThayDoiThongTinTK.CreateMD5("moi789"), gateway.Calls.Last());
                Assert.Equal("demo|" + ThayDoiThongTinTK.CreateMD5("123456"), gateway.Users.Last());

                gateway.Reply = call => "{MSG}:Mật khẩu cũ chưa đúng";
                Assert.Equal(3, form.ChangePassword());
            }
        }

        [Fact]
        public void DeclarationSignedFromItsListHoldsTheWorkerAndTheOfficeAndIsSentAndKeepsTheGatewaysNumberAndARefusedOneKeepsNone()
        {
            // The test's company, registered on the gateway with the test certificate (App.config's PFX).
            Signing.TestCertificate.Ensure();
            // The certificate the signer finds is the one Ensure provided; its serial number goes
            // into the registration reply built below.
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            DataFixture.TemplateBesideProgram("TK01_TS_QD505.docx");
            DangNhap.IDCongTy = "DVTEST";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTEST", MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 0, ThanhPhoId = "01", MaCoQuan = "01001" };
            // A 600 period whose dossier holds its TK01-TS, as the 010 screen saves them.
            var kk = new kykekhai { Dot = 1, Thang = 11, Nam = 2026, Loai = 6001, CongTyId = "DVTEST", TaiKhoanId = 1, Ten = "Đợt 1 tháng 11/2026" };
            // Add_KyKeKhai returns the new period's ID, which the dossier list row takes as RefID
            // and the worker row as IdRef.
            kk.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk);
            var forms = IoC.Resolve<IdanhsachhosoService>();
            forms.Add_danhsachhoso(new danhsachhoso { RefID = kk.ID, STT = "3", Ten = "Tờ khai TK01-TS", BangDuLieu = "tokhai_tk01ts595", TrangThaiChon = true });
            IoC.Resolve<Ihs_TK01TS_595_dtService>().CreateNew(new hs_TK01TS_595_dt { IdRef = kk.ID, STT = 1, HoTen = "Nguyễn Văn A", MaSoBHXH = "0101234567", NgaySinh = "01/01/1990", GioiTinh = "1", CMND = "001090000001" });
            string registered = Registered("DVTEST", "TA0001", cert);

            using (var host = new System.Windows.Forms.Form())
            {
                // "Lấy danh sách tờ khai" (TaiXML) shows this list, filled from the periods.
                var screen = List();
                host.Controls.Add(screen);
                host.Show();
                // From here the registration look-up is answered as registered and every other
                // call is refused with 401. Signing still succeeds, while the first send below is
                // refused.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<RETCODE>401;Chữ ký số không hợp lệ";
                screen.LoadDanhSachToKhai();
                // The sign says so in words (a TK01-TS is a Word form, signed in the list's second pass).
                Assert.Contains("Thông báo: Ký thành công.", Press(screen, "btnSign"));
                // The one form's stored sign flag.
                Assert.True(forms.GetList(kk.ID).Single().TrangThaiKy);
                // The signed Word form of the TK01-TS (the list keeps its path): the worker and the unit's managing office by name.
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(forms.GetList(kk.ID).Single().DuongDan, false))
                {
                    var text = doc.MainDocumentPart.Document.Body.InnerText;
                    Assert.Contains("Họ và tên: NGUYỄN VĂN A", text);
                    Assert.Contains("Ngày sinh: 01/01/1990", text);
                    Assert.Contains("Kính gửi: Bảo hiểm xã hội quận Ba Đình", text);
                }

                // The list again, with the signed form's file.
                screen.LoadDanhSachToKhai();
                // The refused send: its call was made, but no history row is kept for the period
                // and the form stays unsent.
                Press(screen, "btnSendMail");
                Assert.StartsWith("NOP_HOSO/1.0/HOSO_BHXH/", gateway.Calls.Last());
                Assert.Empty(IoC.Resolve<IlichsugiaodichService>().Get_All().Where(h => h.IdRef == kk.ID));
                Assert.False(forms.GetList(kk.ID).Single().TrangThaiGui);

                // The submit reply now carries ERRCODE 0 and a dossier number, which the screen
                // stores.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000042</SOHOSO>";
                // A dossier's folder is named by the second it is built in.
                Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", Press(screen, "btnSendMail"));
                // The description names the unit's procedure and period; the file is the signed dossier, zipped.
                string[] description = gateway.Calls.Last().Substring("NOP_HOSO/1.0/HOSO_BHXH/".Length).Split(new[] { "<DLC_DLC>" }, StringSplitOptions.None);
                Assert.Equal(new[] { "600", "11/2026", "DVTEST", "TA0001", "0100000000" },
                    new[] { description[3], description[5], description[10], description[14], description[15] });
                // 0x1f is the first byte of a gzip header, so the attached file was sent
                // compressed.
                Assert.Equal(0x1f, gateway.Files.Last()[0]);
                // Single also proves that the period has exactly one history row.
                Assert.Equal("HS000042", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == kk.ID).SoHoSo);
                // The detail history is found by the dossier number the gateway gave back.
                var history = IoC.Resolve<Ilichsugiaodich_dtService>().GetBySoHoSo("HS000042");
                Assert.Equal("0", history.HoanThanhHS);
                Assert.Equal(description[0], history.MaTraVe);
                // The kind whose steps the transaction history looks up.
                Assert.StartsWith("GT_600", history.CT3);
                Assert.True(forms.GetList(kk.ID).Single().TrangThaiGui);

                // A new period beside the sent one: the list ticks the unsent form alone, so the send sends the new
                // period and asks nothing about the sent one.
                var kk2 = new kykekhai { Dot = 1, Thang = 12, Nam = 2026, Loai = 6001, CongTyId = "DVTEST", TaiKhoanId = 1, Ten = "Đợt 1 tháng 12/2026" };
                // The second period is stored like the first, with the same form and one worker
                // row.
                kk2.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk2);
                forms.Add_danhsachhoso(new danhsachhoso { RefID = kk2.ID, STT = "3", Ten = "Tờ khai TK01-TS", BangDuLieu = "tokhai_tk01ts595", TrangThaiChon = true });
                IoC.Resolve<Ihs_TK01TS_595_dtService>().CreateNew(new hs_TK01TS_595_dt { IdRef = kk2.ID, STT = 1, HoTen = "Nguyễn Văn B", MaSoBHXH = "0101234568", NgaySinh = "01/01/1991", GioiTinh = "1", CMND = "001091000001" });
                screen.LoadDanhSachToKhai();
                // The new form is signed before the list is loaded again, so the send finds its
                // signed file.
                Press(screen, "btnSign");
                screen.LoadDanhSachToKhai();
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000043</SOHOSO>";
                // The reply now gives a second number, which must end up on the new period only.
                var sent = Press(screen, "btnSendMail");
                Assert.Contains("Thông báo: Gửi thành công.", sent);
                Assert.DoesNotContain(sent, t => t.StartsWith("Hồ sơ đã gửi"));
                Assert.Equal("HS000043", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == kk2.ID).SoHoSo);
                // The first period keeps the number from its own send.
                Assert.Equal("HS000042", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == kk.ID).SoHoSo);
            }
            // The dossier folders that were built under the program's folder are removed at the
            // end.
            Directory.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "HoSoCongThuc"), true);
        }

        [Fact]
        public void The_units_student_list_from_the_gateway_fills_the_import_grid()
        {
            // Only the unit's fields that this import reads are set.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTEST", MaDonVi = "TA0001", ThanhPhoId = "01000000" };
            // The service check (a call containing Xml_KiemTra_Dichvu) gets a 200 reply of
            // thirteen fields: twelve empty and then "True". Every other call gets a list with one
            // HSo_TS_ChiTiet, whose Ho_Ten must reach the grid.
            gateway.Reply = call => call.Contains("Xml_KiemTra_Dichvu")
                ? "<Retval_Code>00000</Retval_Code>{200}" + string.Join("<DLC_DLC>", Enumerable.Repeat("", 12)) + "<DLC_DLC>True/n"
                : "<Retval_Code>00000</Retval_Code><DanhSach><HSo_TS_ChiTiet><Ho_Ten>Nguyễn Văn An</Ho_Ten></HSo_TS_ChiTiet></DanhSach>";
            // Dialogs answers any message box the form shows while the handler runs.
            using (new Declarations.Dialogs())
            using (var form = new FrmNhanSu.FrmImportBHXH_HSSV())
            {
                // The private click handler is invoked by reflection with a null sender and empty
                // event arguments.
                form.GetType().GetMethod("btGetData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(form, "ugDanhSach");
                Assert.Equal("Nguyễn Văn An", grid.Rows.Single().Cells["Ho_Ten"].Value);
            }
        }

        [Fact]
        public void A_cloud_backup_whose_download_does_not_decode_is_refused_with_a_message_on_the_restore_screen()
        {
            // The text after the semicolon is not base64, so decoding the download fails.
            gateway.Reply = call => "XMLCloudDatas;không phải base64";
            using (var host = new Declarations.ScreenHost())
            using (var form = new Frm.Cloud.Restore())
            {
                var table = form.GetTable();
                // Values follow the table's columns in order; "K1" is the key that reappears as
                // the input of the download call.
                table.Rows.Add(1, "1", "TA0001", "0100000000", "01/12/2026 10:00:00", 1, "K1", "1 KB", "Dữ liệu đã khôi phục");
                form.ugDanhSach.DataSource = table;
                form.Show();
                // The first row is made active, as a click on it would leave it.
                form.ugDanhSach.ActiveRow = form.ugDanhSach.Rows[0];
                // "Khôi phục dữ liệu" on a restored backup: one question, then the download.
                form.GetType().GetMethod("ugDanhSach_ClickCellButton", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form.ugDanhSach, new Infragistics.Win.UltraWinGrid.CellEventArgs(form.ugDanhSach.Rows[0].Cells["Col_Action"]) });

                // Exactly one gateway call: the download for key K1.
                Assert.Equal("GetAllCloud/GetAllCloud/begin GetAllCloud/K1", gateway.Calls.Single());
                // Two boxes appear: the question before the download and the message that refuses
                // the data.
                Assert.Equal(2, host.Dialogs.Texts.Count);
            }
        }

        [Fact]
        public void C12_look_up_takes_the_month_and_year_typed_from_the_keyboard()
        {
            string pdf;
            using (var host = new Declarations.ScreenHost())
            using (var screen = C12Screen(out pdf))
            using (var opened = new RecordingXdgOpen())
            {
                // The screen is placed in the host's window so that its boxes belong to it.
                host.Window.Controls.Add(screen);
                // as typing does: the text of the combo's edit box, no item picked
                foreach (var typed in new[] { Tuple.Create("cbbThang", "3"), Tuple.Create("cbbNam", "2026") })
                    ((System.Windows.Forms.Control)Field(Field(screen, typed.Item1), "textbox_ctrl", typeof(System.Windows.Forms.ComboBox))).Text = typed.Item2;

                ((System.Windows.Forms.Button)Field(screen, "btnGetFile")).PerformClick();

                // Exactly one box appears, the question that Dialogs answers, and after it the
                // file is opened.
                Assert.Equal(new[] { "Thông báo: Hồ sơ C12 này có trên hệ thống bạn có muốn mở ra không" }, host.Dialogs.Texts);
                // Next waits up to ten seconds for the script to record the path.
                Assert.Equal(pdf, opened.Next());
            }
        }

        [Fact]
        public void A_listed_C12_notice_opens_through_xdg_open()
        {
            string pdf;
            using (var screen = C12Screen(out pdf))
            using (var opened = new RecordingXdgOpen())
            {
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(screen, "ugDanhSach");
                // The private cell-click handler is invoked on the first row's "Trạng thái" cell.
                screen.GetType().GetMethod("ugDanhSach_ClickCell", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(screen, new object[] { grid, new Infragistics.Win.UltraWinGrid.ClickCellEventArgs(grid.Rows[0].Cells["Trạng thái"]) });

                Assert.Equal(pdf, opened.Next());
            }
        }

        [Fact]
        public void A_C12_notice_in_a_fault_reply_is_saved_in_the_units_folder_on_its_first_fetch_and_listed_under_its_month()
        {
            // A unit code and temp folder unique to this run keep its PDF and record apart from
            // those of other tests.
            string unit = "C" + Guid.NewGuid().ToString("N").Substring(0, 8), dir = Path.Combine(Path.GetTempPath(), "vbhxh-" + unit);
            // The PDF is sent as the base64 of a short ASCII text, wrapped in an element whose
            // name is written in escaped form.
            string buffer = "_x0062__x0075__x0066__x0066__x0065__x0072_", pdf = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4"));
            DangNhap.ThongTinCongTy = new thongtincongty { ID = unit, MaDonVi = unit };
            using (var screen = new uCHistoryFileC12 { path = dir + @"\" })
            {
                // The reply has three parts split by semicolons, with the GetC12Result in the
                // middle one. The period string gives the file name, and the month and year are
                // checked below.
                screen.SaveFilePdf(new object[] { "{Faultcode: soapenv:Server.userException};<r><GetC12Result><" + buffer + ">" + pdf + "</" + buffer + "></GetC12Result></r>;{Envelope: }" }, "032026", false);

                // The decoded file lands under the screen's path in HoSoC12DN, then in the unit's
                // folder, named by the period string.
                Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(dir, "HoSoC12DN", unit, "032026.pdf")));
                // A record is listed for that month and year under the unit.
                Assert.True(IoC.Resolve<IDanhSachHoSoC12Service>().KiemTraHs_ByThangNam(3, 2026, unit));
            }
        }

        /// <summary>The C12 history of a unit that holds its notice of 3/2026 (the record and the PDF, in a folder of its own).</summary>
        private static uCHistoryFileC12 C12Screen(out string pdf)
        {
            // A fresh unit and folder for each call, as in the fault-reply test.
            string unit = "C" + Guid.NewGuid().ToString("N").Substring(0, 8), dir = Path.Combine(Path.GetTempPath(), "vbhxh-" + unit);
            DangNhap.ThongTinCongTy = new thongtincongty { ID = unit, MaDonVi = unit };
            var notices = IoC.Resolve<IDanhSachHoSoC12Service>();
            // The record's ID is one past what GetID returns, and TenFile is written relative to
            // the screen's path with backslashes.
            notices.Save(new DanhSachHoSoC12 { ID = notices.GetID() + 1, Thang = 3, Nam = 2026, TenFile = @"HoSoC12DN\" + unit + @"\032026.pdf", MaDonVi = unit });
            pdf = Path.Combine(dir, "HoSoC12DN", unit, "032026.pdf");
            Directory.CreateDirectory(Path.GetDirectoryName(pdf));
            // The file holds only a PDF header, enough for the screen to find it and ask to open
            // it.
            File.WriteAllText(pdf, "%PDF-1.4");
            // path ends with a backslash, like the separator inside TenFile.
            return new uCHistoryFileC12 { path = dir + @"\" };
        }

        /// <summary>
        /// An xdg-open first on the PATH while it lives, which notes the files it is asked to open.
        /// </summary>
        private sealed class RecordingXdgOpen : IDisposable
        {
            /// <summary>
            /// A fresh folder for each use, holding the script and its "opened" log.
            /// </summary>
            private readonly string dir = Path.Combine(Path.GetTempPath(), "xdg-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// The PATH in force at construction, put back by Dispose.
            /// </summary>
            private readonly string path = Environment.GetEnvironmentVariable("PATH");

            public RecordingXdgOpen()
            {
                Directory.CreateDirectory(dir);
                // The script appends its first argument as a line to a file named "opened" beside
                // itself.
                File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/opened\"\n");
                // The constructor waits for chmod, so the script is executable before PATH points
                // at it.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
                // Prepended with the ":" separator, so this xdg-open is found before any other.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            }

            /// <summary>The file it was asked to open (waits for it a while).</summary>
            public string Next()
            {
                string opened = Path.Combine(dir, "opened");
                // Polls every 50 ms for up to ten seconds; if nothing was opened by then,
                // ReadAllText throws and the test fails.
                for (var until = DateTime.Now.AddSeconds(10); !File.Exists(opened) && DateTime.Now < until; ) Thread.Sleep(50);
                // Trim drops the newline that echo writes.
                return File.ReadAllText(opened).Trim();
            }

            public void Dispose()
            {
                // PATH is restored before the folder is deleted.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The gateway's answer to the registration look-up (DM_SYNC_SER_INFO): the unit registered with the test certificate.</summary>
        internal static string Registered(string unit, string maDonVi, System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            // The same sixteen-field layout as the look-up test, with the certificate's serial
            // number in the seventh field.
            return "<RETCODE>200{200}" + string.Join("<DLC_DLC>", unit, "Công ty thử nghiệm", maDonVi, "001", "vBHXH Test Signer",
                "", cert.SerialNumber, "01/01/2026", "31/12/2027", "", "", "01/01/2026", "True", "31/12/2027", "", "0100000000") + "/n";
        }

        /// <summary>The main window's declaration list; a test before this one may have disposed it with its window.</summary>
        internal static FrmUserControl.DanhSachToKhai List()
        {
            // Instance returns a shared control, and once it has been disposed the private static
            // _instance is cleared by reflection so that Instance builds a new one.
            if (FrmUserControl.DanhSachToKhai.Instance.IsDisposed)
                typeof(FrmUserControl.DanhSachToKhai).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            return FrmUserControl.DanhSachToKhai.Instance;
        }

        /// <summary>
        /// Presses one of the list's buttons as its click does (the screen's worker, ExportReport) and answers the
        /// message boxes it shows (OK, or Yes to a question) until the worker ends; gives their captions and texts.
        /// </summary>
        internal static List<string> Press(FrmUserControl.DanhSachToKhai screen, string button)
        {
            // A box the worker has the screen show runs its own message loop, in which Dialogs' timer answers it.
            using (var dialogs = new Declarations.Dialogs())
            {
                // ExportReport runs on its own thread and takes the pressed button as its
                // argument.
                var worker = new Thread(o => screen.GetType().GetMethod("ExportReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new[] { o }));
                // The button is read from the screen's private field of that name.
                worker.Start(Field(screen, button));
                var until = DateTime.Now.AddSeconds(30);
                // The calling thread pumps messages every 20 ms so the boxes the worker shows are
                // answered; after thirty seconds it stops waiting, even if the worker still runs.
                while (worker.IsAlive && DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(20);
                }
                // Read before Dialogs is disposed at the end of the using block.
                return dialogs.Texts;
            }
        }

        private static object Field(object target, string name, Type declaring = null)
        {
            // declaring lets a private instance field be read from a type other than the target's
            // own, as with ComboBox's edit box.
            return (declaring ?? target.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Type(object form, string field, string text)
        {
            ((System.Windows.Forms.Control)Field(form, field)).Text = text;
        }
    }

    /// <summary>
    /// Answers the Process calls of the contract ServiceReference.IServices (SOAP 1.1, http://tempuri.org/) on one
    /// address: Reply gives the first outputVal element for each call; Calls keeps "token/service/function/input".
    /// </summary>
    internal sealed class GatewayReplies : IDisposable
    {
        /// <summary>
        /// The namespace of the Process element and its children in the requests and replies.
        /// </summary>
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Calls = new List<string>();
        public readonly List<string> Users = new List<string>();
        public readonly List<byte[]> Files = new List<byte[]>();
        /// <summary>
        /// Calls are answered with an empty string until a test sets its own reply.
        /// </summary>
        public Func<string, string> Reply = call => "";

        public GatewayReplies(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            // Serve handles each request and re-arms the listener for the next one.
            listener.BeginGetContext(Serve, null);
        }

        // Each call is answered on the thread pool, no thread waits for the next one (none is left when the tests end).
        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
                // Re-armed before the request is handled, so a later request can be accepted while
                // this one is answered.
                listener.BeginGetContext(Serve, null);
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // After Close, the pending callback ends with one of these exceptions and Serve
                // returns without re-arming.
                return;
            }
            // The request body must hold exactly one Process element, or Single throws.
            var process = XDocument.Load(context.Request.InputStream).Descendants(Tempuri + "Process").Single();
            Func<string, string> arg = name => (string)process.Element(Tempuri + name);
            // An absent element reads as null, which string.Join writes as an empty part.
            string call = string.Join("/", arg("token"), arg("serviceId"), arg("functionCode"), arg("inputParams"));
            // Callbacks run on pool threads while the test reads the lists, so all three are added
            // under one lock and their indexes stay aligned.
            lock (Calls)
            {
                Calls.Add(call);
                Users.Add(arg("userId") + "|" + arg("password"));
                // A request without fileAttachment adds an empty array.
                Files.Add(Convert.FromBase64String(arg("fileAttachment") ?? ""));
            }
            XNamespace s = "http://schemas.xmlsoap.org/soap/envelope/", a = "http://schemas.microsoft.com/2003/10/Serialization/Arrays",
                i = "http://www.w3.org/2001/XMLSchema-instance", x = "http://www.w3.org/2001/XMLSchema";
            // The reply holds an empty ProcessResult and an outputVal with one anyType typed
            // x:string, whose text is the scripted reply.
            var answer = new XElement(s + "Envelope", new XElement(s + "Body", new XElement(Tempuri + "ProcessResponse",
                new XElement(Tempuri + "ProcessResult", ""),
                new XElement(Tempuri + "outputVal", new XAttribute(XNamespace.Xmlns + "i", i), new XAttribute(XNamespace.Xmlns + "x", x),
                    new XElement(a + "anyType", new XAttribute(i + "type", "x:string"), Reply(call))))));
            // No formatting, so no whitespace is added around the reply text.
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            // Closing stops the listener and ends the pending callback.
            listener.Close();
        }
    }
}
