using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace BizTalk.Core
{
    /// <summary>
    /// Hands each signal published to the handlers subscribed to its type, in the order they
    /// subscribed.
    /// </summary>
    public class AppSignal
    {
        private readonly Subject<object> _signals = new Subject<object>();

        public IDisposable SubscribeEvent<T>(Action<T> handler)
        {
            return _signals.OfType<T>().Subscribe(handler);
        }

        public void Publish<T>(T signal)
        {
            _signals.OnNext(signal);
        }
    }
}
