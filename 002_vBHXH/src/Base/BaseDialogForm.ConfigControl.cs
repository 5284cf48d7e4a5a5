using System.Windows.Forms;

namespace vBHXH.Base
{
    public partial class BaseDialogForm
    {
        // As BaseForm.ConfigControl: Enter in a one-line field moves to the next control in tab order.
        public void ConfigControl(Form form, Control control)
        {
            BaseForm.EnterMovesNext(form, control);
        }
    }
}
