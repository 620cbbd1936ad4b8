/*
 * Starts a BackgroundTask that shows progress through a FormProgressView of ProgressDialog and
 * reports 10 to 100 percent with two-second pauses. RunAsync returns at once, leaving the dialog
 * to follow the worker.
 */
using System.Threading;
using Bid.Component.Progress;
namespace Bid.Component.Progress
{
    public class BackgroundTaskDemo
    {
        public void Run()
        {
            new Bid.Component.Progress.BackgroundTask
            {
                ProgressView = new FormProgressView<ProgressDialog>(),
                TaskHandler = (task, args) =>
                {
                    // The one-argument overload passes null state; later calls pass an empty
                    // string.
                    task.ReportProgress(10);
                    Thread.Sleep(2000);
                    task.ReportProgress(20, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(30, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(40, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(50, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(60, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(70, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(80, "");
                    Thread.Sleep(2000);
                    task.ReportProgress(90, "");
                    Thread.Sleep(2000);
                    // Nine pauses make the run last about 18 seconds, plus the one-second delay
                    // before Completed; CancellationPending is never read here.
                    task.ReportProgress(100, "");
                }
            }
                .RunAsync(null);
        }
    }
}
