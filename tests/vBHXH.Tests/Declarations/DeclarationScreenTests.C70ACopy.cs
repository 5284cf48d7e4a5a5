/*
 * Drives the 630 declaration screen to check how F7 copies C70a-HD sickness rows from one period
 * into another of the same type. Two rows are typed and saved in period 1. A period 2 with a row
 * of its own is then opened, and the copy dialog is answered twice, first with the append choice
 * and then with the replace choice, each time followed by F5 and a read of the stored rows.
 * C70aRow writes rows straight into the grid's bound DataTable. CopyWithF7 fills the modal copy
 * dialog from a window timer, because the F7 key handling does not return until that dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl.QD_636;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    public partial class DeclarationScreenTests
    {
        [Fact]
        public void C70a_HD_rows_of_630_period_1_are_copied_by_F7_beside_period_2s_own_row_or_in_its_place_and_period_1_keeps_its_rows()
        {
            // Period 1 has catalogue key c70a-636 under type 6301, so the 630 screen has the C70a
            // form to load.
            var kk1 = Period(6301, "c70a-636");
            var screen = Open(new _630_OD_TS_DS(kk1), kk1);
            var c70a = Field<C70A_636>(screen, "_usercontrol_C70A_636");
            Field<UltraComboEditor>(c70a, "ultraComboDinhKem").Value = "HD";
            C70aRow(c70a, "Nguyễn Văn An", "001090001234", 1);
            C70aRow(c70a, "Trần Thị Bình", "001090005678", 2);
            // The failure text joins every captured message-box text, so a refused save shows the
            // box that refused it.
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            // Snapshot of period 1's stored rows as ID plus name. It is compared at the end to
            // show that neither copy changed, re-keyed or removed the source rows.
            var source = IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk1.ID).OrderBy(r => r.ID).Select(r => r.ID + r.HoTen).ToList();
            Assert.Equal(2, source.Count);

            // Period 2 with a row of its own.
            var kk2 = new kykekhai { Dot = 2, Thang = 12, Nam = 2026, Loai = 6301, CongTyId = DangNhap.ThongTinCongTy.ID, TaiKhoanId = 1, Ten = "test" };
            // Period 2 is built by hand rather than with Period so that its round (Dot 2) differs
            // from period 1's. The catalogue rows for 6301 already exist from the first call.
            kk2.ID = IoC.Resolve<IkykekhaiService>().Add_KyKeKhai(kk2);
            // The first screen is taken out of the window and disposed before the second opens, so
            // Field reads the new screen's controls.
            host.Controls.Remove(screen);
            screen.Dispose();
            screen = Open(new _630_OD_TS_DS(kk2), kk2);
            c70a = Field<C70A_636>(screen, "_usercontrol_C70A_636");
            Field<UltraComboEditor>(c70a, "ultraComboDinhKem").Value = "HD";
            C70aRow(c70a, "Lê Thị Hoa", "001090009999", 5);
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            // F7 is sent with the C70a-HD tab selected, as a user would have it before copying.
            Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab = Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_C70aHD_636").Tab;

            // "Nối thêm dữ liệu mới": the copies beside Hoa.
            CopyWithF7(screen, kk1, 1);
            // Append choice (index 1): the period's own row stays first and the two copies follow
            // in their source order.
            Assert.Equal(new[] { "Lê Thị Hoa", "Nguyễn Văn An", "Trần Thị Bình" }, Table(c70a, "ugDanhSachOmDau").Rows.Cast<DataRow>().Select(r => (string)r["HoTen"]).ToArray());
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            // The stored names are sorted before comparing, because the store's order need not
            // match the grid's.
            Assert.Equal(new[] { "Lê Thị Hoa", "Nguyễn Văn An", "Trần Thị Bình" }, IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk2.ID).Select(r => r.HoTen).OrderBy(n => n).ToArray());

            // "Thay thế dữ liệu mới": the copies only, and so saved.
            CopyWithF7(screen, kk1, 0);
            // Replace choice (index 0): the rows already there, including the three saved by the
            // previous F5, are gone and only the two copies remain.
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, Table(c70a, "ugDanhSachOmDau").Rows.Cast<DataRow>().Select(r => (string)r["HoTen"]).ToArray());
            Assert.True(screen.ClickF5(), string.Join(" | ", dialogs.Texts));
            var saved = IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk2.ID).OrderBy(r => r.HoTen).ToList();
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, saved.Select(r => r.HoTen).ToArray());
            // Sorted by name, the saved rows line up with the source rows. Their identity numbers
            // and day counts (1 and 2) show that each field was carried over, not just the name.
            Assert.Equal(new[] { "001090001234", "001090005678" }, saved.Select(r => r.SoCMND).ToArray());
            Assert.Equal(new int?[] { 1, 2 }, saved.Select(r => r.SoNgayDonViDeNghi).ToArray());
            // The source period still holds the same IDs and names as the snapshot.
            Assert.Equal(source, IoC.Resolve<IC70A_636_dtService>().GetAll_ByIDRef(kk1.ID).OrderBy(r => r.ID).Select(r => r.ID + r.HoTen).ToList());

            // Opened again: what was saved.
            host.Controls.Remove(screen);
            screen.Dispose();
            // Reopened from the store, the period shows what the last F5 wrote.
            screen = Open(new _630_OD_TS_DS(kk2), kk2);
            Assert.Equal(new[] { "Nguyễn Văn An", "Trần Thị Bình" }, Table(Field<C70A_636>(screen, "_usercontrol_C70A_636"), "ugDanhSachOmDau").Rows.Cast<DataRow>().Select(r => (string)r["HoTen"]).OrderBy(n => n).ToArray());
        }

        /// <summary>A sickness row as the grid takes it (the fields its save and check read).</summary>
        private static void C70aRow(C70A_636 c70a, string name, string cmnd, int days)
        {
            // Precondition: the cmnd argument must be at least 4 characters long, or Substring
            // throws. SoBHXH is "01" plus cmnd from its fifth character, so 001090001234 gives
            // 0190001234, which is ten characters.
            var om = Table(c70a, "ugDanhSachOmDau");
            var row = om.NewRow();
            row["Ma"] = "01"; row["HoTen"] = name; row["SoBHXH"] = "01" + cmnd.Substring(4); row["SoCMND"] = cmnd;
            row["MaNhomHuong"] = "1"; row["TuNgayDonViDeNghi"] = new DateTime(2026, 12, 1); row["SoNgayDonViDeNghi"] = days;
            row["PhatSinh_DieuChinh"] = 1;
            om.Rows.Add(row);
        }

        /// <summary>F7 on the screen; in its FrmCopyData the source period's year, month, round and "Lần", the option, "Chấp nhận".</summary>
        private static void CopyWithF7(Control screen, kykekhai source, int option)
        {
            // A Windows Forms timer ticks on the test thread inside the dialog's modal loop. That
            // is how the dialog gets filled while ProcessCmdKey is still waiting on it.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A non-null Tag marks a dialog that has already been handled. The first tick
                    // that finds the visible dialog claims it, so later ticks before it closes do
                    // nothing and Chấp nhận is clicked once.
                    var dialog = Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(f => f.Visible && f.Tag == null);
                    if (dialog == null) return;
                    dialog.Tag = timer;
                    // Year, month and round narrow the dialog to the source period, and the Lần
                    // list then takes that period's ID.
                    Field<UltraComboEditor>(dialog, "cbbNam").Value = source.Nam;
                    Field<UltraComboEditor>(dialog, "cbbThang").Value = source.Thang;
                    Field<UltraComboEditor>(dialog, "cbbDot").Value = source.Dot;
                    Field<Infragistics.Win.UltraWinGrid.UltraCombo>(dialog, "ucbLanPhatSinh").Value = source.ID;
                    // The option index is 0 for replace and 1 for append, as the test's two calls
                    // use it.
                    Field<UltraOptionSet>(dialog, "ultraOptionSet1").CheckedIndex = option;
                    Field<Infragistics.Win.Misc.UltraButton>(dialog, "btnChapNhan").PerformClick();
                };
                timer.Start();
                // Builds a WM_KEYDOWN (0x100) message for F7 addressed to the screen's handle.
                // ProcessCmdKey is protected, so it is called by reflection with that message and
                // the key data.
                var args = new object[] { Message.Create(screen.Handle, 0x100, (IntPtr)Keys.F7, IntPtr.Zero), Keys.F7 };
                screen.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, args);
                // With a condition that is always true, Pump runs one round and then ten short
                // settling rounds. This lets work queued while the dialog closes run before the
                // timer is disposed.
                Pump(() => true);
            }
        }
    }
}
