/*
 * Checks a code as exactly 10 digits, optionally followed by 2 more, after trimming; null or empty
 * input is rejected before the regex runs.
 */
using System;
using System.Text.RegularExpressions;

namespace vBHXH.Utils
{
    public static class MaSoBhxhRules
    {
        public const int StandardLength = 10;
        public const int ExtendedLength = 12;
        public const int MaxInputLength = 12;
        public const string Pattern = @"^\d{10}(\d{2})?$";

        /// <summary>
        /// One compiled instance is shared by IsValid and exposed through ValidatorRegex, so
        /// callers reuse the same pattern.
        /// </summary>
        private static readonly Regex MaSoBhxhRegex = new Regex(
            Pattern,
            RegexOptions.Compiled
        );

        public static Regex ValidatorRegex
        {
            get { return MaSoBhxhRegex; }
        }

        public static bool IsValid(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            return MaSoBhxhRegex.IsMatch(value.Trim());
        }

        public static bool IsInvalid(string value)
        {
            return !IsValid(value);
        }

        /// <summary>
        /// Checks length only, not digits: "12345abcde" passes here but fails IsValid, and an
        /// 11-character value fails both.
        /// </summary>
        public static bool IsAllowedLength(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;

            int length = value.Trim().Length;
            return length == StandardLength || length == ExtendedLength;
        }
    }
}
