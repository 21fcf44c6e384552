using System;
using System.Threading.Tasks;

namespace BizTalk.Core
{
    /// <summary>
    /// The job servers that requests run on.
    /// </summary>
    public class JobManager
    {
        public JobServer MainJobServer { get; } = new JobServer();
    }

    /// <summary>
    /// Runs its jobs one after another, away from the caller's thread.
    /// </summary>
    public class JobServer
    {
        private readonly object _lock = new object();
        private Task _last = Task.CompletedTask;

        /// <summary>
        /// Queues the job after those queued before; the task ends when the job has run.
        /// </summary>
        public Task Enqueue(Action job)
        {
            lock (_lock)
            {
                _last = _last.ContinueWith(_ => job(), TaskScheduler.Default);
                return _last;
            }
        }
    }
}
