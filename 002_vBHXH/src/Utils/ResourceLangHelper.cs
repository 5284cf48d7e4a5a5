namespace vBHXH.Utils
{
    /// <summary>Text of the program's language for a message written in Vietnamese, the program's own language.</summary>
    public static class ResourceLangHelper
    {
        public static string GetLang(string text)
        {
            return text;
        }
    }
}
