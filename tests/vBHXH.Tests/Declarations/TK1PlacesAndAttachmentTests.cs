/*
 * Two end-to-end tests drive declaration screens the way a user does. Each builds a period, opens
 * the screen on it and ticks a form. It fills grid cells and presses F5, then reads the stored row
 * back through its IoC-resolved service. Finally it opens a fresh screen on the same period to
 * check that the saved values show again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// TK1-TS's district and ward lists (082) and the attachment form of 110 (503), through the screens as the menu
    /// opens them: a period, the screen on it, a form ticked in its list, cells picked, F5 (ClickF5), the screen again.
    /// </summary>
    public partial class Declaration959Tests
    {
        [Fact]
        public void A_typed_TK1_TS_row_of_082_picks_Ha_Noi_Ba_Dinh_and_a_ward_from_the_lists_and_keeps_them()
        {
            var period = Period("082", 5);
            // The screen is built on the period and then loaded with a one-item period list, so
            // the ticked forms belong to that period.
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            var form = Find<TK01_TS_959>(screen);
            var grid = Find<UltraGrid>(form);
            // Keys_Insert adds a row to the grid, and the test takes the last row as that new one.
            form.Keys_Insert();
            var row = grid.Rows[grid.Rows.Count - 1];
            row.Cells["HoTen"].Value = "Nguyễn Văn An";
            row.Cells["SoDinhDanh"].Value = "0123456789";
            // The picks go province, then district, then ward, and each one first asserts that its
            // text is offered by the list the active cell resolves.
            PickListed(grid, row.Cells["MaTinh_KS"], "Thành phố Hà Nội");
            PickListed(grid, row.Cells["MaHuyen_KS"], "Quận Ba Đình");
            PickListed(grid, row.Cells["MaXa_KS"], "Phường Trúc Bạch");

            // ClickF5 reports success as a bool; on failure the assertion message joins the
            // collected messages with " | ".
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // Single also proves that exactly one detail row was stored for the period.
            var saved = IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Single();
            // What is stored are the list codes, not the names that were picked.
            Assert.Equal(new[] { "01", "001", "00004" }, new[] { saved.MaTinh_KS, saved.MaHuyen_KS, saved.MaXa_KS });
            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            var reopened = Find<UltraGrid>(Find<TK01_TS_959>(again));
            // Each reopened cell is activated before its Text is read, so the stored code is shown
            // as the name from the cell's list.
            Activate(reopened, reopened.Rows[0].Cells["MaHuyen_KS"]);
            Activate(reopened, reopened.Rows[0].Cells["MaXa_KS"]);
            Assert.Equal("Quận Ba Đình", reopened.Rows[0].Cells["MaHuyen_KS"].Text);
            Assert.Equal("Phường Trúc Bạch", reopened.Rows[0].Cells["MaXa_KS"].Text);
        }

        [Fact]
        public void The_attachment_form_ticked_on_110_saves_an_attached_files_row_and_shows_it_again()
        {
            var period = Period("110", 2);
            var screen = Open(new _503_CapLaiSoBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            var list = Find<UltraGrid>(Find<_503_DanhSachHoSo>(screen));
            // The attachment form is found in the form list by its table name in BangDuLieu.
            var item = list.Rows.Single(r => r.Cells["BangDuLieu"].Value.ToString() == "txths_attachfile");
            item.Cells["TrangThaiChon"].Value = true;
            // Setting TrangThaiChon only changes the cell, so CheckHoSo is called with the row's
            // table name, Ten2 and BoSung1 to add the attachment form to the screen.
            screen.CheckHoSo(null, true, "txths_attachfile", item.Cells["Ten2"].Value.ToString(), item.Cells["BoSung1"].Value.ToString());
            var grid = Find<UltraGrid>(Find<Dinh_Kem>(screen));
            var row = grid.Rows.Single(r => r.Cells["TEN_CT"].Value as string == "Giấy tờ đính kèm");
            row.Cells["DinhKem"].Value = "FILENAME giayto.pdf";
            row.Cells["FilePath"].Value = "../DinhKem/giayto.pdf";

            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // The stored row is looked up by period and by the company ID "DV0001", and the grid's
            // FilePath comes back as DuongDan.
            var saved = IoC.Resolve<Ihs_attachfileService>().GetAll_hs_attachfile_ByIDRefandCongtyID(period.ID, "DV0001").Single();
            Assert.Equal("Giấy tờ đính kèm", saved.TEN_CT);
            Assert.Equal("../DinhKem/giayto.pdf", saved.DuongDan);
            var again = Open(new _503_CapLaiSoBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // On the reopened screen the row is matched by its path.
            Assert.Contains(Find<UltraGrid>(Find<Dinh_Kem>(again)).Rows.Cast<UltraGridRow>(), r => r.Cells["FilePath"].Value as string == "../DinhKem/giayto.pdf");
        }

        /// <summary>An item of the cell's own list, typed in as the user picks it.</summary>
        private static void PickListed(UltraGrid grid, UltraGridCell cell, string text)
        {
            // Activating first makes the cell resolve its value list, so a missing item fails
            // here, before Pick types the text.
            Activate(grid, cell);
            Assert.Contains(((ValueList)cell.ValueListResolved).ValueListItems.Cast<ValueListItem>(), i => i.DisplayText == text);
            Pick(grid, cell, text);
        }
    }
}
