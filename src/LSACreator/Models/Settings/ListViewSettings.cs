/*
 * Holds the translation list's view options, namely the font size, the optional columns and the
 * per-column filters. It applies the filters to key/value pairs, where the key is the resource
 * name and the value is the text for one culture. The constructor creates a ColumnSettings for the
 * key column, for the neutral column and for each culture in CultureHelper.Cultures. Filtering
 * happens only while FiltersOn is true.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    [UIDisplay(typeof(ModelNames))]
    public class ListViewSettings
    {
        private float _fontSize;
        public float FontSize
        {
            get => _fontSize;
            set
            {
                // The size is clamped to the range 8.25 to 14. For example, 20 becomes 14 and 6
                // becomes 8.25.
                if (value < 8.25f)
                    value = 8.25f;
                else if (value > 14f)
                    value = 14f;
                _fontSize = value;
            }
        }

        public bool FiltersOn { get; set; }

        public ColumnSettings KeyColumn { get; private set; }
        public ColumnSettings NeutralColumn { get; private set; }
        public Dictionary<CultureInfo, ColumnSettings> CultureColumns { get; private set; }

        public bool ShowFlagIconColumn { get; set; }
        public bool ShowFlagNameColumn { get; set; }
        public bool ShowNeutralCommentIconColumn { get; set; }
        public bool ShowNeutralCommentColumn { get; set; }
        public bool ShowCommentIconColumn { get; set; }
        public bool ShowCommentColumn { get; set; }

        public ListViewSettings()
        {
            KeyColumn = new ColumnSettings();
            NeutralColumn = new ColumnSettings();
            CultureColumns = new Dictionary<CultureInfo, ColumnSettings>();
            // A culture that is not in CultureHelper.Cultures when this object is built has no
            // entry in CultureColumns.
            foreach (var culture in CultureHelper.Cultures)
                CultureColumns.Add(culture, new ColumnSettings());
        }

        // Apply key column filters on the list
        public IEnumerable<KeyValuePair<string, string>> ApplyKeyFilters(IEnumerable<KeyValuePair<string, string>> list)
        {
            // When filtering is off or the key column has no filters, the same sequence is
            // returned unchanged.
            if (!FiltersOn || !KeyColumn.HasFilter)
                return list;
            return ApplyKeyFiltersInner(list, KeyColumn);
        }

        // Apply key column filters inner
        private IEnumerable<KeyValuePair<string, string>> ApplyKeyFiltersInner(IEnumerable<KeyValuePair<string, string>> list, ColumnSettings key)
        {
            // The filtering is lazy. Items are tested only when the result is enumerated, so
            // filters changed after the call still affect the output.
            foreach (var item in list)
            {
                if (key.ApplayFilters(item.Key))
                    yield return item;
            }
        }

        // Apply filters on the list based on culture
        public IEnumerable<KeyValuePair<string, string>> ApplyFilters(IEnumerable<KeyValuePair<string, string>> list, CultureInfo culture)
        {
            if (!FiltersOn)
                return list;

            // A neutral culture uses NeutralColumn. Any other culture must exist in
            // CultureColumns, or First throws InvalidOperationException.
            var value = CultureHelper.IsNeutralLanguage(culture) ? NeutralColumn : CultureColumns.First(x => CultureHelper.Equals(x.Key, culture)).Value;
            if (!value.HasFilter && !KeyColumn.HasFilter)
                return list;
            return ApplyFiltersInner(list, KeyColumn, value);
        }

        // Apply filters inner
        private IEnumerable<KeyValuePair<string, string>> ApplyFiltersInner(IEnumerable<KeyValuePair<string, string>> list, ColumnSettings key, ColumnSettings value)
        {
            foreach (var item in list)
            {
                // An item is kept only if its key passes the key column's filters and its text
                // passes the culture column's filters.
                if (key.ApplayFilters(item.Key) && value.ApplayFilters(item.Value))
                    yield return item;
            }
        }
    }
}
