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

        /// <summary>
        /// A factory whose rows are all made by the projections attached to userProjectAction.
        /// </summary>
        public DelegateInteractiveUserVMFactory()
        {
            _factoryDelegate = userId => Project(new InteractiveUser(userId)) as IInteractiveUserVM;
        }

        #endregion

        #region Events

        /// <summary>
        /// Makes the row of a user; each projection attached runs in turn and the last one's row
        /// is kept.
        /// </summary>
        public event Func<InteractiveUser, IUserVM> userProjectAction;

        #endregion

        #region Methods

        public IInteractiveUserVM Create(long userId)
        {
            return _factoryDelegate(userId);
        }

        /// <summary>
        /// The row of a picked user.
        /// </summary>
        public IUserVM CreateUser(IAugmentedItemPickItem item)
        {
            return Project(new InteractiveUser(item.getID));
        }

        /// <summary>
        /// The rows that a later projection replaces are disposed.
        /// </summary>
        private IUserVM Project(InteractiveUser user)
        {
            IUserVM userVM = null;
            foreach (Func<InteractiveUser, IUserVM> project in userProjectAction?.GetInvocationList() ?? new Delegate[0])
            {
                userVM?.Dispose();
                userVM = project(user);
            }
            return userVM;
        }

        #endregion
    }
}
