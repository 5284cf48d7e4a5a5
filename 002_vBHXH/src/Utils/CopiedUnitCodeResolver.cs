/*
 * Decides which unit code a copy keeps: both codes are trimmed and null becomes empty, and the
 * source code wins unless a different current code is given.
 */
using System;

namespace vBHXH.Utils
{
    public static class CopiedUnitCodeResolver
    {
        public static string ResolveCopiedUnitCode(string sourceCode, string currentCode)
        {
            string normalizedSource = Normalize(sourceCode);
            string normalizedCurrent = Normalize(currentCode);

            // The match ignores case, so source " A1 " with current "a1" returns "A1", and current
            // "B2" returns "B2".
            if (normalizedCurrent.Length == 0 ||
                string.Equals(normalizedSource, normalizedCurrent, StringComparison.OrdinalIgnoreCase))
            {
                return normalizedSource;
            }

            return normalizedCurrent;
        }

        private static string Normalize(string value)
        {
            return value == null ? string.Empty : value.Trim();
        }
    }
}
