/*
 * Builds an input handler from a delegate and a bool rule. Unlike GenericUserAction, it asks the
 * rule for each user model whether it can run, so each row gets its own stream. Execute calls the
 * delegate and does not consult the rule itself.
 */
using System;
using System.Reactive.Disposables;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public class GenericUserActionWithCanExecuteRule : IUserInputHandler
    {
        private readonly Action<UserInputInfo, IInteractiveUserVM> _executeDelegate;
        private readonly IUserRxRule<bool> _canExecuteRule;

        public GenericUserActionWithCanExecuteRule(Action<UserInputInfo, IInteractiveUserVM> executeDelegate, IUserRxRule<bool> canExecuteRule)
        {
            _executeDelegate = executeDelegate;
            _canExecuteRule = canExecuteRule;
        }

        public IObservable<bool> ObservableCanExecute(IRxUserModel userModel)
        {
            return _canExecuteRule.GetValueAsObservable(userModel);
        }

        public void Execute(UserInputInfo userInputInfo, IInteractiveUserVM user)
        {
            _executeDelegate(userInputInfo, user);
        }
    }
}
