// Replacement for the maker's TBS framework: runs its steps in order, each reported as a ProgressState step.
// A group action enumerates its items only when Execute reaches it (an earlier step may fill the list).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace TBS.Threading
{
    public class ProgressExecutor
    {
        private readonly List<Action> m_steps = new List<Action>();

        private readonly string m_title;

        public ProgressExecutor()
            : this(null)
        {
        }

        public ProgressExecutor(string title)
        {
            m_title = title;
        }

        public void AddAction(string text, Action action)
        {
            m_steps.Add(() =>
            {
                using (new ProgressState(text))
                    action();
            });
        }

        public void AddGroupAction<T>(string text, IEnumerable<T> items, Action<T> action)
        {
            AddGroupAction(text, items, false, null, action);
        }

        public void AddGroupAction<T>(string text, IEnumerable<T> items, Func<T, string> itemText, Action<T> action)
        {
            AddGroupAction(text, items, false, itemText, action);
        }

        // continueOnError: an item's error does not stop the other items; the errors are thrown after the last one.
        public void AddGroupAction<T>(string text, IEnumerable<T> items, bool continueOnError, Func<T, string> itemText, Action<T> action)
        {
            m_steps.Add(() =>
            {
                List<T> list = items.ToList();
                List<Exception> errors = new List<Exception>();
                using (ProgressState state = new ProgressState(list.Count, text))
                {
                    foreach (T item in list)
                    {
                        using (state.Step())
                        using (itemText != null ? new ProgressState(itemText(item)) : null)
                        {
                            try
                            {
                                action(item);
                            }
                            catch (Exception ex) when (continueOnError)
                            {
                                errors.Add(ex);
                            }
                        }
                    }
                }
                if (errors.Count == 1)
                    ExceptionDispatchInfo.Capture(errors[0]).Throw();
                if (errors.Count > 1)
                    throw new AggregateException(errors);
            });
        }

        public void Execute()
        {
            Execute(null, false);
        }

        public void Execute(IWin32Window owner, bool showErrors)
        {
            using (ProgressState state = new ProgressState(m_steps.Count, m_title ?? string.Empty))
            {
                foreach (Action step in m_steps)
                {
                    using (state.Step())
                        step();
                }
            }
        }
    }
}
