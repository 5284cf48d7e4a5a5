/*
 * Shows a dialog with two editable grids filled from hs_TK01TS_po records. Load_Data sorts the
 * records by BHXHType "1" or "2" into ugDanhSach1 and ugDanhSach2, each bound to a DataTable with
 * its own column set. Insert adds a row and F11 deletes one, while F3, F5 and F12 press the clear,
 * accept and close buttons. Accepting checks ugDanhSach1's cells and month ranges, then raises
 * ChangeData with records rebuilt from ugDanhSach1's rows only, plus the IDs queued by clearing
 * when the mode is CoChaDaGhiVaConDaGhi. The second grid and its panel are created hidden.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using qualaza;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.Frm
{
	/// <summary>
	/// The grids get data sources only from Load_Data or Xoa, so Load_Data is expected to run
	/// before the user can accept or validate.
	/// </summary>
	public class FrmChiTietTK01_TS_PhuLuc : FrmControl
	{
		/// <summary>
		/// InitializeComponent must run first because it creates the grids that the AfterCellUpdate
		/// handlers are attached to; any failure is shown to the user and the form is still
		/// returned.
		/// </summary>
		public FrmChiTietTK01_TS_PhuLuc()
		{
			try
			{
				this.InitializeComponent();
				this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
				this._validateHighlight = new ValidateHighlight();
				this._idDelete = new List<int>();
				this._closeMessage = true;
				this.ugDanhSach2.AfterCellUpdate += this.ugDanhSach2_AfterCellUpdate;
				this.ugDanhSach1.AfterCellUpdate += this.ugDanhSach1_AfterCellUpdate;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Returns true when an error is found, which btnChapNhan_Click treats as a reason to keep
		/// the form open. A row fails when its start month is not strictly before its end month.
		/// For example, 05/2020 to 05/2020 fails on the equal-month test, and 03/2021 to 12/2020
		/// fails on the year test. The loop stops at the first failing row, so only that row is
		/// highlighted, and rows after it keep whatever highlight they had.
		/// </summary>
		protected override bool ValidateData()
		{
			DataTable dataTable = (DataTable)this.ugDanhSach1.DataSource;
			bool flag = false;
			// Validation runs when the table has at least one row; an empty table returns false.
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// Old highlights on both month cells are cleared before the row is rechecked,
					// so a corrected row loses its mark.
					ValidateHighlight.HighlightColumnInColumnClear(dataTable.Rows[i], dataTable.Rows[i].Table.Columns["01_01"]);
					ValidateHighlight.HighlightColumnInColumnClear(dataTable.Rows[i], dataTable.Rows[i].Table.Columns["01_02"]);
					// A row with a month left empty is not compared, as accept stores it empty.
					if (!(dataTable.Rows[i]["01_01"] is DateTime) || !(dataTable.Rows[i]["01_02"] is DateTime))
						continue;
					DateTime tuThang = ConvertProcess.CastDateTime(dataTable.Rows[i]["01_01"]);
					DateTime denThang = ConvertProcess.CastDateTime(dataTable.Rows[i]["01_02"]);
					if (tuThang.Year > denThang.Year || (tuThang.Year == denThang.Year && tuThang.Month >= denThang.Month))
					{
						flag = true;
						ValidateHighlight.HighlightColumnInRowGet(dataTable.Rows[i], dataTable.Columns["01_01"], "Ngày tháng năm");
						ValidateHighlight.HighlightColumnInRowGet(dataTable.Rows[i], dataTable.Columns["01_02"], "Ngày tháng năm");
						break;
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// Any edited cell marks its row's CheckBox as true, and that flag becomes TrangThai on
		/// accept. Unticking the CheckBox also fires this handler, which sets it back to true.
		/// Setting it to true fires the event again, but the value is then true, so the recursion
		/// stops.
		/// </summary>
		private void ugDanhSach1_AfterCellUpdate(object sender, CellEventArgs e)
		{
			try
			{
				if (e.Cell.Row.Cells["CheckBox"].Value != null && !(e.Cell.Row.Cells["CheckBox"].Value is DBNull) && !(bool)e.Cell.Row.Cells["CheckBox"].Value)
				{
					e.Cell.Row.Cells["CheckBox"].Value = true;
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Same rule as the first grid's handler: an edit in a row whose CheckBox is false sets it
		/// to true.
		/// </summary>
		private void ugDanhSach2_AfterCellUpdate(object sender, CellEventArgs e)
		{
			try
			{
				if (e.Cell.Row.Cells["CheckBox"].Value != null && !(e.Cell.Row.Cells["CheckBox"].Value is DBNull) && !(bool)e.Cell.Row.Cells["CheckBox"].Value)
				{
					e.Cell.Row.Cells["CheckBox"].Value = true;
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Builds the schema for ugDanhSach1. ID stays first because Xoa and btnChapNhan_Click read
		/// it through Cells[0]. Months 01_01 and 01_02 are DateTime and amounts 01_05 and 01_06 are
		/// double.
		/// </summary>
		private DataTable GetTable1()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ID", typeof(int));
			dataTable.Columns.Add("STT", typeof(string)).Caption = "TT";
			dataTable.Columns.Add("01_01", typeof(DateTime)).Caption = "Từ tháng";
			dataTable.Columns.Add("01_02", typeof(DateTime)).Caption = "đến tháng";
			dataTable.Columns.Add("01_03", typeof(string)).Caption = "Loại cơ sở sử dụng lao động";
			dataTable.Columns.Add("01_04", typeof(string)).Caption = "Chức danh nghề nghiệp chính";
			dataTable.Columns.Add("01_05", typeof(double)).Caption = "Tổng tiền lương, tiền công";
			dataTable.Columns.Add("01_06", typeof(double)).Caption = "Tổng các khoản phụ cấp lương và bổ sung khác";
			dataTable.Columns.Add("BHXHType", typeof(string));
			dataTable.Columns.Add("CheckBox", typeof(bool)).DefaultValue = false;
			return dataTable;
		}

		/// <summary>
		/// Builds the schema for ugDanhSach2. Column 01_03 is an int that
		/// ugDanhSach2_InitializeLayout turns into a combo.
		/// </summary>
		private DataTable GetTable2()
		{
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add("ID", typeof(int));
			dataTable.Columns.Add("STT", typeof(string)).Caption = "TT";
			dataTable.Columns.Add("01_01", typeof(string)).Caption = "Họ và tên";
			dataTable.Columns.Add("01_02", typeof(DateTime)).Caption = "Ngày, tháng, năm sinh";
			dataTable.Columns.Add("01_03", typeof(int)).Caption = "Giới tính";
			dataTable.Columns.Add("01_04", typeof(string)).Caption = "Quốc tịch";
			dataTable.Columns.Add("01_05", typeof(string)).Caption = "Dân tộc";
			dataTable.Columns.Add("01_06", typeof(string)).Caption = "Số số BHXH";
			dataTable.Columns.Add("01_07", typeof(string)).Caption = "Số CMND";
			dataTable.Columns.Add("01_08", typeof(DateTime)).Caption = "Ngày cấp CMND";
			dataTable.Columns.Add("01_09", typeof(DateTime)).Caption = "Ngày cấp CCHN";
			dataTable.Columns.Add("01_10", typeof(string)).Caption = "Tổng số thời gian đóng BHXH";
			dataTable.Columns.Add("BHXHType", typeof(string));
			dataTable.Columns.Add("CheckBox", typeof(bool)).DefaultValue = false;
			return dataTable;
		}

		/// <summary>
		/// Stores the mode, reference ID and parent ID used later when the accept event is built.
		/// Records whose BHXHType is neither "1" nor "2" are dropped, and a null list is caught and
		/// shown as an exception.
		/// </summary>
		public void Load_Data(int idRef, FrmUserControl.Tk01Enum hasDb, int idParent, List<hs_TK01TS_po> hsChitiets)
		{
			try
			{
				this._hasDb = hasDb;
				this._idRef = idRef;
				this._idParent = idParent;
				List<hs_TK01TS_po> list = new List<hs_TK01TS_po>();
				List<hs_TK01TS_po> list2 = new List<hs_TK01TS_po>();
				foreach (hs_TK01TS_po hs_TK01TS_po in hsChitiets)
				{
					if (hs_TK01TS_po.BHXHType == "1")
					{
						list.Add(hs_TK01TS_po);
					}
					else if (hs_TK01TS_po.BHXHType == "2")
					{
						list2.Add(hs_TK01TS_po);
					}
				}
				this.LoadDetail1(list);
				this.LoadDetail2(list2);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Rebuilds ugDanhSach1's table from scratch, so rows loaded earlier are discarded. STT
		/// numbers rows from 1 in list order. Empty CT01 or CT02 leaves the date cell as DBNull,
		/// and empty CT05 or CT06 becomes 0.0. A non-numeric amount makes double.Parse throw, and
		/// the grid then keeps its previous source.
		/// </summary>
		private void LoadDetail1(List<hs_TK01TS_po> list)
		{
			try
			{
				DataTable table = this.GetTable1();
				int num = 0;
				if (list.Count > 0)
				{
					foreach (hs_TK01TS_po hs_TK01TS_po in list)
					{
						DataRow dataRow = table.NewRow();
						dataRow["ID"] = hs_TK01TS_po.ID;
						dataRow["STT"] = ++num;
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT01))
						{
							dataRow["01_01"] = ConvertProcess.ConvertCultureVN(hs_TK01TS_po.CT01);
						}
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT02))
						{
							dataRow["01_02"] = ConvertProcess.ConvertCultureVN(hs_TK01TS_po.CT02);
						}
						dataRow["01_03"] = hs_TK01TS_po.CT03;
						dataRow["01_04"] = hs_TK01TS_po.CT04;
						dataRow["01_05"] = (string.IsNullOrEmpty(hs_TK01TS_po.CT05) ? 0.0 : double.Parse(hs_TK01TS_po.CT05.ToString()));
						dataRow["01_06"] = (string.IsNullOrEmpty(hs_TK01TS_po.CT06) ? 0.0 : double.Parse(hs_TK01TS_po.CT06.ToString()));
						dataRow["BHXHType"] = hs_TK01TS_po.BHXHType;
						// Every loaded row starts unticked, so only rows edited afterwards reach
						// accept with TrangThai true.
						dataRow["CheckBox"] = false;
						table.Rows.Add(dataRow);
					}
				}
				this.ugDanhSach1.DataSource = table;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Mirrors LoadDetail1 for ugDanhSach2. Empty date or 01_03 values stay DBNull, and any
		/// exception, such as a non-numeric CT03, is swallowed silently.
		/// </summary>
		private void LoadDetail2(List<hs_TK01TS_po> list)
		{
			try
			{
				DataTable table = this.GetTable2();
				int num = 0;
				if (list.Count > 0)
				{
					foreach (hs_TK01TS_po hs_TK01TS_po in list)
					{
						DataRow dataRow = table.NewRow();
						dataRow["ID"] = hs_TK01TS_po.ID;
						dataRow["STT"] = ++num;
						dataRow["01_01"] = hs_TK01TS_po.CT01;
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT02))
						{
							dataRow["01_02"] = ConvertProcess.ConvertCultureVN(hs_TK01TS_po.CT02);
						}
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT03))
						{
							dataRow["01_03"] = int.Parse(hs_TK01TS_po.CT03);
						}
						dataRow["01_04"] = hs_TK01TS_po.CT04;
						dataRow["01_05"] = hs_TK01TS_po.CT05;
						dataRow["01_06"] = hs_TK01TS_po.CT06;
						dataRow["01_07"] = hs_TK01TS_po.CT07;
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT08))
						{
							dataRow["01_08"] = ConvertProcess.ConvertCultureVN(hs_TK01TS_po.CT08);
						}
						if (!string.IsNullOrEmpty(hs_TK01TS_po.CT09))
						{
							dataRow["01_09"] = ConvertProcess.ConvertCultureVN(hs_TK01TS_po.CT09);
						}
						dataRow["01_10"] = hs_TK01TS_po.CT10;
						dataRow["BHXHType"] = hs_TK01TS_po.BHXHType;
						dataRow["CheckBox"] = false;
						table.Rows.Add(dataRow);
					}
				}
				this.ugDanhSach2.DataSource = table;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Records the flag in _closeMessage and then closes the form.
		/// </summary>
		private void CloseForm(bool message)
		{
			this._closeMessage = message;
			base.Close();
		}

		/// <summary>
		/// After confirmation, the IDs of every row in ugDanhSach1 and of every row in
		/// ugDanhSach2 that were already saved (ID &gt; 0) are queued for deletion, then both grids
		/// are reset to empty tables.
		/// </summary>
		public override bool Xoa()
		{
			try
			{
				if (MessageBox.Show("Bạn muốn xoá dữ liệu?", AlertResource.Error_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
				{
					// Rows with ID 0, added through InsertRow, were never saved and are not
					// queued. Repeated calls add to the same _idDelete list.
					foreach (UltraGridRow ultraGridRow in this.ugDanhSach1.Rows)
					{
						int num = int.Parse(ultraGridRow.Cells[0].Value.ToString());
						if (num > 0)
						{
							this._idDelete.Add(num);
						}
					}
					foreach (UltraGridRow ultraGridRow2 in this.ugDanhSach2.Rows)
					{
						int num2 = int.Parse(ultraGridRow2.Cells[0].Value.ToString());
						if (num2 > 0)
						{
							this._idDelete.Add(num2);
						}
					}
					// Fresh empty tables replace both sources, so later Insert rows number from 1
					// again.
					this.ugDanhSach1.DataSource = this.GetTable1();
					this.ugDanhSach2.DataSource = this.GetTable2();
					return true;
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
			return false;
		}

		private void DeleteRow(UltraGrid ug)
		{
			try
			{
				base.DeleteRowGrid(ug);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// The new row's STT is the row count before adding plus one, so with 3 rows it becomes 4.
		/// ID 0 marks the row as unsaved for Xoa and for the ID sent on accept. Focus then moves
		/// into the STT cell in edit mode.
		/// </summary>
		private void InsertRow(UltraGrid ug)
		{
			try
			{
				int count = ug.Rows.Count;
				UltraGridRow ultraGridRow = ug.DisplayLayout.Bands[0].AddNew();
				ultraGridRow.Cells["ID"].Value = 0;
				count++;
				ultraGridRow.Cells["STT"].Value = count;
				ultraGridRow.Cells["ID"].Value = 0;
				if (ug == this.ugDanhSach2)
				{
					ultraGridRow.Cells["01_03"].Value = false;
				}
				ultraGridRow.Cells["STT"].Activate();
				ug.PerformAction(UltraGridAction.EnterEditMode);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void CapNhatSoThuTu(UltraGrid grid)
		{
		}

		/// <summary>
		/// Insert adds a row and F11 deletes through the base grid helper. Every other key returns
		/// without effect.
		/// </summary>
		private void Insert_Delete_Row(UltraGrid ug, Keys e)
		{
			if (e == Keys.Insert)
			{
				this.InsertRow(ug);
				this.CapNhatSoThuTu(ug);
				return;
			}
			if (e != Keys.F11)
			{
				return;
			}
			this.DeleteRow(ug);
			this.CapNhatSoThuTu(ug);
		}

		/// <summary>
		/// Hides ID and BHXHType, locks STT, and formats both amount columns. The month columns get
		/// an MM/yyyy display format with a matching input mask, which is why ValidateData compares
		/// only year and month.
		/// </summary>
		private void ugDanhSach1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			ColumnsCollection columns = e.Layout.Bands[0].Columns;
			columns["ID"].Hidden = true;
			columns["BHXHType"].Hidden = true;
			columns["STT"].Width = 0;
			columns["STT"].CellActivation = Activation.NoEdit;
			columns["STT"].CellAppearance.BackColor = Color.LightCyan;
			FormatProcess.FormatThapPhanPhanTram(columns["01_05"]);
			FormatProcess.FormatThapPhanPhanTram(columns["01_06"]);
			e.Layout.Bands[0].Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			e.Layout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Center;
			BaseClass.FixGrid((UltraGrid)sender, true, false);
			columns["01_01"].Format = "MM/yyyy";
			columns["01_01"].MaskInput = "mm/yyyy";
			columns["01_02"].Format = "MM/yyyy";
			columns["01_02"].MaskInput = "mm/yyyy";
		}

		private void ugDanhSach1_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				this.Insert_Delete_Row(this.ugDanhSach1, e.KeyCode);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// Stops the grid from raising its own error for a value that does not fit the column type,
		/// and takes the cell out of edit mode.
		/// </summary>
		private void ugDanhSach1_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			try
			{
				e.RaiseErrorEvent = false;
				e.StayInEditMode = false;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void ugDanhSach2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			ColumnsCollection columns = e.Layout.Bands[0].Columns;
			columns["ID"].Hidden = true;
			columns["BHXHType"].Hidden = true;
			columns["STT"].CellActivation = Activation.NoEdit;
			columns["STT"].CellAppearance.BackColor = Color.LightCyan;
			columns["STT"].Width = 40;
			columns["01_01"].Width = 200;
			columns["01_05"].Width = 200;
			columns["01_06"].Width = 100;
			columns["01_07"].Width = 200;
			e.Layout.Bands[0].Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			e.Layout.Bands[0].Override.HeaderAppearance.TextHAlign = HAlign.Center;
			FormatProcess.CreateComboGioiTinh(columns["01_03"], 1);
			BaseClass.FixGrid((UltraGrid)sender, true, false);
		}

		private void ugDanhSach2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				this.Insert_Delete_Row(this.ugDanhSach2, e.KeyCode);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void ugDanhSach2_CellDataError(object sender, CellDataErrorEventArgs e)
		{
			try
			{
				e.RaiseErrorEvent = false;
				e.StayInEditMode = false;
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		private void btnXoa_Click(object sender, EventArgs e)
		{
			try
			{
				this.Xoa();
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// The list holds ten String entries, matching the ten columns GetTable1 creates. When
		/// ChangeData has no subscriber, ValidateData is skipped and the form simply closes. When
		/// ValidateData finds an error, no event is raised and the form stays open.
		/// </summary>
		private void btnChapNhan_Click(object sender, EventArgs e)
		{
			try
			{
				List<InputType> list = new List<InputType>
				{
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String,
					InputType.String
				};
				if (this._validateHighlight.UltraGridError(this.ugDanhSach1, list))
				{
					MessageBox.Show(MainResource.msgDataError, MainResource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					bool coLoi = this.ChangeData != null && this.ValidateData();
					if (this.ChangeData != null && !coLoi)
					{
						FrmChiTietTK01_TS_PhuLuc.DataChangeEventArgs dataChangeEventArgs = new FrmChiTietTK01_TS_PhuLuc.DataChangeEventArgs
						{
							HasDb = this._hasDb,
							IdParent = this._idParent,
							HsChitiets = new List<hs_TK01TS_po>(),
							IdDelete = new List<int>()
						};
						// In other modes an empty ID list is sent, so the IDs queued by Xoa reach
						// the subscriber only in this mode. The event receives the field's own
						// list, not a copy.
						if (this._hasDb == FrmUserControl.Tk01Enum.CoChaDaGhiVaConDaGhi)
						{
							dataChangeEventArgs.IdDelete = this._idDelete;
						}
						// Each record is rebuilt from a visible grid row. A blank ID becomes 0 and
						// blank months become "". Null text cells would throw on ToString and end
						// in the error message below.
						foreach (UltraGridRow ultraGridRow in this.ugDanhSach1.Rows)
						{
							dataChangeEventArgs.HsChitiets.Add(new hs_TK01TS_po
							{
								ID = int.Parse(string.IsNullOrEmpty(ultraGridRow.Cells["ID"].Value.ToString()) ? "0" : ultraGridRow.Cells[0].Value.ToString()),
								IdChiTiet = this._idParent,
								IdRef = this._idRef,
								CT01 = ((ultraGridRow.Cells["01_01"].Value == null || string.IsNullOrEmpty(ultraGridRow.Cells["01_01"].Value.ToString())) ? "" : ConvertProcess.ConvertDateToString(ultraGridRow.Cells["01_01"].Value)),
								CT02 = ((ultraGridRow.Cells["01_02"].Value == null || string.IsNullOrEmpty(ultraGridRow.Cells["01_02"].Value.ToString())) ? "" : ConvertProcess.ConvertDateToString(ultraGridRow.Cells["01_02"].Value)),
								CT03 = ultraGridRow.Cells["01_03"].Value.ToString(),
								CT04 = ultraGridRow.Cells["01_04"].Value.ToString(),
								CT05 = ultraGridRow.Cells["01_05"].Value.ToString(),
								CT06 = ultraGridRow.Cells["01_06"].Value.ToString(),
								BHXHType = "1",
								TrangThai = (bool)ultraGridRow.Cells["CheckBox"].Value
							});
						}
						this.ChangeData(this, dataChangeEventArgs);
					}
					// The form stays open while ValidateData reports an error, so the
					// highlighted rows can be corrected.
					if (!coLoi)
					{
						this.CloseForm(false);
					}
				}
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				MessageBox.Show("Lỗi trong quá trình chấp nhận dữ liệu");
			}
		}

		private void btnDong_Click(object sender, EventArgs e)
		{
			try
			{
				this.CloseForm(true);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
			}
		}

		/// <summary>
		/// F3 and F5 press their buttons and still pass the key to the base handler. F12 closes the
		/// form and reports the key as handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				switch (keyData)
				{
				case Keys.F3:
					this.btnXoa.PerformClick();
					break;
				case Keys.F5:
					this.btnChapNhan.PerformClick();
					break;
				case Keys.F12:
					this.btnDong.PerformClick();
					return true;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				return base.ProcessCmdKey(ref msg, keyData);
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
		/// Builds the layout. panel3, which holds ugDanhSach2, is hidden, and so are the Load,
		/// template link and re-enter controls. The grids' layout, data-error and key handlers are
		/// attached here, while their AfterCellUpdate handlers are attached in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmChiTietTK01_TS_PhuLuc));
			this.btnNapDuLieu = new UltraButton();
			this.lblFileMau = new LinkLabel();
			this.panel1 = new Panel();
			this.ugDanhSach1 = new UltraGrid();
			this.label4 = new UltraLabel();
			this.panel3 = new Panel();
			this.label1 = new UltraLabel();
			this.ugDanhSach2 = new UltraGrid();
			this.panel2 = new Panel();
			this.btnNhapLai = new UltraButton();
			this.btnXoa = new UltraButton();
			this.btnChapNhan = new UltraButton();
			this.lblThemDong = new UltraLabel();
			this.lblXoa = new UltraLabel();
			this.btnDong = new UltraButton();
			FrmControlMau_Fill_Panel.ClientArea.SuspendLayout();
			FrmControlMau_Fill_Panel.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.ugDanhSach1).BeginInit();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.ugDanhSach2).BeginInit();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel1);
			FrmControlMau_Fill_Panel.ClientArea.Controls.Add(this.panel2);
			FrmControlMau_Fill_Panel.Size = new Size(740, 443);
			this.btnNapDuLieu.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnNapDuLieu.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnNapDuLieu.Location = new Point(182, 10);
			this.btnNapDuLieu.Name = "btnNapDuLieu";
			this.btnNapDuLieu.Size = new Size(104, 25);
			this.btnNapDuLieu.TabIndex = 28;
			this.btnNapDuLieu.Text = "Load";
			this.btnNapDuLieu.Visible = false;
			this.lblFileMau.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.lblFileMau.AutoSize = true;
			this.lblFileMau.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblFileMau.Location = new Point(125, 15);
			this.lblFileMau.Name = "lblFileMau";
			this.lblFileMau.Size = new Size(56, 17);
			this.lblFileMau.TabIndex = 27;
			this.lblFileMau.TabStop = true;
			this.lblFileMau.Text = "File mẫu";
			this.lblFileMau.Visible = false;
			this.panel1.Controls.Add(this.ugDanhSach1);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(740, 389);
			this.panel1.TabIndex = 34;
			this.ugDanhSach1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			this.ugDanhSach1.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
			this.ugDanhSach1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.ugDanhSach1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ugDanhSach1.Dock = DockStyle.Fill;
			this.ugDanhSach1.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ugDanhSach1.Location = new Point(0, 60);
			this.ugDanhSach1.Name = "ugDanhSach1";
			this.ugDanhSach1.Size = new Size(740, 329);
			this.ugDanhSach1.TabIndex = 29;
			this.ugDanhSach1.InitializeLayout += this.ugDanhSach1_InitializeLayout;
			this.ugDanhSach1.CellDataError += this.ugDanhSach1_CellDataError;
			this.ugDanhSach1.KeyDown += this.ugDanhSach1_KeyDown;
			appearance.TextHAlignAsString = "Center";
			this.label4.Appearance = appearance;
			this.label4.AutoSize = true;
			this.label4.Dock = DockStyle.Top;
			this.label4.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label4.Location = new Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(740, 60);
			this.label4.TabIndex = 2;
			this.label4.Text = "CHI TIẾT TRƯỜNG HỢP KHÔNG ĐĂNG KÝ THAM GIA BHXH TỰ NGUYỆN";
			this.panel3.AutoScroll = true;
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.ugDanhSach2);
			this.panel3.Location = new Point(22, 88);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(815, 245);
			this.panel3.TabIndex = 36;
			this.panel3.Visible = false;
			appearance2.ImageHAlign = HAlign.Center;
			this.label1.Appearance = appearance2;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(183, 25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(537, 32);
			this.label1.TabIndex = 30;
			this.label1.Text = "Thông tin người không đăng ký tham gia BHXH tự nguyện";
			this.ugDanhSach2.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			this.ugDanhSach2.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
			this.ugDanhSach2.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			this.ugDanhSach2.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			this.ugDanhSach2.Dock = DockStyle.Bottom;
			this.ugDanhSach2.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ugDanhSach2.Location = new Point(0, 57);
			this.ugDanhSach2.Name = "ugDanhSach2";
			this.ugDanhSach2.Size = new Size(798, 238);
			this.ugDanhSach2.TabIndex = 30;
			this.ugDanhSach2.Visible = false;
			this.ugDanhSach2.InitializeLayout += this.ugDanhSach2_InitializeLayout;
			this.ugDanhSach2.CellDataError += this.ugDanhSach2_CellDataError;
			this.ugDanhSach2.KeyDown += this.ugDanhSach2_KeyDown;
			this.panel2.Controls.Add(this.btnNapDuLieu);
			this.panel2.Controls.Add(this.lblFileMau);
			this.panel2.Controls.Add(this.btnNhapLai);
			this.panel2.Controls.Add(this.btnXoa);
			this.panel2.Controls.Add(this.btnChapNhan);
			this.panel2.Controls.Add(this.lblThemDong);
			this.panel2.Controls.Add(this.lblXoa);
			this.panel2.Controls.Add(this.btnDong);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 389);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(740, 54);
			this.panel2.TabIndex = 35;
			this.btnNhapLai.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnNhapLai.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnNhapLai.Location = new Point(294, 10);
			this.btnNhapLai.Name = "btnNhapLai";
			this.btnNhapLai.Size = new Size(104, 25);
			this.btnNhapLai.TabIndex = 0;
			this.btnNhapLai.Text = "&Nhập lại";
			this.btnNhapLai.Visible = false;
			this.btnXoa.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnXoa.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnXoa.Location = new Point(518, 10);
			this.btnXoa.Name = "btnXoa";
			this.btnXoa.Size = new Size(104, 25);
			this.btnXoa.TabIndex = 0;
			this.btnXoa.Text = "&Xoá dòng";
			this.btnXoa.Click += this.btnXoa_Click;
			this.btnChapNhan.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnChapNhan.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnChapNhan.Location = new Point(406, 10);
			this.btnChapNhan.Name = "btnChapNhan";
			this.btnChapNhan.Size = new Size(104, 25);
			this.btnChapNhan.TabIndex = 0;
			this.btnChapNhan.Text = "&Chấp nhận";
			this.btnChapNhan.Click += this.btnChapNhan_Click;
			this.lblThemDong.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblThemDong.AutoSize = true;
			this.lblThemDong.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblThemDong.Location = new Point(11, 8);
			this.lblThemDong.Name = "lblThemDong";
			this.lblThemDong.Size = new Size(110, 19);
			this.lblThemDong.TabIndex = 0;
			this.lblThemDong.Text = "[Insert] Thêm dòng";
			this.lblXoa.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblXoa.AutoSize = true;
			this.lblXoa.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblXoa.Location = new Point(11, 23);
			this.lblXoa.Name = "lblXoa";
			this.lblXoa.Size = new Size(54, 19);
			this.lblXoa.TabIndex = 0;
			this.lblXoa.Text = "[F3] Xoá";
			this.btnDong.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnDong.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnDong.Location = new Point(630, 10);
			this.btnDong.Name = "btnDong";
			this.btnDong.Size = new Size(104, 25);
			this.btnDong.TabIndex = 0;
			this.btnDong.Text = "&Đóng";
			this.btnDong.Click += this.btnDong_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(740, 443);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmChiTietTK01_TS_PhuLuc";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Chi tiết trường hợp không đăng ký tham gia BHXH tự nguyện";
			FrmControlMau_Fill_Panel.ClientArea.ResumeLayout(false);
			FrmControlMau_Fill_Panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.ugDanhSach1).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((ISupportInitialize)this.ugDanhSach2).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Raised by btnChapNhan_Click with the rows to save and the IDs to delete.
		/// </summary>
		public event FrmChiTietTK01_TS_PhuLuc.CustomHandler ChangeData;

		/// <summary>
		/// Mode passed in by Load_Data. It decides whether IdDelete carries the queued IDs.
		/// </summary>
		private FrmUserControl.Tk01Enum _hasDb;

		private bool _closeMessage;

		private int _idParent;

		private int _idRef;

		/// <summary>
		/// Saved row IDs queued by Xoa. The list lives as long as the form and is never cleared in
		/// this class.
		/// </summary>
		private readonly List<int> _idDelete;

		private IContainer components;

		private UltraButton btnNapDuLieu;

		private LinkLabel lblFileMau;

		private Panel panel3;

		private UltraGrid ugDanhSach2;

		private Panel panel2;

		private UltraButton btnNhapLai;

		private UltraButton btnXoa;

		private UltraButton btnChapNhan;

		private UltraLabel lblThemDong;

		private UltraLabel lblXoa;

		private UltraButton btnDong;

		private Panel panel1;

		private UltraGrid ugDanhSach1;

		private UltraLabel label4;

		private UltraLabel label1;

		/// <summary>
		/// Performs the cell-type check on accept. Its static helpers handle the month highlighting
		/// in ValidateData.
		/// </summary>
		private readonly ValidateHighlight _validateHighlight;

		/// <summary>
		/// Payload of ChangeData. HsChitiets holds only BHXHType "1" records built from
		/// ugDanhSach1.
		/// </summary>
		public class DataChangeEventArgs : EventArgs
		{
			public FrmUserControl.Tk01Enum HasDb { get; set; }

			public int IdParent { get; set; }

			public List<hs_TK01TS_po> HsChitiets { get; set; }

			public List<int> IdDelete { get; set; }
		}

		public delegate void CustomHandler(object sender, FrmChiTietTK01_TS_PhuLuc.DataChangeEventArgs dataChange);
	}
}
