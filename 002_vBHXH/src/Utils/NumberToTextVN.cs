/*
 * Spells out a decimal amount in words. It rounds the amount to a whole number, reverses its
 * digits so that index 0 is the units digit, and walks from the most significant digit down,
 * emitting digit words and scale words group by group in threes. Three tables supply the text:
 * strNumArr by digit value, strNumArr1 with alternate forms for a few digits, and strNumArr2 with
 * a word chosen by position. Any exception, for example from a minus sign, yields an empty string.
 */
using System;
using System.Runtime.CompilerServices;

namespace vBHXH.Utils
{
    public class NumberToTextVN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string NumberToText(decimal total)
        {
            try
            {
                string textNumber = "";
                total = Math.Round(total, 0);
                // Indexed by digit value 0 to 9.
                string[] strNumArr = new[]
                {
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029260),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029274),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029284),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029294),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029302),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029312),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029322),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029332),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029342),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029352)
                };
                // Alternate digit forms, with entries only at indexes 0, 1 and 5, for zero tens,
                // one units and five units in special positions.
                string[] strNumArr1 = new[]
                {tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064492), tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064500), "", "", "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064510)};
                // Scale words by position. Indexes 1 and 2 serve tens and hundreds in every group;
                // indexes 3, 6, 9, 12 and 15 serve each group's units place. A units place at
                // index 18 or higher reads past the end and throws, so amounts of 19 or more
                // digits return an empty string.
                string[] strNumArr2 = new[]
                {
                    "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1029006),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064520),
                    tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064532),
                    "", "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064544),
                    "", "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064558),
                    "", "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064532),
                    "", "", tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064544)
                };
                string strNum = total.ToString();
                int[] numArray = new int[strNum.Length];
                int dsIndex = numArray.Length;
                for (int index = 0; index < dsIndex; ++index)
                    numArray[dsIndex - 1 - index] = Convert.ToInt32(strNum.Substring(index, 1));
                // For example, 105 becomes [5,0,1]. At index 2 the default path gives the word for
                // 1 plus the hundreds word. At index 1, a zero tens digit with a nonzero units
                // digit adds strNumArr1[0]. At index 0, the 5 has a zero tens digit, so the
                // default path adds the plain five word.
                for (int intIndex = dsIndex - 1; intIndex >= 0; --intIndex)
                {
                    // A hundreds digit is skipped when its whole group is zero. The tens and units
                    // steps then skip too, so the group and its scale word add nothing.
                    if (intIndex % 3 == 2)
                    {
                        if (numArray[intIndex] == 0 && numArray[intIndex - 1] == 0 && numArray[intIndex - 2] == 0)
                            continue;
                    }
                    else if (intIndex % 3 == 1)
                    {
                        // A zero tens digit adds the alternate zero word only when the units digit
                        // is nonzero. A tens digit of 1 adds one fixed word and no scale word.
                        if (numArray[intIndex] == 0)
                        {
                            if (numArray[intIndex - 1] == 0)
                                continue;
                            textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) +
                            strNumArr1[numArray[intIndex]];
                            continue;
                        }
                        else if (numArray[intIndex] == 1)
                        {
                            textNumber += tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1064566);
                            continue;
                        }
                    }
                    else if (intIndex != dsIndex - 1)
                    {
                        // A zero units digit still adds its group's scale word unless both higher
                        // digits of the group are zero. When the group's hundreds digit does not
                        // exist, as in 10000, the thousands scale is still added.
                        if (numArray[intIndex] == 0)
                        {
                            if (intIndex + 2 <= dsIndex - 1 && numArray[intIndex + 2] == 0 && numArray[intIndex + 1] == 0)
                                continue;
                            textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + 
                            (intIndex % 3 == 0 ? strNumArr2[intIndex] : strNumArr2[intIndex % 3]);
                            continue;
                        }
                        else if (numArray[intIndex] == 1)
                        {
                            // A units 1 after a tens digit of 0 or 1 takes the plain word. After
                            // any other tens digit it takes the alternate form.
                            textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + 
                            (numArray[intIndex + 1] == 1 || numArray[intIndex + 1] == 0
                                ? strNumArr[numArray[intIndex]]
                                : strNumArr1[numArray[intIndex]]);
                            textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + 
                            (intIndex % 3 == 0 ? strNumArr2[intIndex] : strNumArr2[intIndex % 3]);
                            continue;
                        }
                        else if (numArray[intIndex] == 5)
                        {
                            // A units 5 takes the alternate form only after a nonzero tens digit.
                            // Otherwise it falls through to the default path.
                            if (numArray[intIndex + 1] != 0)
                            {
                                textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) +
                                            strNumArr1[numArray[intIndex]];
                                textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) +                                        (intIndex % 3 == 0 ? strNumArr2[intIndex] : strNumArr2[intIndex % 3]);
                                continue;
                            }
                        }
                    }
                    // The first word gets one fixed separator and every later word gets another.
                    // Each digit is then followed by its position's scale word.
                    textNumber = textNumber + (textNumber == "" ? tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) : tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1004776)) + strNumArr[numArray[intIndex]];
                    textNumber = textNumber + tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(954784) + (intIndex % 3 == 0 ? strNumArr2[intIndex] : strNumArr2[intIndex % 3]);
                }
                if (textNumber.Length > 2)
                {
                    string l = textNumber.Substring(0, 2);
                    l = l.ToUpper();
                    textNumber = textNumber.Substring(2);
                    textNumber = l + textNumber;
                }
                return textNumber.Trim().Replace(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955424), "").ToLower();
            }
            catch
            {
                return "";
            }
        }

    }
}
