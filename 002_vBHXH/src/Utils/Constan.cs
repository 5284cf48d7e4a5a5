namespace vBHXH.Utils
{
    /// <summary>
    /// Texts of the D03-TS export (section heads, column heads and notes) that another version
    /// of the program kept in a table of its own. That table is not in the commit, so each text
    /// is a marker of its name. C0001 to C0005 are the household kinds (MaLoai) that head their
    /// sections, so a section's number and its kind are the same code.
    /// </summary>
    public static class Constan
    {
        public const string C0001 = "1";
        public const string C0002 = "2";
        public const string C0003 = "3";
        public const string C0004 = "4";
        public const string C0005 = "5";
        public const string C0006 = "[C0006]";
        public const string C0007 = "[C0007]";
        public const string C0008 = "[C0008]";
        public const string C0009 = "[C0009]";
        public const string C0010 = "[C0010]";
        public const string C0011 = "[C0011]";
        public const string C0012 = "[C0012]";
        public const string C0013 = "[C0013]";
        public const string C0019 = "[C0019]";
        public const string C0020 = "[C0020]";
        public const string C0021 = "[C0021]";
        public const string C0022 = "[C0022]";
        public const string C0023 = "[C0023]";
        public const string C0046 = "[C0046]";
        public const string C0047 = "[C0047]";
        public const string C0048 = "[C0048]";
        public const string C0049 = "[C0049]";
        public const string C0050 = "[C0050]";
        public const string C0051 = "[C0051]";
        public const string C0052 = "[C0052]";
        public const string C0066 = "[C0066]";
        /// <summary>Password that protects the exported sheet.</summary>
        public const string Password = "123456";
        /// <summary>Folder of the Excel templates under the program's folder.</summary>
        public const string TemplateFolder = "/Template/Excel/";
    }
}
