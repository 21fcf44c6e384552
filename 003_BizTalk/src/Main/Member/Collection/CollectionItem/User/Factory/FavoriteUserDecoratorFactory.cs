using System.Windows;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    /// <summary>
    /// Factory building favourite-aware user rows with a policy, handlers and a favourite button
    /// rule.
    /// </summary>
    public class FavoriteUserDecoratorFactory : IInteractiveUserVMFactory
    {
        #region Fields

        private readonly IUserContext _userContext;
        private IUserVMPolicy _userVMPolicy;
        private IInteractiveUserVMHandler _interactiveUserVMHandler;
        private IUserInputHandler _doubleClickCommand;
        private IUserRxRule<Visibility> _needFavoriteButtonRule;

        #endregion
    }
}
