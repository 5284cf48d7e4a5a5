using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Gateway;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    public partial class Declaration959Tests
    {
        [Fact]
        public void C70a_HD_part_2_and_D01_TS_of_141_are_signed_with_their_rows_and_sent()
        {
            Signing.TestCertificate.Ensure();
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            DangNhap.IDCongTy = "DV0141";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV0141", MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001", NguoiKyToKhai = "Trần Văn Bình" };
            // The two staff part C picks (code, name, book number, amount, the kind of the row: 111 "1. Bản thân ốm thường", 231 "3. Sinh con").
            var picks = new[] { new[] { "C70B01", "Ngô Thị Mai", "0101234581", "5000000", "111" }, new[] { "C70B02", "Trịnh Văn Nam", "0101234582", "5500000", "231" } };
            foreach (var pick in picks.Append(new[] { "C70B03", "Đinh Văn Hải", "0101234591" }))
                IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = pick[0], HovaTen = pick[1], SoSoBHXH = pick[2], CongTyId = "DV0141" });
            var period = Period("141", 1);
            var screen = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            foreach (var key in new[] { "txtc70ahd9592", "txtd01ts959", "txtc70ahd959", "txtc70bhdpc959", "txtc70bhdpa2959", "txtc70bhdpb2959" })
            {
                Tick(screen, key);
                screen.CheckHoSo(null, true, key, "", "");
            }
            var p2 = Find<UltraGrid>(Find<C70A_HD_Phan2>(screen));
            var first = p2.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            first.Cells["HoTen"].Value = "Nguyễn Văn An";
            p2.ActiveRow = first;
            Find<C70A_HD_Phan2>(screen).Keys_Insert();
            p2.Rows[p2.Rows.First(r => r.Cells["HoTen"].Text == "Nguyễn Văn An").Index + 1].Cells["HoTen"].Value = "Lê Văn Cường";
            var d01 = Find<D01_TS>(screen);
            foreach (var name in new[] { "Phạm Thị Dung", "Đỗ Thị Hà" })
            {
                d01.Keys_Insert();
                var grid = Find<UltraGrid>(d01);
                grid.Rows[grid.Rows.Count - 1].Cells["HoTen"].Value = name;
                grid.Rows[grid.Rows.Count - 1].Cells["NgaySinh"].Value = new DateTime(1990, 5, 1);
                grid.Rows[grid.Rows.Count - 1].Cells["NgayCap"].Value = new DateTime(2010, 6, 1);
            }
            var p1 = Find<UltraGrid>(Find<C70A_HD_Phan1>(screen));
            foreach (var typed in new[] { new[] { "Hoàng Văn Đức", "0101234501", "05/11/2026" }, new[] { "Vũ Thị Lan", "0101234502", "12/11/2026" } })
            {
                Find<C70A_HD_Phan1>(screen).Keys_Insert();
                var row = p1.Rows[p1.Rows.Count - 1];
                row.Cells["HoTen"].Value = typed[0];
                row.Cells["SoSoBHXH"].Value = typed[1];
                row.Cells["TuNgay"].Value = typed[2];
            }
            // The user types a letter into the last row's STT and tabs on: it is refused and told once, also when the window is
            // activated again after the box (WM_ACTIVATE, as the window manager does); then the number, which is taken.
            Activate(p1, p1.Rows[p1.Rows.Count - 1].Cells["STT"]);
            p1.Focus();
            messages.Clear();
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            foreach (var text in new[] { "a", "7" })
            {
                Assert.True(p1.PerformAction(UltraGridAction.EnterEditMode));
                p1.EditingControl.Text = text;
                typeof(Control).GetMethod("ProcessDialogKey", flags).Invoke(p1.EditingControl, new object[] { Keys.Tab });
                typeof(Form).GetMethod("WndProc", flags).Invoke(host, new object[] { Message.Create(host.Handle, 0x0006, (IntPtr)1, IntPtr.Zero) });
                DeclarationScreenTests.Pump(() => true);
            }
            Assert.Equal(new[] { "Data Error: The Value in a cell being edited is not valid." }, messages);
            SetValue(screen, "txtSoHieuTK", "1234567890");
            SetValue(screen, "txtMoTai", "Ngân hàng Công thương Hà Nội");
            // Parts A and B item 2: one row each under the kind "1. Bản thân ốm thường" (name, book number, reason); part A's
            // person is picked from the name list by the code, which fills the name and book number.
            var item2 = new[] { new[] { "Đinh Văn Hải", "0101234591", "Chưa đủ thời gian đóng" }, new[] { "Lý Thị Hoa", "0101234592", "Thiếu giấy ra viện" } };
            var parts = new Control[] { Find<C70B_HD_PA_Muc2>(screen), Find<C70B_HD_PB_Muc2>(screen), Find<C70B_HD_PC>(screen) };
            for (int i = 0; i < 3; i++)
            {
                Control page = parts[i];
                while (!(page is Infragistics.Win.UltraWinTabControl.UltraTabPageControl)) page = page.Parent;
                ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)page).Tab.Selected = true;
                Application.DoEvents();
                if (i == 2) break;
                var g = Find<UltraGrid>(parts[i]);
                var row = g.Rows[g.Rows.First(r => r.Cells["HoTen"].Text == "1. Bản thân ốm thường").Index + 1];
                if (i == 0) Pick(g, row.Cells["HoTen"], "C70B03");
                else
                {
                    row.Cells["HoTen"].Value = item2[i][0];
                    row.Cells["SoSoBHXH"].Value = item2[i][1];
                }
                row.Cells["LyDo"].Value = item2[i][2];
            }
            // Part C: the two staff picked by code into the rows of their kinds, with their amounts.
            var pc = Find<UltraGrid>(Find<C70B_HD_PC>(screen));
            foreach (var pick in picks)
            {
                var row = pc.Rows.First(r => r.Cells["STT"].Value.ToString() == pick[4]);
                row.Cells["MaNS"].Value = pick[0];
                pc.ActiveCell = row.Cells["MaNS"];
                pc.PerformAction(UltraGridAction.EnterEditMode);
                pc.PerformAction(UltraGridAction.ExitEditMode);
                row.Cells["SoTien"].Value = pick[3];
            }
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            Assert.Equal(7, IoC.Resolve<Ihs_C70A_HD_P1_959_dtService>().GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(period.ID).Single(r => r.HoTen == "Vũ Thị Lan").STT);
            var again = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Assert.Contains(Find<UltraGrid>(Find<C70B_HD_PA_Muc2>(again)).Rows, r => r.Cells["HoTen"].Text == "Đinh Văn Hải");

            var forms = IoC.Resolve<IdanhsachhosoService>();
            using (var gateway = new GatewayReplies("http://127.0.0.1:18083/"))
            {
                string registered = GatewayCallerTests.Registered("DV0141", "TA0001", cert);
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000141</SOHOSO>";
                var list = GatewayCallerTests.List();
                host.Controls.Add(list);
                list.LoadDanhSachToKhai();
                // A box is answered by Press's Dialogs or by this class's own ScreenHost (messages), whichever sees it first.
                Assert.Contains("Thông báo: Ký thành công.", GatewayCallerTests.Press(list, "btnSign").Concat(messages));
                Assert.True(forms.GetList(period.ID).Where(f => f.TrangThaiChon).All(f => f.TrangThaiKy));
                // The signed files hold the rows typed.
                var c70a = Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == "txtc70ahd9592").DuongDan).ToList();
                var d01ts = Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == "txtd01ts959").DuongDan).ToList();
                Assert.True(new[] { "Nguyễn Văn An", "Lê Văn Cường" }.All(c70a.Contains) && new[] { "Phạm Thị Dung", "Đỗ Thị Hà" }.All(d01ts.Contains));
                // Part 1's rows (name, book number, date) and C70b-HD's account and bank as typed.
                Assert.Subset(new HashSet<string>(c70a), new HashSet<string> { "Hoàng Văn Đức", "0101234501", "05/11/2026", "Vũ Thị Lan", "0101234502", "12/11/2026" });
                var c70b = Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == "txtc70bhdpc959").DuongDan).ToList();
                Assert.Subset(new HashSet<string>(c70b), new HashSet<string> { "Tài khoản số: 1234567890", "Tại: Ngân hàng Công thương Hà Nội", "(Ngày 1 tháng 12 năm 2026)" });
                // The total in words (row 219) in Vietnamese, as the program spells 10.500.000.
                Assert.Contains("Tổng số viết bằng chữ: một mươi không triệu năm trăm không mươi không ngàn đồng", c70b);
                // Part C's rows under their kinds (the template's rows 180 and 192: name, book number, amount), the
                // kinds' group totals (185, 203) and the part's total (212), whole.
                var pcSheet = Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == "txtc70bhdpc959").DuongDan, 180, 185, 192, 203, 212);
                Assert.Equal(new[] { "Ngô Thị Mai", "0101234581", "5000000", "5.000.000", "Trịnh Văn Nam", "0101234582", "5500000", "5.500.000", "10.500.000" },
                    new[] { pcSheet[180][1], pcSheet[180][2], pcSheet[180][5], pcSheet[185][5], pcSheet[192][1], pcSheet[192][2], pcSheet[192][5], pcSheet[203][5], pcSheet[212][5] });
                // Parts A and B item 2's rows at their kind's rows (62 and 142 of the template).
                var item2Sheet = Cells(forms.GetList(period.ID).Single(f => f.BangDuLieu == "txtc70bhdpa2959").DuongDan, 61, 141);
                Assert.Equal(item2.SelectMany(r => r), new[] { 61, 141 }.SelectMany(r => new[] { item2Sheet[r][1], item2Sheet[r][2], item2Sheet[r][3] }));
                list.LoadDanhSachToKhai();
                System.Threading.Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", GatewayCallerTests.Press(list, "btnSendMail").Concat(messages));
            }
            Assert.Equal("HS000141", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == period.ID).SoHoSo);
            Assert.True(forms.GetList(period.ID).Where(f => f.TrangThaiChon).All(f => f.TrangThaiGui));
        }

        [Fact]
        public void Sign_of_141_before_the_service_is_registered_says_so_and_the_program_goes_on()
        {
            DangNhap.IDCongTy = "DV1410";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV1410", MaDonVi = "TA1410", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
            var period = Period("141", 2);
            var screen = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtd01ts959");
            screen.CheckHoSo(null, true, "txtd01ts959", "", "");
            Find<D01_TS>(screen).Keys_Insert();
            var d01 = Find<UltraGrid>(Find<D01_TS>(screen)).Rows.Last();
            d01.Cells["HoTen"].Value = "Phạm Thị Dung";
            d01.Cells["NgaySinh"].Value = new DateTime(1990, 5, 1);
            d01.Cells["NgayCap"].Value = new DateTime(2010, 6, 1);
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            using (var gateway = new GatewayReplies("http://127.0.0.1:18083/"))
            {
                gateway.Reply = call => "<RETCODE>404;Đơn vị chưa đăng ký dịch vụ";
                var list = GatewayCallerTests.List();
                host.Controls.Add(list);
                list.LoadDanhSachToKhai();
                // Ký số as clicked: its loading notice runs modal here until the worker closes it after the box.
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                typeof(DanhSachToKhai).GetMethod("btnSign_Click", flags).Invoke(list, new[] { typeof(DanhSachToKhai).GetField("btnSign", flags).GetValue(list), EventArgs.Empty });
                // A worker closing that notice after its modal run has ended (its window gone; here the next press's worker,
                // run as the click runs it) says the same and ends, as the first worker's second close in its finally.
                var said = GatewayCallerTests.Press(list, "btnSign").Concat(messages).ToList();
                Assert.Equal(2, said.Count(m => m.StartsWith("Chưa đăng ký dịch vụ: Đơn vị chưa đăng ký")));
                Assert.DoesNotContain(said, m => m.Contains("lỗi hệ thống"));
            }
        }

        /// <summary>The texts of the cells of the given rows of a written workbook's first sheet, by row and column.</summary>
        private static Dictionary<int, Dictionary<int, string>> Cells(string xlsx, params int[] rows)
        {
            using (var file = System.IO.File.OpenRead(xlsx))
            {
                var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(file).GetSheetAt(0);
                return rows.ToDictionary(r => r, r => sheet.GetRow(r).Cells.ToDictionary(c => c.ColumnIndex, c => c.ToString()));
            }
        }

        /// <summary>The texts of all cells of a written workbook's sheets.</summary>
        private static IEnumerable<string> Cells(string xlsx)
        {
            using (var file = System.IO.File.OpenRead(xlsx))
            {
                var book = new NPOI.XSSF.UserModel.XSSFWorkbook(file);
                for (int i = 0; i < book.NumberOfSheets; i++)
                    foreach (NPOI.SS.UserModel.IRow row in book.GetSheetAt(i))
                        foreach (var cell in row.Cells)
                            yield return cell.ToString();
            }
        }

        [Fact]
        public void A_D01_TS_book_number_repeated_two_rows_apart_stays_marked_on_both_rows()
        {
            DangNhap.IDCongTy = "DV1412";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV1412", MaDonVi = "TA1412", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
            var period = Period("141", 3);
            var screen = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtd01ts959");
            screen.CheckHoSo(null, true, "txtd01ts959", "", "");
            var d01 = Find<D01_TS>(screen);
            var grid = Find<UltraGrid>(d01);
            foreach (var number in new[] { "0101234511", "0101234512", "0101234511" })
            {
                d01.Keys_Insert();
                grid.Rows[grid.Rows.Count - 1].Cells["HoTen"].Value = "Phạm Thị Dung";
                grid.Rows[grid.Rows.Count - 1].Cells["MaSoQuanLy"].Value = number;
            }
            d01.ValidateData();
            var rows = ((System.Data.DataTable)grid.DataSource).Rows;
            Assert.NotEqual("", rows[rows.Count - 3].GetColumnError("MaSoQuanLy"));
            Assert.NotEqual("", rows[rows.Count - 1].GetColumnError("MaSoQuanLy"));
        }
    }
}
