// Replacement for the maker's TBS framework: while one of these is not disposed, no manager records any change.
using System;
using System.Threading;

namespace TBS.Data.History
{
    public class UndoRedoManagerSuspender : IDisposable
    {
        private static int s_count;
        private bool m_disposed;

        internal static bool IsSuspended => Volatile.Read(ref s_count) > 0;

        public UndoRedoManagerSuspender()
        {
            Interlocked.Increment(ref s_count);
        }

        public void Dispose()
        {
            if (m_disposed)
                return;
            m_disposed = true;
            Interlocked.Decrement(ref s_count);
        }
    }
}
