/*
 * Handles the closing of a copy-data dialog: when it closes with OK, its source reference and keep
 * flag are passed to SaoChep, and any exception is shown to the user rather than raised.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Rendering;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl.QD_636
{
    public partial class C70A_636 : FunctionControlHasGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frm_Closed(object sender, EventArgs e)
        {
            try
            {
                // The handler expects a FrmCopyData sender; any other sender throws
                // InvalidCastException, which the catch below reports.
                FrmCopyData _frm = (FrmCopyData)sender;
                // Closing with any other result copies nothing.
                if (_frm.DialogResult == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(_frm.IdrefSaoChep.ToString()) && !string.IsNullOrEmpty(_frm.khongXoa.ToString()))

                        SaoChep(_frm.IdrefSaoChep, _frm.khongXoa);
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
        }
    }
}
