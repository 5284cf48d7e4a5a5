/*
 * Paints the panel by hand: a see-through black strip along the bottom and right edges, then a
 * filled and outlined body that is shrunk by the shadow width so the strips stay visible.
 */
using System.Drawing;
using System.Windows.Forms;

namespace vBHXH.Base
{
    /// <summary>
    /// The drop-down panel of the main menu groups: a panel filled with PanelColor, framed
    /// with BorderColor and a thin shadow on its right and bottom edges.
    /// </summary>
    public class ShadowPanel : Panel
    {
        private const int ShadowSize = 3;
        private Color borderColor = Color.Gray;
        private Color panelColor = Color.White;

        public ShadowPanel()
        {
            // With UserPaint and AllPaintingInWmPaint, OnPaint draws the whole panel with no
            // separate background erase, and the double buffer keeps it from flickering;
            // ResizeRedraw repaints everything on resize so the shadow moves to the new edges.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color PanelColor
        {
            get { return panelColor; }
            set { panelColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The extra 1 keeps the outline's right and bottom lines inside the body: on a 100×50
            // panel the body is 96×46 and is outlined up to x=96, y=46, while the shadow starts at
            // x=97, y=47.
            var body = new Rectangle(0, 0, Width - ShadowSize - 1, Height - ShadowSize - 1);
            using (var shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
            {
                // Both strips start ShadowSize in from the top-left, so the shadow looks offset
                // down and to the right.
                e.Graphics.FillRectangle(shadow, ShadowSize, Height - ShadowSize, Width - ShadowSize, ShadowSize);
                e.Graphics.FillRectangle(shadow, Width - ShadowSize, ShadowSize, ShadowSize, Height - ShadowSize);
            }
            using (var fill = new SolidBrush(panelColor))
                e.Graphics.FillRectangle(fill, body);
            using (var pen = new Pen(borderColor))
                e.Graphics.DrawRectangle(pen, body);
        }
    }
}
