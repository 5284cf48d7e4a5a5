/*
 * Infragistics button that gives itself a flat, transparent look with blue hover and pressed
 * colours, plus an optional tooltip, when the control is created.
 */
using Infragistics.Win;
using System.Windows.Forms;

namespace vBHXH.Base
{
    public class button : Infragistics.Win.Misc.UltraButton
    {
        public button() : base()
        {
        }

        private string _toolTipText;
        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; }
        }

        private string _key;
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Styling runs at creation rather than in the constructor, so these values replace
        /// appearance settings made earlier, such as designer ones; UseAppStyling is switched off
        /// so application styles don't override them.
        /// </summary>
        protected override void OnCreateControl()
        {
            UseAppStyling = false;
            Appearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            UseFlatMode = DefaultableBoolean.True;
            Appearance.BorderAlpha = Alpha.UseAlphaLevel;
            Appearance.BackColor = System.Drawing.Color.Transparent;
            HotTrackAppearance.BackColor = System.Drawing.Color.FromArgb(209, 226, 242);
            PressedAppearance.BorderAlpha = Alpha.Transparent;
            PressedAppearance.BackColor = System.Drawing.Color.FromArgb(180, 212, 244);
            PressedAppearance.BorderColor = System.Drawing.Color.FromArgb(96, 161, 226);
            base.OnCreateControl();
            // ToolTipText is read only here: null or empty means no tooltip, and later changes
            // aren't shown.
            if (string.IsNullOrEmpty(ToolTipText)) return;
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(this, ToolTipText);
        }
    }
}
