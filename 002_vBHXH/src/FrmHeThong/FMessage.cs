/*
 * Shows a modal message dialog tied to an Error and reports which bottom button closed it. Callers
 * construct it with the error, and optionally a title and message, then call Ok or OkDetail. Those
 * calls may first log an exception to a file, then show or hide btnXem, block in ShowDialog and
 * return the result field that the button handlers set. The small icon button beside them opens
 * the error's details in a separate dialog without closing this one.
 */
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace vBHXH.FrmHeThong
{
	public class FMessage : Form
	{
		/// <summary>
		/// Keeps its default (None) unless btnClose sets OK or btnXem sets Retry; closing by the
		/// corner button or the window frame leaves it as it was, so a reshown form returns the
		/// earlier value.
		/// </summary>
		private DialogResult result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Error errorValue;

		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraButton close;

		private Infragistics.Win.Misc.UltraPanel ultraPanel1;

		private Infragistics.Win.Misc.UltraButton btnClose;

		private Infragistics.Win.Misc.UltraPanel ultraPanel2;

		private Infragistics.Win.Misc.UltraLabel lblMessage;

		private Infragistics.Win.UltraWinEditors.UltraPictureBox MessageIcon;

		private ImageList imageList1;

		private ContextMenuStrip cmsHelp;

		private ToolStripMenuItem hToolStripMenuItem;

		private Infragistics.Win.Misc.UltraButton btnXem;

		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager uttmToolTip;

		private Button btnDetail;

		public Error error {
			get { return errorValue; }
			set { errorValue = value; }
		}

		public FMessage(Error error)
		{
			InitializeComponent();
			this.error = error;
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			ultraToolTipInfo.ToolTipText = "Đóng";
			uttmToolTip.SetUltraToolTip(btnClose, ultraToolTipInfo);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			ultraToolTipInfo2.ToolTipText = "Xem chi tiết lỗi và gửi báo cáo";
			uttmToolTip.SetUltraToolTip(btnXem, ultraToolTipInfo2);
		}

		/// <summary>
		/// Same tooltip setup as the one-argument constructor, then overrides the designer's
		/// caption and fills the message label.
		/// </summary>
		public FMessage(Error error, string title, string message)
		{
			InitializeComponent();
			this.error = error;
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			ultraToolTipInfo.ToolTipText = "Đóng";
			uttmToolTip.SetUltraToolTip(btnClose, ultraToolTipInfo);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();
			ultraToolTipInfo2.ToolTipText = "Xem chi tiết lỗi và gửi báo cáo";
			uttmToolTip.SetUltraToolTip(btnXem, ultraToolTipInfo2);
			base.Text = title;
			lblMessage.Text = message;
		}

		private void close_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Wired to btnClose in InitializeComponent, not to the corner close button; it records OK
		/// before closing.
		/// </summary>
		private void ultraButton1_Click(object sender, EventArgs e)
		{
			result = DialogResult.OK;
			Close();
		}

		public DialogResult Ok()
		{
			// With btnXem hidden, Retry cannot be chosen, so only btnClose can set a new result
			// during this showing.
			btnXem.Hide();
			ShowDialog();
			return result;
		}

		public DialogResult Ok(Exception ex)
		{
			log2File.LogExceptionToFile(ex);
			btnXem.Hide();
			ShowDialog();
			return result;
		}

		public DialogResult OkDetail()
		{
			btnXem.Show();
			ShowDialog();
			return result;
		}

		public DialogResult OkDetail(Exception ex)
		{
			log2File.LogExceptionToFile(ex);
			btnXem.Show();
			ShowDialog();
			return result;
		}

		/// <summary>
		/// Returns Retry to whichever Ok or OkDetail call is waiting, leaving the caller to act on
		/// the request for details.
		/// </summary>
		private void btnXem_Click(object sender, EventArgs e)
		{
			result = DialogResult.Retry;
			Close();
		}

		/// <summary>
		/// Opens DetailError modally, owned by this form, and disposes it on return; with no error
		/// set the click does nothing.
		/// </summary>
		private void btnDetail_Click(object sender, EventArgs e)
		{
			if (error != null)
			{
				using (DetailError detailError = new DetailError(error))
				{
					detailError.ShowDialog(this);
				}
			}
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMessage));
			this.close = new Infragistics.Win.Misc.UltraButton();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.btnDetail = new System.Windows.Forms.Button();
			this.btnXem = new Infragistics.Win.Misc.UltraButton();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			this.lblMessage = new Infragistics.Win.Misc.UltraLabel();
			this.MessageIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.cmsHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.hToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uttmToolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			this.ultraPanel2.ClientArea.SuspendLayout();
			this.ultraPanel2.SuspendLayout();
			this.cmsHelp.SuspendLayout();
			base.SuspendLayout();
			this.close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			appearance.BackColor = System.Drawing.Color.Black;
			appearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
			appearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
			this.close.Appearance = appearance;
			this.close.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.close.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance2.BackColor = System.Drawing.Color.FromArgb(224, 67, 67);
			this.close.HotTrackAppearance = appearance2;
			this.close.Location = new System.Drawing.Point(424, 0);
			this.close.Name = "close";
			appearance3.BackColor = System.Drawing.Color.FromArgb(153, 61, 61);
			this.close.PressedAppearance = appearance3;
			this.close.ShowFocusRect = false;
			this.close.Size = new System.Drawing.Size(26, 26);
			this.close.TabIndex = 7;
			this.close.UseAppStyling = false;
			this.close.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.close.Click += new System.EventHandler(close_Click);
			this.ultraPanel1.ClientArea.Controls.Add(this.btnDetail);
			this.ultraPanel1.ClientArea.Controls.Add(this.btnXem);
			this.ultraPanel1.ClientArea.Controls.Add(this.btnClose);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 95);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(450, 38);
			this.ultraPanel1.TabIndex = 10;
			this.btnDetail.BackColor = System.Drawing.Color.Transparent;
			this.btnDetail.BackgroundImage = vBHXH.Properties.Resources.Untitled_1_24x24;
			this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDetail.ForeColor = System.Drawing.Color.Transparent;
			this.btnDetail.Location = new System.Drawing.Point(12, 6);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(23, 23);
			this.btnDetail.TabIndex = 1;
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(btnDetail_Click);
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BorderColor = System.Drawing.Color.Blue;
			appearance4.BorderColor2 = System.Drawing.Color.Blue;
			this.btnXem.Appearance = appearance4;
			this.btnXem.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnXem.Font = new System.Drawing.Font("Tahoma", 9.75f);
			this.btnXem.Location = new System.Drawing.Point(259, 4);
			this.btnXem.Name = "btnXem";
			this.btnXem.Size = new System.Drawing.Size(89, 26);
			this.btnXem.TabIndex = 0;
			this.btnXem.Text = "Chi tiết lỗi";
			this.btnXem.Click += new System.EventHandler(btnXem_Click);
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BorderColor = System.Drawing.Color.Blue;
			appearance5.BorderColor2 = System.Drawing.Color.Blue;
			this.btnClose.Appearance = appearance5;
			this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.75f);
			this.btnClose.Location = new System.Drawing.Point(354, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 26);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Đóng";
			this.btnClose.Click += new System.EventHandler(ultraButton1_Click);
			this.ultraPanel2.ClientArea.Controls.Add(this.lblMessage);
			this.ultraPanel2.ClientArea.Controls.Add(this.MessageIcon);
			this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel2.Name = "ultraPanel2";
			this.ultraPanel2.Size = new System.Drawing.Size(450, 95);
			this.ultraPanel2.TabIndex = 11;
			this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			appearance6.TextHAlignAsString = "Left";
			appearance6.TextVAlignAsString = "Middle";
			this.lblMessage.Appearance = appearance6;
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9.75f);
			this.lblMessage.Location = new System.Drawing.Point(83, 4);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Padding = new System.Drawing.Size(5, 5);
			this.lblMessage.Size = new System.Drawing.Size(355, 88);
			this.lblMessage.TabIndex = 1;
			this.MessageIcon.BackColor = System.Drawing.Color.Transparent;
			this.MessageIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this.MessageIcon.DefaultImage = vBHXH.Properties.Resources.Untitled_21;
			this.MessageIcon.Location = new System.Drawing.Point(12, 18);
			this.MessageIcon.Name = "MessageIcon";
			this.MessageIcon.Size = new System.Drawing.Size(50, 50);
			this.MessageIcon.TabIndex = 0;
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "hinh nen nhat.jpg");
			this.cmsHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[1] { this.hToolStripMenuItem });
			this.cmsHelp.Name = "cmsHelp";
			this.cmsHelp.Size = new System.Drawing.Size(193, 26);
			this.hToolStripMenuItem.Name = "hToolStripMenuItem";
			this.hToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.hToolStripMenuItem.Text = "Xem hướng dẫn sử dụng F1";
			this.uttmToolTip.ContainingControl = this;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(450, 133);
			base.Controls.Add(this.ultraPanel2);
			base.Controls.Add(this.ultraPanel1);
			base.Controls.Add(this.close);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FMessage";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NORVOVAN SmartCA";
			base.TopMost = true;
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			this.ultraPanel2.ClientArea.ResumeLayout(false);
			this.ultraPanel2.ResumeLayout(false);
			this.cmsHelp.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
