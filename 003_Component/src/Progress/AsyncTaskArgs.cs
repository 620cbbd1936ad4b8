using System;
using System.Runtime.CompilerServices;

namespace Bid.Component.Progress
{
    public class AsyncTaskArgs : EventArgs
    {
        private object m_Argument;
        private object m_Result;
        private bool m_Cancel;

        public object Argument
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_Argument; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { this.m_Argument = value; }
        }
        public object Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_Result; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_Result = value; }
        }
        public bool Cancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_Cancel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_Cancel = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AsyncTaskArgs(object arg)
        {
            this.m_Cancel = false;
            this.Argument = arg;
        }
    }
}
