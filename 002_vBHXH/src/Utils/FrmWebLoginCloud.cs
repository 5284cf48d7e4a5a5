using System;
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Utils
{
    /// <summary>The cloud service's answer to the sign-in page: the address it sent the browser back to.</summary>
    public class AuthCloudComple : EventArgs
    {
        public AuthCloudComple(Uri callback)
        {
            Callback = callback;
        }

        public Uri Callback { get; private set; }
    }

    /// <summary>
    /// Shows the cloud service's sign-in page (Dropbox OAuth). When the page sends the browser
    /// on to the callback address, the user has allowed access: the form reports it through
    /// onComplete (which closes it).
    /// </summary>
    public class FrmWebLoginCloud : Form
    {
        private readonly WebBrowser browser;
        private readonly string callbackUri;
        private readonly Action<AuthCloudComple> onComplete;
        private bool completed;

        public FrmWebLoginCloud(string url, string callbackUri, Action<AuthCloudComple> onComplete)
        {
            this.callbackUri = callbackUri;
            this.onComplete = onComplete;
            browser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            browser.Navigating += Browser_Navigating;
            Controls.Add(browser);
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Đăng nhập tài khoản lưu trữ đám mây";
            Load += (sender, e) => browser.Navigate(url);
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (completed || e.Url == null || !e.Url.ToString().StartsWith(callbackUri, StringComparison.OrdinalIgnoreCase))
                return;
            completed = true;
            e.Cancel = true;
            if (onComplete != null)
                onComplete(new AuthCloudComple(e.Url));
        }
    }
}
