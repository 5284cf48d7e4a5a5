/*
 * Row predicates for the D02TS_595 grid, each reading one row's cells through column names from
 * _mapName and returning whether the row passes. Each check first needs HoTen filled, then tests
 * the STT value; CheckBoSungLaoDong and CheckSoThe apply the same test.
 */
using System;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;
using Infragistics.Win.UltraWinGrid;

namespace vBHXH
{
    public partial class D02TS_595 : FunctionControlHasGrid
    {
        #region Map Name
        /// <summary>
        /// HoTen is blank-tested after trimming, so a name of only spaces fails like an empty one.
        /// </summary>
        private bool CheckCoQuanBaoHiem(UltraGridRow r)
        {
            if (r.Cells[_mapName.NameProperty(x => x.HoTen)].Value.ToString().Trim() != String.Empty)
            {
                // A named row passes only when STT equals one of these five enum values; any other
                // value returns false.
                if ((D02TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value != D02TS595Enum.TangLaoDong
                    && (D02TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value != D02TS595Enum.TangLaoDongMucDong
                    && (D02TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value != D02TS595Enum.GiamLaoDong
                    && (D02TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value != D02TS595Enum.GiamLaoDongMucDong
                    && (D02TS595Enum)r.Cells[_mapName.NameProperty(x => x.STT)].Value != D02TS595Enum.Khac)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        private bool CheckTangLaoDong(UltraGridRow r)
        {
            // Both HoTen and PA must be non-DBNull; otherwise the result is false without reading
            // STT.
            if (r.Cells[_mapName.NameProperty(x => x.HoTen)].Value != DBNull.Value && r.Cells[_mapName.NameProperty(x => x.PA)].Value != DBNull.Value)
            {
                if (ConvertProcess.ToInt(r.Cells[_mapName.NameProperty(x => x.STT)].Value) == 111)
                {
                    // PA is compared as text, so a PA of 3, 4 or 6 on an STT 111 row returns true,
                    // while a PA of 5 returns false.
                    if (!r.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("3") &&
                        !r.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("4") && !r.Cells[_mapName.NameProperty(x => x.PA)].Value.ToString().Equals("6"))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool CheckBoSungLaoDong(UltraGridRow r)
        {
            // Only DBNull is rejected here, so an empty-string HoTen still continues to the STT
            // test.
            if (r.Cells[_mapName.NameProperty(x => x.HoTen)].Value != DBNull.Value)
            {
                if (ConvertProcess.ToInt(r.Cells[_mapName.NameProperty(x => x.STT)].Value) == 111)
                {
                    // An STT 111 row passes only when DaCoSo converts to false.
                    if (ConvertProcess.ToBool(r.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value) == false)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        private bool CheckSoThe(UltraGridRow r)
        {
            // Same conditions as CheckBoSungLaoDong: HoTen not DBNull, STT 111 and DaCoSo false.
            if (r.Cells[_mapName.NameProperty(x => x.HoTen)].Value != DBNull.Value)
            {
                if (ConvertProcess.ToInt(r.Cells[_mapName.NameProperty(x => x.STT)].Value) == 111)
                {
                    if (ConvertProcess.ToBool(r.Cells[_mapName.NameProperty(x => x.DaCoSo)].Value) == false)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
