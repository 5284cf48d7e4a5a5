/*
 * Builds and fills parts of EPPlus worksheets for several form types. SetTemplate_HSG_02_DS fixes
 * the first data row at 12, records a marker for that row in the caller's dictionary, and returns
 * the column-to-property mapping for list rows. The two FillMasterInfo extension methods write
 * header and summary cells from a header record. They write only when the generic input has the
 * matching type; otherwise the sheet is left untouched.
 */
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor.Domain;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DictonaryWriteExcel> SetTemplate_HSG_02_DS(Dictionary<int, string[]> regPart, ref int indexRow)
        {
            // indexRow is passed by ref so the caller learns the first data row; it is always set
            // to 12, whatever value came in.
            indexRow = 12;
            // Dictionary.Add throws ArgumentException if row 12 is already a key, so a regPart
            // that already holds row 12 cannot be reused here.
            regPart.Add(indexRow, new string[]
            {
                "#"
            });
            // NameProperty takes the member name from each lambda, which keeps the column keys
            // tied to hsg_02_DS properties.
            PropertyDefault<hsg_02_DS> propertyDefault = new PropertyDefault<hsg_02_DS>();
            // Maps eight properties in order to columns A through H, using the property name as
            // both the first and last argument and the same value 10 for each.
            return new List<DictonaryWriteExcel>
            {
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.Id), CellExcelEpplus.A, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.Id)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.HovaTen), CellExcelEpplus.B, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.HovaTen)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.NgaySinh), CellExcelEpplus.C, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.NgaySinh)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.SoSoBHXH), CellExcelEpplus.D, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.SoSoBHXH)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.SoToRoi), CellExcelEpplus.E, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.SoToRoi)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.TuThang), CellExcelEpplus.F, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.TuThang)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.DenThang), CellExcelEpplus.G, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.DenThang)),
                new DictonaryWriteExcel(propertyDefault.NameProperty((hsg_02_DS p) => p.GhiChu), CellExcelEpplus.H, 10, propertyDefault.NameProperty((hsg_02_DS p) => p.GhiChu))
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillMasterInfo_HSG_02A<MS>(this ExcelWorksheet wSheet, CommonDVi _commonDvi, MS input)
        {
            // For any other MS type, or a null input, the type test is false and no cell is
            // written.
            bool flag = input is hsg_02A_ms;
            if (flag)
            {
                hsg_02A_ms hsg_02A_ms = input as hsg_02A_ms;
                // The row-8 text uses only placeholder {0}, so it shows just the day, month and
                // year of NgayLap after conversion to a DateTime.
                wSheet.Cells[8, 1].Value = string.Format("Ngày {0:dd} tháng {0:MM} năm {0:yyyy}", new Object[]
                {
                    hsg_02A_ms.NgayLap.ConvertStringToDateTime(),
                    _commonDvi.TenDonVi,
                    _commonDvi.CoQuanQuanLy,
                    hsg_02A_ms.MaSoBuu,
                    hsg_02A_ms.So
                });
                // Cell B13 receives TongSoSo; the remaining counts stay as literal ellipses.
                wSheet.Cells[13, 2].Value = string.Format("- Tổng số sổ: {0} ( ... sổ bảo hiểm xã hội; ... sổ theo dõi khám, chữa bệnh)", hsg_02A_ms.TongSoSo);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FillMasterInfo_HSG_01A_DSNS<MS>(this ExcelWorksheet wSheet, CommonDVi _commonDvi, MS input)
        {
            bool flag = input is hsg_01A_DSNS_ms;
            if (flag)
            {
                hsg_01A_DSNS_ms hsg_01A_DSNS_ms = input as hsg_01A_DSNS_ms;
                // A10 gets the total in digits, and A11 gets the same total spelled out in words.
                wSheet.Cells[10, 1].Value = string.Format("Danh sách này có {0} ba hiệu sổ bảo hiểm xã hội đề nghị cấp lại, đổi lại", hsg_01A_DSNS_ms.TongSoSo);
                // TongSoSo is cast to decimal before NumberToText turns it into text.
                wSheet.Cells[11, 1].Value = string.Format("(Viết bằng chữ / Written in words): {0}", NumberToTextVN.NumberToText((decimal)hsg_01A_DSNS_ms.TongSoSo));
            }
        }
    }
}
