/*
 * Hosts a DM_HopDong child control that fills the upper panel, with a bottom bar holding save and
 * close buttons and keyboard shortcuts. The constructor builds the layout and then docks the
 * child. The Load event asks the child to load its data. Saving, closing and the shortcut keys
 * either confirm with the user or pass straight to the child's methods. Exceptions are caught and
 * shown through FormatProcess.ShowException rather than thrown to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using vBHXH.FrmUserControl;
using vBHXH.Utils;

namespace vBHXH.Frm
{
	public class QLDM_HopDongLD : UserControl
	{
		/// <summary>
		/// The single hosted child, created in the constructor; every load, save, delete, reset and
		/// key action is passed to it.
		/// </summary>
		private readonly DM_HopDong _usercontrolHD;

		private string _idref;

		/// <summary>
		/// When true, F5, F11, Insert and Escape do nothing here beyond the base key handling; F12
		/// still closes.
		/// </summary>
		private bool _checkkeys;

		private bool _ktra;

		private Bitmap bmp;

		private IContainer components;

		private UltraLabel lblF11;

		private UltraLabel lblInsert;

		private Panel panel1;

		private SaveFileDialog sfdFileMau;

		private Panel panel_HD;

		private UltraButton btnGhi;

		private UltraButton btnDong;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QLDM_HopDongLD()
		{
			components = null;
			try
			{
				// Must run before showControl, because panel_HD is created here.
				InitializeComponent();
				_usercontrolHD = new DM_HopDong();
				showControl(panel_HD, _usercontrolHD);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Clears the panel and adds obj docked to fill it, so the panel only ever holds one child.
		/// Focus is set by looking obj up again by its Name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void showControl(Panel panel, Control obj)
		{
			try
			{
				panel.Controls.Clear();
				obj.Dock = DockStyle.Fill;
				panel.Controls.Add(obj);
				panel.Controls[obj.Name].Focus();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void QLDM_HopDongLD_Load(object sender, EventArgs e)
		{
			try
			{
				// Runs when the control is first shown, after the constructor has already placed
				// the child in its panel.
				_usercontrolHD.LoadDetail();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnGhi_Click(object sender, EventArgs e)
		{
			try
			{
				// Saving happens only when the user answers Yes.
				if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					ClickF5();
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnDong_Click(object sender, EventArgs e)
		{
			try
			{
				if (DialogResult.Yes == MessageBox.Show(MainResource.msgthoat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					// Closing is done by disposing this control, which also removes it from its
					// parent.
					Dispose();
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				switch (keyData)
				{
				case Keys.F5:
					if (!_checkkeys)
					{
						if (DialogResult.Yes == MessageBox.Show(MainResource.msgThaydoicapnhat, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
						{
							ClickF5();
						}
					}
					break;
				case Keys.F11:
					if (_checkkeys)
					{
						break;
					}
					ClickF11();
					break;
				case Keys.F12:
					// F12 clicks the close button so it goes through the same confirmation, and
					// returning true marks the key as handled.
					btnDong.PerformClick();
					return true;
				case Keys.Insert:
					if (_checkkeys)
					{
						break;
					}
					ClickInsert();
					break;
				// Escape only resets after the user confirms; the reset drops the edits not yet
				// saved and reloads the list.
				case Keys.Escape:
					if (!_checkkeys && DialogResult.Yes == MessageBox.Show(MainResource.msgNhaplai, MainResource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						ClickEsc();
					}
					break;
				}
				// Every other key, and every key that was not consumed, still reaches the base
				// handler, so the focused control receives it as usual.
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				// Even after an error the key is passed on to the base handler, not swallowed.
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ClickF5()
		{
			// Moves focus to the save button before the child saves, so any field in the child
			// that has focus loses it first.
			btnGhi.Focus();
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(MainResource.txtImageError);
			Bitmap image = null;
			if (manifestResourceStream != null)
			{
				image = new Bitmap(manifestResourceStream);
				image.Dispose();
				manifestResourceStream.Dispose();
			}
			// The result is the child's saveObj result; the success message is shown only when it
			// returns true.
			if (_usercontrolHD.saveObj())
			{
				MessageBox.Show(MainResource.msg_them_thanhcong);
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ClickF3()
		{
			bool result = true;
			// Returns false when the child's Xoa fails, otherwise true.
			if (!_usercontrolHD.Xoa())
			{
				return false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClickEsc()
		{
			_usercontrolHD.resetAttr();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClickInsert()
		{
			_usercontrolHD.Keys_Insert();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClickF11()
		{
			_usercontrolHD.Keys_F11();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Exit_App()
		{
			Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.lblF11 = new UltraLabel();
			this.lblInsert = new UltraLabel();
			this.panel1 = new Panel();
			this.sfdFileMau = new SaveFileDialog();
			this.panel_HD = new Panel();
			this.btnGhi = new UltraButton();
			this.btnDong = new UltraButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.lblF11.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblF11.AutoSize = true;
			this.lblF11.Font = new Font(MainResource.fastFont, 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblF11.Location = new Point(4, 32);
			this.lblF11.Name = MainResource.txtLabel;
			this.lblF11.Size = new Size(122, 19);
			this.lblF11.TabIndex = 17;
			this.lblF11.Text = MainResource.txtF8ghi_va_sua_F8;
			this.lblInsert.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblInsert.AutoSize = true;
			this.lblInsert.Font = new Font(MainResource.fastFont, 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblInsert.Location = new Point(4, 8);
			this.lblInsert.Name = MainResource.txtLabel2;
			this.lblInsert.Size = new Size(144, 19);
			this.lblInsert.TabIndex = 16;
			this.lblInsert.Text = MainResource.txtinsertThem_moi;
			this.panel1.AutoScroll = true;
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnGhi);
			this.panel1.Controls.Add(this.btnDong);
			this.panel1.Controls.Add(this.lblF11);
			this.panel1.Controls.Add(this.lblInsert);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 371);
			this.panel1.Name = MainResource.txtPanel;
			this.panel1.Size = new Size(483, 64);
			this.panel1.TabIndex = 61;
			this.panel_HD.Dock = DockStyle.Fill;
			this.panel_HD.Location = new Point(0, 0);
			this.panel_HD.Name = MainResource.txtPanelHD;
			this.panel_HD.Size = new Size(483, 371);
			this.panel_HD.TabIndex = 62;
			this.btnGhi.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			appearance.Image = vBHXH.Properties.Resources.Floppy;
			this.btnGhi.Appearance = appearance;
			this.btnGhi.Font = new Font(MainResource.fastFont, 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnGhi.Location = new Point(252, 17);
			this.btnGhi.Name = MainResource.btnLaiTen;
			this.btnGhi.Size = new Size(106, 28);
			this.btnGhi.TabIndex = 25;
			this.btnGhi.Text = MainResource.btnGhiTTs;
			this.btnGhi.Click += new EventHandler(btnGhi_Click);
			this.btnDong.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			appearance2.Image = vBHXH.Properties.Resources.Error;
			this.btnDong.Appearance = appearance2;
			this.btnDong.Font = new Font(MainResource.fastFont, 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnDong.Location = new Point(366, 17);
			this.btnDong.Name = MainResource.btnRefresh;
			this.btnDong.Size = new Size(112, 28);
			this.btnDong.TabIndex = 24;
			this.btnDong.Text = MainResource.btnThoats;
			this.btnDong.Click += new EventHandler(btnDong_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panel_HD);
			this.Controls.Add(this.panel1);
			this.Name = MainResource.visualBasics;
			this.Size = new Size(483, 435);
			this.Load += new EventHandler(QLDM_HopDongLD_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
