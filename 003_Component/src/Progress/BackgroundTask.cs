/*
 * Runs a caller-supplied TaskHandle on a new background thread and forwards start, progress and
 * completion notices to an IProgressView. InternalRun captures the caller's
 * SynchronizationContext, and each notice is posted through it when present or queued on the
 * thread pool otherwise. The running and cancelRequested flags are set under lockObject by
 * InternalRun and TryCancel, and the worker clears running when the handler returns or throws. The
 * handler reports progress with ReportProgress percentages or with SetMax followed by Step, and
 * can poll CancellationPending.
 */
using System;
using System.Threading;
namespace Bid.Component.Progress
{
    public class BackgroundTask
    {
        /// <summary>
        /// Called on the worker thread with this task and an AsyncTaskArgs wrapping the run
        /// argument; Run and RunAsync throw if it is null.
        /// </summary>
        public TaskHandle TaskHandler
        {
            get;
            set;
        }

        private IProgressView progress;
        public IProgressView ProgressView
        {
            get
            {
                return progress;
            }
            // Null is replaced by NullProgressView.View so the posting code can call the view
            // without null checks.
            set
            {
                if (value == null)
                    progress = NullProgressView.View;
                else
                    progress = value;
            }
        }

        private bool cancelRequested = false;
        public bool CancellationPending
        {
            get
            {
                return cancelRequested;
            }
        }

        private bool running = false;
        public bool IsRunning
        {
            get
            {
                return running;
            }
        }

        /// <summary>
        /// Step reports current * 100 / _Max; _Max starts at 1 and must stay above zero for that
        /// division.
        /// </summary>
        private int _Max;
        private int current;

        public BackgroundTask()
        {
            progress = NullProgressView.View;
            lockObject = new object();
            _Max = 1;
            running = false;
        }
        public BackgroundTask(TaskHandle task, IProgressView progressView)
        {
            progress = NullProgressView.View;
            lockObject = new object();
            _Max = 1;
            running = false;
            TaskHandler = task;
            ProgressView = progressView;
        }

        public void Run(object argument)
        {
			// A timeout of -1 makes Join wait without limit; Completed is still only posted, so on
			// a UI context it runs after Run returns and messages are pumped.
			InternalRun(argument, true, -1);
        }
        public void RunAsync(object argument)
        {
			// With wait false the Join is skipped, so the zero timeout is unused and the call
			// returns once the thread starts.
			InternalRun(argument, false, 0);
        }
        private object lockObject;
        SynchronizationContext syncContext;
        Thread workerThread;
        private void InternalRun(object argument, bool wait, int milliseconds)
        {
            // Checking and setting running in one lock stops two concurrent calls from both
            // starting a worker.
            lock (lockObject)
            {
                if (IsRunning)
                {
                    throw new InvalidOperationException("Task is already running");
                }
                else
                {
                    running = true;
                    cancelRequested = false;
                }
            }
            if (TaskHandler == null)
            {
                throw new InvalidOperationException("TaskCallback not set");
            }
            // On a WinForms UI thread this is the form's context, so view calls land on the UI
            // thread; on a plain thread it is null.
            syncContext = SynchronizationContext.Current;
            workerThread = new Thread(DoWork);
            workerThread.IsBackground = true;
            workerThread.Start(argument);
            if (wait)
            {
                workerThread.Join(milliseconds);
            }
        }
        private void DoWork(object arg)
        {
            AsyncTaskArgs args = new AsyncTaskArgs(arg);
            bool canceled = false;
            Exception error = null;
            try
            {
                SendProgressStart(args);
                TaskHandler(this, args);
                // On a normal return only the handler's args.Cancel decides cancellation;
                // CancellationPending is consulted only when the handler throws.
                canceled = args.Cancel;
            }
            catch (ThreadAbortException e)
            {
                // Raised by Cancel's Abort; ResetAbort stops the runtime re-raising it, so finally
                // runs and Completed is posted with the exception as error.
                canceled = CancellationPending;
                error = e;
                Thread.ResetAbort();
            }
            catch (Exception e)
            {
                canceled = CancellationPending;
                error = e;
            }
            finally
            {
                // Cleared before the pause, so IsRunning reads false and a new run may start up to
                // a second before Completed reaches the view.
                running = false;
                workerThread = null;
                
                // Every Completed notice arrives at least one second after the handler ends.
                Thread.Sleep(1000);
                SendProgressCompleted(canceled, args.Result, error);
            }
        }

        private void SendProgressStart(AsyncTaskArgs args)
        {
            if (syncContext != null)
            {
                syncContext.Post((arg) =>
                {
                    ProgressView.Started(this, args);
                }, null);
            }
            else
            {
                ThreadPool.QueueUserWorkItem((arg) =>
                {
                    ProgressView.Started(this, args);
                }, null);
            }
        }

        private void SendProgressCompleted(bool canceled, object result, Exception error)
        {
            if (syncContext != null)
            {
                syncContext.Post((arg) =>
                {
                    ProgressView.Completed(canceled, result, error);
                }, null);
            }
            else
            {
                ThreadPool.QueueUserWorkItem((arg) =>
                {
                    ProgressView.Completed(canceled, result, error);
                }, null);
            }
        }
        public void SetMax(int max, object state)
        {
            this._Max = max;
            // Resets the count and posts 0 percent with the given state.
            this.current = 0;
            if (syncContext != null)
            {
                syncContext.Post((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, 0);
            }
            else
            {
                ThreadPool.QueueUserWorkItem((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, 0);
            }
        }
        public void Step(object state)
        {
            // Integer division truncates: after SetMax(3), three steps post 33, 66 and 100.
            this.current++;
            if (syncContext != null)
            {
                syncContext.Post((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, (current * 100 / _Max));
            }
            else
            {
                ThreadPool.QueueUserWorkItem((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, (current * 100 / _Max));
            }
        }

        public void ReportProgress(int percent)
        {
            ReportProgress(percent, null);
        }
        public void ReportProgress(int percent, object state)
        {
            if (syncContext != null)
            {
                // The percent is boxed as the post state and unboxed in the callback; no range
                // check is applied.
                syncContext.Post((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, percent);
            }
            else
            {
                ThreadPool.QueueUserWorkItem((perc) =>
                {
                    int p = (int)perc;
                    ProgressView.ProgressChanged(p, state);
                }, percent);
            }
        }

        public void TryCancel()
        {
            lock (lockObject)
            {
                if (IsRunning == false)
                {
                    throw new InvalidOperationException("Task was not running");
                }
                // Only sets the flag; the handler must poll CancellationPending to stop, and
                // calling this when idle throws.
                cancelRequested = true;
            }
        }

        public void Cancel()
        {
			TryCancel();
			// Follows the flag with a thread abort, which DoWork turns into a canceled Completed
			// notice.
			workerThread.Abort();
        }
    }
}
