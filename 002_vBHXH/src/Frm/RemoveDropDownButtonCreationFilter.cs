/*
 * Strips the drop-down button from Infragistics combo editor elements once their children are
 * built, then stretches the text area over the freed space.
 */
namespace vBHXH.Frm
{
    using Infragistics.Win;

    public class RemoveDropDownButtonCreationFilter : IUIElementCreationFilter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void IUIElementCreationFilter.AfterCreateChildElements(UIElement parent)
        {
            if (parent is EditorWithComboUIElement)
            {
                UIElement descendant = parent.GetDescendant(typeof(EditorWithComboDropDownButtonUIElement));
                parent.ChildElements.Remove(descendant);
                UIElement element = parent.GetDescendant(typeof(EditorWithTextUIElement));
                // Without this resize, the text element would keep its old width and leave an
                // empty gap where the button was.
                element.Rect = parent.RectInsideBorders;
            }
        }

        /// <summary>
        /// Returning false keeps the default child creation, which the after-creation step then
        /// edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool IUIElementCreationFilter.BeforeCreateChildElements(UIElement parent) => 
            false;
    }
}
