// Stand-in for EpBase.Rx (an outside library that no registry serves): conversions from
// observables to reactive properties, and disposal bags.
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace EpBase.Rx
{
    public static class RxPropertyExtensions
    {
        public static IRxReadOnlyProperty<T> ToRxReadOnlyProperty<T>(this IObservable<T> source, T initialValue)
        {
            return new RxReadOnlyProperty<T>(source, initialValue);
        }

        /// <summary>
        /// Follows the inner stream chosen from the current value of the outer property, switching
        /// whenever the outer value changes.
        /// </summary>
        public static IRxReadOnlyProperty<TResult> SelectRxProperty<T, TResult>(this IRxReadOnlyProperty<T> source, Func<T, IObservable<TResult>> selector)
        {
            var inner = source.Select(v => v == null ? Observable.Return(default(TResult)) : selector(v)).Switch();
            return new RxReadOnlyProperty<TResult>(inner, default(TResult));
        }

        public static T AddTo<T>(this T disposable, CompositeDisposable disposables) where T : IDisposable
        {
            disposables.Add(disposable);
            return disposable;
        }

        /// <summary>
        /// Hands the handler the previous and the new value: first the current value as both, then
        /// each change. Null values, which stand for none yet, are passed over.
        /// </summary>
        public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T, T> onNext) where T : class
        {
            T previous = null;
            return source.Where(v => v != null).Subscribe(v =>
            {
                var last = previous ?? v;
                previous = v;
                onNext(last, v);
            });
        }
    }
}
