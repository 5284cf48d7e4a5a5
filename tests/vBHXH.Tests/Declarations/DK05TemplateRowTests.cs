using System;
using System.Collections.Generic;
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
    /// <summary>DK05 (100) rows typed on its template row, and C70a-HD part 2's reason (141), saved by F5 and opened again.</summary>
    [Collection("data")]
    public class DK05TemplateRowTests : IDisposable
    {
        private readonly ScreenHost screens = new ScreenHost();

        public DK05TemplateRowTests()
        {
            DataFixture.Init();
            string company = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DangNhap.ThongTinCongTy = new thongtincongty { ID = company, TenCongTy = "Công ty thử nghiệm", MaDonVi = "TA0001A", ThanhPhoId = "01" };
            DangNhap.IDCongTy = company;
            DangNhap.TaiKhoanId = 1;
        }

        [Fact]
        public void DK05_rows_typed_on_the_template_and_loaded_stay_in_their_period_and_a_new_period_shows_the_template()
        {
            IoC.Resolve<Ins_hosonhansuService>().AddOrUpdate(new ns_hosonhansu { Ma = DangNhap.IDCongTy + "0", HovaTen = "Phạm Văn Dũng", MaSoBHXH = "0101234500", CongTyId = DangNhap.IDCongTy, NgaySinh = "01/02/1990", GioiTinh = 1 });
            var typed = new[] { "Nguyễn Văn An", "Lê Văn Cường" };
            var periods = new[] { Period("100", 7), Period("100", 8), Period("100", 9) };
            for (int i = 0; i < 2; i++)
            {
                var screen = Open(new _501_CapTheBHYT(periods[i]), periods[i], "txtdk05ts959");
                var grid = Find<UltraGrid>(Find<DK05_TS_959>(screen));
                var template = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
                for (Control c = grid; c != null; c = c.Parent)
                    if (c is Infragistics.Win.UltraWinTabControl.UltraTabPageControl page) page.Tab.Selected = true;
                Application.DoEvents();
                grid.ActiveCell = template.Cells["CT02"];
                Assert.True(grid.PerformAction(UltraGridAction.EnterEditMode));
                grid.EditingControl.Text = typed[i];
                grid.PerformAction(UltraGridAction.ExitEditMode);
                template.Cells["STTNguoiThamGia"].Value = "1";
                LoadFromStaff(Find<DK05_TS_959>(screen));
                grid.Rows.Single(r => (r.Cells["CT02"].Value as string) == DangNhap.IDCongTy + "0").Cells["STTNguoiThamGia"].Value = "2";
                Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));
            }

            for (int i = 0; i < 3; i++)
            {
                var grid = Find<UltraGrid>(Find<DK05_TS_959>(Open(new _501_CapTheBHYT(periods[i]), periods[i], "txtdk05ts959")));
                var rows = grid.Rows.Where(r => (int)r.Cells["STT"].Value == 111).Select(r => r.Cells["CT02"].Value as string ?? "");
                Assert.Equal(i < 2 ? new[] { DangNhap.IDCongTy + "0", typed[i] } : new[] { "" }, rows.OrderBy(n => n));
            }
        }

        [Fact]
        public void A_reason_typed_in_C70a_HD_part_2_comes_back_on_reopening()
        {
            var period = Period("141", 7);
            var screen = Open(new _959_ThaiSanOmDau(period), period, "txtc70ahd9592");
            var grid = Find<UltraGrid>(Find<C70A_HD_Phan2>(screen));
            var reason = grid.DisplayLayout.Bands[0].Columns.Cast<UltraGridColumn>().Single(c => c.Header.Caption == "Lý do").Key;
            var row = grid.Rows.First(r => (int)r.Cells["STT"].Value == 111);
            row.Cells["HoTen"].Value = "Nguyễn Văn An";
            row.Cells[reason].Value = "Tính sai số ngày nghỉ";
            Assert.True(screen.ClickF5(), string.Join(" | ", screens.Dialogs.Texts));

            var again = Find<UltraGrid>(Find<C70A_HD_Phan2>(Open(new _959_ThaiSanOmDau(period), period, "txtc70ahd9592")));
            Assert.Equal("Tính sai số ngày nghỉ", again.Rows.Single(r => (r.Cells["HoTen"].Value as string) == "Nguyễn Văn An").Cells[reason].Value);
        }

        private static kykekhai Period(string code, int dot)
        {
            var picker = new FrmChonKyKeKhai(code);
            picker.Chon(dot, 12, 2026);
            return picker.LstKyKeKhai[0];
        }

        /// <summary>The screen shown and loaded on the period, with the form ticked in its dossier list and opened.</summary>
        private T Open<T>(T screen, kykekhai period, string key) where T : Control
        {
            foreach (Control c in screens.Window.Controls.Cast<Control>().ToList()) c.Dispose();
            screen.Dock = DockStyle.Fill;
            screens.Window.Controls.Add(screen);
            typeof(T).GetMethod("LoadKyKeKhai").Invoke(screen, new object[] { new List<kykekhai> { period } });
            DeclarationScreenTests.Pump(() => screen.Enabled);
            var list = Find<UltraGrid>(screen, g => g.DisplayLayout.Bands[0].Columns.Exists("BangDuLieu"));
            var tick = list.DisplayLayout.Bands[0].Columns.Exists("TrangThaiChon") ? "TrangThaiChon" : "CheckState";
            list.Rows.Single(r => r.Cells["BangDuLieu"].Value.ToString() == key).Cells[tick].Value = true;
            typeof(T).GetMethod("CheckHoSo").Invoke(screen, new object[] { null, true, key, "", "" });
            return screen;
        }

        /// <summary>The staff button of DK05: in its picker the user picks the QH-HCSN section, ticks everyone and confirms.</summary>
        private static void LoadFromStaff(DK05_TS_959 form)
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<FrmLinkDataHSNS_ToKhai>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    timer.Stop();
                    DeclarationScreenTests.Field<Control>(f, "ultraCbvungdl").Text = "QH-HCSN";
                    DeclarationScreenTests.Field<CheckBox>(f, "chball").Checked = true;
                    typeof(FrmLinkDataHSNS_ToKhai).GetMethod("btnLinkData_Click", flags).Invoke(f, new object[] { null, EventArgs.Empty });
                };
                timer.Start();
                typeof(Control).GetMethod("OnClick", flags).Invoke(DeclarationScreenTests.Field<Control>(form, "button1"), new object[] { EventArgs.Empty });
            }
        }

        private static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && (match == null || match(t))) return t;
                var inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        public void Dispose()
        {
            screens.Dispose();
        }
    }
}
