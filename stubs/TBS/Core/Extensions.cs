// Replacement for the maker's TBS framework: extension methods of strings, dictionaries and time spans.
using System;
using System.Collections.Generic;

namespace TBS
{
    public static class Extensions
    {
        // Formats like string.Format; a bad format string gives the format followed by the arguments instead of an exception.
        public static string ErrorSafeFormat(this string format, params object[] args)
        {
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format + " (" + string.Join(", ", args) + ")";
            }
        }

        public static TValue TryGetValueDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;
        }

        // e.g. "1 h 2 min 5 s", "350 ms".
        public static string ToLongString(this TimeSpan timeSpan)
        {
            if (timeSpan.Duration() < TimeSpan.FromSeconds(1))
                return $"{(int)timeSpan.TotalMilliseconds} ms";

            List<string> parts = new List<string>();
            if (timeSpan.Days != 0)
                parts.Add($"{timeSpan.Days} d");
            if (timeSpan.Hours != 0)
                parts.Add($"{timeSpan.Hours} h");
            if (timeSpan.Minutes != 0)
                parts.Add($"{timeSpan.Minutes} min");
            if (timeSpan.Seconds != 0)
                parts.Add($"{timeSpan.Seconds} s");
            return string.Join(" ", parts);
        }
    }
}
