using System.Linq;
using Infragistics.Win.UltraWinGrid;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D05TS_595 : FunctionControlHasGrid
    {

        /// <summary>
        /// Sets focus to the element in this control that has the focus cues.
        /// </summary>
        public override void FocusElement()
        {
            // With no rows there is no cell to activate, so nothing is focused or edited.
            if (ugDanhSach.Rows.Count() > 0)
            {
                ugDanhSach.Rows[0].Cells[2].Activate();
                // Edit mode opens on the active cell, so activation must come first.
                ugDanhSach.PerformAction(UltraGridAction.EnterEditMode);
            }
 
        }

    }
}
