/*
 * Totals the money and day-count columns of the editable grid rows and writes those totals back
 * into summary rows of _tableNhanSu. TinhCong makes one pass over the grid's DataTable. It adds
 * the MucDong, PhuCapCV, PhuCapKhac and CT40 values of each increase-type row into one set of four
 * sums, and those of each decrease-type row into another. A second pass writes the first set into
 * the row whose TypeOption equals 199 and the second into the row whose TypeOption equals 299.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolTip;
using nhibernateCor.Domain;
using sdenum;
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using static vBHXH.D02TS_959_Moi;

namespace vBHXH
{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        //Tính số công
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TinhCong(bool editGrid = true)
        {
            // Running totals for rows of the four Tang types, later written into the row whose
            // TypeOption is 199.
            double sumMucDongTL199 = 0, sumPhuCapCVTL199 = 0, sumPhuCapKhacTL199 = 0, sumNgayCong199 = 0;
            // Running totals for rows of the four Giam types, later written into the row whose
            // TypeOption is 299.
            double sumMucDongTL299 = 0, sumPhuCapCVTL299 = 0, sumPhuCapKhacTL299 = 0, sumNgayCong299 = 0;

            // The grid's bound source is cast directly, so the grid must be bound to a DataTable
            // when this runs.
            DataTable dt = ((DataTable)this.ugDanhSach.DataSource);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only rows that CheckEnumD02TS959.IsColumnEdit accepts are counted; any other row
                // adds nothing to either set of totals.
                if (CheckEnumD02TS959.IsColumnEdit(dt.Rows[i]))
                {
                    D02TS959Enum TypeOptionKeyValue = (D02TS959Enum)dt.Rows[i][UltraGridColumnKey.TypeOption];

                    switch (TypeOptionKeyValue)
                    {
                        case D02TS959Enum.TangLaoDong:
                        case D02TS959Enum.TangLaoDongMucDong:
                        case D02TS959Enum.TangLaoDongBHYT:
                        case D02TS959Enum.TangLaoDongBHTN:
                            {
                                // An empty cell comes back as DBNull, whose ToString is empty, so
                                // it counts as 0. Any other text goes through double.Parse, which
                                // throws if it is not a number. For example, two rows with MucDong
                                // 5000000 and 3000000 give sumMucDongTL199 = 8000000.
                                sumMucDongTL199 += dt.Rows[i][_mapName.NameProperty(z => z.MucDong)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.MucDong)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.MucDong)].ToString()) : 0;
                                sumPhuCapCVTL199 += dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)].ToString()) : 0;
                                sumPhuCapKhacTL199 += dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)].ToString()) : 0;
                                sumNgayCong199 += dt.Rows[i][_mapName.NameProperty(z => z.CT40)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.CT40)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.CT40)].ToString()) : 0;
                                break;
                            }
                        default:
                            break;
                    }
                }
                // This check also reads _tableNhanSu at the same index i used for dt, so
                // _tableNhanSu needs at least as many rows as dt. A row whose TypeOption is empty
                // there is left out of the decrease totals.
                if (CheckEnumD02TS959.IsColumnEdit(dt.Rows[i]) && !String.IsNullOrEmpty(_tableNhanSu.Rows[i][UltraGridColumnKey.TypeOption].ToString()))
                {
                    D02TS959Enum TypeOptionKeyValue = (D02TS959Enum)dt.Rows[i][UltraGridColumnKey.TypeOption];

                    switch (TypeOptionKeyValue)
                    {
                        case D02TS959Enum.GiamLaoDong:
                        case D02TS959Enum.GiamLaoDongMucDong:
                        case D02TS959Enum.GiamLaoDongBHTN:
                        case D02TS959Enum.GiamLaoDongBHYT:
                            {
                                // Same parsing as the increase branch: blank cells add 0, and
                                // other text goes through double.Parse.
                                sumMucDongTL299 += dt.Rows[i][_mapName.NameProperty(z => z.MucDong)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.MucDong)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.MucDong)].ToString()) : 0;
                                sumPhuCapCVTL299 += dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapCV)].ToString()) : 0;
                                sumPhuCapKhacTL299 += dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.PhuCapKhac)].ToString()) : 0;
                                sumNgayCong299 += dt.Rows[i][_mapName.NameProperty(z => z.CT40)] != null && !String.IsNullOrEmpty(dt.Rows[i][_mapName.NameProperty(z => z.CT40)].ToString()) ? double.Parse(dt.Rows[i][_mapName.NameProperty(z => z.CT40)].ToString()) : 0;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // The totals are written only after the first loop has finished, so each summary row
            // receives the complete total rather than a partial one.
            foreach (DataRow row in _tableNhanSu.Rows)
            {
                // Equals compares the boxed cell value with a boxed int, so it matches only when
                // the stored value is an int equal to 199.
                if (row[UltraGridColumnKey.TypeOption].Equals(199))
                {
                    // A total of exactly 0 is stored as DBNull, so the cell shows blank instead of
                    // 0. For example, if there are no increase rows, all four cells of the 199 row
                    // become empty.
                    row[_mapName.NameProperty(z => z.MucDong)] = sumMucDongTL199 == 0 ? DBNull.Value : (Object)sumMucDongTL199;
                    row[_mapName.NameProperty(z => z.PhuCapCV)] = sumPhuCapCVTL199 == 0 ? DBNull.Value : (Object)sumPhuCapCVTL199;
                    row[_mapName.NameProperty(z => z.PhuCapKhac)] = sumPhuCapKhacTL199 == 0 ? DBNull.Value : (Object)sumPhuCapKhacTL199;
                    row[_mapName.NameProperty(z => z.CT40)] = sumNgayCong199 == 0 ? DBNull.Value : (Object)sumNgayCong199;
                }
                else if (row[UltraGridColumnKey.TypeOption].Equals(299))
                {
                    row[_mapName.NameProperty(z => z.MucDong)] = sumMucDongTL299 == 0 ? DBNull.Value : (Object)sumMucDongTL299;
                    row[_mapName.NameProperty(z => z.PhuCapCV)] = sumPhuCapCVTL299 == 0 ? DBNull.Value : (Object)sumPhuCapCVTL299;
                    row[_mapName.NameProperty(z => z.PhuCapKhac)] = sumPhuCapKhacTL299 == 0 ? DBNull.Value : (Object)sumPhuCapKhacTL299;
                    row[_mapName.NameProperty(z => z.CT40)] = sumNgayCong299 == 0 ? DBNull.Value : (Object)sumNgayCong299;
                    // Leaving the loop here means no row after the first 299 row is visited, so a
                    // 199 row placed after it keeps its old values.
                    break;
                }
            }
        }
    }
}
