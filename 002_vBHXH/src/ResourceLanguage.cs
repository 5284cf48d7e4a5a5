using System.Collections.Generic;

namespace vBHXH
{
    /// <summary>Keys of the screen texts that ResourceLanguageManager gives out.</summary>
    public enum ResourceLanguage
    {
        maKhongKhopDuLieu
    }

    /// <summary>Gives the text of a ResourceLanguage key.</summary>
    public static class ResourceLanguageManager
    {
        private static readonly Dictionary<ResourceLanguage, string> Texts = new Dictionary<ResourceLanguage, string>
        {
            { ResourceLanguage.maKhongKhopDuLieu, "Dữ liệu không khớp, chưa lưu được." }
        };

        public static string LanguageString(ResourceLanguage key)
        {
            return Texts[key];
        }
    }
}
