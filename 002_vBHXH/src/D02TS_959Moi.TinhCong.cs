/*
 * Sums contribution amounts from the grid's editable rows, split into increase and decrease groups
 * by each row's TangGiam code. The totals are then written into the summary rows of _tableNhanSu.
 * The TangLaoDong row receives the increase totals and the GiamLaoDong row receives the decrease
 * totals, with any zero total stored as DBNull.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using NHibernate.Linq;
using vBHXH.Base;
using vBHXH.Utils;
using SplitProcess = System.Diagnostics.Process;
using SplitProcessThreadCollection = System.Diagnostics.ProcessThreadCollection;
using SplitThreadState = System.Diagnostics.ThreadState;
using D02TS959Enum = vBHXH.D02TS_959_Moi.D02TS959Enum;

namespace vBHXH
{
    public partial class D02TS_959Moi : FunctionControlHasGrid
    {
        #region Đã chuyển

        /// <summary>
        /// Rebuilds both summary rows on every call; the totals start from zero, so a call never
        /// adds onto earlier results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TinhCong(bool editGrid = true)
        {
            // Each increase total pairs with a decrease total: MucDong goes into
            // tongTang/tongGiam, PhuCapCV into tongPhuCap/tongPhuCapGiam, PhuCapKhac into
            // tongPhuCapKhac/tongPhuCapKhacGiam, and CT20 into
            // tongPhuCapLDDVTuyChonDong/tongPhuCapLDDVTuyChon.
            double tongTang = 0;
            double tongGiam = 0;
            double tongPhuCap = 0;
            double tongPhuCapKhac = 0;
            double tongPhuCapGiam = 0;
            double tongPhuCapLDDVTuyChonDong = 0;
            double tongPhuCapLDDVTuyChon = 0;
            double tongPhuCapKhacGiam = 0;

            // Reads the rows the grid is bound to; the cast throws if the grid's data source is
            // not a DataTable.
            var dt = (DataTable)ugDanhSach.DataSource;
            var tanggiam = D02TS959Enum.TangLaoDong;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only rows accepted by CheckEnumD02TS959.IsColumnEdit count toward the totals;
                // other rows, such as the summary rows themselves, are skipped.
                if (CheckEnumD02TS959.IsColumnEdit(dt.Rows[i]))
                {
                    tanggiam = (D02TS959Enum)dt.Rows[i]["TangGiam"];
                    switch (tanggiam)
                    {
                        case D02TS959Enum.TangLaoDong:
                        case D02TS959Enum.TangLaoDongMucDong:
                        case D02TS959Enum.TangLaoDongBHYT:
                        case D02TS959Enum.TangLaoDongBHTN:
                            {
                                // An empty cell counts as 0, otherwise the text is parsed with
                                // double.Parse, which throws on non-numeric text. Example: cells
                                // "1500" and "" add 1500 and 0.
                                tongTang += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.MucDong)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.MucDong)].ToString()));
                                tongPhuCap += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].ToString()));
                                tongPhuCapKhac += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString()));
                                tongPhuCapLDDVTuyChonDong += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.CT20)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.CT20)].ToString()));
                            }
                            break;
                    }
                }
                // Also requires TangGiam in row i of _tableNhanSu to be non-empty, so _tableNhanSu
                // needs at least as many rows as the grid table.
                if (CheckEnumD02TS959.IsColumnEdit(dt.Rows[i]) && !string.IsNullOrEmpty(_tableNhanSu.Rows[i]["TangGiam"].ToString()))
                {
                    tanggiam = (D02TS959Enum)dt.Rows[i]["TangGiam"];
                    switch (tanggiam)
                    {
                        case D02TS959Enum.GiamLaoDong:
                        case D02TS959Enum.GiamLaoDongMucDong:
                        case D02TS959Enum.GiamLaoDongBHTN:
                        case D02TS959Enum.GiamLaoDongBHYT:
                            {
                                tongGiam += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.MucDong)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.MucDong)].ToString()));
                                tongPhuCapGiam += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapCV)].ToString()));
                                tongPhuCapKhacGiam += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.PhuCapKhac)].ToString()));
                                tongPhuCapLDDVTuyChon += (string.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(t => t.CT20)].ToString()) ? 0 : double.Parse(dt.Rows[i][_mapName.NameProperty(t => t.CT20)].ToString()));
                            }
                            break;
                    }
                }
            }
            // Writes the totals back into _tableNhanSu rather than into the grid table.
            foreach (DataRow dr in _tableNhanSu.Rows)
            {
                // Equals on the boxed cell matches only when the column holds an Int32 with that
                // value.
                if (dr["TangGiam"].Equals((int)D02TS959Enum.TangLaoDong))
                {
                    // A zero total becomes DBNull, so the cell shows blank instead of 0. Example:
                    // no increase row has PhuCapCV, so tongPhuCap stays 0 and PhuCapCV is set to
                    // DBNull.
                    dr[_mapName.NameProperty(t => t.MucDong)] = tongTang != 0 ? (object)tongTang : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.PhuCapCV)] = tongPhuCap != 0 ? (object)tongPhuCap : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.PhuCapKhac)] = tongPhuCapKhac != 0 ? (object)tongPhuCapKhac : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.CT20)] = tongPhuCapLDDVTuyChonDong!=0 ? (object) tongPhuCapLDDVTuyChonDong : DBNull.Value;
                }
                else if(dr["TangGiam"].Equals((int)D02TS959Enum.GiamLaoDong))
                {
                    dr[_mapName.NameProperty(t => t.MucDong)] = tongGiam != 0 ? (object)tongGiam : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.PhuCapCV)] = tongPhuCapGiam != 0 ? (object)tongPhuCapGiam : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.PhuCapKhac)] = tongPhuCapKhacGiam != 0 ? (object)tongPhuCapKhacGiam : DBNull.Value;
                    dr[_mapName.NameProperty(t => t.CT20)] = tongPhuCapLDDVTuyChon != 0 ? (object)tongPhuCapLDDVTuyChon : DBNull.Value;
                    // Stops scanning at the first decrease summary row, so the increase summary
                    // row must come before it to be filled in.
                    break;
                }
            }
        }



        #endregion
    }
}
