using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using vBHXH.Frm;
using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Start
{
    /// <summary>
    /// Logs in through the login form against the sign-in stand-in (stubs/SignInServer) started on this machine
    /// with the account of its data file (demo / 123456).
    /// </summary>
    [Collection("data")]
    public class LoginTests : IDisposable
    {
        private readonly Process server;

        public LoginTests()
        {
            server = SignInServer("http://127.0.0.1:18081/");
            DangNhap.Uri = "http://127.0.0.1:18081";
            DangNhap.UserLogin = null;
            DangNhap.OrgLogin = null;
            Directory.CreateDirectory("Config");
        }

        [Fact]
        public void RightPasswordLogsInAndKeepsTheCachedLogin()
        {
            using (var form = new DangNhap())
            {
                Assert.True(form.Login("demo", "123456"));
            }
            Assert.Equal("demo", DangNhap.UserLogin.UserName);
            Assert.Equal("DV0001", DangNhap.OrgLogin.to_chuc_id);
            Assert.Equal("DV0001", DangNhap.IDCongTy);
            Assert.Contains("<UserName>demo</UserName>", EncryptionHelper.Decrypt(File.ReadAllText(CONST.CaseLogin), "588281"));
        }

        [Fact]
        public void LoggedInUserGetsTheMainWindowAndItsMenuOpensAScreen()
        {
            Data.DataFixture.Init();
            using (var form = new DangNhap())
            {
                Assert.True(form.Login("demo", "123456"));
            }
            bool exit = false;
            using (var main = WithoutSchedule(new FormMainXp(ref exit, 0)))
            {
                Assert.False(exit);
                Assert.NotEmpty(main.Text);
                main.ChonChucNang("QTDM_ChucDanh");
                Assert.True(Shows<QLDM_ChucDanh>(main));
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (var form = new DangNhap())
            {
                Assert.False(form.Login("demo", "sai-mat-khau"));
            }
            Assert.Null(DangNhap.UserLogin);
        }

        /// <summary>
        /// Starts the sign-in stand-in on the address with an accounts file (by default its own data file) and waits
        /// until it listens.
        /// </summary>
        internal static Process SignInServer(string address, string accounts = null)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            string exe = Path.Combine(root, "stubs/SignInServer/bin/Release/net48/SignInServer.exe");
            var server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + (accounts ?? Path.Combine(root, "stubs/SignInServer/accounts.json")) + "\" " + address)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            server.StandardOutput.ReadLine();
            return server;
        }

        /// <summary>
        /// Stops the main window's schedule timer (a System.Timers.Timer of 100 ms whose handler runs on pool threads,
        /// resizing the help tab there while the window has no handle), which only the window's closing stops. Left
        /// running after a test, it keeps the timer thread re-sorting its timers, and Mono's unload of the tests
        /// aborts that thread mid-sort and hangs. Disposed, the timer cannot be restarted by a tick under way.
        /// </summary>
        internal static FormMainXp WithoutSchedule(FormMainXp main)
        {
            ((IDisposable)typeof(FormMainXp).GetField("timer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).Dispose();
            return main;
        }

        internal static bool Shows<T>(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
                if (c is T || Shows<T>(c)) return true;
            return false;
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }
}
