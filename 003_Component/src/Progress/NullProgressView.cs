using System;

namespace Bid.Component.Progress
{
    /// <summary>
    /// 不显示进度的视图，后台任务没有指定视图时使用
    /// </summary>
    public class NullProgressView : IProgressView
    {
        public static readonly NullProgressView View = new NullProgressView();

        public void Started(BackgroundTask task, AsyncTaskArgs args)
        {
        }

        public void ProgressChanged(int percent, object data)
        {
        }

        public void Completed(bool cancelled, object result, Exception error)
        {
        }
    }
}
