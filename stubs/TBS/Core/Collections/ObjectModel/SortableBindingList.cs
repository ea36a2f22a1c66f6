// Replacement for the maker's TBS framework: a BindingList that a DataGridView can sort by a column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TBS.Collections.ObjectModel
{
    public class SortableBindingList<T> : BindingList<T>, ITypedList
    {
        private bool m_isSorted;
        private PropertyDescriptor m_sortProperty;
        private ListSortDirection m_sortDirection;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IEnumerable<T> items)
            : base(new List<T>(items))
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => m_isSorted;
        protected override PropertyDescriptor SortPropertyCore => m_sortProperty;
        protected override ListSortDirection SortDirectionCore => m_sortDirection;

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // OrderBy is stable: equal items keep their current order.
            IComparer<object> comparer = Comparer<object>.Create(Compare);
            List<T> sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(x => property.GetValue(x), comparer).ToList()
                : Items.OrderByDescending(x => property.GetValue(x), comparer).ToList();
            for (int i = 0; i < sorted.Count; i++)
                Items[i] = sorted[i];

            m_sortProperty = property;
            m_sortDirection = direction;
            m_isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            m_isSorted = false;
            m_sortProperty = null;
        }

        // The columns a grid binds to are the items' own properties: an item that describes itself
        // (ICustomTypeDescriptor, e.g. a row with a column per culture) is asked for them.
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return Count > 0 ? TypeDescriptor.GetProperties(this[0]) : TypeDescriptor.GetProperties(typeof(T));
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }

        private static int Compare(object x, object y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;
            if (x.GetType() == y.GetType() && x is IComparable comparable)
                return comparable.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
