// Replacement for the maker's TBS framework: one recorded change of a watched collection (applied directly to its
// storage, so applying it records nothing), and the source of such changes.
using System;

namespace TBS.Data.History
{
    internal interface IUndoRedoSource
    {
        event Action<UndoRedoChange> Changed;
    }

    internal class UndoRedoChange
    {
        public IUndoRedoSource Source { get; }
        public Action Undo { get; }
        public Action Redo { get; }

        public UndoRedoChange(IUndoRedoSource source, Action undo, Action redo)
        {
            Source = source;
            Undo = undo;
            Redo = redo;
        }
    }
}
