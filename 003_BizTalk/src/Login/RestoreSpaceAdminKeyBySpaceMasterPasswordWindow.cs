/*
 * A modal popup with one static instance field and window parameters exposed as Param.
 */
using BizTalk.Main;
using BizTalk.Windows.Template;

namespace BizTalk.Login
{
    public partial class RestoreSpaceAdminKeyBySpaceMasterPasswordWindow : PopupModalWindow, IWindow
    {
        private static RestoreSpaceAdminKeyBySpaceMasterPasswordWindow _instance;

        private IWindowParam _param;

        public IWindowParam Param => _param;
    }
}
