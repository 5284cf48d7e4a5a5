/*
 * Shows a document from a URL in an embedded WebBrowser. It adds a print-preview button, a close
 * button, and a row of buttons for external viewer programs listed in the registry. The url
 * constructor first resolves and loads the URL. It then scans a fixed registry subkey under
 * LocalMachine and then under CurrentUser, and collects ViewerApplication entries into one list.
 * It filters that list and gives each surviving entry an icon in imageList and a button in layout.
 * The button's Tag holds the program path. ViewByControlClick later starts that program with the
 * shared Url field formatted into its arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_595_9999
{
	public class PrintView : FGiaoDienMau
	{
		/// <summary>
		/// Set only by the url constructor, after any startup-path prefixing, and read by
		/// ViewByControlClick, so it holds exactly the address the browser was pointed at.
		/// </summary>
		private string Url;

		private IContainer components;

		private Panel panel3;

		private WebBrowser webBrowser1;

		private Panel panel2;

		private Panel panel1;

		private Infragistics.Win.Misc.UltraButton btnPrint;

		private Infragistics.Win.Misc.UltraButton btnDon;

		private FlowLayoutPanel layout;

		private ImageList imageList;

		private Label label1;

		/// <summary>
		/// Runs the machine-wide registry scan into a local list only; this constructor loads no
		/// document, adds no viewer buttons and leaves Url null.
		/// </summary>
		public PrintView()
		{
			components = null;
			InitializeComponent();
            List<ViewerApplication> list2 = new List<ViewerApplication>();
            
            using (RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine)
            {
                // OpenSubKey returns null when the path is absent, in which case the whole scan is
                // skipped.
                RegistryKey registryKey2 = registryKey.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308092));
                if (registryKey2 != null)
                {
                    string[] subKeyNames = registryKey2.GetSubKeyNames();
                    foreach (string name in subKeyNames)
                    {
                        // All three nested levels must exist under the child key before its
                        // default value is read; each level re-opens the chain from the child key.
                        if (registryKey2.OpenSubKey(name) != null && registryKey2.OpenSubKey(name).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)) != null && registryKey2.OpenSubKey(name).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308178)) != null && registryKey2.OpenSubKey(name).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308178)).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308190)) != null)
                        {
                            string text = (string)registryKey2.OpenSubKey(name).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308178)).OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308190))
                                .GetValue(null);
                            // Entries whose default value is missing or empty are skipped without
                            // creating a ViewerApplication.
                            if (string.IsNullOrEmpty(text))
                            {
                                continue;
                            }
                            // Strips the characters of the string RKjsGMCY9 returns from both ends
                            // of the path, so only the trimmed text is checked with File.Exists
                            // later.
                            text = text.Trim(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955474).ToCharArray());
                            ViewerApplication viewerApplication = new ViewerApplication();
                            viewerApplication.Executable = text;
                            // The display name is the child key's own default value, which may be
                            // null; such entries are filtered out before buttons are made.
                            viewerApplication.Name = (string)registryKey2.OpenSubKey(name).GetValue(null);
                            list2.Add(viewerApplication);
                        }
                    }
                }
            }
        }

		public PrintView(string url)
		{
            components = null;
            InitializeComponent();
            try
            {
                // Only URLs with this prefix are joined to Application.StartupPath through a
                // separator string; any other value goes to new Uri unchanged, and a malformed one
                // throws into the outer catch, leaving no buttons.
                if (url.StartsWith(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308208)))
                {
                    url = Application.StartupPath + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955252) + url;
                }
                Url = url;
                // Setting Url starts navigation, so the document loads while the registry scan
                // below runs.
                webBrowser1.Url = new Uri(url);
                List<ViewerApplication> list = new List<ViewerApplication>();
                
                using (RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine)
                {
                    using (RegistryKey registryKey2 = registryKey.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308092)))
                    if (registryKey2 != null)
                    {
                        string[] subKeyNames = registryKey2.GetSubKeyNames();
                        foreach (string name in subKeyNames)
                        {
                            // Each level is null when its parent is null or missing, which lets
                            // the chained usings skip disposal and lets one null check guard all
                            // four keys.
                            using (RegistryKey appKey = registryKey2.OpenSubKey(name))
                            using (RegistryKey appKeyA = appKey == null ? null : appKey.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)))
                            using (RegistryKey appKeyB = appKeyA == null ? null : appKeyA.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308178)))
                            using (RegistryKey appKeyC = appKeyB == null ? null : appKeyB.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308190)))
                            if (appKeyC != null)
                            {
                                // A default value that is not a string makes this cast throw; the
                                // outer catch logs it and the remaining scan and button creation
                                // are abandoned.
                                string text = (string)appKeyC
                                    .GetValue(null);
                                if (string.IsNullOrEmpty(text))
                                {
                                    continue;
                                }
                                text = text.Trim(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955474).ToCharArray());
                                ViewerApplication viewerApplication = new ViewerApplication();
                                viewerApplication.Executable = text;
                                viewerApplication.Name = (string)appKey.GetValue(null);
                                list.Add(viewerApplication);
                            }
                        }
                    }
                }
                
                // CurrentUser entries are appended after machine entries with no duplicate check,
                // so a program registered in both hives gets two buttons.
                using (RegistryKey registryKey2 = Microsoft.Win32.Registry.CurrentUser)
                {
                    using (RegistryKey registryKey3 = registryKey2.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308092)))
                    if (registryKey3 != null)
                    {
                        string[] subKeyNames = registryKey3.GetSubKeyNames();
                        foreach (string name2 in subKeyNames)
                        {
                            using (RegistryKey userKey = registryKey3.OpenSubKey(name2))
                            using (RegistryKey userKeyA = userKey == null ? null : userKey.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308164)))
                            using (RegistryKey userKeyB = userKeyA == null ? null : userKeyA.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308178)))
                            using (RegistryKey userKeyC = userKeyB == null ? null : userKeyB.OpenSubKey(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308190)))
                            if (userKeyC != null)
                            {
                                string text2 = (string)userKeyC
                                    .GetValue(null);
                                if (string.IsNullOrEmpty(text2))
                                {
                                    continue;
                                }
                                text2 = text2.Trim(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955474).ToCharArray());
                                ViewerApplication viewerApplication2 = new ViewerApplication();
                                viewerApplication2.Executable = text2;
                                viewerApplication2.Name = (string)userKey.GetValue(null);
                                list.Add(viewerApplication2);
                            }
                        }
                    }
                }
                
                list.ForEach(ViewerApplication1 =>
				{
                    // An entry survives only with a non-null name whose lowercase form lacks the
                    // excluded string and a path that exists as a file, since Icon extraction
                    // needs a real file.
                    if (ViewerApplication1.Name != null &&  !ViewerApplication1.Name.ToLower().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1492838)) && File.Exists(ViewerApplication1.Executable))
                    {
                        try
                        {
                            // The Icon is extracted and added first; if this throws, no image is
                            // added and no button is made for this entry.
                            using (System.Drawing.Icon icon = ViewerApplication1.Icon)
                                imageList.Images.Add(icon);
                            Infragistics.Win.Misc.UltraButton btn = new Infragistics.Win.Misc.UltraButton();
                            btn.Width = 100;
                            btn.Height = 31;
                            btn.AutoSize = true;
                            btn.Text = ViewerApplication1.Name;
                            // Count - 1 points at the icon just added, because every successful
                            // iteration adds exactly one image before reading it.
                            btn.Appearance.Image = imageList.Images[imageList.Images.Count - 1];
                            btn.Visible = true;
                            // The executable path is kept in Tag so the shared click handler can
                            // tell the buttons apart.
                            btn.Tag = ViewerApplication1.Executable;
                            btn.Click += new EventHandler(ViewByControlClick);
                            layout.Controls.Add(btn);
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged per entry, and the other entries still get
                            // their buttons.
                            log2File.LogExceptionToFile(ex);
                        }
                    }
                    
				});
            }
            catch (Exception ex2) {
                // Wraps the failure with a fixed message so the log shows it came from building
                // this view.
                log2File.LogExceptionToFile(new Exception(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308224), ex2));
            }
        }

		private void ViewByControlClick(object sender, EventArgs e)
		{
			Infragistics.Win.Misc.UltraButton ultraButton = (Infragistics.Win.Misc.UltraButton)sender;
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			// Reads back the path stored in Tag by the url constructor.
			processStartInfo.FileName = ultraButton.Tag.ToString();
			processStartInfo.Arguments = string.Format(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308262), Url);
			Process.Start(processStartInfo);
		}

		private void ultraButton2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Previews whatever document the browser currently holds; printing is done from that
			// dialog.
			webBrowser1.ShowPrintPreviewDialog();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns imageList, so disposing it releases the collected viewer icons.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panel3, the fill panel, is added before panel2 (bottom) and panel1 (top); WinForms docks
		/// later-added controls first, so the browser takes only the space left between the two
		/// bars.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "PrintView";
			components = new Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            panel1 = new Panel();
            layout = new FlowLayoutPanel();
            btnPrint = new Infragistics.Win.Misc.UltraButton();
            panel2 = new Panel();
            btnDon = new Infragistics.Win.Misc.UltraButton();
            panel3 = new Panel();
            webBrowser1 = new WebBrowser();
            imageList = new ImageList(components);
            label1 = new Label();
            FGiaoDienMau_Fill_Panel.ClientArea.SuspendLayout();
            FGiaoDienMau_Fill_Panel.SuspendLayout();
            panel1.SuspendLayout();
            layout.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
			FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(panel3);
			FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(panel2);
			FGiaoDienMau_Fill_Panel.ClientArea.Controls.Add(panel1);
			FGiaoDienMau_Fill_Panel.Size = new Size(1058, 608);
			panel1.Controls.Add(layout);
			panel1.Controls.Add(btnPrint);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(978264);
			panel1.Size = new Size(1058, 35);
			panel1.TabIndex = 1;
			layout.Controls.Add(label1);
			layout.Dock = DockStyle.Left;
			layout.Location = new Point(0, 0);
			layout.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308276);
			layout.Size = new Size(909, 35);
			layout.TabIndex = 1;
			btnPrint.Anchor = AnchorStyles.Right;
			btnPrint.Location = new Point(915, 2);
			btnPrint.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308292);
			btnPrint.Size = new Size(100, 31);
			btnPrint.TabIndex = 0;
			btnPrint.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1221474);
			btnPrint.Click += new EventHandler(btnPrint_Click);
			panel2.Controls.Add(btnDon);
			panel2.Dock = DockStyle.Bottom;
			panel2.Location = new Point(0, 573);
			panel2.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(968980);
			panel2.Size = new Size(1058, 35);
			panel2.TabIndex = 2;
			btnDon.Anchor = AnchorStyles.Right;
			appearance.Image = Resources.Error;
			btnDon.Appearance = appearance;
			btnDon.ImageSize = new Size(20, 20);
			btnDon.Location = new Point(915, 2);
			btnDon.Margin = new Padding(3, 4, 3, 4);
			btnDon.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308312);
			btnDon.Size = new Size(100, 31);
			btnDon.TabIndex = 6;
			btnDon.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308328);
			btnDon.Click += new EventHandler(ultraButton2_Click);
			panel3.Controls.Add(webBrowser1);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 35);
			panel3.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969346);
			panel3.Size = new Size(1058, 538);
			panel3.TabIndex = 3;
			webBrowser1.Dock = DockStyle.Fill;
			webBrowser1.Location = new Point(0, 0);
			webBrowser1.MinimumSize = new Size(20, 20);
			webBrowser1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308342);
			webBrowser1.Size = new Size(1058, 538);
			webBrowser1.TabIndex = 1;
			imageList.ColorDepth = ColorDepth.Depth8Bit;
			imageList.ImageSize = new Size(16, 16);
			imageList.TransparentColor = Color.Transparent;
			label1.Font = new Font(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(961428), 10.25f);
			label1.Location = new Point(3, 3);
			label1.Margin = new Padding(3);
			label1.Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(969110);
			label1.Size = new Size(139, 30);
			label1.TabIndex = 0;
			label1.Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308368);
			label1.TextAlign = ContentAlignment.MiddleLeft;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1058, 608);
            FormBorderStyle = FormBorderStyle.None;
			Name = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308410);
            Text = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1308432);
            WindowState = FormWindowState.Maximized;
            FGiaoDienMau_Fill_Panel.ClientArea.ResumeLayout(false);
            FGiaoDienMau_Fill_Panel.ResumeLayout(false);
            panel1.ResumeLayout(false);
            layout.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
	}
	/// <summary>
	/// Pairs a display name with an executable path read from the registry, and derives icons from
	/// that path on each access.
	/// </summary>
	public class ViewerApplication
	{
		public string Name { get; set; }

		public string Executable { get; set; }

		public System.Drawing.Icon Icon
		{
			get
			{
				// A new Icon is extracted on every read, and callers own and dispose it, as the
				// url constructor does with its using block.
				return System.Drawing.Icon.ExtractAssociatedIcon(Executable);
			}
		}

		public System.Windows.Media.ImageSource ImageSource
		{
			get
			{
				System.Windows.Media.ImageSource result;
				// Converts the icon to a PNG in memory so the same image can be used as a WPF
				// ImageSource; only the intermediate Bitmap is disposed here.
				using (System.Drawing.Bitmap bitmap = Icon.ToBitmap())
				{
					MemoryStream memoryStream = new MemoryStream();
					bitmap.Save(memoryStream, ImageFormat.Png);
					result = BitmapFrame.Create(memoryStream);
				}
				return result;
			}
		}
	}
}
