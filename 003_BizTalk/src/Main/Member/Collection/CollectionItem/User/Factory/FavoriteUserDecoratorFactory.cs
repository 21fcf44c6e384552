/*
 * Makes user rows with a favourite button. Each Create builds an InteractiveUserVM with the shared
 * policy and handler set, then wraps it in a FavoriteUserDecorator. The handler set is built once
 * in the constructor from the common input rules and the given double-click handler, so all rows
 * of one factory share it.
 */
using System.Windows;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public class FavoriteUserDecoratorFactory : IInteractiveUserVMFactory
    {
        #region Fields

        private readonly IUserContext _userContext;
        private IUserVMPolicy _userVMPolicy;
        private IInteractiveUserVMHandler _interactiveUserVMHandler;
        private IUserInputHandler _doubleClickCommand;
        private IUserRxRule<Visibility> _needFavoriteButtonRule;
        private readonly IUserInputHandler _favoriteClickedHandler;

        #endregion

        #region Constructor

        /// <summary>
        /// Rows take the common handlers with the given double-click handler; their favourite
        /// button follows the rule and runs the favourite handler.
        /// </summary>
        public FavoriteUserDecoratorFactory(IUserContext userContext, IUserVMPolicy userVMPolicy, IUserInputHandler doubleClickCommand, IUserRxRule<Visibility> needFavoriteButtonRule, IUserInputHandler favoriteClickedHandler)
        {
            _userContext = userContext;
            _userVMPolicy = userVMPolicy;
            _doubleClickCommand = doubleClickCommand;
            _needFavoriteButtonRule = needFavoriteButtonRule;
            _favoriteClickedHandler = favoriteClickedHandler;
            // Built once here and handed to every row, so the double-click handler stays as it was
            // at construction.
            _interactiveUserVMHandler = new InteractiveUserVMHandlerBuilder()
                .SetUserInputHandlerRules()
                .SetItemDoubleClickedHandler(doubleClickCommand)
                .Build();
        }

        #endregion

        #region Methods

        public IInteractiveUserVM Create(long userId)
        {
            // A new row is made on every call, even for an id already listed.
            var userVM = new InteractiveUserVM(_userContext, userId, _userVMPolicy, _interactiveUserVMHandler);
            return new FavoriteUserDecorator(userVM, _favoriteClickedHandler, _needFavoriteButtonRule);
        }

        #endregion
    }
}
