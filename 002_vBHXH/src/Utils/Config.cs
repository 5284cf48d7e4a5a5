namespace vBHXH.Utils
{
    // Display settings of the declaration grids.
    public static partial class Config
    {
        // Separator between a code and its parent code in a combined cell ("001 - 123").
        public const string DonVi = " - ";
    }
}
