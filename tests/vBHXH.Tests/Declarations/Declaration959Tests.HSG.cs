/*
 * Drives the declaration 160 (HSG) screen through its forms: 16 HSB, 02A, 01 BB, 09A HSB and 01A
 * DSNS. One scenario saves with F5, reopens the period and checks the stored records through the
 * IoC services. One signs and sends through a local fake gateway. Another copies from another
 * period through FrmCopyData, and one fills the 02A Excel header directly. The ShowTab and Press
 * helpers bring a form's tab to the front and feed keys to the screen's ProcessCmdKey.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl.HSG;
using vBHXH.Tests.Data;
using vBHXH.Tests.Gateway;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    public partial class Declaration959Tests
    {
        /// <summary>
        /// This runs end to end. The 16 HSB form is filled from a staff member with a stored family
        /// record, saved with F5 and reopened. Then the period's list entries are signed and sent
        /// through the fake gateway, and the dossier number it replies must land in the transaction
        /// history.
        /// </summary>
        [Fact]
        public void The_16_HSB_and_receipt_Word_forms_of_a_160_period_are_signed_and_sent()
        {
            // The certificate and the two Word templates, one for each list entry added below, are
            // set up before anything is signed.
            Signing.TestCertificate.Ensure();
            DataFixture.TemplateBesideProgram("HSB_207.docx");
            DataFixture.TemplateBesideProgram("HSG_PGN_207.docx");
            // The certificate is read here because the registration reply built inside the gateway
            // block is made from it.
            var cert = vBHXHSig.Signer.GetCertificate(IntPtr.Zero);
            var code = Staff("Lý Văn Khoa")[0];
            // The family record hangs on the staff code with CCNS 2. Her name is typed below as
            // the authorised person.
            IoC.Resolve<Ins_hosonhansu_GiaDinhService>().AddOrUpdate(new ns_hosonhansu_GiaDinh { Ma_GiaDinh = code, HoTen = "Trần Thị Bình", QuanHe = "Vợ", NamSinh = "1992", CCNS = 2 });
            // The logged-in unit is replaced by a fixed one. Its ID and unit code must match the
            // values passed to Registered below.
            DangNhap.IDCongTy = "DVHSG";
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DVHSG", MaDonVi = "TA0001", MaSoThue = "0100000000", TenCongTy = "Công ty thử nghiệm", GoiSanPham = 1, ThanhPhoId = "01", MaCoQuan = "01001" };
            var period = Period("160", 1);
            var forms = IoC.Resolve<IdanhsachhosoService>();
            // Both entries are ticked (TrangThaiChon): STT 7 is the 16 HSB and STT 8 is the
            // delivery slip. Later checks find the 16 HSB's file by STT 7 and expect every entry
            // to be signed.
            forms.Add_danhsachhoso(new danhsachhoso { RefID = period.ID, STT = "7", Ten = "Mẫu 16-HSB", BangDuLieu = "hsg_16_hsb", TrangThaiChon = true });
            forms.Add_danhsachhoso(new danhsachhoso { RefID = period.ID, STT = "8", Ten = "Phiếu giao nhận hồ sơ", BangDuLieu = "hsg_pgn", TrangThaiChon = true });
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_16_hsb");
            screen.CheckHoSo(null, true, "hsg_16_hsb", "", "");
            var form = Find<HSG_16_HSB>(screen);
            Find<System.Windows.Forms.ComboBox>(Find<UltraCombo>(form)).SelectedItem = "Lý Văn Khoa"; // picked from the name list
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)form.Controls.Find("txtNgayChet", true)[0]).Value = new DateTime(2026, 11, 1);
            form.Controls.Find("txtHovaTen_UQ", true)[0].Text = "Trần Thị Bình";
            Assert.True(screen.ClickF5());
            // The header's book number was never typed on this screen, so the stored value has to
            // come from the staff record picked in the name list.
            Assert.Equal("0101234500", IoC.Resolve<Ihsg_16HSB_msService>().GetByIdRef(period.ID).SoSoBHXH_NC);
            // Reopening the period from storage must restore the pick in the name box.
            var again = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Assert.Equal("Lý Văn Khoa", Find<UltraCombo>(Find<HSG_16_HSB>(again)).Text);
            screens.Dialogs.Dispose();

            using (var gateway = new GatewayReplies("http://127.0.0.1:18083/"))
            {
                var list = GatewayCallerTests.List();
                host.Controls.Add(list);
                string registered = GatewayCallerTests.Registered("DVHSG", "TA0001", cert);
                // The registration query (DM_SYNC_SER_INFO) gets the unit's registration. Every
                // other call is answered with error code 0 and dossier number HS000160.
                gateway.Reply = call => call.StartsWith("DM_SYNC_SER_INFO") ? registered : "<ERRCODE>0</ERRCODE><SOHOSO>HS000160</SOHOSO>";
                list.LoadDanhSachToKhai();
                Assert.Contains("Thông báo: Ký thành công.", GatewayCallerTests.Press(list, "btnSign"));
                // Every list entry of the period must be marked signed, not only the ticked ones.
                Assert.True(forms.GetList(period.ID).All(f => f.TrangThaiKy));
                // The signed Word file of the STT 7 entry is opened read-only, and its body text
                // must print the deceased's name as picked.
                using (var doc = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(forms.GetList(period.ID).Single(f => f.STT == "7").DuongDan, false))
                    Assert.Contains("Họ và tên người chết: Lý Văn Khoa", doc.MainDocumentPart.Document.Body.InnerText);
                list.LoadDanhSachToKhai();
                System.Threading.Thread.Sleep(1000);
                Assert.Contains("Thông báo: Gửi thành công.", GatewayCallerTests.Press(list, "btnSendMail"));
                // A 150 period of the same Đợt and month is a group (and dossier) of its own.
                forms.Add_danhsachhoso(new danhsachhoso { RefID = Period("150", 1).ID, STT = "1", Ten = "Phiếu giao nhận hồ sơ 606", BangDuLieu = "txtpgn606", TrangThaiChon = true });
                list.LoadDanhSachToKhai();
                // Two rows in the list grid, one for the 160 dossier and one for the 150 dossier.
                Assert.Equal(2, Find<Infragistics.Win.UltraWinGrid.UltraGrid>(list).Rows.Count);
            }
            // The SOHOSO of the success reply is stored once in the transaction history, under the
            // period's ID.
            Assert.Equal("HS000160", IoC.Resolve<IlichsugiaodichService>().Get_All().Single(h => h.IdRef == period.ID).SoHoSo);
            // The forms folder generated under the program's start path is deleted with everything
            // in it.
            Directory.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "HoSoCongThuc"), true);
        }

        /// <summary>
        /// Two F2 presses on the 02A tab add the two rows that F5 must store. The 01 BB's
        /// PropertyGrid object carries the typed PGN number. F3 after the save must leave the 02A
        /// grid empty.
        /// </summary>
        [Fact]
        public void F2_and_F3_reach_the_02A_tab_of_160_and_F5_stores_01_BB()
        {
            var period = Period("160", 2);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            // Both forms are ticked and checked, so the screen holds both tabs before any key is
            // pressed.
            foreach (var form in new[] { "hsg_02a", "hsg_01_bb" }) { Tick(screen, form); screen.CheckHoSo(null, true, form, "", ""); }
            var grid = Find<UltraGrid>(Find<HSG_02a>(screen));
            // The 02A tab is put in front before the key presses, so F2 and F3 are taken by that
            // form.
            ShowTab(screen, Find<HSG_02a>(screen));
            Press(screen, System.Windows.Forms.Keys.F2);
            Press(screen, System.Windows.Forms.Keys.F2);
            // The grid is bound to a BindingList of hsg_02A_dt, so the names are written on the
            // bound objects instead of through the cells.
            foreach (var row in (System.ComponentModel.BindingList<hsg_02A_dt>)grid.DataSource) row.HovaTen = "Nguyễn Văn An";
            ((hsg_01_BB)Find<System.Windows.Forms.PropertyGrid>(Find<HSG_01_BB>(screen)).SelectedObject).So_PGN = "12";

            Assert.True(screen.ClickF5(), string.Join(" | ", messages));
            // Two stored rows, one for each F2 press.
            Assert.Equal(2, IoC.Resolve<Ihsg_02A_dtService>().GetAllByIdref(period.ID).Count);
            Assert.Equal("12", IoC.Resolve<Ihsg_01_BBService>().GetByIdRef(period.ID).So_PGN);
            Press(screen, System.Windows.Forms.Keys.F3);
            Assert.Equal(0, grid.Rows.Count);
        }

        /// <summary>
        /// Each F2 press on the 16 HSB tab adds a row to ugDanhSach. The stt column must number
        /// them 1 and 2 in order.
        /// </summary>
        [Fact]
        public void F2_on_the_16_HSB_tab_of_160_adds_numbered_rows()
        {
            var period = Period("160", 1);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_16_hsb");
            screen.CheckHoSo(null, true, "hsg_16_hsb", "", "");
            var form = Find<HSG_16_HSB>(screen);
            ShowTab(screen, form);
            Press(screen, System.Windows.Forms.Keys.F2);
            Press(screen, System.Windows.Forms.Keys.F2);

            var grid = (UltraGrid)form.Controls.Find("ugDanhSach", true)[0];
            Assert.Equal(new[] { "1", "2" }, grid.Rows.Select(r => r.Cells["stt"].Value.ToString()));
        }

        /// <summary>
        /// The 09A HSB's deceased, book number and declarant are filled in, and two people are
        /// added to each of its two grids, then the form is saved twice. The second F5 must not
        /// duplicate the header or the rows of either grid. The typed birth date must survive in
        /// the grid and in both stored date fields.
        /// </summary>
        [Fact]
        public void The_09A_HSB_of_160_keeps_its_relatives_and_beneficiaries_once_through_two_F5s()
        {
            Staff("Đỗ Văn Minh"); // a unit with a staff record; the names below are typed, none of them picked
            var period = Period("160", 5);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_09a_hsb");
            screen.CheckHoSo(null, true, "hsg_09a_hsb", "", "");
            var form = Find<vBHXH.FrmUserControl.HSG_09a_HSB>(screen);
            ShowTab(screen, form);
            DeclarationScreenTests.Field<UltraCombo>(form, "cbbHovaTenNguoiChet").Text = "Nguyễn Văn Chết";
            // Instance and NonPublic flags reach the protected Control methods that stand in for
            // the user's actions below.
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            foreach (var box in new[] { "txtSoBHXH", "cbbHovaTenNguoiKhai" }) // typed in and left
            {
                var c = DeclarationScreenTests.Field<System.Windows.Forms.Control>(form, box);
                c.Text = box == "txtSoBHXH" ? "0101234567" : "Trần Thị Khai";
                // OnLeave is invoked through reflection after the text is set, so the form's leave
                // handling runs as it does when the user tabs away.
                typeof(System.Windows.Forms.Control).GetMethod("OnLeave", flags).Invoke(c, new object[] { EventArgs.Empty });
            }
            foreach (var name in new[] { "ugDanhSach", "ugDanhSachTH2" })
            {
                var grid = (UltraGrid)form.Controls.Find(name, true)[0];
                // A left click on the grid, through the protected OnMouseClick, comes before its
                // F2 presses, so the rows are added to that grid.
                typeof(System.Windows.Forms.Control).GetMethod("OnMouseClick", flags).Invoke(grid, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 5, 5, 0) });
                foreach (var person in new[] { "Nguyễn Thị Hoa", "Nguyễn Văn Bình" })
                {
                    Press(screen, System.Windows.Forms.Keys.F2);
                    // F2 appends the row, so the name goes into the last row: HovaTen in the
                    // relatives grid, HovaTen_HTC in the beneficiaries grid.
                    grid.Rows[grid.Rows.Count - 1].Cells[name == "ugDanhSach" ? "HovaTen" : "HovaTen_HTC"].Value = person;
                }
            }
            var relatives = (UltraGrid)form.Controls.Find("ugDanhSach", true)[0];
            // Only the first relative gets a birth date and sex. That is the row checked after
            // each save.
            relatives.Rows[0].Cells["NgaySinh"].Value = new DateTime(2010, 2, 1);
            relatives.Rows[0].Cells["GioiTinh"].Value = "Nam";
            Assert.True(screen.ClickF5());
            Assert.Equal(new DateTime(2010, 2, 1), relatives.Rows[0].Cells["NgaySinh"].Value); // shown after the reload
            Assert.True(screen.ClickF5());
            var stored = IoC.Resolve<Ihsg_09A_HSB_dtService>().GetAllByIdref(period.ID).Single(r => r.HovaTen == "Nguyễn Thị Hoa");
            // The date is stored as text with the day first, then the month, then the year.
            Assert.Equal("01/02/2010", stored.NgaySinh);
            Assert.Equal("01/02/2010", stored.NgaySinhNam);

            // After two F5s there is exactly one header, holding the declarant typed into
            // cbbHovaTenNguoiKhai.
            Assert.Equal("Trần Thị Khai", IoC.Resolve<Ihsg_09A_HSB_msService>().GetAll_ByIDRef(period.ID).Single().HovaTen);
            Assert.Equal(2, IoC.Resolve<Ihsg_09A_HSB_dtService>().GetAllByIdref(period.ID).Count);
            Assert.Equal(2, IoC.Resolve<Ihsg_09A_HSB_dt2Service>().GetAllByIdref(period.ID).Count);
            var again = Find<vBHXH.FrmUserControl.HSG_09a_HSB>(Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period })));
            // Reopening must list the beneficiaries in the order they were added.
            Assert.Equal(new[] { "Nguyễn Thị Hoa", "Nguyễn Văn Bình" }, ((UltraGrid)again.Controls.Find("ugDanhSachTH2", true)[0]).Rows.Select(r => r.Cells["HovaTen_HTC"].Value.ToString()));
        }

        /// <summary>
        /// An F5 with the declarant box empty fails, and the form's ErrorProvider marks that box.
        /// After the box is filled, the next F5 still fails because there is no relative, but the
        /// box's mark must be gone.
        /// </summary>
        [Fact]
        public void A_09A_HSB_box_that_F5_marked_empty_loses_its_mark_once_filled()
        {
            var period = Period("160", 6);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_09a_hsb");
            screen.CheckHoSo(null, true, "hsg_09a_hsb", "", "");
            var form = Find<vBHXH.FrmUserControl.HSG_09a_HSB>(screen);
            var box = DeclarationScreenTests.Field<UltraCombo>(form, "cbbHovaTenNguoiKhai");
            // The ErrorProvider is reached through the private _validateHighlight and
            // _errorProvider fields. GetError returns an empty string for an unmarked control.
            var marks = DeclarationScreenTests.Field<System.Windows.Forms.ErrorProvider>(DeclarationScreenTests.Field<vBHXH.Utils.ValidateHighlight>(form, "_validateHighlight"), "_errorProvider");
            Assert.False(screen.ClickF5());
            Assert.NotEqual("", marks.GetError(box));
            box.Text = "Trần Thị Khai";
            Assert.False(screen.ClickF5()); // still no relative
            Assert.Equal("", marks.GetError(box));
        }

        /// <summary>
        /// A source 160 period gets a saved header and one row. The target period first saves its
        /// own header through F5, then copies from the source through FrmCopyData. After one more
        /// F5 it must hold a single header, the source's.
        /// </summary>
        [Fact]
        public void The_01A_DSNS_of_160_copied_from_another_period_over_its_saved_header_keeps_one_header_through_F5()
        {
            var source = Period("160", 8);
            // The source's header and row are written straight through the services, with no
            // screen involved.
            IoC.Resolve<Ihsg_01A_DSNS_msService>().CreateNew(new hsg_01A_DSNS_ms { IdRef = source.ID, TenDonVi = "Công ty Nguồn", MaDonVi = "TA0008", DiaChi = "Hà Nội" });
            IoC.Resolve<Ihsg_01A_DSNS_dtService>().AddOrUpdate(new hsg_01A_DSNS_dt { IdRef = source.ID, HovaTen = "Lê Văn Nam", SoSoBHXH = "0101234511" });
            var period = Period("160", 9);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_01a_dsns");
            screen.CheckHoSo(null, true, "hsg_01a_dsns", "", "");
            var form = Find<vBHXH.FrmUserControl.HSG_01a_DSNS>(screen);
            // Keys_Insert adds a row. Naming it gives the target period something to save before
            // the copy.
            form.Keys_Insert();
            var grid = Find<UltraGrid>(form);
            grid.Rows[grid.Rows.Count - 1].Cells["HovaTen"].Value = "Phạm Thị Dung";
            Assert.True(screen.ClickF5());

            // The copy dialog: Đợt 8 of 12/2026 picked and "Chấp nhận" pressed.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // ShowDialogSaoChep blocks in a modal loop, so the dialog is driven from this
                // timer, whose ticks still run inside that loop.
                timer.Tick += (s, e) =>
                {
                    var f = System.Windows.Forms.Application.OpenForms.OfType<FrmCopyData>().FirstOrDefault(x => x.Visible && x.Tag == null);
                    if (f == null) return;
                    // Tag marks the dialog as handled. Later ticks find its Tag set and leave it
                    // alone, so it is filled and accepted once.
                    f.Tag = timer;
                    DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbNam").Value = 2026;
                    DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbThang").Value = 12;
                    DeclarationScreenTests.Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cbbDot").Value = 8;
                    // The occurrence box takes the source period's ID.
                    DeclarationScreenTests.Field<UltraCombo>(f, "ucbLanPhatSinh").Value = source.ID;
                    DeclarationScreenTests.Field<Infragistics.Win.Misc.UltraButton>(f, "btnChapNhan").PerformClick();
                };
                timer.Start();
                form.ShowDialogSaoChep(period.Loai.ToString(), period.ID, period);
            }
            Assert.True(screen.ClickF5(), string.Join(" | ", messages));

            // Single fails if the target ends with no header or with more than one.
            Assert.Equal("Công ty Nguồn", IoC.Resolve<Ihsg_01A_DSNS_msService>().GetAllByIdref(period.ID).Single().TenDonVi);
        }

        /// <summary>The form's tab brought to the front, as a click on it does.</summary>
        private static void ShowTab(System.Windows.Forms.Control screen, System.Windows.Forms.Control form) =>
            Find<Infragistics.Win.UltraWinTabControl.UltraTabControl>(screen).SelectedTab = ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)form.Parent.Parent).Tab;

        /// <summary>A key as the screen takes it (its ProcessCmdKey).</summary>
        private static void Press(System.Windows.Forms.Control screen, System.Windows.Forms.Keys key) =>
            screen.GetType().GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(screen, new object[] { new System.Windows.Forms.Message(), key });

        /// <summary>
        /// FillMasterInfo_HSG_02A writes to a blank EPPlus sheet. A NgayLap given as day/month/year
        /// text must come out in A8 (EPPlus counts rows and columns from 1) as the Vietnamese
        /// phrase for day, month and year.
        /// </summary>
        [Fact]
        public void The_02A_sheet_writes_the_creation_date_as_day_month_and_year()
        {
            using (var package = new OfficeOpenXml.ExcelPackage())
            {
                var sheet = package.Workbook.Worksheets.Add("02A");
                vBHXH.Utils.ExcelExporter.FillMasterInfo_HSG_02A(sheet, new vBHXH.Utils.CommonDVi { TenDonVi = "Công ty An Bình", CoQuanQuanLy = "BHXH quận Ba Đình" },
                    new hsg_02A_ms { NgayLap = "17/12/2026", TongSoSo = "2" });
                Assert.Equal("Ngày 17 tháng 12 năm 2026", sheet.Cells[8, 1].Value);
            }
        }

        /// <summary>
        /// Picking the same deceased a second time keeps the stored family member. The grid shows
        /// only that relative, not a row stored under another period's ID, and a second F5 replaces
        /// the saved row instead of adding one.
        /// </summary>
        [Fact]
        public void The_same_deceased_picked_again_on_the_16_HSB_of_160_keeps_the_relatives()
        {
            var code = Staff("Đinh Văn Hậu")[0];
            IoC.Resolve<Ins_hosonhansu_GiaDinhService>().AddOrUpdate(new ns_hosonhansu_GiaDinh { Ma_GiaDinh = code, HoTen = "Đinh Thị Mai", QuanHe = "Vợ", NamSinh = "1992", CCNS = 2 });
            var period = Period("160", 7);
            var screen = Open(new _959_HSG(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Tick(screen, "hsg_16_hsb");
            screen.CheckHoSo(null, true, "hsg_16_hsb", "", "");
            var form = Find<HSG_16_HSB>(screen);
            IoC.Resolve<Ihsg_16HSB_dtService>().CreateNew(new hsg_16HSB_dt { IdRef = period.ID + 1, HovaTen_NT = "Lê Văn Tâm" }); // another period's relative
            var names = Find<System.Windows.Forms.ComboBox>(Find<UltraCombo>(form));
            names.SelectedItem = "Đinh Văn Hậu";
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)form.Controls.Find("txtNgayChet", true)[0]).Value = new DateTime(2026, 11, 1);
            form.Controls.Find("txtHovaTen_UQ", true)[0].Text = "Đinh Thị Mai";
            Assert.True(screen.ClickF5());
            Find<UltraCombo>(form).Text = ""; // the box cleared and the same person picked again
            names.SelectedItem = "Đinh Văn Hậu";

            var grid = (UltraGrid)form.Controls.Find("ugDanhSach", true)[0];
            // Exactly one row: the relative from the family record, with no duplicate left from
            // the first pick and no row from the other period.
            Assert.Equal(new[] { "Đinh Thị Mai" }, grid.Rows.Select(r => r.Cells["HovaTen_NT"].Value.ToString()));
            // Saved again: the relative stored first is replaced by the one picked again, and only that.
            Assert.True(screen.ClickF5());
            Assert.Equal(new[] { "Đinh Thị Mai" }, IoC.Resolve<Ihsg_16HSB_dtService>().GetByIdRef(period.ID).Select(r => r.HovaTen_NT));
        }
    }
}
