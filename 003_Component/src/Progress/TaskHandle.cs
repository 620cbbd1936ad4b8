/*
 * Delegate for handlers that receive the BackgroundTask and its AsyncTaskArgs.
 */
using System;

namespace Bid.Component.Progress
{
    public delegate void TaskHandle( BackgroundTask sender, AsyncTaskArgs args );
}
