/*
 * Small borderless, topmost dialog that lets the user type a numeric code and hands it back
 * through the public StrChucNang field. Keystrokes in the editor are filtered so only digits and
 * control keys get in. Enter copies the editor text into StrChucNang and closes the dialog, while
 * Escape closes it without setting the field. Callers read StrChucNang after the dialog closes.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Base;
using vBHXH.Utils;

#endregion

namespace vBHXH.Frm
{
	/// <summary>
	///     Ch?n ch?c n?ng
	/// </summary>
	public class frmChonChucNang : BaseDialogForm
	{
		#region Khai báo các bi?n c?c b?

		/// <summary>
		///     Ch?n ch?c n?ng (nh?p s?)
		/// </summary>
		public string StrChucNang;

		private IContainer components;
		private UltraLabel label1;
		private UltraTextEditor textBox1;

		#endregion Khai báo các bi?n c?c b?

		#region Contructor

		/// <summary>
		///     Contructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public frmChonChucNang()
		{
			// An empty string stays the result when the dialog is closed without Enter, so a
			// caller can tell a cancel from a typed code.
			StrChucNang = "";
			components = null;
			InitializeComponent();
		}

		#endregion Contructor

		#region X? l? các phím

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// Enter and Escape are caught here at form level, before the editor handles them.
				switch (keyData)
				{
					case Keys.Escape: // ESC
						Close();
						break;
					case Keys.Enter:
						Search();
						break;
				}
				// The key still goes to the base handler after Close or Search, so default key
				// processing also runs.
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		#endregion X? l? các phím

		#region Các hàm c?c b?

		/// <summary>
		///     Tìm ki?m
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Search()
		{
			try
			{
				// The text is stored exactly as typed, and an empty editor gives an empty string.
				StrChucNang = textBox1.Text;
				Close();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		#endregion Các hàm c?c b?

		#region Các s? ki?n c?c b?

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Setting Handled drops the character. For example, 'a' is neither a digit nor a
				// control character, so it is rejected, while '\b' is a control character, so
				// Backspace keeps working.
				e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); // ch? cho phép nh?p s? và phím Bakspace
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBox1_KeyUp(object sender, KeyEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pictureBox1_Click(object sender, EventArgs e)
		{
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void textBox1_ValueChanged(object sender, EventArgs e)
		{
		}

		#endregion Các s? ki?n c?c b?

		#region Các hàm h? tr? cho designer

		/// <summary>
		///     D?n d?p các tài nguyên c?ng c?a ng??i dùng
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is null-checked because InitializeComponent never assigns it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		///     Phuong thuc ho tro khoi tao giao dien
		///     Chu y: khong dung sua ma code nay bang Code Editor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChonChucNang));
			label1 = new UltraLabel();
			textBox1 = new UltraTextEditor();
            ((ISupportInitialize)(textBox1)).BeginInit();
            SuspendLayout();
			// 
			// label1
			// 
			appearance1.BackColor = Color.Transparent;
			label1.Appearance = appearance1;
			label1.AutoSize = true;
			label1.Font = new Font("Microsoft Sans Serif", (float)9.0, FontStyle.Bold, GraphicsUnit.Point, (Byte)(0));
			label1.Location = new Point(11, 37);
			label1.Name = "label1";
			label1.Size = new Size(135, 16);
			label1.TabIndex = 0;
			label1.Text = "Mã ch?c n?ng (0-4) :";
			// 
			// textBox1
			// 
			textBox1.Location = new Point(152, 35);
			textBox1.Name = "textBox1";
			textBox1.Size = new Size(100, 21);
			textBox1.TabIndex = 3;
			textBox1.ValueChanged += new EventHandler(textBox1_ValueChanged);
			textBox1.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
            textBox1.KeyUp += new KeyEventHandler(textBox1_KeyUp);
			// 
			// frmChonChucNang
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(270, 66);
			Controls.Add(textBox1);
			Controls.Add(label1);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmChonChucNang";
			Padding = new Padding(1, 0, 1, 5);
			ShowIcon = false;
			ShowInTaskbar = false;
			TopMost = true;
            ((ISupportInitialize)(textBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}

		#endregion Các hàm h? tr? cho designer
	}
}
