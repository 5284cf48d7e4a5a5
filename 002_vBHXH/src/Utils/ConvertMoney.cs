/*
 * Spells a non-negative integer amount out in Vietnamese words ending in "đồng". DocSo walks the
 * decimal digits from left to right, writing each digit's word from chuso followed by a unit word
 * chosen by how many digits remain. After a group name it skips groups of "000", and a chain of
 * text replacements then adjusts some word forms.
 */
namespace vBHXH.Utils
{
    public static class ConvertMoney
    {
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
                // r is the number of digits left after this one, mod 9: 0 marks billions (tỷ), 6
                // millions and 3 thousands. Otherwise the position inside a three-digit group
                // picks trăm or mươi. Example 25: i=1 writes "hai" and r=1 adds " mươi"; i=2
                // writes "năm" and stops. The replacement below turns "mươi năm" into "mươi lăm",
                // giving "hai mươi lăm đồng".
                r = (pos - i) % 9;
                if (i == pos) { break; }
                if (r == 0)
                {
                    s += " tỷ";
                    for (int j = 0; j < 3; j++)
                    {
                        tach = sall.Substring(i, 3);
                        if (tach == "000") i += 3;

                    }
                }
                else if (r == 6)
                {
                    s += " triệu";
                    for (int j = 0; j < 2; j++)
                    {
                        tach = sall.Substring(i, 3);
                        if (tach == "000") i += 3;
                    }
                }
                else if (r == 3)
                {
                    s += " ngàn";
                    // An all-zero group after the unit word is skipped by moving i past it.
                    // Example 1000: i=1 writes "một ngàn", Substring(1,3) is "000", i becomes 4
                    // and the loop ends, giving "một ngàn đồng".
                    tach = sall.Substring(i, 3);
                    if (tach == "000") i += 3;
                }
                else
                {
                    r = (pos - i) % 3;
                    if (r == 2) s += " trăm"; else if (r == 1) s += " mươi";
                }
            }
            s = s.Replace("mươi một", "mươi mốt");
            s = s.Replace("linh một", "linh mốt");
            s = s.Replace("mươi mốt", "mươi một");
            s = s.Replace("linh mốt", "linh một");
            s = s.Replace("mươi bốn", "mươi tư");
            s = s.Replace("phay", "phẩy");
            s = s.Replace("mươi năm", "mươi lăm");
            s = s.Trim();
            return s + " đồng";
        }

        /// <summary>
        /// Maps one digit from 0 to 9 to its Vietnamese word. Any other value gives an empty
        /// string.
        /// </summary>
        private static string chuso(int so)
        {
            string tienchu = "";
            switch (so)
            {
                case 0:
                    tienchu = "không";
                    break;
                case 1:
                    tienchu = "một";
                    break;
                case 2:
                    tienchu = "hai";
                    break;
                case 3:
                    tienchu = "ba";
                    break;
                case 4:
                    tienchu = "bốn";
                    break;
                case 5:
                    tienchu = "năm";
                    break;
                case 6:
                    tienchu = "sáu";
                    break;
                case 7:
                    tienchu = "bảy";
                    break;
                case 8:
                    tienchu = "tám";
                    break;
                case 9:
                    tienchu = "chín";
                    break;
            }
            return tienchu;
        } 
    }
}
