/*
 * Fills derived amount cells in one grid row of the D03TS_595 form, according to the object group
 * chosen in ultraCBNhomDoiTuong. Both methods act only when the group combo and the row's HoTen
 * cell both have a value. Each reads the group as an integer and picks a rule from it. Cells are
 * found by the column name that _mapName.NameProperty returns for each property, so the grid's
 * columns must carry those names. Group values with no rule leave the row unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using NHibernate;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;


namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        /// <summary>
        /// Applies the import rules. Group 1 only fills empty cells with defaults. Group 2 computes
        /// BraverixTinh and reduces it by the NSNN percentage. Group 4 uses the same base formula
        /// with no reduction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadObjectImport(UltraGridRow rows)
        {
            // Rows without HoTen are skipped, so blank grid rows keep whatever values they hold.
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) &&
                ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                )
            {
                // int.Parse throws FormatException when the combo value's text is not an integer,
                // so the combo's values must be integer strings.
                int type = int.Parse(ultraCBNhomDoiTuong.Value.ToString());
                if (type == 1)
                {
                    //Phần kê khai tạm tính
                    if (
                        ConvertProcess.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value) &&
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                        )
                        rows.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value = 0;

                    //Phần kê khai tự nguyện và truy thu
                    if (ConvertProcess.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value))
                        rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value = 1;
                }
                else if (
                    type == 2 &&
                    ConvertProcess.IsNotNullOrEmpty(ultraNSNN.Value)
                    )
                {
                    // Month count and contribution must both be present, or BraverixTinh keeps its
                    // previous value. Group 2 is skipped entirely while NSNN is empty.
                    if (
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.SoThang)].Value) &&
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value)
                        )
                    {
                        // SoThang and the NSNN rate are read as text and passed to
                        // Convert.ToDecimal, which throws FormatException when the text is not a
                        // number in the current culture.
                        string SoThang = rows.Cells[_mapName.NameProperty(x => x.SoThang)].Value.ToString();
                        string TyLeTGBH = ultraNSNN.Value.ToString();
                        // BraverixTinh = TienDong / 1000 * 45 * SoThang * (1 - NSNN/100). Example:
                        // 1,000,000 / 1000 * 45 = 45,000 per month; times 3 months = 135,000; with
                        // NSNN 30 the result is 94,500. Dividing before multiplying keeps the same
                        // value under decimal arithmetic.
                        rows.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value = (Convert.ToDecimal(rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value.ToString())) / 1000 * 45
                                                                                  * Convert.ToDecimal(SoThang) * (1 - Convert.ToDecimal(TyLeTGBH) / 100);
                        if (ConvertProcess.IsNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value))
                            rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value = MucluongCS;
                    }
                }
                else if (type == 4)
                {
                    //Phần kê khai tạm tính
                    if (
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value)
                        &&
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.SoThang)].Value)
                        )
                    {
                        // The result is the same as group 2 without the (1 - NSNN/100) factor.
                        // Example: 1,000,000 * 45 = 45,000,000, divided by 1000 is 45,000, and
                        // times 2 months is 90,000. If either cell is empty, BraverixTinh keeps
                        // its previous value.
                        rows.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value = Convert.ToDecimal((rows.Cells[_mapName.NameProperty(x => x.TienDong)].Value.ToString())) * 45 / 1000
                                                                                  * Convert.ToDecimal(rows.Cells[_mapName.NameProperty(x => x.SoThang)].Value.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Applies the follow-up rule. It uses the same guard and group parsing as
        /// LoadObjectImport, but only group 1 changes the row, and TienDong is never touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadFollowObject(UltraGridRow rows)
        {
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) &&
                ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                )
            {
                // This parse can throw in the same way as the one in LoadObjectImport.
                int type = int.Parse(ultraCBNhomDoiTuong.Value.ToString());
                // Group 1 always overwrites BraverixTinh with 0, unlike the import path, which fills it
                // only when it is empty and also defaults TienDong to 1.
                if (type == 1)
                {
                    //Phần kê khai tạm tính
                    if (
                        ConvertProcess.IsNotNullOrEmpty(rows.Cells[_mapName.NameProperty(x => x.HoTen)].Value)
                        )
                        rows.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value = 0;
                }
            }
        }
    }
}
