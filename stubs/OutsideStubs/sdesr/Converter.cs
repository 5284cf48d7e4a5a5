// Stand-in for the maker's sdesr library (not served by any registry): only ServiceConfig.Converter,
// which turns Vietnamese text between Unicode and the legacy TCVN3 (ABC) one-byte encoding, as the
// staff look-up (frmTimKiemTTNS_HUE) calls it.
using System.Text;

namespace sdesr.ServiceConfig
{
    public static class Converter
    {
        // TCVN3 code points (as Latin-1 characters) and the Unicode letters they stand for, position by position.
        private const string Tcvn3 = "µ¸¶·¹¨»¾¼½Æ©ÇÊÈÉË®ÌÐÎÏÑªÒÕÓÔÖ×ÝØÜÞßãáâä«åèæçé¬êíëìîïóñòô\u00adõøö÷ùúýûüþ¡¢§£¤¥¦";
        private const string Unicode = "àáảãạăằắẳẵặâầấẩẫậđèéẻẽẹêềếểễệìíỉĩịòóỏõọôồốổỗộơờớởỡợùúủũụưừứửữựỳýỷỹỵĂÂĐÊÔƠƯ";

        public static string TCVN3ToUnicode(string s)
        {
            return Map(s, Tcvn3, Unicode);
        }

        public static string Unicode2TCVN3(string s)
        {
            if (s == null) return null;
            // TCVN3 has no capital accented letters but Ă Â Đ Ê Ô Ơ Ư: the others are written with the small letter.
            var sb = new StringBuilder(s.Length);
            foreach (char c in s.Normalize(NormalizationForm.FormC))
            {
                int i = Unicode.IndexOf(c);
                if (i < 0 && char.IsUpper(c)) i = Unicode.IndexOf(char.ToLower(c));
                sb.Append(i < 0 ? c : Tcvn3[i]);
            }
            return sb.ToString();
        }

        private static string Map(string s, string from, string to)
        {
            if (s == null) return null;
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                int i = from.IndexOf(c);
                sb.Append(i < 0 ? c : to[i]);
            }
            return sb.ToString();
        }
    }
}
