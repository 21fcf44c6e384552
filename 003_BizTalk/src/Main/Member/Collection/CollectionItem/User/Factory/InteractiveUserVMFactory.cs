using System.Linq;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class InteractiveUserVMFactory : IInteractiveUserVMFactory
    {
        private readonly IUserContext _userContext;

        /// <summary>
        /// The dim rule maps every space-type emission to false, so this rule never dims items,
        /// though it still emits on each space-type change.
        /// </summary>
        private IUserVMPolicy _userVMPolicy = new UserVMPolicyPrototype()
        {
            FavoriteButtonVisibilityRule = new FavoriteButtonVisibilityRuleCommon(),
            UserDimRegisterRule = new DefineRxRule<bool>(x => x.RxSpaceType.Select(y => false)),
        };

        private IInteractiveUserVMHandler _interactiveUserVMHandler = new InteractiveUserVMHandlerBuilder()
            .SetUserInputHandlerRules()
            .Build();

        public InteractiveUserVMFactory(IUserContext userContext)
        {
            _userContext = userContext;
        }

        public IInteractiveUserVM Create(long userId)
        {
            return new InteractiveUserVM(_userContext, userId, _userVMPolicy, _interactiveUserVMHandler);
        }
    }
}
