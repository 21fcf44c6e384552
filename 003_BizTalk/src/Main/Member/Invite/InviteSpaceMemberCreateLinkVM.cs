/*
 * The page that offers to make an invite link. Its command asks the delegate, which is the
 * window's view model, to make one, and the page itself holds no link state. The same delegate
 * interface lets the page that shows a link ask for its deletion.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Invite
{
    public interface IInviteSpaceMemberViewModelDelegate
    {
        void CreateInviteMemberLink();
        void DeleteInviteMemberLink();
    }

    /// <summary>랜덤 링크 생성 페이지를 나타내는 ViewModel입니다.</summary>
    public class InviteSpaceMemberCreateLinkVM : BaseViewModel
    {
        private IInviteSpaceMemberViewModelDelegate _delegate;
        private ICommand _loadedCommand;
        private ICommand _createInviteSpaceMemberLinkCommand;

        public InviteSpaceMemberCreateLinkVM(IInviteSpaceMemberViewModelDelegate @delegate)
        {
            _delegate = @delegate;
        }

        public ICommand CreateInviteSpaceMemberLinkCommand => _createInviteSpaceMemberLinkCommand ?? (_createInviteSpaceMemberLinkCommand = new RelayCommand(_delegate.CreateInviteMemberLink));
    }
}
