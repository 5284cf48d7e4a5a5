/*
 * Lets the user pick one of three proxy modes (none, the system default proxy, or a manual host
 * and port with optional credentials) and stores the choice as an XML file at the path in
 * CONST.ConfigProxy. The constructor reads that file, if present, to refill the text boxes and
 * select a radio button, then enables the inputs only for manual mode. All three radio buttons
 * share one CheckedChanged handler, which enables the inputs or disables and clears them. The
 * button handler asks for confirmation, deletes any existing file and rewrites it through
 * creatfile (or only deletes it for "no proxy"), builds a BasicHttpBinding with matching proxy
 * settings, and then disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;
using vBHXH.Utils;
using System.IO;
using vBHXH.ServiceReference;
using System.ServiceModel;
using System.ServiceModel.Description;
using vBHXH;
using qualaza;

namespace vBHXH.Frm
{
    public class FrmConfigProxy : Form
    {
        /// <summary>
        /// Path of the settings file, copied from CONST.ConfigProxy; creatfile and the button
        /// handler delete, create and save at this path.
        /// </summary>
        string configProxy;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Used only by Validate, which treats a true result from its TextBox call as a validation
        /// failure.
        /// </summary>
        private readonly ValidateHighlight _validateHighlight_textbox;
        private RadioButton rdbConfig;
        private RadioButton rdbHeThong;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private TextBox txtpass;
        private TextBox txtaccount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private TextBox txtport;
        private TextBox txtIP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton ultraCapNhat;
        private RadioButton rdbKhongDung;
    
        /// <summary>
        /// InitializeComponent must run before the loading code below, because that code writes
        /// into the text boxes and radio buttons it creates.
        /// </summary>
        public FrmConfigProxy()
        {
            configProxy = CONST.ConfigProxy;
            InitializeComponent();
            _validateHighlight_textbox = new ValidateHighlight();
            #region Bind dữ liệu
            if (File.Exists(CONST.ConfigProxy))
            {
                string fileContents = "";
                // The lines are joined with no separator, so any line break inside an element
                // value is lost before parsing.
                string[] x = File.ReadAllLines(CONST.ConfigProxy);
                foreach (string s in x)
                {
                    fileContents += s;
                }
                ConfigProxy _obj = new ConfigProxy();
                // XElement.Parse throws on empty or malformed content, and .Value on a missing
                // element throws; nothing here catches these, so a damaged file makes construction
                // fail.
                XElement root = XElement.Parse(fileContents);
                if (root != null)
                {
                    txtIP.Text = root.Element("proxyHost").Value;
                    txtport.Text = root.Element("proxyPort").Value;
                    txtaccount.Text = root.Element("proxyAcc").Value;
                    txtpass.Text = root.Element("proxyPass").Value;
                    // The flag is read back from the "true"/"false" text that creatfile writes;
                    // Convert.ToBoolean throws on any other text.
                    _obj.CheckHeThong = (root.Element("CheckHeThong").Value) != null ? Convert.ToBoolean(root.Element("CheckHeThong").Value) : true;
                }
                // Setting Checked raises rdbConfig_CheckedChanged. If no file exists, this block
                // is skipped and no radio button is chosen by code.
                rdbConfig.Checked = _obj.CheckHeThong;
                // The "system" element is consulted only when manual mode is off; if both flags
                // are false, none of the three buttons is checked by this code.
                if (!rdbConfig.Checked && root != null && root.Element("system") != null)
                {
                    rdbHeThong.Checked = Convert.ToBoolean(root.Element("system").Value);
                }
            }
            #endregion

            #region Khóa ô nhập khi Radiobutton ko đc check
            // Mirrors the CheckedChanged handler but does not clear the text, so loaded values
            // stay visible even when the boxes are disabled.
            if (rdbConfig.Checked == true)
            {
                txtaccount.Enabled = true;
                txtIP.Enabled = true;
                txtpass.Enabled = true;
                txtport.Enabled = true;
            }
            else if (rdbConfig.Checked == false)
            {
                txtaccount.Enabled = false;
                txtIP.Enabled = false;
                txtpass.Enabled = false;
                txtport.Enabled = false;
            }
            #endregion
        }

        #region Click vào rdbConfig khóa ô nhập
        /// <summary>
        /// Wired to all three radio buttons, so one switch raises it twice: once for the button
        /// being unchecked and once for the one being checked. For example, moving from manual mode
        /// to system mode means rdbHeThong.Checked is true in both calls, so the boxes are disabled
        /// and emptied, and the typed values are lost.
        /// </summary>
        private void rdbConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbConfig.Checked == true)
            {
                txtaccount.Enabled = true;
                txtIP.Enabled = true;
                txtpass.Enabled = true;
                txtport.Enabled = true;
            }
            else if ((rdbHeThong.Checked == true) || (rdbKhongDung.Checked == true))
            {
                txtaccount.Enabled = false;
                txtIP.Enabled = false;
                txtpass.Enabled = false;
                txtport.Enabled = false;
                txtaccount.Text = "";
                txtIP.Text = "";
                txtpass.Text = "";
                txtport.Text = "";
            }
        }
        #endregion

        #region Ban hàm nhập với textbox port
        /// <summary>
        /// Rejects letters, symbols, whitespace and punctuation as they are typed; control
        /// characters such as Backspace fall in none of these categories and still pass.
        /// </summary>
        private void txtport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char.IsLetter(e.KeyChar)) || (Char.IsSymbol(e.KeyChar)) || (Char.IsWhiteSpace(e.KeyChar)) || (Char.IsPunctuation(e.KeyChar)))
            {
                e.Handled = true;
                ZMessageNotify.OkError("Xin hãy nhập số!","Đóng");
            }
        }
        #endregion

        #region Click btn cấu hình
        private void ultraCapNhat_Click(object sender, EventArgs e)
        {
            try
            {
                // The default client is read here only for its endpoint address, which is reused
                // for the clients built with the custom binding.
                ServicesClient BHXHSevices = new ServicesClient();
                string edpoint = BHXHSevices.Endpoint.Address.ToString();
                ConfigProxy _obj = new ConfigProxy();
                BasicHttpBinding binding = new BasicHttpBinding();
                EndpointAddress address = new EndpointAddress(edpoint);
                // TransportCredentialOnly sends credentials over plain HTTP without message
                // security.
                binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
                object[] body = null;
                byte[] sign = new byte[0];
                #region Cấu hình hệ thống
                // The three branches follow the radio buttons; if none is checked, the click does
                // nothing.
                if (rdbHeThong.Checked == true)
                {
                    DialogResult x = ZMessageNotify.YesNoInQuestion("Bạn có muốn cấu hình trên hệ thống không?", "Không");
                    if (x == DialogResult.Yes)
                    {
                        // Hands proxy choice to the system's default web proxy with no proxy
                        // authentication.
                        binding.UseDefaultWebProxy = true;
                        binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                        BHXHSevices.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
                        BHXHSevices = new ServicesClient(binding, address);
                        XElement data = new XElement("Root");
                        // The file is always deleted and then recreated. The proxy path written is
                        // empty, while the other values come from the controls as they are now.
                        if (File.Exists(configProxy))
                        {
                            File.Delete(configProxy);
                        }
                        if (!File.Exists(configProxy))
                        {
                            data = creatfile(configProxy, data, "");
                        }
                        ZMessageNotify.Ok("Hệ thống đã được cấu hình truy cập Internet trên hệ thống", "Đóng");
                        // Dispose tears down the form without setting a DialogResult, so a caller
                        // cannot tell which outcome happened.
                        Dispose();
                    }
                }
                #endregion

                #region cấu hình chung
                else if (rdbConfig.Checked == true)
                {
                    // Only the IP and port boxes are validated; account and password may stay
                    // empty.
                    if (Validate())
                    {
                        DialogResult x = ZMessageNotify.YesNoInQuestion("Bạn có muốn cấu hình trên hệ thống không?", "Không");
                        if (x == DialogResult.Yes)
                        {

                            _obj.proxyHost = txtIP.Text;
                            _obj.proxyPort = txtport.Text;
                            _obj.proxyAcc = txtaccount.Text;
                            _obj.proxyPass = txtpass.Text;
                            _obj.protocol = "http";
                            string proxyStr = string.Format("{0}://{1}:{2}", _obj.protocol, _obj.proxyHost, _obj.proxyPort);
                            binding.UseDefaultWebProxy = false;
                            binding.ProxyAddress = new Uri(proxyStr);
                            XElement data = new XElement("Root");
                            if (File.Exists(configProxy))
                            {
                                File.Delete(configProxy);
                            }
                            if (!File.Exists(configProxy))
                            {
                                data = creatfile(configProxy, data, proxyStr);
                            }
                            // Both empty means no proxy authentication. If either one is filled,
                            // Basic credentials are used, with the other value sent as an empty
                            // string.
                            if ((txtaccount.Text == "") && (txtpass.Text == ""))
                            {

                                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                                BHXHSevices = new ServicesClient(binding, address);
                                BHXHSevices.ClientCredentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
                            }
                            else
                            {
                                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Basic;
                                BHXHSevices = new ServicesClient(binding, address);
                                BHXHSevices.ClientCredentials.UserName.UserName = txtaccount.Text;
                                BHXHSevices.ClientCredentials.UserName.Password = txtpass.Text;
                            }
                            ZMessageNotify.Ok("Đã cấu hình truy cập Internet qua Proxy", "Đóng");
                            Dispose();
                        }
                    }
                }
                #endregion

                #region Không dùng
                else if (rdbKhongDung.Checked == true)
                {
                    // With the file gone, the next constructor finds nothing to load and leaves
                    // the controls at their designer defaults.
                    if (File.Exists(configProxy))
                    {
                        File.Delete(configProxy);
                    }
                    Dispose();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, including an I/O error after the old file was deleted, is only
                // reported, and the form stays open.
                FormatProcess.ShowException(ex);
            }
        }
        #endregion

        #region Validate textbox
        /// <summary>
        /// Returns true only when the validator reports no problem; an exception is reported and
        /// counts as failure.
        /// </summary>
        protected bool Validate()
        {
            try
            {
                IDictionary<Control, InputType> controlTypes = new Dictionary<Control, InputType>()
                {
                    {txtIP,InputType.TextAndNumber}, //Testbox và kiểm tra rỗng
                    {txtport,InputType.TextAndNumber}  // Testbox và kiểm tra rỗng
                };
                var result = _validateHighlight_textbox.TextBox(controlTypes);
                if (result)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
                return false;
            }
        }
        #endregion

        #region Tạo file cấu hình
        /// <summary>
        /// Creates the file at the configProxy field, closes the stream, and then saves a freshly
        /// built Root element over it. The new element is returned.
        /// </summary>
        private XElement creatfile(string duongdan,XElement xel,string proxy)
        {
            using (FileStream fs = File.Create(configProxy))
            {
                byte[] title = new System.Text.UTF8Encoding(true).GetBytes("");
                fs.Write(title, 0, title.Length);
            }
            // These element names must match the ones the constructor reads by name, so renaming
            // one breaks loading. CheckHeThong stores rdbConfig.Checked, and system stores
            // rdbHeThong.Checked.
            xel = new XElement("Root",
                new XElement("ServicesUrl", "https://egw.sbhxh.gov.vn/services/egw"),
                new XElement("CheckHeThong", rdbConfig.Checked),
                new XElement("path", proxy),
                new XElement("proxyHost", txtIP.Text),
                new XElement("proxyPort", txtport.Text),
                new XElement("proxyAcc", txtaccount.Text),
                new XElement("proxyPass", txtpass.Text),
                new XElement("system", rdbHeThong.Checked)
            );
            // Save overwrites the empty file just created; the using block above has already
            // released it.
            xel.Save(configProxy);
            return xel;
        }
        #endregion

        #region code tự sinh
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only for an explicit dispose; base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigProxy));
            this.rdbConfig = new System.Windows.Forms.RadioButton();
            this.rdbHeThong = new System.Windows.Forms.RadioButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCapNhat = new Infragistics.Win.Misc.UltraButton();
            this.txtpass = new System.Windows.Forms.TextBox();
            this.txtaccount = new System.Windows.Forms.TextBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtport = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.rdbKhongDung = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbConfig
            // 
            this.rdbConfig.AutoSize = true;
            this.rdbConfig.Location = new System.Drawing.Point(236, 20);
            this.rdbConfig.Name = "rdbConfig";
            this.rdbConfig.Size = new System.Drawing.Size(96, 17);
            this.rdbConfig.TabIndex = 0;
            this.rdbConfig.TabStop = true;
            this.rdbConfig.Text = "Cấu hình chung";
            this.rdbConfig.UseVisualStyleBackColor = true;
            this.rdbConfig.CheckedChanged += new System.EventHandler(this.rdbConfig_CheckedChanged);
            // 
            // rdbHeThong
            // 
            this.rdbHeThong.AutoSize = true;
            this.rdbHeThong.Location = new System.Drawing.Point(146, 20);
            this.rdbHeThong.Name = "rdbHeThong";
            this.rdbHeThong.Size = new System.Drawing.Size(69, 17);
            this.rdbHeThong.TabIndex = 0;
            this.rdbHeThong.TabStop = true;
            this.rdbHeThong.Text = "Hệ thống";
            this.rdbHeThong.UseVisualStyleBackColor = true;
            this.rdbHeThong.CheckedChanged += new System.EventHandler(this.rdbConfig_CheckedChanged);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraCapNhat);
            this.ultraGroupBox1.Controls.Add(this.txtpass);
            this.ultraGroupBox1.Controls.Add(this.txtaccount);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.txtport);
            this.ultraGroupBox1.Controls.Add(this.txtIP);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGroupBox1.Location = new System.Drawing.Point(38, 48);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(509, 155);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Cấu hình chung";
            // 
            // ultraCapNhat
            // 
            this.ultraCapNhat.Location = new System.Drawing.Point(374, 104);
            this.ultraCapNhat.Name = "ultraCapNhat";
            this.ultraCapNhat.Size = new System.Drawing.Size(107, 34);
            this.ultraCapNhat.TabIndex = 8;
            this.ultraCapNhat.Text = "Cấu hình";
            this.ultraCapNhat.Click += new System.EventHandler(this.ultraCapNhat_Click);
            // 
            // txtpass
            // 
            this.txtpass.Location = new System.Drawing.Point(108, 118);
            this.txtpass.Name = "txtpass";
            this.txtpass.PasswordChar = '*';
            this.txtpass.Size = new System.Drawing.Size(167, 20);
            this.txtpass.TabIndex = 7;
            // 
            // txtaccount
            // 
            this.txtaccount.Location = new System.Drawing.Point(108, 74);
            this.txtaccount.Name = "txtaccount";
            this.txtaccount.Size = new System.Drawing.Size(167, 20);
            this.txtaccount.TabIndex = 6;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(16, 121);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(55, 23);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Mật khẩu:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(16, 77);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(69, 23);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Tài khoản:";
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(395, 30);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(61, 20);
            this.txtport.TabIndex = 3;
            this.txtport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtport_KeyPress);
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(108, 30);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(167, 20);
            this.txtIP.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(318, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 23);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Cổng:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(16, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(55, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Proxy:";
            // 
            // rdbKhongDung
            // 
            this.rdbKhongDung.AutoSize = true;
            this.rdbKhongDung.Location = new System.Drawing.Point(47, 20);
            this.rdbKhongDung.Name = "rdbKhongDung";
            this.rdbKhongDung.Size = new System.Drawing.Size(83, 17);
            this.rdbKhongDung.TabIndex = 2;
            this.rdbKhongDung.TabStop = true;
            this.rdbKhongDung.Text = "Không dùng";
            this.rdbKhongDung.UseVisualStyleBackColor = true;
            this.rdbKhongDung.CheckedChanged += new System.EventHandler(this.rdbConfig_CheckedChanged);
            // 
            // FrmConfigProxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 223);
            this.Controls.Add(this.rdbKhongDung);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.rdbHeThong);
            this.Controls.Add(this.rdbConfig);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConfigProxy";
            this.Text = "Cấu hình chung";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
    #region ConfigContent
    /// <summary>
    /// Plain holder for proxy settings. The form builds one per operation, reading CheckHeThong
    /// back on load and filling the protocol, host, port, account and password before building the
    /// proxy URI.
    /// </summary>
    public class ConfigProxy
    {
        public string protocol { get; set; }
        public string proxyHost { get; set; }
        public string proxyPort { get; set; }
        public string proxyAcc { get; set; }
        public string proxyPass { get; set; }
        public bool expect100Continue { get; set; }
        public bool useDefaultWebProxy { get; set; }
        /// <summary>
        /// Holds the value of the "CheckHeThong" element, which creatfile fills from
        /// rdbConfig.Checked, the manual mode.
        /// </summary>
        public bool CheckHeThong { get; set; }
    }
    #endregion
}
