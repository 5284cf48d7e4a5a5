/*
 * Loads, edits and saves this form's grid rows for the record in IdRef. LoadDetail fills the
 * grid's table from the service, hides entities queued for deletion and marks loaded rows
 * unchecked. SaveDetail turns rows into entities, splits them into updates and inserts, adds
 * pending delete IDs, sets the period status, saves everything in one call and reloads.
 * TabUnCheckHadData queues checked rows for deletion and empties the grid, and CleanData clears
 * both queues. GetDataSourch builds a detail table for one grid row and pads it with prefilled
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
	public partial class GKSTL_636 : FunctionControlHasGrid
	{
		/// <summary>
		/// Copies the grid rows whose IdC70A equals the row's IDFar, then adds new rows until there
		/// are n. n is So_Con_May_Duoc_Cap only when Ma_5_17 starts with "1.1" and that value is
		/// above 1, otherwise 1. For example, 3 children and 1 matching row give 2 added rows.
		/// </summary>
		public override DataTable GetDataSourch(UltraGridRow urow)
		{
			var numberExport = (urow.Cells["NumberExport"].Value).ToString();
			var idFar = urow.Cells["IDFar"].Value.ToString();
			var idsort = urow.Cells["Idsort"].Value.ToString();
			var ma = urow.Cells["Ma_5_17"].Value.ToString();
			var n = (ma.StartsWith("1.1") && ConvertProcess.ToInt(urow.Cells["So_Con_May_Duoc_Cap"].Value) > 1) ? ConvertProcess.ToInt(urow.Cells["So_Con_May_Duoc_Cap"].Value) : 1;
			// Commits pending cell edits so the DataSource table holds the current values.
			ugDanhSach.UpdateData();
			ugDanhSach.Update();
			var tableR = (DataTable)ugDanhSach.DataSource;
			DataTable source = GetTable();
			ns_hosonhansu hsns = new ns_hosonhansu ();
			var _ns_hosonhansuService = IoC.Resolve<Ins_hosonhansuService> ();
			if(!(ConvertProcess.IsNullOrEmpty(urow.Cells["So_The_May"].Value))){
				// Maternity lookup by So_The_May; when nothing matches hsns stays the empty record,
				// so the prefill below fills blanks.
				hsns = _ns_hosonhansuService.GetThaiSan(urow.Cells["So_The_May"].Value.ToString()).FirstOrDefault() ?? hsns;
			}

			var d = 0;

			foreach (var dataRow in (tableR.AsEnumerable().Where(p => p[_mapName.NameProperty(x => x.IdC70A)].ToString() == idFar)))
			{
				var row = source.NewRow();
				row.ItemArray = dataRow.ItemArray;
				source.Rows.Add(row);
				d++;
			}
			if (d < n)
			{
				for (var i = d; i < n; i++)
				{
					var row = source.NewRow();
					row[_mapName.NameProperty(p => p.Ma)] = numberExport;
					row[_mapName.NameProperty(p => p.IdC70A)] = idFar;
					row[_mapName.NameProperty(p => p.IdSort)] = idsort;
				    // For "1.1" codes the mother's name comes from the row, and her other details
				    // come from hsns only when So_The_May is set.
				    if (ma.StartsWith("1.1"))
					{
						row[_mapName.NameProperty(p => p.HoTenMe)] = urow.Cells["Ho_Ten"].Value;

                        if (!ConvertProcess.IsNullOrEmpty(urow.Cells["So_The_May"].Value))
						{
                            row[_mapName.NameProperty(p => p.DanTocMe)] = hsns.DanToc.HasValue ? hsns.DanToc.Value.ToString() : "";
							row[_mapName.NameProperty(p => p.QuocTichMe)] = hsns.QuocTich;
							row[_mapName.NameProperty(p => p.NoiCuTruMe)] = hsns.DiaChi;
							// Only the birth year is written, not the full date.
							if (ConvertProcess.IsNotNullOrEmpty(hsns.NgaySinh)) { 
							    row[_mapName.NameProperty(p => p.NamSinhMe)] = DateTime.Parse(hsns.NgaySinh).Year.ToString();
							}
						}
					}
					// New rows start checked.
					row["Check_"] = true;
					source.Rows.Add(row);
				}
			}
			return source;
		}
		#region Cac ham
		public override void CleanData()
		{
			IdDelete.Clear();
			ListPVSDelete.Clear();
		}
		/// <summary>
		/// Deletes every stored record for IdRef and returns false after showing any error.
		/// </summary>
		protected override bool Delete()
		{
			var flag = true;
			try
			{
				_DTservice.DeleteByIdRef(int.Parse(IdRef));
			}
			catch (Exception ex)
			{
				FormatProcess.ShowException(ex, false, "");
				flag = false;
			}
			return flag;
		}
		/// <summary>
		/// An empty grid counts as valid, otherwise ValidateGrid decides.
		/// </summary>
		public override bool ValidateData()
		{
			var result = false;
			ugDanhSach.UpdateData();
			var d = ugDanhSach.Rows.Count();
			if (d > 0)
			{
				if (ValidateGrid(ugDanhSach))
					result = true;
			}
			else
				result = true;
			return result;
		}
		public override void TabUnCheckHadData()
		{
			foreach (var item in ugDanhSach.Rows.AsEnumerable().Where(u => u.Cells["Check_"].Value.ToString().Equals("True")))
			{
				// Each checked row is queued as an entity once, matched by its ID.
				if (!ListPVSDelete.Exists(p => p.ID == (int)(ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row["ID"]))
				{
					_mapName = new PropertyDefault<hs_GKSTL_636>();
					var r = (ugDanhSach.Rows[item.Index].ListObject as DataRowView).Row;
					var a = r.CreateEntity(_mapName, null);
					ListPVSDelete.Add(a);
				}
			}
			if (ListPVSDelete.Count > 0)
			{
				foreach (var item in ListPVSDelete)
				{
					// Only IDs above zero go into IdDelete, so unsaved rows are just dropped, and
					// each ID is added once.
					if (item.ID > 0 && !IdDelete.Exists(p => p == item.ID))
					{
						IdDelete.Add(item.ID);
					}
				}
			}
			ugDanhSach.DataSource = GetTable();
		}

		protected override void LoadMaster()
		{
			this.lbtieude3.Text = "ĐỢT " + _kykekhai.Dot.ToString() + ", THÁNG " + _kykekhai.Thang.ToString() + ", NĂM " + _kykekhai.Nam.ToString();
		}
		protected override void LoadDetail()
		{
			try
			{
				if ((IdRef == null)) return;
				// Reuses the grid's current table and clears it, so the grid's binding is kept.
				_table = (ugDanhSach.DataSource != null) ? (DataTable)ugDanhSach.DataSource :  GetTable();
				_table.Clear();
				var list = _DTservice.GetAll_ByIDRef(int.Parse(IdRef));
				if (list.Count > 0)
				{
					foreach (var item in list)
					{
						// Rows already queued for deletion stay hidden until the save.
						if (!ListPVSDelete.Any(p => p.ID == item.ID))
						{
							var row = _table.CreateRow(item);
							row["Check_"] = false;
							_table.Rows.Add(row);
						}
					}
				}
				ugDanhSach.DataSource = _table;
				// Combos are built only on the first load.
				if (FirstLoad)
				{
					CreateCombo();
					FirstLoad = false;
				}
				RefressSort(ugDanhSach);
				Stt();
			}
			catch (Exception ex)
			{
				ex.ShowException(false, "");
			}
		}
		/// <summary>
		/// With check set to false, SaveDetail stores the TAMLUU status instead of THANHCONG.
		/// SaveDetail then sets check back to true whether it succeeds or fails.
		/// </summary>
		public void SaveTemporary() {
			check = false;
			SaveDetail();
		}
		protected override bool SaveDetail()
		{
			var listInsert = new List<hs_GKSTL_636>();
			var listUpdate = new List<hs_GKSTL_636>();
			_table = (DataTable)ugDanhSach.DataSource;
			try
			{
				if (_table.Rows.Count > 0)
				{
					// Only rows with Loai_2_Temp equal to 1 are saved. A row with an ID and Check_
					// true is an update, a row with ID 0 or less is an insert, and an existing
					// unchecked row is skipped.
					foreach (var item in _table.AsEnumerable().Where(p => (int)p["Loai_2_Temp"]==1))
					{
						_mapName = new PropertyDefault<hs_GKSTL_636>();
						_mapName.Add(p => p.IdRef, int.Parse(IdRef));
						var entity = item.CreateEntity(_mapName, null, "Check_");
						if (entity.ID > 0 && (bool)item["Check_"])
						{
							listUpdate.Add(entity);
						}
						else if (entity.ID <= 0)
						{
							listInsert.Add(entity);
						}
					}
				}
				if (ListPVSDelete.Count > 0)
				{
					foreach (var item in ListPVSDelete)
					{
						if (item.ID > 0 && !IdDelete.Exists(p => p == item.ID))
						{
							IdDelete.Add(item.ID);
						}
					}
				}
				// The period status is updated before the rows are saved.
				_iKykekhaiService.UpdateByID(Convert.ToInt32(IdRef), check == true ? Enums.EnumThamGia.THANHCONG : Enums.EnumThamGia.TAMLUU);
				check = true;
				if (listUpdate != null)
					listInsert.AddRange(listUpdate);
				if (listInsert != null)
					_DTservice.AddUpdateDelete(listInsert, IdDelete);
				LoadDetail();
			}
			catch (Exception ex)
			{
				check = true;
				FormatProcess.ShowException(ex, false, "");
				return false;
			}
			return true;
		}
		#endregion
	}
}
