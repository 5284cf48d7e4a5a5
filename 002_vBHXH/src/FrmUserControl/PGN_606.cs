/*
 * Shows one stored record as a scrollable form of text boxes and numeric editors, keyed by the
 * integer parsed from the base class's IdRef. LoadData calls LoadMaster, which reads the record
 * through the service resolved in the constructor and copies it into the controls. SaveMaster
 * reads the same record again, or creates one, copies every control back and passes it to
 * AddOrUpdate. Delete removes by the same key. Count fields are stored as strings, where an empty
 * string means no value and the editor shows DBNull, so load and save must keep that mapping
 * symmetric.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using nhibernateHlp;

namespace vBHXH.FrmUserControl
{
	/// <summary>
	/// Fills in the base class's load, save, delete and validate hooks for this one record type;
	/// the grid side of the base class is not touched here.
	/// </summary>
	public class PGN_606 : vBHXH.Base.FunctionControlHasGrid
	{
		private string dot;

		private string thang;

		private string nam;

		/// <summary>
		/// Resolved once in the constructor and shared by LoadMaster, SaveMaster and Delete, so all
		/// three talk to the same service instance.
		/// </summary>
		private readonly nhibernateCor.IService.IPGN_606_msService _ipgn_606_msSvr;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;

		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtGiayToKhac;

		private Infragistics.Win.Misc.UltraLabel ultraLabel49;

		private Infragistics.Win.Misc.UltraLabel ultraLabel48;

		private Infragistics.Win.Misc.UltraLabel ultraLabel47;

		private Infragistics.Win.Misc.UltraLabel ultraLabel45;

		private Infragistics.Win.Misc.UltraLabel ultraLabel46;

		private Infragistics.Win.Misc.UltraLabel ultraLabel43;

		private Infragistics.Win.Misc.UltraLabel ultraLabel44;

		private Infragistics.Win.Misc.UltraLabel ultraLabel42;

		private Infragistics.Win.Misc.UltraLabel ultraLabel40;

		private Infragistics.Win.Misc.UltraLabel ultraLabel41;

		private Infragistics.Win.Misc.UltraLabel ultraLabel38;

		private Infragistics.Win.Misc.UltraLabel ultraLabel39;

		private Infragistics.Win.Misc.UltraLabel ultraLabel36;

		private Infragistics.Win.Misc.UltraLabel ultraLabel37;

		private Infragistics.Win.Misc.UltraLabel ultraLabel34;

		private Infragistics.Win.Misc.UltraLabel ultraLabel35;

		private Infragistics.Win.Misc.UltraLabel ultraLabel32;

		private Infragistics.Win.Misc.UltraLabel ultraLabel33;

		private Infragistics.Win.Misc.UltraLabel ultraLabel30;

		private Infragistics.Win.Misc.UltraLabel ultraLabel31;

		private Infragistics.Win.Misc.UltraLabel ultraLabel28;

		private Infragistics.Win.Misc.UltraLabel ultraLabel29;

		private Infragistics.Win.Misc.UltraLabel ultraLabel26;

		private Infragistics.Win.Misc.UltraLabel ultraLabel27;

		private Infragistics.Win.Misc.UltraLabel ultraLabel24;

		private Infragistics.Win.Misc.UltraLabel ultraLabel25;

		private Infragistics.Win.Misc.UltraLabel ultraLabel22;

		private Infragistics.Win.Misc.UltraLabel ultraLabel20;

		private Infragistics.Win.Misc.UltraLabel ultraLabel21;

		private Infragistics.Win.Misc.UltraLabel ultraLabel17;

		private Infragistics.Win.Misc.UltraLabel ultraLabel19;

		private Infragistics.Win.Misc.UltraLabel ultraLabel15;

		private Infragistics.Win.Misc.UltraLabel ultraLabel16;

		private Infragistics.Win.Misc.UltraLabel ultraLabel13;

		private Infragistics.Win.Misc.UltraLabel ultraLabel14;

		private Infragistics.Win.Misc.UltraLabel ultraLabel11;

		private Infragistics.Win.Misc.UltraLabel ultraLabel12;

		private Infragistics.Win.Misc.UltraLabel ultraLabel10;

		private Infragistics.Win.Misc.UltraLabel ultraLabel9;

		private Infragistics.Win.Misc.UltraLabel ultraLabel6;

		private Infragistics.Win.Misc.UltraLabel ultraLabel5;

		private Infragistics.Win.Misc.UltraLabel ultraLabel4;

		private Infragistics.Win.Misc.UltraLabel ultraLabel3;

		private Infragistics.Win.Misc.UltraLabel ultraLabel2;

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		private Infragistics.Win.Misc.UltraLabel lblSoLuong;

		private Infragistics.Win.Misc.UltraLabel ultraLabel18;

		private Infragistics.Win.Misc.UltraLabel ultraLabel8;

		private Infragistics.Win.Misc.UltraLabel ultraLabel7;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGTKSL;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIV153;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIV152;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIV151;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIII142;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIII141;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIII13;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAIII12;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII11;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII10;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII9;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII8;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII7;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAII6;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAI5;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAI4;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAI3;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtA2;

		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtA1;

		private Infragistics.Win.Misc.UltraLabel ultraLabel23;

		private System.Windows.Forms.TextBox txtDiaChiNhanKetQua;

		private System.Windows.Forms.TextBox txtEmail;

		private System.Windows.Forms.TextBox txtDienThoai;

		private System.Windows.Forms.TextBox txtMaHuyen;

		private System.Windows.Forms.TextBox txtMaDV;

		private System.Windows.Forms.TextBox txtTenDV;

		private Infragistics.Win.Misc.UltraLabel ultraLabel56;

		private Infragistics.Win.Misc.UltraLabel ultraLabel54;

		private Infragistics.Win.Misc.UltraLabel ultraLabel53;

		private Infragistics.Win.Misc.UltraLabel ultraLabel52;

		private Infragistics.Win.Misc.UltraLabel ultraLabel51;

		private Infragistics.Win.Misc.UltraLabel ultraLabel50;

		public string Dot
		{
			get
			{
				return dot;
			}
			set
			{
				dot = value;
			}
		}

		public string Thang
		{
			get
			{
				return thang;
			}
			set
			{
				thang = value;
			}
		}

		public string Nam
		{
			get
			{
				return nam;
			}
			set
			{
				nam = value;
			}
		}

		public PGN_606()
		{
			// InitializeComponent runs before the service is resolved, so the controls exist even
			// if resolution throws and construction fails.
			components = null;
			InitializeComponent();
			_ipgn_606_msSvr = IoC.Resolve<nhibernateCor.IService.IPGN_606_msService>();
		}

		public override bool ValidateData()
		{
			// Returns false without reading any control.
			return false;
		}

		protected override void LoadData()
		{
			// Loading is only the master record, so a refresh is the same as calling LoadMaster.
			LoadMaster();
		}

		protected override bool Delete()
		{
			try
			{
				// int.Parse throws on a null or non-numeric IdRef; that exception and any service
				// failure both end in the catch, so a false result does not say which one
				// happened.
				_ipgn_606_msSvr.DeleteAll(int.Parse(IdRef));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// This fills the panel from the saved record, or from login defaults when no record exists
		/// for IdRef. A failed load shows the error, since the panel may be partly filled.
		/// </summary>
		protected override void LoadMaster()
		{
			try
			{
				// Parsing IdRef inside the try means a bad key reaches ShowException instead of
				// the caller.
				nhibernateCor.Domain.PGN_606_ms pGN_606_ms = _ipgn_606_msSvr.GetAll_PGN_606_ms_ByIdRef(int.Parse(IdRef));
				if (pGN_606_ms != null)
				{
					txtTenDV.Text = pGN_606_ms.TenDonVi;
					txtMaDV.Text = pGN_606_ms.MaDV;
					txtMaHuyen.Text = pGN_606_ms.MaHuyen;
					txtDienThoai.Text = pGN_606_ms.SDT;
					txtEmail.Text = pGN_606_ms.Email;
					txtDiaChiNhanKetQua.Text = pGN_606_ms.DiaChiNhanKetQua;
					// Each count is parsed back from the string SaveMaster wrote: "7" becomes 7.
					// Text that is not a whole number, such as "7.5", throws and jumps to the
					// catch. Fields are filled top to bottom, so a throw at AII6 leaves A1 to AI5
					// showing new values and the rest showing old ones.
					if (!string.IsNullOrEmpty(pGN_606_ms.A1))
					{
						txtA1.Value = int.Parse(pGN_606_ms.A1);
					}
					else
					{
						// An empty or null stored string clears the editor with DBNull.Value,
						// which SaveMaster turns back into an empty string, so a blank field
						// survives a save and load unchanged.
						txtA1.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.A2))
					{
						txtA2.Value = int.Parse(pGN_606_ms.A2);
					}
					else
					{
						txtA2.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AI3))
					{
						txtAI3.Value = int.Parse(pGN_606_ms.AI3);
					}
					else
					{
						txtAI3.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AI4))
					{
						txtAI4.Value = int.Parse(pGN_606_ms.AI4);
					}
					else
					{
						txtAI4.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AI5))
					{
						txtAI5.Value = int.Parse(pGN_606_ms.AI5);
					}
					else
					{
						txtAI5.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII6))
					{
						txtAII6.Value = int.Parse(pGN_606_ms.AII6);
					}
					else
					{
						txtAII6.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII7))
					{
						txtAII7.Value = int.Parse(pGN_606_ms.AII7);
					}
					else
					{
						txtAII7.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII8))
					{
						txtAII8.Value = int.Parse(pGN_606_ms.AII8);
					}
					else
					{
						txtAII8.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII9))
					{
						txtAII9.Value = int.Parse(pGN_606_ms.AII9);
					}
					else
					{
						txtAII9.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII10))
					{
						txtAII10.Value = int.Parse(pGN_606_ms.AII10);
					}
					else
					{
						txtAII10.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AII11))
					{
						txtAII11.Value = int.Parse(pGN_606_ms.AII11);
					}
					else
					{
						txtAII11.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIII12))
					{
						txtAIII12.Value = int.Parse(pGN_606_ms.AIII12);
					}
					else
					{
						txtAIII12.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIII13))
					{
						txtAIII13.Value = int.Parse(pGN_606_ms.AIII13);
					}
					else
					{
						txtAIII13.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIII141))
					{
						txtAIII141.Value = int.Parse(pGN_606_ms.AIII141);
					}
					else
					{
						txtAIII141.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIII142))
					{
						txtAIII142.Value = int.Parse(pGN_606_ms.AIII142);
					}
					else
					{
						txtAIII142.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIV151))
					{
						txtAIV151.Value = int.Parse(pGN_606_ms.AIV151);
					}
					else
					{
						txtAIV151.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIV152))
					{
						txtAIV152.Value = int.Parse(pGN_606_ms.AIV152);
					}
					else
					{
						txtAIV152.Value = DBNull.Value;
					}
					if (!string.IsNullOrEmpty(pGN_606_ms.AIV153))
					{
						txtAIV153.Value = int.Parse(pGN_606_ms.AIV153);
					}
					else
					{
						txtAIV153.Value = DBNull.Value;
					}
					// The free-text list of other papers is copied as stored, with no parsing, so
					// it cannot throw here.
					txtGiayToKhac.Text = pGN_606_ms.GiayToKhac;
					if (!string.IsNullOrEmpty(pGN_606_ms.GTKSL))
					{
						txtGTKSL.Value = int.Parse(pGN_606_ms.GTKSL);
					}
					else
					{
						txtGTKSL.Value = DBNull.Value;
					}
				}
				else
				{
					// With no saved record, the six unit fields start from the static company info
					// of the signed-in session. Every count and the free text are cleared
					// explicitly, because the same control instance may still show values from an
					// earlier IdRef.
					txtTenDV.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.TenCongTy;
					txtMaHuyen.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.ma_huyen;
					txtMaDV.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.MaDonVi;
					txtDienThoai.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.DienThoai;
					txtEmail.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.Email;
					txtDiaChiNhanKetQua.Text = vBHXH.Frm.DangNhap.ThongTinCongTy.DiaChi;
					txtA1.Value = DBNull.Value;
					txtA2.Value = DBNull.Value;
					txtAI3.Value = DBNull.Value;
					txtAI4.Value = DBNull.Value;
					txtAI5.Value = DBNull.Value;
					txtAII6.Value = DBNull.Value;
					txtAII7.Value = DBNull.Value;
					txtAII8.Value = DBNull.Value;
					txtAII9.Value = DBNull.Value;
					txtAII10.Value = DBNull.Value;
					txtAII11.Value = DBNull.Value;
					txtAIII12.Value = DBNull.Value;
					txtAIII13.Value = DBNull.Value;
					txtAIII141.Value = DBNull.Value;
					txtAIII142.Value = DBNull.Value;
					txtAIV151.Value = DBNull.Value;
					txtAIV152.Value = DBNull.Value;
					txtAIV153.Value = DBNull.Value;
					// An empty string, not DBNull, because this control is a text editor and not a
					// numeric one.
					txtGiayToKhac.Text = "";
					txtGTKSL.Value = DBNull.Value;
				}
			}
			catch (Exception ex)
			{
				vBHXH.Utils.FormatProcess.ShowException(ex);
				return;
			}
		}

		protected override bool SaveMaster()
		{
			// The ?? operator makes this both insert and update: an existing record is changed in
			// place, otherwise a fresh entity is built. IdRef is parsed here outside any try, so a
			// non-numeric key throws to the caller.
			nhibernateCor.Domain.PGN_606_ms pGN_606_ms = _ipgn_606_msSvr.GetAll_PGN_606_ms_ByIdRef(int.Parse(IdRef)) ?? new nhibernateCor.Domain.PGN_606_ms();
			// Set every time so that a newly created entity carries the key. For an existing one
			// it rewrites the same value.
			pGN_606_ms.IdRef = int.Parse(IdRef);
			// A set editor value is saved as its ToString text, for example 12 becomes "12", and a
			// cleared editor becomes "". The editors' MinValue of 0 keeps negatives out of the UI.
			pGN_606_ms.A1 = ((txtA1.Value != DBNull.Value) ? txtA1.Value.ToString() : "");
			pGN_606_ms.A2 = ((txtA2.Value != DBNull.Value) ? txtA2.Value.ToString() : "");
			pGN_606_ms.AI3 = ((txtAI3.Value != DBNull.Value) ? txtAI3.Value.ToString() : "");
			pGN_606_ms.AI4 = ((txtAI4.Value != DBNull.Value) ? txtAI4.Value.ToString() : "");
			pGN_606_ms.AI5 = ((txtAI5.Value != DBNull.Value) ? txtAI5.Value.ToString() : "");
			pGN_606_ms.AII6 = ((txtAII6.Value != DBNull.Value) ? txtAII6.Value.ToString() : "");
			pGN_606_ms.AII7 = ((txtAII7.Value != DBNull.Value) ? txtAII7.Value.ToString() : "");
			pGN_606_ms.AII8 = ((txtAII8.Value != DBNull.Value) ? txtAII8.Value.ToString() : "");
			pGN_606_ms.AII9 = ((txtAII9.Value != DBNull.Value) ? txtAII9.Value.ToString() : "");
			pGN_606_ms.AII10 = ((txtAII10.Value != DBNull.Value) ? txtAII10.Value.ToString() : "");
			pGN_606_ms.AII11 = ((txtAII11.Value != DBNull.Value) ? txtAII11.Value.ToString() : "");
			pGN_606_ms.AIII12 = ((txtAIII12.Value != DBNull.Value) ? txtAIII12.Value.ToString() : "");
			pGN_606_ms.AIII13 = ((txtAIII13.Value != DBNull.Value) ? txtAIII13.Value.ToString() : "");
			pGN_606_ms.AIII141 = ((txtAIII141.Value != DBNull.Value) ? txtAIII141.Value.ToString() : "");
			pGN_606_ms.AIII142 = ((txtAIII142.Value != DBNull.Value) ? txtAIII142.Value.ToString() : "");
			pGN_606_ms.AIV151 = ((txtAIV151.Value != DBNull.Value) ? txtAIV151.Value.ToString() : "");
			pGN_606_ms.AIV152 = ((txtAIV152.Value != DBNull.Value) ? txtAIV152.Value.ToString() : "");
			pGN_606_ms.AIV153 = ((txtAIV153.Value != DBNull.Value) ? txtAIV153.Value.ToString() : "");
			pGN_606_ms.GTKSL = ((txtGTKSL.Value != DBNull.Value) ? txtGTKSL.Value.ToString() : "");
			// Only the address, the other-papers text and the district code are trimmed, so "  Q1
			// " is saved as "Q1". Phone, unit code, email and name are saved as typed.
			pGN_606_ms.DiaChiNhanKetQua = (string.IsNullOrEmpty(txtDiaChiNhanKetQua.Text) ? "" : txtDiaChiNhanKetQua.Text.ToString().Trim());
			pGN_606_ms.GiayToKhac = (string.IsNullOrEmpty(txtGiayToKhac.Text) ? "" : txtGiayToKhac.Text.ToString().Trim());
			// These four boxes are read-only in the layout, so their text is whatever LoadMaster
			// put there.
			pGN_606_ms.SDT = (string.IsNullOrEmpty(txtDienThoai.Text) ? "" : txtDienThoai.Text.ToString());
			pGN_606_ms.MaDV = (string.IsNullOrEmpty(txtMaDV.Text) ? "" : txtMaDV.Text.ToString());
			pGN_606_ms.Email = (string.IsNullOrEmpty(txtEmail.Text) ? "" : txtEmail.Text.ToString());
			pGN_606_ms.MaHuyen = (string.IsNullOrEmpty(txtMaHuyen.Text) ? "" : txtMaHuyen.Text.ToString().Trim());
			pGN_606_ms.TenDonVi = (string.IsNullOrEmpty(txtTenDV.Text) ? "" : txtTenDV.Text.ToString());
			// The service's bool result becomes SaveMaster's result unchanged.
			return _ipgn_606_msSvr.AddOrUpdate(pGN_606_ms);
		}

		protected override void Dispose(bool disposing)
		{
			// components is set to null in the constructor, so the null check keeps Dispose from
			// throwing.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base dispose runs on both the disposing and finalizer paths, after the container
			// is released.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the whole layout. BeginInit/EndInit bracket the Infragistics editors, and
		/// SuspendLayout/ResumeLayout keep the panel from laying out on every property set. The
		/// panel is 1029 by 1674 inside a control of 1067 by 441 with AutoScroll, so the form
		/// scrolls vertically. Name, unit code, phone and email are read-only. The district code is
		/// capped at 16 characters, the address at 500 and the other-papers text at 1000. Every
		/// numeric editor has MinValue 0, and the labels only carry static text.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vBHXH.FrmUserControl.PGN_606));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtDiaChiNhanKetQua = new System.Windows.Forms.TextBox();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtDienThoai = new System.Windows.Forms.TextBox();
			this.txtMaHuyen = new System.Windows.Forms.TextBox();
			this.txtMaDV = new System.Windows.Forms.TextBox();
			this.txtTenDV = new System.Windows.Forms.TextBox();
			this.txtGTKSL = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIV153 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIV152 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIV151 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIII142 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIII141 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIII13 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAIII12 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII11 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII10 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII9 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII8 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII7 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAII6 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAI5 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAI4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtAI3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtA2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtA1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtGiayToKhac = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.lblSoLuong = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.txtGTKSL).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV153).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV152).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV151).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII142).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII141).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII13).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII12).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII11).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII10).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtA2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtA1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtGiayToKhac).BeginInit();
			base.SuspendLayout();
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.txtDiaChiNhanKetQua);
			this.panel1.Controls.Add(this.txtEmail);
			this.panel1.Controls.Add(this.txtDienThoai);
			this.panel1.Controls.Add(this.txtMaHuyen);
			this.panel1.Controls.Add(this.txtMaDV);
			this.panel1.Controls.Add(this.txtTenDV);
			this.panel1.Controls.Add(this.txtGTKSL);
			this.panel1.Controls.Add(this.txtAIV153);
			this.panel1.Controls.Add(this.txtAIV152);
			this.panel1.Controls.Add(this.txtAIV151);
			this.panel1.Controls.Add(this.txtAIII142);
			this.panel1.Controls.Add(this.txtAIII141);
			this.panel1.Controls.Add(this.txtAIII13);
			this.panel1.Controls.Add(this.txtAIII12);
			this.panel1.Controls.Add(this.txtAII11);
			this.panel1.Controls.Add(this.txtAII10);
			this.panel1.Controls.Add(this.txtAII9);
			this.panel1.Controls.Add(this.txtAII8);
			this.panel1.Controls.Add(this.txtAII7);
			this.panel1.Controls.Add(this.txtAII6);
			this.panel1.Controls.Add(this.txtAI5);
			this.panel1.Controls.Add(this.txtAI4);
			this.panel1.Controls.Add(this.txtAI3);
			this.panel1.Controls.Add(this.txtA2);
			this.panel1.Controls.Add(this.txtA1);
			this.panel1.Controls.Add(this.txtGiayToKhac);
			this.panel1.Controls.Add(this.ultraLabel49);
			this.panel1.Controls.Add(this.ultraLabel48);
			this.panel1.Controls.Add(this.ultraLabel47);
			this.panel1.Controls.Add(this.ultraLabel45);
			this.panel1.Controls.Add(this.ultraLabel46);
			this.panel1.Controls.Add(this.ultraLabel43);
			this.panel1.Controls.Add(this.ultraLabel44);
			this.panel1.Controls.Add(this.ultraLabel40);
			this.panel1.Controls.Add(this.ultraLabel41);
			this.panel1.Controls.Add(this.ultraLabel38);
			this.panel1.Controls.Add(this.ultraLabel39);
			this.panel1.Controls.Add(this.ultraLabel36);
			this.panel1.Controls.Add(this.ultraLabel37);
			this.panel1.Controls.Add(this.ultraLabel34);
			this.panel1.Controls.Add(this.ultraLabel35);
			this.panel1.Controls.Add(this.ultraLabel32);
			this.panel1.Controls.Add(this.ultraLabel33);
			this.panel1.Controls.Add(this.ultraLabel30);
			this.panel1.Controls.Add(this.ultraLabel31);
			this.panel1.Controls.Add(this.ultraLabel28);
			this.panel1.Controls.Add(this.ultraLabel29);
			this.panel1.Controls.Add(this.ultraLabel26);
			this.panel1.Controls.Add(this.ultraLabel27);
			this.panel1.Controls.Add(this.ultraLabel24);
			this.panel1.Controls.Add(this.ultraLabel22);
			this.panel1.Controls.Add(this.ultraLabel23);
			this.panel1.Controls.Add(this.ultraLabel20);
			this.panel1.Controls.Add(this.ultraLabel21);
			this.panel1.Controls.Add(this.ultraLabel17);
			this.panel1.Controls.Add(this.ultraLabel19);
			this.panel1.Controls.Add(this.ultraLabel15);
			this.panel1.Controls.Add(this.ultraLabel16);
			this.panel1.Controls.Add(this.ultraLabel13);
			this.panel1.Controls.Add(this.ultraLabel14);
			this.panel1.Controls.Add(this.ultraLabel11);
			this.panel1.Controls.Add(this.ultraLabel12);
			this.panel1.Controls.Add(this.ultraLabel10);
			this.panel1.Controls.Add(this.ultraLabel9);
			this.panel1.Controls.Add(this.ultraLabel6);
			this.panel1.Controls.Add(this.ultraLabel5);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.lblSoLuong);
			this.panel1.Controls.Add(this.ultraLabel18);
			this.panel1.Controls.Add(this.ultraLabel8);
			this.panel1.Controls.Add(this.ultraLabel7);
			this.panel1.Controls.Add(this.ultraLabel56);
			this.panel1.Controls.Add(this.ultraLabel54);
			this.panel1.Controls.Add(this.ultraLabel53);
			this.panel1.Controls.Add(this.ultraLabel52);
			this.panel1.Controls.Add(this.ultraLabel51);
			this.panel1.Controls.Add(this.ultraLabel50);
			this.panel1.Controls.Add(this.ultraLabel42);
			this.panel1.Controls.Add(this.ultraLabel25);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Location = new System.Drawing.Point(26, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1029, 1674);
			this.panel1.TabIndex = 0;
			this.txtDiaChiNhanKetQua.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtDiaChiNhanKetQua.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtDiaChiNhanKetQua.Location = new System.Drawing.Point(388, 192);
			this.txtDiaChiNhanKetQua.MaxLength = 500;
			this.txtDiaChiNhanKetQua.Name = "txtDiaChiNhanKetQua";
			this.txtDiaChiNhanKetQua.Size = new System.Drawing.Size(601, 30);
			this.txtDiaChiNhanKetQua.TabIndex = 289;
			this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtEmail.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtEmail.Location = new System.Drawing.Point(608, 156);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.ReadOnly = true;
			this.txtEmail.Size = new System.Drawing.Size(381, 30);
			this.txtEmail.TabIndex = 288;
			this.txtDienThoai.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtDienThoai.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtDienThoai.Location = new System.Drawing.Point(154, 156);
			this.txtDienThoai.Name = "txtDienThoai";
			this.txtDienThoai.ReadOnly = true;
			this.txtDienThoai.Size = new System.Drawing.Size(357, 30);
			this.txtDienThoai.TabIndex = 287;
			this.txtMaHuyen.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtMaHuyen.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMaHuyen.Location = new System.Drawing.Point(822, 119);
			this.txtMaHuyen.MaxLength = 16;
			this.txtMaHuyen.Name = "txtMaHuyen";
			this.txtMaHuyen.Size = new System.Drawing.Size(167, 30);
			this.txtMaHuyen.TabIndex = 286;
			this.txtMaDV.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtMaDV.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMaDV.Location = new System.Drawing.Point(608, 119);
			this.txtMaDV.Name = "txtMaDV";
			this.txtMaDV.ReadOnly = true;
			this.txtMaDV.Size = new System.Drawing.Size(120, 30);
			this.txtMaDV.TabIndex = 285;
			this.txtTenDV.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtTenDV.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtTenDV.Location = new System.Drawing.Point(154, 119);
			this.txtTenDV.Name = "txtTenDV";
			this.txtTenDV.ReadOnly = true;
			this.txtTenDV.Size = new System.Drawing.Size(357, 30);
			this.txtTenDV.TabIndex = 284;
			this.txtGTKSL.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtGTKSL.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtGTKSL.Location = new System.Drawing.Point(876, 1536);
			this.txtGTKSL.MinValue = 0;
			this.txtGTKSL.Name = "txtGTKSL";
			this.txtGTKSL.Size = new System.Drawing.Size(112, 31);
			this.txtGTKSL.TabIndex = 276;
			this.txtAIV153.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIV153.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIV153.Location = new System.Drawing.Point(876, 1478);
			this.txtAIV153.MinValue = 0;
			this.txtAIV153.Name = "txtAIV153";
			this.txtAIV153.Size = new System.Drawing.Size(112, 31);
			this.txtAIV153.TabIndex = 275;
			this.txtAIV152.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIV152.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIV152.Location = new System.Drawing.Point(876, 1389);
			this.txtAIV152.MinValue = 0;
			this.txtAIV152.Name = "txtAIV152";
			this.txtAIV152.Size = new System.Drawing.Size(112, 31);
			this.txtAIV152.TabIndex = 274;
			this.txtAIV151.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIV151.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIV151.Location = new System.Drawing.Point(876, 1353);
			this.txtAIV151.MinValue = 0;
			this.txtAIV151.Name = "txtAIV151";
			this.txtAIV151.Size = new System.Drawing.Size(112, 31);
			this.txtAIV151.TabIndex = 273;
			this.txtAIII142.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIII142.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIII142.Location = new System.Drawing.Point(876, 1247);
			this.txtAIII142.MinValue = 0;
			this.txtAIII142.Name = "txtAIII142";
			this.txtAIII142.Size = new System.Drawing.Size(112, 31);
			this.txtAIII142.TabIndex = 272;
			this.txtAIII141.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIII141.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIII141.Location = new System.Drawing.Point(876, 1199);
			this.txtAIII141.MinValue = 0;
			this.txtAIII141.Name = "txtAIII141";
			this.txtAIII141.Size = new System.Drawing.Size(112, 31);
			this.txtAIII141.TabIndex = 271;
			this.txtAIII13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIII13.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIII13.Location = new System.Drawing.Point(876, 1119);
			this.txtAIII13.MinValue = 0;
			this.txtAIII13.Name = "txtAIII13";
			this.txtAIII13.Size = new System.Drawing.Size(112, 31);
			this.txtAIII13.TabIndex = 270;
			this.txtAIII12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAIII12.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAIII12.Location = new System.Drawing.Point(876, 1062);
			this.txtAIII12.MinValue = 0;
			this.txtAIII12.Name = "txtAIII12";
			this.txtAIII12.Size = new System.Drawing.Size(112, 31);
			this.txtAIII12.TabIndex = 269;
			this.txtAII11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII11.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII11.Location = new System.Drawing.Point(876, 924);
			this.txtAII11.MinValue = 0;
			this.txtAII11.Name = "txtAII11";
			this.txtAII11.Size = new System.Drawing.Size(112, 31);
			this.txtAII11.TabIndex = 268;
			this.txtAII10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII10.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII10.Location = new System.Drawing.Point(876, 867);
			this.txtAII10.MinValue = 0;
			this.txtAII10.Name = "txtAII10";
			this.txtAII10.Size = new System.Drawing.Size(112, 31);
			this.txtAII10.TabIndex = 267;
			this.txtAII9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII9.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII9.Location = new System.Drawing.Point(876, 812);
			this.txtAII9.MinValue = 0;
			this.txtAII9.Name = "txtAII9";
			this.txtAII9.Size = new System.Drawing.Size(112, 31);
			this.txtAII9.TabIndex = 266;
			this.txtAII8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII8.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII8.Location = new System.Drawing.Point(876, 747);
			this.txtAII8.MinValue = 0;
			this.txtAII8.Name = "txtAII8";
			this.txtAII8.Size = new System.Drawing.Size(112, 31);
			this.txtAII8.TabIndex = 265;
			this.txtAII7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII7.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII7.Location = new System.Drawing.Point(876, 687);
			this.txtAII7.MinValue = 0;
			this.txtAII7.Name = "txtAII7";
			this.txtAII7.Size = new System.Drawing.Size(112, 31);
			this.txtAII7.TabIndex = 264;
			this.txtAII6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAII6.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAII6.Location = new System.Drawing.Point(876, 655);
			this.txtAII6.MinValue = 0;
			this.txtAII6.Name = "txtAII6";
			this.txtAII6.Size = new System.Drawing.Size(112, 31);
			this.txtAII6.TabIndex = 263;
			this.txtAI5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAI5.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAI5.Location = new System.Drawing.Point(876, 567);
			this.txtAI5.MinValue = 0;
			this.txtAI5.Name = "txtAI5";
			this.txtAI5.Size = new System.Drawing.Size(112, 31);
			this.txtAI5.TabIndex = 262;
			this.txtAI4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAI4.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAI4.Location = new System.Drawing.Point(876, 497);
			this.txtAI4.MinValue = 0;
			this.txtAI4.Name = "txtAI4";
			this.txtAI4.Size = new System.Drawing.Size(112, 31);
			this.txtAI4.TabIndex = 261;
			this.txtAI3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAI3.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtAI3.Location = new System.Drawing.Point(876, 393);
			this.txtAI3.MinValue = 0;
			this.txtAI3.Name = "txtAI3";
			this.txtAI3.Size = new System.Drawing.Size(112, 31);
			this.txtAI3.TabIndex = 260;
			this.txtA2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtA2.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtA2.Location = new System.Drawing.Point(876, 333);
			this.txtA2.MinValue = 0;
			this.txtA2.Name = "txtA2";
			this.txtA2.Size = new System.Drawing.Size(112, 31);
			this.txtA2.TabIndex = 259;
			this.txtA1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtA1.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtA1.Location = new System.Drawing.Point(876, 300);
			this.txtA1.MinValue = 0;
			this.txtA1.Name = "txtA1";
			this.txtA1.Size = new System.Drawing.Size(112, 31);
			this.txtA1.TabIndex = 258;
			this.txtGiayToKhac.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance.TextHAlignAsString = "Left";
			this.txtGiayToKhac.Appearance = appearance;
			this.txtGiayToKhac.AutoSize = false;
			this.txtGiayToKhac.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtGiayToKhac.Location = new System.Drawing.Point(76, 1536);
			this.txtGiayToKhac.MaxLength = 1000;
			this.txtGiayToKhac.Multiline = true;
			this.txtGiayToKhac.Name = "txtGiayToKhac";
			this.txtGiayToKhac.Size = new System.Drawing.Size(777, 119);
			this.txtGiayToKhac.TabIndex = 255;
			this.ultraLabel49.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel49.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel49.Location = new System.Drawing.Point(76, 1511);
			this.ultraLabel49.Name = "ultraLabel49";
			this.ultraLabel49.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel49.TabIndex = 253;
			this.ultraLabel49.Text = "...";
			this.ultraLabel48.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel48.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel48.Location = new System.Drawing.Point(73, 1477);
			this.ultraLabel48.Name = "ultraLabel48";
			this.ultraLabel48.Size = new System.Drawing.Size(777, 26);
			this.ultraLabel48.TabIndex = 252;
			this.ultraLabel48.Text = "- Cái:";
			this.ultraLabel47.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel47.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel47.Location = new System.Drawing.Point(76, 1387);
			this.ultraLabel47.Name = "ultraLabel47";
			this.ultraLabel47.Size = new System.Drawing.Size(777, 80);
			this.ultraLabel47.TabIndex = 251;
			this.ultraLabel47.Text = "c)Tờ khai tham gia BHYT của HSSV hoặc Hộp lưu dữ liệu di chuyển theo hộ gia đình \r\nđược UBND xã xác nhận của     hộ gia đình đã được nhà nước hỗ trợ tham dự BHX" +
    "H;";
			this.ultraLabel45.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel45.AutoSize = true;
			this.ultraLabel45.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel45.Location = new System.Drawing.Point(49, 1364);
			this.ultraLabel45.Name = "ultraLabel45";
			this.ultraLabel45.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel45.TabIndex = 250;
			this.ultraLabel45.Text = "c)";
			this.ultraLabel46.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel46.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel46.Location = new System.Drawing.Point(76, 1360);
			this.ultraLabel46.Name = "ultraLabel46";
			this.ultraLabel46.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel46.TabIndex = 248;
			this.ultraLabel46.Text = "...";
			this.ultraLabel43.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel43.AutoSize = true;
			this.ultraLabel43.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel43.Location = new System.Drawing.Point(45, 1327);
			this.ultraLabel43.Name = "ultraLabel43";
			this.ultraLabel43.Size = new System.Drawing.Size(22, 24);
			this.ultraLabel43.TabIndex = 247;
			this.ultraLabel43.Text = "b)";
			this.ultraLabel44.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel44.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel44.Location = new System.Drawing.Point(76, 1327);
			this.ultraLabel44.Name = "ultraLabel44";
			this.ultraLabel44.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel44.TabIndex = 246;
			this.ultraLabel44.Text = "Giấy chuyển đổi hồ sơ điện tử hoặc giấy chứng nhận đăng ký chất lượng cao.";
			this.ultraLabel40.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel40.AutoSize = true;
			this.ultraLabel40.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel40.Location = new System.Drawing.Point(49, 1212);
			this.ultraLabel40.Name = "ultraLabel40";
			this.ultraLabel40.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel40.TabIndex = 243;
			this.ultraLabel40.Text = "a)";
			this.ultraLabel41.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel41.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel41.Location = new System.Drawing.Point(76, 1208);
			this.ultraLabel41.Name = "ultraLabel41";
			this.ultraLabel41.Size = new System.Drawing.Size(777, 47);
			this.ultraLabel41.TabIndex = 241;
			this.ultraLabel41.Text = "Giấy chuyển đổi hồ sơ giấy thành hồ sơ điện tử hoặc giấy chứng nhận đăng ký chất l" +
    "ượng cao.";
			this.ultraLabel38.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel38.AutoSize = true;
			this.ultraLabel38.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel38.Location = new System.Drawing.Point(49, 1119);
			this.ultraLabel38.Name = "ultraLabel38";
			this.ultraLabel38.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel38.TabIndex = 240;
			this.ultraLabel38.Text = "c)";
			this.ultraLabel39.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel39.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel39.Location = new System.Drawing.Point(76, 1115);
			this.ultraLabel39.Name = "ultraLabel39";
			this.ultraLabel39.Size = new System.Drawing.Size(777, 82);
			this.ultraLabel39.TabIndex = 238;
			this.ultraLabel39.Text = "Biên bản thanh lý vốn góp có giá trị pháp lý của người lao động tham gia BHXH bắt " +
    "buộc theo Nghị định số 157/2018/ND-CP.";
			this.ultraLabel36.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel36.AutoSize = true;
			this.ultraLabel36.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel36.Location = new System.Drawing.Point(49, 1067);
			this.ultraLabel36.Name = "ultraLabel36";
			this.ultraLabel36.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel36.TabIndex = 237;
			this.ultraLabel36.Text = "b)";
			this.ultraLabel37.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel37.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel37.Location = new System.Drawing.Point(76, 1063);
			this.ultraLabel37.Name = "ultraLabel37";
			this.ultraLabel37.Size = new System.Drawing.Size(777, 48);
			this.ultraLabel37.TabIndex = 235;
			this.ultraLabel37.Text = "Tờ khai tham gia BHYT của HSSV hoặc Hộp lưu dữ liệu di chuyển theo hộ gia đình đư" +
    "ợc UBND xã xác nhận của     hộ gia đình đã được nhà nước hỗ trợ tham dự BHXH.";
			this.ultraLabel34.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel34.AutoSize = true;
			this.ultraLabel34.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel34.Location = new System.Drawing.Point(49, 1015);
			this.ultraLabel34.Name = "ultraLabel34";
			this.ultraLabel34.Size = new System.Drawing.Size(21, 24);
			this.ultraLabel34.TabIndex = 234;
			this.ultraLabel34.Text = "a.";
			this.ultraLabel35.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel35.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel35.Location = new System.Drawing.Point(76, 1013);
			this.ultraLabel35.Name = "ultraLabel35";
			this.ultraLabel35.Size = new System.Drawing.Size(777, 42);
			this.ultraLabel35.TabIndex = 233;
			this.ultraLabel35.Text = "Ghi rõ danh sách và số lượng từng loại giấy tờ kèm theo hồ sơ của người sử dụng l" +
    "ao động đồng thời, thực hiện nộp Khoản 6 Điều 21 Luật Bảo hiểm xã hội.";
			this.ultraLabel32.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel32.AutoSize = true;
			this.ultraLabel32.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel32.Location = new System.Drawing.Point(49, 926);
			this.ultraLabel32.Name = "ultraLabel32";
			this.ultraLabel32.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel32.TabIndex = 232;
			this.ultraLabel32.Text = "2.";
			this.ultraLabel33.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel33.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel33.Location = new System.Drawing.Point(76, 922);
			this.ultraLabel33.Name = "ultraLabel33";
			this.ultraLabel33.Size = new System.Drawing.Size(777, 86);
			this.ultraLabel33.TabIndex = 230;
			this.ultraLabel33.Text = "Trường hợp đơn vị thực hiện giải thể, chuyển đổi loại hình sản xuất, chia tách, s" +
    "át nhập theo quy định Luật Doanh nghiệp, ngoài hồ sơ giải quyết chế độ, đơn vị p" +
    "hải nộp hồ sơ quyết toán đến tháng cuối cùng có phát sinh đóng BHXH trong bảng k" +
    "ê này.";
			this.ultraLabel30.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel30.AutoSize = true;
			this.ultraLabel30.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel30.Location = new System.Drawing.Point(49, 873);
			this.ultraLabel30.Name = "ultraLabel30";
			this.ultraLabel30.Size = new System.Drawing.Size(24, 24);
			this.ultraLabel30.TabIndex = 229;
			this.ultraLabel30.Text = "1.";
			this.ultraLabel31.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel31.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel31.Location = new System.Drawing.Point(76, 870);
			this.ultraLabel31.Name = "ultraLabel31";
			this.ultraLabel31.Size = new System.Drawing.Size(777, 48);
			this.ultraLabel31.TabIndex = 227;
			this.ultraLabel31.Text = "Ghi rõ tên các loại chứng từ mà đơn vị (SDDL) cung cấp để ban giả quyết chế độ cùn" +
    "g hồ sơ.";
			this.ultraLabel28.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel28.AutoSize = true;
			this.ultraLabel28.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel28.Location = new System.Drawing.Point(53, 818);
			this.ultraLabel28.Name = "ultraLabel28";
			this.ultraLabel28.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel28.TabIndex = 226;
			this.ultraLabel28.Text = "2.";
			this.ultraLabel29.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel29.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel29.Location = new System.Drawing.Point(76, 814);
			this.ultraLabel29.Name = "ultraLabel29";
			this.ultraLabel29.Size = new System.Drawing.Size(777, 48);
			this.ultraLabel29.TabIndex = 224;
			this.ultraLabel29.Text = "Khi nộp hồ sơ của người lao động đề nghị lập giấy tờ đối chiếu và thông báo sai s" +
    "ót BHXH";
			this.ultraLabel26.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel26.AutoSize = true;
			this.ultraLabel26.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel26.Location = new System.Drawing.Point(56, 744);
			this.ultraLabel26.Name = "ultraLabel26";
			this.ultraLabel26.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel26.TabIndex = 223;
			this.ultraLabel26.Text = "1.";
			this.ultraLabel27.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel27.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel27.Location = new System.Drawing.Point(76, 740);
			this.ultraLabel27.Name = "ultraLabel27";
			this.ultraLabel27.Size = new System.Drawing.Size(777, 67);
			this.ultraLabel27.TabIndex = 221;
			this.ultraLabel27.Text = "Khi người sử dụng lao động báo nghỉ thai sản chi trả bằng tiền mặt, bổ sung đề nghị" +
    " giải quyết thai sản, đề nghị cấp sổ BHXH cho người sử dụng lao động hưởng chế đ" +
    "ộ thai sản";
			this.ultraLabel24.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel24.AutoSize = true;
			this.ultraLabel24.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel24.Location = new System.Drawing.Point(53, 691);
			this.ultraLabel24.Name = "ultraLabel24";
			this.ultraLabel24.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel24.TabIndex = 220;
			this.ultraLabel24.Text = "c.";
			this.ultraLabel22.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel22.AutoSize = true;
			this.ultraLabel22.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel22.Location = new System.Drawing.Point(50, 570);
			this.ultraLabel22.Name = "ultraLabel22";
			this.ultraLabel22.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel22.TabIndex = 217;
			this.ultraLabel22.Text = "3.";
			this.ultraLabel23.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel23.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel23.Location = new System.Drawing.Point(73, 566);
			this.ultraLabel23.Name = "ultraLabel23";
			this.ultraLabel23.Size = new System.Drawing.Size(745, 43);
			this.ultraLabel23.TabIndex = 215;
			this.ultraLabel23.Text = "Đối với lao động nghỉ hưu, nghỉ thôi việc của đơn vị nộp tiền mặt cho NLĐ, bổ sun" +
    "g đề nghị giải quyết chế độ BHXH 1 lần, đề nghị cấp sổ BHXH cho NLĐ, ";
			this.ultraLabel20.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel20.AutoSize = true;
			this.ultraLabel20.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel20.Location = new System.Drawing.Point(53, 660);
			this.ultraLabel20.Name = "ultraLabel20";
			this.ultraLabel20.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel20.TabIndex = 214;
			this.ultraLabel20.Text = "b.";
			this.ultraLabel21.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel21.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel21.Location = new System.Drawing.Point(73, 657);
			this.ultraLabel21.Name = "ultraLabel21";
			this.ultraLabel21.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel21.TabIndex = 212;
			this.ultraLabel21.Text = "Đối với hưởng chế độ trực tiếp qua tài khoản";
			this.ultraLabel17.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel17.Location = new System.Drawing.Point(49, 615);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(16, 24);
			this.ultraLabel17.TabIndex = 211;
			this.ultraLabel17.Text = "b.";
			this.ultraLabel19.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel19.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel19.Location = new System.Drawing.Point(72, 613);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(777, 42);
			this.ultraLabel19.TabIndex = 210;
			this.ultraLabel19.Text = "Xác nhận chế độ thai sản trích bù tiền đã chi (trong trường hợp hưởng chế độ từ NS" +
    "DLĐ)  hoặc số tiền dự kiến đã chi trả để đơn vị thực hiện nộp hồ sơ.";
			this.ultraLabel15.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel15.Location = new System.Drawing.Point(50, 499);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel15.TabIndex = 209;
			this.ultraLabel15.Text = "a.";
			this.ultraLabel16.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel16.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel16.Location = new System.Drawing.Point(73, 495);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(777, 65);
			this.ultraLabel16.TabIndex = 207;
			this.ultraLabel16.Text = "Biên bản thanh lý vốn góp có quy định tử vong(bản sao cấp 2) và hồ sơ giải quyết " +
    "chế độ theo quy định. Đồng thời, thực hiện nộp trục chuẩn của đơn vị với hồ sơ g" +
    "iấy để thực nộp vào quỹ BHXH ( Khoản 6 Điều 21 Luật Bảo Hiểm xã hội và hồ sơ tử" +
    " vong).";
			this.ultraLabel13.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel13.Location = new System.Drawing.Point(53, 400);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel13.TabIndex = 206;
			this.ultraLabel13.Text = "b.";
			this.ultraLabel14.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel14.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel14.Location = new System.Drawing.Point(73, 396);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(777, 82);
			this.ultraLabel14.TabIndex = 204;
			this.ultraLabel14.Text = "Biên bản thanh lý vốn góp tự nguyện (Bản sao cấp 2) và hồ sơ giải quyết chế độ th" +
    "eo quy định. Đồng thời, thực hiện nộp trục chuẩn của đơn vị với hồ sơ giấy để th" +
    "ực nộp vào quỹ BHXH (Khoản 6 Điều 21 Luật bảo hiểm xã hội).";
			this.ultraLabel11.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel11.Location = new System.Drawing.Point(54, 369);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(11, 24);
			this.ultraLabel11.TabIndex = 203;
			this.ultraLabel11.Text = "1.";
			this.ultraLabel12.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel12.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel12.Location = new System.Drawing.Point(73, 367);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel12.TabIndex = 202;
			this.ultraLabel12.Text = "Đơn vị (SDLĐ) thực hiện nộp đủ thủ tục hồ sơ thanh lý vốn góp nhằm đáp ứng các qu" +
    "y định";
			this.ultraLabel10.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel10.Location = new System.Drawing.Point(53, 342);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel10.TabIndex = 201;
			this.ultraLabel10.Text = "4.";
			this.ultraLabel9.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel9.Location = new System.Drawing.Point(53, 311);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(15, 24);
			this.ultraLabel9.TabIndex = 200;
			this.ultraLabel9.Text = "3.";
			this.ultraLabel6.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel6.Location = new System.Drawing.Point(49, 284);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(17, 24);
			this.ultraLabel6.TabIndex = 199;
			this.ultraLabel6.Text = "a.";
			this.ultraLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel5.Location = new System.Drawing.Point(73, 338);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel5.TabIndex = 198;
			this.ultraLabel5.Text = "Trường hợp hồ sơ yêu cầu sửa đổi, bổ sung thêm hồ sơ, SDLĐ (đơn vị) thực hiện nộ" +
    "p hồ sơ vào các thời điểm sau:";
			this.ultraLabel4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel4.Location = new System.Drawing.Point(29, 255);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(36, 25);
			this.ultraLabel4.TabIndex = 197;
			this.ultraLabel4.Text = "III.";
			this.lblSoLuong.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance2.TextHAlignAsString = "Center";
			this.lblSoLuong.Appearance = appearance2;
			this.lblSoLuong.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblSoLuong.Location = new System.Drawing.Point(876, 255);
			this.lblSoLuong.Name = "lblSoLuong";
			this.lblSoLuong.Size = new System.Drawing.Size(112, 23);
			this.lblSoLuong.TabIndex = 193;
			this.lblSoLuong.Text = "Số lượng";
			this.ultraLabel18.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel18.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel18.Location = new System.Drawing.Point(76, 257);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(774, 23);
			this.ultraLabel18.TabIndex = 192;
			this.ultraLabel18.Text = "Danh mục giấy tờ SDLĐ nộp";
			this.ultraLabel8.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel8.Location = new System.Drawing.Point(73, 307);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(777, 21);
			this.ultraLabel8.TabIndex = 189;
			this.ultraLabel8.Text = "Số hồ sơ liên quan tới Sổ BHXH (nếu có):……………………..………………………";
			this.ultraLabel7.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel7.Location = new System.Drawing.Point(76, 282);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(103, 24);
			this.ultraLabel7.TabIndex = 188;
			this.ultraLabel7.Text = "Lưu ý khác:";
			this.ultraLabel56.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel56.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel56.Location = new System.Drawing.Point(53, 197);
			this.ultraLabel56.Name = "ultraLabel56";
			this.ultraLabel56.Size = new System.Drawing.Size(329, 21);
			this.ultraLabel56.TabIndex = 283;
			this.ultraLabel56.Text = "Địa chỉ người sử dụng nhận kết quả:";
			this.ultraLabel54.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel54.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel54.Location = new System.Drawing.Point(517, 161);
			this.ultraLabel54.Name = "ultraLabel54";
			this.ultraLabel54.Size = new System.Drawing.Size(54, 21);
			this.ultraLabel54.TabIndex = 281;
			this.ultraLabel54.Text = "Email:";
			this.ultraLabel53.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel53.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel53.Location = new System.Drawing.Point(53, 161);
			this.ultraLabel53.Name = "ultraLabel53";
			this.ultraLabel53.Size = new System.Drawing.Size(86, 21);
			this.ultraLabel53.TabIndex = 280;
			this.ultraLabel53.Text = "Điện thoại:";
			this.ultraLabel52.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel52.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel52.Location = new System.Drawing.Point(733, 124);
			this.ultraLabel52.Name = "ultraLabel52";
			this.ultraLabel52.Size = new System.Drawing.Size(84, 21);
			this.ultraLabel52.TabIndex = 279;
			this.ultraLabel52.Text = "Mã huyện:";
			this.ultraLabel51.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel51.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel51.Location = new System.Drawing.Point(516, 124);
			this.ultraLabel51.Name = "ultraLabel51";
			this.ultraLabel51.Size = new System.Drawing.Size(86, 21);
			this.ultraLabel51.TabIndex = 278;
			this.ultraLabel51.Text = "Mã tỉnh:";
			this.ultraLabel50.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel50.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel50.Location = new System.Drawing.Point(53, 124);
			this.ultraLabel50.Name = "ultraLabel50";
			this.ultraLabel50.Size = new System.Drawing.Size(96, 21);
			this.ultraLabel50.TabIndex = 277;
			this.ultraLabel50.Text = "Tên đơn vị:";
			this.ultraLabel42.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel42.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel42.Location = new System.Drawing.Point(76, 1255);
			this.ultraLabel42.Name = "ultraLabel42";
			this.ultraLabel42.Size = new System.Drawing.Size(777, 68);
			this.ultraLabel42.TabIndex = 244;
			this.ultraLabel42.Text = "Hợp đồng MOU đại lí thu thay mặt với đại diện các doanh nghiệp năm 2025 đăng ký đầ" +
    "y đủ danh sách các công ty Bohr ở bên Việt Nam không?";
			this.ultraLabel25.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel25.Font = new System.Drawing.Font("Times New Roman", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel25.Location = new System.Drawing.Point(73, 687);
			this.ultraLabel25.Name = "ultraLabel25";
			this.ultraLabel25.Size = new System.Drawing.Size(777, 48);
			this.ultraLabel25.TabIndex = 218;
			this.ultraLabel25.Text = "Ngoài bản sao Biên bản thanh lý vốn góp người lao động đơn vị cần cung cấp thêm hồ" +
    " sơ giải quyết chế độ, chứng minh thư nhân dân,, số tài khoản, mã số thuế, thẻ B" +
    "HYT hệ gia đình có giá trị sử dụng đến tháng nhận chế độ ốm đau, thai sản ";
			this.ultraLabel3.Anchor = System.Windows.Forms.AnchorStyles.None;
			appearance3.TextHAlignAsString = "Center";
			this.ultraLabel3.Appearance = appearance3;
			this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel3.Location = new System.Drawing.Point(54, 90);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(934, 28);
			this.ultraLabel3.TabIndex = 196;
			this.ultraLabel3.Text = "THÔNG BÁO HỒ SƠ CHỈ TIỀN HƯỞNG LỢI PHÍ BẢO HIỂM Y TẾ";
			this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 12.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel2.Location = new System.Drawing.Point(382, 64);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(263, 23);
			this.ultraLabel2.TabIndex = 195;
			this.ultraLabel2.Text = "Mẫu số: D01-TS";
			this.ultraLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.ultraLabel1.Location = new System.Drawing.Point(388, 29);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(257, 29);
			this.ultraLabel1.TabIndex = 194;
			this.ultraLabel1.Text = "D01-TS";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "PGN_606";
			base.Size = new System.Drawing.Size(1067, 441);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.txtGTKSL).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV153).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV152).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIV151).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII142).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII141).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII13).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAIII12).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII11).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAII6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtAI3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtA2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtA1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtGiayToKhac).EndInit();
			base.ResumeLayout(false);
		}
	}
}
