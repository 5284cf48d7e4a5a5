/*
 * Totals the salary and three allowance columns of the grid's editable rows, split into increase
 * and decrease types, and writes the totals into summary rows of _tableNhanSu. One loop walks the
 * grid's DataTable and fills eight running decimals, and a second pass copies them into the rows
 * whose type code is 199 (increase totals) or 299 (decrease totals).
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateDa;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using System.Resources;
using System.Runtime.CompilerServices;
using nhibernateCor;
using System.Net.NetworkInformation;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Recomputes the summary rows from scratch each call, because all eight totals start at
        /// zero and nothing carries over between calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TinhCong(bool editGrid = true)
        {
            // Four increase totals and four decrease totals, one per money column: salary
            // (TienLuong), PhuCapCV, PhuCapLuong and PhuCapBoSung.
            decimal tongLuongTang;
            decimal tongPhuCapCVTang;
            decimal tongPhuCapLuongTang;
            decimal tongPhuCapBoSungTang;
            decimal tongLuongGiam;
            decimal tongPhuCapCVGiam;
            decimal tongPhuCapLuongGiam;
            decimal tongPhuCapBoSungGiam;
            tongPhuCapBoSungGiam = (tongPhuCapLuongGiam = (tongPhuCapCVGiam = (tongLuongGiam = (tongPhuCapBoSungTang = (tongPhuCapLuongTang = (tongPhuCapCVTang = (tongLuongTang = 0M)))))));
            // Rows are read by index i here, and the same index is used on _tableNhanSu further
            // down, so both tables are walked in the same row order.
            DataTable dataTable = ugDanhSach.DataSource as DataTable;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                if (CheckEnumD02TS595.IsColumnEdit(dataTable.Rows[i]) && !string.IsNullOrEmpty(dataTable.Rows[i]["cLoaiPhatSinh"].ToString()))
                {
                    // Unboxing needs an int-backed value here. A row whose type cell is empty is
                    // skipped by the check above.
                    D02TS595Enum loaiPhatSinh = (D02TS595Enum)dataTable.Rows[i]["cLoaiPhatSinh"];
                    // Only these four increase types feed the increase totals. Any other type,
                    // including the 199 and 299 summary codes, adds nothing here.
                    if (loaiPhatSinh == D02TS595Enum.TangLaoDong || loaiPhatSinh == D02TS595Enum.TangLaoDongMucDong || loaiPhatSinh == D02TS595Enum.TangLaoDongBHYT || loaiPhatSinh == D02TS595Enum.TangLaoDongBHTN)
                    {
                        // An empty cell, such as one holding DBNull whose text is empty, adds
                        // zero. Non-empty text goes through decimal.Parse, which uses the current
                        // culture and throws FormatException on text that is not a number. For
                        // example, increase rows with salaries 5,000,000 and 3,000,000 give
                        // tongLuongTang = 8,000,000.
                        tongLuongTang = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)].ToString())) ? (tongLuongTang + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)].ToString())) : (tongLuongTang + 0M));
                        tongPhuCapCVTang = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)].ToString())) ? (tongPhuCapCVTang + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)].ToString())) : (tongPhuCapCVTang + 0M));
                        tongPhuCapLuongTang = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)].ToString())) ? (tongPhuCapLuongTang + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)].ToString())) : (tongPhuCapLuongTang + 0M));
                        tongPhuCapBoSungTang = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)].ToString())) ? (tongPhuCapBoSungTang + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)].ToString())) : (tongPhuCapBoSungTang + 0M));
                    }
                }
                if (CheckEnumD02TS595.IsColumnEdit(dataTable.Rows[i]) && !string.IsNullOrEmpty(_tableNhanSu.Rows[i]["cLoaiPhatSinh"].ToString()))
                {
                    D02TS595Enum loaiPhatSinh = (D02TS595Enum)dataTable.Rows[i]["cLoaiPhatSinh"];
                    // Only these two decrease types feed the decrease totals, which are summed the
                    // same way as the increase totals above.
                    if (loaiPhatSinh == D02TS595Enum.GiamLaoDong || loaiPhatSinh == D02TS595Enum.GiamLaoDongMucDong)
                    {
                        tongLuongGiam = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)].ToString())) ? (tongLuongGiam + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)].ToString())) : (tongLuongGiam + 0M));
                        tongPhuCapCVGiam = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)].ToString())) ? (tongPhuCapCVGiam + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)].ToString())) : (tongPhuCapCVGiam + 0M));
                        tongPhuCapLuongGiam = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)].ToString())) ? (tongPhuCapLuongGiam + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)].ToString())) : (tongPhuCapLuongGiam + 0M));
                        tongPhuCapBoSungGiam = ((!string.IsNullOrEmpty(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)].ToString())) ? (tongPhuCapBoSungGiam + decimal.Parse(dataTable.Rows[i][_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)].ToString())) : (tongPhuCapBoSungGiam + 0M));
                    }
                }
            }
            // The summary rows are found by their type value, not by their position, so they can
            // sit anywhere before the loop stops.
            foreach (DataRow row in _tableNhanSu.Rows)
            {
                // Equals on a boxed int matches only when the cell holds an Int32 equal to 199. A
                // cell of the enum type or a long with the same number does not match.
                if (row["cLoaiPhatSinh"].Equals(199))
                {
                    // A total of zero is written as DBNull rather than 0. For example, if no
                    // increase row has PhuCapCV, that cell of the 199 row becomes empty.
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)] = ((tongLuongTang == 0M) ? ((object)DBNull.Value) : ((object)tongLuongTang));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)] = ((tongPhuCapCVTang == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapCVTang));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)] = ((tongPhuCapLuongTang == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapLuongTang));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)] = ((tongPhuCapBoSungTang == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapBoSungTang));
                }
                else if (row["cLoaiPhatSinh"].Equals(299))
                {
                    // The decrease totals go into the 299 row in the same way, with a zero total
                    // stored as DBNull.
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.TienLuong)] = ((tongLuongGiam == 0M) ? ((object)DBNull.Value) : ((object)tongLuongGiam));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapCV)] = ((tongPhuCapCVGiam == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapCVGiam));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapLuong)] = ((tongPhuCapLuongGiam == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapLuongGiam));
                    row[_mapName.NameProperty((hs_D02TS_595_dt x) => x.PhuCapBoSung)] = ((tongPhuCapBoSungGiam == 0M) ? ((object)DBNull.Value) : ((object)tongPhuCapBoSungGiam));
                    // The loop ends at the first 299 row. A 199 row or a second 299 row after it
                    // is left unchanged.
                    break;
                }
            }
        }
    }
}
