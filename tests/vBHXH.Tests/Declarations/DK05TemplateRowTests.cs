/*
 * Checks that DK05 rows of declaration 100 that are entered through the grid's template row (STT
 * 111) are saved by F5 per period and come back only in that period. Each period gets one row
 * typed on the template and one loaded from the staff records. A local helper opens the 501 screen
 * on a period with the DK05 form ticked and checked. Two periods get rows and are saved, then all
 * three are reopened and compared.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>DK05 (100) rows typed on its template row, saved by F5 in two periods and opened again.</summary>
    public partial class Declaration959Tests
    {
        [Fact]
        public void DK05_rows_typed_on_the_template_and_loaded_stay_in_their_period_and_a_new_period_shows_the_template()
        {
            var code = Staff("Phạm Văn Dũng")[0];
            DangNhap.ThongTinCongTy.ThanhPhoId = "01";
            var typed = new[] { "Nguyễn Văn An", "Lê Văn Cường" };
            // The third period is only opened and never saved, so anything saved in periods 7 or 8
            // that leaked into it would show up there.
            var periods = new[] { Period("100", 7), Period("100", 8), Period("100", 9) };
            _501_CapTheBHYT OpenDK05(kykekhai period)
            {
                var screen = Open(new _501_CapTheBHYT(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
                Tick(screen, "txtdk05ts959");
                screen.CheckHoSo(null, true, "txtdk05ts959", "", "");
                return screen;
            }

            for (int i = 0; i < 2; i++)
            {
                var screen = OpenDK05(periods[i]);
                var form = Find<DK05_TS_959>(screen);
                var grid = Find<UltraGrid>(form);
                var template = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
                Pick(grid, template.Cells["CT02"], typed[i]);
                // The typed row gets participant number 1 and the loaded staff row gets 2, so the
                // two rows go to F5 with different numbers.
                template.Cells["STTNguoiThamGia"].Value = "1";
                LoadFromStaff<FrmLinkDataHSNS_ToKhai>(form, "button1", f => DeclarationScreenTests.Field<Control>(f, "ultraCbvungdl").Text = "QH-HCSN");
                // Single fails the test if the staff load added no row carrying the staff code in
                // CT02, or more than one.
                grid.Rows.Single(r => (r.Cells["CT02"].Value as string) == code).Cells["STTNguoiThamGia"].Value = "2";
                Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            }

            for (int i = 0; i < 3; i++)
            {
                var rows = Find<UltraGrid>(Find<DK05_TS_959>(OpenDK05(periods[i]))).Rows.Where(r => (int)r.Cells["STT"].Value == 111);
                // Both sides are sorted, so row order does not matter. A period with nothing saved
                // must show only the empty template row, whose null CT02 is compared as an empty
                // string.
                Assert.Equal((i < 2 ? new[] { code, typed[i] } : new[] { "" }).OrderBy(n => n), rows.Select(r => r.Cells["CT02"].Value as string ?? "").OrderBy(n => n));
            }
        }
    }
}
