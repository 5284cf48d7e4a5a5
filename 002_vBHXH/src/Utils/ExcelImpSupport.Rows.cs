using System.Collections.Generic;
using nhibernateCor.Domain;
using NPOI.SS.UserModel;

namespace vBHXH.Utils
{
    /// <summary>
    /// Row writers of the declaration workbooks that fill a group of records at a template row:
    /// the group's first record takes the row, each further one a copy of it inserted below, so
    /// rows above the group keep their indexes. Each mapped column gets the record's property
    /// named by its entry, as text.
    /// </summary>
    public static partial class ExcelImpSupport
    {
        public static void InExcel_C70BHD_PA1_959(int index, List<DictonaryWriteExcel> input, List<hs_C70B_HD_PA_Muc1_959_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        public static void InExcel_C70BHD_PA2_959(int index, List<DictonaryWriteExcel> input, List<hs_C70B_HD_PA_Muc2_959_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        public static void InExcel_C70BHD_PB1_959(int index, List<DictonaryWriteExcel> input, List<hs_C70B_HD_PB_Muc1_959_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        public static void InExcel_C70BHD_PB2_959(int index, List<DictonaryWriteExcel> input, List<hs_C70B_HD_PB_Muc2_959_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        public static void InExcel_C70BHD_PC_959(int index, List<DictonaryWriteExcel> input, List<hs_C70B_HD_PC_959_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        public static void InExcel_D03TS_DTK(int index, List<DictonaryWriteExcel> input, List<hs_D03TSDTK_dt> items, ISheet sheet)
        {
            InExcel_Group(index, input, items, sheet);
        }

        /// <summary>One band of the D02-TS list; number is the band's place on the form.</summary>
        public static void InExcel_D02TS(int index, List<DictonaryWriteExcel> input, List<hs_D02TS_dt> items, ref ISheet sheet, int number)
        {
            InExcel_Group(index, input, items, sheet);
        }

        /// <summary>One member of a household on its own row.</summary>
        public static void InExcel_DK04_959(int index, List<DictonaryWriteExcel> input, hs_DK04_959_dt item, ISheet sheet)
        {
            InExcel_Row(index, input, item, sheet);
        }

        private static void InExcel_Group<T>(int index, List<DictonaryWriteExcel> input, List<T> items, ISheet sheet)
        {
            for (int i = 1; i < items.Count; i++)
                sheet.CopyRow(index, index + i);
            for (int i = 0; i < items.Count; i++)
                InExcel_Row(index + i, input, items[i], sheet);
        }

        private static void InExcel_Row(int index, List<DictonaryWriteExcel> input, object item, ISheet sheet)
        {
            var row = sheet.GetRow(index) ?? sheet.CreateRow(index);
            foreach (var entry in input)
            {
                var cell = row.GetCell((int)entry.cell) ?? row.CreateCell((int)entry.cell);
                var value = WordUltil.ReflectPropertyValue(item, entry.name);
                cell.SetCellValue(value != null ? value.ToString().Trim() : "");
            }
        }
    }
}
