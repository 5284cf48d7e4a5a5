/*
 * Holds a lazily built table that maps screen types to Appendix settings, read through
 * GetAppendix. It also has a helper that spells out an amount stored as text. BuildConfig creates
 * the table the first time ToKhai is read, and the same dictionary is reused after that.
 */
using System;
using System.Runtime.CompilerServices;
using vBHXH.FrmUserControl;
using System.Data.SQLite;
using System.Data.Odbc;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Linq;

namespace vBHXH.Utils
{
    public static class Utility
    {
        /// <summary>
        /// An amount held as text (hs_07GDYT.SoTien, possibly with thousands separators) spelled out
        /// in words for the printed form, by NumberToTextVN; only the digits count, and text with
        /// no digits gives "".
        /// </summary>
        public static string ChuyenSo(string soTien)
        {
            // Null is treated as empty and every non-digit character is dropped, so "1.500.000"
            // becomes "1500000" before it is parsed.
            var digits = new string((soTien ?? "").Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? "" : NumberToTextVN.NumberToText(decimal.Parse(digits, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Cache behind ToKhai. It stays null until ToKhai is first read.
        /// </summary>
        static Dictionary<Type, Appendix> _toKhai;

        /// <summary>
        /// Returns null for a type that has no entry, so callers get no settings rather than a
        /// KeyNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static Appendix GetAppendix(this Type type)
        {
            return ToKhai.ContainsKey(type) ? ToKhai[type] : null;
        }
        public static Dictionary<Type, Appendix> ToKhai
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                _toKhai = _toKhai ?? BuildConfig();

                return _toKhai;
            }
        }

        /// <summary>
        /// Builds nine fixed entries. The four document-list screens and D01b_TS set only
        /// reloadData. TK01_TS, D02TSFix and TK02_TS set every flag and name an .rst template,
        /// while Dinh_Kem sets none. The ContainsKey checks mean a repeated type keeps its first
        /// entry instead of making Add throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<Type, Appendix> BuildConfig()
        {
            Dictionary<Type, Appendix> dic = new Dictionary<Type, Appendix>();

            Type type = typeof(_103_DanhSachHoSo);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: true, fileTemplate: @""));
            type = typeof(_106_DanhSachHoSo);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: true, fileTemplate: @""));
            type = typeof(_107_DanhSachHoSo);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: true, fileTemplate: @""));
            type = typeof(_109_DanhSachHoSo);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: true, fileTemplate: @""));
            type = typeof(TK01_TS);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: true, copyData: true, loadData: true, reloadData: true, fileTemplate: "TT01.rst"));
            type = typeof(D02TSFix);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: true, copyData: true, loadData: true, reloadData: true, fileTemplate: "D02TS.rst"));
            type = typeof(TK02_TS);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: true, copyData: true, loadData: true, reloadData: true, fileTemplate: "TK02.rst"));
            type = typeof(D01b_TS);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: true, fileTemplate: @""));
            type = typeof(Dinh_Kem);
            if (!dic.ContainsKey(type)) dic.Add(type, new Appendix(containGrid: false, copyData: false, loadData: false, reloadData: false, fileTemplate: @""));
            return dic;
        }
    }
}
