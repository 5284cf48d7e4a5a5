namespace vBHXH.FrmUserControl.CV_3968_2021
{
    // Column keys and captions of the look-up lists on the M05A screen; written from their names and callers.

    /// <summary>Code and name columns of a look-up list.</summary>
    public static class AliasTypeGrid
    {
        public const string LookUpValue = "Ma";
        public const string LookUpDisplay = "Ten";
    }

    /// <summary>Captions of the code and name columns.</summary>
    public static class CaptionGrid
    {
        public const string ma = "Mã";
        public const string ten = "Tên";
    }

    /// <summary>Bank code column of the bank list.</summary>
    public static class AliasGrid
    {
        public const string MaNganHang = "Ma_NganHang";
    }

    /// <summary>Bank name column of the bank list.</summary>
    public static class AliasText
    {
        public const string TenNH = "Ci_Name";
    }
}
