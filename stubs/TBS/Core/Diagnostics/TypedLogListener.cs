// Replacement for the maker's TBS framework: collects the exceptions of type T logged while it is not disposed.
using System;
using System.Collections.Generic;

namespace TBS.Diagnostics
{
    public class TypedLogListener<T> : IDisposable, ILogListener
        where T : Exception
    {
        private readonly List<T> m_logs = new List<T>();

        public IReadOnlyList<T> Logs
        {
            get { lock (m_logs) return m_logs.ToArray(); }
        }

        public TypedLogListener()
        {
            Logger.AddListener(this);
        }

        void ILogListener.Add(Exception exception)
        {
            if (exception is T typed)
            {
                lock (m_logs)
                    m_logs.Add(typed);
            }
        }

        public void Dispose()
        {
            Logger.RemoveListener(this);
        }
    }
}
