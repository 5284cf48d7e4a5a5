/*
 * A Windows Forms control, built on a grid base class, that sets up an Infragistics grid and a few
 * header editors for records tied to a declaration period. The constructor resolves its data
 * services from the IoC container and wires the grid's cell-update, list-select and error events.
 * It then binds the grid to a fresh table and derives the base wage and support ratio shown in the
 * header. Loading goes through the LoadData override, master first and detail second. Other
 * methods pull the company's staff records into a shared list and save and run an embedded .xls
 * template.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;
using sdenum;
using vBHXHSig;
using vBHXH.Base;
using static vBHXH.Frm.DangNhap;
using vBHXH.Utils;
using ValueList = Infragistics.Win.ValueList;

namespace vBHXH.FrmUserControl
{
	public partial class DK04_TS_959 : FunctionControlHasGrid
	{
		private readonly IthongtincongtyService _thongtincongtySrv;
		private DataTable _tableNhanSu = new DataTable();
		private readonly Idm_tinhService _tinhSrv;
		private readonly Ihs_DK04_TS_959_dtService _hsdk04Service;
		private readonly Ins_hosonhansuService _nsHosonhansuSrv;
		private readonly IkykekhaiService _ikykekhaiService;
		private readonly Ihs_DK04_TS_959_msService _hsDk04TSMsService;
		private List<ns_hosonhansu> _nhansu;
		private thongtincongty thongtin;
		public int Dot { get; set; }
		/// <summary>
		/// Base wage in whole units, set once by the constructor and shown formatted in
		/// txtMucLuongCB.
		/// </summary>
		private int luongcb = 0;
		public string Loai { get; set; }
		public int Thang { get; set; }
		public int Nam { get; set; }
		/// <summary>
		/// Support ratio as an integer, read from txtTyLeNSHoTro when the control is built; an
		/// empty box gives 0.
		/// </summary>
		private int tylekduochotro;

		private readonly PropertyDefault<hs_DK04_TS_959_dt> _mapName = new PropertyDefault<hs_DK04_TS_959_dt>();
		private Dictionary<int, string> flagHoSoNS = new Dictionary<int, string>();
		private List<hs_DK04_TS_959_dt> listBackUp = new List<hs_DK04_TS_959_dt>();

		private IContainer components = null;
		private Panel panel1;
		private UltraLabel label2;
		private UltraLabel label1;
		private Panel panel2;
		private UltraGrid uG_DK04_959;
		private UltraTextEditor txtDot;
		private UltraLabel label9;
		private UltraLabel ultraLabel1;
		private UltraTextEditor txtThang;
		private UltraLabel label3;
		private UltraTextEditor txtNam;
		private UltraMaskedEdit txtTyLeNSHoTro;
		private UltraTextEditor txtDoiTuongThamGia;
		private UltraLabel label6;
		private UltraLabel label4;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel2;
		private UltraMaskedEdit txtHSSVDaCoThe;
		private UltraMaskedEdit txtTongHSSV;
		private UltraLabel ultraLabel4;
		private TextBox txtMucLuongCB;
		private ErrorProvider errorProvider1;
		private Button btnlinkdata;

		public DK04_TS_959()
		{
			InitializeComponent();
			_nsHosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
			_ikykekhaiService = IoC.Resolve<IkykekhaiService>();
			_thongtincongtySrv = IoC.Resolve<IthongtincongtyService>();
			_hsdk04Service = IoC.Resolve<Ihs_DK04_TS_959_dtService>();
			_hsDk04TSMsService = IoC.Resolve<Ihs_DK04_TS_959_msService>();

			uG_DK04_959.AfterCellUpdate += new CellEventHandler(this.uG_DK04_959_AfterCellUpdate);
			uG_DK04_959.CellListSelect += new CellEventHandler(this.uG_DK04_959_CellListSelect);
			uG_DK04_959.Error += new ErrorEventHandler(this.uG_DK04_959_Error);

			uG_DK04_959.DataSource = GetTable();

			string muccb = Frm.DangNhap.ThongTinCongTy.MucLuongDonVi.ToString();
			if (!string.IsNullOrEmpty(muccb))
			{
				// The decimal separator and everything after it are cut off; "1390000.00" leaves
				// "1390000".
				int viTriThapPhan = muccb.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.Ordinal);
				if (viTriThapPhan >= 0) muccb = muccb.Substring(0, viTriThapPhan);
			}
			else muccb = "";
			// An empty company wage falls back to 1390000; otherwise the truncated text must parse
			// as an int, or int.Parse throws out of the constructor.
			luongcb = !string.IsNullOrEmpty(muccb) ? int.Parse(muccb) : 1390000;
			// tỷ lệ lao động hỗ trợ //
			tylekduochotro = string.IsNullOrEmpty(this.txtTyLeNSHoTro.Text.ToString()) ? 0 : int.Parse(this.txtTyLeNSHoTro.Text.ToString());
			this.txtTyLeNSHoTro.FormatString = StringTable.Get(1064882);
			// The input mask is derived from the same format string: each '#' and '0' becomes 'n'
			// and another StringTable text is stripped, so the display format and the mask stay in
			// step.
			this.txtTyLeNSHoTro.InputMask = StringTable.Get(1064882).Replace('#', 'n').Replace('0', 'n').Replace(StringTable.Get(953346), "");
			this.txtMucLuongCB.Text = string.Format(StringTable.Get(1113580), luongcb) + StringTable.Get(1113604);
			AddValueListNhanSu();
		}

		private void uG_DK04_959_Error(object sender, ErrorEventArgs e)
		{
			try
			{
				// Only data errors on column index 10 get the custom message, and other errors
				// keep the grid's default text; DataErrorInfo is checked first so Cell is read
				// only for data errors.
				if(e.DataErrorInfo != null && e.DataErrorInfo.Cell.Column.Index == 10)
				{
					e.ErrorText = StringTable.Get(1113616);
				}
			}catch (Exception ex)
			{
				FormatProcess.ShowException(ex);
			}
		}

		/// <summary>
		/// Writes out the embedded template 04_TS-959_MAU-2020.xls and runs it through
		/// FormatProcess.
		/// </summary>
		public void FileMau()
		{
			FormatProcess.SaveAndRunFileEmbedded(StringTable.Get(1114500), "04_TS-959_MAU-2020.xls", StringTable.Get(953814));
		}

		/// <summary>
		/// Looks up the period by IdRef, which must hold an integer, and replaces _nhansu with the
		/// company's staff records; a null result leaves the previous list in place. Failures are
		/// shown instead of thrown.
		/// </summary>
		private void LocDuLieu()
		{
			try
			{
				kykekhai kk = _ikykekhaiService.Getbykey(int.Parse(IdRef));
				IList<ns_hosonhansu> lshsnhansu = _nsHosonhansuSrv.Get_Alls(ThongTinCongTy.ID);
				if (lshsnhansu != null) _nhansu = lshsnhansu.ToList();
				if(kk != null)
				{
					int i = kk.Loai;					
				}
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		protected override void LoadData()
		{
			try
			{
				// If LoadMaster throws, LoadDetail is skipped and the exception is shown to the
				// user.
				LoadMaster();
				LoadDetail();
			}
			catch (Exception ex)
			{
				ex.ShowException();
			}
		}

		/// <summary>
		/// Starts as an empty dictionary of ValueList objects keyed by string.
		/// </summary>
		private Dictionary<string, ValueList> _dic_ListBenhVien_Cache = new Dictionary<string, ValueList>();

	}

}
