namespace vBHXH
{
    public partial class CapTheMau01
    {
        // The grid-only tick column: cleared when rows are built from the saved entries, ticked by an edit, read by the save.
        private const string Chon = "CHECK";

        // State written to the declaration period: entered but not printed, or not entered yet.
        private static class TinhTrangEnum
        {
            public const int ChuaIn = 1, ChuaNhap = 2;
        }

        // Texts of this screen by key; CapTheMau01_7 numbers a line under its heading ("I.1").
        private static class Lang
        {
            public static string GetString(string key) => key == "CapTheMau01_7" ? "{0}.{1}" : key;
        }
    }
}
