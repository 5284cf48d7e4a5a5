/*
 * Fills copies of Excel templates with benefit-record data using NPOI's HSSF (.xls) API. Each
 * public exporter picks a template by its type code, copies it to the target path, and loads it.
 * For each chosen sheet it reads the header row at zero-based index 4, mapping column index to
 * header text, and passes each matching record to PropertyDefault<T>.Sheet1WriteValues. The row
 * counter and serial number go by ref, so every write continues where the last one stopped. Each
 * sheet is protected with the BHXHKey.ProtectSheet description, and the workbook is then written
 * back over the same path. The private Write_*_Part helpers write one row per detail from a cell
 * template, followed by that detail's linked members, numbered from the shared
 * Result<int>.Instance counter.
 */
using HtmlAgilityPack;
using nhibernateCor;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PerpetuumSoft.Toolkit;
using sdenum;
using SD.Ivan.Signning;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {

        #region M01HSB
        #region private

        /// <summary>
        /// Writes each D02 detail on its own row, with the rows of its linked ThanhVien_595 members
        /// directly below it. It returns the first row after everything it wrote. Cell positions
        /// come from each template entry's CellIndex combined with the current startrow, and values
        /// are read by reflection from the property named in ColName. The detail rows use template
        /// and the member rows use template_tv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Write_D02_Part(List<hs_D02TS_595_dt> details, List<ThanhVien_595> tv, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, NPOI.SS.UserModel.ISheet sheet1, int startrow)
        {
            // Shared by every lambda below. It holds the raw property value, which is then
            // replaced by its date string when it is a DateTime.
            object cellValue = null;

            int stt = 1;


            // List.ForEach keeps list order, so output rows follow the order of details and of the
            // filtered members.
            details.ForEach(r =>
            {
                template.ForEach(m =>
                {
                    // Only the "Text" TypeCol is handled, so template entries of any other type
                    // leave their cells as they are in the template.
                    switch (m.TypeCol)
                    {
                        case "Text":
                            // A null from CellExtension.GetType sends the value to the numeric
                            // branch below instead of the text branch.
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            // A ColName with no matching property on the record writes nothing,
                            // and the template cell stays unchanged.
                            if (t != null && r.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = r.GetType().GetProperty(m.ColName).GetValue(r, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        // Dates are written as day/month/year text. For example, 3
                                        // March 2021 becomes "03/03/2021", and the invariant
                                        // culture keeps the separator as "/".
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    // Concatenating with "" turns any non-date value into its
                                    // ToString text.
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    // A null property still writes an empty string, so the cell is
                                    // cleared instead of keeping template content.
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (r.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(r.GetType().GetProperty(m.ColName).GetValue(r, null)));
                            }
                            break;
                    }
                });// END TEMPLATE
                // Moves past the detail row so that its members start on the next row.
                startrow++;

                // Members are linked to the detail by matching hs_D02TS_ID to hs_D02TS_id. A
                // detail with no members adds only its own row.
                List<ThanhVien_595> lsttv = tv.Where(i => i.hs_D02TS_ID == r.hs_D02TS_id).ToList();
                if (lsttv != null && lsttv.Count() > 0)
                {
                    lsttv.ForEach(rtv =>
                    {
                        // The counter is global and is not reset here, so numbering carries on
                        // across details and across calls. If it holds 3 on entry, two members get
                        // serial numbers 4 and 5.
                        Result<int>.Instance.Value++;
                        stt = Result<int>.Instance.Value;

                        template_tv.ForEach(m =>
                        {
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            // The Stt column is checked first, so it gets the counter as text
                            // whatever CellExtension.GetType returns, even with no Stt property.
                            if (m.ColName == "Stt")
                            {
                                sheet1.WriteText(m.CellIndex + startrow, stt.ToString());
                            }
                            else if (t != null && rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null)));
                            }
                        });// END TEMPLATE TV
                        // Each member takes exactly one row. A detail with two members therefore
                        // advances startrow by three in total.
                        startrow += 1;
                    });
                }
            });
            // Returning the next free row lets the caller write further content below without
            // overlapping these rows.
            return startrow;
        }
        /// <summary>
        /// Same row layout, reflection rules and shared serial counter as Write_D02_Part, applied
        /// to D05 details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Write_D05_Part(List<hs_D05TS_595_dt> details, List<ThanhVien_595> tv, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, NPOI.SS.UserModel.ISheet sheet1, int startrow)
        {
            object cellValue = null;

            int stt = 1;


            details.ForEach(r =>
            {
                template.ForEach(m =>
                {
                    // As in the D02 writer, only "Text" template entries produce output.
                    switch (m.TypeCol)
                    {
                        case "Text":
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            if (t != null && r.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = r.GetType().GetProperty(m.ColName).GetValue(r, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (r.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(r.GetType().GetProperty(m.ColName).GetValue(r, null)));
                            }
                            break;
                    }
                });// END TEMPLATE
                // Moves past the detail row before any of its members are written.
                startrow++;
                // D05 details are linked to members by hs_D05TS_ID and hs_D05TS_id.
                List<ThanhVien_595> lsttv = tv.Where(i => i.hs_D05TS_ID == r.hs_D05TS_id).ToList();
                if (lsttv != null && lsttv.Count() > 0)
                {
                    lsttv.ForEach(rtv =>
                    {
                        // Shares the same global counter as the other writers, so D05 members
                        // continue the same sequence of serial numbers.
                        Result<int>.Instance.Value++;
                        stt = Result<int>.Instance.Value;

                        template_tv.ForEach(m =>
                        {
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            if (m.ColName == "Stt")
                            {
                                sheet1.WriteText(m.CellIndex + startrow, stt.ToString());
                            }
                            else if (t != null && rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null)));
                            }
                        });// END TEMPLATE TV
                        startrow += 1;
                    });
                }
            });
            // Returns the first free row after the last detail or member row.
            return startrow;
        }
        /// <summary>
        /// Same layout as Write_D02_Part, applied to D03 details. This one is declared as an
        /// extension on the detail list, so it can also be called as details.Write_D03_Part(...).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Write_D03_Part(this List<hs_D03TS_595_dt> details, List<ThanhVien_595> tv, List<DictonaryWriteExcel> template, List<DictonaryWriteExcel> template_tv, NPOI.SS.UserModel.ISheet sheet1, int startrow)
        {
            object cellValue = null;

            int stt = 1;


            details.ForEach(r =>
            {
                template.ForEach(m =>
                {
                    switch (m.TypeCol)
                    {
                        case "Text":
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            if (t != null && r.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = r.GetType().GetProperty(m.ColName).GetValue(r, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (r.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(r.GetType().GetProperty(m.ColName).GetValue(r, null)));
                            }
                            break;
                    }
                });// END TEMPLATE
                startrow++;
                // D03 details are linked to members by hs_D03TS_ID and hs_D03TS_id.
                List<ThanhVien_595> lsttv = tv.Where(i => i.hs_D03TS_ID == r.hs_D03TS_id).ToList();
                if (lsttv != null && lsttv.Count() > 0)
                {
                    lsttv.ForEach(rtv =>
                    {
                        Result<int>.Instance.Value++;
                        stt = Result<int>.Instance.Value;

                        template_tv.ForEach(m =>
                        {
                            var t = CellExtension.GetType(sheet1, m.CellIndex + startrow);
                            // Stt is written from the shared counter before any property lookup,
                            // as in the other writers.
                            if (m.ColName == "Stt")
                            {
                                sheet1.WriteText(m.CellIndex + startrow, stt.ToString());
                            }
                            else if (t != null && rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                cellValue = rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null);
                                if (cellValue != null)
                                {
                                    if (cellValue is DateTime)
                                    {
                                        cellValue = ((DateTime)cellValue).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                    }
                                    sheet1.WriteText(m.CellIndex + startrow, cellValue + "");
                                }
                                else
                                {
                                    sheet1.WriteText(m.CellIndex + startrow, "");
                                }
                            }
                            else if (rtv.GetType().GetProperty(m.ColName) != null)
                            {
                                sheet1.WriteNumber(m.CellIndex + startrow, ConvertProcess.ToDouble(rtv.GetType().GetProperty(m.ColName).GetValue(rtv, null)));
                            }
                        });// END TEMPLATE TV
                        startrow += 1;
                    });
                }
            });
            // Returns the next free row for the caller to continue from.
            return startrow;
        }

        #endregion


        /// <summary>
        /// Xuất hồ sơ Biên bản hội đồng HSB-166 ra Excel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool M01HSB_166_ExportExcel(string path, List<hs_M01_HSB_166_dt> lstDT, int type, int idref)
        {
            string baseReportName;
            // The type code picks the template file. Codes 1661, 1662 and 1663 have their own
            // templates, and every other value falls to the DuongSuc template.
            switch (type)
            {
                case 1661:
                    {
                        baseReportName = EnumHelper.GetDescription(TemplateExcel.Export_M01BHSB);
                        break;
                    }
                case 1662:
                    {
                        baseReportName = EnumHelper.GetDescription(TemplateExcel.Export_M01BHSB_OmDau);
                        break;
                    }
                case 1663:
                    {
                        baseReportName = EnumHelper.GetDescription(TemplateExcel.Export_M01BHSB_ThaiSan);
                        break;
                    }
                default:
                    {
                        baseReportName = EnumHelper.GetDescription(TemplateExcel.Export_M01BHSB_DuongSuc);
                        break;
                    }
            }

            var pd = new PropertyDefault<hs_M01_HSB_166_dt>();
            bool success = false;
            // Passing true to File.Copy overwrites any existing file at path. The copy is what
            // gets edited, so the template itself is never modified.
            File.Copy(Application.StartupPath + @"/Template/Excel/" + baseReportName, path, true);
            List<string> lstSheetname = new List<string>();
            // Maps each sheet name to the LoaiHSB code used to select the records for that sheet.
            Dictionary<string, string> IdType = new Dictionary<string, string>
            {
                { HSOTypes.HaiSan,"C70D"},
                { HSOTypes.OmDau,"C70A"},
                { HSOTypes.NghiDuongThai,"C70C"},
            };
            // Code 1661 fills all three sheets, while 1662, 1663 and 1664 each fill one. Any other
            // code leaves the list empty, so the copied template is rewritten without data.
            if (type == 1661 || type == 1662) lstSheetname.Add(HSOTypes.HaiSan);
            if (type == 1661 || type == 1663) lstSheetname.Add(HSOTypes.OmDau);
            if (type == 1661 || type == 1664) lstSheetname.Add(HSOTypes.NghiDuongThai);
            
            if (File.Exists(path))
            {
                // The order matters here. The workbook is built from the read stream before the
                // same path is reopened with FileMode.Create, which truncates the file.
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(file);
                    using (FileStream fileWrite = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        foreach (string item in lstSheetname)
                        {
                            var sheet1 = workbook.GetSheet(item);
                            // Data is written from row index 5, and the header row just above it,
                            // at index 4, supplies the column map.
                            int startrow = 5;
                            int stt = 1;
                            //Lấy 2 index column bắt đầu và kết thúc
                            var mapColumnCell = new Dictionary<int, string>();
                            IRow myRow1 = sheet1.GetRow(startrow - 1);
                            int f1 = sheet1.GetRow(startrow - 1).FirstCellNum;
                            int l1 = sheet1.GetRow(startrow - 1).LastCellNum;
                            // LastCellNum is one past the last cell index, so stopping at l1
                            // covers every header cell. For example, cells 0..9
                            // give LastCellNum 10, and columns 0..9 are mapped.
                            for (int i = f1; i < l1; i++)
                            {
                                ICell cell = myRow1.GetCell(i);
                                if (cell != null)
                                {
                                    mapColumnCell.Add(i, cell.ToString());
                                }
                            }
                            // Only records whose LoaiHSB matches the sheet's code are written.
                            // Every name added to lstSheetname has a key in IdType, so the lookup
                            // finds an entry.
                            lstDT.Where(g => g.LoaiHSB == IdType[item]).ToList().ForEach(r =>
                            {
                                // startrow and stt are passed by ref, so each record continues
                                // from the row and serial number the previous one left. Both reset
                                // for each sheet.
                                pd.Sheet1WriteValues(mapColumnCell,
                                                     ref sheet1,
                                                     r,
                                                     ref startrow,
                                                        ref stt);
                            });
                            // Each filled sheet is protected before the next one is processed.
                            sheet1.ProtectSheet(EnumHelper.GetDescription(BHXHKey.ProtectSheet));
                        }
                        // The whole workbook, including sheets that were not filled, is written
                        // once after all sheets are done.
                        workbook.Write(fileWrite);
                        success = true;
                    }
                }


            }
            // Returns true only after workbook.Write finishes. The result is false only when the
            // copied file is not found.
            return success;
        }
        #endregion

        #region C70AHD
        /// <summary>
        /// Xuất hồ sơ Bảng kê chi phí C70A-HĐ ra Excel
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool C70AHD_ExportExcel(string path, List<C70A_636_dt> listdt, int type, int idref)
        {
            var typeExport = type;
            bool success = false;
            var bv01list = new List<hs_BV01_636>();
            var gcn2list = new List<hs_GCN2_636>();
            // Only code 6302 loads the BV01 and GCN2 records for idref. For other codes these
            // lists stay empty and are never written.
            if (typeExport == 6302)
            {
                var bv01Service = IoC.Resolve<Ihs_BV01_636Service>();
                var gcn2Service = IoC.Resolve<Ihs_GCN2_636Service>();
                bv01list = bv01Service.GetAll_ByIDRef(idref).ToList();
                foreach (hs_BV01_636 item in bv01list)
                {
                    if (item.Ma_BV.IsNotNullOrEmpty())
                    {
                        // Keeps only the part of Ma_BV before the first underscore. For example,
                        // "79001_A" becomes "79001", and "_79001" also becomes "79001" because
                        // empty entries are dropped.
                        item.Ma_BV = item.Ma_BV.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).First();
                    }
                }
                gcn2list = gcn2Service.GetAll_ByIDRef(idref).ToList();
                foreach (hs_GCN2_636 item in gcn2list)
                {
                    if (item.Ma_BV.IsNotNullOrEmpty())
                    {
                        item.Ma_BV = item.Ma_BV.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).First();
                    }
                }
            }


            // Code 6301 uses the full template, 6302 the OmDau template and 6303 the ThaiSan
            // template. Every other code uses the DuongSuc template.
            string baseReportName = typeExport == 6301 ? EnumHelper.GetDescription(TemplateExcel.Export_C70AHD_Full) :
                                          typeExport == 6302 ? EnumHelper.GetDescription(TemplateExcel.Export_C70AHD_OmDau) :
                                          typeExport == 6303 ? EnumHelper.GetDescription(TemplateExcel.Export_C70AHD_ThaiSan) :
                                          EnumHelper.GetDescription(TemplateExcel.Export_C70AHD_DuongSuc);

            var pd = new PropertyDefault<C70A_636_dt>();
            var pdGCN2 = new PropertyDefault<hs_GCN2_636>();
            var pdBV01 = new PropertyDefault<hs_BV01_636>();
            File.Copy(Application.StartupPath + @"/Template/Excel/" + baseReportName, path, true);
            List<string> lstSheetname = new List<string>();
            // Sheet names map to LoaiHSB codes taken from EnumBHXH_HSOTypes constants rather than
            // literal strings.
            Dictionary<string, string> IdType = new Dictionary<string, string>
            {
                { HSOTypes.HaiSan,EnumBHXH_HSOTypes.C70D_LOAI_HSB},
                { HSOTypes.OmDau,EnumBHXH_HSOTypes.C70A_LOAI_HSB},
                { HSOTypes.NghiDuongThai,EnumBHXH_HSOTypes.C70C_LOAI_HSB},
            };
            // Code 6301 fills all three base sheets, while 6302, 6303 and 6304 each fill one.
            if (typeExport == 6301 || typeExport == 6302) lstSheetname.Add(HSOTypes.HaiSan);
            if (typeExport == 6301 || typeExport == 6303) lstSheetname.Add(HSOTypes.OmDau);
            if (typeExport == 6301 || typeExport == 6304) lstSheetname.Add(HSOTypes.NghiDuongThai);

            // For code 6302 the BV01 and GCN sheets are added after HaiSan, and each uses its own
            // record list.
            if (typeExport == 6302)
            {
                lstSheetname.Add(HSOTypes.BV01);
                lstSheetname.Add(HSOTypes.GCN);
            }
            if (File.Exists(path))
            {
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(file);
                    using (FileStream fileWrite = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        foreach (string item in lstSheetname)
                        {

                            var sheet1 = workbook.GetSheet(item);
                            //Lấy 2 index column bắt đầu và kết thúc
                            int startrow = 5;
                            object cellValue=null;

                            // The serial number restarts at 1 for each sheet.
                            int stt = 1;

                            var mapColumnCell = new Dictionary<int, string>();
                            IRow myRow1 = sheet1.GetRow(startrow - 1);
                            int f1 = sheet1.GetRow(startrow - 1).FirstCellNum;
                            int l1 = sheet1.GetRow(startrow - 1).LastCellNum;
                            for (int i = f1; i < l1; i++)
                            {
                                ICell cell = myRow1.GetCell(i);
                                if (cell != null)
                                {
                                    mapColumnCell.Add(i, cell.ToString());
                                }
                            }

                            // BV01 and GCN are handled first, so only the three base sheets reach
                            // the IdType lookup in the final branch.
                            if (item == HSOTypes.BV01)
                            {
                                bv01list.ForEach(r =>
                                {
                                    pdBV01.Sheet1WriteValues(mapColumnCell,
                                                         ref sheet1,
                                                         r,
                                                         ref startrow,
                                                            ref stt);
                                });
                            }
                            else if (item == HSOTypes.GCN)
                            {
                                gcn2list.ForEach(r =>
                                {
                                    pdGCN2.Sheet1WriteValues(mapColumnCell,
                                                         ref sheet1,
                                                         r,
                                                         ref startrow,
                                                            ref stt);
                                });
                            }
                            else
                            {
                                // Selects the C70A rows whose LoaiHSB equals the sheet's code and
                                // writes them from row index 5 downward.
                                listdt.Where(g => g.LoaiHSB == IdType[item]).ToList().ForEach(r =>
                                {
                                    pd.Sheet1WriteValues(mapColumnCell,
                                                         ref sheet1,
                                                         r,
                                                         ref startrow,
                                                            ref stt);
                                });
                            }



                            // Every filled sheet, including BV01 and GCN, is protected with the
                            // same key.
                            sheet1.ProtectSheet(EnumHelper.GetDescription(BHXHKey.ProtectSheet));
                        }
                        // The workbook is written once to the truncated file after all sheets are
                        // filled.
                        workbook.Write(fileWrite);
                        success = true;
                    }
                }


            }
            // Returns true once the workbook has been written, and false when the copied file is
            // not found.
            return success;
        }
        #endregion
    }
}
