/*
 * Drives the D03-TS and D05-TS forms of the 600 screen through their grids and the F5 save, then
 * checks what the services stored and what a reopened screen shows. Other tests call the
 * declaration list's export methods by reflection to check the HTML and Word prints they write.
 * This file is part of DeclarationScreenTests and uses that class's helpers (Open, Field, Set,
 * Pump, Period, Res, Table, Errors) and its dialogs recorder. Each test sets
 * DangNhap.ThongTinCongTy first, because the unit's fields there decide how the forms save. The
 * print tests seed their rows directly through the services.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>600's D03-TS and D05-TS saved and saved again, and the prints the sign writes beside them.</summary>
    public partial class DeclarationScreenTests
    {
        /// <summary>The 600 screen of the period with the form ticked (a reopened period shows its saved forms).</summary>
        private UltraGrid OpenForm(_600_BaoTang screen, kykekhai kk, string key, string field)
        {
            // Pump waits until the screen is enabled again after its load; only then is the form's
            // grid read, by reflection, from the named user control.
            Open(screen, kk);
            if (key != null) Field<_600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, Res(key));
            Pump(() => screen.Enabled);
            return Field<UltraGrid>(Field<object>(screen, field), "ugDanhSach");
        }

        [Fact]
        public void D03_TS_of_600_saves_a_row_with_its_hospital_again_after_the_period_is_reopened()
        {
            // A unit on the regional-wage option: its own base salary is stored as 0.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVBV03", MaDonVi = "TA0133", GoiSanPham = 0, MucLuongDonVi = 0 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk);
            var grid = OpenForm(screen, kk, "tokhai_d03ts595", "_usercontrol_D03TS_595");
            var d03 = Field<D03TS_595>(screen, "_usercontrol_D03TS_595");
            Set(d03, "ultraCBNhomDoiTuong", "4"); Set(d03, "ultraCBDoiTuong", "TN"); Set(d03, "ultraNguonDong", "Đơn vị đóng");
            // STT 111 is the first-group detail row that the print test below also seeds; its
            // cells are filled as a user would fill them before F5.
            var row = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["HoTen"].Value = "Trần Thị Bình"; row.Cells["MaSoBHXH"].Value = "0101234699"; row.Cells["NgaySinh"].Value = new DateTime(1991, 3, 4);
            row.Cells["GioiTinh"].Value = 0; row.Cells["MaTinh_BV"].Value = "01"; row.Cells["Ma_BV"].Value = "01929_Bệnh viện Bạch Mai";
            row.Cells["TuNgay"].Value = "01/12/2026"; row.Cells["SoThang"].Value = 12; row.Cells["PA"].Value = "TM"; row.Cells["TienDong"].Value = 1490000;
            // ClickF5 saves; when it fails, the message combines the screen's dialog texts with
            // the grid's row errors so that the cause shows in the test output.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(Table(d03, "ugDanhSach")));
            // The declaration takes the default base salary, which the signed XML cuts to its first seven digits.
            Assert.Equal("1490000", IoC.Resolve<Ihs_D03TS_595_msService>().Get(kk.ID.ToString()).LuongCoSo);

            // A new screen over the same period reads the saved rows back; the hospital cell must
            // again show the code and name joined by an underscore, and a second F5 must store
            // only the part before the underscore, 01929.
            var again = new _600_BaoTang(kk);
            var reopened = OpenForm(again, kk, null, "_usercontrol_D03TS_595");
            Assert.Equal("01929_Bệnh viện Bạch Mai", reopened.Rows.First(r => (int)r.Cells["STT"].Value == 111).Cells["Ma_BV"].Value);
            Assert.True(again.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors((System.Data.DataTable)reopened.DataSource));
            Assert.Equal("01929", IoC.Resolve<Ihs_D03TS_595_dtService>().GetAllByIDRef(kk.ID).Single(r => r.STT == 111).Ma_BV);
        }

        [Fact]
        public void D05_TS_of_600_saves_two_rows_with_plans_picked_from_its_plan_list()
        {
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVPA05", MaDonVi = "TA0135", GoiSanPham = 0 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk);
            var grid = OpenForm(screen, kk, "tokhai_d05ts595", "_usercontrol_D05TS_595");
            // The plan codes come from the UltraCombo behind the PA column's value list, so the
            // test uses whatever plans the catalogue holds; it needs two, one for each row.
            var plans = ((System.Collections.IEnumerable)((UltraCombo)grid.DisplayLayout.Bands[0].Columns["PA"].ValueList).DataSource)
                .Cast<dm_phuongan_BHXHTN>().Select(p => p.ma_pa).Take(2).ToList();
            Assert.Equal(2, plans.Count);
            // With row 111 active, Keys_Insert adds a second row with the same STT, so both rows
            // are found below by STT 111.
            grid.ActiveRow = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            Field<D05TS_595>(screen, "_usercontrol_D05TS_595").Keys_Insert();
            var rows = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111).ToList();
            for (int i = 0; i < 2; i++)
            {
                // The BHXH numbers end in 00 and 01, which gives the order that the saved-plan
                // check relies on.
                rows[i].Cells["HoTen"].Value = i == 0 ? "Đỗ Thị Hoa" : "Trần Thị Bình"; rows[i].Cells["MasoBHXH"].Value = "010123470" + i;
                rows[i].Cells["Tuthang"].Value = "12/2026"; rows[i].Cells["Sothang"].Value = 12; rows[i].Cells["PA"].Value = plans[i];
                rows[i].Cells["Phuongthuc"].Value = "1"; rows[i].Cells["MucTien"].Value = 1500000m; rows[i].Cells["Tongtien"].Value = 3960000m; rows[i].Cells["TienTudong"].Value = "3960000";
            }

            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors((System.Data.DataTable)grid.DataSource));
            // Ordering the saved rows by BHXH number puts row 0 first, so the stored plans must
            // equal the picked plans in the same order.
            Assert.Equal(plans, IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Where(r => r.STT == 111).OrderBy(r => r.MasoBHXH).Select(r => r.PA));
        }

        [Fact]
        public void The_sign_of_600_writes_the_D01_D03_and_D05_prints_from_their_templates_with_their_rows()
        {
            // The templates the program ships, beside the program (under the test runner, the runner's folder).
            string beside = Path.Combine(System.Windows.Forms.Application.StartupPath, "doc_html");
            // The templates are copied from the doc_html folder of the test output into the one
            // beside StartupPath; when both folders are the same, each file is skipped so that
            // nothing is copied onto itself.
            Directory.CreateDirectory(beside);
            foreach (var f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "doc_html")))
                if (Path.GetDirectoryName(f) != beside) File.Copy(f, Path.Combine(beside, Path.GetFileName(f)), true);
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVIN33", MaDonVi = "TA0136", TenCongTy = "Công ty thử nghiệm", ThanhPhoId = "01" };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            // The rows as the forms' saves store them: a detail row of the first group (STT 111, Loai 1).
            IoC.Resolve<Ihs_D01TS_595_dtService>().AddOrUpdate(new hs_D01TS_595_dt { IdRef = kk.ID, HoTen = "Nguyen Van An", MasoBHXH = "0101234567" });
            IoC.Resolve<Ihs_D03TS_595_msService>().AddOrUpdate(new hs_D03TS_595_ms { IdRef = kk.ID, DoiTuongThamGia = "TN", LuongCoSo = "1490000" });
            IoC.Resolve<Ihs_D03TS_595_dtService>().AddOrUpdate(new hs_D03TS_595_dt { IdRef = kk.ID, STT = 111, Loai = 1, HoTen = "Trần Thị Bình", NgaySinh = "04/03/1991" });
            IoC.Resolve<Ihs_D05TS_595_dtService>().AddOrUpdate(new hs_D05TS_595_dt { IdRef = kk.ID, STT = 111, Loai = 1, HoTen = "Lê Văn Cường", MasoBHXH = "0101234702" });
            var list = Gateway.GatewayCallerTests.List();
            // The export methods are non-public instance methods of DanhSachToKhai, so they are
            // invoked by reflection on the list the gateway tests build; CreateCommonIvan runs
            // before any export.
            Func<string, object[], object> call = (name, args) => typeof(DanhSachToKhai).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, args);
            call("CreateCommonIvan", new object[0]);

            // The prints the sign adds beside each signed form (DanhSachToKhai.ExportReport), under the names it gives them.
            foreach (var print in new[] { new[] { "D01TS_595_ExportHTML", "hoso_d01ts_bangker_ref", "0101234567" },
                new[] { "D03TS_595_ExportXML", "hoso_d03ts595_tk01ts", "Trần Thị Bình" }, new[] { "D05TS_595_ExportXML", "hoso_d05ts_tk01ts", "Lê Văn Cường" } })
            {
                // Each export takes the period and the print's resource key and returns the path
                // of the file it wrote. The file is read and then deleted, and it must hold the
                // unit's name, the seeded row's value and no @loop_ placeholder left in the
                // output.
                var path = (string)call(print[0], new object[] { kk, Res(print[1]) });
                Assert.EndsWith(".HTML", path);
                string html = File.ReadAllText(path);
                File.Delete(path);
                Assert.Contains("Công ty thử nghiệm", html);
                Assert.Contains(print[2], html);
                Assert.DoesNotContain("@loop_", html);
            }
        }

        [Fact]
        public void The_D05_TS_Word_form_kem_theo_TK01_TS_names_the_signer_of_a_row_with_a_BHXH_number_once()
        {
            // The DOCX template is placed beside the program before the export reads it.
            Data.DataFixture.TemplateBesideProgram("TK01_TS_QD505.docx");
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVKY16", MaDonVi = "TA0137", TenCongTy = "Công ty thử nghiệm", ThanhPhoId = "01" };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            IoC.Resolve<Ihs_D05TS_595_dtService>().AddOrUpdate(new hs_D05TS_595_dt { IdRef = kk.ID, STT = 111, Loai = 1, HoTen = "Lê Văn Cường", MasoBHXH = "0101234702" });
            var list = Gateway.GatewayCallerTests.List();
            Func<string, object[], object> call = (name, args) => typeof(DanhSachToKhai).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, args);
            call("CreateCommonIvan", new object[0]);
            // The export returns the path of the DOCX it wrote; its body paragraphs are joined
            // with | and the file is deleted before any assertion runs, so a failed check leaves
            // no file behind.
            var path = (string)call("TK01TS_D05_595_ExportDOCX", new object[] { kk, Res("hoso_tk01ts") });
            string text;
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(path, false))
                text = string.Join("|", doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
            File.Delete(path);
            // The seeded name must appear in upper case after the signer's label.
            Assert.Contains("Họ tên người kê khai: LÊ VĂN CƯỜNG", text);
        }

        [Fact]
        public void D03_TS_of_600_asks_before_saving_a_base_salary_typed_with_a_digit_more_than_the_units()
        {
            // Here the unit's own base salary is 1490000, and the salary typed below has one digit
            // more: 14900000.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVLC03", MaDonVi = "TA0137", GoiSanPham = 0, MucLuongDonVi = 1490000 };
            var kk = Period(6001, Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk);
            var grid = OpenForm(screen, kk, "tokhai_d03ts595", "_usercontrol_D03TS_595");
            var d03 = Field<D03TS_595>(screen, "_usercontrol_D03TS_595");
            Set(d03, "ultraCBNhomDoiTuong", "4"); Set(d03, "ultraCBDoiTuong", "TN"); Set(d03, "ultraNguonDong", "Đơn vị đóng");
            var row = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["HoTen"].Value = "Trần Thị Bình"; row.Cells["MaSoBHXH"].Value = "0101234698"; row.Cells["NgaySinh"].Value = new DateTime(1991, 3, 4);
            row.Cells["GioiTinh"].Value = 0; row.Cells["MaTinh_BV"].Value = "01"; row.Cells["Ma_BV"].Value = "01929_Bệnh viện Bạch Mai";
            row.Cells["TuNgay"].Value = "01/12/2026"; row.Cells["SoThang"].Value = 12; row.Cells["PA"].Value = "TM"; row.Cells["TienDong"].Value = 1490000;
            Set(d03, "txtLuongCoSo", "14900000");
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts) + Errors(Table(d03, "ugDanhSach")));
            // The save's question (its texts are hidden strings) is answered OK: the unit's base salary is stored.
            Assert.Equal("1490000", IoC.Resolve<Ihs_D03TS_595_msService>().Get(kk.ID.ToString()).LuongCoSo);
        }
    }
}
