using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Profile.View;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    /// <summary>유저 프사 클릭 동작이 기본적으로 정의된 명령입니다.</summary>
    /// <remarks>프사 클릭 이벤트에 반응해 프로필 창을 띄우며 비활성화 상태일 때는 무반응입니다.</remarks>
    public sealed class OpenProfileExceptDimmedUserAction : UserActionTarget
    {
        private readonly IUserContext _userContext;

        public OpenProfileExceptDimmedUserAction()
        {
            _userContext = UserContext.CurrentContext;
        }

        protected override bool GetCanExecute(IInteractiveUserVM userVM)
        {
            return !userVM.IsListBoxItemDimmed;
        }

        /// <summary>
        /// Asks the window that shows profiles for the profile of the row's user.
        /// </summary>
        protected override bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM)
        {
            Messenger.Default.Send(new OpenProfileMessage(_userContext, interactiveUserVM.Id, userActionInfo.SourceWindow));
            return true;
        }
    }
}
