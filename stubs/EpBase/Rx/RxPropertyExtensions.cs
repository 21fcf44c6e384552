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
        /// Follows the inner property chosen from the current value of the outer one, switching
        /// whenever the outer value changes.
        /// </summary>
        public static IRxReadOnlyProperty<TResult> SelectRxProperty<T, TResult>(this IRxReadOnlyProperty<T> source, Func<T, IRxReadOnlyProperty<TResult>> selector)
        {
            var inner = source.Select(v => v == null ? Observable.Return(default(TResult)) : (IObservable<TResult>)selector(v)).Switch();
            var current = source.Value == null ? default(TResult) : selector(source.Value).Value;
            return new RxReadOnlyProperty<TResult>(inner, current);
        }

        public static T AddTo<T>(this T disposable, CompositeDisposable disposables) where T : IDisposable
        {
            disposables.Add(disposable);
            return disposable;
        }
    }
}
