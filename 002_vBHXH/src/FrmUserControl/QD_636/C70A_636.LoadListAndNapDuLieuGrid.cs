/*
 * Fills the C70A grid editor with data in two ways: one routine works out a row's end date from
 * its start date and day count, and the other merges imported rows from a DataSet table into a
 * grid's bound DataTable. For most tables, each imported row gets a code, a negative id and a sort
 * key. It can replace the grid's existing rows, whose ids are queued in IdDelete. For the tables
 * vwdm_dtdc and vwdm_lydcdt, rows without IdKCB01 are dropped and the rest go to
 * SetDataForGridByKey.
 */
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH
{
	namespace FrmUserControl
	{
		namespace QD_636
		{
			using System;
			using System.Collections.Generic;
			using System.Data;
			using System.Linq;
			using System.Linq.Expressions;
			using System.Runtime.CompilerServices;
			using Infragistics.Documents.Excel;
			using Infragistics.Shared;
			using Infragistics.Win;
			using Infragistics.Win.UltraWinGrid;
			using nhibernateCor;
			using nhibernateCor.Domain;
			using Infragistics.Win.UltraWinGrid.ExcelExport;

			public partial class C70A_636 : FunctionControlHasGrid
			{
				/// <summary>
				/// Tính ngày kết thúc từ ngày bắt đầu và số ngày đơn vị đề nghị
				/// </summary>
				/// <param name="activeRow"></param>
				[MethodImpl(MethodImplOptions.NoInlining)]
				private void LoadList(DataRow activeRow)
				{
					if (!activeRow[_mapName.NameProperty(p => p.HoTen)].IsNotNullOrEmpty()
						|| !activeRow[_mapName.NameProperty(p => p.TuNgayDonViDeNghi)].IsNotNullOrEmpty()
						|| !activeRow[_mapName.NameProperty<int?>(p => p.SoNgayDonViDeNghi)].IsNotNullOrEmpty()
					)
					{
						activeRow[_mapName.NameProperty(p => p.DenNgayDonViDeNghi)] = DBNull.Value;
						return;
					}
					// The start value is re-parsed from its string form, so its text must be a
					// date that DateTime.Parse accepts in the current culture.
					var iDate = DateTime.Parse(activeRow[_mapName.NameProperty(p => p.TuNgayDonViDeNghi)].ToString());
					var iDay = activeRow[_mapName.NameProperty<int?>(p => p.SoNgayDonViDeNghi)].ToString();
					if (iDay.ToInt() ==0)
					{
						activeRow[_mapName.NameProperty(p => p.DenNgayDonViDeNghi)] = DBNull.Value;
						return;
					}
					// The start day counts as day one, so the span is one day less than the count;
					// a start of 01/03/2024 with 5 days gives an end of 05/03/2024.
					var iAdd = new TimeSpan(Convert.ToInt32(iDay) - 1, 0, 0, 0);
					var dateCalc = iDate + iAdd;
					// The end date is stored as text in day/month/year order, not as a DateTime.
					activeRow[_mapName.NameProperty(p => p.DenNgayDonViDeNghi)] = dateCalc.ToString("dd/MM/yyyy");
				}

				[MethodImpl(MethodImplOptions.NoInlining)]
				protected void NapDuLieuGrid(DataSet d, bool deleteOld, UltraGrid grid, string nameColumnId, string nameTable, string vt)
				{
					try
					{
						DataTable dt = d.Tables[vt];
						// If the table is missing or has no rows, nothing is loaded and the grid
						// is left as it was.
						if (dt == null || !(dt.Rows.Count > 0)) return;

						if (vt != @"vwdm_dtdc" && vt != @"vwdm_lydcdt")
						{
							DataTable dtGrid;
							if (deleteOld)
							{
								dtGrid = (DataTable)grid.DataSource;
								if (grid.Rows.Count > 0)
								{
									// The ids of existing rows are collected before the grid is
									// cleared, so they can be deleted later; the grid's template
									// add-row is skipped.
									IdDelete.AddRange(grid.Rows.Where(p => !p.IsAddRow).Select(p => p.Cells[nameColumnId].Value.ToInt()));
									cleardt();
								}

								if (nameTable.Equals("tStrBH")) OD = 1;
								else if (nameTable.Equals("tStrKCB")) TS = 1;
								else if (nameTable.Equals("tStrTS")) DS = 1;
								
								dtGrid.Clear();
							}
							else
							{
								dtGrid = (DataTable)grid.DataSource;
							}

							foreach (DataRow r in dt.Rows)
							{
								r[_mapName.Name(_ => _.Ma)] = GetMaC70(grid);
								if (_kykekhai.Loai != 6304)
								{
									r[_mapName.Name(m => m.C70ADetail)] = "1";
								}
								// The counter is raised before use, so a counter of 3 becomes 4
								// and the cell gets "-4".
								r[_mapName.NameProperty(_ => _.IdC70A)] = string.Format(@"-{0}", ++_IdC70A);
								r[_mapName.Name(_ => _.IdSort)] = vBHXH.Base.CaseClass.GetIdSortC70(r[_mapName.Name(_ => _.Ma)].ToString(), r[_mapName.Name(_ => _.IdC70A)].ToString());
								// Under type 6302, this expects d to also hold vwdm_dtdc and
								// vwdm_lydcdt. Rows there with the same PhongVu take this row's
								// IdKCB01, IdKCB02 and Ma, and this row is marked BV01 or GCN2.
								if (_kykekhai.Loai == 6302)
								{
									foreach (DataRow dataRow in d.Tables["vwdm_dtdc"].Rows)
									{
										if (dataRow["PhongVu"].ToString() == r["PhongVu"].ToString())
										{
											dataRow["IdKCB01"] = r["IdKCB01"];
											dataRow["IdKCB02"] = r["IdKCB02"];
											dataRow[_mapName.Name(m => m.Ma)] = r[_mapName.Name(m => m.Ma)];
											r[_mapName.Name(m => m.BV01)] = true;
										}
									}
									foreach (DataRow dataRow in d.Tables["vwdm_lydcdt"].Rows)
									{
										if (dataRow["PhongVu"].ToString() == r["PhongVu"].ToString())
										{
											dataRow["IdKCB01"] = r["IdKCB01"];
											dataRow["IdKCB02"] = r["IdKCB02"];
											dataRow[_mapName.Name(m => m.Ma)] = r[_mapName.Name(m => m.Ma)];
											r[_mapName.Name(m => m.GCN2)] = true;
										}
									}
								}
							}

							// Notifications, index upkeep and constraint checks are suspended
							// during the merge and applied again at EndLoadData.
							dtGrid.BeginLoadData();
							dtGrid.Merge(dt);

							dtGrid.EndLoadData();

							grid.DataSource = dtGrid;

							Stt();
						}
						else
						{
							// xóa những dòng chưa có IdKCB01
							var executeAgain = true;
							// The scan restarts after each removal, because removing a row during
							// foreach would throw.
							while (executeAgain)
							{
								executeAgain = false;
								foreach (DataRow r in dt.Rows)
								{
									if (r["IdKCB01"].IsNullOrEmpty())
									{
										dt.Rows.Remove(r);
										executeAgain = true;
										break;
									}
								}
							}
							if (dt.Rows.Count > 0)
								SetDataForGridByKey(vt, !deleteOld, dt);
						}
					}
					catch (Exception)
					{
						throw;
					}
				}
			}
		}
	}
}
