// Replacement for the maker's TBS framework: a binding list whose items are children of the owner model.
using System.Collections.Generic;
using System.ComponentModel;

namespace TBS.ComponentModel
{
    public class BindingChildCollection<T> : BindingList<T>
        where T : TreeRelationModel
    {
        private readonly TreeRelationModel m_owner;

        public BindingChildCollection(TreeRelationModel owner)
        {
            m_owner = owner;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = m_owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Parent = null;
            item.Parent = m_owner;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                item.Parent = null;
            base.ClearItems();
        }
    }
}
