/*
 * Reads one worksheet of an .xls workbook through NPOI into a DataTable whose columns are copied
 * from Sheet.InputColumns, checking each mapped cell against format rules and code lists. The
 * header row just above Sheet.StartRowIndex must contain the marker tonghopbangluong, and header
 * texts that appear in Sheet.ReadColumns decide which sheet columns are read and which DataTable
 * column each one fills. Each data row is walked cell by cell, choosing a rule by the target
 * column's type and name. Cells that fail a rule, or whose conversion throws, are recorded as
 * (row, column) pairs in the list taken from Sheet.ErrorCells. A row reaches the table only when
 * its hoten cell was accepted and none of its cells was recorded; the lookup lists, regexes,
 * TemplateKey, IsTCVN3 and FileName are ExcelProcess members read here as shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Globalization;
using vBHXH.Base;
using vBHXH.Models;
using NPOI;
using NPOI.SS.UserModel;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public partial class ExcelProcess
    {
        #region Read File Excel2003 By NPOI

        /// <summary>
        /// Đọc Sheet Excel và trả về datatable
        /// </summary>
        /// <param name="Sheet">Thông tin sheet cần đọc</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DataTable ReadSheetXLS(ExcelSheetObject Sheet)
        {
            // Every date and number check below that passes this culture uses en-GB rules: dates
            // as dd/MM/yyyy, '.' as the decimal point and ',' as the thousands separator, so
            // 12,500 parses as 12500.
            var CultureViEn = CultureInfo.CreateSpecificCulture("en-GB");
            // Flags go into this list as (sheet row index, sheet column index) pairs, both
            // zero-based as NPOI numbers them; the row-acceptance test at the end of the row loop
            // reads the list back.
            List<KeyValuePair<int, int>> error_cell = Sheet.ErrorCells;
            // With an empty sheet name the sheet is fetched through the GetSheet_2003 overload
            // that takes the number 1, otherwise by name; a null result makes the whole method
            // return null rather than an empty table.
            ISheet sh = (Sheet.Name == "") ? ExcelImpSupport.GetSheet_2003(1, FileName) : ExcelImpSupport.GetSheet_2003(Sheet.Name, FileName);
            if (sh == null)
                return null;
            int startRow = Sheet.StartRowIndex;
            // LastRowNum is the zero-based index of the last row, so the data loop below runs up
            // to and including it.
            int rowCount = sh.LastRowNum;
            int firtsRow = 0;
            int lastRow = 0;
            // The table's columns come only from InputColumns, so every name later written through
            // dr[...] must exist there, or the write throws.
            DataTable dt = new DataTable(Sheet.Name);
            #region Đưa các trường thuộc tính vào import vào DataTable
            foreach (DataColumn o in Sheet.InputColumns)
            {
                dt.Columns.Add(DataTableProcess.CopyTo(o));
            }
            #endregion

            List<string> listHeader = new List<string>();
            // The header is taken from the row just above StartRowIndex. If StartRowIndex is 0, or
            // that row is empty, GetRow returns null and the sheet is rejected.
            IRow row = sh.GetRow(startRow - 1);            
            if (row == null)
                throw new InvalidDataException("Tệp tin excel không phải tệp tổng hợp bảng lương DN05a!");
            // firtsRow and lastRow hold the header row's FirstCellNum and LastCellNum. LastCellNum
            // is one past the last cell index, so a header ending in column E (index 4) gives 5
            // and the loops use <.
            firtsRow = sh.GetRow(startRow - 1).FirstCellNum;
            lastRow = sh.GetRow(startRow - 1).LastCellNum;
            // Missing header cells become empty strings and all text is lower-cased, so the later
            // Contains and IndexOf lookups on listHeader only find lower-case names.
            for (int i = 0; i < lastRow; i++)
            {
                ICell cell = row.GetCell(i);
                listHeader.Add(cell != null ? cell.ToString().ToLower() : "");
            }

            // The sheet is accepted only if some header cell reads exactly tonghopbangluong after
            // lower-casing, so TongHopBangLuong also passes; otherwise the same exception as for a
            // missing header row is thrown.
            if (listHeader == null || !listHeader.Any(x => x == "tonghopbangluong"))
            {
                throw new InvalidDataException("Tệp tin excel không phải tệp tổng hợp bảng lương DN05a!");
            }
            
            //map với các cột được chọn đọc dữ liệu          
            Dictionary<int, string> mapColumn = new Dictionary<int, string>();
            // The match is exact and case-sensitive against the lower-cased header, so only
            // lower-case entries of ReadColumns can match; header cells that match no entry are
            // not read.
            List<string> myColumn = Sheet.ReadColumns;
            for (int i = firtsRow; i < lastRow; i++)
            {
                // listHeader is indexed by column number: it holds one entry per column from
                // column 0, with an empty string for blank header cells.
                var obj = myColumn.FirstOrDefault(x => x == listHeader[i]);
                if (obj != null)
                {
                    // Keys are column indexes, so two header cells with the same text both map to
                    // the same DataTable column, and in each row whichever is written second
                    // overwrites the first.
                    mapColumn.Add(i, obj);                    
                }
            }

            // isRead records that this row's hoten cell was accepted. It is reset for every row
            // and is required for a row to be added to the table.
            bool isRead = false;
            // Rows run from StartRowIndex to the last row inclusive; rows for which NPOI returns
            // null are skipped without being flagged.
            for (int r = startRow; r <= rowCount; r++)
            {
                isRead = false;
                IRow menuRow = sh.GetRow(r);
                if (menuRow == null)
                    continue;
                // The DataRow is built detached and added only at the end if the row passes;
                // otherwise it is dropped along with any values already written into it.
                DataRow dr = dt.NewRow();
                foreach (var item in mapColumn)
                {
                    // c is the sheet column index, and it is both the cell read from this row and
                    // the column part of any flag for it.
                    int c = item.Key;
                    ICell cell = menuRow.GetCell(c);
                    // Blank cells are neither checked nor flagged, so no field is required here; a
                    // blank hoten, however, leaves isRead false and drops the row without a flag.
                    // Only quoctich is set to DBNull explicitly, and other columns keep the new
                    // row's defaults.
                    if (cell == null || cell.ToString().Trim().Length == 0)
                    {
                        if (item.Value.ToLower().Equals("quoctich"))
                        {
                            dr[item.Value] = DBNull.Value;
                        }

                        continue;
                    }

                    // cell_value is NPOI's text for the cell whatever its type, trimmed, and most
                    // of the rules below compare against it.
                    string cell_value = cell.ToString().Trim();
                    string strValue = "";                    
                    // strValue is filled only for text cells. For numeric cells it is empty, so
                    // the regex checks that use it ("ngaythamgiabh", "ngaynghiviec") fail on typed
                    // dates; "ngaysinh" formats a typed date itself.
                    if (cell.CellType == CellType.String && ConvertProcess.IsNotNullOrEmpty(cell.StringCellValue))
                        strValue = cell.StringCellValue.Trim();
                    else
                        strValue = string.Empty;
                    // Any exception inside this block, such as from Convert.ToInt32, int.Parse,
                    // Convert.ToBoolean or a write to a column the table lacks, becomes a flag for
                    // this cell in the catch at the end.
                    try
                    {
                        #region Check lỗi qua từng trường dữ liệu
                        //Kiểm tra ngày xem có đứng fỏm ko
                        if (dt.Columns[item.Value].DataType == typeof(System.DateTime))
                        {
                            // Numeric cells are stored as DateTime through DateCellValue; any
                            // other cell type is read through StringCellValue.
                            if (cell.CellType == CellType.Numeric)
                               dr[item.Value] = cell.DateCellValue;                            
                            else
                            {
                                // The converted text is stored before the format test, so a value
                                // that fails dd/MM/yyyy stays in the row, but its flag keeps the
                                // row out of the table. For example, 31/12/2020 passes and
                                // 2020-12-31 is flagged.
                                dr[item.Value] = cell.StringCellValue.Trim().ConvertCultureVN();
                                DateTime a;
                                if (!DateTime.TryParseExact(cell.StringCellValue.Trim(), "dd/MM/yyyy", CultureViEn, DateTimeStyles.None, out a))
                                    CaseClass.Add(error_cell, r, c);
                            }
                        }
                        else if (dt.Columns[item.Value].DataType == typeof(bool))
                        {
                            // A real boolean cell is stored as it is, without looking at its text.
                            if (cell.CellType == CellType.Boolean)
                            {
                                dr[item.Value] = cell.BooleanCellValue;
                            }
                            else
                            {                                
                                // The text is lower-cased and passed to Convert.ToBoolean, so only
                                // true or false is accepted; anything else, such as yes or 1,
                                // throws and the catch flags it.
                                dr[item.Value] = Convert.ToBoolean(cell.StringCellValue.Trim().ToLower());
                            }
                        }
                        else if (dt.Columns[item.Value].DataType == typeof(int))
                        {
                            // Integer columns with a fixed set of codes are checked as text before
                            // conversion. Any other integer column is converted directly, and
                            // non-numeric text throws into the catch.
                            switch (item.Value.ToLower())
                            {
                                case "dantoc":
                                    // The text must equal a madantoc entry of lstDanToc before
                                    // conversion, so 01 passes only if the list holds 01, and it
                                    // is then stored as 1.
                                    if (lstDanToc.Exists(x => x.madantoc == cell_value))
                                        dr[item.Value] = Convert.ToInt32(cell_value);
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "gioitinh":
                                    // gioitinh accepts 0 or 1 and honnhan below accepts 0, 1 or 2;
                                    // any other text, such as 3, is flagged.
                                    if (cell_value == "0" || cell_value == "1")
                                        dr[item.Value] = Convert.ToInt32(cell_value);
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "honnhan":
                                    if (cell_value == "1" || cell_value =="0" || cell_value == "2")
                                        dr[item.Value] = Convert.ToInt32(cell_value);
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "vungkv":
                                    // vungkv accepts 0, 1, 2 and 9 only, so 3 is flagged.
                                    if (cell_value == "1" || cell_value == "0" || cell_value == "2" || cell_value == "9")
                                        dr[item.Value] = Convert.ToInt32(cell_value);
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;

                                default:
                                    // No range check applies here, so any text that
                                    // Convert.ToInt32 accepts is stored.
                                    dr[item.Value] = Convert.ToInt32(cell_value);
                                    break;
                            }
                        }
                        else
                        {
                            
                            // For numeric cells whose text starts with 0 or +, an apostrophe is
                            // put in front, so a numeric 0.5 becomes '0.5. rs is used only by the
                            // default case; the named cases work on cell_value.
                            string rs = cell.CellType == CellType.Numeric && (cell_value.IndexOf("0") == 0 || cell_value.IndexOf("+") == 0)
                                ? "'" + cell_value.Trim() : cell_value;

                            // tinhCell and huyenCell are reset for each cell and are read from the
                            // same sheet row by header position, so the region rules depend on the
                            // sibling column being present in listHeader.
                            ICell tinhCell = null;
                            ICell huyenCell = null;

                            switch (item.Value.ToLower())
                            {
                                case "hoten":
                                    // A match with regexHoTen rejects the name. A name that does
                                    // not match is stored and sets isRead, so a sheet without a
                                    // mapped hoten column yields no rows at all.
                                    if (regexHoTen.IsMatch(cell_value))
                                    {
                                        CaseClass.Add(error_cell, r, c);
                                    }
                                    else
                                    {
                                        dr[item.Value] = cell_value; isRead = true;
                                    }
                                    break;
                                case "masobhxh":
                                    // masobhxh must be exactly 10 characters long and match
                                    // regexMaSoBHXH; both failures flag the same cell.
                                    if (cell_value.Length == 10)
                                    {
                                        if (regexMaSoBHXH.IsMatch(cell_value))
                                        {
                                            dr[item.Value] = cell_value;
                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;

                                case "ngaysinh":
                                    {
                                        // A date-formatted numeric cell is turned into dd/MM/yyyy
                                        // text here, so a typed 5 March 1990 becomes 05/03/1990
                                        // and typed dates go through the same regex as text dates.
                                        if (cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell))
                                            strValue = Convert.ToDateTime(cell.DateCellValue).ToString("dd/MM/yyyy", CultureViEn);
                                        if (regexDateTime.IsMatch(strValue))
                                        {
                                            dr[item.Value] = strValue.ConvertCultureVN();
                                            // Convert.ToDateTime acts as a second check: text that
                                            // passes regexDateTime but is not a real en-GB date
                                            // throws, and the catch flags the cell even though the
                                            // value was already written above.
                                            var x = Convert.ToDateTime(strValue, CultureViEn).ToString("dd/MM/yyyy");

                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                case "ngaythamgiabh":                                    
                                    // The regex is tested on strValue, which only text cells fill,
                                    // but the value stored is cell_value.
                                    if (regexDotThangNam.IsMatch(strValue))
                                    {
                                        dr[item.Value] = cell_value;
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "ngaydendadktt":
                                    // The cell passes when ConvertProcess.ToInt gives 1 for its
                                    // text or when a text cell matches regexDateTime; the raw text
                                    // is stored in both cases.
                                    if (ConvertProcess.ToInt(cell_value) == 1 || regexDateTime.IsMatch(strValue.Trim()))
                                    {
                                        dr[item.Value] = cell_value;
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;

                                #region quocgia
                                case "quoctich":
                                    // quoctich must equal a maquocgia code exactly; a blank
                                    // quoctich was already set to DBNull before this point.
                                    if (lstQuocGia.Exists(q => q.maquocgia == cell_value))
                                    {
                                        dr[item.Value] = cell_value;
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion

                                case "dantoc":
                                    if (lstDanToc.Exists(a => a.madantoc == cell_value))
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                // quanhe and mavung are checked by exact membership of the text in
                                // lstMoiQuanHe and lstMaVungLTT.
                                case "quanhe":
                                    if (lstMoiQuanHe.Contains(cell_value))
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "mavung":
                                    if(lstMaVungLTT.Contains(cell_value))
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #region tinh
                                case "matinh":
                                    {
                                        // A bad matinh also flags the mahuyen and maxa cells of
                                        // the same row by their header position, even when their
                                        // own values are valid.
                                        if (lstTinh.Exists(a => a.matinh == cell_value))
                                            dr[item.Value] = cell_value;
                                        else
                                        {
                                            CaseClass.Add(error_cell, r, c);

                                            if (listHeader.Contains("mahuyen"))
                                                error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("mahuyen")));
                                            if (listHeader.Contains("maxa"))
                                                error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("maxa")));
                                        }
                                        break;
                                    }
                                case "matinhct":
                                case "bhxh_matinh":
                                    {
                                        // matinhct and bhxh_matinh use the same province lookup.
                                        // Only a bad matinhct also flags mahuyenct and maxact; a
                                        // bad bhxh_matinh flags only itself.
                                        if (lstTinh.Exists(a => a.matinh == cell_value))
                                            dr[item.Value] = cell_value;
                                        else
                                        {
                                            CaseClass.Add(error_cell, r, c);

                                            if (item.Value.ToLower() == "matinhct")
                                            {
                                                if (listHeader.Contains("mahuyenct"))
                                                    error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("mahuyenct")));
                                                if (listHeader.Contains("maxact"))
                                                    error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("maxact")));
                                            }
                                        }
                                        break;
                                    }
                                #endregion
                                #region Huyen
                                case "mahuyen":
                                    {
                                        tinhCell = null;
                                        // mahuyen is checked only when the same row has a
                                        // non-blank matinh cell; without one the value is neither
                                        // stored nor flagged. The lookup in lstHuyen uses the code
                                        // alone, and a failure also flags maxa.
                                        if (listHeader.Contains("matinh"))
                                            tinhCell = sh.GetRow(r).GetCell(listHeader.IndexOf("matinh"));
                                        if (tinhCell != null && !string.IsNullOrEmpty(tinhCell.ToString()))
                                        {
                                            if (lstHuyen.Exists(a => a.mahuyen == cell_value))
                                            {
                                                dr[item.Value] = cell_value;
                                            }
                                            else
                                            {
                                                CaseClass.Add(error_cell, r, c);
                                                if (listHeader.Contains("maxa"))
                                                    error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("maxa")));
                                            }
                                        }
                                        break;
                                    }
                                #endregion
                                #region Huyen
                                case "mahuyenct":
                                    {
                                        tinhCell = null;
                                        // A cell already flagged, for example by a bad matinhct
                                        // earlier in the row, is skipped. Here continue leaves the
                                        // switch and goes to the next mapped column, so nothing is
                                        // stored for this cell.
                                        if (error_cell.Contains(new KeyValuePair<int, int>(r, c)))
                                            continue;

                                        // Unlike mahuyen, this rule needs only a matinhct column
                                        // in the header, not a filled cell; without that column
                                        // the value is neither stored nor flagged.
                                        if (listHeader.Contains("matinhct"))
                                        {
                                            tinhCell = sh.GetRow(r).GetCell(listHeader.IndexOf("matinhct"));
                                            if (lstHuyen.Exists(a => a.mahuyen == cell_value))
                                            {
                                                dr[item.Value] = cell_value;
                                            }
                                            else
                                            {
                                                CaseClass.Add(error_cell, r, c);
                                                if (listHeader.Contains("maxact"))
                                                    error_cell.Add(new KeyValuePair<int, int>(r, listHeader.IndexOf("maxact")));
                                            }
                                        }
                                        break;
                                    }
                                #endregion
                                #region Xã
                                case "maxa":
                                    {
                                        huyenCell = null;
                                        // maxa needs a non-blank mahuyen cell in the same row and
                                        // is flagged without one.
                                        if (listHeader.Contains("mahuyen"))
                                            huyenCell = sh.GetRow(r).GetCell(listHeader.IndexOf("mahuyen"));

                                        if (huyenCell != null && !string.IsNullOrEmpty(huyenCell.ToString()))
                                        {
                                            if (lstXa.Exists(a => a.maxa == cell_value))
                                            {
                                                // The untrimmed cell text is stored here rather than
                                                // cell_value.
                                                dr[item.Value] = cell.ToString();
                                            }
                                            else
                                                CaseClass.Add(error_cell, r, c);
                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                #endregion
                                #region Xã
                                case "maxact":
                                    {
                                        // This uses the same skip as mahuyenct; after it, maxact
                                        // is looked up in lstXa by code alone.
                                        if (error_cell.Contains(new KeyValuePair<int, int>(r, c)))
                                            continue;

                                        huyenCell = null;

                                        if (listHeader.Contains("mahuyenct"))
                                            huyenCell = sh.GetRow(r).GetCell(listHeader.IndexOf("mahuyenct"));
                                        if (lstXa.Exists(a => a.maxa == cell_value))
                                        {
                                            dr[item.Value] = cell_value;
                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                #endregion

                                #region bennhvien
                                case "ksktbandau_tencskcb":
                                    {                                        
                                        tinhCell = null;

                                        // ksktbandau_tencskcb is flagged unless the row has a
                                        // non-blank bhxh_matinh cell and the code is a mabenhvien
                                        // in lstBenhVien; the untrimmed cell text is stored.
                                        if (listHeader.Contains("bhxh_matinh"))
                                            tinhCell = sh.GetRow(r).GetCell(listHeader.IndexOf("bhxh_matinh"));                                       
                                        if (tinhCell != null && !string.IsNullOrEmpty(tinhCell.ToString()))
                                        {
                                            if (lstBenhVien.Exists(a => a.mabenhvien == cell_value))
                                                dr[item.Value] = cell.ToString();
                                            else
                                                CaseClass.Add(error_cell, r, c);
                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                #endregion


                                #region tlht
                                case "tylehuong":
                                    // The value is parsed with en-GB for the check and the
                                    // comparison, so it must be a number below 100.
                                    if (double.TryParse(cell_value, NumberStyles.Number, CultureViEn, out _) && double.Parse(cell_value, CultureViEn) < 100)
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion
                                #region gioitinh
                                // The text-column forms of gioitinh, vungkv and honnhan accept the
                                // same codes as the integer forms above, and honnhan still writes
                                // an Int32 into the column.
                                case "gioitinh":
                                    if (cell_value == "0" || cell_value =="1")
                                        dr[item.Value] = cell_value;                                   
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion
                                case "vungkv":
                                    if (cell_value == "1" || cell_value == "0" || cell_value == "2" || cell_value == "9")
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "honnhan":
                                    if (cell_value == "1" || cell_value == "0" || cell_value == "2")
                                        dr[item.Value] = Convert.ToInt32(cell_value);
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "tencskcb":
                                    // tencskcb accepts at most two characters that parse as an
                                    // int, such as 7 or 12; 123 or ab is flagged.
                                    if (cell_value.Length < 3 && int.TryParse(cell_value, out _))
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #region money
                                case "mucdonghiennay":
                                    {
                                        string[] money = null;
                                        // With a comma, only the first two parts are
                                        // length-checked: the part before the first comma may have
                                        // at most 2 characters and the next part at most 3, and
                                        // then the whole text must parse under en-GB. So 12,500
                                        // passes and 123,000 is flagged. Without a comma, the text
                                        // must be shorter than 19 characters and parse as a
                                        // decimal under the current thread culture.
                                        if (cell_value.Contains(','))
                                            money = cell_value.Split(',');
                                        if ((cell_value.Contains(',') && money[0].Length < 3 && money[1].Length < 4 && decimal.TryParse(cell_value, NumberStyles.Number, CultureViEn, out _)) ||
                                            (!cell_value.Contains(',') && cell_value.Length < 19 && decimal.TryParse(cell_value, out _)))
                                            dr[item.Value] = cell_value;
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                case "mucluongdhn":
                                    {
                                        string[] money = null;
                                        if (cell_value.Contains(','))
                                            money = cell_value.Split(',');

                                        // Numeric and formula cells are read through
                                        // NumericCellValue, must be above zero and are stored as a
                                        // double; other cells follow the same text rules as
                                        // mucdonghiennay.
                                        if (cell.CellType == CellType.Numeric || cell.CellType == CellType.Formula)
                                        {
                                            if(cell.NumericCellValue > 0)
                                                dr[item.Value] = cell.NumericCellValue;
                                            else
                                                CaseClass.Add(error_cell, r, c);
                                        }
                                        else {
                                            if ((cell_value.Contains(',') && money[0].Length < 3 && money[1].Length < 4 && decimal.TryParse(cell_value, NumberStyles.Number, CultureViEn, out _)) ||
                                            (!cell_value.Contains(',') && cell_value.Length < 19 && decimal.TryParse(cell_value, out _)))
                                                dr[item.Value] = cell_value;
                                            else
                                                CaseClass.Add(error_cell, r, c);
                                        }
                                        break;
                                    }
                                #endregion
                                #region hesobhxh
                                case "hesobhxh":
                                    {
                                        string[] money = null;
                                        if (cell_value.Contains(','))
                                            money = cell_value.Split(',');

                                        // This is the same shape as the money checks, except that
                                        // the part after the comma may have only one character:
                                        // 2,5 passes the shape test and 2,55 is flagged.
                                        if ((cell_value.Contains(',') && money[0].Length < 3 && money[1].Length < 2 && decimal.TryParse(cell_value, NumberStyles.Number, CultureViEn, out _)) ||
                                            (!cell_value.Contains(',') && cell_value.Length < 19 && decimal.TryParse(cell_value, out _)))
                                            dr[item.Value] = cell_value;
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                        break;
                                    }
                                #endregion
                                #region thanghamgiann
                                case "thangthamgiann":
                                    // After regexThangNam, the month loses its leading zero and
                                    // the value is rebuilt, so 03/2021 is stored as 3/2021. A
                                    // month above 12 or a year of 1900 or less is flagged. A month
                                    // of 0 or 00 trims to an empty string, which makes
                                    // Convert.ToInt32 throw, and the catch flags it.
                                    if (regexThangNam.IsMatch(cell_value))
                                    {
                                        string[] value = cell_value.Split('/');
                                        var temp = Convert.ToInt32(value[0].TrimStart('0'));
                                        var temp1 = Convert.ToInt32(value[1]);
                                        if (temp <= 12 && temp1 > 1900)
                                        {
                                            dr[item.Value] = string.Format("{0}/{1}", temp, temp1);
                                        }
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion
                                #region phuongan
                                case "phuongan":
                                    // The allowed codes depend on TemplateKey, compared in upper
                                    // case: D05-TS or D05-TNTT use lstPhuongAn, D05-ROM uses
                                    // lstPhuongAnD05, and every other key uses lstPhuongAnBHXHTN.
                                    // The first matching branch wins.
                                    if (TemplateKey.ToUpper().Contains("D05-TS") || TemplateKey.ToUpper().Contains("D05-TNTT"))
                                    {
                                        if (lstPhuongAn.Exists(p => p.maphuongan == cell_value))
                                            dr[item.Value] = cell_value;
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    else if (TemplateKey.ToUpper().Contains("D05-ROM"))
                                    {
                                        if (lstPhuongAnD05.Contains(cell_value))
                                            dr[item.Value] = cell_value;
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    else
                                    {
                                        if (lstPhuongAnBHXHTN.Exists(a => a.maphuongan == cell_value))
                                            dr[item.Value] = cell_value;
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    break;
                                #endregion
                                #region BHYT
                                case "chesobhyt_bhxh":
                                    var bhyt = cell_value;                                   
                                    // Only the exact texts 0.8, 0.3 and 0.5 pass, so 0.80 is
                                    // flagged.
                                    if (bhyt!= "0.8" && bhyt!= "0.3" && bhyt!= "0.5")
                                        CaseClass.Add(error_cell, r, c);
                                    else
                                        dr[item.Value] = bhyt;
                                    break;
                                #endregion

                                #region bophan
                                case "bohanh_bophan":
                                    var bohanh_bophan = cell_value;
                                    // bohanh_bophan accepts the texts 1 to 4 only.
                                    if (bohanh_bophan != "1" && bohanh_bophan != "2" && bohanh_bophan != "3" && bohanh_bophan != "4")
                                        CaseClass.Add(error_cell, r, c);
                                    else
                                        dr[item.Value] = bohanh_bophan;                                   
                                    break;
                                #endregion

                                #region Mã loại hợp đồng lao động
                                case "maloaihdld":
                                    // The letters are matched case-sensitively, so a lower-case d
                                    // is flagged; manhomcv below works the same way with A to E
                                    // and O.
                                    if (cell_value == "D" || cell_value == "T" || cell_value == "M" || cell_value == "P" || cell_value == "K" || cell_value == "O" || cell_value == "A")
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion

                                #region Mã nhóm chức vụ
                                case "manhomcv":
                                    if (cell_value == "A" || cell_value == "B" || cell_value == "C" || cell_value == "D" || cell_value == "E" || cell_value == "O")
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                #endregion

                                #region THai san
                                case "nhomhuongc2":
                                    ICell manhomhuognCell = null;
                                    // nhomhuongc2 is checked through the row's manhomhuongc2 cell,
                                    // not through its own value. That cell must be non-empty and
                                    // equal a manhomc2 in lstMaNhomHuongC2, and then this cell's
                                    // own text is stored.
                                    if (listHeader.Contains("manhomhuongc2"))
                                        manhomhuognCell = sh.GetRow(r).GetCell(listHeader.IndexOf("manhomhuongc2"));
                                    if (ConvertProcess.IsNotNullOrEmpty(manhomhuognCell))
                                    {
                                        if (lstMaNhomHuongC2.Exists(x => x.manhomc2 == manhomhuognCell.ToString()))
                                            dr[item.Value] = cell.ToString();
                                        else
                                            CaseClass.Add(error_cell, r, c);
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "manhomhuongc2":
                                    // This column is handed to CaseClass.SetValue together with
                                    // dr, the column name, lstMaNhomHuong, the value, error_cell
                                    // and the (r, c) position.
                                    CaseClass.SetValue<string>(dr, item.Value, lstMaNhomHuong, cell_value, error_cell, r, c);
                                    break;
                                case "ngaynghiviec":
                                    // ngaynghiviec tests strValue, so only text cells can pass.
                                    // Convert.ToDateTime again throws for matching text that is
                                    // not a real en-GB date, and the catch then flags it.
                                    if (regexDateTime.IsMatch(strValue))
                                    {
                                        dr[item.Value] = strValue.ConvertCultureVN();
                                        Convert.ToDateTime(strValue, CultureViEn).ToString("dd/MM/yyyy");
                                    }
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;
                                case "sothangdong":
                                    // int.Parse throws on text that is not an integer, such as
                                    // 2.5, and the catch flags it; parsed values from 0 to 5 are
                                    // stored as the original text.
                                    int so_thang_dong = int.Parse(cell_value);
                                    if (so_thang_dong <= 5 && so_thang_dong >= 0)
                                        dr[item.Value] = cell_value;
                                    else
                                        CaseClass.Add(error_cell, r, c);
                                    break;

                                case "dieukiemsinhcon":
                                    CaseClass.SetValue<string>(dr, item.Value, lstDieuKiemSinhCon, cell_value, error_cell, r, c);
                                    break;
                                #endregion

                                #region Dưỡng sức PHSKTD
                                case "ma_benh_dn":
                                    CaseClass.SetValue<string>(dr, item.Value, lstMaBenhDaiNgay, cell_value, error_cell, r, c);
                                    break;
                                case "hinhthucnhan":
                                    CaseClass.SetValue<string>(dr, item.Value, lstHinhThucNhan, cell_value, error_cell, r, c);
                                    break;
                                #endregion

                                // makq3 converts its text through ConvertProcess.ToInt before
                                // calling CaseClass.SetValue<int>, while the string cases above
                                // pass cell_value as text.
                                case "makq3":
                                    CaseClass.SetValue<int>(dr, item.Value, lstBienPhapTranhThai, ConvertProcess.ToInt(cell_value), error_cell, r, c);
                                    break;

                                default:
                                    // Columns without a named rule store rs; when IsTCVN3 is set,
                                    // rs first goes through ConverterTCVN3.MultiSpaceToOneSpace
                                    // and then TCVN3ToUnicode.
                                    dr[item.Value] = IsTCVN3
                                        ? ConverterTCVN3.TCVN3ToUnicode(ConverterTCVN3.MultiSpaceToOneSpace(rs))
                                        : rs; break;
                                        #endregion
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The cell is flagged unless this exact (row, column) pair is already
                        // listed, so a cell that was flagged inside the try and then threw is not
                        // listed twice.
                        if (!error_cell.Contains(new KeyValuePair<int, int>(r, c)))
                            CaseClass.Add(error_cell, r, c);
                    }
                }
                // For example, row 12 with an accepted hoten and a bad masobhxh ends with (12, c)
                // as the last entry, so the row is dropped. With no flag in this row, the last
                // entry belongs to an earlier row and the row is added. This works because the
                // flags for the current row are the newest entries in the list.
                if ((error_cell.Count == 0 || error_cell.Last().Key != r) && isRead)
                    dt.Rows.Add(dr);
            }

            // The table holds only rows that passed; flagged cells stay listed in the list taken
            // from Sheet.ErrorCells.
            return dt;
        }
        #endregion
    }
}
