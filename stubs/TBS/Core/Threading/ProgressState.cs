// Replacement for the maker's TBS framework: a progress report of the work that runs (nested states, steps).
using System;
using System.Collections.Generic;

namespace TBS.Threading
{
    public class ProgressState : IDisposable
    {
        private static readonly List<ProgressState> s_states = new List<ProgressState>();

        public static event Action<ProgressState> Changed;

        public static ProgressState Current
        {
            get
            {
                lock (s_states)
                    return s_states.Count > 0 ? s_states[s_states.Count - 1] : null;
            }
        }

        public string Text { get; }
        public int Count { get; }
        public int Position { get; private set; }
        public bool IsDisposed { get; private set; }

        public ProgressState(string text)
            : this(0, text)
        {
        }

        public ProgressState(int count, string text)
        {
            Count = count;
            Text = text;
            lock (s_states)
                s_states.Add(this);
            OnChanged();
        }

        // The returned scope ends the step: Position counts the finished steps.
        public IDisposable Step()
        {
            return new StepScope(this);
        }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;
            lock (s_states)
                s_states.Remove(this);
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this);
        }

        private class StepScope : IDisposable
        {
            private ProgressState m_owner;

            public StepScope(ProgressState owner)
            {
                m_owner = owner;
            }

            public void Dispose()
            {
                if (m_owner == null)
                    return;
                m_owner.Position++;
                m_owner.OnChanged();
                m_owner = null;
            }
        }
    }
}
