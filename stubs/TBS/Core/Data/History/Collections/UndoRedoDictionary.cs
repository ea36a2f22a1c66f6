// Replacement for the maker's TBS framework: a dictionary that reports each change (with its inverse) to the
// UndoRedoManagers watching it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TBS.Data.History.Collections
{
    public class UndoRedoDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IUndoRedoSource
    {
        private readonly Dictionary<TKey, TValue> m_items;
        private Action<UndoRedoChange> m_changed;

        event Action<UndoRedoChange> IUndoRedoSource.Changed
        {
            add { m_changed += value; }
            remove { m_changed -= value; }
        }

        public UndoRedoDictionary()
        {
            m_items = new Dictionary<TKey, TValue>();
        }

        public UndoRedoDictionary(IDictionary<TKey, TValue> items)
        {
            m_items = new Dictionary<TKey, TValue>(items);
        }

        public TValue this[TKey key]
        {
            get { return m_items[key]; }
            set
            {
                if (m_items.TryGetValue(key, out TValue oldValue))
                    OnChanged(() => m_items[key] = oldValue, () => m_items[key] = value);
                else
                    OnChanged(() => m_items.Remove(key), () => m_items[key] = value);
                m_items[key] = value;
            }
        }

        public ICollection<TKey> Keys => m_items.Keys;
        public ICollection<TValue> Values => m_items.Values;
        public int Count => m_items.Count;
        public bool IsReadOnly => false;

        public void Add(TKey key, TValue value)
        {
            m_items.Add(key, value);
            OnChanged(() => m_items.Remove(key), () => m_items.Add(key, value));
        }

        public bool Remove(TKey key)
        {
            if (!m_items.TryGetValue(key, out TValue oldValue))
                return false;
            m_items.Remove(key);
            OnChanged(() => m_items.Add(key, oldValue), () => m_items.Remove(key));
            return true;
        }

        public void Clear()
        {
            if (m_items.Count == 0)
                return;
            Dictionary<TKey, TValue> oldItems = new Dictionary<TKey, TValue>(m_items);
            m_items.Clear();
            OnChanged(() =>
            {
                foreach (KeyValuePair<TKey, TValue> item in oldItems)
                    m_items.Add(item.Key, item.Value);
            }, () => m_items.Clear());
        }

        public bool ContainsKey(TKey key) => m_items.ContainsKey(key);

        public bool TryGetValue(TKey key, out TValue value) => m_items.TryGetValue(key, out value);

        public void Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)m_items).Contains(item);

        public bool Remove(KeyValuePair<TKey, TValue> item) => Contains(item) && Remove(item.Key);

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)m_items).CopyTo(array, arrayIndex);

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => m_items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void OnChanged(Action undo, Action redo)
        {
            m_changed?.Invoke(new UndoRedoChange(this, undo, redo));
        }
    }
}
