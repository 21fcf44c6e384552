/*
 * Builds interactive user rows by user id. A subscriber to userProjectAction may supply the row.
 * Otherwise the factory makes an InteractiveUserVM from its user context, one policy object and
 * one handler set. The policy and the handler set are made once per factory and handed to every
 * row it makes, so all its rows share them. The policy's dim-register rule maps every space-type
 * value to false.
 */
using System;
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

        private IUserVMPolicy _userVMPolicy = new UserVMPolicyPrototype()
        {
            FavoriteButtonVisibilityRule = new FavoriteButtonVisibilityRuleCommon(),
            UserDimRegisterRule = new DefineRxRule<bool>(x => x.RxSpaceType.Select(y => false)),
        };

        /// <summary>
        /// The handler set holds the builder's defaults: single and double click open the
        /// conversation, profile image click and key down open the profile, and the common context
        /// menu handles right clicks.
        /// </summary>
        private IInteractiveUserVMHandler _interactiveUserVMHandler = new InteractiveUserVMHandlerBuilder()
            .SetUserInputHandlerRules()
            .Build();

        public InteractiveUserVMFactory(IUserContext userContext)
        {
            _userContext = userContext;
        }

        /// <summary>
        /// Uses the current user context; the chained constructor runs first and stores it.
        /// </summary>
        public InteractiveUserVMFactory() : this(UserContext.CurrentContext)
        {
        }

        /// <summary>
        /// Hands the making of a row to whoever projects the users, such as a picker that keeps
        /// its own rows.
        /// </summary>
        public event Func<InteractiveUser, IUserVM> userProjectAction;

        /// <summary>
        /// The row the projection gives for the user, or this factory's own row when none is set.
        /// </summary>
        public IInteractiveUserVM Create(long userId)
        {
            // With several subscribers only the last one's return value counts, and a result that
            // is not an IInteractiveUserVM counts as none, so the factory's own row is made.
            var projected = userProjectAction?.Invoke(new InteractiveUser(userId)) as IInteractiveUserVM;
            return projected ?? new InteractiveUserVM(_userContext, userId, _userVMPolicy, _interactiveUserVMHandler);
        }
    }
}
