/*
 * Row tests for the D03-TS grid and its data table, each a boolean predicate: a row passes when
 * its name is present and its STT cell, cast to D03TS595Enum, falls in an allowed set; a last test
 * matches a care group's code against the combo's current selection.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        #region Hàm kiểm tra dòng dữ liệu - D03-TS

        /// <summary>
        /// Kiểm tra dòng có họ tên và cột STT thuộc loại cho phép sửa
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private bool IsEditableRow(UltraGridRow c)
        {
            // The name check comes first, and && short-circuits, so the STT cast runs only on
            // named rows.
            return ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.Name(x => x.HoTen)].Value)
                   && CheckEnumD03TS595.IsColumnEdit((D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value);
        }

        /// <summary>
        /// Same test as IsEditableRow, line for line.
        /// </summary>
        private bool IsEditableGridRow(UltraGridRow c)
        {
            return ConvertProcess.IsNotNullOrEmpty(c.Cells[_mapName.Name(x => x.HoTen)].Value)
                   && CheckEnumD03TS595.IsColumnEdit((D03TS595Enum)c.Cells[_mapName.NameProperty(x => x.STT)].Value);
        }

        private bool IsTangGiamLaoDong(DataRow c)
        {
            // DBNull is tested before ToString, and trimming makes whitespace-only names fail.
            return c[_mapName.NameProperty(x => x.HoTen)] != DBNull.Value
                  && c[_mapName.NameProperty(x => x.HoTen)].ToString().Trim() != string.Empty
                  && ((D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDong
                      || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.TangLaoDongMucDong
                      || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDong
                      || (D03TS595Enum)c[_mapName.NameProperty(x => x.STT)] == D03TS595Enum.GiamLaoDongMucDong);
        }

        /// <summary>
        /// Plain string equality with the combo's value as it stands at call time.
        /// </summary>
        private bool IsSameNhomDoiTuong(dm_KhoiKCB c) => c.MaNhomKCB == ultraCBNhomDoiTuong.Value.ToString();

        #endregion
    }
}
