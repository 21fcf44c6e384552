// Stand-in for EpBase.Rx (an outside library that no registry serves): reactive properties on
// System.Reactive. A property keeps its current value, raises PropertyChanged("Value") when it
// changes, and hands the current value and every later one to its subscribers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Subjects;

namespace EpBase.Rx
{
    public interface IRxReadOnlyProperty<out T> : IObservable<T>, INotifyPropertyChanged, IDisposable
    {
        T Value { get; }
    }

    public interface IRxProperty<T> : IRxReadOnlyProperty<T>
    {
        new T Value { get; set; }
    }

    public class RxProperty<T> : IRxProperty<T>
    {
        private readonly BehaviorSubject<T> _subject;

        public RxProperty() : this(default(T))
        {
        }

        public RxProperty(T initialValue)
        {
            _subject = new BehaviorSubject<T>(initialValue);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _subject.Value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_subject.Value, value))
                    return;
                _subject.OnNext(value);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public T CurrentValue
        {
            get { return Value; }
            set { Value = value; }
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _subject.Subscribe(observer);
        }

        public void Dispose()
        {
            _subject.OnCompleted();
            _subject.Dispose();
        }
    }

    /// <summary>
    /// Read-only property fed by a source observable; it starts with the given value and follows
    /// the source until disposed.
    /// </summary>
    internal sealed class RxReadOnlyProperty<T> : IRxReadOnlyProperty<T>
    {
        private readonly RxProperty<T> _property;
        private readonly IDisposable _source;

        public RxReadOnlyProperty(IObservable<T> source, T initialValue)
        {
            _property = new RxProperty<T>(initialValue);
            _property.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
            _source = source.Subscribe(v => _property.Value = v);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value => _property.Value;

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
