/*
 * Converts between text and dates, numbers and flags, mostly reading with vi-VN conventions
 * (day-first dates, "." for thousands, "," for decimals). When input is blank or unreadable, each
 * method falls back in its own way, to null, 0, DateTime.MinValue or DateTime.Now. The
 * text-to-date readers try fixed format lists, and some also try the thread's current culture. The
 * object-to-string date printers call those readers, so they inherit the same fallbacks. Other
 * helpers format amounts, read a grid cell's value list, check e-mail text, write HTML or an image
 * into a PDF with iTextSharp, and fold Vietnamese file names to ASCII. Every member is static and
 * none shares state.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Globalization;
using HtmlAgilityPack;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using System.Text.RegularExpressions;
namespace vBHXH.Utils
{
    public static class ConvertProcess
    {
        /// <summary>
        /// Reads a day-first date whose day and month have one or two digits: "5/3/2021" gives 5
        /// March 2021. Null or empty gives null. Text that matches no format leaves resultDate at
        /// DateTime.MinValue, which is then replaced by the current moment, so a caller cannot tell
        /// a bad date from today.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCultureVN(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy", "d/MM/yyyy" };
            if (string.IsNullOrEmpty(input)) return null;
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }
        /// <summary>
        /// Accepts only the two-digit "dd/MM/yyyy" form, so "5/3/2021" does not parse. Null or
        /// empty gives null. There is no fallback: a failed parse returns DateTime.MinValue, not
        /// null and not today.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCultureVN2(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy", "d/MM/yyyy" };
            if (string.IsNullOrEmpty(input)) return null;
            DateTime.TryParseExact(input,"dd/MM/yyyy", culture, DateTimeStyles.None, out resultDate);
            return resultDate;
        }
        /// <summary>
        /// Only a two-digit month parses here: "3/2020" fails and becomes the current moment, while
        /// ConvertCCNSFixYear accepts it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCultureVNCCNS(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            if (string.IsNullOrEmpty(input)) return null;
            // A month/year such as "03/2020" gives 1 March 2020; anything else falls back to the
            // current moment.
            DateTime.TryParseExact(input, "MM/yyyy", culture, DateTimeStyles.None,out resultDate);
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// xử lý lấy ngày vào lsgd
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertCultureVNforLSGD(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            // hh and h read a 12-hour hour, and tt reads the AM/PM marker using the vi-VN
            // designators. Each pattern must match the whole input, and TryParseExact returns on
            // the first pattern that matches.
            string[] formats = {
                "dd/MM/yyyy","d/M/yyyy","dd/M/yyyy","d/MM/yyyy","dd/MM/yy","d/M/yy",
                "d/MM/yy","dd/M/yy","dd/MM/yyyy hh:mm:ss",
                "dd/MM/yyyy h:mm:ss","dd/MM/yyyy hh:m:s",
                "d/M/yyyy hh:mm:ss","dd/MM/yyyy hh:mm",
                "d/M/yyyy h:mm:ss","d/M/yyyy hh:mm:ss",
                "dd/M/yyyy hh:mm:ss","d/MM/yyyy hh:mm:ss",
                "d/M/yyyy hh:m:s","dd/MM/yyyy hh:m:s",
                "d/M/yyyy hh:mm:s","dd/M/yyyy hh:mm:s",
                "d/MM/yyyy hh:mm:s","dd/M/yyyy h:mm:ss",
                "d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt",
                "dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt",
                "d/M/yyyy hh:m:s","d/M/yyyy h:mm:ss",
                "dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss",
                "d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt",
                "d/MM/yyyy hh:mm:ss tt","dd/M/yyyy h:mm:ss tt"
            };
            if (string.IsNullOrEmpty(input)) return "";
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            // A failed parse leaves DateTime.MinValue, so unparseable text gives an empty string
            // rather than a fallback date.
            if (resultDate == DateTime.MinValue) return "";
            // ToString("yyyy/MM/dd") writes the current culture's date separator for each "/".
            // Stripping both "/" and "-" leaves eight digits under cultures that use either
            // separator. The time of day is dropped and six zeros are appended: "5/3/2021
            // 10:20:30" gives "20210305000000".
            string aaa = resultDate.ToString("yyyy/MM/dd").Replace("/", "").Replace("-", "").Trim();
            return aaa + "000000";
        }

        /// <summary>
        /// Takes the same four day-first forms as ConvertCultureVN, plus two-digit years and times
        /// with 12-hour hours or AM/PM. Null or empty gives null, and anything unparseable gives
        /// the current moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCultureVNFix(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy", "d/MM/yyyy","dd/MM/yy","d/M/yy", "d/MM/yy","dd/M/yy","dd/MM/yyyy hh:mm:ss"
                                 ,"dd/MM/yyyy h:mm:ss","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:ss","dd/MM/yyyy hh:mm","d/M/yyyy h:mm:ss","d/M/yyyy hh:mm:ss"
                                 ,"dd/M/yyyy hh:mm:ss","d/MM/yyyy hh:mm:ss","d/M/yyyy hh:m:s","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:s","dd/M/yyyy hh:mm:s"
                                 ,"d/MM/yyyy hh:mm:s","dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                               , "d/M/yyyy hh:m:s", "d/M/yyyy h:mm:ss","dd/M/yyyy h:mm:ss", "d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt", "dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                                 , "dd/M/yyyy h:mm:ss tt"};
            if (string.IsNullOrEmpty(input)) return null;
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// chuyển chuỗi đầu vào thành ngày
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertCultureVNFix2(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            // The year-first patterns come first, followed by day-first patterns that all carry a
            // time. A bare date such as "05/03/2021" matches none of them and falls back to now.
            string[] formats = { "yyyy/MM/dd hh:m:s tt", "yyyy/MM/dd hh:mm:ss tt", "yyyy/M/dd hh:mm:ss tt",
                "yyyy/MM/d hh:m:s tt", "yyyy/MM/d hh:mm:ss tt", "yyyy/M/d hh:mm:ss tt",
                "yyyy/MM/dd hh:m:s", "yyyy/MM/dd hh:mm:ss", "yyyy/M/dd hh:mm:ss",
                "yyyy/MM/d hh:m:s", "yyyy/MM/d hh:mm:ss", "yyyy/M/d hh:mm:ss","dd/MM/yyyy hh:mm:ss"
            ,"dd/MM/yyyy hh:mm","d/M/yyyy h:mm:ss","d/M/yyyy hh:mm:ss"
            ,"dd/M/yyyy hh:mm:ss","d/MM/yyyy hh:mm:ss"
            ,"d/M/yyyy hh:m:s","dd/MM/yyyy hh:m:s"
            ,"d/M/yyyy hh:mm:s","dd/M/yyyy hh:mm:s","d/MM/yyyy hh:mm:s","dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss"
            ,"d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
            ,"d/M/yyyy hh:m:s","d/M/yyyy h:mm:ss"
            ,"dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt"
            ,"d/MM/yyyy hh:mm:ss tt","dd/M/yyyy h:mm:ss tt"};
            // The return type is not nullable, so empty input and failed parses both become
            // DateTime.Now and look like a real date of today.
            if (string.IsNullOrEmpty(input)) return resultDate = DateTime.Now;
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// Reads a month and year with a one- or two-digit month and a two- or four-digit year.
        /// "3/20" and "03/2020" both give 1 March 2020, with the two-digit year mapped through the
        /// vi-VN calendar. Null or empty gives null, and any other failure gives the current
        /// moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCCNSFixYear(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "MM/yyyy", "M/yyyy", "MM/yy", "M/yy" };
            if (string.IsNullOrEmpty(input)) return null;
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// Uses the same formats as ConvertCCNSFixYear, but a failed parse returns
        /// DateTime.MinValue instead of now. Only null or empty gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertCCNSYear(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "MM/yyyy", "M/yyyy", "MM/yy", "M/yy" };
            if (string.IsNullOrEmpty(input)) return null;
            DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            return resultDate;
        }

        /// <summary>
        /// Returns the third "/"-separated piece as text: "05/03/2021" gives "2021", and
        /// "05/03/2021 10:00" gives "2021 10:00". Input with fewer than two slashes throws
        /// IndexOutOfRangeException, and null throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertCCNS(this string input)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            string resultDate = "";
            string[] results = input.Split('/');
            resultDate = results[2].ToString();
            return resultDate;
        }
        //Convert chuyển xâu ngày tháng năm thành kiểu ngày tháng năm
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertStringToDate(this string strDate)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            // Convert.ToDateTime parses with the thread's current culture, so the same text can
            // give different dates on different machines. A null string gives DateTime.MinValue,
            // and unparseable text throws FormatException.
            DateTime convertDate = Convert.ToDateTime(strDate);
            return convertDate;
        }

        /// <summary>
        /// Builds "yyyy-MM-dd HH:mm:ss.fff" from numeric parts, so no culture separator can change
        /// it. 5 March 2021 14:07:09.045 gives "2021-03-05 14:07:09.045", with a 24-hour hour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateTimeBHXHHN(DateTime input)
        {
            string a = input.Year.ToString("0000") + "-" + input.Month.ToString("00") + "-"
                + input.Day.ToString("00") + " " + input.Hour.ToString("00") + ":"
                + input.Minute.ToString("00") + ":" + input.Second.ToString("00") + "."
                + input.Millisecond.ToString("000");
            return a;
        }
        /// <summary>
        /// Reads strictly "dd/MM/yyyy" and never returns MinValue: when every attempt fails, the
        /// result is DateTime.Now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertStringToDateTime(this string input)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            // In exact parsing, "/" stands for the culture's date separator, and "dd" and "MM"
            // each need two digits. So "5/3/2021" fails every attempt here.
            if (DateTime.TryParseExact(input, "dd/MM/yyyy", culture, DateTimeStyles.None, out resultDate)==true && resultDate!=DateTime.MinValue)
            { 
                DateTime.TryParseExact(input, "dd/MM/yyyy", culture, DateTimeStyles.None, out resultDate);
            }
            // From here on each branch sets resultDate again, and that value is the one returned.
            // Under a current culture other than vi-VN, that culture is tried first. For a culture
            // whose separator is ".", the "/" in the format becomes ".", so "05/03/2021" fails,
            // and the vi-VN retry then reads it as 5 March 2021.
            if (cul.Equals(culture))
            {
                DateTime.TryParseExact(input, "dd/MM/yyyy", culture, DateTimeStyles.None, out resultDate);
            }
            else
            {
                DateTime.TryParseExact(input, "dd/MM/yyyy", cul, DateTimeStyles.AssumeLocal, out resultDate);
                if (resultDate == DateTime.MinValue) DateTime.TryParseExact(input, "dd/MM/yyyy", culture, DateTimeStyles.None, out resultDate);
            }
            // Catches failure under both cultures; it also turns a genuine "01/01/0001" into now.
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// Follows the same three-step parse as ConvertStringToDateTime over a wider list. The list
        /// also takes one-digit days or months, two-digit years, times, and year-first text such as
        /// "2021/03/05 10:20:30". Unparseable text becomes DateTime.Now.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertStringToDateTimeFix(this string input)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy", "d/MM/yyyy","dd/MM/yy","d/M/yy", "d/MM/yy","dd/M/yy","dd/MM/yyyy hh:mm:ss"
                                 ,"dd/MM/yyyy h:mm:ss","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:ss","dd/MM/yyyy hh:mm","d/M/yyyy h:mm:ss","d/M/yyyy hh:mm:ss"
                                 ,"dd/M/yyyy hh:mm:ss","d/MM/yyyy hh:mm:ss","d/M/yyyy hh:m:s","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:s","dd/M/yyyy hh:mm:s"
                                 ,"d/MM/yyyy hh:mm:s","dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                               , "d/M/yyyy hh:m:s", "d/M/yyyy h:mm:ss","dd/M/yyyy h:mm:ss", "d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt", "dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                                 , "dd/M/yyyy h:mm:ss tt",
                                 "yyyy/MM/dd hh:mm:ss",
                                 "yyyy/MM/dd hh:mm",
                                 "yyyy/M/dd h:mm:ss",
                                 "yyyy/M/dd hh:mm:ss",
                                 "yyyy/MM/dd hh:mm:ss",
                                 "yyyy/M/dd hh:mm:ss",
                                 "yyyy/MM/dd hh:m:s",
                                 "yyyy/M/dd hh:mm:s",
                                 "yyyy/MM/d hh:mm:s",
                                 "yyyy/M/dd hh:mm:s",
                                 "yyyy/MM/d hh:mm:s",
                                 "yyyy/M/dd h:mm:ss",
                                 "yyyy/MM/d h:mm:ss",
                                 "yyyy/M/dd hh:mm:ss tt",
                                 "yyyy/M/d hh:mm:ss tt",
                                 "yyyy/MM/d hh:mm:ss tt",
                                 "yyyy/M/dd hh:m:s",
                                 "yyyy/M/dd h:mm:ss",
                                 "yyyy/M/d h:mm:ss",
                                 "yyyy/MM/d h:mm:ss",
                                 "yyyy/M/d hh:mm:ss tt",
                                 "yyyy/M/dd hh:mm:ss tt",
                                 "yyyy/MM/dd hh:mm:ss tt",
                                 "yyyy/M/dd h:mm:ss tt"
            };
            if (DateTime.TryParseExact(input,formats , culture, DateTimeStyles.None, out resultDate)==true && resultDate!=DateTime.MinValue)
            { 
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            if (cul.Equals(culture))
            {
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            else
            {
                DateTime.TryParseExact(input, formats, cul, DateTimeStyles.AssumeLocal, out resultDate);
                if (resultDate == DateTime.MinValue) DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        /// <summary>
        /// Uses the same formats and parse order as ConvertStringToDateTimeFix, but with no
        /// fallback. Text that no culture can parse comes back as DateTime.MinValue, which
        /// ConvertDateToStringFix2 then prints as "01/01/0001".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertStringToDateTimeFix2(this string input)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy", "dd/M/yyyy", "d/MM/yyyy","dd/MM/yy","d/M/yy", "d/MM/yy","dd/M/yy","dd/MM/yyyy hh:mm:ss"
                                 ,"dd/MM/yyyy h:mm:ss","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:ss","dd/MM/yyyy hh:mm","d/M/yyyy h:mm:ss","d/M/yyyy hh:mm:ss"
                                 ,"dd/M/yyyy hh:mm:ss","d/MM/yyyy hh:mm:ss","d/M/yyyy hh:m:s","dd/MM/yyyy hh:m:s","d/M/yyyy hh:mm:s","dd/M/yyyy hh:mm:s"
                                 ,"d/MM/yyyy hh:mm:s","dd/M/yyyy h:mm:ss","d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt","dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                               , "d/M/yyyy hh:m:s", "d/M/yyyy h:mm:ss","dd/M/yyyy h:mm:ss", "d/MM/yyyy h:mm:ss","d/M/yyyy hh:mm:ss tt", "dd/M/yyyy hh:mm:ss tt","d/MM/yyyy hh:mm:ss tt"
                                 , "dd/M/yyyy h:mm:ss tt",
                                 "yyyy/MM/dd hh:mm:ss", 
                                 "yyyy/MM/dd hh:mm", 
                                 "yyyy/M/dd h:mm:ss", 
                                 "yyyy/M/dd hh:mm:ss",
                                 "yyyy/MM/dd hh:mm:ss", 
                                 "yyyy/M/dd hh:mm:ss", 
                                 "yyyy/MM/dd hh:m:s",
                                 "yyyy/M/dd hh:mm:s", 
                                 "yyyy/MM/d hh:mm:s", 
                                 "yyyy/M/dd hh:mm:s",
                                 "yyyy/MM/d hh:mm:s",
                                 "yyyy/M/dd h:mm:ss", 
                                 "yyyy/MM/d h:mm:ss",
                                 "yyyy/M/dd hh:mm:ss tt",
                                 "yyyy/M/d hh:mm:ss tt",
                                 "yyyy/MM/d hh:mm:ss tt",
                                 "yyyy/M/dd hh:m:s",
                                 "yyyy/M/dd h:mm:ss",
                                 "yyyy/M/d h:mm:ss",
                                 "yyyy/MM/d h:mm:ss",
                                 "yyyy/M/d hh:mm:ss tt",
                                 "yyyy/M/dd hh:mm:ss tt",
                                 "yyyy/MM/dd hh:mm:ss tt",
                                 "yyyy/M/dd h:mm:ss tt"
            };
            if (DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate) == true && resultDate != DateTime.MinValue)
            {
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            if (cul.Equals(culture))
            {
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            else
            {
                DateTime.TryParseExact(input, formats, cul, DateTimeStyles.AssumeLocal, out resultDate);
                if (resultDate == DateTime.MinValue) DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            return resultDate;
        }
        

        //Convert chuyển xâu ngày tháng năm thành kiểu ngày tháng năm dung cho trường hợp nghỉ hưu
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertStringToDateTimeNghiHuu(this string input)
        {
            CultureInfo cul = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            DateTime resultDate;
            // d and M read one or two digits, so "d/M/yyyy" also accepts two-digit parts:
            // "05/3/2021" parses. A time after the date makes every attempt fail and fall back to
            // now.
            string[] formats = { "dd/MM/yyyy", "d/M/yyyy" };
            if (DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate) == true && resultDate != DateTime.MinValue)
            {
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            if (cul.Equals(culture))
            {
                DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            else
            {
                DateTime.TryParseExact(input, formats, cul, DateTimeStyles.AssumeLocal, out resultDate);
                if (resultDate == DateTime.MinValue) DateTime.TryParseExact(input, formats, culture, DateTimeStyles.None, out resultDate);
            }
            if (resultDate == DateTime.MinValue) resultDate = DateTime.Now;
            return resultDate;
        }

        //Hàm trả về xâu ngay Thangs Nam
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToString(this object input)
        {
            // The check runs on ToString as well as on null, so DBNull.Value and empty strings
            // also give null. Values that are neither DateTime nor string give null too.
            if (input != null && !string.IsNullOrEmpty(input.ToString()))
            {
                if (input is DateTime)
                {
                    DateTime dt = (DateTime)input;
                    // Built from numeric parts, so the separator is always "/" whatever the
                    // current culture, unlike the DateTime overload below.
                    return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");   
                }
                else if (input is string)
                {
                    try
                    {
                        // ConvertStringToDateTime never yields MinValue, so text it cannot read,
                        // such as "5/3/2021", prints today's date instead of failing.
                        DateTime dt = ConvertStringToDateTime((string)input);
                        return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Handles DateTime values the same way as ConvertDateToString. Strings go through
        /// ConvertStringToDateTimeFix2, so the wider format list applies, and unreadable text
        /// prints "01/01/0001" rather than today.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToStringFix2(this object input)
        {
            if (input != null && !string.IsNullOrEmpty(input.ToString()))
            {
                if (input is DateTime)
                {
                    DateTime dt = (DateTime)input;
                    return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");
                }
                else if (input is string)
                {
                    try
                    {
                        DateTime dt = ConvertStringToDateTimeFix2((string)input);
                        return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Strings go through ConvertStringToDateTimeFix, so the wide format list applies and
        /// unreadable text prints today's date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToStringFix(this object input)
        {
            if (input != null && !string.IsNullOrEmpty(input.ToString()))
            {
                if (input is DateTime)
                {
                    DateTime dt = (DateTime)input;
                    return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");
                }
                else if (input is string)
                {
                    try
                    {
                        DateTime dt = ConvertStringToDateTimeFix((string)input);
                        return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000");
                    }
                    catch (Exception ex)
                    {
                        FormatProcess.ShowException(ex);
                    }
                }
            }
            return null;
        }

        //Hàm trả về xâu Nam
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateCCNSToString(this object input)
        {
            if (input != null && !string.IsNullOrEmpty(input.ToString()))
            {
                if (input is DateTime)
                {
                    DateTime dt = (DateTime)input;
                    // The year is printed without padding here, while the string path below pads
                    // it to four digits.
                    return dt.Year.ToString();
                }
                else if (input is string)
                {
                    string inputStr = input as string;
                    // Only the text before the first space is read as the year: "2021 abc" gives
                    // "2021". "05/03/2021" fails int.Parse, and a year outside 1 to 9999 fails in
                    // the DateTime constructor. Both are caught, passed to
                    // FormatProcess.ShowException, and give null.
                    string[] ketQua = inputStr.Split(' ');
                    if (ketQua[0].ToString() != null)
                    {
                        try
                        {
                            DateTime dt = new DateTime(int.Parse(ketQua[0].ToString()), 1, 1);
                            // A year below 1000 is padded: "999" gives "0999".
                            return dt.Year.ToString("0000");
                        }
                        catch (Exception ex)
                        {
                            FormatProcess.ShowException(ex);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A DateTime-typed argument binds to this overload rather than the object one. Here the
        /// "/" in the format becomes the current culture's date separator, so the output varies by
        /// culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertDateToString(this DateTime input)
        {
            return input.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Prints a day-first date with a 24-hour time, built from parts: 5 March 2021 14:07:09
        /// gives "05/03/2021 14:07:09".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertLongDateToString(this DateTime input)
        {
            DateTime dt = input;
            return dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString("0000") + " " + dt.Hour.ToString("00") + ":" + dt.Minute.ToString("00") + ":" + dt.Second.ToString("00");
        }

        /// <summary>
        /// Prints a compact form whose only separator is the dash between date and time: 5 March
        /// 2021 14:07:09 gives "05032021-140709".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertLongDateSignToString(this DateTime input)
        {
            DateTime dt = input;
            return dt.Day.ToString("00") + dt.Month.ToString("00") + dt.Year.ToString("0000") + "-" + dt.Hour.ToString("00") + dt.Minute.ToString("00") + dt.Second.ToString("00");
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertToDouble(this string input)
        {
            if (StrIsNullOrEmpty(input)) return 0;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            double doubleTryParse = 0;
            doubleTryParse = Convert.ToDouble(input, culture);
            return doubleTryParse;
        }

        /// <summary>
        /// Follows the same vi-VN rules and exceptions as ConvertToDouble, returning a decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ConvertToDecimal(this string input)
        {
            if (StrIsNullOrEmpty(input)) return decimal.Zero;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            decimal decimalTryParse;
            decimalTryParse = default(decimal);
            decimalTryParse = Convert.ToDecimal(input, culture);
            return decimalTryParse;
        }

        /// <summary>
        /// Only "1" and "x", in either case, count as true; anything else, including "true", is
        /// false. ToBool reads the other way round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertToBool(this string input)
        {
            if (string.IsNullOrEmpty(input)) return false;
            return input.ToLower().Equals("1") || input.ToLower().Equals("x");
        }

        /// <summary>
        /// int.TryParse runs first with the current culture. Only text it rejects reaches
        /// Convert.ToInt32 with vi-VN, which throws FormatException or OverflowException for text
        /// such as "1.000" or "99999999999".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ConvertToInt(this string input)
        {
            if (string.IsNullOrEmpty(input)) return 0;
            int intTryParse = 0;
            if(int.TryParse(input, out intTryParse)) return intTryParse;

            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            
            intTryParse = Convert.ToInt32(input, culture);
            return intTryParse;
        }

        /// <summary>
        /// Divides by 100 and formats with vi-VN, so ChuanHoaChuoiDangSo, which re-reads with
        /// vi-VN, gets the decimal comma it expects. "50" gives 0.5, written "0,5", before masking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertToPhanTram(this string input)
        {  
            double value = input.ConvertToDouble() / 100.0;
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");            
            return (value.ToString(culture)).ChuanHoaChuoiDangSo();
        }

        /// <summary>
        /// Turns a numeric format spec into an Infragistics input mask by writing each "#" and "0"
        /// as "n" and prefixing "nn.": the default "#,##0.#" becomes "nn.n,nnn.n". An empty s keeps
        /// that default. The input is read with vi-VN through ConvertToDouble, and the result is
        /// whatever text the masked editor shows for that value and mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ChuanHoaChuoiDangSo(this string input, string s = "")
        {
            string strMask = "#,##0.#";
            if (StrIsNullOrEmpty(s))
            {
                strMask = "#,##0.#";
            }
            else
            {
                strMask = s;
            }
            UltraMaskedEdit txt = new UltraMaskedEdit();
            txt.EditAs = EditAsType.Numeric;
            txt.InputMask = "nn." + strMask.Replace('#', 'n').Replace('0', 'n');
            txt.Value = input.ConvertToDouble();
            return txt.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool StrIsNullOrEmpty(this string input)
        {
            return string.IsNullOrEmpty(input);
        }
        /// <summary>
        /// Unlike StrIsNullOrEmpty, this counts whitespace-only text as empty. It also counts any
        /// object whose ToString is empty, such as DBNull.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNullOrEmpty(this object input)
        {
            if (input == null || input.ToString().Length == 0 || input.ToString().Trim().Length == 0)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool StrNotNullOrEmpty(this string input)
        {
            return !string.IsNullOrEmpty(input);
        }

        /// <summary>
        /// The exact negation of IsNullOrEmpty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotNullOrEmpty(this object input)
        {
            if (input == null || input.ToString().Length == 0 || input.ToString().Trim().Length == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The explicit DBNull test gives the same answer the ToString checks would, since
        /// DBNull.Value prints as an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNotNullOrEmptyOrNotDBNull(this object input)
        {
            if (input == null || input == DBNull.Value || input.ToString().Length == 0 || input.ToString().Trim().Length == 0)
            {
                return false;
            }
            return true;
        }
        //Néu y cua column là true thì sẽ get value ra trả về false thì sẽ trả về null
        //bổ sung kiểm tra ValueList là cái bình thương trả về null hết
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetValueColumnList(this UltraGridCell ultraGirdcCell)
        {
            // Yields a value only when the cell's resolved value list is a ValueList; other
            // IValueList kinds, and cells with no list, give null. The list must have a selected
            // item, because its DataValue is read directly.
            if (ultraGirdcCell.ValueListResolved != null)
            {
                var kt = ultraGirdcCell.ValueListResolved as ValueList;
                if (kt != null)
                {
                    var valueList = (ValueList)ultraGirdcCell.ValueListResolved;
                    var valueListItem = (ValueListItem)valueList.SelectedItem;
                    return valueListItem.DataValue;
                }
                return null;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(this object obj)
        {
            if (obj is CellExcel ||obj is CellExcelEpplus)
            {
                return (int)(obj);
            }
            else if (obj == null || IsNullOrEmpty(obj))
            {
                return 0;
            }
            else
            {
                // Other values are printed and read with int.TryParse in the current culture, and
                // a failure leaves 0. So "12.5", a boxed 12.5 and "1.000" all give 0.
                int value;
                int.TryParse(obj.ToString(), out value);
                return value;
            }
        }

        /// <summary>
        /// Prints the value and reads it with vi-VN and NumberStyles.Number, which allows a sign,
        /// grouping dots and a decimal comma: "1.234,5" gives 1234.5. Null, blank or unreadable
        /// text gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal ToDecimal(this object obj)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            if (obj == null || IsNullOrEmpty(obj))
            {
                return decimal.Zero;
            }
            else
            {

                decimal value;
                decimal.TryParse(obj.ToString(), NumberStyles.Number, culture, out value);
                return value;
            }
        }

        /// <summary>
        /// Date kept as text (such as a holiday's start or end): null when empty or not a date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? ConvertStringToDateTimeFixToWeb2(this string input)
        {
            DateTime resultDate;
            if (string.IsNullOrEmpty(input)) return null;
            // The current culture is tried first, so ambiguous text follows it: under en-US
            // "03/05/2021" is 5 March. vi-VN decides only when the current culture fails.
            if (DateTime.TryParse(input, Thread.CurrentThread.CurrentCulture, DateTimeStyles.None, out resultDate)
                || DateTime.TryParse(input, CultureInfo.CreateSpecificCulture("vi-VN"), DateTimeStyles.None, out resultDate)) return resultDate;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EnumToString(this Enum value)
        {
            return value.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStr(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>The same text as ToStr: empty for null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string S_String(this object obj)
        {
            return ToStr(obj);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(this object obj)
        {
            return obj is IConvertible && !(obj is string) && !(obj is DBNull) ? Convert.ToDouble(obj) : (double)ToDecimal(obj);
        }

        /// <summary>
        /// The text as T, or T's default when it does not convert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T TryConvert<T>(this string input)
        {
            // Parsing uses the invariant culture, so "1.5" converts to the double 1.5 whatever the
            // machine's culture, unlike the vi-VN readers above. Any exception, including a null
            // input for a value type, gives default(T).
            try
            {
                return (T)Convert.ChangeType(input, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Matching ignores case. Unmatched text leaves default(T), the zero value. A numeric
        /// string is accepted even when no member has that value, and T must be an enum type or
        /// Enum.TryParse throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ToEnum<T>(this string input) where T : struct
        {
            T value;
            Enum.TryParse(input, true, out value);
            return value;
        }

        /// <summary>
        /// Only text that bool.TryParse accepts, "true" or "false" in any case, gives a result.
        /// "1", "x" and other text give false, the reverse of ConvertToBool. A boxed true prints as
        /// "True" and so gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ToBool(this object obj)
        {
            if (obj == null || (obj is string && obj.ToString().Length == 0))
            {
                return false;
            }
            else
            {
                try
                {
                    bool result;
                    bool.TryParse(obj.ToString(), out result);
                    return result;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the date with the current culture, then prints it according to CCNS: 2 gives the
        /// year, 1 gives month and year, and any other value gives the full date. Under vi-VN,
        /// "05/03/2021" with CCNS 1 gives "03/2021". Blank or unreadable input gives an empty
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStringByCCNS(this string date, int CCNS)
        {
            if (IsNullOrEmpty(date))
            {
                return string.Empty;
            }
            else
            {
                DateTime dateTime;
                if (DateTime.TryParse(date, out dateTime))
                {
                    if (CCNS == 2) return dateTime.ToString("yyyy");
                    else if (CCNS == 1) return dateTime.ToString("MM/yyyy");
                    else return dateTime.ToString("dd/MM/yyyy");
                }
                else return string.Empty;
            }
        }
        // hàm converttostring
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStringByCCNS2(this string date, int CCNS)
        {
            if (IsNullOrEmpty(date))
            {
                return string.Empty;
            }
            else
            {
                DateTime dateTime;
                // Parses the same way as ToStringByCCNS; CCNS 1 and values other than 1 and 2
                // print as they do there.
                if (DateTime.TryParse(date, out dateTime))
                {
                    if (CCNS == 2) return dateTime.ToString("mm/yyyy");
                    else if (CCNS == 1) return dateTime.ToString("MM/yyyy");
                    else return dateTime.ToString("dd/MM/yyyy");
                }
                else return string.Empty;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckDataEmail(string input)
        {
            if (IsNullOrEmpty(input)) return false;
            string strRegex = @"^(([A-Za-z0-9]+_+)|([A-Za-z0-9]+\-+)|([A-Za-z0-9]+\.+)|([A-Za-z0-9]+\++))*[A-Za-z0-9]+@((\w+\-+)|(\w+\.))*\w{1,63}\.[a-zA-Z]{2,6}$";
            bool isValid = System.Text.RegularExpressions.Regex.IsMatch(input.ToLower(), strRegex);
            return isValid;
        }
        /// <summary>
        /// These are unboxing casts, so the boxed value must be exactly the target type. A boxed
        /// long given to CastInt throws InvalidCastException, and null throws
        /// NullReferenceException. The same holds for the four casts below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CastInt(this object obj)
        {
            return (int)obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Castdouble(this object obj)
        {
            return (double)obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime CastDateTime(this object obj)
        {
            return (DateTime)obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CastBool(this object obj)
        {
            return (bool)obj;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid CastGuid(this object obj)
        {
            return (Guid)obj;
        }

        /// <summary>
        /// Strips some tags and the whole head, then renders the rest into a new PDF at pathFile.
        /// FileMode.Create overwrites any existing file there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PdfParse(string html, string pathFile)
        {
            //Remove MS Word Style Tags   <(\/)*(meta|link|span|\\?xml:|st1:|o:|font|br|img)(.|\n)*?>
            string removeTag = @"<(\/)*(meta|link|span|\\?xml:|st1:|o:|font|br|img)(.|\n)*?>";
            Regex regex = new Regex(removeTag, RegexOptions.IgnoreCase);
            // Both the opening and closing forms of the listed tags are removed, while the text
            // between them stays. The lazy (.|\n)*? stops at the first ">", so each tag is removed
            // on its own, even across line breaks.
            html = regex.Replace(html, "");

            //Remove Heads   \<head\>{.}*\<\/head\>
            removeTag = @"<head>[\s\S]*</head>";
            regex = new Regex(removeTag, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // The greedy [\s\S]* runs from the first "<head>" to the last "</head>", so everything
            // between them is removed.
            html = regex.Replace(html, "");
            // The writer must be attached before Open, and the parse done before Close, which
            // finishes writing the PDF. The Document uses iTextSharp's default A4 page size.
            Document document = new Document();
            PdfWriter.GetInstance(document, new FileStream(pathFile, FileMode.Create));
            document.Open();
            HtmlWorker worker = new HtmlWorker(document);
            worker.Parse(new StringReader(html));
            document.Close();
            
        }

        /// <summary>
        /// Chuyển tiền lương thành chuỗi hiển thị, loại bỏ các giá trị 0 phía sau
        /// </summary>
        /// <param name="d_value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToTienLuong(this decimal d_value, int numberAfterComma=2)
        {
            CultureInfo culture = CultureInfo.CreateSpecificCulture("vi-VN");
            // checkRount is 10 to the power numberAfterComma, turned into an int through ToInt's
            // text parse: 2 gives 100.
            int checkRount = Math.Pow(10, numberAfterComma).ToInt();
            // Whole amounts between 0 and 100 are printed as they are: 5 gives "5". The remainder
            // after multiplying by checkRount is 0 only when the amount has no fractional part.
            if (d_value > 0 && d_value < 100 && d_value * checkRount % checkRount ==0)
            {
                return d_value.ToString(culture);
            }
            // Other amounts are rounded to numberAfterComma places in vi-VN, grouped with dots and
            // given a decimal comma, then trailing zeros and a bare comma are cut. 1500 gives
            // "1.500,00" then "1.500", and 50.5 gives "50,50" then "50,5".
            string str_value = d_value.ToString("N" + numberAfterComma.ToString(), culture);
            // The comma test protects zeros in the integer part: with numberAfterComma 0, "N0"
            // prints "1.500" with no comma, and trimming zeros there would leave "1.5".
            if (str_value.Contains(','))
            {
                return str_value.TrimEnd(new char[] { '0'}).TrimEnd(new char[] { ','});
            }
            return str_value;
        }


        /// <summary>
        /// Chuyển tiền lương string thành chuỗi hiển thị, loại bỏ các giá trị 0 phía sau
        /// </summary>
        /// <param name="d_value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToTienLuong(this string d_value, int numberAfterComma=2)
        {
            // Reads the text with vi-VN through ToDecimal. Zero, negative, blank or unreadable
            // text gives an empty string; otherwise the decimal overload formats the value, so
            // "1.500,5" gives "1.500,5".
            decimal value = d_value.ToDecimal();
            return value > 0 ? d_value.ToDecimal().ToTienLuong(numberAfterComma) : string.Empty;
        }

        //chuyen image thanh pdf
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConvertImagetoPdf(string filepathImage, string filePdf)
        {
            // The Document is created outside the try, so the finally block can always close it.
            Document document = new Document();
            // Any exception in this block, such as a missing image file, is discarded. The caller
            // gets no error, and the finally block still closes the document.
            try
            {
           
                PdfWriter.GetInstance(document, new FileStream(filePdf, FileMode.Create));
                document.Open();
         
                // The extension is the text after the last ".", compared case-insensitively with
                // "PNG". A path with no dot yields the whole path, which is not "PNG", so it takes
                // the path branch.
                string[] ketquaum = filepathImage.Split('.');
                if (ketquaum.Count() > 0)
                {
                        Image image = null;
                     if (ketquaum[ketquaum.Count() - 1].ToUpper().Equals("PNG"))
                      {
                      // PNG files are read from the open stream. Other formats are read
                      // directly by iTextSharp from the path.
                      using (FileStream pngImage = new FileStream(filepathImage, FileMode.Open))
                      {
                        
                        image = Image.GetInstance(pngImage);
                        // The image is scaled to fit within 600 by 850 points, keeping its aspect
                        // ratio, with 50 points of space above, 10 below, and centred alignment.
                        image.ScaleToFit(600, 850);
                        image.SpacingBefore = 50;
                        image.SpacingAfter = 10;
                        image.Alignment = Element.ALIGN_CENTER;
                      }
                      
                    }
                    else
                  {
                        image = Image.GetInstance(filepathImage);
                        image.ScaleToFit(600, 850);
                        image.SpacingBefore = 50;
                        image.SpacingAfter = 10;
                        image.Alignment = Element.ALIGN_CENTER;
                  }
                    
                    document.Add(image);
                }
              

            }
            catch (Exception)
            {
 
            }
            finally
            {
                document.Close();
            }
            
        }
        /// <summary>
        /// chuyen ten file tu tieng Viet co dau -> ascii khong dau
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertNameFile_UnicodeToAscii(string str)
        {
            // Convert to lower case
            str = str.ToLower();

            // Remove URL-Unfriendly characters
            str = Regex.Replace(str, "[áàạảãâấầậẩẫăắằặẳẵ]", "a");
            str = Regex.Replace(str, "[éèẹẻẽêếềệểễ]", "e");
            str = Regex.Replace(str, "[iíìịỉĩ]", "i");
            str = Regex.Replace(str, "[óòọỏõôốồộổỗơớờợởỡ]", "o");
            str = Regex.Replace(str, "[úùụủũưứừựửữ]", "u");
            str = Regex.Replace(str, "[ýỳỵỷỹ]", "y");
            // Lower-casing first lets these lowercase classes catch capitals too; "đ" is the only
            // consonant folded.
            str = Regex.Replace(str, "đ", "d");
            // Symbols such as "?", ",", "@" and "&" are deleted outright, as are "|", "!", ";",
            // "." and then "'", "%" and "_" below. Other symbols, such as "/" or "(", pass
            // through.
            str = Regex.Replace(str, "[?~`,@#$%^&*]", "");
            // Runs of spaces collapse to one before becoming underscores, so "a   b" gives "a_b".
            str = Regex.Replace(str, "[ ]+", " ");
            str = Regex.Replace(str, "[|!;.]", "");
            // Underscores already in the name are deleted here, before spaces are turned into
            // them, so every "_" in the result stands for a space.
            str = Regex.Replace(str, "['%_]", "");

            // Trace: "Hồ Sơ.pdf" becomes "ho so.pdf", loses its dot to give "ho sopdf", and
            // returns "ho_sopdf". Pass a name without its extension.
            StringBuilder sb = new StringBuilder(str);
            sb.Replace(" ", "_");
            return sb.ToString();
        }

        // An amount with thousands grouping and no decimals, as the M01B-HSB report prints it.
        public static string GetMoneyFormat(decimal value)
        {
            // Rounds to a whole number and groups digits by the current culture: 1234567.6 gives
            // "1,234,568" under en-US and "1.234.568" under vi-VN.
            return value.ToString("#,##0");
        }
    }
}
