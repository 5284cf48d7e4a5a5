using NPOI.SS.UserModel;
using OfficeOpenXml;

namespace vBHXH.Utils
{
    /// <summary>
    /// Holds one value to write into a sheet: a key name, a target column for either NPOI or
    /// EPPlus, a row and the displayed text.
    /// </summary>
    public class DictonaryWriteExcel
    {

        public string name { get; set; }
        public CellExcel cell { get; set; }
        public CellExcelEpplus cellEpplus { get; set; }
        public int row { get; set; }
        public string displayValue { get; set; }
        public DictonaryWriteExcel()
        { }
        /// <summary>
        /// This overload sets only the NPOI column, so cellEpplus stays null.
        /// </summary>
        public DictonaryWriteExcel(string name, CellExcel column, int vl3, string vl4)
        {
            this.name = name;
            this.cell = column;
            this.row = vl3;
            this.displayValue = vl4;
        }
        /// <summary>
        /// This overload sets only the EPPlus column, so cell stays null.
        /// </summary>
        public DictonaryWriteExcel(string vl1, CellExcelEpplus vl2, int vl3, string vl4)
        {
            this.name = vl1;
            this.cellEpplus = vl2;
            this.row = vl3;
            this.displayValue = vl4;
        }
    }
}
