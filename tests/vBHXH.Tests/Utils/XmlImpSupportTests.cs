/*
 * Tests the XmlImpSupport writers and printers for declaration files, and the mapping extensions
 * that turn stored records into sync records. Each writer returns a path, and the test reads the
 * file back and matches its text. Declarations.Dialogs wraps the calls that may raise message
 * boxes. The constructor resets data and sets the vi-VN culture on the test thread, so dates are
 * formatted as the program formats them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Tests.Data;
using vBHXH.Utils;
using vBHXH.Web.Client.Ultils;
using Xunit;

namespace vBHXH.Tests.Utils
{
    /// <summary>The files the declarations write, and the records the sync sends.</summary>
    [Collection("data")]
    public class XmlImpSupportTests
    {
        public XmlImpSupportTests()
        {
            DataFixture.Init();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN"); // as Program sets it
        }

        [Fact]
        public void A_print_of_two_records_holds_the_page_head_and_tail_once()
        {
            var dir = Path.Combine(Application.StartupPath, "MAU_HSQT_HTML");
            Directory.CreateDirectory(dir);
            // Only the part between START_CHANGE and END_CHANGE is repeated per record. @Date000
            // and the outer tags stay once, and the newline before </html> is not in the expected
            // output.
            File.WriteAllText(Path.Combine(dir, "DT09_THAQD_2017.html"), "<html>@Date000<!--(START_CHANGE)--><p>#HoVaTenCha</p><!--(END_CHANGE)-->\n</html>");

            // #HoVaTenCha is filled from TenChaNuoi. @Date000 becomes the ThanhPho of CommonDVi
            // followed by the date in the "ngày … tháng … năm …" form.
            var path = XmlImpSupport.Write_HTML_DT09_636("dt09", new List<hs_NNC_636> { new hs_NNC_636 { TenChaNuoi = "An" }, new hs_NNC_636 { TenChaNuoi = "Bình" } }, new CommonDVi { ThanhPho = "Hà Nội" });

            Assert.Matches("^<html>Hà Nội, ngày [0-9]+ tháng [0-9]+ năm [0-9]+<p>An</p><p>Bình</p></html>$", File.ReadAllText(path));
        }

        [Fact]
        public void A_D03_TS_header_without_a_health_card_number_still_gives_its_file()
        {
            using (new Declarations.Dialogs())
            {
                // The ms header row is left empty. The file must still be written and still hold
                // the detail row.
                var path = XmlImpSupport.Write_XML_D03_TS_595("d03", new List<hs_D03TS_595_dt> { new hs_D03TS_595_dt { HoTen = "Trần Thị Bình", GioiTinh = 0 } }, new List<hs_D03TS_595_ms> { new hs_D03TS_595_ms() });

                Assert.NotNull(path);
                Assert.Contains("<HoTen>Trần Thị Bình</HoTen>", File.ReadAllText(path));
            }
        }

        [Fact]
        public void A_household_member_born_in_a_known_month_keeps_month_and_year_in_the_TK01_file()
        {
            var path = XmlImpSupport.Write_XML_TK01TS_D02_595("tk01", new List<hs_D02TS_595_dt> { new hs_D02TS_595_dt { STT = 1, HoTen = "Lê Văn Nam", PhuongThuc = "3", HoTen_ChuHo = "Lê Văn Nam" } },
                new List<ThanhVien_595> { new ThanhVien_595 { stt = 1, HoTen = "Lê Thị Hoa", NgaySinh = "15/03/1990", CCNS = "1" } });

            // With CCNS "1", the birth date "15/03/1990" is written as "00/03/1990": the day is
            // dropped, and the month and year are kept.
            Assert.Contains("<NgaySinh>00/03/1990</NgaySinh>", File.ReadAllText(path));
        }

        [Fact]
        public void A_discharge_summary_saved_with_dates_only_still_prints_and_exports()
        {
            // The admission and discharge values are yyyyMMdd dates with no time part.
            var record = new hs_TTBA_636 { HoTen = "Lê Văn Nam", NgayGioVaoVien = "20240301", NgayGioRaVien = "20240315" };

            using (new Declarations.Dialogs())
            {
                // A template with no placeholders comes back unchanged, so the print step handles
                // these dates without failing.
                Assert.Equal("<p></p>", XmlImpSupport.In_DT06_636("<p></p>", record, new CommonDVi()));
                Assert.Contains("<NgayGioRaVien>20240315</NgayGioRaVien>", File.ReadAllText(XmlImpSupport.Write_XML_DT06_595("dt06", new List<hs_TTBA_636> { record })));
            }
        }

        [Fact]
        public void A_birth_notice_prints_the_birth_date_in_words_and_the_mother_by_her_own_name()
        {
            // #NS_TEXT1 must become the birth date in words, and #NS_TEXT the date as stored.
            // #HoVaTenMe must take HoTenMe, not the child's name.
            var page = XmlImpSupport.In_DT07_636("#NS_TEXT1|#NS_TEXT|#HoVaTenMe|#HoVaTen", new hs_GKSTL_636 { HoTen = "Lê Văn An", NgaySinh = "05/09/2021", HoTenMe = "Trần Thị Bình" }, new CommonDVi());

            Assert.Matches("^ngày [^|]+ tháng [^|]+ năm [^|]+\\|05/09/2021\\|Trần Thị Bình\\|Lê Văn An$", page);
        }

        [Fact]
        public void A_birth_certificate_file_keeps_the_child_s_gender()
        {
            var path = XmlImpSupport.Write_XML_DT03_595("dt03", new List<hs_GCS_636> { new hs_GCS_636 { HoTenMe = "Trần Thị Bình", GioiTinhCon = "Nam" }, new hs_GCS_636 { HoTenMe = "Lê Thị Hoa", GioiTinhCon = "Nữ" } });

            // (.|\n)* lets the match span lines and checks the genders in record order.
            Assert.Matches("<GioiTinhCon>Nam</GioiTinhCon>(.|\\n)*<GioiTinhCon>Nữ</GioiTinhCon>", File.ReadAllText(path));
        }

        [Fact]
        public void Staff_not_paying_BHXH_and_family_that_are_no_dependants_are_synced_as_such()
        {
            // CoDongBHXH is stored as the text of a bool and must map back to the same bool.
            Assert.False(new ns_hosonhansu { HovaTen = "Lê Văn Nam", CoDongBHXH = false.ToString() }.ToHoSoNhanSu().CoDongBhxh);
            Assert.True(new ns_hosonhansu { HovaTen = "Lê Văn Nam", CoDongBHXH = true.ToString() }.ToHoSoNhanSu().CoDongBhxh);
            Assert.False(new ns_hosonhansu_GiaDinh { HoTen = "Lê Thị Hoa", PhuThuoc = Frm.EnumTrueFalse.False.ToString() }.ToGiaDinh().PhuThuoc);
            Assert.True(new ns_hosonhansu_GiaDinh { HoTen = "Lê Thị Hoa", PhuThuoc = Frm.EnumTrueFalse.True.ToString() }.ToGiaDinh().PhuThuoc);
        }
    }
}
