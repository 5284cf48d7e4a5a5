/*
 * Drives the _500_ThuBHXH, _501_CapTheBHYT, _503_CapLaiSoBHXH and _959_* declaration screens
 * inside one host window. Through IoC-resolved services it checks what their saves, deletes,
 * copies, staff loads and signing leave in the database and on a reopened screen. A test builds a
 * period with Period and mounts a screen with Open, which disposes the previous screen and waits
 * until the new one is Enabled. It then imitates the user with Tick, Pick, Activate, NewRow and
 * LoadFromStaff and saves through ClickF5. Login state lives in DangNhap's static fields, which
 * the constructor resets before every test and several tests then change. Private handlers and
 * static fields are reached by reflection, and answered box texts collect in messages for the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// The declaration screens of procedures 500 and 959 as the menu opens them: a period from the picker, the
    /// screen on it, a form ticked in its dossier list, rows put in, F5's save (ClickF5) and the screen opened again.
    /// The message boxes the screens show are answered (Yes/OK) and kept, so a test can read what was said (ScreenHost).
    /// </summary>
    [Collection("data")]
    public partial class Declaration959Tests : IDisposable
    {
        /// <summary>The TK1-TS key of the 500 dossier list (hoso.BangDuLieu, MainResource.txttk01ts959).</summary>
        private const string TK01 = "txttk01ts959";

        /// <summary>
        /// Owns the host window and the dialog answerer; the two fields below are taken from it
        /// once in the constructor, and Dispose releases it after each test.
        /// </summary>
        private readonly ScreenHost screens = new ScreenHost();
        /// <summary>
        /// Every screen Open mounts is docked into this window, replacing whatever the previous
        /// Open left there.
        /// </summary>
        private readonly Form host;
        /// <summary>
        /// Kept as a reference to Dialogs.Texts; tests clear it and later read newly answered boxes
        /// from it, which only works while the property hands out the live list.
        /// </summary>
        private readonly List<string> messages;

        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and resets the
        /// static login that earlier tests altered (company ID, ThanhPhoId, MucLuongDonVi, user
        /// name).
        /// </summary>
        public Declaration959Tests()
        {
            DataFixture.Init();
            // A new thongtincongty object, so fields a previous test set on the old one, such as
            // ThanhPhoId, MucLuongDonVi or MaCoQuan, are gone; IDCongTy is kept equal to its ID.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV0001", TenCongTy = "Công ty thử nghiệm", MaDonVi = "TA0001A" };
            DangNhap.IDCongTy = "DV0001";
            DangNhap.TaiKhoanId = 1;
            host = screens.Window;
            messages = screens.Dialogs.Texts;
        }

        /// <summary>
        /// Round trip: two rows go into the TK1-TS grid, F5 saves them, and then both the database
        /// and a freshly opened screen are checked.
        /// </summary>
        [Fact]
        public void TK1_TS_workers_of_082_are_saved_with_the_dossier_list_and_come_back_on_reopening()
        {
            var period = Period("082", 1);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));

            // The form is ticked before its rows are put in; the entry is then expected to be
            // saved ticked along with the rows.
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            // The grid is found once and reused for both rows; AddRow reads its last row after
            // each insert.
            var grid = Find<UltraGrid>(Find<TK01_TS_959>(screen));
            AddRow(Find<TK01_TS_959>(screen), grid, "Nguyễn Văn An", "0123456789");
            AddRow(Find<TK01_TS_959>(screen), grid, "Lê Văn Cường", "0123456791");
            Assert.True(screen.ClickF5());

            // Both sides are sorted by name, so the order the service returns rows in does not
            // matter.
            Assert.Equal(new[] { "Lê Văn Cường", "Nguyễn Văn An" },
                IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Select(r => r.HoTen).OrderBy(n => n));
            var list = IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID);
            Assert.True(list.Single(r => r.BangDuLieu == TK01).TrangThaiChon);
            // Exactly one record from the phieugiaonhan service for the period, of Loai 500;
            // Single throws if there are none or several.
            Assert.Equal(500, IoC.Resolve<Ihs_phieugiaonhanService>().GetAll_phieugiaonhan_ByIDRef(period.ID).Single().Loai);

            // A new screen instance on the same period; Open disposes the first one, so the rows
            // seen now must come from the database.
            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // Reopening must show the TK1-TS tab without any tick being made on this screen.
            Assert.True(again.TK01TS_959_TabPage.Tab.Visible);
            Assert.Equal(2, Find<UltraGrid>(Find<TK01_TS_959>(again)).Rows.Count);
        }

        [Fact]
        public void An_edited_saved_TK1_TS_worker_of_082_is_saved_again()
        {
            // Dot 3 of 082 is used by no other test here, so Single below sees only this test's
            // row.
            var period = Period("082", 3);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            AddRow(Find<TK01_TS_959>(screen), Find<UltraGrid>(Find<TK01_TS_959>(screen)), "Nguyễn Văn An", "0123456789");
            Assert.True(screen.ClickF5());

            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // The tab is selected and DoEvents processes pending messages before the grid is
            // touched, as after the user's click.
            again.TK01TS_959_TabPage.Tab.Selected = true;
            Application.DoEvents();
            var grid = Find<UltraGrid>(Find<TK01_TS_959>(again));
            // The change goes through EnterEditMode and the editor's Text rather than a direct
            // Value set; ExitEditMode commits it.
            grid.ActiveCell = grid.Rows[0].Cells["HoTen"];
            Assert.True(grid.PerformAction(UltraGridAction.EnterEditMode));
            grid.EditingControl.Text = "Nguyễn Văn Bình";
            grid.PerformAction(UltraGridAction.ExitEditMode);
            Assert.True(again.ClickF5());

            // Single: the edit must update the saved row, not add a second one.
            Assert.Equal("Nguyễn Văn Bình", IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Single().HoTen);
        }

        [Fact]
        public void TK1_TS_of_082_copied_in_replace_mode_from_a_declaration_without_rows_keeps_its_saved_worker_through_F5()
        {
            // The culture is switched to vi-VN only around this test and restored in finally,
            // since CurrentCulture belongs to the thread and would otherwise carry over into later
            // tests run on it.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            try
            {
                var period = Period("082", 6);
                // Nothing is ever saved in dot 7, so it serves as the empty source of the copy.
                var empty = Period("082", 7);
                var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
                Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
                AddRow(Find<TK01_TS_959>(screen), Find<UltraGrid>(Find<TK01_TS_959>(screen)), "Nguyễn Văn An", "0123456789");
                Assert.True(screen.ClickF5());

                var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
                // as the copy dialog (FrmCopyData) hands it over: the empty period, "replace" chosen
                typeof(TK01_TS_959).GetMethod("SaoChep", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Find<TK01_TS_959>(again), new object[] { period.ID, empty.ID, false });
                // Replacing from a period with no rows must leave the grid's one saved row in
                // place, and the following F5 must keep it in the database.
                Assert.Equal(1, Find<UltraGrid>(Find<TK01_TS_959>(again)).Rows.Count);
                Assert.True(again.ClickF5());

                Assert.Equal("Nguyễn Văn An", IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Single().HoTen);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void DK04_of_100_takes_a_new_row_keyed_as_unsaved()
        {
            // Set on the shared company before the 501 screen opens; every test here that uses
            // DK04 or DK05 sets ThanhPhoId first.
            DangNhap.ThongTinCongTy.ThanhPhoId = "01";
            var period = Period("100", 1);
            var screen = Open(new _501_CapTheBHYT(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // Tick only marks the list's cell; CheckHoSo follows with the same key, standing in
            // for the list telling the screen, and the form is looked up only after that.
            Tick(screen, "txtdk04ts959");
            screen.CheckHoSo(null, true, "txtdk04ts959", "", "");
            var form = Find<DK04_959>(screen.DK04_959_TabPage);

            // Keys_Insert is the Insert-key handler; the row it adds is taken to be the grid's
            // last one.
            form.Keys_Insert();

            var grid = Find<UltraGrid>(form);
            // The new, unsaved row is expected to carry 0 in its ID cell.
            Assert.Equal(0, grid.Rows[grid.Rows.Count - 1].Cells["ID"].Value);
        }

        [Fact]
        public void The_plan_list_of_the_D02_TS_layouts_holds_the_stored_plan_codes()
        {
            // The ValueListItems are copied into a list so the predicate below can run over them.
            var items = CaseClass.Vlstdm_phuonganAlls().ValueListItems.ToList();

            // DataValue is cast to string inside the predicate, so an item with a non-string value
            // throws instead of being skipped.
            Assert.Contains(items, i => (string)i.DataValue == "TM" && i.DisplayText == "Tăng mới");
        }

        [Fact]
        public void An_empty_TK1_TS_is_refused_with_the_save_error()
        {
            var period = Period("082", 2);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            // Cleared so that boxesAtClose and the refusal text count only the boxes raised by
            // this F5.
            messages.Clear();
            // The boxes answered when the loading notice is closed: none, it closes before the refusal's box.
            int boxesAtClose = -1;
            // Loading is a private static field read by reflection; it must already hold a form
            // here, or the subscription on the next line throws.
            var notice = (Form)typeof(ZThreadLoadingFrm).GetField("Loading", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            // Records the box count at the first close only; later closings find the -1 guard
            // already passed and change nothing.
            notice.FormClosing += (s, e) => { if (boxesAtClose < 0) boxesAtClose = messages.Count; };

            // ClickF5 is expected to report false when the save is refused.
            Assert.False(screen.ClickF5());
            Assert.Contains(messages, m => m.Contains("ghi không thành công"));
            Assert.Equal(0, boxesAtClose);
            // The refusal must leave no dossier list saved for the period, not even the ticked
            // TK01 entry.
            Assert.Empty(IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID));
        }

        [Fact]
        public void The_D01b_TS_bang_ke_and_attachment_tabs_of_110_read_their_names_not_the_dossier_keys()
        {
            var period = Period("110", 1);
            var screen = Open(new _503_CapLaiSoBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));

            var tabs = screen.uTab.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Select(t => t.Text).ToList();
            // The captions are compared element by element in display order, so an extra, missing
            // or reordered tab fails.
            Assert.Equal(new[] { "Danh sách hồ sơ", "TK1-TS", "D01b-TS", "Bảng kê hồ sơ", "Đính kèm" }, tabs);
        }

        [Fact]
        public void The_loading_notice_of_a_refused_save_closes_while_its_message_box_is_up()
        {
            // The notice's own modal run (as its thread runs it, here on the test's thread: Mono's X11 driver is not
            // safe with windows on two threads); the refusal's box comes up over it and the close reaches the notice
            // from the box's loop (150's F5). A notice still up after the box is answered is ended by the test.
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            // A thread that is started and joined at once has already finished; stored in Thread1,
            // it stands for a notice thread that has ended.
            var ended = new System.Threading.Thread(() => { });
            ended.Start();
            ended.Join();
            // Loading is cleared so that the timer sees only the notice that ShowDialogForm brings
            // up below.
            typeof(ZThreadLoadingFrm).GetField("Loading", flags).SetValue(null, null);
            typeof(ZThreadLoadingFrm).GetField("Thread1", flags).SetValue(null, ended);
            // The host's dialog answerer is disposed so that the refusal's box is left to the
            // timer's branches.
            screens.Dialogs.Dispose();
            bool boxShown = false, stayedUp = false;
            int ticks = 0;
            // ticks grows only in the last two branches. With the box up, it is answered on the
            // 11th counted tick, about 550 ms at 50 ms a tick. The count then carries on, so a
            // notice still up is aborted at 21, roughly half a second later.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Re-read on every tick because it starts out null and is filled only once
                    // ShowDialogForm runs.
                    var notice = typeof(ZThreadLoadingFrm).GetField("Loading", flags).GetValue(null) as Form;
                    // The message box is found among the open forms by its form's type name,
                    // visible ones only.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    // First, once the notice is up, OkError is posted onto the notice's thread
                    // with BeginInvoke, so the box opens inside the notice's run. Next, an
                    // untagged box is tagged with the timer to mark it seen, and CloseForm is
                    // called while it is up. After more than 10 further ticks the box is answered
                    // OK. Last, a notice still visible after the box is gone past 20 ticks is
                    // aborted and flagged.
                    if (!boxShown && notice?.Visible == true) { boxShown = true; notice.BeginInvoke(new Action(() => ZMessageNotify.OkError("Error Update"))); }
                    else if (box != null && box.Tag == null) { box.Tag = timer; ZThreadLoadingFrm.CloseForm(); }
                    else if (box != null && ++ticks > 10) box.DialogResult = DialogResult.OK;
                    else if (box == null && boxShown && notice?.Visible == true && ++ticks > 20) { stayedUp = true; notice.DialogResult = DialogResult.Abort; }
                };
                timer.Start();
                // ShowDialogForm is private and static and is invoked on this thread; the timer's
                // ticks fire while it runs, and the asserts come only after it returns.
                typeof(ZThreadLoadingFrm).GetMethod("ShowDialogForm", flags).Invoke(null, new object[] { "Đang xử lý...", IntPtr.Zero });
            }

            // boxShown proves the box was raised over the notice; stayedUp false means CloseForm,
            // called while the box was up, took the notice down without the test's Abort.
            Assert.True(boxShown);
            Assert.False(stayedUp);
        }

        [Fact]
        public void Closing_the_loading_notice_when_none_was_shown_or_it_closed_already_returns()
        {
            // As a full delete's or a close's catch does after its CloseForm: a notice's thread has ended.
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            // An ended thread, plus a notice disposed at once, set up the two cases: nothing
            // shown, and a notice already closed.
            var ended = new System.Threading.Thread(() => { });
            ended.Start();
            ended.Join();
            var closed = new FrmLoading1();
            closed.Dispose();
            // Each case stores its notice (first null, then the disposed one) in Loading and the
            // ended thread in Thread1 before CloseForm runs.
            foreach (var notice in new Form[] { null, closed })
            {
                typeof(ZThreadLoadingFrm).GetField("Loading", flags).SetValue(null, notice);
                typeof(ZThreadLoadingFrm).GetField("Thread1", flags).SetValue(null, ended);
                // CloseForm runs on its own background thread, so a hang shows up as a failed Join
                // rather than a stuck test, and a hung thread does not keep the process alive.
                var close = new System.Threading.Thread(ZThreadLoadingFrm.CloseForm) { IsBackground = true };
                close.Start();
                // Join(5000) returns false if CloseForm is still running after five seconds.
                Assert.True(close.Join(5000));
            }
        }

        [Fact]
        public void PGN_606_of_150_is_saved_through_F5_and_comes_back()
        {
            var period = Period("150", 1);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtpgn606");
            screen.CheckHoSo(null, true, "txtpgn606", "", "");
            // SetValue sets the Value property by reflection, so it works on any editor type that
            // has one.
            SetValue(Find<PGN_606>(screen), "txtA1", 5);
            SetValue(Find<PGN_606>(screen), "txtA2", 3);

            Assert.True(screen.ClickF5());

            // The form's dossier entry must be saved ticked, as well as its values.
            Assert.True(Listed(period, "txtpgn606"));
            var saved = IoC.Resolve<IPGN_606_msService>().GetAll_PGN_606_ms_ByIdRef(period.ID);
            // The saved A1 and A2 are strings: the values 5 and 3 come back as "5" and "3".
            Assert.Equal("5", saved.A1);
            Assert.Equal("3", saved.A2);
            var again = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // On reopening, the editor's Value is read by reflection and passed through
            // Convert.ToDecimal, so any numeric type holding 5 passes against 5m.
            Assert.Equal(5m, Convert.ToDecimal(Find<PGN_606>(again).Controls.Find("txtA1", true)[0].GetType().GetProperty("Value").GetValue(Find<PGN_606>(again).Controls.Find("txtA1", true)[0])));
        }

        [Fact]
        public void HSG_01A_DSNS_worker_of_160_is_saved_through_F5()
        {
            var period = Period("160", 1);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_01a_dsns");
            screen.CheckHoSo(null, true, "hsg_01a_dsns", "", "");
            var form = Find<HSG_01a_DSNS>(screen);
            form.Keys_Insert();
            var grid = Find<UltraGrid>(form);
            // The cells of the last row, the one Keys_Insert added, are set directly through
            // Value.
            grid.Rows[grid.Rows.Count - 1].Cells["HovaTen"].Value = "Phạm Thị Dung";
            grid.Rows[grid.Rows.Count - 1].Cells["SoSoBHXH"].Value = "0123456792";

            Assert.True(screen.ClickF5());

            Assert.True(Listed(period, "hsg_01a_dsns"));
            // Single: the one row typed must be the only row saved for the period.
            Assert.Equal("Phạm Thị Dung", IoC.Resolve<Ihsg_01A_DSNS_dtService>().GetAllByIdref(period.ID).Single().HovaTen);
        }

        [Fact]
        public void HSG_02_DS_people_of_160_keep_their_book_numbers_and_a_second_F5_stores_them_once()
        {
            // Dot 4 keeps this period apart from the other 160 tests, which use dots 1 and 3.
            var period = Period("160", 4);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_02_ds");
            screen.CheckHoSo(null, true, "hsg_02_ds", "", "");
            var form = Find<HSG_02_DS>(screen);
            var grid = Find<UltraGrid>(form);
            // Each pass inserts a row, names it through Value, and types the book number and
            // TuThang through the editor with Pick.
            foreach (var number in new[] { "0101234567", "0101234568" })
            {
                form.Keys_Insert();
                var row = grid.Rows[grid.Rows.Count - 1];
                row.Cells["HovaTen"].Value = "Nguyễn Văn An";
                Pick(grid, row.Cells["SoSoBHXH"], number);
                Pick(grid, row.Cells["TuThang"], "15/01/2026");
            }
            // Two F5s in a row: the second must update what the first stored, not insert the rows
            // again.
            Assert.True(screen.ClickF5());
            Assert.True(screen.ClickF5());

            var saved = IoC.Resolve<Ihsg_02_DSService>().GetAllByIdref(period.ID);
            // Exactly these two numbers, sorted; a second insert of the same rows would make four.
            Assert.Equal(new[] { "0101234567", "0101234568" }, saved.Select(r => r.SoSoBHXH).OrderBy(n => n));
            // TuThang was typed as a full day/month/year and must be stored as month/year only,
            // without the day.
            Assert.All(saved, r => Assert.Equal("01/2026", r.TuThang));
        }

        [Fact]
        public void HSG_01A_DSNS_rows_of_160_deleted_by_F3_are_gone_from_the_tab_and_the_DB()
        {
            var period = Period("160", 3);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_01a_dsns");
            screen.CheckHoSo(null, true, "hsg_01a_dsns", "", "");
            var form = Find<HSG_01a_DSNS>(screen);
            form.Keys_Insert();
            var grid = Find<UltraGrid>(form);
            grid.Rows[grid.Rows.Count - 1].Cells["HovaTen"].Value = "Phạm Thị Dung";
            Assert.True(screen.ClickF5());

            // The saved row's cell is made active with its tab shown, so that F3 acts on that row.
            Activate(grid, grid.Rows[0].Cells["HovaTen"]);
            screen.ClickF3();

            // The texts are joined with " | ", so the deletion notice is found as a substring of
            // the joined texts.
            Assert.Contains("Đã Xóa 01A-DSNS!", string.Join(" | ", messages));
            // The row must be gone from both the grid and the database.
            Assert.Equal(0, grid.Rows.Count);
            Assert.Empty(IoC.Resolve<Ihsg_01A_DSNS_dtService>().GetAllByIdref(period.ID));
        }

        [Fact]
        public void C70a_HD_row_of_141_is_saved_through_F5()
        {
            var period = Period("141", 1);
            var screen = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtc70ahd959");
            screen.CheckHoSo(null, true, "txtc70ahd959", "", "");
            var form = Find<C70A_HD_Phan1>(screen);
            form.Keys_Insert();
            var grid = Find<UltraGrid>(form);
            grid.Rows[grid.Rows.Count - 1].Cells["HoTen"].Value = "Nguyễn Văn An";

            Assert.True(screen.ClickF5());
            Assert.True(Listed(period, "txtc70ahd959"));
            Assert.Equal("Nguyễn Văn An", IoC.Resolve<Ihs_C70A_HD_P1_959_dtService>().GetAll_hs_C70A_HD_P1_959_dt_ByIDRef(period.ID).Single().HoTen);
        }

        [Fact]
        public void HSB_13_and_HSB_14_of_150_are_saved_together_through_F5()
        {
            // Staff moves the login to a new company holding one employee, who is picked by name
            // below.
            Staff("Đỗ Thị Hà");
            var period = Period("150", 2);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            foreach (var key in new[] { "txt13hsb959", "txt14hsb959" })
            {
                Tick(screen, key);
                screen.CheckHoSo(null, true, key, "", "");
            }
            // One row is typed by name; another is added and picked through the editor, so the
            // staff list can fill it.
            var hsb13 = Find<UltraGrid>(Find<HSB_13>(screen));
            NewRow(hsb13, "HoTen", "Nguyễn Văn An");
            // The picked name is expected to fill SoDinhDanh from the staff record. Index 0 gets
            // MaSoBHXH "01012345" + "00", which is the 0101234500 asserted below.
            Pick(hsb13, hsb13.DisplayLayout.Bands[0].AddNew().Cells["HoTen"], "Đỗ Thị Hà");
            NewRow(Find<UltraGrid>(Find<HSB_14>(screen)), "HoTen", "Phạm Thị Dung");

            // The boxes' texts are passed as the failure message, so a refused save shows why it
            // was refused.
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            var saved = IoC.Resolve<IHSB_13_dtService>().GetAll_Hsb13_ByIdRef(period.ID);
            // Both lists are sorted the same way, so the check does not depend on the service's
            // row order.
            Assert.Equal(new[] { "Đỗ Thị Hà", "Nguyễn Văn An" }.OrderBy(n => n), saved.Select(r => r.HoTen).OrderBy(n => n));
            Assert.Equal("0101234500", saved.Single(r => r.HoTen == "Đỗ Thị Hà").SoDinhDanh);
            Assert.Equal("Phạm Thị Dung", IoC.Resolve<IHSB_14_dtService>().GetAll_Hsb14_ByIdRef(period.ID).Single().HoTen);
        }

        [Fact]
        public void HSB_12_of_150_stores_its_header_and_people_through_F5_and_a_second_F5_updates_them()
        {
            var period = Period("150", 5);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txt12hsb959");
            screen.CheckHoSo(null, true, "txt12hsb959", "", "");
            var form = Find<HSB_12>(screen);
            // The header fields are set on text boxes found by name anywhere inside the form.
            form.Controls.Find("txtXetDeNghi", true)[0].Text = "Giám đốc BHXH quận Ba Đình";
            form.Controls.Find("txtQuyetDinh", true)[0].Text = "Quyết định số 12/QĐ";
            var grid = Find<UltraGrid>(form);
            NewRow(grid, "HoTen", "Nguyễn Văn An");
            grid.Rows[0].Cells["NgaySinh"].Value = new DateTime(1966, 3, 1);
            grid.Rows[0].Cells["PhuongThuc"].Value = 1;
            NewRow(grid, "HoTen", "Lê Văn Cường");
            grid.Rows[1].Cells["TroCap1Lan"].Value = true;
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // Between the two saves the decision text changes and a position is picked for the
            // first person; both changes must reach storage.
            form.Controls.Find("txtQuyetDinh", true)[0].Text = "Quyết định số 13/QĐ";
            Pick(grid, grid.Rows[0].Cells["ChucVu"], "Trưởng phòng");
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // Single: the second F5 must update the one header row, not add another.
            var ms = IoC.Resolve<IHSB_12_msService>().GetAll_ByIDRef(period.ID).Single();
            // Dot comes from the period: Period("150", 5) gives Dot "5", and month and year are
            // Period's fixed ones. The unit name is the one in DangNhap.ThongTinCongTy.
            Assert.Equal(new[] { "Công ty thử nghiệm", "Giám đốc BHXH quận Ba Đình", "Quyết định số 13/QĐ", "5", "12", "2026" },
                new[] { ms.TenDonVi, ms.XetDeNghi, ms.QuyetDinh, ms.Dot, ms.Thang, ms.Nam });
            // Ordered by ID so that the person typed first comes first.
            var rows = IoC.Resolve<IHSB_12_dtService>().GetAll_Hsb12_ByIdRef(period.ID).OrderBy(r => r.ID).ToList();
            // Each row is written as name|birth date|position|method. The birth date is stored
            // day/month/year. The second person had none of the three set, so three empty fields
            // follow the name.
            Assert.Equal(new[] { "Nguyễn Văn An|01/03/1966|Trưởng phòng|1", "Lê Văn Cường|||" },
                rows.Select(r => string.Join("|", r.HoTen, r.NgaySinh, r.ChucVu, r.PhuongThuc)));
            // TroCap1Lan is stored as the text of the bool set in the grid.
            Assert.Equal("True", rows[1].TroCap1Lan);
        }

        [Fact]
        public void HSB_12_of_150_refuses_a_person_with_a_birth_date_but_no_name()
        {
            var period = Period("150", 6);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txt12hsb959");
            screen.CheckHoSo(null, true, "txt12hsb959", "", "");
            var grid = Find<UltraGrid>(Find<HSB_12>(screen));
            // Two rows: one with only a name, one with only a birth date; the second is what F5
            // must refuse.
            NewRow(grid, "HoTen", "Nguyễn Văn An");
            NewRow(grid, "NgaySinh", new DateTime(1966, 3, 1));

            Assert.False(screen.ClickF5());
            Assert.Contains(messages, m => m.Contains("cập nhật không thành công"));
            // Refused means nothing at all is saved, not even the valid first row.
            Assert.Empty(IoC.Resolve<IHSB_12_dtService>().GetAll_Hsb12_ByIdRef(period.ID));
        }

        [Fact]
        public void F2_pressed_twice_in_an_empty_13_HSB_of_150_adds_no_blank_row_and_no_error()
        {
            var period = Period("150", 4);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txt13hsb959");
            screen.CheckHoSo(null, true, "txt13hsb959", "", "");
            var grid = Find<UltraGrid>(Find<HSB_13>(screen));
            // The 13-HSB tab shown and the grid focused, no cell in it active (a click in its empty area).
            Activate(grid, null);
            var view = (DataGridView)grid;
            view.Focus();
            for (int i = 0; i < 2; i++)
            {
                // F2 as the grid takes it: the screen's ProcessCmdKey first, then the grid's own key handling.
                var f2 = Message.Create(view.Handle, 0x0100, (IntPtr)Keys.F2, IntPtr.Zero);
                // WndProc is protected, so it is invoked by reflection, and only when
                // PreProcessMessage reports the key as not handled.
                if (!view.PreProcessMessage(ref f2)) typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { f2 });
                // After each press, DeclarationScreenTests.Pump runs with a condition that is
                // already true, before the next press or the asserts.
                DeclarationScreenTests.Pump(() => true);
            }

            // No box at all, and the grid is still empty after both presses.
            Assert.Empty(messages);
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void PGN_606_HSB_12_HSB_13_and_HSB_14_of_150_are_signed_with_their_rows_and_sent()
        {
            Signing.TestCertificate.Ensure();
            // The certificate is fetched with a zero window handle and handed to Registered below.
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            // The login is switched to DV150 with a fuller company record than the constructor's:
            // tax code, product package, city and agency code.
            DangNhap.TenTaiKhoan = "demo";
            DangNhap.MatKhau = "123456";
            DangNhap.IDCongTy = "DV150";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV150", MaDonVi = "TA0150", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 50, ThanhPhoId = "01", MaCoQuan = "01001" };
            var period = Period("150", 3);
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            foreach (var key in new[] { "txtpgn606", "txt12hsb959", "txt13hsb959", "txt14hsb959" })
            {
                Tick(screen, key);
                screen.CheckHoSo(null, true, key, "", "");
            }
            SetValue(Find<PGN_606>(screen), "txtA1", 5);
            SetValue(Find<PGN_606>(screen), "txtA2", 3);
            var hsb13 = Find<UltraGrid>(Find<HSB_13>(screen));
            NewRow(hsb13, "HoTen", "Nguyễn Văn An");
            NewRow(hsb13, "HoTen", "Lê Văn Cường");
            NewRow(Find<UltraGrid>(Find<HSB_14>(screen)), "HoTen", "Phạm Thị Dung");
            var hsb12 = Find<HSB_12>(screen);
            hsb12.Controls.Find("txtXetDeNghi", true)[0].Text = "Hưởng lương hưu";
            hsb12.Controls.Find("txtChucDanh", true)[0].Text = "Trưởng phòng";
            hsb12.Controls.Find("txtQuyetDinh", true)[0].Text = "Số 12/QĐ";
            NewRow(Find<UltraGrid>(hsb12), "HoTen", "Trần Văn Bình");
            // All four forms and their rows are saved before anything is signed; a refusal fails
            // here, showing the box texts.
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            // Built before the reply server starts; it is the reply for calls starting with
            // DM_SYNC_SER_INFO.
            string registered = Gateway.GatewayCallerTests.Registered("DV150", "TA0150", cert);

            using (var gateway = new Gateway.GatewayReplies("http://127.0.0.1:18083/"))
            {
                var list = Gateway.GatewayCallerTests.List();
                // The declaration list is placed in the host window before it loads.
                host.Controls.Add(list);
                // Every other call gets ERRCODE 0 and the SOHOSO value that the history check
                // expects back.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000150</SOHOSO>";
                list.LoadDanhSachToKhai();
                // A box is answered by Press's Dialogs or by this class's own ScreenHost (messages), whichever sees it first.
                var signed = Gateway.GatewayCallerTests.Press(list, "btnSign").Concat(messages).ToList();
                // The merged texts must hold the signing notice and no text mentioning a system
                // error.
                Assert.Contains("Thông báo: Ký thành công.", signed);
                Assert.DoesNotContain(signed, m => m.Contains("lỗi hệ thống"));
                // Only the period's ticked forms are checked, and every one must be marked signed.
                var forms = IoC.Resolve<IdanhsachhosoService>().GetList(period.ID).Where(f => f.TrangThaiChon).ToList();
                Assert.True(forms.All(f => f.TrangThaiKy));
                // Written joins with "|" what Cells returns for the form's DuongDan, so a run of
                // field values can be matched as one substring.
                string Written(string key) => string.Join("|", Cells(forms.Single(f => f.BangDuLieu == key).DuongDan));
                Assert.Contains("5|3", Written("txtpgn606"));
                // The 12-HSB header is written as labels, then values. The 3 is the dot of
                // Period("150", 3), and the last two values are the period's month and year.
                Assert.Contains("Tên đơn vị|Xét đề nghị|Đợt|Chức danh|Quyết định|Tháng|Năm|Công ty thử nghiệm|Hưởng lương hưu|3|Trưởng phòng|Số 12/QĐ|12|2026", Written("txt12hsb959"));
                Assert.Contains("Tôi tên là : Nguyễn Văn An", Written("txt13hsb959"));
                Assert.Contains("Tôi tên là : Lê Văn Cường", Written("txt13hsb959"));
                Assert.Contains("Họ và tên: Phạm Thị Dung", Written("txt14hsb959"));
                // 13-HSB's place-and-date line names the city whole, not cut short ("h phố Hà Nội").
                Assert.Contains(Cells(forms.Single(f => f.BangDuLieu == "txt13hsb959").DuongDan), c => c.StartsWith(" Hà Nội, ngày "));
                // The list is loaded again, and a second passes before Send is pressed.
                list.LoadDanhSachToKhai();
                System.Threading.Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", Gateway.GatewayCallerTests.Press(list, "btnSendMail").Concat(messages));
                // The SOHOSO from the gateway's reply must be stored on the transaction history of
                // exactly this period.
                Assert.Equal("HS000150", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == period.ID).SoHoSo);
            }
            // Deletes the HoSoCongThuc folder under the startup path with its contents; this is
            // reached only if every assert above passed.
            System.IO.Directory.Delete(System.IO.Path.Combine(Application.StartupPath, "HoSoCongThuc"), true);
        }

        [Fact]
        public void Bang_ke_of_080_saves_an_employee_loaded_from_the_staff_records_and_a_typed_row()
        {
            Staff("Phạm Văn Dũng");
            var period = Period("080", 1);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, "txtbangke959");
            var form = Find<BangKe_959>(screen);
            // The bang ke picker needs no extra choice; LoadFromStaff ticks everyone and confirms.
            LoadFromStaff<FrmLinkDataHSNS_BangKe>(form, "button1", f => { });
            // A second row whose MaNhanVien is typed as a name rather than loaded from the
            // records.
            NewRow(Find<UltraGrid>(form), "MaNhanVien", "Trần Thị Bình");

            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // Both the loaded name and the typed one must be saved as HoTen.
            Assert.Equal(new[] { "Phạm Văn Dũng", "Trần Thị Bình" },
                IoC.Resolve<Ihs_BangKe_959_dtService>().GetAll_hs_Bangke_959_dt_ByIDRef(period.ID).Select(r => r.HoTen).OrderBy(n => n));
            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Assert.Equal(2, Find<UltraGrid>(Find<BangKe_959>(again)).Rows.Count);
        }

        [Fact]
        public void D05_TS_of_080_refuses_a_row_without_its_salary_and_saves_two_employees_under_the_template_rows()
        {
            // staff holds the employee codes in the order of the names, so staff[1] is the second
            // person's code.
            var staff = Staff("Phạm Văn Dũng", "Trần Thị Bình");
            var period = Period("080", 2);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, "txtd05ts959");
            var form = Find<D05_TS_959>(screen);
            var grid = Find<UltraGrid>(form);
            // The row with STT 111 is the template row the first employee goes under.
            var first = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            messages.Clear();
            // Picking by name through the editor must raise no box containing Error.
            Pick(grid, first.Cells["CT02"], "Phạm Văn Dũng");
            Assert.DoesNotContain(messages, m => m.Contains("Error"));
            first.Cells["CT03"].Value = "0101234500";
            first.Cells["CT06"].Value = "1";
            // The first row is made active before Keys_Insert; the test then reads the new row at
            // at + 1.
            grid.ActiveRow = first;
            form.Keys_Insert();
            // Found by Text, which is what the CT02 cell shows, rather than by Value.
            int at = grid.Rows.First(r => (string)r.Cells["CT02"].Text == "Phạm Văn Dũng").Index;
            // The second employee's CT02 is set to its code, and CT04 gets a salary; the first row
            // has none yet.
            grid.Rows[at + 1].Cells["CT02"].Value = staff[1];
            grid.Rows[at + 1].Cells["CT03"].Value = "0101234501";
            grid.Rows[at + 1].Cells["CT04"].Value = 4000000d;

            // Refused, because the first row still has no CT04.
            Assert.False(screen.ClickF5());
            // The refusal is read as the bound DataTable's column error on the first employee's
            // row.
            Assert.Equal("Vui lòng nhập giá trị lớn hơn 0", ((DataTable)grid.DataSource).Rows[at].GetColumnError("CT04"));
            grid.Rows[at].Cells["CT04"].Value = 5000000d;
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            var saved = IoC.Resolve<Ihs_D05TS_959_dtService>().GetAll_hs_D05TS959dt_ByIDRef(period.ID);
            // OrderBy on n == staff[1] sorts false before true, so the name set by picking comes
            // first and the code set by Value comes last, each stored as it was set.
            Assert.Equal(new[] { "Phạm Văn Dũng", staff[1] }, saved.Select(r => r.CT02).OrderBy(n => n == staff[1]));
            Assert.Equal("1", saved.Single(r => r.CT02 == "Phạm Văn Dũng").CT06);
            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // Counted by CT02 holding a staff code or the picked name, so template rows without a
            // string CT02 are left out.
            Assert.Equal(2, Find<UltraGrid>(Find<D05_TS_959>(again)).Rows.Count(r => r.Cells["CT02"].Value is string ma && (staff.Contains(ma) || ma == "Phạm Văn Dũng")));
        }

        [Fact]
        public void DK05_of_100_loads_an_employee_into_the_picked_section_refuses_a_row_without_its_number_and_saves()
        {
            var staff = Staff("Phạm Văn Dũng", "Trần Thị Bình");
            DangNhap.ThongTinCongTy.ThanhPhoId = "01";
            var period = Period("100", 2);
            var screen = Open(new _501_CapTheBHYT(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtdk05ts959");
            screen.CheckHoSo(null, true, "txtdk05ts959", "", "");
            var form = Find<DK05_TS_959>(screen);
            var grid = Find<UltraGrid>(form);
            // The picker's ultraCbvungdl gets QH-HCSN before everyone is ticked, choosing the
            // section the employees load into.
            LoadFromStaff<FrmLinkDataHSNS_ToKhai>(form, "button1", f => DeclarationScreenTests.Field<Control>(f, "ultraCbvungdl").Text = "QH-HCSN");
            // Loaded rows are those under STT 111 holding a string in CT02; template rows without
            // an employee are excluded.
            var loaded = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111 && r.Cells["CT02"].Value is string).ToList();
            // CT02's Value holds the employee codes; company + "0" sorts before company + "1",
            // matching the order of the names.
            Assert.Equal(staff, loaded.Select(r => (string)r.Cells["CT02"].Value).OrderBy(m => m));
            // SoDinhDanh comes from each record's MaSoBHXH: "01012345" plus the index in two
            // digits gives 0101234500 and 0101234501.
            Assert.Equal(new[] { "0101234500", "0101234501" }, loaded.Select(r => (string)r.Cells["SoDinhDanh"].Value).OrderBy(m => m));
            // The same cells display the names while their Values hold the codes.
            Assert.Equal(new[] { "Phạm Văn Dũng", "Trần Thị Bình" }, loaded.Select(r => r.Cells["CT02"].Text).OrderBy(m => m));

            // Refused while STTNguoiThamGia is empty; the row error is read off the bound table at
            // the first loaded row's index.
            Assert.False(screen.ClickF5());
            Assert.Equal("Không được để trống trường dữ liệu", ((DataTable)grid.DataSource).Rows[loaded[0].Index].RowError);
            loaded[0].Cells["STTNguoiThamGia"].Value = "1";
            loaded[1].Cells["STTNguoiThamGia"].Value = "2";
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            Assert.Equal(staff, IoC.Resolve<Ihs_DK05TS_959_dtService>().GetAll_hs_DK05TS959dt_ByIDRef(period.ID).Select(r => r.CT02).OrderBy(n => n));
            var again = Open(new _501_CapTheBHYT(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            var reopened = Find<UltraGrid>(Find<DK05_TS_959>(again));
            Assert.Equal(2, reopened.Rows.Count(r => r.Cells["CT02"].Value is string ma && staff.Contains(ma)));
            messages.Clear();
            Activate(reopened, reopened.Rows.First(r => staff.Contains(r.Cells["CT02"].Value as string)).Cells["CT02"]);
            // XoaDong runs with the first staff row's cell active; one staff row must remain, with
            // no Error box.
            Find<DK05_TS_959>(again).XoaDong();
            Assert.DoesNotContain(messages, m => m.Contains("Error"));
            // One of the two staff rows remains after the delete.
            Assert.Equal(1, reopened.Rows.Count(r => r.Cells["CT02"].Value is string ma && staff.Contains(ma)));
        }

        [Fact]
        public void C70a_HD_part_2_of_141_saves_two_employees_typed_under_a_benefit_and_shows_them_again()
        {
            var period = Period("141", 2);
            var screen = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "txtc70ahd9592");
            screen.CheckHoSo(null, true, "txtc70ahd9592", "", "");
            var form = Find<C70A_HD_Phan2>(screen);
            var grid = Find<UltraGrid>(form);
            var first = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            first.Cells["HoTen"].Value = "Nguyễn Văn An";
            // The reason column is found by its caption; Single throws unless exactly one column
            // has that caption.
            var reason = grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Single(c => c.Header.Caption == "Lý do").Key;
            first.Cells[reason].Value = "Tính sai số ngày nghỉ";
            grid.ActiveRow = first;
            form.Keys_Insert();
            // The row right after the first employee's, where Keys_Insert put the new one.
            grid.Rows[grid.Rows.First(r => (string)r.Cells["HoTen"].Text == "Nguyễn Văn An").Index + 1].Cells["HoTen"].Value = "Lê Văn Cường";

            // A second F5 must not duplicate the two rows under STT 111.
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            var saved = IoC.Resolve<Ihs_C70A_HD_P2_959_dtService>().GetAll_hs_C70A_HD_P2_959_dt_ByIDRef(period.ID);
            // Only rows under STT 111 are compared; other saved rows are ignored.
            Assert.Equal(new[] { "Lê Văn Cường", "Nguyễn Văn An" }, saved.Where(r => r.STT == 111).Select(r => r.HoTen).OrderBy(n => n));
            var again = Open(new _959_ThaiSanOmDau(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            var reopened = Find<UltraGrid>(Find<C70A_HD_Phan2>(again));
            Assert.Equal(2, reopened.Rows.Count(r => (int)r.Cells["STT"].Value == 111));
            // The reason typed comes back (its column keeps the row's HinhThucTroCap).
            Assert.Equal("Tính sai số ngày nghỉ", reopened.Rows.Single(r => (r.Cells["HoTen"].Value as string) == "Nguyễn Văn An").Cells[reason].Value);
        }

        [Fact]
        public void The_TK1_TS_staff_load_of_082_fills_the_BHXH_number_and_the_district_code()
        {
            Staff("Phạm Văn Dũng");
            var period = Period("082", 4);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            var form = Find<TK01_TS_959>(screen);
            // TK1-TS's staff button is btnLayDuLieu_HSNS rather than the button1 the other forms
            // use.
            LoadFromStaff<FrmLinkDataHSNS_TK01>(form, "btnLayDuLieu_HSNS", f => { });
            // Single: the staff load must add exactly one row with a string HoTen.
            var row = Find<UltraGrid>(form).Rows.Single(r => r.Cells["HoTen"].Value is string);
            Assert.Equal("0101234500", row.Cells["SoDinhDanh"].Value);
            // MaHuyen_KS shows 001, the KhaiSinhQuanHuyen that Staff gives every record.
            Assert.Equal("001", row.Cells["MaHuyen_KS"].Text);

            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            again.TK01TS_959_TabPage.Tab.Selected = true;
            Application.DoEvents();
            var grid = Find<UltraGrid>(Find<TK01_TS_959>(again));
            Assert.Equal("001", grid.Rows[0].Cells["MaHuyen_KS"].Text);
            // The district cell is made active and then the name is picked again; the district
            // must survive both the re-pick and the second F5.
            Activate(grid, grid.Rows[0].Cells["MaHuyen_KS"]);
            Pick(grid, grid.Rows[0].Cells["HoTen"], "Phạm Văn Dũng");
            Assert.True(again.ClickF5(), string.Join(" | ", messages));
            // Single: still one row after the second save, keeping its district.
            Assert.Equal("001", IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Single().MaHuyen_KS);
        }

        /// <summary>Ticks a form's row in the screen's dossier list, as the user's click does before the list tells the screen.</summary>
        private static void Tick(Control screen, string key)
        {
            // The dossier list is the first grid under the screen, in depth-first order, whose
            // band has a BangDuLieu column.
            var list = FindAll<UltraGrid>(screen).First(g => g.DisplayLayout.Bands[0].Columns.Exists("BangDuLieu"));
            // Lists differ in their tick column: TrangThaiChon where the band has it, CheckState
            // otherwise.
            var tick = list.DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon") ? "TrangThaiChon" : "CheckState";
            // Compared through ToString; Single throws if the key is missing or listed twice.
            list.Rows.Single(r => r.Cells["BangDuLieu"].Value.ToString() == key).Cells[tick].Value = true;
        }

        /// <summary>Whether the saved dossier list of the period holds the form, ticked.</summary>
        private static bool Listed(kykekhai period, string key)
        {
            // True only if an entry with the key exists and is ticked; an unticked saved entry
            // gives false.
            return IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID).Any(r => r.BangDuLieu == key && r.TrangThaiChon);
        }

        private static void SetValue(Control form, string editor, object value)
        {
            // The search goes through all nested controls; [0] throws when no control has that
            // name.
            var c = form.Controls.Find(editor, true)[0];
            // A control without a Value property yields a null PropertyInfo, and the call then
            // throws.
            c.GetType().GetProperty("Value").SetValue(c, value);
        }

        private kykekhai Period(string code, int dot)
        {
            // The picker is created but never shown; only Chon and LstKyKeKhai are used.
            var picker = new FrmChonKyKeKhai(code);
            // Every period here has the same month and year; tests differ only by code and dot.
            picker.Chon(dot, 12, 2026);
            // The first period the picker lists for that dot is taken.
            return picker.LstKyKeKhai[0];
        }

        /// <summary>The screen in a shown window, loaded, once its loader threads have given it back (Enabled).</summary>
        private T Open<T>(T screen, Action<T> load) where T : Control
        {
            // ToList copies the controls before the loop, because disposing a control removes it
            // from host.Controls while it is being enumerated.
            foreach (Control c in host.Controls.Cast<Control>().ToList()) c.Dispose();
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            // The load delegate runs only once the screen is parented and docked in the window.
            load(screen);
            // Pump gets screen.Enabled as its condition, so Open returns with the screen enabled
            // again.
            DeclarationScreenTests.Pump(() => screen.Enabled);
            return screen;
        }

        private static void AddRow(TK01_TS_959 form, UltraGrid grid, string name, string number)
        {
            // Keys_Insert adds the row; the grid's last row is taken as that new row and given a
            // name and a number.
            form.Keys_Insert();
            var row = grid.Rows[grid.Rows.Count - 1];
            row.Cells["HoTen"].Value = name;
            row.Cells["SoDinhDanh"].Value = number;
        }

        /// <summary>
        /// Employees of a company of the test's own (the one logged in), born in Ba Đình, Hà Nội; their codes in order.
        /// </summary>
        private static List<string> Staff(params string[] names)
        {
            // A new company ID on every call: "S" plus the first 8 of the GUID's 32 hex digits,
            // for example S3f2a9c1b, so records left by other tests never match.
            string company = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Both the company record and IDCongTy move to the new ID, so the login now points at
            // this company.
            DangNhap.ThongTinCongTy.ID = company;
            DangNhap.IDCongTy = company;
            var codes = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                // A code is the company ID plus the index, so ordinal order of the codes follows
                // the order of the names.
                codes.Add(company + i);
                // MaSoBHXH is "01012345" plus the index in two digits: index 0 gives 0101234500
                // and index 1 gives 0101234501. Every record gets the same birth-place codes, 01
                // and 001.
                IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
                {
                    Ma = company + i, HovaTen = names[i], MaSoBHXH = "01012345" + i.ToString("00"), CongTyId = company,
                    NgaySinh = "01/02/1990", GioiTinh = 1, KhaiSinhTinhThanh = "01", KhaiSinhQuanHuyen = "001"
                });
            }
            return codes;
        }

        /// <summary>
        /// Presses the form's staff-record button; in the staff picker it opens the user ticks everyone (after
        /// <paramref name="pick"/>'s other choices) and confirms.
        /// </summary>
        private static void LoadFromStaff<TPicker>(Control form, string button, Action<TPicker> pick) where TPicker : Form
        {
            // Reaches private and protected instance members: the picker's confirm handler and
            // Control.OnClick.
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var timer = new Timer { Interval = 100 };
            // Polls every 100 ms for a visible picker; the first tick that finds one stops the
            // timer, so the picker is handled once.
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<TPicker>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                pick(f);
                // chball ticks every employee, after pick has made its other choices.
                DeclarationScreenTests.Field<CheckBox>(f, "chball").Checked = true;
                // The confirm handler is private and is called directly with a null sender.
                typeof(TPicker).GetMethod("btnLinkData_Click", flags).Invoke(f, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            // OnClick is protected on Control, so the button's click is raised by reflection. The
            // timer's work must happen inside this call, since the timer is disposed as soon as
            // the call returns.
            typeof(Control).GetMethod("OnClick", flags).Invoke(DeclarationScreenTests.Field<Control>(form, button), new object[] { EventArgs.Empty });
            timer.Dispose();
        }

        /// <summary>A cell typed in through its editor, as the user picks a name from its list.</summary>
        private static void Pick(UltraGrid grid, UltraGridCell cell, string text)
        {
            // Activate first, so the cell's tab is shown; EnterEditMode must succeed, the editor's
            // Text takes the value, and ExitEditMode commits it through the grid's own edit path.
            Activate(grid, cell);
            Assert.True(grid.PerformAction(UltraGridAction.EnterEditMode));
            grid.EditingControl.Text = text;
            grid.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>The cell made active with its grid's tab shown, as the user's click does.</summary>
        private static void Activate(UltraGrid grid, UltraGridCell cell)
        {
            // Walks from the grid up to the top, selecting every enclosing tab page so that nested
            // tabs are all shown.
            for (Control c = grid; c != null; c = c.Parent)
                if (c is Infragistics.Win.UltraWinTabControl.UltraTabPageControl page) page.Tab.Selected = true;
            // DoEvents lets the tab switch be processed before the active cell is set; a null cell
            // leaves no active cell.
            Application.DoEvents();
            grid.ActiveCell = cell;
        }

        /// <summary>A row put in through the grid's add row, with one cell typed.</summary>
        private static void NewRow(UltraGrid grid, string column, object value)
        {
            // AddNew adds a row to the top band and returns it, and the one cell is set on that
            // row.
            grid.DisplayLayout.Bands[0].AddNew().Cells[column].Value = value;
        }

        /// <summary>
        /// Lazily yields every control of type T under parent, depth-first, parents before their
        /// children; parent itself is not tested.
        /// </summary>
        private static IEnumerable<T> FindAll<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in FindAll<T>(c)) yield return inner;
            }
        }

        /// <summary>
        /// The first control of type T under parent in the same depth-first order; null when there
        /// is none, so a chained Find on the result then throws.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) return t;
                var inner = Find<T>(c);
                if (inner != null) return inner;
            }
            return null;
        }

        public void Dispose()
        {
            // Releases the host window and the dialog answerer after each test.
            screens.Dispose();
        }

        [Fact]
        public void The_D02_TS_transfer_of_082_gives_an_employee_in_a_department_a_salary_record_of_that_department()
        {
            // A fresh company, as in Staff, so the departments and the employee belong to this
            // test alone.
            string company = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DangNhap.ThongTinCongTy.ID = company;
            DangNhap.IDCongTy = company;
            var departments = IoC.Resolve<Ins_phongbanService>();
            var top = new ns_phongban { Ma = company + "T", Ten = "Văn phòng", CongTyId = company, viTri = "1" };
            // top.ID is used right after AddOrUpdate, so the service must fill it on save for
            // ChaId to point at the parent.
            departments.AddOrUpdate(top);
            var own = new ns_phongban { Ma = company + "K", Ten = "Phòng kế toán", CongTyId = company, ChaId = top.ID, viTri = "2" };
            departments.AddOrUpdate(own);
            // The employee is placed in the child department by both its code and its ID.
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu
            {
                Ma = company + "0", HovaTen = "Trần Thị Lan", CongTyId = company, MaPhongBan = own.Ma, PhongBanId = own.ID
            });
            var period = Period("082", 5);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // The D02 form is taken from the screen's private field rather than ticked in and
            // found.
            var form = DeclarationScreenTests.Field<D02TS_959_Moi>(screen, "_usercontrol_D02TS_959_Moi");
            // IdRef and the dot are set by hand to match the IdRef and DotTrongThang "1" of the
            // row written below.
            form.IdRef = period.ID.ToString();
            DeclarationScreenTests.Field<Control>(form, "txtDot").Text = "1";
            // The row is written straight through the service with an empty delete list; MANN ties
            // it to the employee's code.
            IoC.Resolve<Ihs_D02TS_959_dtService>().AddUpdateDelete_20160321(new[]
            {
                new hs_D02TS_959_dt { IdRef = period.ID, DotTrongThang = "1", STT = 111, MANN = company + "0", PA = "TC", CT02 = "Trần Thị Lan", MucDong = "5000000" }
            }, new int[0]);

            // The save-to-staff button is clicked through the protected OnClick.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(DeclarationScreenTests.Field<Control>(form, "btnLuuDuLieuHSNS"), new object[] { EventArgs.Empty });

            // Success is read from the answered box texts.
            Assert.Contains(messages, m => m.Contains("Cập nhật vào Nhân Sự thành công!"));
            // The employee's newest salary record must name the child department, its ID as text.
            Assert.Equal(own.ID.ToString(), IoC.Resolve<Ins_hosonhansu_LuongService>().Get_ByMaNhanVien(company + "0").Last().PhongBan);
        }

        [Fact]
        public void DK04_of_100_takes_the_unit_wage_level_whole()
        {
            DangNhap.ThongTinCongTy.ThanhPhoId = "01";
            DangNhap.ThongTinCongTy.MucLuongDonVi = 10000000m;
            // A standalone DK04 is built after the unit wage is set: 10000000m must show as
            // 10000000 followed by " đồng", with no separators or decimals.
            using (var form = new DK04_959())
                Assert.Equal("10000000 đồng", DeclarationScreenTests.Field<Control>(form, "txtMucLuongCB").Text);
        }

        [Fact]
        public void The_card_return_rows_of_082_period_1_are_copied_by_F7_into_period_2()
        {
            string company = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DangNhap.ThongTinCongTy.ID = company;
            DangNhap.IDCongTy = company;
            // The card-return row is stored directly in dot 1; the screen is then opened on dot 2.
            var first = Period("082", 1);
            IoC.Resolve<Ihs_BienBanTraTheBHYT_dtService>().Add_hs_BienBanTraTheBHYT(new hs_BienBanTraTheBHYT_dt { IdRef = first.ID, HoTen = "Nguyễn Văn An", SoSoBHXH = "0101234567", MaTheBHYT = "HN4010101234567" });
            var second = Period("082", 2);
            var screen = Open(new _500_ThuBHXH(second), s => s.LoadKyKeKhai(new List<kykekhai> { second }));
            // The form is ticked and its tab selected before F7 is sent, as the user would be on
            // that tab.
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, "txttrathebhyt");
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "ultraTabPage_TraTheBHYT").Tab.Selected = true;
            // F7; in FrmCopyData the user picks Đợt 1 of 12/2026 and presses "Chấp nhận" (a dialog still open after it is closed).
            var timer = new Timer { Interval = 100 };
            // Polls for a visible copy dialog. The first time, it fills year, month, dot and the
            // source period, accepts, and tags the dialog; a dialog found already tagged is
            // closed.
            timer.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                if (f.Tag != null) { f.Close(); return; }
                f.Tag = timer;
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbNam").Value = 2026;
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbThang").Value = 12;
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbDot").Value = 1;
                // ucbLanPhatSinh takes the first period's ID, the source of the copy.
                DeclarationScreenTests.Field<UltraCombo>(f, "ucbLanPhatSinh").Value = first.ID;
                DeclarationScreenTests.Field<Infragistics.Win.Misc.UltraButton>(f, "btnChapNhan").PerformClick();
            };
            timer.Start();
            // A WM_KEYDOWN for F7 on the screen's handle, with key data F7; the array holds
            // ProcessCmdKey's arguments, the Message being passed by ref.
            var args = new object[] { Message.Create(screen.Handle, 0x100, (IntPtr)Keys.F7, IntPtr.Zero), Keys.F7 };
            // ProcessCmdKey is protected, so it is invoked by reflection; the timer handles the
            // dialog during this call.
            screen.GetType().GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, args);
            timer.Dispose();

            // The copied row must be the only row in the grid.
            Assert.Equal(new[] { "Nguyễn Văn An" }, Find<UltraGrid>(Find<BienBanTraTheBHYT>(screen)).Rows.Select(r => r.Cells["HoTen"].Value as string));
        }

        [Fact]
        public void TK03_TS_with_only_a_blank_inserted_row_is_refused_as_empty()
        {
            // The form's own table gets one blank row and is bound to the grid through the private
            // field uG_TK03_959.
            var tk03 = new TK03_TS_959();
            var t = tk03.GetTable();
            t.Rows.Add(t.NewRow());
            DeclarationScreenTests.Field<UltraGrid>(tk03, "uG_TK03_959").DataSource = t;

            // ValidateData is expected to return true for this one-blank-row table.
            Assert.True(tk03.ValidateData());
        }

        [Fact]
        public void The_fifth_form_of_150_ticked_in_its_dossier_list_is_saved_ticked()
        {
            var period = Period("150", 7);
            // Five entries with empty BangDuLieu, numbered "1" to "5", are stored before opening,
            // so the list has five rows.
            for (int i = 1; i <= 5; i++)
                IoC.Resolve<IdanhsachhosoService>().Add_danhsachhoso(new danhsachhoso { RefID = period.ID, STT = i.ToString(), Ten = "Giấy tờ " + i, BangDuLieu = "", LoaiHienThi = 1 });
            var screen = Open(new _959_CheDoHuuTri(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            var list = Find<_959_CheDoHuuTri_DanhSachHoSo>(screen);
            var grid = Find<UltraGrid>(list);
            // The user ticks the fifth row; the list hears of it as the grid's CellChange.
            Activate(grid, grid.Rows[4].Cells["TrangThaiChon"]);
            // The Value is set directly, then the private CellChange handler is invoked with the
            // fifth row's cell, as the grid would raise it.
            grid.Rows[4].Cells["TrangThaiChon"].Value = true;
            list.GetType().GetMethod("uG_DanhSachHS_103_CellChange", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { grid, new CellEventArgs(grid.Rows[4].Cells["TrangThaiChon"]) });

            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            // The entry with STT "5" must be saved ticked; this relies on grid row index 4 being
            // that entry.
            Assert.True(IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID).Single(r => r.STT == "5").TrangThaiChon, string.Join(" | ", messages));
        }
    }
}
