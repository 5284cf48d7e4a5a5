namespace vBHXH.Utils
{
    public static partial class Config
    {
        // Caption of the notices a screen shows (NS_QLDS_HoatDong's search prompt).
        public const string TITLE_NOTIFY = "Thông báo";
    }
}
