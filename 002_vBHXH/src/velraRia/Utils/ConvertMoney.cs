namespace vBHXH.Utils
{
    /// <summary>
    /// Spells out whole money amounts in words, digit by digit, with place-value words between the
    /// digits.
    /// </summary>
    public static class ConvertMoney
    {
        /// <summary>
        /// Each digit is spelled, then a group word is added by its distance from the right: a
        /// remainder of 0, 6 or 3 modulo 9 marks the 9-, 6- or 3-digit boundary. A negative num
        /// throws at int.Parse because of the '-' sign.
        /// </summary>
        public static string DocSo(int num)
        {
            string sall = num.ToString();
            string tach = "";
            int pos = sall.Length;
            int r;
            string s = "";
            for (int i = 1; i <= pos; i++)
            {
                s = s + " " + chuso(int.Parse(sall.Substring(i - 1, 1)));
                r = (pos - i) % 9;
                if (i == pos) { break; }
                // A following "000" group is skipped so empty groups get no words. For example,
                // 1000000 has pos = 7; at i = 1 two "000" groups advance i to 7 and the loop ends,
                // leaving one digit word plus the 6-digit group word.
                if (r == 0)
                {
                    s += " tá»·";
                    for (int j = 0; j < 3; j++)
                    {
                        tach = sall.Substring(i, 3);
                        if (tach == "000") i += 3;

                    }
                }
                else if (r == 6)
                {
                    s += " triá»‡u";
                    for (int j = 0; j < 2; j++)
                    {
                        tach = sall.Substring(i, 3);
                        if (tach == "000") i += 3;
                    }
                }
                else if (r == 3)
                {
                    s += " ngĂ n";
                    tach = sall.Substring(i, 3);
                    if (tach == "000") i += 3;
                }
                else
                {
                    // Inside a 3-digit group, a remainder of 2 or 1 gives the hundreds or tens
                    // word after the digit.
                    r = (pos - i) % 3;
                    if (r == 2) s += " trÄƒm"; else if (r == 1) s += " mÆ°Æ¡i";
                }
            }
            s = s.Replace("mÆ°Æ¡i má»™t", "mÆ°Æ¡i má»‘t");
            s = s.Replace("linh má»™t", "linh má»‘t");
            s = s.Replace("mÆ°Æ¡i má»‘t", "mÆ°Æ¡i má»™t");
            s = s.Replace("linh má»‘t", "linh má»™t");
            s = s.Replace("mÆ°Æ¡i bá»‘n", "mÆ°Æ¡i tÆ°");
            s = s.Replace("phay", "pháº©y");
            s = s.Replace("mÆ°Æ¡i nÄƒm", "mÆ°Æ¡i lÄƒm");
            s = s.Trim();
            return s + " Ä‘á»“ng";
        }

        /// <summary>
        /// Maps a single digit 0 to 9 to its word. Any other value returns an empty string.
        /// </summary>
        private static string chuso(int so)
        {
            string tienchu = "";
            switch (so)
            {
                case 0:
                    tienchu = "khĂ´ng";
                    break;
                case 1:
                    tienchu = "má»™t";
                    break;
                case 2:
                    tienchu = "hai";
                    break;
                case 3:
                    tienchu = "ba";
                    break;
                case 4:
                    tienchu = "bá»‘n";
                    break;
                case 5:
                    tienchu = "nÄƒm";
                    break;
                case 6:
                    tienchu = "sĂ¡u";
                    break;
                case 7:
                    tienchu = "báº£y";
                    break;
                case 8:
                    tienchu = "tĂ¡m";
                    break;
                case 9:
                    tienchu = "chĂ­n";
                    break;
            }
            return tienchu;
        } 
    }
}
