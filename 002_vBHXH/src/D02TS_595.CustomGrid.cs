/*
 * Recomputes the derived parts of the ugDanhSach grid in one top-to-bottom pass. Editable detail
 * rows get a number under the nearest non-editable row above them. Their wage and allowance
 * amounts are summed into increase or decrease totals, chosen by the row kind held in CT10.
 * Non-editable rows are styled as read-only bold headers, and the CongTang and CongGiam rows
 * receive the totals gathered so far. Totals flow only downward, so the grid's row order decides
 * what each summary row shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using nhibernateCor.Domain;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using vBHXH.Utils;
using System.Drawing;
using vBHXH.Properties;
using sdenum;
using vBHXH.Base;
using System.Runtime.CompilerServices;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Does nothing when the grid has no rows. The totals are never reset by header rows, so a
        /// CongTang row holds every increase row above it, not only those in its own group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomGrid()
        {
            int rowsCount = ugDanhSach.Rows.Count;
            int rowsColumnChild = rowsCount > 0 ? ugDanhSach.Rows[0].Cells.Count : 0;
            if (rowsCount > 0)
            {
                // countItem numbers detail rows within the current group. CT01 holds the number of
                // the last header row seen and stays empty until one appears.
                int countItem = 0;
                string CT01 = "";

                // Running sums for increase rows; the Giam set below collects decrease rows.
                decimal TienLuong = 0;
                decimal PhuCapCV = 0;
                decimal PhuCapLuong = 0;
                decimal PhuCapBoSung = 0;

                decimal GiamTienLuong = 0;
                decimal GiamPhuCapCV = 0;
                decimal GiamPhuCapLuong = 0;
                decimal GiamPhuCapBoSung = 0;

                DataTable dt = (DataTable)ugDanhSach.DataSource;

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugDanhSach.Rows)
                {
                    CellsCollection cs = row.Cells;
                    // Read before any renumbering, so a header row passes its own number on to the
                    // rows beneath it.
                    string STT = cs[_mapName.NameProperty(p1 => p1.CT01)].Value.ToString();

                    D02TS595Enum i02enum = (D02TS595Enum)row.Cells["CT10"].Value;

                    // IsColumnEdit separates detail rows from header or summary rows.
                    if (CheckEnumD02TS595.IsColumnEdit(row))
                    {
                        countItem += 1;

                        CellsCollection cs1 = row.Cells;
                        // After a header numbered II, the next two detail rows become II.1 and
                        // II.2. Before any header they become 1 and 2.
                        cs1[_mapName.NameProperty(p1 => p1.CT01)].Value = !String.IsNullOrEmpty(CT01) ? String.Format("{0}.{1}", CT01, countItem.ToString()) : String.Format("{0}", countItem.ToString());

                        // Kinds not listed in this switch are numbered but add nothing to any
                        // total.
                        switch (i02enum)
                        {
                            case D02TS595Enum.TangLaoDong:
                            case D02TS595Enum.TangLaoDongMucDong:
                            case D02TS595Enum.TangLaoDongBHYT:
                            case D02TS595Enum.TangLaoDongBHTN:

                                // Each amount counts as 0 when the cell is null or its text is
                                // empty, which covers DBNull. Other text goes through
                                // Decimal.Parse with the current culture and throws if it is not a
                                // number.
                                TienLuong += (cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value.ToString()) : 0) : 0;
                                PhuCapCV += (cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value.ToString()) : 0) : 0;
                                PhuCapLuong += (cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value.ToString()) : 0) : 0;
                                PhuCapBoSung += (cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value.ToString()) : 0) : 0;

                                break;
                            case D02TS595Enum.GiamLaoDong:
                            case D02TS595Enum.GiamLaoDongMucDong:

                                // Same conversion as the increase branch, but into the decrease
                                // totals used by the CongGiam row.
                                GiamTienLuong += (cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.TienLuong)].Value.ToString()) : 0) : 0;
                                GiamPhuCapCV += (cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value.ToString()) : 0) : 0;
                                GiamPhuCapLuong += (cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value.ToString()) : 0) : 0;
                                GiamPhuCapBoSung += (cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value != null) ? (!String.IsNullOrEmpty(cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value.ToString()) ? Decimal.Parse(cs[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value.ToString()) : 0) : 0;

                                break;
                        }

                    }
                    else
                    {
                        // A header row restarts the numbering and becomes the prefix for the
                        // detail rows that follow.
                        countItem = 0;
                        CT01 = STT;
                        // Marks the first 28 cells as a read-only bold band, so headers and totals
                        // cannot be edited by hand.
                        for (int i = 0; i < 28; i++)
                        {
                            (ugDanhSach.Rows.ElementAt(row.Index).Cells[i].Appearance).BackColor = System.Drawing.Color.SkyBlue;
                            ugDanhSach.Rows.ElementAt(row.Index).Cells[i].Activation = Activation.NoEdit;
                            (ugDanhSach.Rows.ElementAt(row.Index).Cells[i].Appearance).FontData.Bold = DefaultableBoolean.True;
                        }

                        // CongTang receives the increase totals and CongGiam the decrease totals;
                        // other header kinds only get the styling above.
                        if (i02enum == D02TS595Enum.CongTang)
                        {
                            CellsCollection cs0 = row.Cells;
                            // A zero total is written as DBNull, so the cell shows empty rather
                            // than 0.
                            cs0[_mapName.NameProperty(p1 => p1.TienLuong)].Value = (TienLuong == 0) ? DBNull.Value : (object)TienLuong;

                            CellsCollection cs1 = row.Cells;
                            cs1[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value = (PhuCapCV == 0) ? DBNull.Value : (object)PhuCapCV;

                            CellsCollection cs2 = row.Cells;
                            cs2[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value = (PhuCapLuong == 0) ? DBNull.Value : (object)PhuCapLuong;

                            CellsCollection cs3 = row.Cells;
                            cs3[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value = (PhuCapBoSung == 0) ? DBNull.Value : (object)PhuCapBoSung;

                        }
                        else if (i02enum == D02TS595Enum.CongGiam)
                        {
                            CellsCollection cs0 = row.Cells;
                            cs0[_mapName.NameProperty(p1 => p1.TienLuong)].Value = (GiamTienLuong == 0) ? DBNull.Value : (object)GiamTienLuong;

                            CellsCollection cs1 = row.Cells;
                            cs1[_mapName.NameProperty(p1 => p1.PhuCapCV)].Value = (GiamPhuCapCV == 0) ? DBNull.Value : (object)GiamPhuCapCV;

                            CellsCollection cs2 = row.Cells;
                            cs2[_mapName.NameProperty(p1 => p1.PhuCapLuong)].Value = (GiamPhuCapLuong == 0) ? DBNull.Value : (object)GiamPhuCapLuong;

                            CellsCollection cs3 = row.Cells;
                            cs3[_mapName.NameProperty(p1 => p1.PhuCapBoSung)].Value = (GiamPhuCapBoSung == 0) ? DBNull.Value : (object)GiamPhuCapBoSung;
                            // This break leaves the foreach, not just the if, so rows after the
                            // CongGiam row are not numbered, summed or styled in this pass.
                            break;
                        }
                    }
                }

                // Clears any row selection once the values have been rewritten.
                ugDanhSach.Selected.Rows.Clear();
            }
        }
    }
}
