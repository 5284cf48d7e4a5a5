using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// 600's TK01-TS typed into its grid's add-row and saved by F5, and signed from the declaration list.
    /// </summary>
    [Collection("data")]
    public class TK01SignSendTests : IDisposable
    {
        private readonly ScreenHost screens = new ScreenHost();

        public TK01SignSendTests()
        {
            DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVTEST", MaDonVi = "TA0001", GoiSanPham = 0 };
            DangNhap.TaiKhoanId = 1;
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>A click into the add-row's cell of the column, as the user's: the grid begins its edit there.</summary>
        private static void ClickAddRow(Infragistics.Win.UltraWinGrid.UltraGrid grid, string column)
        {
            var view = (DataGridView)grid;
            view.CurrentCell = view.Rows[0].Cells[column];
            view.BeginEdit(false);
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
        }

        [Fact]
        public void An_add_row_left_without_a_value_makes_no_row_and_a_typed_one_is_saved()
        {
            DeclarationScreenTests.Places();
            var kk = DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(screen);
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            var tk01 = DeclarationScreenTests.Field<vBHXH.FrmUserControl.TK01_TS_595>(screen, "_usercontrol_TK01TS_595");
            var grid = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab =
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK01TS_595").Tab;

            // The name typed into the add-row (the other fields put in its row), then the add-row clicked and left empty.
            ClickAddRow(grid, "HoTen");
            ((DataGridView)grid).EditingControl.Text = "Nguyễn Văn An";
            ((DataGridView)grid).EndEdit();
            var row = DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single();
            row["MaSoBHXH"] = "0101234567"; row["NgaySinh"] = new DateTime(1990, 5, 1); row["GioiTinh"] = "Nam"; row["CCNS"] = "CD";
            row["QuocTich"] = "VN"; row["DanToc"] = "01"; row["MaTinh_KS"] = "T9"; row["MaHuyen_KS"] = "H9"; row["MaXa_KS"] = "X9";
            row["MaTinh_NN"] = "T9"; row["MaHuyen_NN"] = "H9"; row["MaXa_NN"] = "X9"; row["DiaChi_NN"] = "1 Tràng Tiền";
            ClickAddRow(grid, "HoTen");

            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts) + DeclarationScreenTests.Errors(row.Table));

            Assert.Equal(new[] { "Nguyễn Văn An" }, IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Select(r => r.HoTen));
        }
    }
}
