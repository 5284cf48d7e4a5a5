namespace vBHXH
{
    /// <summary>Texts of the health-insurance card screen (_501_CapTheBHYT).</summary>
    internal static partial class AppResource
    {
        /// <summary>Reference of a filing not saved yet; as an attachment link id it lets a new row be named.</summary>
        internal const string NGHIEPVUTHUBHXH = "0";
        internal const string LOADINGSCREEN = "Đang tải dữ liệu...";
    }
}
