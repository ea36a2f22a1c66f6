// Replacement for the maker's TBS framework: a read-only view of a dictionary.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TBS.Collections.ObjectModel
{
    public class ReadOnlyProxyDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        private readonly IDictionary<TKey, TValue> m_items;

        public ReadOnlyProxyDictionary(IDictionary<TKey, TValue> items)
        {
            m_items = items;
        }

        public TValue this[TKey key]
        {
            get { return m_items[key]; }
            set { throw new NotSupportedException(); }
        }

        public ICollection<TKey> Keys => m_items.Keys;
        public ICollection<TValue> Values => m_items.Values;
        public int Count => m_items.Count;
        public bool IsReadOnly => true;

        public bool ContainsKey(TKey key) => m_items.ContainsKey(key);
        public bool TryGetValue(TKey key, out TValue value) => m_items.TryGetValue(key, out value);
        public bool Contains(KeyValuePair<TKey, TValue> item) => m_items.Contains(item);
        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => m_items.CopyTo(array, arrayIndex);
        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => m_items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Add(TKey key, TValue value) => throw new NotSupportedException();
        public void Add(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
        public bool Remove(TKey key) => throw new NotSupportedException();
        public bool Remove(KeyValuePair<TKey, TValue> item) => throw new NotSupportedException();
        public void Clear() => throw new NotSupportedException();
    }
}
