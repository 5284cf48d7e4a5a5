/*
 * Totals the salary and three allowance columns of the grid's rows and writes those totals into
 * summary rows of _tableNhanSu. A first pass over the grid's DataTable keeps two sets of four
 * running decimal sums, one for the four increase codes and one for the two decrease codes found
 * in mTang. A second pass writes the increase sums into the row whose mTang is 199 and the
 * decrease sums into the row whose mTang is 299. A sum of zero is written as DBNull rather than 0.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using vBHXH.Base;
using vBHXH.Models;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TinhCong(bool editGrid = true)
        {
            // One accumulator per column for the increase codes here and for the decrease codes
            // below. Each starts at zero, so a grid with no matching rows ends with every summary
            // cell set to DBNull.
            var tSumTienLuongTang = decimal.Zero;
            var tSumTienLuongPhuCapCVTang = decimal.Zero;
            var tSumTienLuongPhuCapLuongTang = decimal.Zero;
            var tSumTienLuongPhuCapBSTang = decimal.Zero;
            var tSumTienLuongGiam = decimal.Zero;
            var tSumTienLuongPhuCapCVGiam = decimal.Zero;
            var tSumTienLuongPhuCapLuongGiam = decimal.Zero;
            var tSumTienLuongPhuCapBSGiam = decimal.Zero;
            // The grid's DataSource must be a DataTable, or this cast throws InvalidCastException.
            var table = (DataTable)ugDanhSach.DataSource;

            for (var i = 0; i < table.Rows.Count; i++)
            {
                // Only rows that IsColumnEdit accepts and whose mTang is non-empty are summed. A
                // DBNull mTang gives an empty string and is skipped before the enum cast.
                if (CheckEnumD02TS595.IsColumnEdit(table.Rows[i]) && !string.IsNullOrEmpty(table.Rows[i]["mTang"].ToString()))
                {
                    // The cast unboxes the stored mTang, so that value must be boxed as the enum's
                    // underlying type.
                    var column = (D02TS595Enum)table.Rows[i]["mTang"];
                    switch (column)
                    {
                        case D02TS595Enum.TangLaoDong:
                        case D02TS595Enum.TangLaoDongMucDong:
                        case D02TS595Enum.TangLaoDongBHYT:
                        case D02TS595Enum.TangLaoDongBHTN:

                            // A blank cell counts as 0, and any other text goes through
                            // decimal.Parse with the current culture, which throws on non-numeric
                            // text. For example, two increase rows with TienLuong 5000000 and
                            // blank give a sum of 5000000.
                            tSumTienLuongTang = tSumTienLuongTang + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.TienLuong)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.TienLuong)].ToString()));
                            tSumTienLuongPhuCapCVTang = tSumTienLuongPhuCapCVTang + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapCV)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapCV)].ToString()));
                            tSumTienLuongPhuCapLuongTang = tSumTienLuongPhuCapLuongTang + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapLuong)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapLuong)].ToString()));
                            tSumTienLuongPhuCapBSTang = tSumTienLuongPhuCapBSTang + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapBoSung)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapBoSung)].ToString()));
                            break;

                        default:
                            break;
                    }
                }

                // The emptiness check reads _tableNhanSu at the same index i as the grid table. So
                // _tableNhanSu needs at least as many rows, or the indexer throws.
                if (CheckEnumD02TS595.IsColumnEdit(table.Rows[i]) && !string.IsNullOrEmpty(_tableNhanSu.Rows[i]["mTang"].ToString()))
                {
                    var column = (D02TS595Enum)table.Rows[i]["mTang"];
                    switch (column)
                    {
                        // Only these two decrease codes feed the decrease sums. Every other code
                        // falls through to default and is ignored.
                        case D02TS595Enum.GiamLaoDong:
                        case D02TS595Enum.GiamLaoDongMucDong:
                            tSumTienLuongGiam = tSumTienLuongGiam + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.TienLuong)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.TienLuong)].ToString()));
                            tSumTienLuongPhuCapCVGiam = tSumTienLuongPhuCapCVGiam + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapCV)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapCV)].ToString()));
                            tSumTienLuongPhuCapLuongGiam = tSumTienLuongPhuCapLuongGiam + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapLuong)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapLuong)].ToString()));
                            tSumTienLuongPhuCapBSGiam = tSumTienLuongPhuCapBSGiam + (string.IsNullOrEmpty(table.Rows[i][_mapName.NameProperty(x => x.PhuCapBoSung)].ToString())
                                                    ? 0
                                                    : decimal.Parse(table.Rows[i][_mapName.NameProperty(x => x.PhuCapBoSung)].ToString()));
                            break;

                        default:
                            break;
                    }
                }
            }

            foreach (DataRow row in _tableNhanSu.Rows)
            {
                // Equals on the boxed cell matches only when mTang is stored as an int with value
                // 199. A value of another numeric type never matches.
                if (row["mTang"].Equals(199))
                {
                    // The cast to object gives both branches of the conditional a common type with
                    // DBNull.Value, so a zero total leaves the cell empty.
                    row[_mapName.NameProperty(x => x.TienLuong)] = (tSumTienLuongTang == 0) ? DBNull.Value : (object)tSumTienLuongTang;
                    row[_mapName.NameProperty(x => x.PhuCapCV)] = (tSumTienLuongPhuCapCVTang == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapCVTang;
                    row[_mapName.NameProperty(x => x.PhuCapLuong)] = (tSumTienLuongPhuCapLuongTang == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapLuongTang;
                    row[_mapName.NameProperty(x => x.PhuCapBoSung)] = (tSumTienLuongPhuCapBSTang == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapBSTang;
                }
                else if (row["mTang"].Equals(299))
                {
                    row[_mapName.NameProperty(x => x.TienLuong)] = (tSumTienLuongGiam == 0) ? DBNull.Value : (object)tSumTienLuongGiam;
                    row[_mapName.NameProperty(x => x.PhuCapCV)] = (tSumTienLuongPhuCapCVGiam == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapCVGiam;
                    row[_mapName.NameProperty(x => x.PhuCapLuong)] = (tSumTienLuongPhuCapLuongGiam == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapLuongGiam;
                    row[_mapName.NameProperty(x => x.PhuCapBoSung)] = (tSumTienLuongPhuCapBSGiam == 0) ? DBNull.Value : (object)tSumTienLuongPhuCapBSGiam;
                    // The loop stops at the first 299 row. A 199 row placed after it is never
                    // updated, and neither is any later 299 row.
                    break;
                }
            }
        }
    }
}
