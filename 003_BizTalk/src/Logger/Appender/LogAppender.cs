using System.Collections.Concurrent;
using log4net.Core;

namespace BizTalk.Logger.Appender
{
    /// <summary>
    /// The only way log4net output reaches LogVM. Events wait in a queue until the UI timer takes
    /// them.
    /// </summary>
    public class LogAppender : log4net.Appender.AppenderSkeleton
    {
        /// <summary>
        /// A concurrent queue, because Append runs on whatever thread logs and TryDequeue runs on
        /// the UI thread.
        /// </summary>
        private ConcurrentQueue<LogItem> _events;
        private LogVM _logVM;

        public LogAppender(LogVM logVM)
        {
            _logVM = logVM;
            _events = new ConcurrentQueue<LogItem>();
        }

        /// <summary>
        /// Called on the logging thread; the item waits in the queue until its LogVM takes it.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            _events.Enqueue(new LogItem(loggingEvent));
        }

        /// <summary>
        /// Takes the oldest queued item.
        /// </summary>
        public bool TryDequeue(out LogItem logItem)
        {
            return _events.TryDequeue(out logItem);
        }
    }
}
