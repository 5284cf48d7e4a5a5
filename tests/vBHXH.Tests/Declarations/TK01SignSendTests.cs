/*
 * Exercises 600's TK01-TS form as a user would, then checks what the services stored, what a
 * reopened screen shows and what signing writes. Open sets the unit, opens the screen on a period
 * and stores the screen, the TK01-TS control and the grid in fields that every helper reads, so
 * Open must run first and again to see a reopened period. Rows are entered through the grid's edit
 * mode, keys and window messages, or straight on the bound DataTable. Modal dialogs are answered
 * by Timers polling Application.OpenForms while the opening call blocks.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// 600's TK01-TS: rows typed into its grid's add-row and loaded from the staff records, saved by F5 and signed
    /// from the declaration list.
    /// </summary>
    [Collection("data")]
    public class TK01SignSendTests : IDisposable
    {
        private readonly ScreenHost screens = new ScreenHost();
        /// <summary>
        /// Open sets these fields and replaces them each time it runs, so the helpers always act on
        /// the latest screen, control and grid.
        /// </summary>
        private _600_BaoTang screen;
        private vBHXH.FrmUserControl.TK01_TS_595 tk01;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid;

        public TK01SignSendTests()
        {
            DataFixture.Init();
            DeclarationScreenTests.Places();
            DangNhap.TaiKhoanId = 1;
        }

        public void Dispose()
        {
            screens.Dispose();
        }

        /// <summary>A 600 period of the company (or the one given, reopened), its screen open on the ticked TK01-TS.</summary>
        private kykekhai Open(string company, kykekhai kk = null)
        {
            // The unit is set before the screen is built. GoiSanPham starts at 1 here; the
            // staff-pick test changes it to 10 after Open.
            DangNhap.IDCongTy = company;
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 1, ThanhPhoId = "01", MaCoQuan = "01001" };
            // With no period given, a new 6001 period is picked; passing an earlier period reopens
            // it, so the screen shows what was saved.
            kk = kk ?? DeclarationScreenTests.Period(6001, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            screen = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(screen);
            screen.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs").ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_tk01ts595"));
            tk01 = DeclarationScreenTests.Field<vBHXH.FrmUserControl.TK01_TS_595>(screen, "_usercontrol_TK01TS_595");
            grid = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(tk01, "ugDanhSach");
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen, "uTab").SelectedTab =
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinTabControl.UltraTabPageControl>(screen, "tab_TK01TS_595").Tab;
            return kk;
        }

        /// <summary>A click into the add-row's cell (the name's unless told), as the user's: the grid begins its edit there.</summary>
        private void ClickAddRow(string column = "HoTen")
        {
            // Row 0 of the view is the add-row the click goes into; BeginEdit opens the cell's
            // editor, and Pump waits until the cell is in edit mode.
            var view = (DataGridView)grid;
            view.CurrentCell = view.Rows[0].Cells[column];
            view.BeginEdit(false);
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
        }

        /// <summary>The name typed into the add-row; the row's other fields put in as the user picks them.</summary>
        private void TypeRow(string name, DateTime born)
        {
            // Ending the edit commits the typed name as a new row of the bound table; that row is
            // then looked up by name with Single, so two rows in one test must not share a name.
            ClickAddRow();
            ((DataGridView)grid).EditingControl.Text = name;
            ((DataGridView)grid).EndEdit();
            Fill(DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single(r => (string)r["HoTen"] == name));
            DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single(r => (string)r["HoTen"] == name)["NgaySinh"] = born;
        }

        private void Fill(DataRow r)
        {
            // Fills the remaining fields with fixed values. Nationality and ethnicity are written
            // as the data values their columns' lists hold for those names, while the place codes
            // T9/H9/X9 are written as they stand.
            r["GioiTinh"] = "Nam"; r["CCNS"] = "CD"; r["QuocTich"] = Pick("QuocTich", "Việt Nam"); r["DanToc"] = Pick("DanToc", "Kinh"); r["MaTinh_KS"] = "T9"; r["MaHuyen_KS"] = "H9";
            r["MaXa_KS"] = "X9"; r["MaTinh_NN"] = "T9"; r["MaHuyen_NN"] = "H9"; r["MaXa_NN"] = "X9"; r["DiaChi_NN"] = "1 Tràng Tiền";
        }

        /// <summary>The value the grid's list for the column stores for the name picked.</summary>
        private object Pick(string column, string name) =>
            ((Infragistics.Win.ValueList)grid.DisplayLayout.Bands[0].Columns[column].ValueList).ValueListItems.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DisplayText == name).DataValue;

        /// <summary>The names the list of the row's cell offers once the user has entered the cell.</summary>
        private string[] Offered(Infragistics.Win.UltraWinGrid.UltraGridRow row, string column)
        {
            // The cell is made active first so that ValueListResolved gives the list offered for
            // this row.
            grid.ActiveCell = row.Cells[column];
            return ((Infragistics.Win.ValueList)row.Cells[column].ValueListResolved).ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
        }

        /// <summary>The item of that name picked from the list the cell offers.</summary>
        private void Choose(Infragistics.Win.UltraWinGrid.UltraGridRow row, string column, string name)
        {
            Offered(row, column);
            // Offered is called only to enter the cell and its result is discarded; the chosen
            // item's data value is written, not its display text.
            row.Cells[column].Value = ((Infragistics.Win.ValueList)row.Cells[column].ValueListResolved).ValueListItems.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DisplayText == name).DataValue;
        }

        [Fact]
        public void An_add_row_left_without_a_value_makes_no_row_and_a_typed_one_is_saved()
        {
            var kk = Open("DVTEST");
            // One row is typed, then the click into the empty add-row is left as it is; the save
            // must store only the typed row.
            TypeRow("Nguyễn Văn An", new DateTime(1990, 5, 1));
            ClickAddRow();

            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            Assert.Equal(new[] { "Nguyễn Văn An" }, IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Select(r => r.HoTen));
        }

        [Fact]
        public void F3_on_TK01_TS_asks_and_deletes_its_saved_rows_from_the_screen_and_the_DB()
        {
            var kk = Open("DVXOA");
            var srv = IoC.Resolve<Ihs_TK01TS_595_dtService>();
            // Two rows are saved straight through the service, then the period is reopened so that
            // the screen shows them.
            srv.AddUpdateDelete(new[] {
                new hs_TK01TS_595_dt { IdRef = kk.ID, STT = 1, HoTen = "Nguyễn Văn An", MaSoBHXH = "0101234567", NgaySinh = "01/05/1990", GioiTinh = "Nam" },
                new hs_TK01TS_595_dt { IdRef = kk.ID, STT = 2, HoTen = "Trần Thị Bình", MaSoBHXH = "0101234568", NgaySinh = "02/06/1991", GioiTinh = "Nữ" } }, new int[0]);
            Open("DVXOA", kk);
            Assert.Equal(2, DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Count);
            // The texts shown so far are counted, so only the F3 question and its confirmation are
            // compared.
            int told = screens.Dialogs.Texts.Count;

            // F3 as the screen takes it, a name cell in edit mode, its question answered Yes.
            var grid = DeclarationScreenTests.Field<UltraGrid>(tk01, "ugDanhSach");
            grid.Rows[0].Cells["HoTen"].Activate(); grid.PerformAction(UltraGridAction.EnterEditMode);
            // ProcessCmdKey is not public, so F3 is passed to it by reflection with a blank
            // Message, as the screen's key handling would receive it.
            typeof(_600_BaoTang).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { new Message(), Keys.F3 });
            DeclarationScreenTests.Pump(() => true);

            Assert.Equal(new[] { "Thông báo: Xóa TK01-TS ?", "Thông báo: Đã Xóa TK01-TS!" }, screens.Dialogs.Texts.Skip(told));
            Assert.Empty(srv.GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID));
            Assert.Equal(0, DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Count);
        }

        [Fact]
        public void The_template_filled_with_two_people_is_loaded_by_F8_in_place_of_the_rows_or_beside_them()
        {
            var kk = Open("DVXLSM");
            // "File mẫu": the template saved where the save dialog is told, with no message.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tk01-" + Guid.NewGuid().ToString("N"));
            int shown = screens.Dialogs.Texts.Count;
            var save = new Timer { Interval = 100 };
            save.Tick += (s, e) =>
            {
                // The save dialog's form is found by its type name. Its owner field gives the
                // FileDialog, whose private file-name box and save button are filled and clicked,
                // and then the call that opened the dialog returns.
                var f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "DialogForm");
                if (f == null) return;
                save.Stop();
                var dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = file + ".xlsx";
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };
            save.Start();
            // The template link's handler is invoked directly and blocks until the timer has
            // answered the dialog.
            typeof(_600_BaoTang).GetMethod("lbfilemau_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { null, null });
            save.Dispose();
            DeclarationScreenTests.Pump(() => true);
            Assert.Equal(shown, screens.Dialogs.Texts.Count);
            // Two people under its header row (5), saved as .xlsm.
            using (var book = new OfficeOpenXml.ExcelPackage(new System.IO.FileInfo(file + ".xlsx")))
            {
                var sheet = book.Workbook.Worksheets[1];
                // Each header text in row 5 is mapped to its column number, so values go under
                // headers rather than fixed columns; for example the value for header 3# goes into
                // that column in rows 6 and 7.
                var at = Enumerable.Range(1, sheet.Dimension.End.Column).ToDictionary(c => sheet.Cells[5, c].Text);
                foreach (var p in new[] { "2A2#|Trần Thị Hoa|Lê Văn Bình", "3#|0101234501|0101234502", "4#|15/03/1985|20/07/1992", "6#|Nữ|Nam", "7#|VN|VN", "8#|01|01", "9#|T9|T9", "10#|H9|H9", "14#|T9|T9", "15#|H9|H9", "17#|12 Hàng Bạc|3 Lý Thái Tổ", "18#|01|01", "19#|01929|01929" }.Select(x => x.Split('|')))
                {
                    sheet.Cells[6, at[p[0]]].Value = p[1];
                    sheet.Cells[7, at[p[0]]].Value = p[2];
                }
                // file += ".xlsm" saves the workbook under the .xlsm name and also points file at
                // it for the loads and the cleanup; the .xlsx from the dialog is removed at the
                // end through ChangeExtension.
                book.SaveAs(new System.IO.FileInfo(file += ".xlsm"));
            }
            // A row is typed and saved first, so the option-0 load has a saved row to replace:
            // only the two loaded people must remain.
            TypeRow("Nguyễn Văn An", new DateTime(1990, 5, 1));
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // Loaded while a cell (the add-row's birth date, clicked into) is in edit: the edit ends before the load, with no error box.
            ClickAddRow("NgaySinh");
            ((DataGridView)grid).EditingControl.Focus();
            // Counted before the load, so only dialogs raised by the load itself are checked.
            int told = screens.Dialogs.Texts.Count;
            Load(file, 0);
            Assert.Empty(screens.Dialogs.Texts.Skip(told));
            // The rows show the loaded people with the birth date as dd/MM/yyyy, and the hospital
            // cell shows a name even though the sheet held only the code 01929.
            Assert.Equal(new[] { "Trần Thị Hoa|0101234501|15/03/1985|Nữ|12 Hàng Bạc|Bệnh viện Bạch Mai", "Lê Văn Bình|0101234502|20/07/1992|Nam|3 Lý Thái Tổ|Bệnh viện Bạch Mai" },
                grid.Rows.Select(r => string.Join("|", new[] { "HoTen", "MaSoBHXH", "NgaySinh", "GioiTinh", "DiaChi_NN", "Ma_BV" }.Select(c => c == "NgaySinh" ? ((DateTime)r.Cells[c].Value).ToString("dd/MM/yyyy") : r.Cells[c].Text))));
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // The saved rows store only the hospital code; the names are sorted so the check does
            // not depend on the order of insertion.
            Assert.Equal(new[] { "Lê Văn Bình|01929", "Trần Thị Hoa|01929" }, IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Select(r => r.HoTen + "|" + r.Ma_BV).OrderBy(n => n));
            // Reopened: the hospital held as its code, shown by name.
            Open("DVXLSM", kk);
            // Each row's Ma_BV value holds the code and name joined by an underscore, while the
            // cell's text shows only the name.
            Assert.Equal(Enumerable.Repeat("01929_Bệnh viện Bạch Mai|Bệnh viện Bạch Mai", 2), grid.Rows.Select(r => r.Cells["Ma_BV"].Value + "|" + r.Cells["Ma_BV"].Text));

            // Loaded again keeping the saved rows, also while the add-row's cell is in edit: the saved two and the loaded two.
            ClickAddRow("NgaySinh");
            ((DataGridView)grid).EditingControl.Focus();
            Load(file, 1);
            // Option 1 keeps the two saved rows (Id above 0) and adds the two loaded ones (Id not
            // above 0), so each name appears once with each flag.
            Assert.Equal(new[] { "Lê Văn Bình|0", "Lê Văn Bình|1", "Trần Thị Hoa|0", "Trần Thị Hoa|1" },
                grid.Rows.Select(r => r.Cells["HoTen"].Text + "|" + ((int)r.Cells["Id"].Value > 0 ? 1 : 0)).OrderBy(x => x));
            System.IO.File.Delete(file);
            System.IO.File.Delete(System.IO.Path.ChangeExtension(file, ".xlsx"));
        }

        /// <summary>The screen's F8 on the TK01-TS tab: the file picked in its dialog, the option (0 "Thêm mới", 1 "Tiếp tục cập nhật") ticked, "Lưu".</summary>
        private void Load(string file, int option)
        {
            D05TSLoadTests.Load(screen, file, option);
            // The window taken back from the closed dialog: Mono's activation of it moves the focus off the grid.
            DeclarationScreenTests.Field<Control>(tk01, "btnNapDuLieu").Focus();
            DeclarationScreenTests.Pump(() => true);
        }

        /// <summary>F2 pressed in the grid (the screen adds a row, the grid then takes the key), a click on the new row's name cell.</summary>
        private void F2AndClickName()
        {
            var view = (DataGridView)grid;
            // WndProc is protected, so window messages are fed to the grid by reflection; 0x0100
            // is WM_KEYDOWN, carrying F2 as the key.
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            var f2 = Message.Create(view.Handle, 0x0100, (IntPtr)Keys.F2, IntPtr.Zero);
            // PreProcessMessage returns true when the key is handled before dispatch; only
            // otherwise is the message delivered to the grid's window procedure, as the message
            // loop would deliver it.
            if (!view.PreProcessMessage(ref f2)) wndProc.Invoke(view, new object[] { f2 });
            DeclarationScreenTests.Pump(() => true);
            // The last row is the one F2 added, and the click lands 5 pixels inside its name cell.
            var rect = view.GetCellDisplayRectangle(view.Columns["HoTen"].Index, view.Rows.Count - 1, false);
            // Mouse messages carry y in the high word and x in the low word; a cell at Left 100,
            // Top 40 gives (45 << 16) | 105.
            var at = (IntPtr)(((rect.Top + 5) << 16) | (rect.Left + 5));
            // 0x0201 and 0x0202 are WM_LBUTTONDOWN and WM_LBUTTONUP; wParam 1 marks the left
            // button as held on the press.
            wndProc.Invoke(view, new object[] { Message.Create(view.Handle, 0x0201, (IntPtr)1, at) });
            wndProc.Invoke(view, new object[] { Message.Create(view.Handle, 0x0202, IntPtr.Zero, at) });
            DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
        }

        [Fact]
        public void Names_pasted_into_the_rows_F2_adds_are_kept_and_saved()
        {
            var kk = Open("DVF2");
            var view = (DataGridView)grid;
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            foreach (var name in new[] { "Nguyễn Thị Hoa", "Trần Văn Minh" })
            {
                // F2, a click on the new row's name cell, the name pasted, Tab.
                F2AndClickName();
                ((TextBox)view.EditingControl).SelectedText = name;
                // Tab goes through the editor's ProcessDialogKey, so the grid leaves the cell as
                // it does after a real Tab.
                typeof(Control).GetMethod("ProcessDialogKey", flags).Invoke(view.EditingControl, new object[] { Keys.Tab });
                DeclarationScreenTests.Pump(() => true);
            }
            // No dialog may appear while the rows are added and left.
            Assert.Empty(screens.Dialogs.Texts);
            // The other fields are then filled on each DataRow, so the save gets complete rows.
            foreach (DataRow r in DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows) { Fill(r); r["NgaySinh"] = new DateTime(1990, 5, 1); }

            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            Assert.Equal(new[] { "Nguyễn Thị Hoa", "Trần Văn Minh" }, IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Select(r => r.HoTen).OrderBy(n => n));
        }

        [Fact]
        public void Staff_picked_from_the_name_lists_of_F2_rows_fill_them_and_keep_their_names_and_household_when_saved()
        {
            var staff = IoC.Resolve<Ins_hosonhansuService>();
            // The first employee has a household head and a family record under his code; the
            // second gives his number in SoSoBHXH instead of MaSoBHXH, and the grid must still
            // show it as MaSoBHXH.
            staff.AddOrUpdate(new ns_hosonhansu { Ma = "DVPICK1", HovaTen = "Hoàng Văn Hải", MaSoBHXH = "0101234581", CongTyId = "DVPICK", NgaySinh = "03/04/1985", GioiTinh = 1, HoTen_ChuHo = "Hoàng Văn Hải", MaTinh_ChuHo = "01", MaHuyen_ChuHo = "001" });
            staff.AddOrUpdate(new ns_hosonhansu { Ma = "DVPICK2", HovaTen = "Đặng Thị Lan", SoSoBHXH = "0101234582", CongTyId = "DVPICK", NgaySinh = "05/06/1992", GioiTinh = 0 });
            IoC.Resolve<Ins_hosonhansu_GiaDinhService>().AddOrUpdate(new ns_hosonhansu_GiaDinh { Ma_GiaDinh = "DVPICK1", HoTen = "Hoàng Thị Mai", QuanHe = "Vợ", MaSoBHXH = "0101234583", CMND = "001187000001", NamSinh = "1987" });
            var kk = Open("DVPICK");
            DangNhap.ThongTinCongTy.GoiSanPham = 10;
            foreach (var code in new[] { "DVPICK1", "DVPICK2" })
            {
                // F2, a click on the new row's name cell (its list drops), the code clicked in the list, Tab.
                F2AndClickName();
                ((ToolStripDropDown)typeof(Infragistics.Win.UltraWinGrid.UltraGridBase).GetField("dropDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid)).Items.Cast<ToolStripItem>().Single(i => i.Text == code).PerformClick();
                // The list item whose text is the staff code is clicked through the grid's private
                // dropDown field, and Tab then leaves the cell.
                typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(((DataGridView)grid).EditingControl, new object[] { Keys.Tab });
                DeclarationScreenTests.Pump(() => true);
            }
            // The picked code fills the name, BHXH number, birth date and sex from the staff
            // record; NgaySinh holds a DateTime and is formatted here.
            Assert.Equal(new[] { "Hoàng Văn Hải|0101234581|03/04/1985|Nam", "Đặng Thị Lan|0101234582|05/06/1992|Nữ" },
                grid.Rows.Select(r => string.Join("|", r.Cells["HoTen"].Text, r.Cells["MaSoBHXH"].Text, (r.Cells["NgaySinh"].Value as DateTime?)?.ToString("dd/MM/yyyy"), r.Cells["GioiTinh"].Text)));
            // Fill would overwrite the sex taken from the staff record, so the value is kept and
            // put back around the call.
            foreach (DataRow r in DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows) { var g = r["GioiTinh"]; Fill(r); r["GioiTinh"] = g; }

            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // Saved with the household member under the one who has it.
            var members = IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID);
            // Members are matched to rows by Id_TK01 against the row's ID_TK01: one family member
            // under the first row and none under the second.
            Assert.Equal(new[] { "Hoàng Văn Hải|1", "Đặng Thị Lan|0" },
                IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Select(r => r.HoTen + "|" + members.Count(m => m.Id_TK01 == r.ID_TK01)));
            // The member carries the family record as the staff screen writes it, under the names its readers use (name, relation, BHXH number, ID card).
            Assert.Equal("Hoàng Thị Mai|Vợ|0101234583|001187000001", members.Select(m => string.Join("|", m.HoTen, m.MoiQuanHe, m.MaSoBHXH, m.CMND)).Single());
            Open("DVPICK", kk);
            // Reopened, the rows keep the picked people's names.
            Assert.Equal(new[] { "Hoàng Văn Hải", "Đặng Thị Lan" }, grid.Rows.Select(r => r.Cells["HoTen"].Text));
        }

        [Fact]
        public void The_household_appendix_of_a_row_without_a_book_number_is_written_in_its_dialog_saved_and_reopened()
        {
            var kk = Open("DVPL");
            TypeRow("Võ Thị Không Sổ", new DateTime(1995, 2, 3));
            TypeRow("Nguyễn Văn Có Sổ", new DateTime(1990, 5, 1));
            ClickAddRow();
            // Only the second row gets a BHXH number, so the first is the row without a number
            // that the appendix serves.
            DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single(r => r["HoTen"] as string == "Nguyễn Văn Có Sổ")["MaSoBHXH"] = "0101234577";
            // The first one's 29#: the head, the household and two members written, Ghi.
            Appendix("Võ Thị Không Sổ", Household);
            Assert.Empty(screens.Dialogs.Texts);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var rows = IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID);
            var members = IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID);
            // The first row carries the head, the places, the household code and both members; the
            // second row, which has no appendix, has every household field empty and no members.
            Assert.Equal(new[] { "Võ Thị Không Sổ|Võ Văn Chủ|T9|H9|X9|0199000001|Võ Văn Chủ,Võ Thị Em", "Nguyễn Văn Có Sổ||||||" },
                rows.Select(r => string.Join("|", r.HoTen, r.HoTen_ChuHo, r.MaTinh, r.MaHuyen, r.MaXa, r.MaSo_HoGiaDinh, string.Join(",", members.Where(m => m.Id_TK01 == r.ID_TK01).Select(m => m.HoTen)))));

            // Reopened: the dialog shows the head and both members; one changed, one deleted, saved.
            Open("DVPL", kk);
            string shown = null;
            // The dialog's head name and member table are read before the changes; then the head
            // member is deleted and the remaining member is renamed and made head.
            Appendix("Võ Thị Không Sổ", f =>
            {
                var dt = DeclarationScreenTests.Field<DataTable>(f, "_dtThanhVien");
                shown = DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtHoTenChuHo").Text + "|" + string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["HoTen"]));
                dt.Rows.Cast<DataRow>().Single(r => (string)r["HoTen"] == "Võ Văn Chủ").Delete();
                // The deleted row stays in the table with RowState Deleted until changes are
                // accepted, so it is filtered out before the remaining row is edited.
                dt.Rows.Cast<DataRow>().Single(r => r.RowState != DataRowState.Deleted)["HoTen"] = "Võ Thị Em Út";
                DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtHoTenChuHo").Text = "Võ Thị Em Út";
                return "Ghi";
            });
            Assert.Equal("Võ Văn Chủ|Võ Văn Chủ,Võ Thị Em", shown);
            // The other saved row edited beside it.
            DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single(r => r["HoTen"] as string == "Nguyễn Văn Có Sổ")["DiaChi_NN"] = "2 Hàng Bài";
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // Only the renamed member is left for the period, and the row's head name follows the
            // dialog.
            Assert.Equal(new[] { "Võ Thị Em Út" }, IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID).Select(m => m.HoTen));
            Assert.Equal("Võ Thị Em Út", IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Single(r => r.HoTen == "Võ Thị Không Sổ").HoTen_ChuHo);
            Assert.Equal("2 Hàng Bài", IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Single(r => r.HoTen == "Nguyễn Văn Có Sổ").DiaChi_NN);

            // "Làm mới": the appendix cleared, saved so.
            Appendix("Võ Thị Không Sổ", f => "LamMoi");
            // LamMoi clears the appendix and reports it in a dialog; after F5 no member is left
            // and the head name is stored as an empty string.
            Assert.Equal("THÔNG BÁO: Đã làm mới dữ liệu phụ lục D02-TS", screens.Dialogs.Texts.Last());
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            Assert.Empty(IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID));
            Assert.Equal("", IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Single(r => r.HoTen == "Võ Thị Không Sổ").HoTen_ChuHo);
        }

        /// <summary>In the household dialog: the head, the household (code 0199000001, T9/H9/X9) and two members typed into its grid's add-row, Ghi.</summary>
        private static string Household(Form f)
        {
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtHoTenChuHo").Text = "Võ Văn Chủ";
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtMaSoHoGiaDinh").Text = "0199000001";
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbTinh").Value = "T9";
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbHuyen").Value = "H9";
            DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbXa").Value = "X9";
            // The dialog's grid is driven like the TK01-TS grid: each member is typed into the
            // add-row and committed with EndEdit, which appends a row.
            var view = (DataGridView)DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "UGDanhSach");
            foreach (var member in new[] { "Võ Văn Chủ", "Võ Thị Em" })
            {
                view.CurrentCell = view.Rows[0].Cells["HoTen"];
                view.BeginEdit(false);
                DeclarationScreenTests.Pump(() => view.IsCurrentCellInEditMode);
                view.EditingControl.Text = member;
                view.EndEdit();
            }
            // Returning Ghi makes Appendix invoke the dialog's btnGhi_Click.
            return "Ghi";
        }

        [Fact]
        public void F11_on_a_saved_row_takes_it_and_its_household_members_out_at_the_save()
        {
            var kk = Open("DVF11");
            // Both rows get the same household, so after the removal the kept row must still own
            // its own two members.
            TypeRow("Võ Thị Xóa", new DateTime(1995, 2, 3));
            TypeRow("Trần Văn Giữ", new DateTime(1990, 5, 1));
            ClickAddRow();
            Appendix("Võ Thị Xóa", Household);
            Appendix("Trần Văn Giữ", Household);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            // Reopened: no row active, F11 takes nothing; the first row's name clicked, F11, F5.
            Open("DVF11", kk);
            var key = typeof(_600_BaoTang).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            grid.ActiveCell = null;
            key.Invoke(screen, new object[] { new Message(), Keys.F11 });
            Assert.Equal(2, grid.Rows.Count);
            // Activating a cell of the row selects the row that F11 takes; the row leaves the grid
            // at once, with no dialog.
            grid.ActiveCell = grid.Rows.Single(r => r.Cells["HoTen"].Text == "Võ Thị Xóa").Cells["HoTen"];
            key.Invoke(screen, new object[] { new Message(), Keys.F11 });
            Assert.Equal(new[] { "Trần Văn Giữ" }, grid.Rows.Select(r => r.Cells["HoTen"].Text));
            Assert.Empty(screens.Dialogs.Texts);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var kept = IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Single();
            Assert.Equal("Trần Văn Giữ", kept.HoTen);
            // Only the kept row's two members remain, both pointing at its ID_TK01.
            Assert.Equal(new[] { "Võ Văn Chủ|" + kept.ID_TK01, "Võ Thị Em|" + kept.ID_TK01 }, IoC.Resolve<IThanhVien_595Service>().GetListByIdRef(kk.ID).Select(m => m.HoTen + "|" + m.Id_TK01));
        }

        /// <summary>A click on the named row's 29#; in the appendix dialog it opens, what the test does, then the button it names.</summary>
        private void Appendix(string name, Func<Form, string> work) =>
            Appendix(tk01, grid.Rows.Single(r => r.Cells["HoTen"].Text == name), work);

        /// <summary>A click on the row's appendix cell (PhuLuc) of the form: in the household dialog it opens, what work does, then the button it names.</summary>
        internal static void Appendix(Control form, Infragistics.Win.UltraWinGrid.UltraGridRow row, Func<Form, string> work)
        {
            // The dialog opens modally from the cell-click handler, so this timer runs during that
            // call; the button is found as "btn" plus the name work returns plus "_Click", and
            // invoked.
            var dialog = new Timer { Interval = 100 };
            dialog.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<vBHXH.FrmUserControl.ThanhVienTK01_595>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                dialog.Stop();
                typeof(vBHXH.FrmUserControl.ThanhVienTK01_595).GetMethod("btn" + work(f) + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            };
            dialog.Start();
            // ugDanhSach_ClickCell is looked up on the form's own type, so the helper works for
            // any form that has that handler and a PhuLuc cell.
            form.GetType().GetMethod("ugDanhSach_ClickCell", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new Infragistics.Win.UltraWinGrid.ClickCellEventArgs(row.Cells["PhuLuc"]) });
            dialog.Dispose();
        }

        /// <summary>"Ký số" in the declaration list, the company registered with the certificate.</summary>
        private void Sign(string company, System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            // Registered gives the gateway reply for the company, unit code and certificate; the
            // local gateway returns it for every call while the sign runs.
            string registered = Gateway.GatewayCallerTests.Registered(company, "TA0001", cert);
            using (var gateway = new Gateway.GatewayReplies("http://127.0.0.1:18083/") { Reply = call => registered })
            {
                var list = Gateway.GatewayCallerTests.List();
                screens.Window.Controls.Add(list);
                list.LoadDanhSachToKhai();
                // ExportReport is invoked with the list's btnSign field on a worker thread, while
                // this thread keeps pumping messages until the worker ends.
                var worker = new System.Threading.Thread(() => list.GetType().GetMethod("ExportReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new[] { DeclarationScreenTests.Field<object>(list, "btnSign") }));
                worker.Start();
                DeclarationScreenTests.Pump(() => !worker.IsAlive);
            }
        }

        [Fact]
        public void The_XML_the_TK01_TS_sign_writes_lists_the_members_written_in_29_under_their_row_and_none_under_a_row_without_a_household()
        {
            // A test certificate is ensured and the Word template is placed beside the program
            // before the sign runs.
            Signing.TestCertificate.Ensure();
            DataFixture.TemplateBesideProgram("TK01_TS_QD505.docx");
            var kk = Open("DVHGD");
            TypeRow("Võ Thị Không Sổ", new DateTime(1995, 2, 3));
            TypeRow("Nguyễn Văn Có Sổ", new DateTime(1990, 5, 1));
            ClickAddRow();
            DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single(r => r["HoTen"] as string == "Nguyễn Văn Có Sổ")["MaSoBHXH"] = "0101234577";
            Appendix("Võ Thị Không Sổ", Household);
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            // The start time, taken one second early, picks out the XML written by this sign from
            // older files that match the same pattern.
            var started = DateTime.Now.AddSeconds(-1);

            Sign("DVHGD", vBHXHSig.Signer.GetCertificate(IntPtr.Zero));

            Assert.Contains("Thông báo: Ký thành công.", screens.Dialogs.Texts);
            // The XML is searched for under xmlData by a name pattern that holds the period ID and
            // the form's key.
            var written = new System.IO.DirectoryInfo(System.IO.Path.Combine(Application.StartupPath, "xmlData")).GetFiles("*_" + kk.ID + "_*hoso_tk01ts595_01-SBH_-", System.IO.SearchOption.AllDirectories);
            var xml = System.Xml.Linq.XDocument.Parse(System.IO.File.ReadAllText(written.Where(f => f.LastWriteTime >= started).Single().FullName));
            // There is one LaoDong element per row: the first holds the household code and its
            // members under PhuLuc, while the second has neither.
            Assert.Equal(new[] { "Võ Thị Không Sổ|0199000001|Võ Văn Chủ,Võ Thị Em", "Nguyễn Văn Có Sổ||" }, xml.Descendants("LaoDong").Select(l => string.Join("|", (string)l.Element("HoTen"),
                (string)l.Element("PhuLuc")?.Element("Maso_HoGiadinh"), string.Join(",", l.Descendants("ThanhVien").Select(t => (string)t.Element("HoTen"))))));
        }

        [Fact]
        public void The_signed_TK01_TS_Word_form_holds_the_row_loaded_from_the_staff_records_and_the_typed_one()
        {
            Signing.TestCertificate.Ensure();
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            DataFixture.TemplateBesideProgram("TK01_TS_QD505.docx");
            var kk = Open("DVSIGN");
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = "DVSIGN01", HovaTen = "Phạm Văn Dũng", MaSoBHXH = "0101234599", CongTyId = "DVSIGN", NgaySinh = "01/02/1990", GioiTinh = 1 });
            // "Nạp dữ liệu": the staff picker, everyone ticked and confirmed.
            var picker = new Timer { Interval = 100 };
            picker.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<FrmLinkDataHSNS_TK01>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                picker.Stop();
                DeclarationScreenTests.Field<CheckBox>(f, "chball").Checked = true;
                typeof(FrmLinkDataHSNS_TK01).GetMethod("btnLinkData_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            };
            picker.Start();
            // OnClick is raised by reflection to open the picker, which the timer answers as in
            // the staff-load tests.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(DeclarationScreenTests.Field<Control>(tk01, "btnNapDuLieu"), new object[] { EventArgs.Empty });
            picker.Dispose();
            // The loaded row is completed while it is still the table's only row, before the typed
            // row is added.
            Fill(DeclarationScreenTests.Table(tk01, "ugDanhSach").Rows.Cast<DataRow>().Single());
            TypeRow("Nguyễn Văn An", new DateTime(1990, 5, 1));
            ClickAddRow();
            // An's birthplace from the lists the row offers: its province's districts, then its district's wards.
            var an = grid.Rows.Single(r => r.Cells["HoTen"].Text == "Nguyễn Văn An");
            // Picking a province narrows the district list, and picking a district narrows the
            // ward list: entries belonging to other parents must not be offered.
            Choose(an, "MaTinh_KS", "Thành phố Hà Nội");
            Assert.DoesNotContain("Huyện thử", Offered(an, "MaHuyen_KS"));
            Choose(an, "MaHuyen_KS", "Quận Hoàn Kiếm");
            Assert.DoesNotContain("Phường Phúc Xá", Offered(an, "MaXa_KS"));
            Choose(an, "MaXa_KS", "Phường Hàng Mã");
            // Dũng's hospital from the list of the province picked for it: the test province's hospital is not offered.
            var dung = grid.Rows.Single(r => r.Cells["MaSoBHXH"].Text == "0101234599");
            Choose(dung, "MaTinh_BV", "Thành phố Hà Nội");
            grid.ActiveCell = dung.Cells["Ma_BV"];
            // The hospital cell resolves to a drop-down whose rows carry ten_benhvien and
            // ma_benhvien; the test province's hospital must be absent, and the chosen hospital's
            // code is written to the cell.
            var hospitals = ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dung.Cells["Ma_BV"].ValueListResolved).Rows;
            Assert.DoesNotContain(hospitals, h => h.Cells["ten_benhvien"].Text == "Bệnh viện thử");
            dung.Cells["Ma_BV"].Value = hospitals.Single(h => h.Cells["ten_benhvien"].Text == "Bệnh viện Bạch Mai").Cells["ma_benhvien"].Value;
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            Assert.Equal("01929", IoC.Resolve<Ihs_TK01TS_595_dtService>().GetAll_hs_TK01TS_595_dt_ByIDRef(kk.ID).Single(r => r.MaSoBHXH == "0101234599").Ma_BV);

            Sign("DVSIGN", cert);

            Assert.Contains("Thông báo: Ký thành công.", screens.Dialogs.Texts);
            // The TK01-TS entry of the period's dossier list holds, in DuongDan, the path of the
            // Word file the sign wrote.
            var form = IoC.Resolve<IdanhsachhosoService>().GetList(kk.ID).Single(f => f.BangDuLieu == DeclarationScreenTests.Res("tokhai_tk01ts595"));
            using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(form.DuongDan, false))
            {
                var text = string.Join("|", doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
                Assert.Contains("PHẠM VĂN DŨNG", text);
                Assert.Contains("01/02/1990", text);
                Assert.Contains("|Họ và tên: NGUYỄN VĂN AN|", text);
                Assert.Contains("|Quốc tịch: Việt Nam|Dân tộc: Kinh|", text);
                Assert.Contains("Kính gửi: Bảo hiểm xã hội quận Ba Đình", text);
                // Each value the export fills has its place and one colon: the birth places, the signer of a row with a BHXH number.
                Assert.Contains("|Xã: thử|Huyện: thử|Tỉnh: thử|", text);
                Assert.Contains("|Xã: Hàng Mã|", text);
                Assert.Contains("|Nơi KCB ban đầu: Bệnh viện Bạch Mai|", text);
                Assert.Contains("|Người kê khai: PHẠM VĂN DŨNG", text);
                Assert.DoesNotContain(": :", text);
            }

            // D05-TS then ticked with it, "kèm theo TK01-TS", one participant row without a BHXH number ("Xuất TK1/TS"
            // ticked): its places and hospital picked from the row's lists, each offering the parent's children.
            var forms = DeclarationScreenTests.Field<vBHXH.FrmUserControl._600_DanhSachHoSo>(screen, "_usercontrolDs");
            forms.ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_d05ts595"));
            forms.ChangCheckHoSo(true, DeclarationScreenTests.Res("tokhai_tk01ts_d05595"));
            var d05 = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(DeclarationScreenTests.Field<vBHXH.FrmUserControl.D05TS_595>(screen, "_usercontrol_D05TS_595"), "ugDanhSach");
            var row05 = d05.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row05.Cells["HoTen"].Value = "Nguyễn Văn An"; row05.Cells["XuatTK01"].Value = true; row05.Cells["NgaySinh"].Value = new DateTime(1990, 5, 1);
            row05.Cells["Tuthang"].Value = "12/2026"; row05.Cells["Sothang"].Value = 12; row05.Cells["PA"].Value = "TM"; row05.Cells["Phuongthuc"].Value = "1";
            row05.Cells["MucTien"].Value = 1500000m; row05.Cells["Tongtien"].Value = 3960000m; row05.Cells["TienTudong"].Value = "3960000";
            row05.Cells["GioiTinh"].Value = 1; row05.Cells["QuocTich"].Value = "VN"; row05.Cells["DanToc"].Value = "01"; row05.Cells["DiaChi_NN"].Value = "1 Tràng Tiền";
            // Each entry lists the parent column, the parent name, the child column and the child
            // name. The parent is picked, the child list must offer the child and not an entry of
            // another parent, and then the child is picked.
            foreach (var p in new[] { "MaTinh_KS|Thành phố Hà Nội|MaHuyen_KS|Quận Hoàn Kiếm", "MaHuyen_KS|Quận Hoàn Kiếm|MaXa_KS|Phường Hàng Mã", "MaTinh_NN|Thành phố Hà Nội|MaHuyen_NN|Quận Ba Đình", "MaTinh_BV|Thành phố Hà Nội|Ma_BV|Bệnh viện Bạch Mai" }.Select(x => x.Split('|')))
            {
                PickIn(d05, row05, p[0], p[1]);
                var offered = Offered05(d05, row05, p[0], p[2]);
                Assert.Contains(p[3], offered);
                Assert.DoesNotContain(p[2] == "MaXa_KS" ? "Phường Phúc Xá" : "Huyện thử", offered);
                PickIn(d05, row05, p[2], p[3]);
            }
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            var saved = IoC.Resolve<Ihs_D05TS_595_dtService>().GetAllByIDRef(kk.ID).Single(r => r.STT == 111);
            // The picks are stored as codes: the birth district, the birth ward, the residence
            // district and the hospital.
            Assert.Equal(new[] { "Nguyễn Văn An", "002", "00043", "001", "01929" }, new[] { saved.HoTen, saved.MaHuyen_KS, saved.MaXa_KS, saved.MaHuyen_NN, saved.Ma_BV });

            // Reopened: the places and the hospital kept, shown by name once their parents are entered.
            var again = new _600_BaoTang(kk) { Dock = DockStyle.Fill };
            screens.Window.Controls.Add(again);
            again.LoadKyKeKhai(new System.Collections.Generic.List<kykekhai> { kk });
            DeclarationScreenTests.Pump(() => again.Enabled);
            d05 = DeclarationScreenTests.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(DeclarationScreenTests.Field<vBHXH.FrmUserControl.D05TS_595>(again, "_usercontrol_D05TS_595"), "ugDanhSach");
            row05 = d05.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            // Both parent cells are entered before the texts are read, since the child cells are
            // shown by name only once their parents are entered.
            Offered05(d05, row05, "MaTinh_KS", "MaHuyen_KS"); Offered05(d05, row05, "MaHuyen_KS", "MaXa_KS");
            Assert.Equal(new[] { "Quận Hoàn Kiếm", "Phường Hàng Mã", "Bệnh viện Bạch Mai" }, new[] { "MaHuyen_KS", "MaXa_KS", "Ma_BV" }.Select(c => row05.Cells[c].Text));
        }

        /// <summary>A name picked from the list of the row's cell as the user does: the cell entered, the name put in its editor.</summary>
        private static void PickIn(Infragistics.Win.UltraWinGrid.UltraGrid g, Infragistics.Win.UltraWinGrid.UltraGridRow row, string column, string name)
        {
            // Offered05, called with the column as its own parent, only enters the cell with its
            // tab shown; the name is then typed into the editor as a user would type it.
            Offered05(g, row, column, column);
            Assert.True(g.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode));
            g.EditingControl.Text = name;
            g.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
        }

        /// <summary>The names D05-TS's row offers in the column once the user enters its parent cell (again), its tab shown.</summary>
        private static string[] Offered05(Infragistics.Win.UltraWinGrid.UltraGrid g, Infragistics.Win.UltraWinGrid.UltraGridRow row, string parent, string column)
        {
            // Every tab page up the parent chain is selected, and HoTen is entered first so that
            // activating the parent cell is a change of cell even when it was already active.
            for (Control c = g; c != null; c = c.Parent)
                if (c is Infragistics.Win.UltraWinTabControl.UltraTabPageControl page) page.Tab.Selected = true;
            g.ActiveCell = row.Cells["HoTen"];
            g.ActiveCell = row.Cells[parent];
            var list = row.Cells[column].ValueListResolved;
            // Place columns resolve to a ValueList, while the hospital column resolves to a
            // drop-down grid that is read by its ten_benhvien column.
            return list is Infragistics.Win.ValueList vl ? vl.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray()
                : ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)list).Rows.Select(r => r.Cells["ten_benhvien"].Text).ToArray();
        }
    }
}
