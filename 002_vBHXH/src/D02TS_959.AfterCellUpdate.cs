/*
 * Reacts to edits in the ugDanhSach grid. A change in one of four amount columns leads to a
 * TinhCong(true) call. A change to the STT_CT01 column marks the row through its isDataEdit cell
 * and gives its CT50 cell a Guid. Exceptions are shown to the user instead of propagating.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;

using vBHXH.Utils;
using vBHXH.Base;
using nhibernateCor.Domain;


namespace vBHXH

{
    public partial class D02TS_959 : FunctionControlHasGrid
    {
        private void ugDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // The column test uses the grid's ActiveCell, not e.Cell, so it follows whichever
                // cell currently has focus.
                if ((ugDanhSach.ActiveCell != null && (ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(_ => _.MucDong)
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(_ => _.PhuCapCV)
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(_ => _.PhuCapKhac)
                    || ugDanhSach.ActiveCell.Column.Key == _mapName.NameProperty(_ => _.CT40))))
                {
                    var colIndex = ugDanhSach.ActiveCell.Column.Index;
                    var rowIndex = ugDanhSach.ActiveRow.Index;
                    // The value is re-read through the row and column indexes. A null value means
                    // TinhCong is not called.
                    var cellValue = ugDanhSach.Rows[rowIndex].Cells[colIndex].Value;
                    if (cellValue != null)
                    {
                        TinhCong(true);
                    }
                }
                // Runs only for a row whose isDataEdit flag is still false. The flag is then set,
                // so later STT_CT01 edits on that row go to the else branch.
                if (e.Cell != null && e.Cell.Column.Key == _mapName.NameProperty(d => d.STT_CT01) && !string.IsNullOrEmpty(e.Cell.Row.Cells["isDataEdit"].Value.ToString()) && !(bool)e.Cell.Row.Cells["isDataEdit"].Value)
                {
                    e.Cell.Row.Cells["isDataEdit"].Value = true;
                    // An existing CT50 value is kept on this first edit. Only an empty or null one
                    // gets a Guid.
                    if (e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value == null || ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value.ToString()))
                    {
                        e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value = Guid.NewGuid();
                    }
                }
                else if (e.Cell != null && e.Cell.Column.Key == _mapName.NameProperty(d => d.STT_CT01) && e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value != null && !ConvertProcess.StrIsNullOrEmpty(e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value.ToString()))
                {
                    // Once the row is flagged, each further STT_CT01 edit replaces a non-empty
                    // CT50 with a fresh Guid.
                    e.Cell.Row.Cells[_mapName.NameProperty(d => d.CT50)].Value = Guid.NewGuid();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }


        }
    }
}
