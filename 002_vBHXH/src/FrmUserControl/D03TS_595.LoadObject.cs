/*
 * Fills default or computed amounts into one grid row according to the group chosen in the group
 * combo box. LoadObject acts only when that combo has a value, the row's HoTen cell is filled and
 * CheckEnumD03TS595.IsColumnEdit accepts the row. It writes the class fields miengiam and
 * tienluong as well as row cells.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using sdenum;
using System;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {

#region  control irrelevent

        private void LoadObject(UltraGridRow row, bool tinhlai = false)
        {
            if (ConvertProcess.IsNotNullOrEmpty(ultraCBNhomDoiTuong.Value) && ConvertProcess.IsNotNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.HoTen)].Value) && CheckEnumD03TS595.IsColumnEdit(row))
            {
                // int.Parse throws if the combo value's text is not an integer.
                int NhomDoiTuong = int.Parse(ultraCBNhomDoiTuong.Value.ToString());
                // An empty TyLeMienGiam cell counts as 0.
                miengiam = ConvertProcess.IsNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.TyLeMienGiam)].Value) ? 0 : ConvertProcess.ToInt(row.Cells[_mapName.NameProperty(x => x.TyLeMienGiam)].Value);
                switch (NhomDoiTuong)
                {
                    case (int)NhomDoiTuongD03TS595.M1:
                        // M1 fills only cells that are still empty, so values already entered
                        // stay.
                        if (ConvertProcess.IsNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value))
                        {
                            row.Cells[_mapName.NameProperty(x => x.BraverixTinh)].Value = 0;
                        }
                        if (ConvertProcess.IsNullOrEmpty(row.Cells[_mapName.NameProperty(x => x.TienDong)].Value))
                        {
                            row.Cells[_mapName.NameProperty(x => x.TienDong)].Value = 1;
                        }
                        break;
                    case (int)NhomDoiTuongD03TS595.M2:
                        // M2 sets TienDong to MucluongCS only when the cell converts to 0.
                        if (ConvertProcess.ToInt(row.Cells[_mapName.NameProperty(x => x.TienDong)].Value) == 0)
                        {
                            CaseClass.SetValue(row, _mapName.NameProperty(x => x.TienDong), MucluongCS);
                        }
                        break;
                    case (int)NhomDoiTuongD03TS595.M3:
                        // M3 always overwrites TienDong with MucluongCS reduced by miengiam
                        // percent; e.g. 1000 with miengiam 30 gives 1000*70/100 = 700.
                        tienluong = Decimal.Divide(Decimal.Multiply(MucluongCS, (100 - miengiam)), 100);
                        row.Cells[_mapName.NameProperty(x => x.TienDong)].Value = tienluong;
                        break;
                    // M4 and any unlisted group value leave the row unchanged.
                    case (int)NhomDoiTuongD03TS595.M4:
                        break;
                }
            }
        }
        #endregion control irrelevent
    }
}
