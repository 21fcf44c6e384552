/*
 * Stores a user context and a row policy supplied by the caller. Neither has a default here, so
 * the caller chooses both. Both stay fixed for the factory's life as read-only fields.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Core.Service.Model.Type;
using BizTalk.Common.Setting.Interface;
using BizTalk.Drive;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.Policy;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Handler;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Profile.RequestSource.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class TaskUserVMFactory
    {
        private readonly IUserContext _userContext;
        private readonly IUserVMPolicy _userVMPolicy;

        private IInteractiveUserVMHandler _interactiveUserVMHandler;

        /// <summary>
        /// Neither argument is checked, so a null is kept as given.
        /// </summary>
        public TaskUserVMFactory(IUserContext userContext, IUserVMPolicy userVMPolicy)
        {
            _userContext = userContext;
            _userVMPolicy = userVMPolicy;
        }
    }
}
