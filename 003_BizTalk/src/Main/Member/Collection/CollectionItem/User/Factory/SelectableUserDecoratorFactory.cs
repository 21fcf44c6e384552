/*
 * Makes picker rows that may be selectable, removable or both. The factory is also the policy
 * those rows follow: it derives from UserVMPolicyPrototype and copies the rules of its private
 * prototype into itself. Every click on a row goes through OnItemClicked, which reads the row's
 * policy at that moment and either runs the policy's action for unavailable users or opens the
 * conversation. Whether a row starts already selected comes from the inherited PolicyAction.
 */
using System.Linq;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class SelectableUserDecoratorFactory : UserVMPolicyPrototype
    {
        private readonly IUserContext _userContext;

        /// <summary>
        /// Only a holder of rules: the constructor copies them into the factory itself, and rows
        /// get the factory as their policy, not this object.
        /// </summary>
        private IUserVMPolicy _userVMPolicy = new UserVMPolicyPrototype
        {
            WorkTimeTextRule = WorkTimeTextRuleFactory.Create(),
            VacationIconVisibilityRule = new VacationIconVisibilityRuleCommon(),
            FavoriteButtonVisibilityRule = new FavoriteButtonVisibilityRuleCommon(),
            UserDimRegisterRule = new DefineRxRule<bool>(m => m.RxSpaceType.Select(x => false)),
        };

        /// <summary>
        /// Set in the constructor, because its click handler uses the instance method
        /// OnItemClicked, which a field initializer cannot reference.
        /// </summary>
        private IInteractiveUserVMHandler _interactiveUserVMHandler;

        private ISelectableUserPolicy _selectableUserPolicy = new SelectableUserPolicyPrototype
        {
            SelectButtonDataTemplate = SelectableUserSelectButtonDataTemplateRuleFactory.Create()
        };

        private readonly bool _isSelectable;
        private readonly bool _isRemovable;
        /// <summary>
        /// One instance serves the clicks of every row this factory makes.
        /// </summary>
        private readonly IUserInputHandler _openConversation = new DefaultOpenConversationUserAction();

        /// <summary>
        /// The factory is the policy of its rows, with the rules above; rows of an unavailable
        /// factory are dimmed. The given factory is the one whose projection asks for the rows.
        /// </summary>
        public SelectableUserDecoratorFactory(IInteractiveUserVMFactory userVMFactory, bool isSelectable, bool isRemovable, bool isAvailable) : base(userVMFactory, null)
        {
            _userContext = UserContext.CurrentContext;
            _isSelectable = isSelectable;
            _isRemovable = isRemovable;

            // The cast holds because the field is built as a UserVMPolicyPrototype just above.
            var rules = (UserVMPolicyPrototype)_userVMPolicy;
            WorkTimeTextRule = rules.WorkTimeTextRule;
            VacationIconVisibilityRule = rules.VacationIconVisibilityRule;
            FavoriteButtonVisibilityRule = rules.FavoriteButtonVisibilityRule;
            // Only the dim rule depends on availability; the other three rules are the same either
            // way.
            UserDimRegisterRule = isAvailable ? rules.UserDimRegisterRule : new IsListBoxDimmedTrueRule();

            // Its can-execute stream is a constant true, so every click reaches OnItemClicked,
            // which makes the choice there.
            var itemClicked = new GenericUserAction(OnItemClicked, Observable.Return(true));
            // The profile image handlers and the context menu keep their defaults; only the two
            // clicks are replaced.
            _interactiveUserVMHandler = new InteractiveUserVMHandlerBuilder()
                .SetUserInputHandlerRules()
                .SetItemSingleClickedHandler(itemClicked)
                .SetItemDoubleClickedHandler(itemClicked)
                .Build();
        }

        /// <summary>
        /// The row of the user under this policy (or the clone of it that made the call), picked
        /// or removable as the factory says.
        /// </summary>
        public override IUserVM CreateUser(InteractiveUser user)
        {
            // All rows made here share this one policy object.
            IInteractiveUserVM userVM = new InteractiveUserVM(_userContext, user.ID, this, _interactiveUserVMHandler);
            // The order matters. When both flags are set, the removable decorator wraps the
            // selectable one and becomes the outermost layer, and that is the layer
            // InteractiveUserVM hands to its handlers. A missing PolicyAction counts as not
            // selected, because of the == true.
            if (_isSelectable)
                userVM = new SelectableUserDecorator(userVM, _selectableUserPolicy, PolicyAction?.IsAlreadySelected == true);
            if (_isRemovable)
                userVM = new RemovableUserDecorator(userVM, new RemoveExternalMemberUserAction());
            return userVM;
        }

        /// <summary>
        /// A click follows the row's policy as it is at the time: an unavailable action runs
        /// instead of opening the conversation.
        /// </summary>
        private void OnItemClicked(UserInputInfo userInputInfo, IInteractiveUserVM userVM)
        {
            // A row whose policy is not a UserVMPolicyPrototype, or that has no PolicyAction,
            // falls through to opening the conversation.
            var policyAction = (userVM.Policy as UserVMPolicyPrototype)?.PolicyAction;
            // ClickedAction returns a delegate for the row, which is then called with the input.
            if (policyAction != null && !policyAction.IsAvailable)
                policyAction.ClickedAction(userVM)(userInputInfo);
            else
                _openConversation.Execute(userInputInfo, userVM);
        }
    }
}
