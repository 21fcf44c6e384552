/*
 * Wraps a delegate as an input handler whose can-execute stream is fixed at construction.
 * ObservableCanExecute ignores the user model and returns the same stream for every row. Execute
 * only calls the delegate with the input and the row.
 */
using System;
using System.Reactive.Disposables;
using System.Windows;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public class GenericUserAction : IUserInputHandler
    {
        private readonly Action<UserInputInfo, IInteractiveUserVM> _executeDelegate;
        private readonly IObservable<bool> _observableCanExecute;

        public GenericUserAction(Action<UserInputInfo, IInteractiveUserVM> executeDelegate, IObservable<bool> observableCanExecute)
        {
            _executeDelegate = executeDelegate;
            _observableCanExecute = observableCanExecute;
        }

        public IObservable<bool> ObservableCanExecute(IRxUserModel userModel)
        {
            return _observableCanExecute;
        }

        public void Execute(UserInputInfo userInputInfo, IInteractiveUserVM user)
        {
            _executeDelegate(userInputInfo, user);
        }
    }
}
