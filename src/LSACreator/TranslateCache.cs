/*
 * A lock-guarded string map in which the first value stored for a key is kept. A missing key reads
 * as null, and a null value is stored as an empty string, so it reads back as "" rather than null.
 */
using System.Collections.Generic;

namespace LSACreator
{
    public class TranslateCache
    {
        private readonly object m_locker;

        private readonly Dictionary<string, string> m_cache;

        public string this[string key]
        {
            get
            {
                lock (m_locker)
                {
                    m_cache.TryGetValue(key, out string value);

                    return value;
                }
            }
            set
            {
                lock (m_locker)
                {
                    if (value == null)
                    {
                        value = string.Empty;
                    }

                    // Later writes to an existing key are ignored until Clear. A null key throws
                    // from Dictionary.
                    if (m_cache.ContainsKey(key))
                    {
                        return;
                    }

                    m_cache.Add(key, value);
                }
            }
        }

        public void Clear()
        {
            lock (m_locker)
            {
                m_cache.Clear();
            }
        }

        public TranslateCache()
        {
            m_locker = new object();

            m_cache = new Dictionary<string, string>();
        }
    }
}
