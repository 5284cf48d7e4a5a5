/*
 * Strips characters from a string using a fixed table built once in the static constructor. LD
 * walks each row after the first and maps its characters to one character of the first row.
 */
namespace vBHXH{
    using System;

    internal class LocDauVN
    {
        /// <summary>
        /// Row 0 holds the replacement characters. Row i (i of 1 or more) lists the characters that
        /// become the character at index i - 1 of row 0.
        /// </summary>
        private static readonly string[] VietNamChar;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string LD(string str)
        {
            for (int i = 1; i < LocDauVN.VietNamChar.Length; i++)
            {
                for (int j = 0; j < LocDauVN.VietNamChar[i].Length; j++)
                {
                    // Replacements run in table order, so a produced character that appears in a
                    // later row is replaced again.
                    str = str.Replace(LocDauVN.VietNamChar[i][j], LocDauVN.VietNamChar[0][i - 1]);
                }
            }
            return str;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static LocDauVN()
        {
            LocDauVN.VietNamChar = new string[]
			{
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
			};
        }
    }
}
