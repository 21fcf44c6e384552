/*
 * Wraps one workspace identification entity as a bindable list item with a fixed login type.
 */
using BizTalk.Core.Model.Entity.Interface;
using GalaSoft.MvvmLight;

namespace BizTalk.Login
{
    public class WorkSpaceItemModel : ViewModelBase
    {
        #region Fields
        private IIdentificationEntity _workspaceEntity;
        /// <summary>
        /// Readonly and set inline, so every item reports LoginType.Continue.
        /// </summary>
        private readonly LoginType _loginType = LoginType.Continue;
        #endregion Fields

        public WorkSpaceItemModel(IIdentificationEntity workspaceEntity)
        {
            _workspaceEntity = workspaceEntity;
        }

        #region Properties
        public IIdentificationEntity WorkspaceEntity => _workspaceEntity;

        public LoginType LoginType => _loginType;
        #endregion Properties
    }
}
