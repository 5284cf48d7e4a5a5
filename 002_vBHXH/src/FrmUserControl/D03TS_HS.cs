/*
 * Edits one D03-TS record: a header with month, year, participant group, minimum wage and support
 * rate, plus a grid of person rows stored under the same IdRef with type "D03TS_HS". LoadData
 * caches provinces and staff records before it runs the base load; LoadMaster and LoadDetail fill
 * the header and the grid. Any edit to a row ticks its hidden checkbox. SaveDetail reads that
 * checkbox to decide which saved rows to update. Entering a staff code in Ma fills the rest of the
 * row from the cached staff list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public class D03TS_HS : FunctionControlHasGrid
	{
		/// <summary>
		/// Set by ValidateData; true when both the grid check and the participant-group text check
		/// pass.
		/// </summary>
		public bool ValidData
		{
			get;
			private set;
		}

		/// <summary>
		/// Used only by LoadMaster as the default month when no header record exists yet; Nam plays
		/// the same role for the year.
		/// </summary>
		public int Thang
		{
			get;
			set;
		}

		public int Nam
		{
			get;
			set;
		}

		/// <summary>
		/// Services come from the IoC container. The AfterCellUpdate handler is attached here
		/// rather than in InitializeComponent, so it is live for every grid the designer builds.
		/// </summary>
		public D03TS_HS()
		{
			this.uc_NhanSu = new UltraCombo();
			this.components = null;
			this.InitializeComponent();
			this._hs_D03TS_dtSrv = IoC.Resolve<Ihs_D03TS_dtService>();
			this._hs_D03TS_msSrv = IoC.Resolve<Ihs_D03TS_msService>();
			this._tinhSrv = IoC.Resolve<Idm_tinhService>();
			this._ns_hosonhansuSrv = IoC.Resolve<Ins_hosonhansuService>();
			this._validateHighlight = new ValidateHighlight();
			this.ugDanhSach.AfterCellUpdate += new CellEventHandler(this.ugDanhSach_AfterCellUpdate);
		}

		private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
		{
			// Any edit to a visible cell other than STT ticks the row's checkbox. SaveDetail
			// updates an existing row only when this box is ticked, so edits to a saved row would
			// otherwise be dropped.
			if (e.Cell.Column.Key != "STT" && e.Cell != null && e.Cell.Row.Cells["checkbox"] != null && !e.Cell.Column.Hidden && !(bool)e.Cell.Row.Cells["checkbox"].Value)
			{
				e.Cell.Row.Cells["checkbox"].Value = true;
			}
		}

		/// <summary>
		/// Fills the province drop-down and the staff cache used by the Ma column. A null or empty
		/// province list leaves uc_TinhThanhPho unset, and a null staff list leaves _nhansu
		/// unchanged.
		/// </summary>
		private void LoadUltraCombo()
		{
			try
			{
				IList<dm_tinh> list = this._tinhSrv.Get_All();
				if (list != null && list.Count > 0)
				{
					this.uc_TinhThanhPho = base.CreateUltraCombo(list, "Ten", "Id");
				}
				IList<ns_hosonhansu> list2 = this._ns_hosonhansuSrv.Get_All();
				if (list2 != null)
				{
					this._nhansu = list2.ToList<ns_hosonhansu>();
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Runs the same detail query as LoadDetail, filtered by the "D03TS_HS" record type.
		/// </summary>
		public IList<hs_D03TS_dt> GetList(int idRef)
		{
			return this._hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(idRef, "D03TS_HS");
		}

		/// <summary>
		/// Defines the grid schema. Column keys must match the entity properties, because CreateRow
		/// and CreateEntity copy values by name, with STT excluded.
		/// </summary>
		public override DataTable GetTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("IdRef", typeof(int)).DefaultValue = 0;
			DataColumn dataColumn = dataTable.Columns.Add("STT", typeof(int));
			dataColumn.DefaultValue = 0;
			dataColumn.Caption = "STT";
			dataTable.Columns.Add("Ma", typeof(string)).Caption = "Mã";
			dataColumn = dataTable.Columns.Add("HoTen", typeof(string));
			dataColumn.Caption = "Họ Tên";
			// Links the column to a staff-record property through Map_Column. These links are how
			// a chosen staff code can populate the row.
			DataTableProcess.Map_Property<string>(dataColumn, new Action<string, string>(Map_Column), (ns_hosonhansu x) => x.HovaTen);
			dataColumn = dataTable.Columns.Add("NgayHieuLuc", typeof(DateTime));
			dataColumn.Caption = "Ngày hiệu lực";
			DataTableProcess.Map_Property<string>(dataColumn, new Action<string, string>(Map_Column), (ns_hosonhansu x) => x.NgaySinh);
			dataColumn = dataTable.Columns.Add("GioiTinh", typeof(int));
			dataColumn.Caption = "Giới tính";
			DataTableProcess.Map_Property<int>(dataColumn, new Action<string, string>(Map_Column), (ns_hosonhansu x) => x.GioiTinh);
			dataTable.Columns.Add("Cap1", typeof(string)).Caption = "Cấp 1";
			dataTable.Columns.Add("Cap2", typeof(string)).Caption = "Cấp 2";
			dataColumn = dataTable.Columns.Add("NoiKcbBD", typeof(string));
			dataColumn.Caption = "Mã KCBBD";
			DataTableProcess.Map_Property<string>(dataColumn, new Action<string, string>(Map_Column), (ns_hosonhansu x) => x.NoiKhamChuaBenh);
			dataTable.Columns.Add("TyLeNsdd", typeof(int)).Caption = "TyLeNsd";
			dataTable.Columns.Add("TuThang", typeof(DateTime)).Caption = "TuThang";
			dataTable.Columns.Add("MauSoKhaiSinh", typeof(string)).Caption = "Số GKS";
			dataColumn = dataTable.Columns.Add("IsAdd", typeof(bool));
			dataColumn.DefaultValue = false;
			dataColumn.Caption = "IsAdd";
			// The default stamps every new row with this record type, which the detail queries and
			// deletes filter on.
			dataTable.Columns.Add("LoaiHoSo", typeof(string)).DefaultValue = "D03TS_HS";
			dataTable.Columns.Add("checkbox", typeof(bool)).DefaultValue = false;
			return dataTable;
		}

		/// <summary>
		/// The caches must exist before the base load runs, because the grid layout handler binds
		/// them to the Cap1 and Ma columns. The base load is marshalled onto the control's thread
		/// with Invoke.
		/// </summary>
		protected override void LoadData()
		{
			try
			{
				this.LoadUltraCombo();
				base.Invoke(new Action(delegate
				{
					base.LoadData();
				}));
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		protected override void LoadDetail()
		{
			try
			{
				// int.Parse throws on an empty or non-numeric IdRef; the catch shows the error and
				// leaves the grid unbound.
				IList<hs_D03TS_dt> all_hs_d03tsdt_ByIDRef = this._hs_D03TS_dtSrv.GetAll_hs_d03tsdt_ByIDRef(int.Parse(this.IdRef), "D03TS_HS");
				DataTable table = this.GetTable();
				foreach (hs_D03TS_dt ins in all_hs_d03tsdt_ByIDRef)
				{
					DataRow dataRow = table.CreateRow(ins, new string[]
					{
						"STT"
					});
					// Loaded rows start unticked, so they count as unchanged until a cell is
					// edited.
					dataRow["checkbox"] = false;
					table.Rows.Add(dataRow);
				}
				this.ugDanhSach.DataSource = table;
				this.Stt();
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		protected override void LoadMaster()
		{
			try
			{
				// The returned header is read before its ID is checked, so this relies on the
				// service returning an object even when nothing is saved. An ID of zero or less
				// then means new, and defaults replace the loaded text.
				hs_D03TS_ms hs_D03TS_ms = this._hs_D03TS_msSrv.Load_hs_d03ts_ms(this.IdRef, 1);
				this.txtThang.Text = hs_D03TS_ms.ThangTinhThue;
				this.txtNam.Text = hs_D03TS_ms.NamTinhThue;
				this.txtDoiTuongThamGia.Text = hs_D03TS_ms.DoiTuongThamGia;
				// Stored as strings; an empty value becomes "0" before parsing.
				this.txtLuongToiThieuChung.Value = decimal.Parse(string.IsNullOrEmpty(hs_D03TS_ms.LuongToiThieu) ? "0" : hs_D03TS_ms.LuongToiThieu);
				this.txtTyLeNSHoTro.Value = decimal.Parse(string.IsNullOrEmpty(hs_D03TS_ms.TyLeNSHoTro) ? "0" : hs_D03TS_ms.TyLeNSHoTro);
				if (hs_D03TS_ms.ID <= 0)
				{
					this.txtThang.Text = this.Thang.ToString();
					this.txtNam.Text = this.Nam.ToString();
					this.txtDoiTuongThamGia.Text = "Bà mẹ DTTS thuộc hộ nghèo, cận nghèo, ở miền núi, hải đảo vùng sâu, vùng xa";
					this.txtLuongToiThieuChung.Value = 1150000;
					this.txtTyLeNSHoTro.Value = 30;
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Sorts grid rows by ID and checkbox. Rows with ID &gt; 0 that are ticked are updated,
		/// rows with ID &lt;= 0 are added, and rows with ID &gt; 0 that are unticked are skipped.
		/// For example, rows with IDs 5 (ticked), 7 (unticked) and 0 give one update, one insert
		/// and nothing for 7. The IDs queued in IdDelete are removed afterwards. Any exception
		/// returns false.
		/// </summary>
		protected override bool SaveDetail()
		{
			try
			{
				List<hs_D03TS_dt> list = new List<hs_D03TS_dt>();
				List<hs_D03TS_dt> list2 = new List<hs_D03TS_dt>();
				DataTable dataTable = (DataTable)this.ugDanhSach.DataSource;
				foreach (DataRow dataRow in dataTable.Rows)
				{
					PropertyDefault<hs_D03TS_dt> propertyDefault = new PropertyDefault<hs_D03TS_dt>();
					// Every entity is stamped with the current IdRef, whatever the row's own IdRef
					// cell holds.
					propertyDefault.Add<int>((hs_D03TS_dt x) => x.IdRef, int.Parse(this.IdRef));
					hs_D03TS_dt hs_D03TS_dt = dataRow.CreateEntity(propertyDefault, new string[]
					{
						"STT"
					});
					if (hs_D03TS_dt.ID > 0 && (bool)dataRow["checkbox"])
					{
						list2.Add(hs_D03TS_dt);
					}
					else if (hs_D03TS_dt.ID <= 0)
					{
						list.Add(hs_D03TS_dt);
					}
				}
				if (list2.Count > 0)
				{
					this._hs_D03TS_dtSrv.Update_hs_d03ts_dt(list2);
				}
				if (list.Count > 0)
				{
					this._hs_D03TS_dtSrv.Add_hs_d03ts_dt(list);
				}
				this._hs_D03TS_dtSrv.Delete(this.IdDelete, "D03TS_HS");
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				return false;
			}
			return true;
		}

		protected override bool SaveMaster()
		{
			try
			{
				// Reloads the header so that its ID decides between insert and update. Values are
				// taken from the controls, and the wage and rate are stored as strings.
				hs_D03TS_ms hs_D03TS_ms = this._hs_D03TS_msSrv.Load_hs_d03ts_ms(this.IdRef, 1);
				hs_D03TS_ms.IdRef = int.Parse(this.IdRef);
				hs_D03TS_ms.ThangTinhThue = this.txtThang.Text;
				hs_D03TS_ms.NamTinhThue = this.txtNam.Text;
				hs_D03TS_ms.DoiTuongThamGia = this.txtDoiTuongThamGia.Text.Trim();
				hs_D03TS_ms.LuongToiThieu = this.txtLuongToiThieuChung.Value.ToString();
				hs_D03TS_ms.TyLeNSHoTro = this.txtTyLeNSHoTro.Value.ToString();
				hs_D03TS_ms.LoaiHoSo = "D03TS_HS";
				if (hs_D03TS_ms.ID <= 0)
				{
					this._hs_D03TS_msSrv.Add_hs_d03ts_ms(hs_D03TS_ms);
				}
				else
				{
					this._hs_D03TS_msSrv.Update_hs_d03ts_ms(hs_D03TS_ms);
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes both the header and all "D03TS_HS" detail rows for IdRef. An empty IdRef does
		/// nothing and still returns true.
		/// </summary>
		protected override bool Delete()
		{
			bool result = true;
			try
			{
				if (!string.IsNullOrEmpty(this.IdRef))
				{
					this._hs_D03TS_msSrv.Delete_hs_d03ts_ms(int.Parse(this.IdRef), 1);
					this._hs_D03TS_dtSrv.DeleteAll_hs_d03ts_dt(int.Parse(this.IdRef), "D03TS_HS");
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true even when the grid deletion threw.
		/// </summary>
		protected override bool DeleteRow()
		{
			try
			{
				this.DeleteRowGrid(this.ugDanhSach);
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
			return true;
		}

		/// <summary>
		/// The row count is read before AddNew, so with 3 existing rows the new row gets STT 4. The
		/// cursor is then placed in Ma for typing.
		/// </summary>
		protected override bool InsertRow()
		{
			int count = this.ugDanhSach.Rows.Count;
			UltraGridRow ultraGridRow = this.ugDanhSach.DisplayLayout.Bands[0].AddNew();
			ultraGridRow.Cells["IdRef"].Value = 0;
			ultraGridRow.Cells["STT"].Value = count + 1;
			ultraGridRow.Cells["IdRef"].Value = 0;
			ultraGridRow.Cells["IsAdd"].Value = false;
			ultraGridRow.Cells["Ma"].Activate();
			this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
			return true;
		}

		protected override void Stt()
		{
			base.CapNhatStt(this.ugDanhSach);
		}

		/// <summary>
		/// The result is inverted: true means at least one check failed, and false means the data
		/// passed. ValidData holds the positive result.
		/// </summary>
		public bool ValidateData()
		{
			try
			{
				bool flag = true;
				this.ValidData = (this._validateHighlight.UltraGridError(this.ugDanhSach, new List<InputType>
				{
					InputType.IsString,
					InputType.IsString,
					InputType.IsDate,
					InputType.IsDate,
					InputType.IsCombo,
					InputType.IsString,
					InputType.IsDate,
					InputType.NotCheck,
					InputType.IsDate,
					InputType.NotCheck,
					InputType.IsCombo,
					InputType.IsDate,
					InputType.IsString
				}) && this._validateHighlight.TextBox(new Dictionary<Control, InputType>
				{
					{
						this.txtDoiTuongThamGia,
						InputType.IsString
					}
				}));
				if (this.ValidData)
				{
					flag = false;
				}
				return flag;
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				return false;
			}
		}

		private void ugDSHSSVThamGiaBHYT_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			// Suppresses the grid's own confirm prompt when rows are deleted.
			e.DisplayPromptMsg = false;
		}

		/// <summary>
		/// Delegates to the base import using IdRef as the key column, and always reports success.
		/// </summary>
		public override bool NapDuLIeu(DataTable dtResult, bool checkRadio)
		{
			try
			{
				this.NapDuLieu(dtResult, checkRadio, this.ugDanhSach, "IdRef");
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
			return true;
		}

		/// <summary>
		/// Hides the key and type columns and locks STT because it is renumbered. It also applies a
		/// dd/mm/yyyy mask to both date columns. Cap1 is bound to the province combo with
		/// DropDownValidate, so only listed provinces are accepted, and Ma gets the staff value
		/// list.
		/// </summary>
		private void ugDSHSSVThamGiaBHYT_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				UltraGridBand band = e.Layout.Bands[0];
				band.Columns["IdRef"].Hidden = true;
				band.Columns["LoaiHoSo"].Hidden = true;
				band.Columns["STT"].CellActivation = Activation.Disabled;
				band.Columns["NgayHieuLuc"].MaskInput = MainResource.txtddmmyyyy;
				band.Columns["TuThang"].MaskInput = MainResource.txtddmmyyyy;
				band.Columns["TyLeNsdd"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
				band.Columns["Cap1"].EditorComponent = this.uc_TinhThanhPho;
				band.Columns["Cap1"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
				this.uc_TinhThanhPho.Rows.Band.Columns["Ten"].Width = 150;
				this.uc_TinhThanhPho.DropDownWidth = 0;
				band.Columns["Ma"].GetValueListNhanSu(this._nhansu, false);
				band.Override.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
				band.Override.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				band.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				this.ugDanhSach.FixGrid(true, false);
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		private bool CheckNumber(KeyPressEventArgs e)
		{
			return !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
		}

		private bool CheckNumberDecimal(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (!(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) || e.KeyChar == '.')
				{
					TextBox textBox = sender as TextBox;
					return textBox != null && (e.KeyChar == '.' && textBox.Text.IndexOf('.') > -1);
				}
				return false;
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
				return false;
			}
		}

		private void textBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = this.CheckNumber(e);
		}

		private void textBoxNumberDecimal_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = this.CheckNumberDecimal(sender, e);
		}

		private void ugDSHSSVThamGiaBHYT_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				switch (e.KeyCode)
				{
				case Keys.Left:
					this.ugDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
					this.ugDanhSach.PerformAction(UltraGridAction.PrevCellByTab, false, false);
					e.Handled = true;
					this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
					break;
				case Keys.Up:
					this.ugDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
					this.ugDanhSach.PerformAction(UltraGridAction.AboveCell, false, false);
					e.Handled = true;
					this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
					break;
				case Keys.Right:
					this.ugDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
					this.ugDanhSach.PerformAction(UltraGridAction.NextCellByTab, false, false);
					e.Handled = true;
					this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
					break;
				case Keys.Down:
					this.ugDanhSach.PerformAction(UltraGridAction.ExitEditMode, false, false);
					this.ugDanhSach.PerformAction(UltraGridAction.BelowCell, false, false);
					e.Handled = true;
					this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode, false, false);
					break;
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Cells[2] is Ma, the third column in GetTable after IdRef and STT.
		/// </summary>
		public override void FocusElement()
		{
			if (this.ugDanhSach.Rows.Count > 0)
			{
				this.ugDanhSach.Rows[0].Cells[2].Activate();
				this.ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// After a Ma cell leaves edit mode, the first cached staff record with that code fills the
		/// row. An unknown code leaves the row unchanged.
		/// </summary>
		private void ugDSHSSVThamGiaBHYT_AfterExitEditMode(object sender, EventArgs e)
		{
			try
			{
				if (this.ugDanhSach.ActiveCell.Column.Key == "Ma")
				{
					object obj = this.ugDanhSach.ActiveCell.Value;
					if (obj != null)
					{
						if (this._nhansu != null)
						{
							ns_hosonhansu ins = this._nhansu.FirstOrDefault((ns_hosonhansu bv) => bv.Ma == obj.ToString());
							if (ins != null)
							{
								this.ugDanhSach.Rows[this.ugDanhSach.ActiveCell.Row.Index].Fill_Data(ins, this.MapTableName);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		/// <summary>
		/// Bad cell input raises no error message and the cell leaves edit mode.
		/// </summary>
		private void ugDSHSSVThamGiaBHYT_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			try
			{
				e.RaiseErrorEvent = false;
				e.StayInEditMode = false;
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The header panel docks at the top, 150 pixels high, and the grid fills the rest. Month
		/// and year are read-only, so only LoadMaster sets them.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ugDanhSach = new UltraGrid();
			this.panel1 = new Panel();
			this.txtTyLeNSHoTro = new UltraMaskedEdit();
			this.txtLuongToiThieuChung = new UltraMaskedEdit();
			this.label7 = new UltraLabel();
			this.label8 = new UltraLabel();
			this.label6 = new UltraLabel();
			this.label5 = new UltraLabel();
			this.txtDoiTuongThamGia = new UltraTextEditor();
			this.label4 = new UltraLabel();
			this.txtNam = new UltraTextEditor();
			this.label3 = new UltraLabel();
			this.txtThang = new UltraTextEditor();
			this.label2 = new UltraLabel();
			this.label1 = new UltraLabel();
			((ISupportInitialize)this.ugDanhSach).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.txtDoiTuongThamGia).BeginInit();
			((ISupportInitialize)this.txtNam).BeginInit();
			((ISupportInitialize)this.txtThang).BeginInit();
			base.SuspendLayout();
			this.ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			this.ugDanhSach.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			this.ugDanhSach.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ugDanhSach.Dock = DockStyle.Fill;
			this.ugDanhSach.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ugDanhSach.Location = new Point(0, 150);
			this.ugDanhSach.Name = "ugDanhSach";
			this.ugDanhSach.Size = new Size(864, 358);
			this.ugDanhSach.TabIndex = 6;
			this.ugDanhSach.InitializeLayout += this.ugDSHSSVThamGiaBHYT_InitializeLayout;
			this.ugDanhSach.AfterExitEditMode += this.ugDSHSSVThamGiaBHYT_AfterExitEditMode;
			this.ugDanhSach.BeforeRowsDeleted += this.ugDSHSSVThamGiaBHYT_BeforeRowsDeleted;
			this.ugDanhSach.CellDataError += this.ugDSHSSVThamGiaBHYT_CellDataError;
			this.panel1.Controls.Add(this.txtTyLeNSHoTro);
			this.panel1.Controls.Add(this.txtLuongToiThieuChung);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.txtDoiTuongThamGia);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.txtNam);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txtThang);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(864, 150);
			this.panel1.TabIndex = 20;
			this.txtTyLeNSHoTro.Anchor = AnchorStyles.None;
			appearance.TextHAlignAsString = "Right";
			this.txtTyLeNSHoTro.Appearance = appearance;
			this.txtTyLeNSHoTro.EditAs = EditAsType.Integer;
			this.txtTyLeNSHoTro.InputMask = "nnn";
			this.txtTyLeNSHoTro.Location = new Point(701, 122);
			this.txtTyLeNSHoTro.Name = "txtTyLeNSHoTro";
			this.txtTyLeNSHoTro.Size = new Size(100, 20);
			this.txtTyLeNSHoTro.TabIndex = 33;
			this.txtTyLeNSHoTro.Text = "30";
			this.txtLuongToiThieuChung.Anchor = AnchorStyles.None;
			appearance2.TextHAlignAsString = "Right";
			this.txtLuongToiThieuChung.Appearance = appearance2;
			this.txtLuongToiThieuChung.EditAs = EditAsType.PositiveInteger;
			this.txtLuongToiThieuChung.InputMask = "nnnnnnnnnnn";
			this.txtLuongToiThieuChung.Location = new Point(170, 122);
			this.txtLuongToiThieuChung.Name = "txtLuongToiThieuChung";
			this.txtLuongToiThieuChung.Size = new Size(259, 20);
			this.txtLuongToiThieuChung.TabIndex = 32;
			this.txtLuongToiThieuChung.Text = "1150000";
			this.label7.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label7.AutoSize = true;
			this.label7.Font = new Font("Arial", 9f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			this.label7.Location = new Point(756, 12);
			this.label7.Name = "label7";
			this.label7.Size = new Size(105, 18);
			this.label7.TabIndex = 31;
			this.label7.Text = "Loại: D03-TS";
			this.label8.Anchor = AnchorStyles.None;
			this.label8.AutoSize = true;
			this.label8.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label8.Location = new Point(801, 124);
			this.label8.Name = "label8";
			this.label8.Size = new Size(16, 20);
			this.label8.TabIndex = 29;
			this.label8.Text = "%";
			this.label6.Anchor = AnchorStyles.None;
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.Location = new Point(586, 124);
			this.label6.Name = "label6";
			this.label6.Size = new Size(108, 20);
			this.label6.TabIndex = 29;
			this.label6.Text = "Tỷ lệ NSD đóng";
			this.label5.Anchor = AnchorStyles.None;
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(18, 124);
			this.label5.Name = "label5";
			this.label5.Size = new Size(152, 20);
			this.label5.TabIndex = 27;
			this.label5.Text = "Lương tối thiểu chung";
			this.txtDoiTuongThamGia.Anchor = AnchorStyles.None;
			this.txtDoiTuongThamGia.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtDoiTuongThamGia.Location = new Point(170, 85);
			this.txtDoiTuongThamGia.Name = "txtDoiTuongThamGia";
			this.txtDoiTuongThamGia.Size = new Size(631, 27);
			this.txtDoiTuongThamGia.TabIndex = 3;
			this.txtDoiTuongThamGia.Text = "Bà mẹ DTTS thuộc hộ nghèo, cận nghèo, ở miền núi, hải đảo vùng sâu, vùng xa";
			this.label4.Anchor = AnchorStyles.None;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.Location = new Point(18, 88);
			this.label4.Name = "label4";
			this.label4.Size = new Size(136, 20);
			this.label4.TabIndex = 25;
			this.label4.Text = "Đối tượng tham gia";
			this.txtNam.Anchor = AnchorStyles.None;
			this.txtNam.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtNam.Location = new Point(470, 44);
			this.txtNam.Name = "txtNam";
			this.txtNam.ReadOnly = true;
			this.txtNam.Size = new Size(57, 27);
			this.txtNam.TabIndex = 2;
			this.label3.Anchor = AnchorStyles.None;
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(429, 47);
			this.label3.Name = "label3";
			this.label3.Size = new Size(39, 20);
			this.label3.TabIndex = 23;
			this.label3.Text = "Năm";
			this.txtThang.Anchor = AnchorStyles.None;
			this.txtThang.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtThang.Location = new Point(380, 44);
			this.txtThang.Name = "txtThang";
			this.txtThang.ReadOnly = true;
			this.txtThang.Size = new Size(49, 27);
			this.txtThang.TabIndex = 1;
			this.label2.Anchor = AnchorStyles.None;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(329, 47);
			this.label2.Name = "label2";
			this.label2.Size = new Size(49, 20);
			this.label2.TabIndex = 21;
			this.label2.Text = "Tháng";
			this.label1.Anchor = AnchorStyles.None;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Arial", 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(227, 12);
			this.label1.Name = "label1";
			this.label1.Size = new Size(427, 35);
			this.label1.TabIndex = 20;
			this.label1.Text = "DS HỌ SƠ THAM GIA BẢO HIỂM Y TẾ";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.ugDanhSach);
			base.Controls.Add(this.panel1);
			base.Name = "D03TS_HS";
			base.Size = new Size(864, 508);
			((ISupportInitialize)this.ugDanhSach).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.txtDoiTuongThamGia).EndInit();
			((ISupportInitialize)this.txtNam).EndInit();
			((ISupportInitialize)this.txtThang).EndInit();
			base.ResumeLayout(false);
		}

		private readonly Ihs_D03TS_dtService _hs_D03TS_dtSrv;

		private readonly Ihs_D03TS_msService _hs_D03TS_msSrv;

		private readonly Idm_tinhService _tinhSrv;

		private readonly ValidateHighlight _validateHighlight;

		private readonly Ins_hosonhansuService _ns_hosonhansuSrv;

		/// <summary>
		/// Staff cache filled by LoadUltraCombo and read by the Ma value list and the auto-fill
		/// handler. It stays null if the service returns null.
		/// </summary>
		private List<ns_hosonhansu> _nhansu;

		private UltraCombo uc_NhanSu;

		/// <summary>
		/// Province drop-down used as the editor for Cap1.
		/// </summary>
		private UltraCombo uc_TinhThanhPho;

		private IContainer components;

		private UltraGrid ugDanhSach;

		private Panel panel1;

		private UltraLabel label7;

		private UltraLabel label6;

		private UltraLabel label5;

		private UltraTextEditor txtDoiTuongThamGia;

		private UltraLabel label4;

		private UltraTextEditor txtNam;

		private UltraLabel label3;

		private UltraTextEditor txtThang;

		private UltraLabel label2;

		private UltraLabel label1;

		private UltraLabel label8;

		private UltraMaskedEdit txtTyLeNSHoTro;

		private UltraMaskedEdit txtLuongToiThieuChung;
	}
}
