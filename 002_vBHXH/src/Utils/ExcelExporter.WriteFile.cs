/*
 * Writes domain records into NPOI worksheets by pairing template entries (a property name plus a
 * column, and sometimes a row) with values read by reflection through
 * WordUltil.ReflectPropertyValue. WriteFIle and WriteFIle1 fill one entity into cells of rows that
 * already exist, while the D01TS, TK01TS, D03TS and D05TS writers emit one row per record from
 * startrow downward and number an "stt" column from 1. The TK01TS, D03TS and D05TS writers also
 * place matching ThanhVien_595 member rows under each record, matched on ID_TK01, so the row
 * cursor moves by the member count rather than by one. Values are written as trimmed strings, and
 * missing values become an empty string.
 */
using Infragistics.Win.UltraWinGrid.ExcelExport;
using NHibernate;
using NHibernate.Engine;
using NHibernate.Mapping;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using nhibernateCor.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        /// <summary>
        /// Fills one entity into the cells named by the template, each entry giving its own row and
        /// column, so entries can land anywhere on the sheet.
        /// </summary>
        public static void WriteFIle<T>(ISheet ws, T entity, List<DictonaryWriteExcel> template, int startrow) where T : class
        {
            foreach (DictonaryWriteExcel dictonaryWriteExcel in template)
            {
                // The template's cell field is cast to an int column index.
                int cell = (int)dictonaryWriteExcel.cell;
                int row = dictonaryWriteExcel.row;
                // Template rows are 1-based while NPOI rows are 0-based, so a row of 3 writes to
                // index 2; a row of 0 is left as 0 rather than going negative.
                if (row > 0)
                {
                    row--;
                }
                string str = dictonaryWriteExcel.name;
                object obj = null;
                // For these three names no property is read; the column index itself becomes the
                // value, so an "stt" entry at cell 4 writes the text "4".
                if (str == "so_the" || str == "dia_chi" || str == "stt")
                {
                    obj = cell;
                }
                else
                {
                    obj = WordUltil.ReflectPropertyValue(entity, str);
                }
                // Only a missing cell is created here; the row must already exist on the sheet,
                // because GetRow is not paired with CreateRow.
                if (ws.GetRow(row).GetCell(cell) == null)
                {
                    ws.GetRow(row).CreateCell(cell);
                }
                // A null value is written as an empty string, and anything else is written as its
                // trimmed ToString text.
                ws.GetRow(row).GetCell(cell).SetCellValue(obj != null ? obj.ToString().Trim() : "");
            }
        }

        /// <summary>
        /// Writes all of the template's fields onto the single row startrow, with each key used
        /// directly as the column index. Like WriteFIle, it expects that row to exist already.
        /// </summary>
        public static void WriteFIle1<T>(ISheet ws, T entity, List<KeyValuePair<int, string>> template, int startrow) where T : class
        {
            foreach (KeyValuePair<int, string> item in template)
            {
                int key = item.Key;
                int num = startrow;
                string value = item.Value;
                object obj = null;
                // For these three names the field name string itself is stored as the value, not a
                // property of the entity.
                if (value == "so_the" || value == "dia_chi" || value == "stt")
                {
                    obj = value;
                }
                else
                {
                    obj = WordUltil.ReflectPropertyValue(entity, value);
                }
                if (ws.GetRow(num).GetCell(key) == null)
                {
                    ws.GetRow(num).CreateCell(key);
                }
                ws.GetRow(num).GetCell(key).SetCellValue(obj != null ? obj.ToString().Trim() : "");
            }
        }

        /// <summary>
        /// Writes one row per D01TS record, starting at startrow. The shared template maps property
        /// names to columns and is applied again to each record's row.
        /// </summary>
        public static void WriteFIleD01TS(ISheet sheet1, List<DictonaryWriteExcel> template, int startrow, List<hs_D01TS_595_dt> listHoSoD01TS)
        {
            // cell and cellValue are declared outside the lambda and reused by every template
            // entry, so they hold only the values of the entry being processed.
            int cell;
            object cellValue;
            // num is the 1-based sequence number written into any "stt" column, so the third
            // record gets "3".
            int num = 1;
            foreach (hs_D01TS_595_dt hsD01TS595Dt in listHoSoD01TS)
            {
                // Rows beyond the existing sheet are created on demand, so the list can be longer
                // than the template's preformatted rows.
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                template.ForEach((DictonaryWriteExcel itemPosition) =>
                {
                    cell = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                    {
                        sheet1.GetRow(startrow).CreateCell(cell);
                    }
                    // The property is read by reflection before the "stt" check, so the "stt"
                    // entry is also looked up on the record even though its result is discarded.
                    cellValue = WordUltil.ReflectPropertyValue(hsD01TS595Dt, itemPosition.name);
                    if (itemPosition.name.Equals("stt"))
                    {
                        sheet1.GetRow(startrow).GetCell(cell).SetCellValue(num.ToString());
                        // Returning from the lambda skips only this template entry, so ForEach
                        // continues with the next column.
                        return;
                    }
                    sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                });
                // Both counters advance together, so the row offset from the original startrow
                // always equals num minus one in this method.
                startrow++;
                num++;
            }
        }

        /// <summary>
        /// Writes each TK01TS record on a row, then writes that record's ThanhVien_595 members with
        /// template_tv. The first member shares the record's row, and each further member takes the
        /// next row.
        /// </summary>
        public static void WriteFIleTK01TS(ISheet sheet1, List<DictonaryWriteExcel> template,List<DictonaryWriteExcel> template_tv, int startrow, List<hs_TK01TS_595_dt> listHoSoTK01TS,List<ThanhVien_595> listthanhvien)
        {
            int cell;
            object cellValue;
            int num = 1;
            foreach (hs_TK01TS_595_dt hsTK01TS595Dt in listHoSoTK01TS)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                template.ForEach((DictonaryWriteExcel itemPosition) =>
                {
                    cell = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                    {
                        sheet1.GetRow(startrow).CreateCell(cell);
                    }
                    cellValue = WordUltil.ReflectPropertyValue(hsTK01TS595Dt, itemPosition.name);
                    if (itemPosition.name.Equals("stt"))
                    {
                        sheet1.GetRow(startrow).GetCell(cell).SetCellValue(num.ToString());
                        return;
                    }
                    sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                });
                // Members are matched to the record by Id_TK01 equal to the record's ID_TK01. The
                // filter is evaluated once for the count and again to iterate, so the count
                // decides between the member branch and the single-row advance.
                if (listthanhvien.Where<ThanhVien_595>((ThanhVien_595 c) => c.Id_TK01.Equals(hsTK01TS595Dt.ID_TK01)).ToList<ThanhVien_595>().Count<ThanhVien_595>() > 0)
                {
                    (from c in listthanhvien
                     where c.Id_TK01.Equals(hsTK01TS595Dt.ID_TK01)
                     select c).ToList<ThanhVien_595>().ForEach((ThanhVien_595 dt_tv) =>
                     {
                         // startrow has not been advanced after the record's fields, so the first
                         // member writes into the same row; template_tv columns that overlap the
                         // record template replace those values.
                         if (sheet1.GetRow(startrow) == null)
                         {
                             sheet1.CreateRow(startrow);
                         }
                         template_tv.ForEach((DictonaryWriteExcel itemPosition_tv) =>
                         {
                             cell = (int)itemPosition_tv.cell;
                             if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                             {
                                 sheet1.GetRow(startrow).CreateCell(cell);
                             }
                             cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                             sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                         });
                         // Each member moves the cursor down one row, so a record at row 10 with 3
                         // members fills rows 10 to 12, and the next record starts at 13.
                         startrow++;
                     });
                }
                else
                {
                    // Without members the record occupies exactly one row, so the next record
                    // starts at the following row.
                    startrow++;
                }
                // num counts records only, so member rows carry no "stt" number and do not shift
                // the numbering.
                num++;
            }
        }


        /// <summary>
        /// Writes D03TS records with the same layout as WriteFIleTK01TS: the record's fields are
        /// written on a row, then its members, matched through the record's ID_TK01, fill that row
        /// and the rows below it.
        /// </summary>
        public static void WriteFIleD03TS(ISheet sheet1, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, int startrow, List<hs_D03TS_595_dt> listHoSoD03TS, List<ThanhVien_595> listthanhvien)
        {
            int cell;
            object cellValue;
            int num = 1;
            foreach (hs_D03TS_595_dt hsD03TS595Dt in listHoSoD03TS)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                template.ForEach((DictonaryWriteExcel itemPosition) =>
                {
                    cell = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                    {
                        sheet1.GetRow(startrow).CreateCell(cell);
                    }
                    cellValue = WordUltil.ReflectPropertyValue(hsD03TS595Dt, itemPosition.name);
                    if (itemPosition.name.Equals("stt"))
                    {
                        sheet1.GetRow(startrow).GetCell(cell).SetCellValue(num.ToString());
                        return;
                    }
                    sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                });
                // The match again uses the member's Id_TK01 field, here compared against the D03TS
                // record's ID_TK01, and the same member list can be shared by several record
                // lists.
                if (listthanhvien.Where<ThanhVien_595>((ThanhVien_595 c) => c.Id_TK01.Equals(hsD03TS595Dt.ID_TK01)).ToList<ThanhVien_595>().Count<ThanhVien_595>() > 0)
                {
                    (from c in listthanhvien
                     where c.Id_TK01.Equals(hsD03TS595Dt.ID_TK01)
                     select c).ToList<ThanhVien_595>().ForEach((ThanhVien_595 dt_tv) =>
                     {
                         if (sheet1.GetRow(startrow) == null)
                         {
                             sheet1.CreateRow(startrow);
                         }
                         template_tv.ForEach((DictonaryWriteExcel itemPosition_tv) =>
                         {
                             cell = (int)itemPosition_tv.cell;
                             if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                             {
                                 sheet1.GetRow(startrow).CreateCell(cell);
                             }
                             cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                             sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                         });
                         // The cursor is captured by the lambda and advanced inside it, so the
                         // outer loop sees the new position after all members are written.
                         startrow++;
                     });
                }
                else
                {
                    startrow++;
                }
                num++;
            }
        }



        /// <summary>
        /// Writes D05TS records with the same record-then-members row layout and the same ID_TK01
        /// match as the TK01TS and D03TS writers.
        /// </summary>
        public static void WriteFIleD05TS(ISheet sheet1, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, int startrow, List<hs_D05TS_595_dt> listHoSoD05TS, List<ThanhVien_595> listthanhvien)
        {
            int cell;
            object cellValue;
            int num = 1;
            foreach (hs_D05TS_595_dt hsD05TS595Dt in listHoSoD05TS)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                template.ForEach((DictonaryWriteExcel itemPosition) =>
                {
                    cell = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                    {
                        sheet1.GetRow(startrow).CreateCell(cell);
                    }
                    cellValue = WordUltil.ReflectPropertyValue(hsD05TS595Dt, itemPosition.name);
                    if (itemPosition.name.Equals("stt"))
                    {
                        sheet1.GetRow(startrow).GetCell(cell).SetCellValue(num.ToString());
                        return;
                    }
                    sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                });
                // A record with two members takes two rows because the first member shares its
                // row, while a record with none still takes one row from the else branch.
                if (listthanhvien.Where<ThanhVien_595>((ThanhVien_595 c) => c.Id_TK01.Equals(hsD05TS595Dt.ID_TK01)).ToList<ThanhVien_595>().Count<ThanhVien_595>() > 0)
                {
                    (from c in listthanhvien
                     where c.Id_TK01.Equals(hsD05TS595Dt.ID_TK01)
                     select c).ToList<ThanhVien_595>().ForEach((ThanhVien_595 dt_tv) =>
                     {
                         if (sheet1.GetRow(startrow) == null)
                         {
                             sheet1.CreateRow(startrow);
                         }
                         template_tv.ForEach((DictonaryWriteExcel itemPosition_tv) =>
                         {
                             cell = (int)itemPosition_tv.cell;
                             if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cell)))
                             {
                                 sheet1.GetRow(startrow).CreateCell(cell);
                             }
                             cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                             sheet1.GetRow(startrow).GetCell(cell).SetCellValue((ConvertProcess.IsNullOrEmpty(cellValue) ? string.Concat("") : cellValue.ToString().Trim()));
                         });
                         startrow++;
                     });
                }
                else
                {
                    startrow++;
                }
                // The "stt" sequence runs 1, 2, 3 across records whatever the number of member
                // rows between them.
                num++;
            }
        }
    }
}
