using System.ComponentModel;

namespace vBHXH.Utils
{
    /// <summary>File types the exports write, with their extension as description.</summary>
    public enum ExcelFileType
    {
        [Description(".xlsx")]
        XLSX
    }

    /// <summary>The same extension where an export passes it as text.</summary>
    public static class ExcelImpConsProcess
    {
        public const string XLSX = ".xlsx";
    }
}
