using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using vBHXH.Base;

namespace vBHXH.Utils
{
    public static partial class ExcelExporter
    {
        /// <summary>
        /// Nương theo 9 phần của tờ khai allocate vào mảng partData.
        /// </summary>
        /// <param name="phatSinhDieuChinh"> =2 in tờ khai điều chỉnh =4 in chính thức</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Write_C70AHD_636_ToKhai_Part(List<C70A_636_dt> details, KeyValuePair<int, string[]> partData, IList<DictonaryWriteExcel> mapHeader, OfficeOpenXml.ExcelWorksheet wSheet, int phatSinhDieuChinh)
        {
            int startRow = partData.Key;
            var idx = 1;

            var listDetail = details.Where(x => partData.Value.Contains(x.Te_lao_dong)).ToList();

            int sum_tl_phai_dong = 0;
            var exceptCode = new[] { Base.SDConstants.CauHinh.DIEU_CHINH_BO_SUNG_CODE, Base.SDConstants.CauHinh.THOAI_THU_NHAN_VIEC_CODE, Base.SDConstants.CauHinh.LUONG_DUNG_DE_TINH_CODE, Base.SDConstants.CauHinh.BO_UNG_LUONG_DOT_2, Base.SDConstants.CauHinh.BO_UNG_LUONG_CODE };
            // For the BO_UNG_LUONG part, the total is Sl_phai_dong taken over all details of that
            // code, not over the filtered list. This check must come before the exceptCode test,
            // since that code is also in exceptCode.
            if (partData.Value.Contains(Base.SDConstants.CauHinh.BO_UNG_LUONG_CODE))
            {
                sum_tl_phai_dong = details.Where(x => x.Te_lao_dong == Base.SDConstants.CauHinh.BO_UNG_LUONG_CODE).Sum(sl => sl.Sl_phai_dong);
            }
            else if (partData.Value.Except(exceptCode).Count() > 0)
                sum_tl_phai_dong = listDetail.Sum(sl => sl.Tl_phai_dong);

            //Ghi ra ô số đối tượng tham gia
            wSheet.Cells[startRow + 1, 8].Value = sum_tl_phai_dong > 0 ? sum_tl_phai_dong.ToString() : "";
            //Cần chèn thêm dòng trong Excel nếu dữ liệu muốn lưu ra hơn 1 bản ghi,
            if (listDetail.Count > 1)
            {
                // Inserts Count-1 rows below the template row and copies its style from startRow,
                // so the first record uses the existing row. With 4 records, 3 rows are added.
                wSheet.InsertRow(startRow + 1, listDetail.Count - 1, startRow);
                if (phatSinhDieuChinh == 2)
                    for (int r = startRow; r < listDetail.Count + startRow; r++)
                    {
                        // Adjustment forms (2) merge E:F and G:H on every record row.
                        // Write_Excel_Row then checks these merges to pick the combined width for
                        // row height.
                        wSheet.Cells[r, 5, r, 6].Merge = true;
                        wSheet.Cells[r, 7, r, 8].Merge = true;
                    }
            }
            // startRow advances one row per record, so the records fill the inserted rows in list
            // order.
            listDetail.ForEach(detail =>
            {
                detail.Write2Excel(wSheet, startRow, mapHeader);
                startRow++;
            });

        }
        /// <summary>One record on row: each entry's column gets the record's property named by the entry.</summary>
        private static void Write2Excel<T>(this T entity, OfficeOpenXml.ExcelWorksheet wSheet, int row, IList<DictonaryWriteExcel> mapHeader)
        {
            foreach (var x in mapHeader)
                wSheet.Cells[row, (int)x.cellEpplus].Value = entity.GetType().GetProperty(x.name)?.GetValue(entity, null);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void Write_Excel_Row_NPOI<T>(string v, T entity, IList<DictonaryWriteExcel> mapHeader, NPOI.SS.UserModel.ISheet wSheet, int startIndex, params string[] ignoreProperties)
        {
            mapHeader.Where(x => x.Entity == v && !ignoreProperties.Contains<string>(x.DONVI_GUI_BTC)).ToList().ForEach(x =>
            {
                if (x.type == typeof(string).Name)
                    wSheet.SetCellNPOI(startIndex, x.ExcelSheetCol, entity.GetType().GetProperty(x.DONVI_GUI_BTC).GetValue(entity) ?? "");
                else
                    wSheet.SetCellNPOI(startIndex, x.ExcelSheetCol, entity.GetType().GetProperty(x.DONVI_GUI_BTC).GetValue(entity));
            });

        }
        /// <summary>
        /// Cập nhập lại height của column mặc định trước khi ghi dữ liệu vào cell. Xét nếu nội dung dài hơn height hiện tại thì set lại. SỐ SỔ +Họ Tên
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetUpHeightRow(this OfficeOpenXml.ExcelWorksheet wSheet, int startIndex, int column, double sumWidth)
        {
            // Rounds the measured text height up to whole default-row units, with one extra point
            // per unit. Example: default height 15 and text measuring 40 gives ceil(40/15)=3
            // units, so 3*16=48.
            double height = System.Math.Ceiling(CaseClass.MeasureTextHeight(wSheet.Cells[startIndex, column].Value.ToString(), wSheet.Cells[startIndex, column], System.Convert.ToInt32(sumWidth)) / wSheet.DefaultRowHeight) * (wSheet.DefaultRowHeight + 1);
            // Only grows the row, never shrinks it, so one call per column can run on the same row
            // and the tallest cell wins.
            wSheet.Row(startIndex).Height = wSheet.Row(startIndex).Height > height ? wSheet.Row(startIndex).Height : height;
        }
    }
}
