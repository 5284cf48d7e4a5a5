using System.Windows.Forms;

namespace vBHXH.Base
{
    public partial class BaseForm
    {
        // Enter in a one-line field (not a grid) moves to the next control in tab order (which SortFormControls
        // then sets), for every control of the form.
        public void ConfigControl(Form form, Control control)
        {
            EnterMovesNext(form, control);
        }

        // What ConfigControl does, shared with BaseDialogForm.
        internal static void EnterMovesNext(Form form, Control control)
        {
            foreach (Control child in control.Controls)
            {
                EnterMovesNext(form, child);
            }
            if (control == form || control.HasChildren || control is Infragistics.Win.UltraWinGrid.UltraGrid || (control is TextBoxBase && ((TextBoxBase)control).Multiline)) return;
            control.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter || e.Modifiers != Keys.None) return;
                form.SelectNextControl(control, true, true, true, true);
                e.Handled = true;
            };
        }
    }
}
