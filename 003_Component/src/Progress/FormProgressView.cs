using System;
using System.Windows.Forms;

namespace Bid.Component.Progress
{
	/// <summary>
	/// 表单处理进度界面
	/// </summary>
	/// <typeparam name="TFORM">表单类型</typeparam>
	public class FormProgressView<TFORM> : IProgressView
		where TFORM : Form, IProgressView, new()
	{
        /// <summary>
        /// 表单实例锁
        /// </summary>
		private readonly object formInstLock = new object();

		#region
        /// <summary>
        /// 表单实例
        /// </summary>
		private TFORM _form;
		/// <summary>
		/// 表单实例
		/// </summary>
		public TFORM View
		{
			// The form is created lazily on first access and is shared by every later call until
			// the FormClosed handler clears it.
			get
			{
                // 双倍锁法(Double-Check Locking)，详细说明参见：
                // http://en.wikipedia.org/wiki/Double-checked_locking#Usage_in_C.23
                // ===============================================================
				if (_form == null)
				{
					lock (formInstLock)
					{
						// Checked again inside the lock because another thread may have created
						// the form while this one waited.
						if (_form == null)
						{
							var form = new TFORM();
					        // After an auto-shown modal form closes, the instance is kept. In
					        // every other case the next View access builds a new form.
					        form.FormClosed += (o, e) =>
							    {
							        if (_autoShowOnStart)
							        {
							            if (!_isModal) _form = null;
							        }
							        else
										_form = null;
							    };
							// Published only after the handler is attached, so no caller ever gets
							// a form without it.
							_form = form;
						}
					}
				}
				return _form;
			}
		}
		#endregion

		#region IProgressView 成员
		/// <summary>
        /// 任务开始时是否自动显示窗口
		/// </summary>
		private bool _autoShowOnStart = true;
		/// <summary>
		/// 任务开始时是否自动显示窗口
		/// </summary>
		public bool AutoShowOnStart
		{
			get { return _autoShowOnStart; }
		}

        /// <summary>
        /// 窗口是否为模式对话框
        /// </summary>
		private bool _isModal = false;
		/// <summary>
		/// 窗口是否为模式对话框
		/// </summary>
		public bool IsModal
		{
			get { return _isModal; }
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public FormProgressView() 
			: this(true, false) { }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="autoShowOnStart">任务开始时是否自动显示窗口</param>
		/// <param name="isModal">窗口是否为模式对话框</param>
		public FormProgressView(bool autoShowOnStart, bool isModal)
		{
			_autoShowOnStart = autoShowOnStart;
			_isModal = isModal;
		}

        /// <summary>
        /// 任务开始处理
        /// </summary>
        /// <param name="task">任务</param>
        /// <param name="args">任务参数</param>
        public void Started(BackgroundTask task, AsyncTaskArgs args)
        {
            // The form receives the task before it is shown, so it already holds the task state
            // when it first appears.
            View.Started(task, args);
            
            // When auto-show is off, the caller must show View itself.
            if (_autoShowOnStart)
            {
                if (_isModal)
                    View.ShowDialog();                    
                else
                    View.Show();
            }
        }

        /// <summary>
        /// 任务处理进度改变
        /// </summary>
        /// <param name="percent">处理进度百分比</param>
        /// <param name="data">额外信息</param>
        public void ProgressChanged(int percent, object data)
        {
            View.ProgressChanged(percent, data);
		}

        /// <summary>
        /// 任务处理完成
        /// </summary>
        /// <param name="cancelled">是否取消操作</param>
        /// <param name="result">获取异步任务返回值</param>
        /// <param name="error">获取可能异步任务发生的错误</param>
        public void Completed(bool cancelled, object result, Exception error)
        {
            View.Completed(cancelled, result, error);
		}
		#endregion
	}

}
