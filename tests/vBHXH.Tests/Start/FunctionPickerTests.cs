using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using vBHXH.Frm;
using Xunit;

namespace vBHXH.Tests.Start
{
    /// <summary>
    /// The function picker of the main window (Ctrl+O, frmChonChucNang) after a login against the sign-in stand-in:
    /// picked twice in one session, each code opens its screen in the main panel and the picker leaves the main
    /// window taking input.
    /// </summary>
    [Collection("data")]
    public class FunctionPickerTests : IDisposable
    {
        private readonly Process server;

        public FunctionPickerTests()
        {
            server = LoginTests.SignInServer("http://127.0.0.1:18112/");
            DangNhap.Uri = "http://127.0.0.1:18112";
            Directory.CreateDirectory("Config");
        }

        [Fact]
        public void CtrlO_opens_one_screen_after_another_in_one_session()
        {
            Data.DataFixture.Init();
            using (var form = new DangNhap())
            {
                Assert.True(form.Login("demo", "123456"));
            }
            bool exit = false;
            // The screens' loading notice on this thread (ScreenHost): no window drawn on a second thread beside the test's.
            using (new Declarations.ScreenHost())
            using (var main = LoginTests.WithoutSchedule(new FormMainXp(ref exit, 0)))
            {
                main.Show();
                Application.DoEvents();
                int modal = ModalWindows();

                Assert.True(Pick(main, "QTDM_PhongBan"));
                Assert.True(LoginTests.Shows<QLDM_PhongBan>(main));
                Assert.Equal(modal, ModalWindows());

                Assert.True(Pick(main, "QTDM_ChucDanh"));
                Assert.True(LoginTests.Shows<QLDM_ChucDanh>(main));
                Assert.False(LoginTests.Shows<QLDM_PhongBan>(main));
                Assert.Equal(modal, ModalWindows());

                // 010's screen (one for the session) closed with its own F12, then opened again: shown again.
                Assert.True(Pick(main, "010"));
                var screen = main.Controls.Find("_600_BaoTang", true).OfType<_600_BaoTang>().Single();
                Assert.True(screen.Visible);
                Declarations.DeclarationScreenTests.Pump(() => screen.Enabled);
                var f12 = Message.Create(screen.Handle, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
                typeof(_600_BaoTang).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(screen, new object[] { f12, Keys.F12 });
                Assert.False(screen.Visible);
                Assert.True(Pick(main, "010"));
                Assert.True(screen.Visible);
                Declarations.DeclarationScreenTests.Pump(() => screen.Enabled);
                Assert.Equal(modal, ModalWindows());

                // 141's screen (new at each open) closed with its own F12 → "Có" is disposed; 141 again opens a new one.
                Assert.True(Pick(main, "141"));
                var c70 = main.Controls.Find("_959_ThaiSanOmDau", true).OfType<_959_ThaiSanOmDau>().Single();
                Declarations.DeclarationScreenTests.Pump(() => c70.Enabled);
                var close = Message.Create(c70.Handle, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
                using (var dialogs = new Declarations.Dialogs())
                {
                    typeof(_959_ThaiSanOmDau).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(c70, new object[] { close, Keys.F12 });
                    Assert.DoesNotContain(dialogs.Texts, t => t.Contains("Error"));
                }
                Assert.True(c70.IsDisposed);
                Assert.False(LoginTests.Shows<_959_ThaiSanOmDau>(main));
                Assert.True(Pick(main, "141"));
                Assert.NotSame(c70, main.Controls.Find("_959_ThaiSanOmDau", true).OfType<_959_ThaiSanOmDau>().Single());
                Assert.Equal(modal, ModalWindows());
            }
        }

        // Ctrl+O on the main window (its KeyDown), the code into the picker's box and Enter there, the screen's own
        // dialogs answered; false when the picker did not open or did not give the main window back within thirty
        // seconds (then the thread's forms are closed to end the picker's loop).
        private static bool Pick(Form main, string code)
        {
            bool opened = false, stuck = false;
            var watch = Stopwatch.StartNew();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var picker = Application.OpenForms.OfType<frmChonChucNang>().FirstOrDefault();
                if (picker != null && !opened)
                {
                    opened = true;
                    Control box = picker.Controls["textBox1"];
                    box.Text = code;
                    var enter = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                    box.PreProcessMessage(ref enter);
                }
                else if (picker == null && Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !f.InvokeRequired) is Form dialog)
                {
                    // The screen's own questions and period choice: OK, "Chọn".
                    if (dialog.AcceptButton != null) dialog.AcceptButton.PerformClick();
                    else dialog.DialogResult = DialogResult.OK;
                }
                else if (watch.Elapsed.TotalSeconds > 30 && !stuck)
                {
                    stuck = true;
                    Application.ExitThread();
                }
            };
            timer.Start();
            var onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onKeyDown.Invoke(main, new object[] { new KeyEventArgs(Keys.Control | Keys.O) });
            timer.Dispose();
            return opened && !stuck;
        }

        // Mono's X11 driver sends input only to the top window of its modal stack: a dialog that leaves its entry
        // there (disposed inside its own ShowDialog) keeps the main window from taking keys and clicks.
        private static int ModalWindows()
        {
            var stack = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("ModalWindows", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return ((System.Collections.ICollection)stack).Count;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
