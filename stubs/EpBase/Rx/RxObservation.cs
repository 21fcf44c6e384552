// Stand-in for EpBase.Rx (an outside library that no registry serves): a property of an object as
// an observable, and reactive properties that follow an observable on a scheduler.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reactive.Concurrency;
using System.Reactive.Linq;

namespace EpBase.Rx
{
    /// <summary>
    /// A value of a property, and the object it was read from.
    /// </summary>
    public class ObservedChange<TSender, TValue>
    {
        public ObservedChange(TSender sender, TValue value)
        {
            Sender = sender;
            Value = value;
        }

        public TSender Sender { get; }
        public TValue Value { get; }
    }

    public static class RxObservationExtensions
    {
        /// <summary>
        /// The property's current value on subscription, then its value each time the object
        /// says that it changed.
        /// </summary>
        public static IObservable<ObservedChange<TSender, TValue>> ObservableForProperty<TSender, TValue>(this TSender sender, Expression<Func<TSender, TValue>> property)
            where TSender : INotifyPropertyChanged
        {
            var name = ((MemberExpression)property.Body).Member.Name;
            var getter = property.Compile();
            return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => sender.PropertyChanged += h, h => sender.PropertyChanged -= h)
                .Where(e => string.IsNullOrEmpty(e.EventArgs.PropertyName) || e.EventArgs.PropertyName == name)
                .Select(_ => new ObservedChange<TSender, TValue>(sender, getter(sender)))
                .StartWith(Scheduler.Immediate, new ObservedChange<TSender, TValue>(sender, getter(sender)));
        }

        /// <summary>
        /// A read-only property holding the last value of the source, taken on the scheduler.
        /// </summary>
        public static IRxReadOnlyProperty<T> ToReadOnlyReactivePropertySlim<T>(this IObservable<T> source, IScheduler eventScheduler)
        {
            return new RxReadOnlyProperty<T>(source.ObserveOn(eventScheduler), default(T));
        }

        /// <summary>
        /// A property holding the last value of the source, taken on the scheduler, until it is
        /// set otherwise.
        /// </summary>
        public static IRxProperty<T> ToReactivePropertySlim<T>(this IObservable<T> source, IScheduler eventScheduler)
        {
            return new RxSourcedProperty<T>(source.ObserveOn(eventScheduler));
        }
    }

    internal sealed class RxSourcedProperty<T> : IRxProperty<T>
    {
        private readonly RxProperty<T> _property = new RxProperty<T>();
        private readonly IDisposable _source;

        public RxSourcedProperty(IObservable<T> source)
        {
            _property.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
            _source = source.Subscribe(v => _property.Value = v);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _property.Value; }
            set { _property.Value = value; }
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _property.Subscribe(observer);
        }

        public void Dispose()
        {
            _source.Dispose();
            _property.Dispose();
        }
    }
}
