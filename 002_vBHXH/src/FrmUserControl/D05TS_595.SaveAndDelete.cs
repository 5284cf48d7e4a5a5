/*
 * Saves and deletes the data for one declaration period, keyed by IdRef. SaveTemporary runs
 * SaveDetail and then SaveMaster, and reloads the grid only if both succeed. SaveDetail turns the
 * grid's DataTable rows into detail entities, normalises their amounts and codes, applies the
 * pending row and member deletions, then saves rows and household members and updates the period
 * status. Row removal in the grid only records IDs in IdDelete and member lists, so nothing leaves
 * the database until the next SaveDetail. Every save or delete shows its exception and reports
 * false instead of throwing.
 */
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class D05TS_595 : FunctionControlHasGrid
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool SaveMaster()
		{
			try
			{
				// Loads the existing header for this period or starts a new one, so repeated saves
				// update a single record; IdRef must parse as an int or the catch returns false.
				hs_D05TS_595_ms hs_D05TS_595_ms = _msService.Get(IdRef) ?? new hs_D05TS_595_ms();
				hs_D05TS_595_ms.IdRef = new int?(int.Parse(IdRef));
				hs_D05TS_595_ms.Dot = Dot.ToString();
				hs_D05TS_595_ms.Thang = Thang.ToString();
				hs_D05TS_595_ms.Nam = Nam.ToString();
				// The book count is recomputed from the grid unless _daSuaSoBHXH is set, in which
				// case the text box value is kept as entered.
				if (!_daSuaSoBHXH)
				{
					UpdateSoSoBHXH();
				}
				hs_D05TS_595_ms.SoSoBHXH = new int?(Convert.ToInt32(txtSoSoBHXH.Value));
				hs_D05TS_595_ms.MucChuanNgheo = txtMucChuanNgheo.Value.ToString();
				_msService.AddOrUpdate(hs_D05TS_595_ms);
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveTemporary()
		{
			// With check false, the UpdateByID call in SaveDetail passes status 2 for this save.
			check = false;
			// Detail rows are saved before the header so that the header's count is taken after
			// row changes; the grid is then reloaded when both succeeded.
			bool detailSaved = SaveDetail();
			bool masterSaved = SaveMaster();
			if (detailSaved && masterSaved)
				LoadDetail();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool SaveDetail()
		{
			try
			{
				List<hs_D05TS_595_dt> list = new List<hs_D05TS_595_dt>();
				// Deleted and Detached rows are skipped because reading fields of a deleted
				// DataRow throws; their database IDs were already queued in IdDelete by
				// DeleteUltraGridRow.
				_tableNhanSu = (DataTable)this.ugDanhSach.DataSource;
				foreach (DataRow item in from row in _tableNhanSu.AsEnumerable()
				where row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached
				select row)
				{
					PropertyDefault<hs_D05TS_595_dt> propertyDefault = new PropertyDefault<hs_D05TS_595_dt>();
					propertyDefault.Add((hs_D05TS_595_dt x) => x.IdRef, new int?(int.Parse(IdRef)));
					if (item[_mapName.NameProperty((hs_D05TS_595_dt x) => x.MaNV)] != DBNull.Value)
					{
						propertyDefault.Add((hs_D05TS_595_dt x) => x.MaNV, item[_mapName.NameProperty((hs_D05TS_595_dt x) => x.MaNV)]);
					}
					hs_D05TS_595_dt hs_D05TS_595_dt = DataTableProcess.CreateEntity<hs_D05TS_595_dt>(item, propertyDefault, null);
					
					// Amounts are rounded to whole units with Math.Round's default to-even rule:
					// "1234.6" becomes "1235" and "2.5" becomes "2". Empty stays empty, and
					// non-numeric text throws into the catch.
					hs_D05TS_595_dt.MucTien = (((hs_D05TS_595_dt.MucTien != null) && (hs_D05TS_595_dt.MucTien.Length > 0)) ? Math.Round(decimal.Parse(hs_D05TS_595_dt.MucTien), 0).ToString() : string.Empty);
					hs_D05TS_595_dt.Tongtien = (((hs_D05TS_595_dt.Tongtien != null) && (hs_D05TS_595_dt.Tongtien.Length > 0)) ? Math.Round(decimal.Parse(hs_D05TS_595_dt.Tongtien), 0).ToString() : string.Empty);
					hs_D05TS_595_dt.TienTudong = (((hs_D05TS_595_dt.TienTudong != null) && (hs_D05TS_595_dt.TienTudong.Length > 0)) ? Math.Round(decimal.Parse(hs_D05TS_595_dt.TienTudong), 0).ToString() : string.Empty);
					// Unlike the three lines above, TienHotro always gets a number, so an empty
					// value is stored as "0".
					hs_D05TS_595_dt.TienHotro = Math.Round(ConvertProcess.ToDecimal(hs_D05TS_595_dt.TienHotro), 0).ToString();
					hs_D05TS_595_dt.MaHuyen_KS = (hs_D05TS_595_dt.MaHuyen_KS != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaHuyen_KS) : string.Empty;
					hs_D05TS_595_dt.MaHuyen_DangSS = (hs_D05TS_595_dt.MaHuyen_DangSS != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaHuyen_DangSS) : string.Empty;
					hs_D05TS_595_dt.MaHuyen_NN = (hs_D05TS_595_dt.MaHuyen_NN != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaHuyen_NN) : string.Empty;
					hs_D05TS_595_dt.MaXa_NN = (hs_D05TS_595_dt.MaXa_NN != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaXa_NN) : string.Empty;
					hs_D05TS_595_dt.MaXa_KS = (hs_D05TS_595_dt.MaXa_KS != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaXa_KS) : string.Empty;
					hs_D05TS_595_dt.MaXa_DangSS = (hs_D05TS_595_dt.MaXa_DangSS != null) ? CaseClass.GetValue(hs_D05TS_595_dt.MaXa_DangSS) : string.Empty;
					hs_D05TS_595_dt.Ma_BV = (hs_D05TS_595_dt.Ma_BV != null) ? CaseClass.GetValue(hs_D05TS_595_dt.Ma_BV) : string.Empty;

					// An empty coefficient defaults to "1.0". The two rates are normalised to
					// integer strings.
					hs_D05TS_595_dt.Heso = ConvertProcess.IsNullOrEmpty(hs_D05TS_595_dt.Heso) ? "1.0" : hs_D05TS_595_dt.Heso;
					hs_D05TS_595_dt.TyleNSNN = ConvertProcess.ToInt(hs_D05TS_595_dt.TyleNSNN).ToString();
					hs_D05TS_595_dt.Tyle = ConvertProcess.ToInt(hs_D05TS_595_dt.Tyle).ToString();
					// PhuongThucTK1 is filled from Phuongthuc only when it is empty and Phuongthuc
					// is set to something other than "2".
					if (ConvertProcess.IsNullOrEmpty(hs_D05TS_595_dt.PhuongThucTK1) && ConvertProcess.IsNotNullOrEmpty(hs_D05TS_595_dt.Phuongthuc) && hs_D05TS_595_dt.Phuongthuc != "2")
					{
						hs_D05TS_595_dt.PhuongThucTK1 = hs_D05TS_595_dt.Phuongthuc;
					}
					// A TyleNSNN of "1" forces Tyle to "1" whatever was entered.
					if (hs_D05TS_595_dt.TyleNSNN == "1")
					{
						hs_D05TS_595_dt.Tyle = "1";
					}
					// Loai is derived from the row's STT through CheckEnumD05TS595, so every saved
					// row needs an STT.
					hs_D05TS_595_dt.Loai = new int?(CheckEnumD05TS595.GetLoai((D05TS595Enum)hs_D05TS_595_dt.STT.Value));
					if (ConvertProcess.IsNullOrEmpty(hs_D05TS_595_dt.ID_TK01))
					{
						// Each new key is added to listkey, which is passed into RanDomGuid, so
						// the keys issued so far are available when the next one is generated.
						// ID_TK01 later links the row to its household members.
						string text = RanDomGuid(listkey);
						listkey.Add(text);
						hs_D05TS_595_dt.ID_TK01 = text;
					}
					if (ConvertProcess.IsNullOrEmpty(hs_D05TS_595_dt.XuatTK01))
					{
						hs_D05TS_595_dt.XuatTK01 = "2";
					}
					list.Add(hs_D05TS_595_dt);
				}
				// Queued deletions run before AddOrUpdate, first the removed rows' IDs and then
				// the member IDs in listID.
				if (IdDelete.Count > 0)
				{
					_dtService.Delete(IdDelete);
				}
				if (listID != null && listID.Count > 0)
				{
					foreach (int item2 in listID)
					{
						_thanhvienSrv.DeleteById(item2);
					}
				}
				if (list.Count > 0)
				{
					_dtService.AddOrUpdate(list);
				}
				if (listThanhVien != null)
				{
					// The members of this form's saved rows (by ID_TK01): the period's list also holds
					// TK01-TS's, which that form saves; a removed row's members are in DanhSachTVDelete.
					listTV = (from item in listThanhVien
					where list.Any(r => r.ID_TK01 == item.Id_TK01)
					select item).ToList();
					// IdRef is stamped on every member in listThanhVien, not only on those in
					// listTV.
					foreach (ThanhVien_595 item3 in listThanhVien)
					{
						item3.IdRef = int.Parse(IdRef);
					}
					_thanhvienSrv.AddUpdateDelete(listTV, DanhSachTVDelete);
				}
				issaved = true;
				// Status is 1 when check is still true from an earlier successful detail save, and
				// 2 when SaveTemporary has reset it.
				_iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check ? 1 : 2);
				check = true;
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception);
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool Delete()
		{
			bool result = true;
			try
			{
				// Removes the period's detail rows, its header and all its members by IdRef. The
				// pending member-deletion list is then emptied, since those members are already
				// gone.
				_dtService.DeleteByIdRef(int.Parse(IdRef));
				_msService.DeleteByIdRef(int.Parse(IdRef));
				_thanhvienSrv.DeleteAll(int.Parse(IdRef));
				DanhSachTVDelete = new List<int>();
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception);
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool DeleteRow()
		{
			try
			{
				// Errors are shown but not returned, so DeleteRow always reports true.
				DeleteUltraGridRow(ugDanhSach);
			}
			catch (Exception exception)
			{
				FormatProcess.ShowException(exception);
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteUltraGridRow(UltraGrid grid)
		{
			int num = 0;
			// With an active cell, only that row is removed, and only if it passes the edit check.
			// Otherwise the selected rows are used.
			if (grid.ActiveCell != null && CheckEnumD03TS595.IsColumnEdit(grid.Rows[grid.ActiveCell.Row.Index]))
			{
				int index = grid.ActiveCell.Row.Index;
				string value = grid.Rows[index].Cells["ID"].Value.ToString();
				// An empty ID marks a row never saved, which parses to 0 and is not queued for
				// database deletion.
				int num2 = int.Parse(string.IsNullOrEmpty(value) ? "0" : value);
				if (num2 > 0)
				{
					IdDelete.Add(num2);
				}
				// The row's household members go with it.
				XoaThanhVienCuaDong(grid.Rows[index]);
				num = index;
				grid.Rows[index].Delete(false);
				issaved = false;
			}
			else if (grid.Selected.Rows.Count > 0)
			{
				List<UltraGridRow> list = new List<UltraGridRow>();
				foreach (UltraGridRow item in grid.Selected.Rows)
				{
					string value2 = item.Cells["ID"].Value.ToString();
					int num3 = int.Parse(string.IsNullOrEmpty(value2) ? "0" : value2);
					if ((CheckEnumD02TS595.IsColumnEdit(item)))
					{
						if (num3 > 0)
						{
							IdDelete.Add(num3);
						}
						XoaThanhVienCuaDong(item);
						list.Add(item);
						num = item.Index;
					}
				}
				// The selection is replaced by only the rows that passed the edit check, so
				// DeleteSelectedRows leaves locked rows in place.
				grid.Selected.Rows.Clear();
				grid.Selected.Rows.AddRange(list.ToArray());
				grid.DeleteSelectedRows(false);
				issaved = false;
			}
			// Focus moves to the HoTen cell of a neighbour, using indexes counted after removal.
			// Deleting row 3 of 6 leaves 5 rows, so row 2 is activated and then row 4, which ends
			// active. Row 0 is never chosen because of the "> 0" test.
			if (num < grid.Rows.Count)
			{
				if (num - 1 > 0 &&(CheckEnumD02TS595.IsColumnEdit(grid.Rows[num - 1])))
				{
					grid.ActiveCell = ugDanhSach.Rows[num - 1].Cells[_mapName.NameProperty((hs_D05TS_595_dt x) =>x.HoTen)];
					grid.Rows[num - 1].Cells[_mapName.NameProperty((hs_D05TS_595_dt x) =>x.HoTen)].Activate();
					grid.PerformAction(UltraGridAction.ExitEditMode);
				}
				if (num + 1 < grid.Rows.Count && (CheckEnumD02TS595.IsColumnEdit(grid.Rows[num + 1])))
				{
					grid.ActiveCell = ugDanhSach.Rows[num + 1].Cells[_mapName.NameProperty((hs_D05TS_595_dt x) =>x.HoTen)];
					grid.Rows[num + 1].Cells[_mapName.NameProperty((hs_D05TS_595_dt x) =>x.HoTen)].Activate();
					grid.PerformAction(UltraGridAction.ExitEditMode);
				}
			}
			// Afterwards the rows are refreshed and the book count is recomputed from the
			// remaining grid rows.
			RefreshRow();
			UpdateSoSoBHXH();
		}
	}
}
