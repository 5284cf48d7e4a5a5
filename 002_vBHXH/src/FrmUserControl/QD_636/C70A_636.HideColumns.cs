/*
 * Keeps the visibility of columns in sync across three grids: ugDanhSachOmDau, ugDanhSachThaiSan
 * and ugDanhSachDuongSuc. The key col picks the columns to change. The key "GOm_Ngay" stands for a
 * fixed group of columns, whose keys are resolved through _mapName.NameProperty. Any other key
 * names a single column. The same Hidden value, check, goes to the first band of all three grids,
 * so true hides and false shows.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Properties;
using vBHXH.Utils;
namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        
        #region Function
        
        /// <summary>
        /// Hiển thị các cột ẩn hiện
        /// </summary>
        public override void HideCollumn(string col, bool check)
        {
            // Any exception raised while changing the bands is rethrown to the caller.
            try
            {
                // Only band 0 of each grid is changed, and the grids must already have a layout
                // with at least one band.
                UltraGridBand bandUGOmDau = ugDanhSachOmDau.DisplayLayout.Bands[0];
                UltraGridBand bandUGThaiSan = ugDanhSachThaiSan.DisplayLayout.Bands[0];
                UltraGridBand bandUGDuongSuc = ugDanhSachDuongSuc.DisplayLayout.Bands[0];

                // "GOm_Ngay" works as a group key here and is never looked up as a column itself.
                switch (col)
                {
                    case "GOm_Ngay":
                        // Each key is the name that _mapName.NameProperty returns for a property
                        // expression. The keys therefore follow the mapped property names rather
                        // than literal strings, and every one of them must exist in all three
                        // bands.
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.BV01)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.GCS)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.GCS)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.GCS)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.GDYK)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.GDYK)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.GDYK)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.XNDT)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.XNDT)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.XNDT)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.TTBA)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.TTBA)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.TTBA)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.GKSTL)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.GKSTL)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.GKSTL)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.GKTTL)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.GKTTL)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.GKTTL)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.NNC)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.NNC)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.NNC)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.TTMTH)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.TTMTH)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.TTMTH)].Hidden = check;
                        bandUGOmDau.Columns[_mapName.NameProperty(p => p.TDGDT)].Hidden = check;
                        bandUGThaiSan.Columns[_mapName.NameProperty(p => p.TDGDT)].Hidden = check;
                        bandUGDuongSuc.Columns[_mapName.NameProperty(p => p.TDGDT)].Hidden = check;
                        break;
                    default: 
                        // Only the OmDau band is checked for the key, so the other two bands must
                        // share its column keys. For example, a key found only in the ThaiSan grid
                        // fails this test, and no grid changes. A key not found here is ignored
                        // without error.
                        if (bandUGOmDau.Columns.Exists(col))
                        {
                            // Setting Hidden only hides or shows the column and leaves the row
                            // data as it is.
                            bandUGOmDau.Columns[col].Hidden = check;
                            bandUGThaiSan.Columns[col].Hidden = check;
                            bandUGDuongSuc.Columns[col].Hidden = check;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
