using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources.Extensions;

namespace LSACreator
{
    // Reads the entries of a binary .resources stream (ResourceWriter's format or the
    // preserialized one of System.Resources.Extensions). An entry whose value can't be
    // read (e.g. its type can't be loaded) is skipped.
    public class ResxReader : IEnumerable<KeyValuePair<string, object>>, IDisposable
    {
        private readonly Stream m_stream;
        private readonly bool m_leaveOpen;

        public ResxReader(Stream stream, bool leaveOpen)
        {
            m_stream = stream;
            m_leaveOpen = leaveOpen;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            IDictionaryEnumerator enumerator = new DeserializingResourceReader(m_stream).GetEnumerator();
            while (enumerator.MoveNext())
            {
                object value;
                try
                {
                    value = enumerator.Value;
                }
                catch
                {
                    continue;
                }
                yield return new KeyValuePair<string, object>((string)enumerator.Key, value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
            if (!m_leaveOpen)
                m_stream.Dispose();
        }
    }
}
