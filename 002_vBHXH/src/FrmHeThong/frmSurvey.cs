/*
 * Shows a survey page in an embedded browser and closes itself when the page's script asks it to.
 * The constructor reads survey.html from the application folder, fills its placeholders from
 * company and login details and the two arguments, and loads the result as the browser's document
 * text. A ScriptManager set as the browser's scripting object lets page script call JSCall through
 * window.external, which invokes OuterJsCall to close the form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static vBHXH.Frm.DangNhap;

namespace vBHXH.FrmHeThong
{
    public class frmSurvey : System.Windows.Forms.Form
    {
        public bool check;
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;
        private WebBrowser webBrowserSurvey;

        public frmSurvey(string productCode, string isdnName)
        {
            this.InitializeComponent();
            check = false;
            var root = Application.StartupPath + @"\survey.html";
            // A missing file leaves the browser empty, yet check is still set to true further
            // down.
            if (System.IO.File.Exists(root))
            {
                string value = System.IO.File.ReadAllText(root);
                // {IpAddr} is always replaced with an empty string, and {UserName} and {loginUser}
                // both receive the same login name.
                value = value.Replace("{CompName}", ThongTinCongTy.TenCongTy)
                    .Replace("{UserName}", UserLogin.UserName)
                    .Replace("{IpAddr}", "")
                    .Replace("{ProductCode}", productCode)
                    .Replace("{loginUser}", UserLogin.UserName)
                    .Replace("{isdn}", isdnName)
                    .Replace("{taxNumber}", ThongTinCongTy.MaSoThue);
                webBrowserSurvey.DocumentText = value;
            }

            check = true;
            ScriptManager scriptManager = new ScriptManager();
            scriptManager.JSCalled = new Action(OuterJsCall);
            webBrowserSurvey.ObjectForScripting = scriptManager;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurvey));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowserSurvey = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(982, 753);
            this.webBrowser1.TabIndex = 0;
            this.webBrowserSurvey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserSurvey.Location = new System.Drawing.Point(0, 0);
            this.webBrowserSurvey.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserSurvey.Name = "webBrowserSurvey";
            this.webBrowserSurvey.Size = new System.Drawing.Size(982, 753);
            this.webBrowserSurvey.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 753);
            this.Controls.Add(this.webBrowserSurvey);
            this.Controls.Add(this.webBrowser1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestGCS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NORVOVAN SmartCA";
            this.ResumeLayout(false);
        }
        private void OuterJsCall()
        {
            this.Close();
        }

    }

    /// <summary>
    /// COM visibility is what lets the WebBrowser expose this object to page script as
    /// window.external.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class ScriptManager
    {
        public Action JSCalled;

        public void JSCall()
        {
            JSCalled?.Invoke();
        }
    }
}
