/*
 * Each character is swapped through two lookup tables built once, by position, from a Unicode
 * letter string and a parallel code array. The reverse table is built by inverting the forward
 * one. Characters that are not in a table pass through unchanged, so plain ASCII survives both
 * directions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace vBHXH.Utils
{
    // Converts between Unicode and TCVN3 (ABC) text, whose Vietnamese letters are single bytes
    // 0xA1-0xFE read as Latin-1 characters. TCVN3 has no upper-case letters with tone marks:
    // those are written with the lower-case codes.
    public static class ConverterTCVN3
    {
        private const string Unicode = "ĂÂÊÔƠƯĐăâêôơưđàảãáạằẳẵắặầẩẫấậèẻẽéẹềểễếệìỉĩíịòỏõóọồổỗốộờởỡớợùủũúụừửữứựỳỷỹýỵ";
        private static readonly int[] Codes =
        {
            0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7, 0xA8, 0xA9, 0xAA, 0xAB, 0xAC, 0xAD, 0xAE,
            0xB5, 0xB6, 0xB7, 0xB8, 0xB9, 0xBB, 0xBC, 0xBD, 0xBE, 0xC6, 0xC7, 0xC8, 0xC9, 0xCA, 0xCB,
            0xCC, 0xCE, 0xCF, 0xD0, 0xD1, 0xD2, 0xD3, 0xD4, 0xD5, 0xD6, 0xD7, 0xD8, 0xDC, 0xDD, 0xDE,
            0xDF, 0xE1, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xE7, 0xE8, 0xE9, 0xEA, 0xEB, 0xEC, 0xED, 0xEE,
            0xEF, 0xF1, 0xF2, 0xF3, 0xF4, 0xF5, 0xF6, 0xF7, 0xF8, 0xF9, 0xFA, 0xFB, 0xFC, 0xFD, 0xFE
        };
        /// <summary>
        /// Unicode and Codes must stay the same length and line up by position, or building this
        /// table throws when the type is first used.
        /// </summary>
        private static readonly Dictionary<char, char> ToTcvn3 = Unicode.Select((c, i) => new { c, t = (char)Codes[i] }).ToDictionary(x => x.c, x => x.t);
        private static readonly Dictionary<char, char> FromTcvn3 = ToTcvn3.ToDictionary(x => x.Value, x => x.Key);

        public static string UnicodeToTCVN3(this string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var sb = new StringBuilder();
            // Composing to FormC turns a base letter plus combining marks into one character the
            // table can match.
            foreach (var c in text.Normalize(NormalizationForm.FormC))
            {
                char t;
                // The lower-case fallback means "Ấ" is written as the code for "ấ", so converting
                // back yields "ấ".
                if (ToTcvn3.TryGetValue(c, out t) || ToTcvn3.TryGetValue(char.ToLower(c), out t)) sb.Append(t);
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public static string TCVN3ToUnicode(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var sb = new StringBuilder();
            foreach (var c in text)
            {
                char u;
                sb.Append(FromTcvn3.TryGetValue(c, out u) ? u : c);
            }
            return sb.ToString();
        }

        public static string MultiSpaceToOneSpace(string text)
        {
            // Any run of two or more whitespace characters, including tabs or newlines, becomes
            // one space.
            return text == null ? null : Regex.Replace(text, @"\s{2,}", " ");
        }
    }
}
