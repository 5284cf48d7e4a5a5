/*
 * Renumbers the detail rows of the ugDanhSach grid and fills group rows with running totals of
 * salary and allowance amounts. A single pass walks the rows in display order, sorting each row by
 * CheckEnumD02TS595.IsColumnEdit into an editable detail row or a locked group row. Detail rows
 * get a CT01 code built from a counter and the last group row's CT01, and their amounts are added
 * to either an increase or a decrease set of totals according to the row's STT enum. Group rows
 * reset the counter, are styled bold and read-only, and a CongTang or CongGiam group row receives
 * the matching totals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Runtime.CompilerServices;
using nhibernateCor.Domain;
using vBHXH.Base;

namespace vBHXH
{
    public partial class D02TS_TK01_595 : FunctionControlHasGrid
    {
        #region Phương thức

        /// <summary>
        /// Depends on grid order: increase and decrease rows must come before the CongTang or
        /// CongGiam row that shows their totals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CustomGrid()
        {
            int rowCount = ugDanhSach.Rows.Count;
            // Column count comes from the first row and is used for every row, so all rows are
            // expected to have the same number of cells.
            int colCount = rowCount > 0 ? ugDanhSach.Rows[0].Cells.Count : 0;
            if (rowCount > 0)
            {
                int count = 0;
                string matbao = "";
                // These totals are never reset inside the loop, so a total row receives the sum of
                // every matching row above it in the grid, not only those in its own group.
                decimal tienlaoDongCu = 0, phucapcvCu = 0, phucaplCu = 0, pccu = 0, tienlaoDongMoi = 0, phucapcvMoi = 0, phucaplMoi = 0, pcMoi = 0;
                D02TS595Enum _e;
                DataTable dt = (DataTable)ugDanhSach.DataSource;
                foreach (UltraGridRow dr in ugDanhSach.Rows)
                {
                    CellsCollection cells = dr.Cells;
                    // CT01 is read before the detail branch overwrites it, so a group row passes
                    // its own unchanged CT01 on as the prefix for the rows that follow.
                    string y = cells[_mapName.NameProperty(x => x.CT01)].Value.ToString();
                    // Unboxing the STT cell straight to the enum needs the stored value to be that
                    // enum or its underlying integer type, otherwise it throws
                    // InvalidCastException.
                    _e = (D02TS595Enum)dr.Cells[_mapName.NameProperty(x => x.STT)].Value;
                    if (CheckEnumD02TS595.IsColumnEdit(dr))
                    {
                        count++;
                        // With no group row seen yet, the first detail rows become "4.1", "4.2";
                        // after a group row whose CT01 is "2" they become "4.2.1", "4.2.2".
                        dr.Cells[_mapName.NameProperty(x => x.CT01)].Value =
                                string.IsNullOrEmpty(matbao)
                                    ? string.Format("4.{0}", count.ToString())
                                    : string.Format("4.{0}.{1}", matbao, count.ToString());
                        loadlist(dr);
                        switch (_e)
                        {
                            case D02TS595Enum.TangLaoDong:
                            case D02TS595Enum.TangLaoDongMucDong:
                            case D02TS595Enum.TangLaoDongBHYT:
                            case D02TS595Enum.TangLaoDongBHTN:
                                // A null or empty cell counts as zero; any other text goes through
                                // decimal.Parse, which throws on text that is not a number.
                                tienlaoDongCu = tienlaoDongCu + (dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value.ToString()) : decimal.Zero);
                                phucapcvCu = phucapcvCu + (dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value.ToString()) : decimal.Zero);
                                phucaplCu = phucaplCu + (dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value.ToString()) : decimal.Zero);
                                pccu = pccu + (dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value.ToString()) : decimal.Zero);
                                break;
                            case D02TS595Enum.GiamLaoDong:
                            case D02TS595Enum.GiamLaoDongMucDong:
                                // Decrease rows add to the separate Moi totals, which only a
                                // CongGiam row displays.
                                tienlaoDongMoi = tienlaoDongMoi + (dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value.ToString()) : decimal.Zero);
                                phucapcvMoi = phucapcvMoi + (dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value.ToString()) : decimal.Zero);
                                phucaplMoi = phucaplMoi + (dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value.ToString()) : decimal.Zero);
                                pcMoi = pcMoi + (dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value != null && !string.IsNullOrEmpty(dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value.ToString()) ? decimal.Parse(dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value.ToString()) : decimal.Zero);
                                break;
                        }
                    }
                    else
                    {
                        // Resetting the counter restarts numbering at 1 for the detail rows under
                        // this group row.
                        count = 0;
                        matbao = y;
                        // Cells from index 44 to the end get the green-tinted background and cells
                        // 0 to 43 get SkyBlue; both ranges are locked and bold.
                        for (int i = 44; i < colCount; i++)
                        {
                            // The Where lookup by Index finds the same row as dr, so the styling
                            // goes to the current group row.
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Appearance.BackColor = Color.FromArgb(194, 214, 154);
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Activation = Activation.NoEdit;
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                        for (int i = 0; i < 44; i++)
                        {
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Appearance.BackColor = Color.SkyBlue;
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Activation = Activation.NoEdit;
                            ugDanhSach.Rows.Where(ts => ts.Index == dr.Index).First().Cells[i].Appearance.FontData.Bold = DefaultableBoolean.True;
                        }
                        if (_e == D02TS595Enum.CongTang)
                        {
                            // A zero total is written as DBNull, so the cell shows empty instead
                            // of 0.
                            dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value = tienlaoDongCu == decimal.Zero ? DBNull.Value : (object)tienlaoDongCu;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value = phucapcvCu == decimal.Zero ? DBNull.Value : (object)phucapcvCu;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value = phucaplCu == decimal.Zero ? DBNull.Value : (object)phucaplCu;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value = pccu == decimal.Zero ? DBNull.Value : (object)pccu;
                        }
                        else if (_e == D02TS595Enum.CongGiam)
                        {
                            dr.Cells[_mapName.NameProperty(x => x.TienLuong)].Value = tienlaoDongMoi == decimal.Zero ? DBNull.Value : (object)tienlaoDongMoi;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapCV)].Value = phucapcvMoi == decimal.Zero ? DBNull.Value : (object)phucapcvMoi;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapLuong)].Value = phucaplMoi == decimal.Zero ? DBNull.Value : (object)phucaplMoi;
                            dr.Cells[_mapName.NameProperty(x => x.PhuCapBoSung)].Value = pcMoi == decimal.Zero ? DBNull.Value : (object)pcMoi;
                            // This break leaves the foreach, so no rows after the first CongGiam
                            // row are renumbered, summed or styled.
                            break;
                        }
                    }
                }
                // Clears any row selection left on the grid once the pass is done.
                ugDanhSach.Selected.Rows.Clear();
            }
        }
        #endregion
    }
}
