/*
 * Input handler for department rows. Besides the can-execute stream per department model, it runs
 * its action with the input details and the row acted on.
 */
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Action.Interface
{
    public interface IDeptInputHandler : IInputHandler<IDepartmentModel>
    {
        #region Methods

        void Execute(UserInputInfo userInputInfo, IDeptVM deptVM);

        #endregion
    }
}
