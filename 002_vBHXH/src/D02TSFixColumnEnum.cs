using System.ComponentModel;

namespace vBHXH
{
    /// <summary>Columns of the D02TSFix grid that its code names by place: Col3 is the name.</summary>
    public enum D02TSFixColumnEnum
    {
        [Description("HoTen")]
        Col3 = 3
    }

    /// <summary>Column of a D02-TS table that holds the row's kind (D02TSEnum).</summary>
    public static class GlobalInfo
    {
        public const string TAG_COLUMN_ROW = "D02TSEnum";
    }
}
