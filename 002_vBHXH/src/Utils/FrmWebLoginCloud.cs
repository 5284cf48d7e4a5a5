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
            // The first address is checked as the browser checks each one it goes to: a browser
            // without an engine (Mono's) goes nowhere and reports nothing.
            Load += (sender, e) =>
            {
                if (!Complete(new Uri(url)))
                    browser.Navigate(url);
            };
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (Complete(e.Url))
                e.Cancel = true;
        }

        /// <summary>
        /// Reports the callback address once and ends the dialog (through its DialogResult, which
        /// Mono honours while another window is still the active one).
        /// </summary>
        private bool Complete(Uri address)
        {
            if (completed || address == null || !address.ToString().StartsWith(callbackUri, StringComparison.OrdinalIgnoreCase))
                return false;
            completed = true;
            if (onComplete != null)
                onComplete(new AuthCloudComple(address));
            DialogResult = DialogResult.OK;
            return true;
        }
    }
}
