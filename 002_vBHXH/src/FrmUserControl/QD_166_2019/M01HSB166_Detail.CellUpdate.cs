/*
 * Reacts to cell edits in a grid. When a cell in either of two code columns changes, it looks up a
 * matching CaseClass value and writes it into the same row through SetValue, under the column name
 * _mapName derives from that property. For one of the columns it then rebuilds combo lists for the
 * grid that raised the event. It also releases the designer components when the control is
 * disposed.
 */
using System.Data;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using nhibernateDa;
using NHibernate;
using NHibernate.Criterion;

namespace vBHXH.FrmUserControl.QD_166_2019
{
    public partial class M01HSB166_Detail : FunctionControlHasGrid
    {
        /// <summary>
        /// Runs after the grid commits a cell edit. The column key picks which mapping applies, and
        /// edits to any other column are ignored.
        /// </summary>
        private void UgDanhSach_AfterCellUpdate(object sender, CellEventArgs e)
        {
            var ugr = sender as UltraGrid;

            string strName = "";
            DataRow row = (e.Cell.Row.ListObject as System.Data.DataRowView).Row;
            string propertyName = e.Cell.Column.Key;
            UltraGridRow gridRow = e.Cell.Row;
            switch (propertyName)
            {
                // Codes 04, 05 and 06 each map to their own CaseClass value. Any other code leaves
                // the row unchanged before the combo refresh.
                case "MaNhomHuongC2":
                    if (e.Cell.Value.ToString() == "04")
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.MaNhomHuongC2), CaseClass.NhomHuong02);
                    }
                    else if (e.Cell.Value.ToString() == "05")
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.MaNhomHuongC2), CaseClass.NhomHuong03);
                    }
                    else if (e.Cell.Value.ToString() == "06")
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.MaNhomHuongC2), CaseClass.NhomHuong04);
                    }
                    
                    // Runs with the sender grid's name after every edit in this column, whatever
                    // code was entered.
                    InitCombobox(ugr.Name);
                    break;
                // Unlike the case above, an unmatched code here sets the value to an empty string.
                case "BienPhapKHHGD":
                    if (e.Cell.Value.ToString() == "01")
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.BienPhapKHHGD), CaseClass.BienPhap1);
                    }
                    else if (e.Cell.Value.ToString() == "02")
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.BienPhapKHHGD), CaseClass.BienPhap2);
                    }
                    else
                    {
                        gridRow.SetValue(_mapName.NameProperty(o => o.BienPhapKHHGD), "");
                    }
                    
                    break;
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and only when it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
