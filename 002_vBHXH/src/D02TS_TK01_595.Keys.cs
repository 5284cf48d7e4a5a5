using System.ComponentModel;
using System.IO;
using System.Reflection;

namespace vBHXH
{
    public partial class D02TS_TK01_595
    {
        // The row-kind code (D02TS595Enum) of a grid row.
        private const string _LyDo = "Stt";

        // Templates of the D02-TS import: embedded resource path and extension, the name of the copy written for the
        // user, the sheet keys of both declaration kinds, and the computed column the import skips.
        private static class SqlPath
        {
            public const string DirectoryExcel = "vBHXH.Template.", EFileMau = ".xls", FileExcelMau = "FileMau_D02TS_595_";
            public const string D02_TS_595 = "D02_TS_595", DS_C_KEM_D02_TS_595 = "DS_C_KEM_D02_TS_595", ColumnDefaultExcel = "D02TS595";
        }

        // Names of the import columns.
        private sealed class PropertyProcess
        {
            public static readonly PropertyProcess Instance = new PropertyProcess();
            public string NameProperty(string name) => name;
        }

        // The household head is the person who takes part.
        private static class Address
        {
            public static class CHAR
            {
                public const string CHUHO = "1";
            }
        }

        // Separator between a hospital code and its province code in a combined cell.
        private static class AddMaBV
        {
            public static string Prefix() => "_";
        }

        private enum NoticeEnum
        {
            [Description("Bạn có muốn mở {0} không?")]
            NHAN_SU_ConfirmOpenFile
        }

        // Writes an embedded sample file to the temporary folder and gives its path ("" when there is none).
        private static class AddFileInfor
        {
            public static string CopyFileMau(string fileName, string option)
            {
                var assembly = Assembly.GetExecutingAssembly();
                foreach (var name in assembly.GetManifestResourceNames())
                {
                    if (!name.EndsWith(fileName)) continue;
                    var path = Path.Combine(Path.GetTempPath(), fileName);
                    using (var source = assembly.GetManifestResourceStream(name))
                    using (var target = File.Create(path))
                        source.CopyTo(target);
                    return path;
                }
                return "";
            }
        }
    }
}
