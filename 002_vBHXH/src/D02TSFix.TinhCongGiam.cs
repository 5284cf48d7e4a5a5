/*
 * Recomputes the decrease totals in the staff table. It sums the MucDong, PhuCapCV and PhuCapKhac
 * values of each editable row tagged with one of the four GiamLaoDong tags, then writes those sums
 * into every row tagged TongCongGiam. The work runs when editGrid is false, when no cell is
 * active, or when the active cell is in one of those three columns.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq.Expressions;
using vBHXH.Base;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH
{
    public partial class D02TSFix : FunctionControlHasGrid
    {
        private void TinhCongGiam(bool editGrid = true)
        {
            var cell = ugDanhSach.ActiveCell;
            // Edits to any other column are ignored here, because only these three columns feed
            // the totals.
            if (!editGrid
                || cell == null
                || cell.Column.Key == _mapName.NameProperty(p => p.MucDong)
                || cell.Column.Key == _mapName.NameProperty(p => p.PhuCapCV)
                || cell.Column.Key == _mapName.NameProperty(p => p.PhuCapKhac))
            {
                double tongMucDongGiam = 0;
                double tongPhuCapCVGiam = 0;
                double tongPhuCapKhacGiam = 0;
                for (int i = 0; i < _tableNhanSu.Rows.Count; i++)
                {
                    // Rows with an empty tag are skipped before the cast below, which needs a tag
                    // value to convert to D02TSEnum.
                    if (CheckEnumD02TS.IsColumnEdit(_tableNhanSu.Rows[i])
                        && !string.IsNullOrEmpty(_tableNhanSu.Rows[i][GlobalInfo.TAG_COLUMN_ROW].ToString()))
                    {
                        var tag = (D02TSEnum)_tableNhanSu.Rows[i][GlobalInfo.TAG_COLUMN_ROW];
                        if (tag == D02TSEnum.GiamLaoDong ||
                            tag == D02TSEnum.GiamLaoDongMucDong ||
                            tag == D02TSEnum.GiamLaoDongBHTN ||
                            tag == D02TSEnum.GiamLaoDongBHYT)
                        {
                            // An empty cell adds zero, so MucDong values of 1000, empty and 500
                            // give 1500. A non-empty cell must parse as a double.
                            tongMucDongGiam += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.MucDong)].ToString()) ? double.Parse(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.MucDong)].ToString()) : 0;
                            tongPhuCapCVGiam += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.PhuCapCV)].ToString()) ? double.Parse(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.PhuCapCV)].ToString()) : 0;
                            tongPhuCapKhacGiam += !string.IsNullOrEmpty(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.PhuCapKhac)].ToString()) ? double.Parse(_tableNhanSu.Rows[i][_mapName.NameProperty(p => p.PhuCapKhac)].ToString()) : 0;
                        }
                    }
                }
                foreach (DataRow r in _tableNhanSu.Rows)
                {
                    // Equals compares the tag with a boxed int, so the row matches only if its tag
                    // is stored as an int.
                    if (r[GlobalInfo.TAG_COLUMN_ROW].Equals((int)D02TSEnum.TongCongGiam))
                    {
                        // A zero total is written as DBNull, so the cell is left empty instead of
                        // showing 0.
                        r[_mapName.NameProperty(p => p.MucDong)] = tongMucDongGiam == 0 ? (object)DBNull.Value : tongMucDongGiam;
                        r[_mapName.NameProperty(p => p.PhuCapCV)] = tongPhuCapCVGiam == 0 ? (object)DBNull.Value : tongPhuCapCVGiam;
                        r[_mapName.NameProperty(p => p.PhuCapKhac)] = tongPhuCapKhacGiam == 0 ? (object)DBNull.Value : tongPhuCapKhacGiam;
                    }
                }
            }
        }
    }
}
