/*
 * One filter row for a list column: the filter type, the text to match and whether case is
 * ignored. Property setters go through SetValue from the base model, and the UI attributes set the
 * column order when the filters are shown as a list.
 */
using TBS.ComponentModel;
using TBS.ComponentModel.DataAnnotations;
using TBS.UI.Attributes;

namespace LSACreator.Models.Settings
{
    public class ListColumnFilter : TreeRelationModel
    {
        private ListColumnFilterType _filterType;
        private string _filterValue;
        private bool _ignoreCase;

        [UIListColumn(Order = 0)]
        public ListColumnFilterType FilterType { get => _filterType; set => SetValue(nameof(FilterType), ref _filterType, value); }

        /// <summary>
        /// ColumnSettings.ApplayFilters also skips a filter whose value is empty, so this check is
        /// not needed for the filter to work.
        /// </summary>
        [NotNullOrWhiteSpace]
        [UIListColumn(Order = 1)]
        public string FilterValue { get => _filterValue; set => SetValue(nameof(FilterValue), ref _filterValue, value); }

        [UIListColumn(Order = 2)]
        public bool IgnoreCase { get => _ignoreCase; set => SetValue(nameof(IgnoreCase), ref _ignoreCase, value); }

        // Default constructor
        public ListColumnFilter() { }

        // Copy constructor
        public ListColumnFilter(ListColumnFilter filter)
        {
            // The copy constructor writes the backing fields directly and does not call SetValue
            // for them. A null source throws here.
            _filterType = filter.FilterType;
            _filterValue = filter.FilterValue;
            _ignoreCase = filter.IgnoreCase;
        }
    }
}
