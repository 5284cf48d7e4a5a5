/*
 * Drives the 600-series declaration screens through the paths a user takes, then checks the stored
 * rows, the dialog log and the generated files. Most tests build a period with the
 * DeclarationScreenTests helpers, open a _600_BaoTang inside the host window through Open, edit
 * grid cells or press buttons, and pump the message loop until the screen settles. The constructor
 * resets the data fixture and the static login state for each test, and Dispose closes the host
 * window. Tests in the "data" collection do not run in parallel with each other. The last test
 * switches to a unit of its own and a local gateway stub to cover signing and sending.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>Declarations filled in by hand, as a user does: a value picked from a list cell of 600's forms is taken as the user leaves the cell; the rows typed are saved, signed and sent.</summary>
    [Collection("data")]
    public class DeclarationHandEntryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own host window
        /// and dialog log, and Dispose releases them.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();

        public DeclarationHandEntryTests()
        {
            // The screens read the logged-in account and unit from the static DangNhap, so these
            // are reset after the data. A test that needs another unit overwrites them after
            // construction.
            DataFixture.Init();
            DangNhap.TaiKhoanId = 1;
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVHAND", MaDonVi = "TA0158", GoiSanPham = 0 };
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>A 600 period's screen, as the main window opens it, with the form ticked.</summary>
        private _600_BaoTang Open(kykekhai kk, string form)
        {
            var screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            // The screen is added to the host window before LoadKyKeKhai runs.
            screens.Window.Controls.Add(screen);
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            // The screen is enabled again once loading is done, and only then is the form ticked
            // in the private dossier list, found by its resource name.
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<_600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res(form));
            DeclarationScreenTests.Pump(() => screen.Enabled);
            return screen;
        }

        [Fact]
        public void A_plan_picked_in_a_D05_TS_row_is_taken_with_no_error_box_when_the_user_moves_on()
        {
            var screen = Open(DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595")), "tokhai_d05ts595");
            var grid = DeclarationScreenTests.Field<UltraGrid>(DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595"), "ugDanhSach");
            // STT 111 picks a person's row. The STT 100 row in the XML test is a group heading.
            var row = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            // Casting to DataGridView sends the edit through the standard steps: current cell,
            // BeginEdit, then the editing control's text.
            var view = (DataGridView)grid;

            view.CurrentCell = view.Rows[row.Index].Cells["PA"];
            view.BeginEdit(false);
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
            // The list's display text is typed. Moving the current cell to Phuongthuc commits it,
            // which is the leave-cell path under test. The stored value must be the code "TM", not
            // the text.
            view.EditingControl.Text = "Tham gia mới";
            view.CurrentCell = view.Rows[row.Index].Cells["Phuongthuc"];
            // Lets the messages queued by the cell change run before the checks.
            DeclarationScreenTests.Pump(() => true);

            Assert.Equal("TM", row.Cells["PA"].Value);
            // An error box raised during the commit would show up here.
            Assert.Empty(screens.Dialogs.Texts);
        }

        [Fact]
        public void A_TK3_TS_row_typed_after_a_click_on_the_add_row_is_saved_with_no_blank_row_beside_it()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = Open(kk, "tokhai_tk03ts595");
            // Brings the TK03 tab to the front so its grid is shown. A cell rectangle is only
            // meaningful for a displayed grid.
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab =
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK03TS_595").Tab;
            DeclarationScreenTests.Pump(() => true);
            var view = (DataGridView)DeclarationScreenTests.Field<UltraGrid>(DeclarationScreenTests.Field<TK03_TS_595>(screen, "_usercontrol_TK03TS_595"), "uG_DuLieu");

            // The user's click on the add-row's first cell: the mouse goes down and up there.
            var rect = view.GetCellDisplayRectangle(view.Columns["MaDonVi"].Index, 0, false);
            // The offset of 5 puts the point inside the add-row's first cell, clear of its border.
            var at = new MouseEventArgs(MouseButtons.Left, 1, rect.X + 5, rect.Y + 5, 0);
            // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection to give a
            // click without a real mouse.
            foreach (var on in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(on, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { at });
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
            view.EditingControl.Text = "TA0158A";
            // ClickF5 saves. If it fails, the dialog texts become the assertion message.
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // The list must hold exactly one row. A blank row saved beside the typed one would add
            // a second entry.
            Assert.Equal(new[] { "TA0158A" }, nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ihs_TK03TS_595_dtService>().GetAllByIdRef(kk.ID).Select(r => r.MaDonVi));
        }

        [Fact]
        public void A_Muc_chuan_set_on_D05_TS_as_a_reopen_does_fills_the_self_paid_share_of_a_row_with_a_total()
        {
            var screen = Open(DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595")), "tokhai_d05ts595");
            var d05 = DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595");
            var row = DeclarationScreenTests.Field<UltraGrid>(d05, "ugDanhSach").Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["Tongtien"].Value = 3960000m;

            // The editor's Value is set in code, as a reopen does, instead of being typed. With
            // Tongtien at 3960000, the self-paid cell is expected to hold 3960000 too.
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(d05, "txtMucChuanNgheo").Value = 1500000m;

            Assert.Equal("3960000", row.Cells["TienTudong"].Value.ToString());
        }

        [Fact]
        public void A_save_of_D05_TS_rows_moves_them_to_the_staff_records_with_no_system_error_box()
        {
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = Open(kk, "tokhai_d05ts595");
            var rows = DeclarationScreenTests.Field<UltraGrid>(DeclarationScreenTests.Field<D05TS_595>(screen, "_usercontrol_D05TS_595"), "ugDanhSach").Rows;
            var row = rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["HoTen"].Value = "Đỗ Thị Hoa"; row.Cells["MasoBHXH"].Value = "0101234700"; row.Cells["Tuthang"].Value = "12/2026"; row.Cells["Sothang"].Value = 12;
            // TienTudong is given as text, the same form the assertions in the previous test read
            // back.
            row.Cells["PA"].Value = "TM"; row.Cells["Phuongthuc"].Value = "XA"; row.Cells["MucTien"].Value = 1500000m; row.Cells["Tongtien"].Value = 3960000m; row.Cells["TienTudong"].Value = "3960000";
            var second = rows.First(r => (int)r.Cells["STT"].Value == 121);
            // Row 121 copies row 111's period and money cells, so the two rows differ only in name
            // and insurance code.
            foreach (var cell in new[] { "Tuthang", "Sothang", "PA", "Phuongthuc", "MucTien", "Tongtien", "TienTudong" }) second.Cells[cell].Value = row.Cells[cell].Value;
            second.Cells["HoTen"].Value = "Lê Văn Nam"; second.Cells["MasoBHXH"].Value = "0101234701";

            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            Assert.DoesNotContain(screens.Dialogs.Texts, t => t.Contains("lỗi hệ thống"));
            // Only the two people are staff: the heading and total rows (Tăng, Cộng tăng ...) are not moved.
            Assert.Equal(new[] { "Lê Văn Nam", "Đỗ Thị Hoa" }, IoC.Resolve<Ins_hosonhansuService>().Get_Alls("DVHAND").Select(s => s.HovaTen).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void The_signed_D05_TS_XML_holds_its_rows_beside_the_group_headings_that_have_no_month_count()
        {
            // A heading row with no Sothang sits beside a person's row, as on the screen.
            var rows = new System.Collections.Generic.List<hs_D05TS_595_dt> { new hs_D05TS_595_dt { HoTen = "Tăng", STT = 100 }, new hs_D05TS_595_dt { HoTen = "Đỗ Thị Hoa", Sothang = "12", PA = "TM", STT = 111 } };

            // Written with one master row. The return value is the path of the file written.
            var path = vBHXH.Utils.XmlImpSupport.Write_XML_D05_TS_595("d05", rows, new System.Collections.Generic.List<hs_D05TS_595_ms> { new hs_D05TS_595_ms { SoSoBHXH = 12 } });

            Assert.Contains("<HoTen>Đỗ Thị Hoa</HoTen>", System.IO.File.ReadAllText(path));
            Assert.Equal(".xml", System.IO.Path.GetExtension(path)); // the extension by which the sign takes an XML to sign
        }

        [Fact]
        public void Two_3968_periods_of_one_month_are_sent_in_one_press_each_with_its_dossier_number()
        {
            // A test certificate is put in place before anything is signed, and the templates are
            // placed beside the program.
            Signing.TestCertificate.Ensure();
            DataFixture.TemplateBesideProgram("Mau_05A_HSB.docx");
            DataFixture.TemplateBesideProgram("DNHDKCB_CV3968.docx");
            // A unit of its own: the periods the other tests of this class save for DVHAND stay out of its list.
            DangNhap.TenTaiKhoan = "demo"; DangNhap.MatKhau = "123456"; DangNhap.IDCongTy = "DVHAND3968";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVHAND3968", MaDonVi = "TA0158", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 0, ThanhPhoId = "01", MaCoQuan = "01001" };
            var forms = IoC.Resolve<IdanhsachhosoService>();
            var periods = new[] { 1, 2 }.Select(dot =>
            {
                // Both periods share month 11 of 2026 and the same type, and differ only in Dot.
                var kk = new kykekhai { Dot = dot, Thang = 11, Nam = 2026, Loai = 39681, CongTyId = "DVHAND3968", TaiKhoanId = 1, Ten = "Đợt " + dot };
                kk.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk);
                // The form is stored already ticked, so the list's sign and send buttons take it
                // up without a screen.
                forms.Add_danhsachhoso(new danhsachhoso { RefID = kk.ID, STT = "2", Ten = "Danh sách đề nghị", BangDuLieu = DeclarationScreenTests.Res("txtDNHDKCB"), TrangThaiChon = true });
                IoC.Resolve<Ihs_DNHDKCBService>().AddOrUpdate(new hs_DNHDKCB { IdRef = kk.ID, SoYTe = "Sở Y tế Hà Nội", CoSoKcb = "Phòng khám An Bình", CongVanSo = "12/CV", GiayPhepHd = "GP-01", NgayCapPhep = "05/06/2020", Diachi = "2 Hàng Bài", Matinh = "01", Mahuyen = "001", Maxa = "00001", NamDeNghi = "2026", ThuTruong = "Trần Văn Bình" });
                return kk;
            }).ToList();
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            string registered = Gateway.GatewayCallerTests.Registered("DVHAND3968", "TA0158", cert);
            // The stub answers DM_SYNC_SER_INFO with the registration for this unit and
            // certificate. Every other call gets error code 0 and dossier HS001111.
            using (var gateway = new Gateway.GatewayReplies("http://127.0.0.1:18083/") { Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS001111</SOHOSO>" })
            {
                var list = Gateway.GatewayCallerTests.List();
                screens.Window.Controls.Add(list);
                list.LoadDanhSachToKhai();
                Gateway.GatewayCallerTests.Press(list, "btnSign");
                // The list is reloaded after signing, so the send step works on the signed
                // periods.
                list.LoadDanhSachToKhai();

                var sent = Gateway.GatewayCallerTests.Press(list, "btnSendMail");

                Assert.DoesNotContain(sent, t => t.Contains("lỗi hệ thống"));
                // Both periods must have a history entry with the dossier number, which shows that
                // the single send press covered each of them.
                Assert.All(periods, kk => Assert.Contains(IoC.Resolve<IlichsugiaodichService>().Get_All(), h => h.IdRef == kk.ID && h.SoHoSo == "HS001111"));
            }
        }
    }
}
