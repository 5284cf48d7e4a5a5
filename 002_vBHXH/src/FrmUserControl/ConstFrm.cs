namespace vBHXH.FrmUserControl
{
    /// <summary>
    /// Column keys shared by the staff-record grids.
    /// </summary>
    public static class ConstFrm
    {
        /// <summary>The tick column that marks a row for deletion.</summary>
        public const string check = "check";
    }
}
