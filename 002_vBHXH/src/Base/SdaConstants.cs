namespace vBHXH.Base
{
    /// <summary>Values the program stamps into the names of the files it writes.</summary>
    public static class SdaConstants
    {
        /// <summary>The program's version, as the exported file names carry it.</summary>
        public static readonly string version = System.Windows.Forms.Application.ProductVersion;
    }
}
