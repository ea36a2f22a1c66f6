// Replacement for the maker's TBS framework: runs work on a background thread and its completion on the UI thread.
using System;
using System.Threading;
using System.Windows.Forms;

namespace TBS.Forms
{
    public delegate void SmartDoWorkEventHandler<TArgument, TResult>(object sender, SmartDoWorkEventArgs<TArgument, TResult> e);

    public delegate void SmartRunWorkerCompletedEventHandler<TResult>(object sender, SmartRunWorkerCompletedEventArgs<TResult> e);

    public class SmartDoWorkEventArgs<TArgument, TResult> : EventArgs
    {
        public SmartDoWorkEventArgs(TArgument argument)
        {
            Argument = argument;
        }

        public TArgument Argument { get; }

        public TResult Result { get; set; }
    }

    public class SmartRunWorkerCompletedEventArgs<TResult> : EventArgs
    {
        public SmartRunWorkerCompletedEventArgs(TResult result, Exception error)
        {
            Result = result;
            Error = error;
        }

        public TResult Result { get; }

        public Exception Error { get; }

        /// <summary>The state the navigator shows once the completion has run.</summary>
        public NavigatorState NavigatorState { get; set; }
    }

    public static class MainThreadManager
    {
        public static void RunAtBackground(SmartDoWorkEventHandler<object, object> doWork, SmartRunWorkerCompletedEventHandler<object> completed)
        {
            Run(null, doWork, false, completed);
        }

        /// <summary>With completeOnError, the completion runs after an error too and handles e.Error itself.</summary>
        public static void RunAtBackground(SmartDoWorkEventHandler<object, object> doWork, bool completeOnError, SmartRunWorkerCompletedEventHandler<object> completed)
        {
            Run(null, doWork, completeOnError, completed);
        }

        public static void RunAtBackground<TArgument>(TArgument argument, SmartDoWorkEventHandler<TArgument, object> doWork, SmartRunWorkerCompletedEventHandler<object> completed)
        {
            Run(argument, doWork, false, completed);
        }

        public static void RunAtBackgroundT<TArgument, TResult>(TArgument argument, SmartDoWorkEventHandler<TArgument, TResult> doWork, SmartRunWorkerCompletedEventHandler<TResult> completed)
        {
            Run(argument, doWork, false, completed);
        }

        private static void Run<TArgument, TResult>(TArgument argument, SmartDoWorkEventHandler<TArgument, TResult> doWork, bool completeOnError, SmartRunWorkerCompletedEventHandler<TResult> completed)
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            Navigator navigator = Navigator.Active;
            Control disabled = navigator?.BeginProcess(!completeOnError);

            Thread thread = new Thread(() =>
            {
                SmartDoWorkEventArgs<TArgument, TResult> e = new SmartDoWorkEventArgs<TArgument, TResult>(argument);
                Exception error = null;
                try
                {
                    doWork(navigator, e);
                }
                catch (Exception ex)
                {
                    error = ex;
                }

                context.Post(state => Complete(navigator, disabled, e.Result, error, completeOnError, completed), null);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private static void Complete<TResult>(Navigator navigator, Control disabled, TResult result, Exception error, bool completeOnError, SmartRunWorkerCompletedEventHandler<TResult> completed)
        {
            if (navigator != null && !navigator.IsDisposed)
            {
                navigator.EndProcess(disabled);
            }
            else
            {
                navigator = Navigator.Active;
            }

            if (error != null && !completeOnError)
            {
                ShowError(navigator, error);
                return;
            }

            try
            {
                SmartRunWorkerCompletedEventArgs<TResult> e = new SmartRunWorkerCompletedEventArgs<TResult>(result, error);
                completed?.Invoke(navigator, e);
                if (e.NavigatorState != null && navigator != null && !navigator.IsDisposed)
                {
                    navigator.State = e.NavigatorState;
                }
            }
            catch (Exception ex)
            {
                ShowError(navigator, ex);
            }
        }

        private static void ShowError(Navigator navigator, Exception error)
        {
            if (navigator != null && !navigator.IsDisposed)
            {
                navigator.HandleError(error);
            }
            else
            {
                MessageBox.Show(error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
