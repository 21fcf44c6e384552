using System.Collections.Concurrent;

namespace BizTalk.Logger.Appender
{
    public class LogAppender : log4net.Appender.AppenderSkeleton
    {
        private ConcurrentQueue<LogItem> _events;
        private LogVM _logVM;
    }
}
