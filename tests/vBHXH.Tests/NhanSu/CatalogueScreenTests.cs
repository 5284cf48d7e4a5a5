/*
 * Drives each catalogue screen the way a user would and checks what reaches storage. Every test
 * hosts a fresh screen in a form with Open, which also finds the screen's grid. It writes into
 * grid cells with Type or Insert, sends keys through the screen's own ProcessCmdKey with Key, then
 * disposes the form and opens the screen again to see what was stored. A single Dialogs instance
 * spans each test, so its Texts gather the messages of every save in order, and assertions compare
 * them. The constructor gives every test a company ID of its own.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Tests.Declarations;
using Xunit;

namespace vBHXH.Tests.NhanSu
{
    /// <summary>
    /// Staff catalogue screens as the main window opens them (QTDM_TonGiao, QTDM_TonTrangHonNhan, QTDM_BoPhan_Old,
    /// QTDM_Bac, QTDM_NgoaiNgu, QTDM_TrinhDo, QTDM_PhuongAn, QTDM_QuocGia, QTDM_ChucDanh, QTDM_ChucVu, QTDM_DoiTuong,
    /// QTDM_HopDongLD), driven by their keys: Insert and typing add, F11 deletes, F5 saves after its question
    /// (answered Yes). The name column is given by its place (some screens' column names are hidden strings).
    /// </summary>
    [Collection("data")]
    public class CatalogueScreenTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// DataFixture.Init comes first, and then a new company is set.
        /// </summary>
        public CatalogueScreenTests()
        {
            Data.DataFixture.Init();
            // The ID is "NC" followed by the first 8 hex digits of a new GUID, for example
            // "NC3f9a1c0b", which is 10 characters.
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "NC" + Guid.NewGuid().ToString("N").Substring(0, 8), ThanhPhoId = "01000000" };
        }

        /// <summary>
        /// nameColumn is the cell index of the name, which is 3 for QLDM_ChucVu and 2 for the rest.
        /// One pass adds "Mục A" and saves, renames it to "Mục B" and saves, then tries a blank
        /// name. After that it deletes every row, saves, and checks that "Mục B" is gone.
        /// </summary>
        [Theory]
        [InlineData(typeof(QLDM_TonGiao), 2)]
        [InlineData(typeof(QLDM_TinhTrangHonNhan), 2)]
        [InlineData(typeof(QLDM_BoPhan), 2)]
        [InlineData(typeof(QLDM_Bac), 2)]
        [InlineData(typeof(QLDM_NgoaiNgu), 2)]
        [InlineData(typeof(QLDM_TrinhDo), 2)]
        [InlineData(typeof(QLDM_PhuongAn), 2)]
        [InlineData(typeof(QLDM_QuocGia), 2)]
        [InlineData(typeof(QLDM_ChucDanh), 2)]
        [InlineData(typeof(QLDM_ChucVu), 3)]
        [InlineData(typeof(QLDM_DoiTuong), 2)]
        public void An_entry_is_added_edited_and_deleted_and_an_empty_name_is_refused(Type screenType, int nameColumn)
        {
            // This holds the final message of the first accepted save, so that the blank-name save
            // can be shown to end with a different message.
            string saved;
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(screenType, out var grid))
                {
                    // An empty catalogue can open with a single blank row, and that row is reused
                    // instead of inserting another. Convert.ToString gives "" for a null or DBNull
                    // cell, so an unset name also matches "". Otherwise Insert appends a row and
                    // returns the last one.
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[nameColumn].Value) == "" ? grid.Rows[0] : Insert(screen, grid), nameColumn, "Mục A");
                    Key(screen, Keys.F5);
                    // Last() is the newest dialog text, which is the save's closing message.
                    saved = dialogs.Texts.Last();
                }
                using (var screen = Open(screenType, out var grid))
                {
                    // The screen was reopened from storage, so finding "Mục A" proves the first
                    // save was written. First throws if no row has that name.
                    Type(grid, grid.Rows.First(r => Convert.ToString(r.Cells[nameColumn].Value) == "Mục A"), nameColumn, "Mục B");
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(screenType, out var grid))
                {
                    Assert.Contains(Names(grid, nameColumn), n => n == "Mục B");
                    Assert.DoesNotContain(Names(grid, nameColumn), n => n == "Mục A");
                    // Three spaces make a name that is empty once trimmed.
                    Type(grid, Insert(screen, grid), nameColumn, "   ");
                    Key(screen, Keys.F5);
                    // A refused save closes with a different message from an accepted one.
                    Assert.NotEqual(saved, dialogs.Texts.Last());
                }
                using (var screen = Open(screenType, out var grid))
                {
                    Assert.DoesNotContain(Names(grid, nameColumn), n => n.Trim() == "");
                    // ToList copies the rows first, because each F11 removes a row from grid.Rows
                    // while the loop is still running.
                    foreach (var row in grid.Rows.ToList())
                    {
                        // F11 acts on the row of the active cell, so each row is made active
                        // before its key.
                        grid.ActiveCell = row.Cells[nameColumn];
                        Key(screen, Keys.F11);
                    }
                    Key(screen, Keys.F5);
                }
                // After every row was deleted and the deletions were saved, the renamed entry must
                // not come back.
                using (var screen = Open(screenType, out var grid))
                    Assert.DoesNotContain(Names(grid, nameColumn), n => n == "Mục B");
            }
        }

        // Contracts keep their own rule that a saved one is not deleted; the name is required as in the other catalogues; a save says it added.
        [Fact]
        public void A_contract_without_a_name_is_refused()
        {
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(typeof(QLDM_HopDongLD), out var grid))
                {
                    // Contracts keep their name in cell 4. The same reuse-or-insert choice as the
                    // other catalogues picks the row to type into.
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[4].Value) == "" ? grid.Rows[0] : Insert(screen, grid), 4, "HĐ A");
                    Key(screen, Keys.F5);
                    // EndsWith is used because the message carries a text in front of the
                    // added-notice.
                    Assert.EndsWith(": Thêm thành công!", dialogs.Texts.Last());
                }
                using (var screen = Open(typeof(QLDM_HopDongLD), out var grid))
                {
                    Assert.Contains(Names(grid, 4), n => n == "HĐ A");
                    // Two spaces make a blank name after trimming, and the save that follows is
                    // expected to store nothing.
                    Type(grid, Insert(screen, grid), 4, "  ");
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(typeof(QLDM_HopDongLD), out var grid))
                    Assert.DoesNotContain(Names(grid, 4), n => n.Trim() == "");
            }
        }

        /// <summary>
        /// Two labour groups are saved one after the other. CaseClass.LstNsDoiTuong is checked
        /// after each save, so the second check shows the list was updated again and not only
        /// loaded once.
        /// </summary>
        [Fact]
        public void A_saved_labour_group_reaches_the_list_the_staff_screens_read()
        {
            using (var dialogs = new Dialogs())
            {
                foreach (var name in new[] { "Nhóm A", "Nhóm B" })
                {
                    using (var screen = Open(typeof(QLDM_DoiTuong), out var grid))
                    {
                        Type(grid, Insert(screen, grid), 2, name);
                        Key(screen, Keys.F5);
                    }
                    // The screen is already disposed here, so the name must already be in the
                    // shared static list.
                    Assert.Contains(CaseClass.LstNsDoiTuong, d => d.Ten == name);
                }
            }
        }

        [Fact]
        public void Education_levels_two_added_one_edited_one_deleted_and_an_empty_name_refused()
        {
            // The service reads storage directly, so the checks below do not depend on the screen.
            var levels = IoC.Resolve<Ins_trinhdoService>();
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(typeof(QLDM_TrinhDo), out var grid))
                {
                    // "Đại học" is typed into the blank or inserted row, and "Cao đẳng" goes into
                    // a second new row. A single F5 then writes both of them.
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[2].Value) == "" ? grid.Rows[0] : Insert(screen, grid), 2, "Đại học");
                    grid.CurrentCell = grid[grid.Columns["Ten"].Index, 0]; // typed into the grid's "Dòng mới" row on top
                    grid.BeginEdit(true);
                    Application.DoEvents(); // the template adds its row
                    grid.EditingControl.Text = "Cao đẳng";
                    grid.EndEdit();
                    Key(screen, Keys.F5);
                }
                // This is read straight after the first save, before the screen is opened again.
                Assert.Contains(levels.Get_All(), x => x.Ten == "Đại học");
                using (var screen = Open(typeof(QLDM_TrinhDo), out var grid))
                {
                    // In one session, "Cao đẳng" is renamed to "Trung cấp" and "Đại học" is
                    // deleted with F11 on one of its cells. A single save then has to carry out
                    // both changes.
                    Type(grid, grid.Rows.First(r => Convert.ToString(r.Cells[2].Value) == "Cao đẳng"), 2, "Trung cấp");
                    grid.ActiveCell = grid.Rows.First(r => Convert.ToString(r.Cells[2].Value) == "Đại học").Cells[2];
                    Key(screen, Keys.F11);
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(typeof(QLDM_TrinhDo), out var grid))
                {
                    Type(grid, Insert(screen, grid), 2, " ");
                    // The list is emptied so that the assertion below sees only the messages of
                    // this save.
                    dialogs.Texts.Clear();
                    Key(screen, Keys.F5);
                    Assert.Contains(dialogs.Texts, t => t.Contains("Cần nhập trình độ"));
                }
                // The end state is that only the renamed level remains, with no deleted level and
                // no blank name.
                var names = levels.Get_All().Select(x => x.Ten).ToList();
                Assert.Contains("Trung cấp", names);
                Assert.DoesNotContain("Đại học", names);
                Assert.DoesNotContain("Cao đẳng", names);
                Assert.DoesNotContain(names, n => n.Trim() == "");
            }
        }

        [Fact]
        public void An_edited_ethnic_group_keeps_its_codes()
        {
            var groups = IoC.Resolve<Ins_dantocService>();
            // The last seeded ethnic group is the row that gets edited.
            var seeded = groups.Get_All().Last();
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(typeof(QLDM_DanToc), out var grid))
                {
                    Type(grid, grid.Rows.First(r => Convert.ToString(r.Cells[2].Value) == seeded.Ten), 2, seeded.Ten + " (sửa)");
                    Key(screen, Keys.F5);
                }
                // Get_ByID returns a collection, and Single asserts that the ID still matches
                // exactly one row.
                var edited = groups.Get_ByID(seeded.ID).Single();
                Assert.Equal(seeded.Ten + " (sửa)", edited.Ten);
                // The codes Ma and madantoc must survive a save that changes only the name.
                Assert.Equal(seeded.Ma, edited.Ma);
                Assert.Equal(seeded.madantoc, edited.madantoc);
                // The seeded name is written back to storage so the shared data ends as it began.
                edited.Ten = seeded.Ten;
                groups.Update(new[] { edited });
            }
        }

        [Fact]
        public void A_blank_labour_group_row_removed_before_the_save_is_not_written()
        {
            var groups = IoC.Resolve<Ins_doituongService>();
            // The IDs stored before the test run, so that only rows this test adds are counted
            // afterwards.
            var before = groups.GetAll().Select(x => x.ID).ToList();
            using (var dialogs = new Dialogs())
            using (var screen = Open(typeof(QLDM_DoiTuong), out var grid))
            {
                // A row that is blank after trimming is inserted and then removed with F11 before
                // any save.
                Type(grid, Insert(screen, grid), 2, "  ");
                Key(screen, Keys.F11); // an emptied list gets a blank row back to type into
                // If the deletion left a single blank row, the name is typed into that row;
                // otherwise a row is inserted.
                Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[2].Value) == "" ? grid.Rows[0] : Insert(screen, grid), 2, "Nhóm C");
                Key(screen, Keys.F5);
            }
            var added = groups.GetAll().Where(x => !before.Contains(x.ID)).ToList();
            // Assert.Single fails if the removed blank row was also written, because then two rows
            // would be new.
            Assert.Equal("Nhóm C", Assert.Single(added).Ten);
        }

        /// <summary>
        /// The screen control is hosted in an 800 by 600 form, which is shown and then pumped with
        /// DoEvents so its load handlers fill the grid before the grid is searched. The caller
        /// disposes the returned form, and the form disposes the screen along with it.
        /// </summary>
        private static Form Open(Type screenType, out UltraGrid grid)
        {
            var host = new Form { Width = 800, Height = 600 };
            var screen = (Control)Activator.CreateInstance(screenType);
            host.Controls.Add(screen);
            host.Show();
            Application.DoEvents();
            grid = Grid(screen);
            return host;
        }

        /// <summary>
        /// This searches depth first. It returns the control itself if it is an UltraGrid,
        /// otherwise the first grid found among its children in Controls order, and null when there
        /// is none.
        /// </summary>
        private static UltraGrid Grid(Control parent) =>
            parent as UltraGrid ?? parent.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);

        /// <summary>
        /// Null and DBNull cells come out as "", so blank rows can be matched with Trim() == "".
        /// </summary>
        private static string[] Names(UltraGrid grid, int column) =>
            grid.Rows.Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        /// <summary>
        /// This relies on the screen appending the new row at the end of grid.Rows.
        /// </summary>
        private static UltraGridRow Insert(Form host, UltraGrid grid)
        {
            Key(host, Keys.Insert);
            return grid.Rows.Last();
        }

        /// <summary>
        /// The text goes through the cell's editor with BeginEdit, Text and EndEdit, so it is
        /// committed as typing would commit it, rather than set straight on Cell.Value.
        /// </summary>
        private static void Type(UltraGrid grid, UltraGridRow row, int column, string text)
        {
            grid.ActiveCell = row.Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        // The key as the screen gets it from the main window (its ProcessCmdKey).
        private static void Key(Form host, Keys key)
        {
            // Open added the screen as the host's only child.
            var screen = host.Controls[0];
            // ProcessCmdKey takes its Message by ref, so the arguments travel in an object array
            // that reflection can write back into.
            var args = new object[] { new Message(), key };
            // The exact signature, a ref Message followed by Keys, selects the protected override.
            // The bool it returns is not used.
            screen.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Message).MakeByRefType(), typeof(Keys) }, null)
                .Invoke(screen, args);
            // This lets posted messages and any dialog the key opened finish before the caller
            // goes on.
            Application.DoEvents();
        }

        // A saved entry renamed and then deleted before the save is deleted, with the save's own message.
        [Theory]
        [InlineData(typeof(QLDM_TonGiao))]
        [InlineData(typeof(QLDM_TinhTrangHonNhan))]
        [InlineData(typeof(QLDM_BoPhan))]
        [InlineData(typeof(QLDM_Bac))]
        [InlineData(typeof(QLDM_NgoaiNgu))]
        [InlineData(typeof(QLDM_TrinhDo))]
        [InlineData(typeof(QLDM_PhuongAn))]
        [InlineData(typeof(QLDM_QuocGia))]
        [InlineData(typeof(QLDM_ChucDanh))]
        [InlineData(typeof(QLDM_DoiTuong))]
        [InlineData(typeof(QLDM_DanToc))]
        public void An_entry_edited_then_deleted_before_the_save_is_deleted(Type screenType)
        {
            string saved;
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(screenType, out var grid))
                {
                    // Each of these screens, including QLDM_DanToc, keeps its name in cell 2.
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[2].Value) == "" ? grid.Rows[0] : Insert(screen, grid), 2, "Mục E");
                    Key(screen, Keys.F5);
                    saved = dialogs.Texts.Last();
                }
                using (var screen = Open(screenType, out var grid))
                {
                    Type(grid, grid.Rows.First(r => Convert.ToString(r.Cells[2].Value) == "Mục E"), 2, "Mục F");
                    // Type left the active cell on the renamed row, so F11 deletes that row while
                    // its edit is still unsaved.
                    Key(screen, Keys.F11);
                    Key(screen, Keys.F5);
                    // The deleting save must end with the same message as the save that added the
                    // entry.
                    Assert.Equal(saved, dialogs.Texts.Last());
                }
                using (var screen = Open(screenType, out var grid))
                    Assert.DoesNotContain(Names(grid, 2), n => n == "Mục E" || n == "Mục F");
            }
        }

        // Escape answered Yes drops the edits not yet saved, so the next save writes none of them.
        [Theory]
        [InlineData(typeof(QLDM_PhuongAn), 2)]
        [InlineData(typeof(QLDM_BoPhan), 2)]
        [InlineData(typeof(QLDM_NgoaiNgu), 2)]
        [InlineData(typeof(QLDM_ChucDanh), 2)]
        [InlineData(typeof(QLDM_TrinhDo), 2)]
        [InlineData(typeof(QLDM_DoiTuong), 2)]
        [InlineData(typeof(QLDM_HopDongLD), 4)]
        public void An_entry_renamed_and_then_reset_with_Escape_keeps_its_name_after_the_next_save(Type screenType, int nameColumn)
        {
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(screenType, out var grid))
                {
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[nameColumn].Value) == "" ? grid.Rows[0] : Insert(screen, grid), nameColumn, "Mục G");
                    Key(screen, Keys.F5);
                }
                using (var screen = Open(screenType, out var grid))
                {
                    // The stored "Mục G" is renamed in the grid only. Escape then resets it before
                    // F5.
                    Type(grid, grid.Rows.First(r => Convert.ToString(r.Cells[nameColumn].Value) == "Mục G"), nameColumn, "Mục H");
                    Key(screen, Keys.Escape);
                    Key(screen, Keys.F5);
                }
                // The reopened screen still shows the stored name, so the reset rename was not
                // written by the save.
                using (var screen = Open(screenType, out var grid))
                    Assert.Contains(Names(grid, nameColumn), n => n == "Mục G");
            }
        }

        // A contract row added by mistake is taken out before the save (only a saved one stays).
        [Fact]
        public void An_unsaved_contract_row_is_deleted()
        {
            using (var dialogs = new Dialogs())
            {
                using (var screen = Open(typeof(QLDM_HopDongLD), out var grid))
                {
                    Type(grid, grid.Rows.Count == 1 && Convert.ToString(grid.Rows[0].Cells[4].Value) == "" ? grid.Rows[0] : Insert(screen, grid), 4, "HĐ C");
                    // F11 removes the contract row typed just before, since it is still the active
                    // one, and nothing has been saved yet.
                    Key(screen, Keys.F11);
                    Key(screen, Keys.F5);
                }
                // Neither the typed row nor its name reaches storage.
                using (var screen = Open(typeof(QLDM_HopDongLD), out var grid))
                    Assert.DoesNotContain(Names(grid, 4), n => n == "HĐ C");
            }
        }
    }
}
