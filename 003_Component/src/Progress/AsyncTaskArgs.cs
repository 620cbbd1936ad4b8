/*
 * Event data for an asynchronous task. It carries an argument fixed when the object is built, plus
 * a result slot and a cancel flag that any holder can overwrite.
 */
using System;

namespace Bid.Component.Progress
{
    public class AsyncTaskArgs : EventArgs
    {
        private object m_Argument;
        private object m_Result;
        private bool m_Cancel;

        public object Argument
        {
            get { return this.m_Argument; }
            private set { this.m_Argument = value; }
        }
        public object Result
        {
            get { return this.m_Result; }
            set { this.m_Result = value; }
        }
        public bool Cancel
        {
            get { return this.m_Cancel; }
            set { this.m_Cancel = value; }
        }
        public AsyncTaskArgs(object arg)
        {
            // Cancel starts out false. Argument has a private setter, so the constructor is the
            // only place that gives it a value.
            this.m_Cancel = false;
            this.Argument = arg;
        }
    }
}
