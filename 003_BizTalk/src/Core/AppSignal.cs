using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace BizTalk.Core
{
    /// <summary>
    /// Hands each signal published to the handlers subscribed to its type, in the order they
    /// subscribed; a handler subscribed on the UI thread runs there.
    /// </summary>
    public class AppSignal
    {
        private readonly Subject<object> _signals = new Subject<object>();

        public IDisposable SubscribeEvent<T>(Action<T> handler)
        {
            var uiContext = System.Threading.SynchronizationContext.Current as System.Windows.Threading.DispatcherSynchronizationContext;
            return _signals.OfType<T>().Subscribe(signal =>
            {
                if (uiContext == null)
                    handler(signal);
                else
                    uiContext.Post(_ => handler(signal), null);
            });
        }

        public void Publish<T>(T signal)
        {
            _signals.OnNext(signal);
        }
    }
}
