using System.Data;

namespace vBHXH.Utils
{
    /// <summary>
    /// ValidateHighlight's row marks in the form the screens call them, on the row itself.
    /// </summary>
    public static class ValidateHighlightExtensions
    {
        public static void HighlightColumnInRowGet(this DataRow dr, DataColumn dc, string tooltip)
        {
            ValidateHighlight.HighlightColumnInRowGet(dr, dc, tooltip);
        }

        public static void HighlightColumnInColumnClear(this DataRow dr, DataColumn dc)
        {
            ValidateHighlight.HighlightColumnInColumnClear(dr, dc);
        }
    }
}
