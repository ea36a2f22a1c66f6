/*
 * Gives the program one sorted, cached list of .NET cultures, plus helpers that treat null and the
 * invariant culture (empty name) alike as the neutral language. Lookups by name and picker data
 * sources both read from that same cached list. A culture returned by GetByName or placed in a
 * picker is therefore the same instance that Cultures holds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TBS;

namespace LSACreator
{
    public static class CultureHelper
    {
        private static CultureInfo[] s_cultures;

        // Every culture the program offers, the neutral (invariant) one first
        public static IEnumerable<CultureInfo> Cultures
        {
            get
            {
                if (s_cultures == null)
                {
                    // OrderBy on !IsNeutralLanguage sorts false before true, so the invariant
                    // culture comes first; the rest are sorted by display name under the current
                    // culture, fixed at first use.
                    s_cultures = CultureInfo.GetCultures(CultureTypes.AllCultures)
                        .OrderBy(x => !IsNeutralLanguage(x))
                        .ThenBy(x => x.DisplayName, StringComparer.CurrentCultureIgnoreCase)
                        .ToArray();
                }
                return s_cultures;
            }
        }

        public static bool IsNeutralLanguage(CultureInfo culture)
        {
            // Null counts as neutral, so callers can pass an unset culture without checking it
            // first.
            return culture == null || culture.Name.Length == 0;
        }

        public static bool Equals(CultureInfo x, CultureInfo y)
        {
            // Example: null and the invariant culture compare equal, but null and en-US do not;
            // otherwise only names are compared, so two separate en-US instances are equal.
            if (IsNeutralLanguage(x) || IsNeutralLanguage(y))
                return IsNeutralLanguage(x) && IsNeutralLanguage(y);
            return x.Name == y.Name;
        }

        public static string GetDisplayName(CultureInfo culture)
        {
            if (IsNeutralLanguage(culture))
                return Names.Neutral;
            // For en-US this gives the culture's display name followed by " [en-US]".
            return culture.DisplayName + " [" + culture.Name + "]";
        }

        public static CultureInfo GetByName(string name)
        {
            // Case-insensitive, so "EN-us" finds en-US; an empty name finds the invariant culture,
            // and an unknown name gives null.
            return Cultures.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        // Name/Value items for a culture picker; the neutral entry only when it has a name
        public static List<NamedValue<CultureInfo>> CreateCulturesDataSource(string neutralName)
        {
            List<NamedValue<CultureInfo>> result = new List<NamedValue<CultureInfo>>();
            foreach (CultureInfo culture in Cultures)
            {
                if (!IsNeutralLanguage(culture))
                    result.Add(new NamedValue<CultureInfo>(culture, GetDisplayName(culture)));
                else if (neutralName != null)
                    result.Add(new NamedValue<CultureInfo>(culture, neutralName));
            }
            return result;
        }
    }
}
