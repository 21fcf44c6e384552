using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    /// <summary>
    /// Factory that defers to a delegate from user id to view model.
    /// </summary>
    public class DelegateInteractiveUserVMFactory : IInteractiveUserVMFactory
    {
        #region Fields

        private readonly Func<long, IInteractiveUserVM> _factoryDelegate;

        #endregion

        #region Constructor

        public DelegateInteractiveUserVMFactory(Func<long, IInteractiveUserVM> factoryDelegate)
        {
            _factoryDelegate = factoryDelegate;
        }

        #endregion

        #region Methods

        public IInteractiveUserVM Create(long userId)
        {
            return _factoryDelegate(userId);
        }

        #endregion
    }
}
