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
    public class SelectableUserDecoratorFactory
    {
        private readonly IUserContext _userContext;

        /// <summary>
        /// Selectable items add work-time text and the vacation icon on top of the shared favourite
        /// and dim rules. The dim rule again always gives false.
        /// </summary>
        private IUserVMPolicy _userVMPolicy = new UserVMPolicyPrototype
        {
            WorkTimeTextRule = WorkTimeTextRuleFactory.Create(),
            VacationIconVisibilityRule = new VacationIconVisibilityRuleCommon(),
            FavoriteButtonVisibilityRule = new FavoriteButtonVisibilityRuleCommon(),
            UserDimRegisterRule = new DefineRxRule<bool>(m => m.RxSpaceType.Select(x => false)),
        };

        /// <summary>
        /// Unlike the other factories, this field has no initializer.
        /// </summary>
        private IInteractiveUserVMHandler _interactiveUserVMHandler;

        private ISelectableUserPolicy _selectableUserPolicy = new SelectableUserPolicyPrototype
        {
            SelectButtonDataTemplate = SelectableUserSelectButtonDataTemplateRuleFactory.Create()
        };
    }
}
