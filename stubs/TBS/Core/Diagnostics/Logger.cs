// Replacement for the maker's TBS framework: logs errors to the trace and hands each one to the TypedLogListeners in scope.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TBS.Diagnostics
{
    public static class Logger
    {
        private static readonly List<ILogListener> s_listeners = new List<ILogListener>();

        public static void Log(Exception exception)
        {
            Log(exception, true);
        }

        // isError false logs the exception as a warning.
        public static void Log(Exception exception, bool isError)
        {
            if (isError)
                Trace.TraceError(exception.ToString());
            else
                Trace.TraceWarning(exception.ToString());

            ILogListener[] listeners;
            lock (s_listeners)
                listeners = s_listeners.ToArray();
            foreach (ILogListener listener in listeners)
                listener.Add(exception);
        }

        internal static void AddListener(ILogListener listener)
        {
            lock (s_listeners)
                s_listeners.Add(listener);
        }

        internal static void RemoveListener(ILogListener listener)
        {
            lock (s_listeners)
                s_listeners.Remove(listener);
        }
    }

    internal interface ILogListener
    {
        void Add(Exception exception);
    }
}
