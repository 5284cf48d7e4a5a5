/*
 * Pairs a column name and a cell name with a CellExcel position, and has a separate
 * CellExcelEpplus slot.
 */
namespace vBHXH.Utils
{
    public class DictonaryReadExcel
    {
        public string NameColumn { get; set; }
        public CellExcel CellColumn { get; set; }

        public CellExcelEpplus cellEpplus { get; set; }

        public string NameCell { get; set; }

        public DictonaryReadExcel()
        {
        }

        /// <summary>
        /// This constructor does not set cellEpplus, so it stays null.
        /// </summary>
        public DictonaryReadExcel(string name, CellExcel cellColumn,string nameCell)
        {
            this.NameColumn = name;
            this.CellColumn = cellColumn;
            this.NameCell = nameCell;
        }

    }
}
