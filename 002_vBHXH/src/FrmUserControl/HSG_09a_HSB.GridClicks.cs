/*
 * Adds rows to a grid, records which grid the user last clicked, and frees the form's components
 * when it is disposed.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Utils;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
    public partial class HSG_09a_HSB : vBHXH.Base.FunctionControlHasGrid
    {
        private void insertrow(UltraGrid ug)
        {
            try
            {
                UltraGridRow ugr = ug.DisplayLayout.Bands[0].AddNew();                
                // The new row's Id cell starts at 0.
                ugr.Cells[_mapName.NameProperty(n => n.Id)].Value = 0;
                CapNhatStt(ug);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller never sees an exception from a failed
                // insert.
                log.Error("insertrow-loi-", ex);
            }
        }

        private void ugDanhSach_MouseClick(object sender, MouseEventArgs e)
        {
            var usd = (UltraGrid)sender;
            // Both click handlers set NameGridActive, so it holds the name of the grid clicked
            // last.
            NameGridActive = usd.Name;
        }

        private void grid_cellClick(object sender, ClickCellEventArgs e)
        {
            var usd = (UltraGrid)sender;
            NameGridActive = usd.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are freed only on an explicit dispose; base.Dispose still runs
            // either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
