using System;

namespace Bid.Common.Helper
{
    /// <summary>
    /// 日志：写入 log4net
    /// </summary>
    public class LogHelper
    {
        public static void WriteLog(string info, Exception ex)
        {
            log4net.ILog log = log4net.LogManager.GetLogger(info);
            log.Error(info, ex);
        }
    }
}
