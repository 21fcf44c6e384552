/*
 * Makes the row for a user id.
 */
namespace BizTalk.Main.Member.Collection.CollectionItem.User.Factory
{
    public interface IInteractiveUserVMFactory
    {
        #region Methods

        IInteractiveUserVM Create(long userId);

        #endregion
    }
}
