/*
 * Validates, loads and saves the master part of a form about a deceased insured person and the
 * claimant of a survivor allowance, and loads its two detail grids. LoadMaster fills the lookup
 * combos from the staff list, the provinces and the document types. It then copies the master
 * record found by IdRef, or a blank one, into the controls. LoadDetail rebuilds both grid tables
 * from the detail services for the same IdRef. ValidateData marks bad fields and rows, SaveMaster
 * writes the controls back into the record, and SaveTemporary runs the saves and then reloads. The
 * staff list _lstNhanSu is shared: LoadMaster fills it, and SaveMaster uses it to turn a picked Id
 * back into a name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
	public partial class HSG_09a_HSB : FunctionControlHasGrid
	{
		#region Validate
		/// <summary>
		/// Returns true when any check fails and false on a clean pass; every failing field or row
		/// is marked instead of stopping at the first one.
		/// </summary>
		public override bool ValidateData()
		{
			// Commits any cell still being edited, so the bound DataTable holds the typed value
			// before it is read.
			ugDanhSach.UpdateData();
			bool error = false;
			//Clear validate
			_validateHighlight.ClearHighlightErorr();
			#region 1. thông tin người qua đời
			if (ConvertProcess.IsNullOrEmpty(cbbHovaTenNguoiChet.Value))
			{
				_validateHighlight.HighlightSet(cbbHovaTenNguoiChet, AlertResource.Warning_NotNull);
				error = true;
			}
			else
			{
				// A regexHoTen match is treated as a name with forbidden characters, here and for
				// the grid name columns below.
				if (regexHoTen.IsMatch(cbbHovaTenNguoiChet.Value.ToString().Trim()))
				{
					_validateHighlight.HighlightSet(cbbHovaTenNguoiChet, AlertResource.Warning_SpecialCharField);
					error = true; 
				}
			}
			#endregion

			#region 2. thông tin người hưởng trợ cấp tuất

			// The claimant combo is checked by Text, not Value, so a typed name that is not in the
			// staff list still passes the empty test.
			if (cbbHovaTenNguoiKhai.Text.Trim().Length == 0)
			{
				_validateHighlight.HighlightSet(cbbHovaTenNguoiKhai, AlertResource.Warning_NotNull);
				error = true;
			}
			else
			{
				if (regexHoTen.IsMatch(cbbHovaTenNguoiKhai.Text.Trim()))
				{
					_validateHighlight.HighlightSet(cbbHovaTenNguoiKhai, AlertResource.Warning_SpecialCharField);
					error = true;
				}
			}
			#endregion

			#region 3. Danh sách đề nghị hưởng chế độ trợ cấp hàng tháng
			var check = true;
			var dt = (DataTable)ugDanhSach.DataSource;
			// At least one row with SoTT above 0 is required; an empty grid, or one whose rows all
			// have SoTT 0 or less, sets error without marking any row.
			if (ugDanhSach.Rows.Count != 0 && ugDanhSach.Rows.Where(x =>
					(int)x.Cells[_mapName.NameProperty(o => o.SoTT)].Value > 0).Count() != 0)
			{
				foreach (DataRow dataRow in dt.Rows)
				{
					// Old errors are cleared on each run so a fixed row loses its mark; check is
					// reset after every row so one bad row does not mark the next.
					dataRow.ClearErrors();
					if (regexHoTen.IsMatch(dataRow[_mapName.NameProperty(o => o.HovaTen)].ToString()))
					{
						dataRow.SetColumnError(dataRow.Table.Columns[
								_mapName.NameProperty(o => o.HovaTen)],
							AlertResource.Warning_SpecialCharField);
						check = false;
					}
					if (check == false)
					{
						dataRow.RowError = AlertResource.Waring_RowHasError;
						error = true;
					}
					check = true;
				}
			}
            else
            {
				error = true;
            }
			#endregion
			#region 4. Danh sách thân nhân
			ugDanhSachTH2.UpdateData();
			dt = (DataTable)ugDanhSachTH2.DataSource;
			check = true;
			// Unlike the list above, an empty relatives grid is not an error; the block is simply
			// skipped.
			if (ugDanhSachTH2.Rows.Count != 0 && ugDanhSachTH2.Rows.Where(x =>
				    (int) x.Cells[_mapName2.NameProperty(o => o.SoTT)].Value > 0).Count() != 0)
			{
				foreach (DataRow dataRow in dt.Rows)
				{
					dataRow.ClearErrors();

					// Both name columns are optional: a null or blank cell skips the character
					// check.
					if ((dataRow[_mapName2.NameProperty(o => o.HovaTen_HTC)] != null) &&
						(!string.IsNullOrEmpty(dataRow[_mapName2.NameProperty(o => o.HovaTen_HTC)].ToString().Trim())))
					{
						if (regexHoTen.IsMatch(dataRow[_mapName2.NameProperty(o => o.HovaTen_HTC)].ToString()))
						{
							dataRow.SetColumnError(dataRow.Table.Columns[
									_mapName2.NameProperty(o => o.HovaTen_HTC)],
								AlertResource.Warning_SpecialCharField);
							check = false;
						}
					}
					if ((dataRow[_mapName2.NameProperty(o => o.HovaTen_NTC)] != null) &&
						(!string.IsNullOrEmpty(dataRow[_mapName2.NameProperty(o => o.HovaTen_NTC)].ToString().Trim())))
					{
						if (regexHoTen.IsMatch(dataRow[_mapName2.NameProperty(o => o.HovaTen_NTC)].ToString()))
						{
							dataRow.SetColumnError(dataRow.Table.Columns[
									_mapName2.NameProperty(o => o.HovaTen_NTC)],
								AlertResource.Warning_SpecialCharField);
							check = false;
						}
					}
					
					if (check == false)
					{
						dataRow.RowError = AlertResource.Waring_RowHasError;
						error = true;
					}
					check = true;
				}
			}
			#endregion
			return error;
		}
		#endregion

		#region Load
		#region Load Master
		protected override void LoadMaster()
		{
			CaseClass.GetEnum<GioiTinh>(cbGioiTinhNguoiKhai);
			CaseClass.GetEnum<PhuongAnTroCapTuat>(cbPhuongAnTroCapTuat);


			// Kept in a field because SaveMaster looks up picked Ids in this list.
			_lstNhanSu = _nsHosonhansuSrv.GetAll();
			
			var structColumn = new Dictionary<string, ItemCombo>
			{
				{
					"HovaTen",
					new ItemCombo
					{
						Hidden = false,
						Caption = "Danh sách nhân sự",
						Width = 250
					}
				},
				{
					"SoDinhDanh",
					new ItemCombo
					{
						Hidden = false,
						Caption = "Số định danh",
						Width = 120
					}
				}
			};
			// Both name combos share one staff list and column layout, keyed by Id with HovaTen
			// shown; typing filters by "contains".
			CaseClass.CreateComboValueList2(cbbHovaTenNguoiKhai, _lstNhanSu, "Id", "HovaTen",structColumn);
			cbbHovaTenNguoiKhai.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbbHovaTenNguoiKhai.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			
			CaseClass.CreateComboValueList2(cbbHovaTenNguoiChet, _lstNhanSu, "Id", "HovaTen",structColumn);
			cbbHovaTenNguoiChet.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbbHovaTenNguoiChet.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

			structColumn = new Dictionary<string, ItemCombo>
			{
				{
					"Loai",
					new ItemCombo
					{
						Hidden = false,
						Caption = "Tỉnh/ Thành phố",
						Width = 250
					}
				}
			};
			CaseClass.CreateComboValueList2(cbbNoiCap, CaseClass.LstTinhs, "ID", "Loai", structColumn);
			cbbNoiCap.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbbNoiCap.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;

			structColumn = new Dictionary<string, ItemCombo>
			{
				{
					"Ten",
					new ItemCombo
					{
						Hidden = false,
						Caption = "Giấy tờ cung cấp",
						Width = 250
					}
				}
			};
			CaseClass.CreateComboValueList2(cbbCCNS, CaseClass.lstCCNS, "ID", "Ten", structColumn);
			cbbCCNS.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbbCCNS.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
			
			var ms = _msService.Get(IdRef);
			// With no saved record for IdRef a blank one is used, so every control is reset rather
			// than keeping earlier values.
			if(ms == null) ms = new hsg_09A_HSB_ms();
			cbbCCNS.Value = ms.CCNS;
			// The record holds names, not Ids, so the name combos get the stored name text as
			// their Value.
			cbbHovaTenNguoiKhai.Value = ms.HovaTen;
			cbbHovaTenNguoiChet.Value = ms.HovaTen_NC;

			dtNgaySinhNguoiKhai.Value = ms.NgaySinh;
			dtNgayChet.Value = ms.NgayChet_NC;
			dtNgayCap.Value = ms.NgayCap;
			
			cbGioiTinhNguoiKhai.Value = ms.GioiTinh;
			txtQuanHeVoiNguoiChet.Text = ms.QuanHe;
			txtSoDinhDanh.Text = ms.SoDinhDanh;
			
			txtCMND.Text = ms.CMT;
			cbbNoiCap.Value = ms.NoiCap;

			txtNoiCuTru.Text = ms.DiaChi;
			txtSoBHXH.Text = ms.SoSoBHXH_NC;

			txtNoiDongBHXH.Text = ms.DiaChi_NC; 

			cbPhuongAnTroCapTuat.Value = ms.LoaiNhanTroCap;
		}
		#endregion

		#region Load Detail
		protected override void LoadDetail()
		{
			// Emptied on every load, so Ids queued for deletion before a reload are dropped.
			IdDelete = new List<int>();
			var dt= GetTable("hsg_09A_HSB_dt");
			var dt1 = GetTable("TH2");
			try
			{
				// With no IdRef the method returns before binding, leaving the grids' earlier
				// DataSource in place.
				if (IdRef == null) return;
				var listData = _dtService.GetAllByIdref(int.Parse(IdRef));
				if (listData.Count > 0)
				{
					foreach (var item in listData)
					{
						// Values follow the column order of the table from GetTable; the null
						// fills the third column and the trailing false the last, so any change to
						// those columns must be matched here. Dates go through ConvertCultureVN
						// and become DBNull when that yields null.
						dt.Rows.Add(
							item.Id,
							item.SoTT, null,
							item.HovaTen,
							item.MoiQuanHe,
							item.CCNS,
							(object)item.NgaySinh.ConvertCultureVN() ?? DBNull.Value,
							item.GioiTinh,
							item.DiaChi,
							item.SoDinhDanh,
							item.MucThuNhap,
							item.TyLe,
							item.DieuKien,
							item.MaGiaDinh,
							false
						);
					}
				}

				ugDanhSach.DataSource = dt;

				var listData1 = _dt2Service.GetAllByIdref(int.Parse(IdRef));
				if (listData1.Count > 0)
				{
					foreach (var item in listData1)
					{
						dt1.Rows.Add(
							item.Id,
							item.SoTT, null,
							item.HovaTen_HTC,
							
							item.HovaTen_NTC,
							item.MoiQuanHe,
							item.SoDinhDanh,
							item.DiaChi,
							false
						);
					}
				}

				ugDanhSachTH2.DataSource = dt1;



			}
			catch (Exception e)
			{
				// Any failure, such as an IdRef that int.Parse rejects, is shown to the user; rows
				// added before it stay in the table.
				FormatProcess.ShowException(e);
			}

			
		}
		#endregion
		#endregion

		#region Action
		public void SaveTemporary()
		{
			// The field check is false only while the saves run; reloading afterwards shows what
			// was just stored.
			check = false;
			SaveMaster();
			SaveDetail();
			check = true;
			LoadDetail();
			LoadMaster();
		}
		#region Save
		protected override bool SaveMaster()
		{
			try
			{
				var ms = _msService.Get(IdRef);
				// An existing record is updated so its Id is kept; otherwise a new one is created.
				if (ms == null) ms = new hsg_09A_HSB_ms();
				if (ConvertProcess.IsNotNullOrEmpty(cbbHovaTenNguoiKhai.Value))
				{
					// Example: picking the staff member with Id 12 stores that person's HovaTen; a
					// typed name that matches no Id is stored as trimmed text.
					if (_lstNhanSu.Any(x => x.Id.Equals(cbbHovaTenNguoiKhai.Value)))
					{
						ms.HovaTen = _lstNhanSu.First(x => x.Id == (long)cbbHovaTenNguoiKhai.Value).HovaTen;
					}
					else ms.HovaTen = cbbHovaTenNguoiKhai.Value.ToString().Trim();
				}
				
				if (ConvertProcess.IsNotNullOrEmpty(cbbHovaTenNguoiChet.Value))
				{
					if (_lstNhanSu.Any(x => x.Id.Equals(cbbHovaTenNguoiChet.Value)))
					{
						ms.HovaTen_NC = _lstNhanSu.First(x => x.Id == (long)cbbHovaTenNguoiChet.Value).HovaTen;
					}
					else ms.HovaTen_NC = cbbHovaTenNguoiChet.Value.ToString().Trim();
				}

				// Dates are stored as the controls' trimmed display text, not as date values.
				ms.NgaySinh = dtNgaySinhNguoiKhai.Text.Trim();
				ms.CCNS = ConvertProcess.ToInt(cbbCCNS.Value);
				ms.NgayChet_NC = dtNgayChet.Text.Trim();
				ms.NgayCap = dtNgayCap.Text.Trim();

				ms.GioiTinh = cbGioiTinhNguoiKhai.Value != null
					? cbGioiTinhNguoiKhai.Value.ToString()
					: null;
				ms.QuanHe = txtQuanHeVoiNguoiChet.Text.ToString();
				ms.SoDinhDanh = txtSoDinhDanh.Text.ToString();

				ms.CMT = txtCMND.Text.ToString();
				// An unpicked NoiCap becomes an empty string, while an unpicked GioiTinh above
				// becomes null.
				ms.NoiCap = ConvertProcess.IsNullOrEmpty(cbbNoiCap.Value)
					? ""
					: cbbNoiCap.Value.ToString(); 
				ms.DiaChi = txtNoiCuTru.Text.ToString();

				ms.SoSoBHXH_NC = txtSoBHXH.Text.ToString();

				ms.DiaChi_NC = txtNoiDongBHXH.Text.ToString(); 

				ms.LoaiNhanTroCap = ConvertProcess.ToInt(cbPhuongAnTroCapTuat.Value);

				// int.Parse throws on a null or non-numeric IdRef; the catch logs it and returns
				// false, as for a failing service call.
				ms.IdRef = int.Parse(IdRef);

				return _msService.AddOrUpdate(ms);
			}
			catch (Exception e)
			{
				log2File.WriteLog(e);
				return false;
			}



		}


		#endregion
		#endregion

	}
}
