/*
 * Validates one grid-bound row and inserts new rows into the ugDanhSach grid. BatLoiDongCotSai
 * clears the row's errors, then checks only rows that CheckEnumD02TS959.IsColumnEdit accepts and
 * whose PhanI_HoTen is non-blank, sets column errors on failing fields, and adds a row-level error
 * if any check failed. InsertUltraGridRow places a new DataTable row just after the active row,
 * rebinds and renumbers the grid, and opens the new row's name cell for editing. Both turn
 * property expressions into column names through _mapName.NameProperty.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using vBHXH.Utils;
using Infragistics.Win.UltraWinGrid;

using nhibernateCor.Domain;
using log4net;
using log4net.Core;

namespace vBHXH
{
    public partial class D02TS_959Moi : vBHXH.Base.FunctionControlHasGrid
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool BatLoiDongCotSai(DataRow row, DataColumn column1)
        {
            bool isValid = true;
            // The character class is negated, so IsMatch is true as soon as the name holds any one
            // character outside the listed set.
            var regexSpecialCharacter = new Regex("[^0-9a-zA-Z_ họêễiĨỉỈẹẸềỀệỆìÌíÍịỊóòỏõọÓÒỎÕỌôồổỗỘốỐơờởỡỢớỚúùủũụÚÙỦŨỤưừửữựứỨUƯùÙéÉèÈẻẺẽẼẹẸừửữựứỨụỤằằầẳẳẵẵẳẳẵẵặặâẩẫựUỪỨÙÛẨẪẠẬậẢẻÊặeẶêỀỆyỲÝýỹỸỷỶỵỴứƯỨửữự×ạậạảầắẵ«»đƠẶẮ÷ẩả…“”־סטןנצלמחדאיברהתופ※¾បកយលសវអ▬─┌┐└┘│┼├┤┴┬╡│╦╩╘╙╚╛╠╣╬╧╨╤╥╙╘╩╔╗╬┼╦╣╠║╝╚╔╩╦╠═╬┐┌┴┬└├─│┘┤▪¤╟ՆՈՉՀՅԵՐՂԲԱՃՇՑէզյաղջփգե”“…ùÙÈÉè’‘ìÌòÒÀهفرذدخحجثتشگکظطضصژزوËÇّْ¶°áÁÉìÌéÉèÈéÉµ≥≤￥«‱󠁁¦£©{|₫¹²³}¸¯›<a-zA-Z0-9'@._%+-]");

            // Clearing first means errors from an earlier pass never linger once the row is
            // corrected.
            row.ClearErrors();
            if (CheckEnumD02TS959.IsColumnEdit(row))
            {
                #region CheckKyTuDacBietHoChuaDaiGiaTri

                if (row[_mapName.NameProperty(u => u.PhanI_HoTen)] != null && !string.IsNullOrEmpty(row[_mapName.NameProperty(u => u.PhanI_HoTen)].ToString().Trim()))
                {
                    bool isValidMucLuong = true;
                    bool isValidHeSoLuong = true;
                    if(regexSpecialCharacter.IsMatch(row[_mapName.NameProperty(u => u.PhanI_HoTen)].ToString()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.PhanI_HoTen)], AlertResource.Error_NameContainSpecialChar);
                        isValid = false;
                    }

                    // isValidMucLuong becomes false when MucDong is not the edited column and its
                    // value is missing, blank, or at most zero, e.g. 0 or -5.
                    if (!String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.PhanI_HoTen)].ToString())
                        && column1.ColumnName != _mapName.NameProperty(u => u.MucDong)
                        && (row[_mapName.NameProperty(u => u.MucDong)] == null || String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.MucDong)].ToString().Trim())
                        || ((double?)row[_mapName.NameProperty(u => u.MucDong)] ?? 0) <= 0))
                    {
                        isValidMucLuong = false;
                    }

                    if (!String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.PhanI_HoTen)].ToString())
                        && column1.ColumnName != _mapName.NameProperty(u => u.HeSoLuong)
                        && (row[_mapName.NameProperty(u => u.HeSoLuong)] == null || String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.HeSoLuong)].ToString().Trim())
                        || ((double?)row[_mapName.NameProperty(u => u.HeSoLuong)] ?? 0) <= 0))
                    {
                        isValidHeSoLuong = false;
                    }

                    // Both MucDong and HeSoLuong must be unusable before this branch is
                    // considered; one valid amount is enough to skip it.
                    if (!isValidMucLuong && !isValidHeSoLuong)
                    {
                        // The error is only set when the item at position 53 of the row starts
                        // with "ORA"; otherwise this case does not change isValid.
                        if (row.ItemArray[53].ToString().StartsWith("ORA"))
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.MucDong)], "Lỗi dữ liệu không thể nhập liệu");
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.HeSoLuong)], "Lỗi dữ liệu không thể nhập liệu");

                            isValid = false;
                        }
                    }


                    if (row[_mapName.NameProperty(u => u.TuThangNam)] == null || String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.TuThangNam)].ToString().Trim()))
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.TuThangNam)], AlertResource.Validation_LevelColumnNotEmpty);
                        isValid = false;

                    }                                        
                    // By operator precedence this fires when MucDong is null, or when it is blank
                    // and STT is non-empty.
                    if(row[_mapName.NameProperty(u => u.MucDong)] == null || String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.MucDong)].ToString().Trim()) && row[_mapName.NameProperty(u => u.STT)].ToString() != "")
                    {
                        row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.MucDong)], AlertResource.Validation_LevelColumnNotEmpty);
                        isValid = false;
                    }

                    if (row[_mapName.NameProperty(u => u.PhanIII_NgayHetHanBHYT)] != System.DBNull.Value && !String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.PhanIII_NgayHetHanBHYT)].ToString())
                                             && row[_mapName.NameProperty(u => u.PhanIII_NgayCapSoBHXH)] != System.DBNull.Value && !String.IsNullOrEmpty(row[_mapName.NameProperty(u => u.PhanIII_NgayCapSoBHXH)].ToString()))
                    {
                        // Both dates are parsed from their string form with Convert.ToDateTime, so
                        // the text must be readable as a date under the current culture.
                        DateTime ngayCapSoBHXH = Convert.ToDateTime(row[_mapName.NameProperty(u => u.PhanIII_NgayCapSoBHXH)].ToString());
                        DateTime ngayHetHanBHYT = Convert.ToDateTime(row[_mapName.NameProperty(u => u.PhanIII_NgayHetHanBHYT)].ToString());
                        // An expiry date equal to the issue date also fails, e.g. both on the same
                        // day.
                        if (ngayHetHanBHYT <= ngayCapSoBHXH)
                        {
                            row.SetColumnError(row.Table.Columns[_mapName.NameProperty(u => u.PhanIII_NgayHetHanBHYT)], AlertResource.NgayHetHanKhongBeHoacBangNgayCapSo);
                            isValid = false;
                        }
                    }
                }

                #endregion
            

                // The row-level message is set only after all column checks, so it reflects any
                // failure among them.
                if (!isValid)
                {
                    
                    row.RowError = AlertResource.Error_RowHasError;
                }


            }
        
            return isValid;
        }
     
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InsertUltraGridRow()
        {
            // Works only when the active row, or the row of the active cell, passes IsColumnEdit.
            if (ugDanhSach.ActiveRow != null && CheckEnumD02TS959.IsColumnEdit(ugDanhSach.ActiveRow)
                || ugDanhSach.ActiveCell != null && CheckEnumD02TS959.IsColumnEdit((ugDanhSach.ActiveCell.Row)))
            {
                // Falls back from the active row to the active cell's row, giving -1 when neither
                // exists.
                var iActiveRow = ugDanhSach.ActiveRow != null ? ugDanhSach.ActiveRow.Index : ugDanhSach.ActiveCell != null ? ugDanhSach.ActiveCell.Row.Index : -1;
                if (iActiveRow == -1) return;
                UltraGridRow rowForInsert = ugDanhSach.Rows[iActiveRow];
                _tableNhanSu = (DataTable)ugDanhSach.DataSource;
                // The new row gets a fresh Guid in CT50 and copies PhanI_HD from the row it is
                // inserted after.
                DataRow newRow = _tableNhanSu.NewRow();
                newRow[_mapName.NameProperty(u => u.CT50)] = Guid.NewGuid();
                newRow[_mapName.NameProperty(u => u.PhanI_HD)] = rowForInsert.Cells[_mapName.NameProperty(u => u.PhanI_HD)].Value;
                // The grid index is used as the position in the DataTable, so the new row lands
                // directly below the active one.
                _tableNhanSu.Rows.InsertAt(newRow, iActiveRow + 1);
                ugDanhSach.DataSource = _tableNhanSu;
                ugDanhSach.UpdateData();
                ugDanhSach.Update();
                // Renumbering and refreshing the value lists come after the rebind so they see the
                // inserted row.
                Stt();
                AddValueListNhanSu();

                // The caret moves to the new row's PhanI_HoTen cell and edit mode starts, so
                // typing goes straight into the name.
                ugDanhSach.ActiveCell = ugDanhSach.Rows[iActiveRow + 1].Cells[_mapName.NameProperty(u => u.PhanI_HoTen)];
                ugDanhSach.Rows[iActiveRow + 1].Cells[_mapName.NameProperty(u => u.PhanI_HoTen)].Activate();
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
           
        }
        

    }
}
