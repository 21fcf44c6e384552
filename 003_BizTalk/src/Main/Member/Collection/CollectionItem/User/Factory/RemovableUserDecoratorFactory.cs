/*
 * Makes rows for picked users by wrapping an InteractiveUserVM in a RemovableUserDecorator. Every
 * input on the row runs RemoveExternalMemberUserAction: single or double click, and profile image
 * click or key. The remove button runs a handler that starts the row's timing log and then raises
 * its remove event. The policy, the handler set and the remove handler are made once per factory
 * and shared by all its rows.
 */
using System.Linq;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class RemovableUserDecoratorFactory
    {
        private readonly IUserContext _userContext;

        private IUserVMPolicy _userVMPolicy = new UserVMPolicyPrototype
        {
            FavoriteButtonVisibilityRule = new FavoriteButtonVisibilityRuleCommon(),
            UserDimRegisterRule = new DefineRxRule<bool>(m => m.RxSpaceType.Select(x => false)),
        };

        /// <summary>
        /// SetUserInputHandlerRules leaves the common context menu in place, and the four calls
        /// after it replace every other handler.
        /// </summary>
        private IInteractiveUserVMHandler _interactiveUserVMHandler = new InteractiveUserVMHandlerBuilder()
            .SetUserInputHandlerRules()
            .SetItemSingleClickedHandler(new RemoveExternalMemberUserAction())
            .SetItemDoubleClickedHandler(new RemoveExternalMemberUserAction())
            .SetItemProfileImageClicked(new RemoveExternalMemberUserAction())
            .SetItemProfileImageKeyDown(new RemoveExternalMemberUserAction())
            .Build();

        /// <summary>
        /// The timer starts before the event is raised, and the row writes its log after the
        /// event's handlers return, so the log measures how long those handlers took.
        /// </summary>
        private IUserInputHandler _itemRemoveButtonClickedHandler = new GenericUserActionWithCanExecuteRule((info, userVM) =>
            {
                userVM.StartRxTimePerfLog();

                userVM.RaiseItemRemoveButtonClickedAction(info.SourceWindow);
            },
            new DefineRxRule<bool>(m => Observable.Return(true)));

        public RemovableUserDecoratorFactory()
        {
            _userContext = UserContext.CurrentContext;
        }

        /// <summary>
        /// The row of a picked user, with its remove button.
        /// </summary>
        public IUserVM CreateUser(IAugmentedItemPickItem item)
        {
            // item.getID gives the picked user's id, and the row uses the context taken when the
            // factory was made.
            var userVM = new InteractiveUserVM(_userContext, item.getID, _userVMPolicy, _interactiveUserVMHandler);
            return new RemovableUserDecorator(userVM, _itemRemoveButtonClickedHandler);
        }
    }
}
