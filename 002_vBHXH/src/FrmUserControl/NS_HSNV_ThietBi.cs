/*
 * Shows one employee's equipment records in an editable grid and writes the changes back through a
 * service resolved from IoC. LoadDetail builds the table from GetTable, fills it from
 * Get_ByIDNhanVien and binds it to the grid, with every row's OK flag cleared. Editing a visible
 * cell sets OK on that row. SaveObj first deletes the ids in IdDelete, then sends new rows and
 * edited rows to AddOrUpdate. ResetAttr then clears the pending lists and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public class NS_HSNV_ThietBi : BaseGridNhanSu
	{
		private readonly Ins_hosonhansu_ThietBiService _iNsHosonhansuThietBiService;
		/// <summary>
		/// Rebuilt at the start of each save, so it only ever holds the rows picked during the
		/// latest SaveObj call.
		/// </summary>
		private IList<ns_hosonhansu_ThietBi> _addOrUpdateList;
		private readonly PropertyDefault<ns_hosonhansu_ThietBi> _mapName;
		/// <summary>
		/// Used only for loading; SaveObj stamps rows with its own idNhanVien argument.
		/// </summary>
		private readonly int _nhanvienId;
		private IContainer components;
		private UltraGrid ugDanhSach;
		private UltraPanel ultraPanel1;
		private UltraButton btXoa;
		private UltraButton btThemMoi;
		private UltraPanel ultraPanel2;

		public NS_HSNV_ThietBi(int nvid)
		{
			_addOrUpdateList = new List<ns_hosonhansu_ThietBi>();
			_mapName = new PropertyDefault<ns_hosonhansu_ThietBi>();
			components = null;
			_nhanvienId = nvid;
			InitializeComponent();
			_iNsHosonhansuThietBiService = IoC.Resolve<Ins_hosonhansu_ThietBiService>();
			// These handlers are attached after InitializeComponent because the grid is created
			// there.
			ugDanhSach.AfterCellUpdate += UgDanhSach_AfterCellUpdate;
			ugDanhSach.AfterRowInsert += UgDanhSach_AfterRowInsert;
			LoadForm();
		}

		public override bool XoaDong()
		{
			if (ugDanhSach.Rows.Count > 0)
			{
				DeleteRowGrid(ugDanhSach);
			}
			// Returns false whether or not a row was deleted.
			return false;
		}

		/// <summary>
		/// ID and HSNV_ID use literal column names, while the entity columns take their names from
		/// _mapName.NameProperty, the same names this class uses to look up cells. OK is a change
		/// flag that defaults to false.
		/// </summary>
		public override DataTable GetTable()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ID", typeof(int));
			dataTable.Columns.Add("HSNV_ID", typeof(int));
			dataTable.Columns.Add(_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TenThietBi), typeof(string));
			dataTable.Columns.Add(_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.NgayGiao), typeof(DateTime));
			// SoLuong is stored as a string even though the grid shows it with a non-negative
			// integer spinner.
			dataTable.Columns.Add(_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.SoLuong), typeof(string));
			dataTable.Columns.Add(_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TrangThai), typeof(string));
			dataTable.Columns.Add(_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.Index), typeof(int));
			DataColumn dataColumn = dataTable.Columns.Add("OK", typeof(bool));
			dataColumn.DefaultValue = false;
			return dataTable;
		}

		protected override void LoadDetail()
		{
			DataTable table = GetTable();
			try
			{
				IList<ns_hosonhansu_ThietBi> list = _iNsHosonhansuThietBiService.Get_ByIDNhanVien(_nhanvienId);
				if (list != null)
				{
					foreach (ns_hosonhansu_ThietBi item in list)
					{
						DataRow dataRow = DataTableProcess.CreateRow(table, item);
						// Clearing OK marks loaded rows as unchanged, so SaveObj skips them unless
						// a cell is edited.
						dataRow["OK"] = false;
						table.Rows.Add(dataRow);
					}
				}
				ugDanhSach.DataSource = table;
			}
			catch (Exception ex)
			{
				// If the load fails, the grid keeps whatever DataSource it had before.
				FormatProcess.ShowException(ex, false, "");
			}
		}

		public override bool ValidateData()
		{
			// Always returns false.
			return false;
		}

		public bool SaveObj(int idNhanVien)
		{
			try
			{
				// Deletes are sent before adds and updates.
				if (IdDelete.Count > 0)
				{
					_iNsHosonhansuThietBiService.Delete(IdDelete);
				}
				DataTable dataTable = (DataTable)ugDanhSach.DataSource;
				_addOrUpdateList = new List<ns_hosonhansu_ThietBi>();
				foreach (DataRow row in dataTable.Rows)
				{
					ns_hosonhansu_ThietBi nsHosonhansuThietBi = DataTableProcess.CreateEntity(row, _mapName);
					// For example, a row with ID 5 and OK true is updated, a row with ID 5 and OK
					// false is skipped, and a row with ID 0 is added whatever its OK value.
					if (ConvertProcess.CastInt(row[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.ID)]) > 0 && ConvertProcess.CastBool(row["OK"]))
					{
						nsHosonhansuThietBi.MaNhanVien = idNhanVien;
						_addOrUpdateList.Add(nsHosonhansuThietBi);
					}
					else if (ConvertProcess.CastInt(row[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.ID)]) <= 0)
					{
						nsHosonhansuThietBi.MaNhanVien = idNhanVien;
						_addOrUpdateList.Add(nsHosonhansuThietBi);
					}
				}
				if (_addOrUpdateList.Count > 0)
				{
					_iNsHosonhansuThietBiService.AddOrUpdate(_addOrUpdateList);
				}
				// Reloading from the service makes the grid show the stored rows again.
				ResetAttr();
				return true;
			}
			catch (Exception)
			{
				// Any exception is swallowed. IdDelete is left as it was and the grid is not
				// reloaded.
				return false;
			}
		}

		protected override bool InsertRow()
		{
			try
			{
				// AddNew also raises AfterRowInsert, whose handler applies the same defaults
				// again.
				UltraGridRow ultraGridRow = ugDanhSach.DisplayLayout.Bands[0].AddNew();
				SetValueRowInsert(ultraGridRow);
				ultraGridRow.Cells[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TenThietBi)].Activate();
				ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
				return true;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return false;
			}
		}

		private void SetValueRowInsert(UltraGridRow row)
		{
			row.Cells[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.Index)].Value = 0;
			row.Cells["HSNV_ID"].Value = 0;
			row.Cells["ID"].Value = 0;
			// A new row keeps OK false but is still saved because its ID is 0.
			row.Cells["OK"].Value = false;
		}

		public void ResetAttr()
		{
			_addOrUpdateList = new List<ns_hosonhansu_ThietBi>();
			IdDelete = new List<int>();
			LoadDetail();
		}

		private void ugDanhSach_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			try
			{
				UltraGridBand ultraGridBand = e.Layout.Bands[0];
				ultraGridBand.Columns["ID"].Hidden = true;
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.Index)].Hidden = true;
				// HSNV_ID gets a blank caption, is 40 wide and is disabled further down, so it is
				// shown but cannot be edited.
				ultraGridBand.Columns["HSNV_ID"].Header.Caption = "";
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TenThietBi)].Header.Caption = "Tên trang thiết bị";
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.NgayGiao)].Header.Caption = "Ngày giao";
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.SoLuong)].Header.Caption = "Số lượng";
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TrangThai)].Header.Caption = "Tình trạng";
				ultraGridBand.Override.HeaderAppearance.TextHAlign = HAlign.Center;
				ultraGridBand.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
				ultraGridBand.Columns["HSNV_ID"].CellActivation = Activation.Disabled;
				ultraGridBand.Columns["HSNV_ID"].CellAppearance.BackColor = System.Drawing.Color.LightCyan;
				ultraGridBand.Columns["HSNV_ID"].Width = 40;
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.TenThietBi)].Width = 250;
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.NgayGiao)].Width = 150;
				ultraGridBand.Columns[_mapName.NameProperty((ns_hosonhansu_ThietBi x) => x.SoLuong)].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.IntegerNonNegativeWithSpin;
				((UltraGrid)sender).DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
				e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
				BaseClass.FixGrid((UltraGrid)sender, true, false);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void btnThem_Click(object sender, EventArgs e)
		{
			InsertRow();
		}

		private void btnXoa_Click(object sender, EventArgs e)
		{
			XoaDong();
		}

		private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
		{
			// Setting OK to true raises this event again for the OK cell. The OK-is-false test
			// then stops the recursion. Edits to the hidden ID and Index columns and to HSNV_ID do
			// not mark the row.
			if (e.Cell.Column.Key != "HSNV_ID" && e.Cell != null && e.Cell.Row.Cells["OK"] != null && !e.Cell.Column.Hidden && !ConvertProcess.CastBool(e.Cell.Row.Cells["OK"].Value))
			{
				e.Cell.Row.Cells["OK"].Value = true;
			}
		}

		private void UgDanhSach_AfterRowInsert(object sender, RowEventArgs e)
		{
			SetValueRowInsert(e.Row);
		}

		/// <summary>
		/// Disposes the designer container before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both buttons are created disabled, and the grid's layout handler is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ugDanhSach = new Infragistics.Win.UltraWinGrid.UltraGrid();
			ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			btXoa = new Infragistics.Win.Misc.UltraButton();
			btThemMoi = new Infragistics.Win.Misc.UltraButton();
			ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)ugDanhSach).BeginInit();
			ultraPanel1.ClientArea.SuspendLayout();
			ultraPanel1.SuspendLayout();
			ultraPanel2.ClientArea.SuspendLayout();
			ultraPanel2.SuspendLayout();
			this.SuspendLayout();
			ugDanhSach.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			ugDanhSach.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
			ugDanhSach.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			ugDanhSach.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ugDanhSach.Dock = System.Windows.Forms.DockStyle.Fill;
			ugDanhSach.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			ugDanhSach.Location = new System.Drawing.Point(0, 0);
			ugDanhSach.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			ugDanhSach.Name = "ugDanhSach";
			ugDanhSach.Size = new System.Drawing.Size(651, 443);
			ugDanhSach.TabIndex = 34;
			ugDanhSach.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ugDanhSach_InitializeLayout);
			ultraPanel1.ClientArea.Controls.Add(btXoa);
			ultraPanel1.ClientArea.Controls.Add(btThemMoi);
			ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			ultraPanel1.Location = new System.Drawing.Point(0, 0);
			ultraPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			ultraPanel1.Name = "ultraPanel1";
			ultraPanel1.Size = new System.Drawing.Size(651, 41);
			ultraPanel1.TabIndex = 37;
			appearance.Image = vBHXH.Properties.Resources.Error;
			((Infragistics.Win.Misc.ControlBase)(object)btXoa).Appearance = appearance;
			btXoa.Enabled = false;
			btXoa.Location = new System.Drawing.Point(218, 3);
			btXoa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			btXoa.Name = "btXoa";
			btXoa.Size = new System.Drawing.Size(171, 30);
			btXoa.TabIndex = 1;
			btXoa.Text = "Xoá hàng";
			btXoa.Click += new System.EventHandler(btnXoa_Click);
			appearance2.Image = vBHXH.Properties.Resources.Add1;
			((Infragistics.Win.Misc.ControlBase)(object)btThemMoi).Appearance = appearance2;
			btThemMoi.Enabled = false;
			btThemMoi.Location = new System.Drawing.Point(3, 4);
			btThemMoi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			btThemMoi.Name = "btThemMoi";
			btThemMoi.Size = new System.Drawing.Size(185, 30);
			btThemMoi.TabIndex = 0;
			btThemMoi.Text = "Thêm mới";
			btThemMoi.Click += new System.EventHandler(btnThem_Click);
			ultraPanel2.ClientArea.Controls.Add(ugDanhSach);
			ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			ultraPanel2.Location = new System.Drawing.Point(0, 41);
			ultraPanel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			ultraPanel2.Name = "ultraPanel2";
			ultraPanel2.Size = new System.Drawing.Size(651, 443);
			ultraPanel2.TabIndex = 38;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(ultraPanel2);
			this.Controls.Add(ultraPanel1);
			this.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "NS_HSNV_ThietBi";
			this.Size = new System.Drawing.Size(651, 484);
			((System.ComponentModel.ISupportInitialize)ugDanhSach).EndInit();
			ultraPanel1.ClientArea.ResumeLayout(false);
			ultraPanel1.ResumeLayout(false);
			ultraPanel2.ClientArea.ResumeLayout(false);
			ultraPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
