using System.Drawing;
using System.Windows.Forms;

namespace DateTimePickerWithBackColor
{
    /// <summary>
    /// The date picker whose BackColor ValidateHighlight sets to red on a wrong date; setting
    /// the colour repaints the control.
    /// </summary>
    public class BCDateTimePicker : DateTimePicker
    {
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                Invalidate();
            }
        }
    }
}
