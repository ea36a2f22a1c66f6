/*
 * Holds the display and filter state of one list column. ApplayFilters decides whether a cell
 * value passes every filter defined for that column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    [UIDisplay(typeof(ModelNames))]
    public class ColumnSettings
    {
        /// <summary>
        /// Filters are combined with AND. A value must pass all of them, and a value with no
        /// filters always passes.
        /// </summary>
        public List<ListColumnFilter> Filters { get; } = new List<ListColumnFilter>();

        public bool HasFilter => Filters.Count > 0;
        public bool IsVisible => !Hidden;

        public bool Hidden { get; set; }

        // Check if string value matched defined filters
        public bool ApplayFilters(string value)
        {
            for (var i = 0; i < Filters.Count; i++)
            {
                // A filter with an empty or null FilterValue is skipped, so a half-filled filter
                // row does not hide anything.
                if (!string.IsNullOrEmpty(Filters[i].FilterValue))
                {
                    switch (Filters[i].FilterType)
                    {
                        // The positive filters (StartsWith, EndsWith, Contains) reject a null
                        // value. The negated ones accept a null value. For example, with "Btn" set
                        // as NotStartsWith, null passes and "BtnOk" fails. All comparisons use the
                        // current culture, and IgnoreCase decides whether case counts.
                        case ListColumnFilterType.StartsWith:
                            if (value == null || !value.StartsWith(Filters[i].FilterValue, Filters[i].IgnoreCase, CultureInfo.CurrentCulture))
                                return false;
                            break;
                        case ListColumnFilterType.NotStartsWith:
                            if (value != null && value.StartsWith(Filters[i].FilterValue, Filters[i].IgnoreCase, CultureInfo.CurrentCulture))
                                return false;
                            break;
                        case ListColumnFilterType.EndsWith:
                            if (value == null || !value.EndsWith(Filters[i].FilterValue, Filters[i].IgnoreCase, CultureInfo.CurrentCulture))
                                return false;
                            break;
                        case ListColumnFilterType.NotEndsWith:
                            if (value != null && value.EndsWith(Filters[i].FilterValue, Filters[i].IgnoreCase, CultureInfo.CurrentCulture))
                                return false;
                            break;
                        case ListColumnFilterType.Contains:
                            if (value == null || value.IndexOf(Filters[i].FilterValue, Filters[i].IgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture) < 0)
                                return false;
                            break;
                        case ListColumnFilterType.NotContains:
                            if (value != null && value.IndexOf(Filters[i].FilterValue, Filters[i].IgnoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture) >= 0)
                                return false;
                            break;
                        // An unknown filter type throws instead of being treated as a match.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            return true;
        }
    }
}
