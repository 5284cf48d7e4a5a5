/*
 * Hides the focus cue on Infragistics tab, button and explorer-bar elements. For each element,
 * Infragistics first asks GetPhasesToFilter which drawing phases to intercept. It then calls
 * DrawElement only for those phases, and a true result tells it the phase was handled, so its own
 * drawing for that phase is skipped.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabs;

namespace vBHXH.Base
{
    internal class DrawFilter : IUIElementDrawFilter
    {
        public DrawFilter()
        {
        }

        /// <summary>
        /// Gets called only for phases picked by GetPhasesToFilter, which is just BeforeDrawFocus
        /// on the listed elements, so returning true every time drops their focus cue and leaves
        /// all other drawing alone.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            return true;
        }
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            // The type checks also match subclasses, such as anything derived from
            // ButtonUIElementBase or ItemUIElementBase; any element not matched gets None and
            // draws normally.
            if (drawParams.Element is TabItemUIElement
                || drawParams.Element is Infragistics.Win.ButtonUIElementBase
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.ItemUIElementBase
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.GroupUIElement
                || drawParams.Element is Infragistics.Win.UltraWinTabs.TabGroupUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationAreaUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationOverflowButtonUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationOverflowButtonImageUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationOverflowButtonAreaUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationGroupHeaderAreaUIElement 
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.BetweenTextAndImageUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.GroupAreaUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarUIElement
                || drawParams.Element is Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionButtonUIElement)

                return DrawPhase.BeforeDrawFocus;
            else
                return DrawPhase.None;
        }
    }
}
