// Stand-in for EpBase.Rx (an outside library that no registry serves): commands that run an
// action, can be switched on and off by an observable condition, and report each execution.
using System;
using System.Reactive.Subjects;
using System.Windows.Input;

namespace EpBase.Rx
{
    public class RxCommand<T> : ICommand, IObservable<T>, IDisposable
    {
        private readonly Action<T> _execute;
        private readonly Subject<T> _executed = new Subject<T>();
        private readonly IDisposable _canExecuteSubscription;
        private bool _canExecute = true;

        public RxCommand(Action<T> execute) : this(null, execute)
        {
        }

        public RxCommand(IObservable<bool> canExecuteSource, Action<T> execute)
        {
            _execute = execute;
            if (canExecuteSource != null)
                _canExecuteSubscription = canExecuteSource.Subscribe(v =>
                {
                    _canExecute = v;
                    CanExecuteChanged?.Invoke(this, EventArgs.Empty);
                });
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public void Execute(object parameter)
        {
            if (!_canExecute)
                return;
            var value = parameter is T t ? t : default(T);
            _execute?.Invoke(value);
            _executed.OnNext(value);
        }

        public IDisposable Subscribe(IObserver<T> observer)
        {
            return _executed.Subscribe(observer);
        }

        public void Dispose()
        {
            _canExecuteSubscription?.Dispose();
            _executed.OnCompleted();
            _executed.Dispose();
        }
    }

    public class RxCommand : RxCommand<object>
    {
        public RxCommand(Action execute) : base(_ => execute())
        {
        }

        public RxCommand(IObservable<bool> canExecuteSource, Action execute) : base(canExecuteSource, _ => execute())
        {
        }
    }
}
