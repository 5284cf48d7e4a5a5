/*
 * Opens a modal link-data dialog on a button click, then loads data from it with LayDuLieu_HSNS
 * while a loading form is shown, reporting any exception.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using vBHXH.Utils;
using vBHXH.Frm;
using vBHXH.Base;
using qualaza;
using sdenum;

namespace vBHXH.FrmUserControl
{
    public partial class D02TS_BSTT_595 : FunctionControlHasGrid
    {
        #region Event dùng chung

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                FrmLinkDataHSNS_BangKe f = new FrmLinkDataHSNS_BangKe();
                // ShowDialog blocks until the dialog closes, so the loading form appears only
                // afterwards.
                f.ShowDialog();
                ZThreadLoadingFrm.ShowForm(ResourceLangHelper.GetLang("Đang xem dữ liệu..."), base.ParentForm.Handle);
                try
                {
                    LayDuLieu_HSNS(f);
                }
                finally
                {
                    // Disposed only after LayDuLieu_HSNS has used the dialog.
                    f.Dispose();
                }
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex, false, "");
            }
            finally
            {
                // Runs even after an exception is reported, so the loading form never stays open.
                ZThreadLoadingFrm.CloseForm();
            }
        }

        #endregion
    }
}
