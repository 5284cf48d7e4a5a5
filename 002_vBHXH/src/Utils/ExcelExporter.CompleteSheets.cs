/*
 * Fills NPOI worksheet rows, starting at a caller-given row index, from lists of domain records.
 * The three claim exports share one pattern: they load every ThanhVien_595 member once through the
 * IoC-resolved service, then write each record through a column template whose STT entry gets a
 * running counter, then write that record's matched members through a second template. The other
 * three exports first filter or group their input by codes looked up in IdType, then hand each
 * item to Write_Excel_Row_NPOI with a column-to-property map. Because startrow is passed by value,
 * callers never see how far writing advanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;


namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        #region[export9]
        /// <summary>
        /// Writes one row per claim record starting at startrow, followed by rows for its family
        /// members, read from the saved members. Column positions come from template for the record
        /// and template_tv for members.
        /// formatlist and format are not read here.
        /// </summary>
        public static void D02F03_Export_Excel_Complate(List<nhibernateCor.Domain.hs_D02TS_595_dt> listdt, NPOI.SS.UserModel.ISheet sheet1, int startrow, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, List<string> formatlist, string format = null)
        {
            // cellAc and cellValue are captured by both lambdas below and reused for every cell,
            // so each holds only the last column written.
            int cellAc;
            object cellValue;
            // stt numbers records, not sheet rows: it rises by one per record however many member
            // rows that record spans.
            int stt = 1;
            // All members are fetched in one call and filtered in memory for each record, so the
            // service is called once per export rather than once per record.
            List<ThanhVien_595> tv = IoC.Resolve<IThanhVien_595Service>().GetAll();
            listdt.ForEach(delegate (hs_D02TS_595_dt dt)
            {
                // An existing row is reused, so whatever it already holds stays in place; a row is
                // created only when GetRow returns null.
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }

                template.ForEach((itemPosition) =>
                {
                    cellAc = (int)itemPosition.cell;
                    // A fresh cell is created only when ConvertProcess.IsNullOrEmpty reports the
                    // cell as empty; otherwise the existing cell object is written over.
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                        sheet1.GetRow(startrow).CreateCell(cellAc);
                    // Each template entry's name selects the value read from the record through
                    // WordUltil.ReflectPropertyValue.
                    cellValue = WordUltil.ReflectPropertyValue(dt, itemPosition.name);
                    // The STT column ignores the reflected value and shows the record's 1-based
                    // position in listdt.
                    if (itemPosition.name.Equals("STT"))
                    {
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(stt.ToString());
                    }
                    else
                    {
                        // Values are written as trimmed text, so numbers and dates land as
                        // strings; an empty value writes "" rather than leaving the cell
                        // untouched.
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(
                            ConvertProcess.IsNullOrEmpty(cellValue) ? "" : cellValue.ToString().Trim());
                    }

                }


               );
                // A member belongs to this record when its Id_TK01 equals the record's ID_D02.
                if (tv.Where(c => c.Id_TK01.Equals(dt.ID_D02)).ToList().Count > 0)
                {
                    // startrow was not advanced after the record row, so the first member shares
                    // that row and each later member takes the next one. Example: a record at row
                    // 10 with three members fills rows 10, 11 and 12, and the next record starts
                    // at 13.
                    tv.Where(c => c.Id_TK01.Equals(dt.ID_D02)).ToList().ForEach(delegate (ThanhVien_595 dt_tv)
                    {
                        if (sheet1.GetRow(startrow) == null)
                        {
                            sheet1.CreateRow(startrow);
                        }

                        // Member columns come from template_tv; where one overlaps a template
                        // column on the shared first row, the member value replaces the record
                        // value.
                        template_tv.ForEach((itemPosition_tv) =>
                        {
                            cellAc = (int)itemPosition_tv.cell;
                            if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                                sheet1.GetRow(startrow).CreateCell(cellAc);
                            cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                            sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(ConvertProcess.IsNullOrEmpty(cellValue)
                                ? ""
                                : cellValue.ToString().Trim());
                        });

                        // Advancing here, once per member, is what moves each later member and the
                        // next record down.
                        startrow++;
                    });


                }
                else
                {
                    // A record with no members still takes exactly one row.
                    startrow++;
                }

                // The counter moves once per record, after all its member rows.
                stt++;

            });




        }
        #endregion
        /// <summary>
        /// Same flow as D02F03_Export_Excel_Complate for hs_D05TS_595_dt records, except that
        /// members are matched on the record's ID_TK01 rather than ID_D02.
        /// </summary>
        public static void D05F01_Export_Excel_Complate(List<nhibernateCor.Domain.hs_D05TS_595_dt> listdt, NPOI.SS.UserModel.ISheet sheet1, int startrow, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv)
        {
            int cellAc;
            object cellValue;
            int stt = 1;
            List<ThanhVien_595> tv = IoC.Resolve<IThanhVien_595Service>().GetAll();
            listdt.ForEach(delegate (hs_D05TS_595_dt dt)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }

                template.ForEach((itemPosition) =>
                {
                    cellAc = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                        sheet1.GetRow(startrow).CreateCell(cellAc);
                    cellValue = WordUltil.ReflectPropertyValue(dt, itemPosition.name);
                    if (itemPosition.name.Equals("STT"))
                    {
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(stt.ToString());
                    }
                    else
                    {
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(
                            ConvertProcess.IsNullOrEmpty(cellValue) ? "" : cellValue.ToString().Trim());
                    }

                }


               );
                // Each record spans the larger of one row and its member count, because members
                // whose Id_TK01 equals this record's ID_TK01 start on the record's own row.
                if (tv.Where(c => c.Id_TK01.Equals(dt.ID_TK01)).ToList().Count > 0)
                {
                    tv.Where(c => c.Id_TK01.Equals(dt.ID_TK01)).ToList().ForEach(delegate (ThanhVien_595 dt_tv)
                    {
                        if (sheet1.GetRow(startrow) == null)
                        {
                            sheet1.CreateRow(startrow);
                        }

                        template_tv.ForEach((itemPosition_tv) =>
                        {
                            cellAc = (int)itemPosition_tv.cell;
                            if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                                sheet1.GetRow(startrow).CreateCell(cellAc);
                            cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                            sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(ConvertProcess.IsNullOrEmpty(cellValue)
                                ? ""
                                : cellValue.ToString().Trim());
                        });

                        startrow++;
                    });


                }
                else
                {
                    startrow++;
                }
                stt++;
            });




        }
        /// <summary>
        /// Same flow again for hs_D03TS_595_dt records, matching members by ID_TK01 and using the
        /// same row layout as D05F01_Export_Excel_Complate.
        /// </summary>
        public static void D03F02_Export_Excel_Complate(List<nhibernateCor.Domain.hs_D03TS_595_dt> listdt, NPOI.SS.UserModel.ISheet sheet1, int startrow, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv)
        {
            int cellAc;
            object cellValue;
            int stt = 1;
            List<ThanhVien_595> tv = IoC.Resolve<IThanhVien_595Service>().GetAll();
            listdt.ForEach(delegate (hs_D03TS_595_dt dt)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }

                template.ForEach((itemPosition) =>
                {
                    cellAc = (int)itemPosition.cell;
                    if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                        sheet1.GetRow(startrow).CreateCell(cellAc);
                    cellValue = WordUltil.ReflectPropertyValue(dt, itemPosition.name);
                    if (itemPosition.name.Equals("STT"))
                    {
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(stt.ToString());
                    }
                    else
                    {
                        sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(
                            ConvertProcess.IsNullOrEmpty(cellValue) ? "" : cellValue.ToString().Trim());
                    }

                }


               );
                // With zero matches the else branch advances one row; otherwise the member loop
                // advances once per member.
                if (tv.Where(c => c.Id_TK01.Equals(dt.ID_TK01)).ToList().Count > 0)
                {
                    tv.Where(c => c.Id_TK01.Equals(dt.ID_TK01)).ToList().ForEach(delegate (ThanhVien_595 dt_tv)
                    {
                        if (sheet1.GetRow(startrow) == null)
                        {
                            sheet1.CreateRow(startrow);
                        }

                        template_tv.ForEach((itemPosition_tv) =>
                        {
                            cellAc = (int)itemPosition_tv.cell;
                            if (ConvertProcess.IsNullOrEmpty(sheet1.GetRow(startrow).GetCell(cellAc)))
                                sheet1.GetRow(startrow).CreateCell(cellAc);
                            cellValue = WordUltil.ReflectPropertyValue(dt_tv, itemPosition_tv.name);
                            sheet1.GetRow(startrow).GetCell(cellAc).SetCellValue(ConvertProcess.IsNullOrEmpty(cellValue)
                                ? ""
                                : cellValue.ToString().Trim());
                        });

                        startrow++;
                    });
                }
                else
                {
                    startrow++;
                }
                stt++;

            });




        }
        /// <summary>
        /// Writes every BV01 record, then every GCN2 record, on consecutive rows with no gap
        /// between the two blocks. The STT text comes from each record's own STT property, so the
        /// numbering is whatever the records carry rather than a position count.
        /// </summary>
        public static void Export_BV01_GCN2(NPOI.SS.UserModel.ISheet sheet1, List<nhibernateCor.Domain.hs_BV01_636> bv01list, List<nhibernateCor.Domain.hs_GCN2_636> gcn2list, int startrow, Dictionary<int, string> mapColumnCell)
        {
            bv01list.ToList().ForEach((dt) =>
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                var stt = dt.STT;
                Write_Excel_Row_NPOI(stt.ToString(), dt, mapColumnCell, sheet1, startrow);
                startrow++;
            });
            // startrow carries on from the first loop; for example, two BV01 records starting at
            // row 5 fill rows 5 and 6, and the first GCN2 record goes to row 7.
            gcn2list.ToList().ForEach((dt) =>
             {
                 if (sheet1.GetRow(startrow) == null)
                 {
                     sheet1.CreateRow(startrow);
                 }
                 var stt = dt.STT;
                 Write_Excel_Row_NPOI(stt.ToString(), dt, mapColumnCell, sheet1, startrow);
                 startrow++;
             }
            );

        }
        /// <summary>
        /// Exports only M01-HSB records whose Loai equals the number stored in IdType under
        /// "M01-HSB", numbering them 1, 2, 3 in list order.
        /// </summary>
        public static void Export_Excel_File_PC(NPOI.SS.UserModel.ISheet sheet1, List<nhibernateCor.Domain.C70A_636_dt> C70A, List<nhibernateCor.Domain.hs_M01_HSB_166_dt> hs_M01_HSB, List<nhibernateCor.Domain.D03TS_166_dt> hs_D03TS, List<hs_DKNH_166_dt> hs_DKNH, List<hs_TR_166_dt> hs_TR, int startrow, Dictionary<int, string> mapColumnCell, Dictionary<string, string> IdType)
        {
            var item = "M01-HSB";
            var temp1 = new List<nhibernateCor.Domain.hs_M01_HSB_166_dt>();
            // The IdType lookup and int.Parse run inside the lambda, once per record, so an empty
            // hs_M01_HSB never reads IdType. Otherwise a missing key throws KeyNotFoundException
            // and non-integer text throws FormatException.
            temp1 = hs_M01_HSB.Where(c => c.Loai == int.Parse(IdType[item])).ToList();
            int stt = 1;

            temp1.ForEach(delegate (hs_M01_HSB_166_dt dt)
            {
                if (sheet1.GetRow(startrow) == null)
                {
                    sheet1.CreateRow(startrow);
                }
                Write_Excel_Row_NPOI(stt.ToString(), dt, mapColumnCell, sheet1, startrow);
                startrow++;
                stt++;

            }
            );
        }
        /// <summary>
        /// Writes C70A records in six groups, ordered by the codes IdType holds under 01MB through
        /// 06MB, with one running STT across all groups.
        /// </summary>
        public static void Export_Excel_C70A_636(NPOI.SS.UserModel.ISheet sheet1, List<nhibernateCor.Domain.C70A_636_dt> C70A, int startrow, Dictionary<int, string> mapColumnCell, Dictionary<string, string> IdType)
        {
            var listTempalates = new List<List<nhibernateCor.Domain.C70A_636_dt>>();
            var item = "01MB";
            var temp1 = new List<nhibernateCor.Domain.C70A_636_dt>();
            // Matching is by substring: a record joins a group when its Ma contains the group's
            // code, so a record matching several codes is written once in each matching group.
            temp1 = C70A.Where(o => o.Ma.Contains(IdType[item])).ToList();
            listTempalates.Add(temp1);
            item = "02MB";
            var temp2 = new List<nhibernateCor.Domain.C70A_636_dt>();
            temp2 = C70A.Where(o => o.Ma.Contains(IdType[item])).ToList();
            listTempalates.Add(temp2);
            item = "03MB";
            var temp3 = new List<nhibernateCor.Domain.C70A_636_dt>();
            temp3 = C70A.Where(o => o.Ma.Contains(IdType[item])).ToList();
            listTempalates.Add(temp3);
            item = "04MB";
            var temp4 = new List<nhibernateCor.Domain.C70A_636_dt>();
            // Group four also takes records whose Ma contains the 04CCBMB code; a record holding
            // both codes still appears once here, since Where tests each record only once.
            temp4 = C70A.Where(o => o.Ma.Contains(IdType[item]) || o.Ma.Contains(IdType["04CCBMB"])).ToList();
            listTempalates.Add(temp4);
            item = "05MB";
            var temp5 = new List<nhibernateCor.Domain.C70A_636_dt>();
            temp5 = C70A.Where(o => o.Ma.Contains(IdType[item])).ToList();
            listTempalates.Add(temp5);
            item = "06MB";
            var temp6 = new List<nhibernateCor.Domain.C70A_636_dt>();
            temp6 = C70A.Where(o => o.Ma.Contains(IdType[item])).ToList();
            listTempalates.Add(temp6);

            // stt continues across groups; for example, three 01MB records followed by two 02MB
            // records are numbered 1 to 5.
            int stt = 1;
            if (sheet1.GetRow(startrow) == null)
            {
                sheet1.CreateRow(startrow);
            }

            listTempalates.ForEach(delegate (List<C70A_636_dt> temp)
            {

                temp.ForEach(delegate (C70A_636_dt dt)
                {

                    // startrow and stt live outside both loops, so rows follow on from one group
                    // to the next with no blank row between groups.
                    Write_Excel_Row_NPOI(stt.ToString(), dt, mapColumnCell, sheet1, startrow);
                    startrow++;
                    stt++;

                }
            );
            });
        }
    }
    
}
