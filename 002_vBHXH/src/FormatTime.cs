namespace vBHXH
{
    /// <summary>Display formats of dates in the grids.</summary>
    public static class FormatTime
    {
        public const string dd_MM_yyyy = "dd/MM/yyyy";
    }
}
