/*
 * Callbacks for showing a background task's start, its percent progress and its completion,
 * cancellation or error.
 */
using System;

namespace Bid.Component.Progress
{
    public interface IProgressView
    {
        void Started( BackgroundTask task, AsyncTaskArgs args );

        void ProgressChanged(int percent, object data);

        void Completed(bool cancelled, object result, Exception error);
    }
}
