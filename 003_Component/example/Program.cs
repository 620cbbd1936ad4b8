using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Bid.Component;
using Bid.Component.Progress;

namespace Bid.Component.Example
{
    /// <summary>
    /// Bid.Component 示例：后台任务的进度窗口、等待窗口(完成、出错、取消)，以及图片按钮和两种进度条
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Bid.Component 示例";
            form.ClientSize = new Size(420, 220);

            ImageButton imageButton = new ImageButton();
            imageButton.Text = "图片按钮";
            imageButton.Location = new Point(20, 20);
            imageButton.Size = new Size(90, 28);
            UserProcessBar userBar = new UserProcessBar();
            userBar.Location = new Point(20, 70);
            gprogressbar gBar = new gprogressbar();
            gBar.Location = new Point(20, 110);
            gBar.Size = new Size(363, 21);
            gBar.Max = 100;
            gBar.Step = 5;
            gBar.ForeColor = Color.SteelBlue;
            gBar.Rate = true;
            Label status = new Label();
            status.Location = new Point(20, 150);
            status.Size = new Size(380, 60);
            form.Controls.AddRange(new Control[] { imageButton, userBar, gBar, status });

            //两种进度条一起走
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                userBar.Value = (userBar.Value + 5) % 105;
                gBar.PerformStep();
                if (gBar.Value >= gBar.Max)
                    gBar.Value = 0;
            };
            timer.Start();

            form.Shown += delegate
            {
                status.Text = "进度窗口：BackgroundTaskDemo 从 10% 到 100%";
                new BackgroundTaskDemo().Run();
            };
            imageButton.Click += delegate
            {
                status.Text = "等待窗口：完成后出现确定按钮；接着一个出错的任务和一个取消的任务";
                RunWaitTask("正在处理，请稍候……", (task, args) => { Thread.Sleep(1500); task.ReportProgress(100, "处理完成"); }, () =>
                    RunWaitTask("出错的任务", (task, args) => { throw new InvalidOperationException("数据文件不存在"); }, () =>
                        RunWaitTask("取消的任务", (task, args) => { args.Cancel = true; }, null)));
            };
            Application.Run(form);
        }

        //在等待窗口中运行一个任务，完成时在控制台写出结果，窗口关闭后运行下一个
        static void RunWaitTask(string message, TaskHandle handler, MethodInvoker next)
        {
            BackgroundTask task = new BackgroundTask();
            FormProgressView<WaitDialog> view = new FormProgressView<WaitDialog>();
            view.View.Text = message;
            if (next != null)
                view.View.FormClosed += delegate { next(); };
            task.ProgressView = view;
            task.TaskHandler = (t, args) =>
            {
                try
                {
                    handler(t, args);
                    Console.WriteLine(message + "：" + (args.Cancel ? "已取消" : "已完成"));
                }
                catch (Exception e)
                {
                    Console.WriteLine(message + "：出错 " + e.Message);
                    throw;
                }
            };
            task.RunAsync(message);
        }
    }
}
