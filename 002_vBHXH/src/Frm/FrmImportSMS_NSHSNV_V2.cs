/*
 * A partial form that fills a grid with personnel records and keeps its entries in check. The
 * constructor sets up property maps and lookup value lists, resolves the data services from the
 * IoC container, and loads every personnel record for the logged-in company into lstHSNS. It then
 * wires the grid's event handlers. Grid errors are handled quietly: cell data errors get no error
 * event and leave edit mode, and multi-cell operation errors show one message box. AddValidate
 * builds the column-to-input-type map used for validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
	public partial class FrmImportSMS_NSHSNV_V2 : FGiaoDienMau
	{
		public string FileName { get; set; }

		public int PhongBanId { get; set; }

		/// <summary>
		/// Static, so the value is shared by every instance of the form; the private setter means
		/// only this class assigns it.
		/// </summary>
		public static List<ns_hosonhansu> listResult { get; private set; }

		/// <summary>
		/// Maps a grid column name to its input type; AddValidate fills it and ignores a column
		/// already present.
		/// </summary>
		public IDictionary<string, InputType> InputValidate { get; set; }

		private readonly ValidateHighlight _validateHighlight;

		private readonly nhibernateCor.IService.Ins_hosonhansuService _ns_hosonhansuSrv;

		private readonly nhibernateCor.IService.Ins_phongbanService _Ins_phongbanService;

		private PropertyDefault<ns_hosonhansu> map;

		private PropertyDefault<ns_hosonhansu_GiaDinh> mapGiaDinh;

		private readonly nhibernateCor.IService.Ins_hosonhansu_LuongService _ns_hosonhansu_LuongSrv;

		private readonly nhibernateCor.IService.Ins_hosonhansu_HDLDService _ns_hosonhansu_HDLDSrv;

		private readonly nhibernateCor.IService.Ins_hosonhansu_GiaDinhService _ns_hosonhansu_GDSrv;

		private readonly nhibernateCor.IService.Ins_chucvuService _ns_chucvuService;

		private readonly nhibernateCor.IService.Idm_huyenService IdmHuyenService;

		private readonly nhibernateCor.IService.Idm_xaService IdmXaService;

		private readonly nhibernateCor.IService.Idm_thonService IdmThonService;

		private readonly nhibernateCor.IService.Idm_benhvienService IdmBenhVienService;

		private PropertyDefault<ns_hosonhansu_Luong> map_luong;

		private PropertyDefault<ns_hosonhansu_HDLD> map_HDLD;

		private List<ThanhVien_595> listThanhVien595;

		private Infragistics.Win.ValueList list;

		private ValueList _vlst_dmTinhAll;

		private ValueList _vlst_dmHuyenAll;

		private ValueList _vlst_dmXaAll;

		private ValueList _vlst_dmBenhVienAll;

		private List<dm_huyen> dmHuyen;

		private List<dm_xa> dmXa;

		private List<dm_benhvien> dmBenhVien;

		private List<ns_hosonhansu> lstHSNS;

		private List<ThanhVien_595> lstThanhVien;

		private string ThongTinCongTyID;

		private IContainer components;

		private Panel panel4;

		private Panel panel2;

		private Infragistics.Win.Misc.UltraPanel ultraPanel2;

		private Infragistics.Win.Misc.UltraButton btSelectFile;

		private Infragistics.Win.Misc.UltraButton btSave;

		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		private UltraGrid ugDanhSach;

		public FrmImportSMS_NSHSNV_V2()
		{
			this.map = new PropertyDefault<ns_hosonhansu>();
			this.mapGiaDinh = new PropertyDefault<ns_hosonhansu_GiaDinh>();
			this.map_luong = new PropertyDefault<ns_hosonhansu_Luong>();
			this.map_HDLD = new PropertyDefault<ns_hosonhansu_HDLD>();
			this.listThanhVien595 = new List<ThanhVien_595>();
			this.list = new ValueList();
			this._vlst_dmTinhAll = CaseClass.VlstTinhsAll();
			this._vlst_dmHuyenAll = CaseClass.Vlstdm_huyenAlls();
			this._vlst_dmXaAll = CaseClass.Vlstdm_xaAlls();
			this._vlst_dmBenhVienAll = CaseClass.Vlstdm_benhvienAlls();
			this.lstThanhVien = new List<ThanhVien_595>();
			// The company ID is read once here, so this form keeps using it even if the logged-in
			// company changes later.
			this.ThongTinCongTyID = DangNhap.ThongTinCongTy.ID;
			this.components = null;
			// Must run before the event wiring below, since those lines dereference ugDanhSach.
			this.InitializeComponent();
			this._ns_hosonhansuSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansuService>();
			this._Ins_phongbanService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_phongbanService>();
			this._ns_hosonhansu_LuongSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_LuongService>();
			this._ns_hosonhansu_HDLDSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_HDLDService>();
			this._ns_hosonhansu_GDSrv = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_hosonhansu_GiaDinhService>();
			this._ns_chucvuService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ins_chucvuService>();
			this.IdmHuyenService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_huyenService>();
			this.IdmXaService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_xaService>();
			this.IdmThonService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_thonService>();
			this.IdmBenhVienService = nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Idm_benhvienService>();
			this._validateHighlight = new ValidateHighlight();
			this.InputValidate = new Dictionary<string, InputType>();
			// Loads the company's records once as a snapshot; database changes made after the form
			// opens are not reflected in lstHSNS.
			this.lstHSNS = Enumerable.ToList<ns_hosonhansu>(this._ns_hosonhansuSrv.Get_Alls(this.ThongTinCongTyID));
			this.ugDanhSach.InitializeLayout += ugDanhSach_InitializeLayout;
			this.ugDanhSach.Error += ugDanhSach_Error;
			this.ugDanhSach.CellDataError += ugDanhSach_CellDataError;
			this.ugDanhSach.Dock = DockStyle.Fill;
		}

		private void ugDanhSach_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			// Only multi-cell operation errors are handled; any other error type is left to the
			// grid's default behaviour.
			if (e.ErrorType != ErrorType.MultiCellOperation)
			{
				return;
			}
			UltraGridCell errorCell = e.MultiCellOperationErrorInfo.ErrorCell;
			// Cancelling suppresses the grid's own error display for every failing cell in the
			// operation.
			e.Cancel = true;
			// The message appears only when the failing cell is in the row of the last selected
			// cell, and at least one cell must be selected. An operation spanning several rows
			// therefore gives one dialog, not one per row. For example, with rows 3 to 5 selected,
			// errors on rows 3 and 4 stay silent and an error on row 5 shows the box.
			if (((Infragistics.Shared.SparseCollectionBase)this.ugDanhSach.Selected.Cells).Count > 0 && errorCell != null && errorCell.Row.Index == this.ugDanhSach.Selected.Cells[((Infragistics.Shared.SparseCollectionBase)this.ugDanhSach.Selected.Cells).Count - 1].Row.Index)
			{
				e.ErrorText = tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1241492);
				MessageBox.Show(e.ErrorText, tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1241566), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			try
			{
				// A rejected value raises no Error event, and the cell leaves edit mode instead of
				// keeping the user in it.
				e.RaiseErrorEvent = false;
				e.StayInEditMode = false;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void AddValidate(string nameColumn, InputType typeValidate)
		{
			// The first registration for a column wins; a later call with a different type for the
			// same column is ignored.
			if (!this.InputValidate.ContainsKey(nameColumn))
			{
				this.InputValidate.Add(nameColumn, typeValidate);
			}
		}
	}
}
