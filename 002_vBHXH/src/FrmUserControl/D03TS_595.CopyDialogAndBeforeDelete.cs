/*
 * Opens a modal copy-data dialog for a given type, reference id and declaration period, and
 * disables the grid's built-in delete confirmation.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using nhibernateCor.Domain;
using nhibernateCor;
using Infragistics.Win;
using vBHXH.Frm;
using vBHXH.Base;

namespace vBHXH.FrmUserControl
{
    public partial class D03TS_595 : FunctionControlHasGrid
    {
        
        public void ShowDialogSaoChep(string loai, int idref, kykekhai kyKeKhai)
        {
            FrmCopyData frm = new FrmCopyData(loai, idref, kyKeKhai);
            // Subscribed before ShowDialog so frm_Closed runs when the user closes the dialog,
            // before Dispose below.
            frm.Closed += new EventHandler(frm_Closed);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void uG_D03TS_595_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;//tat hoi xoa ban ghi
        }
    }
}
