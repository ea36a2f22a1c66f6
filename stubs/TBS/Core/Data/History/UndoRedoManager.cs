// Replacement for the maker's TBS framework: records the changes of the collections it watches, so that
// Undo reverses and Redo replays them, one change a step.
using System.Collections.Generic;

namespace TBS.Data.History
{
    public class UndoRedoManager
    {
        private readonly object m_lock = new object();
        private readonly HashSet<IUndoRedoSource> m_watched = new HashSet<IUndoRedoSource>();
        private readonly List<UndoRedoChange> m_undo = new List<UndoRedoChange>();
        private readonly List<UndoRedoChange> m_redo = new List<UndoRedoChange>();

        public bool CanUndo
        {
            get { lock (m_lock) return m_undo.Count > 0; }
        }

        public bool CanRedo
        {
            get { lock (m_lock) return m_redo.Count > 0; }
        }

        public bool TryAddWatch(object target)
        {
            IUndoRedoSource source = target as IUndoRedoSource;
            lock (m_lock)
            {
                if (source == null || !m_watched.Add(source))
                    return false;
            }
            source.Changed += Source_Changed;
            return true;
        }

        public void RemoveWatch(object target)
        {
            IUndoRedoSource source = target as IUndoRedoSource;
            if (source == null)
                return;
            source.Changed -= Source_Changed;
            lock (m_lock)
            {
                m_watched.Remove(source);
                m_undo.RemoveAll(x => x.Source == source);
                m_redo.RemoveAll(x => x.Source == source);
            }
        }

        public bool Undo()
        {
            return Apply(m_undo, m_redo, true);
        }

        public bool Redo()
        {
            return Apply(m_redo, m_undo, false);
        }

        private bool Apply(List<UndoRedoChange> from, List<UndoRedoChange> to, bool undo)
        {
            lock (m_lock)
            {
                if (from.Count == 0)
                    return false;

                UndoRedoChange change = from[from.Count - 1];
                from.RemoveAt(from.Count - 1);
                if (undo)
                    change.Undo();
                else
                    change.Redo();
                to.Add(change);
                return true;
            }
        }

        private void Source_Changed(UndoRedoChange change)
        {
            if (UndoRedoManagerSuspender.IsSuspended)
                return;

            lock (m_lock)
            {
                m_undo.Add(change);
                m_redo.Clear();
            }
        }
    }
}
