/*
 * Tab control that adds a drop shadow to its window class and draws a thin right and bottom border
 * over the normal painting.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace vBHXH.Base
{
    public class ultraTab : UltraTabControl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20000 is the Win32 CS_DROPSHADOW class style.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Left and top widths are 0, so only the right line (225,225,225) and the bottom line
            // (217,217,217) are drawn, each one pixel wide.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.Color.FromArgb(0,91,172), 0, ButtonBorderStyle.Solid, System.Drawing.Color.FromArgb(0,91,172), 0,     ButtonBorderStyle.Solid,System.Drawing.Color.FromArgb(225, 225, 225), 1, 
                ButtonBorderStyle.Solid, System.Drawing.Color.FromArgb(217,217,217), 1, ButtonBorderStyle.Solid);
        }
    }
}
