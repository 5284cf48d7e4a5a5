using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.FrmUserControl;
using vBHXH.Tests.Data;
using Xunit;

namespace vBHXH.Tests.Declarations
{
    /// <summary>
    /// The declaration screens of procedures 500 and 959 as the menu opens them: a period from the picker, the
    /// screen on it, a form ticked in its dossier list, rows put in, F5's save (ClickF5) and the screen opened again.
    /// The message boxes the screens show are answered (Yes/OK) and kept, so a test can read what was said.
    /// </summary>
    [Collection("data")]
    public class Declaration959Tests : IDisposable
    {
        /// <summary>The TK1-TS key of the 500 dossier list (hoso.BangDuLieu, MainResource.txttk01ts959).</summary>
        private const string TK01 = "txttk01ts959";

        private readonly Form host = new Form();
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly List<string> messages = new List<string>();

        public Declaration959Tests()
        {
            DataFixture.Init();
            DangNhap.ThongTinCongTy = new thongtincongty { ID = "DV0001", TenCongTy = "Công ty thử nghiệm", MaDonVi = "TA0001A" };
            DangNhap.TaiKhoanId = 1;
            answerer.Tick += (s, e) => AnswerMessageBoxes();
            answerer.Start();
            host.Show();
        }

        [Fact]
        public void TK1_TS_workers_of_082_are_saved_with_the_dossier_list_and_come_back_on_reopening()
        {
            var period = Period("082", 1);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));

            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            var grid = Find<UltraGrid>(Find<TK01_TS_959>(screen));
            AddRow(Find<TK01_TS_959>(screen), grid, "Nguyễn Văn An", "0123456789");
            AddRow(Find<TK01_TS_959>(screen), grid, "Lê Văn Cường", "0123456791");
            Assert.True(screen.ClickF5());

            Assert.Equal(new[] { "Lê Văn Cường", "Nguyễn Văn An" },
                IoC.Resolve<Ihs_TK01TS_959_dtService>().GetAll_hs_TK01TS_959_dt_ByIDRef(period.ID).Select(r => r.HoTen).OrderBy(n => n));
            var list = IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID);
            Assert.True(list.Single(r => r.BangDuLieu == TK01).TrangThaiChon);
            Assert.Equal(500, IoC.Resolve<Ihs_phieugiaonhanService>().GetAll_phieugiaonhan_ByIDRef(period.ID).Single().Loai);

            var again = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Assert.True(again.TK01TS_959_TabPage.Tab.Visible);
            Assert.Equal(2, Find<UltraGrid>(Find<TK01_TS_959>(again)).Rows.Count);
        }

        [Fact]
        public void An_empty_TK1_TS_is_refused_with_the_save_error()
        {
            var period = Period("082", 2);
            var screen = Open(new _500_ThuBHXH(period), s => s.LoadKyKeKhai(new List<kykekhai> { period }));
            Find<_500_DanhSachHoSo>(screen).ChangCheckHoSo(true, TK01);
            messages.Clear();

            Assert.False(screen.ClickF5());
            Assert.Contains(messages, m => m.Contains("ghi không thành công"));
            Assert.Empty(IoC.Resolve<IdanhsachhosoService>().GetAll_HoSo_ByIDRef(period.ID));
        }

        private kykekhai Period(string code, int dot)
        {
            var picker = new FrmChonKyKeKhai(code);
            picker.Chon(dot, 12, 2026);
            return picker.LstKyKeKhai[0];
        }

        /// <summary>The screen in a shown window, loaded, once its loader threads have given it back (Enabled).</summary>
        private T Open<T>(T screen, Action<T> load) where T : Control
        {
            host.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            load(screen);
            Pump(() => screen.Enabled);
            return screen;
        }

        private static void AddRow(TK01_TS_959 form, UltraGrid grid, string name, string number)
        {
            form.Keys_Insert();
            var row = grid.Rows[grid.Rows.Count - 1];
            row.Cells["HoTen"].Value = name;
            row.Cells["SoDinhDanh"].Value = number;
        }

        private static void Pump(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(20);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            } while (!done() && DateTime.Now < until);
            Application.DoEvents();
        }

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

        private void AnswerMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.GetType().Name != "MessageBoxForm") continue;
                var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                messages.Add((string)text?.GetValue(f) ?? f.Text);
                f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
            }
        }

        public void Dispose()
        {
            answerer.Stop();
            host.Dispose();
        }
    }
}
