using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bid.Component.Progress;
using Xunit;

namespace Bid.Tests
{
    public class ComponentTests
    {
        //记录后台任务发给视图的通知
        class RecordingView : IProgressView
        {
            public List<int> Percents = new List<int>();
            public bool Cancelled;
            public Exception Error;
            public object Result;
            public ManualResetEvent Done = new ManualResetEvent(false);

            public void Started(BackgroundTask task, AsyncTaskArgs args) { }
            public void ProgressChanged(int percent, object data) { lock (Percents) Percents.Add(percent); }
            public void Completed(bool cancelled, object result, Exception error)
            {
                Cancelled = cancelled; Result = result; Error = error; Done.Set();
            }
        }

        static RecordingView RunTask(TaskHandle handler)
        {
            RecordingView view = new RecordingView();
            new BackgroundTask(handler, view).RunAsync("arg");
            Assert.True(view.Done.WaitOne(20000));
            return view;
        }

        [Fact]
        public void BackgroundTask_StepsReachHundredAndReturnResult()
        {
            RecordingView view = RunTask((task, args) =>
            {
                task.SetMax(4, null);
                for (int i = 0; i < 4; i++)
                    task.Step(null);
                args.Result = args.Argument + "-done";
            });
            Thread.Sleep(200);
            Assert.Contains(100, view.Percents);
            Assert.Equal("arg-done", view.Result);
            Assert.False(view.Cancelled);
            Assert.Null(view.Error);
        }

        [Fact]
        public void BackgroundTask_ReportsErrorAndCancel()
        {
            RecordingView failed = RunTask((task, args) => { throw new InvalidOperationException("坏了"); });
            Assert.Equal("坏了", failed.Error.Message);

            RecordingView cancelled = RunTask((task, args) => { args.Cancel = true; });
            Assert.True(cancelled.Cancelled);
        }
    
        [Fact]
        public void ProgressDialog_CountsToHundredAndClosesItself()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ProgressDialog dialog = new ProgressDialog();
            dialog.Show();
            new BackgroundTask((task, args) =>
            {
                for (int i = 1; i <= 4; i++)
                    task.ReportProgress(i * 25, "第" + i + "步");
            }, dialog).RunAsync(null);

            DateTime end = DateTime.Now.AddSeconds(20);
            while (dialog.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.False(dialog.Visible);
            UserProcessBar bar = (UserProcessBar)typeof(ProgressDialog).GetField("userProcessBar1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            Assert.Equal(100, bar.Value);
            Assert.Equal("文件打开成功，稍后将自动关闭窗口。", dialog.lblMsg.Text);
        }
    }
}
