/*
 * Declares a logger contract: Start takes a message and an integer count, Step takes a message,
 * Finish takes nothing, ShowMessage shows text.
 */
using Bid.Bidder.Data;

namespace Bid.Bidder.Helper
{
    /// <summary>
    /// 日志记录接口
    /// </summary>
    public interface ILogger
    {
        void Start(string msg, int count);

        void Step(string msg);

        void Finish();

        void ShowMessage(string msg);
    }
}
