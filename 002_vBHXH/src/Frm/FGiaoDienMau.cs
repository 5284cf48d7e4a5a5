using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace vBHXH.Frm
{
    /// <summary>
    /// The model form ("giao diện mẫu") of the import, link and pick-data dialogs: a window
    /// whose content sits in FGiaoDienMau_Fill_Panel, a panel filling the form; the derived
    /// forms put their controls into its ClientArea.
    /// </summary>
    public class FGiaoDienMau : Form
    {
        protected UltraPanel FGiaoDienMau_Fill_Panel;

        public FGiaoDienMau()
        {
            FGiaoDienMau_Fill_Panel = new UltraPanel { Dock = DockStyle.Fill, Name = "FGiaoDienMau_Fill_Panel" };
            Controls.Add(FGiaoDienMau_Fill_Panel);
            StartPosition = FormStartPosition.CenterParent;
            Icon = Properties.Resources.favicon;
        }

        /// <summary>Shows the program's wait splash while a long job of the dialog runs.</summary>
        protected void ShowThreadLoading(object sender = null)
        {
            ZThreadLoadingFrm.ShowForm(MainResource.Thread_Loading_Message, 0);
        }

        protected void CloseThreadLoading(object sender = null)
        {
            ZThreadLoadingFrm.CloseForm();
        }
    }
}
