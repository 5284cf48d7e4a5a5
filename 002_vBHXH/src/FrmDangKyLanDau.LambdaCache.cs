/*
 * Holds predicates and a projection for the registration form: eight string tests and one mapper
 * from an XML element to a DangkyDichvu record, kept as instance methods of one shared object with
 * static delegate slots beside them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using nhibernateCor.Domain;
using tEmJcLITC8aeWAqhPA;

namespace vBHXH
{
    public partial class FrmDangKyLanDau : Form
    {
        [Serializable]
        private sealed class LambdaCache
        {
            /// <summary>
            /// Single shared instance whose methods can be bound to the static delegate fields
            /// below.
            /// </summary>
            public static readonly LambdaCache Instance = new LambdaCache();
            /// <summary>
            /// The delegate slots start as null and hold nothing until code assigns them.
            /// </summary>
            public static Func<string, bool> Filter1Cache;
            public static Func<string, bool> Filter2Cache;
            public static Func<string, bool> Filter3Cache;
            public static Func<string, bool> Filter4Cache;
            public static Func<string, bool> Filter5Cache;
            public static Func<string, bool> Filter6Cache;
            public static Func<string, bool> Filter7Cache;
            public static Func<string, bool> Filter8Cache;
            public static Func<XElement, DangkyDichvu> ToDangkyDichvuCache;

            /// <summary>
            /// Trims the input, then checks whether it contains the text looked up by key; a null
            /// input throws on Trim. Filter7 uses the same key.
            /// </summary>
            internal bool Filter1(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955440));

            /// <summary>
            /// Same test with a second key, which Filter8 also uses.
            /// </summary>
            internal bool Filter2(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955462));

            /// <summary>
            /// Filter5 and Filter6 use this same key, so all three give identical results.
            /// </summary>
            internal bool Filter3(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486548));

            internal bool Filter4(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(956154));

            internal bool Filter5(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486548));

            internal bool Filter6(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486548));

            internal bool Filter7(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955440));

            internal bool Filter8(string c) => c.Trim().Contains(tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(955462));

            /// <summary>
            /// Reads three child elements into the new record; a missing child yields null for that
            /// field instead of throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DangkyDichvu ToDangkyDichvu(XElement r) => new DangkyDichvu()
            {
                ten_loi = (string)r.Element((XName)tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486558)),
                messid = (string)r.Element((XName)tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486576)),
                add_info_1 = (string)r.Element((XName)tEmJcLITC8aeWAqhPA.GOZuFrNRq1XKEntOOO.RKjsGMCY9(1486592))
            };
        }
    }
}
