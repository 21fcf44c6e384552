/*
 * The page that shows an invite link. It reads the code and the expiry from the invitation it is
 * given, can copy the link to the clipboard, and asks the delegate to delete it. The expiry text
 * is worked out once at construction, so it does not follow later changes of the invitation or of
 * the time zone.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using BizTalk.Common.General;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Invite
{
    /// <summary>사용자 초대 링크 생성 유도 페이지를 보여줍니다.</summary>
    public class InviteSpaceMemberShowLinkVM : BaseViewModel
    {
        private readonly IInviteSpaceMemberViewModelDelegate _delegate;
        private readonly IUserInvitationEntity _userInvitaionLink;
        private System.Collections.ObjectModel.ObservableCollection<Inline> _expireDateInlineList;
        private string _inviteLinkExpiredDate;
        private ICommand _loadedCommand;
        private ICommand _deleteInviteLinkCommand;
        private ICommand _copyInviteLinkCommand;
        private ICommand _closeWindowCommand;
        private RelayCommand<Window> _openAdminPageCommand;

        public InviteSpaceMemberShowLinkVM(IInviteSpaceMemberViewModelDelegate @delegate, IUserInvitationEntity userInvitaionLink)
        {
            _delegate = @delegate;
            _userInvitaionLink = userInvitaionLink;
            // ToLocalTime converts the expiry to the machine's time zone, and "g" is the current
            // culture's short date with short time.
            _inviteLinkExpiredDate = userInvitaionLink.ExpiresAt.ToLocalTime().ToString("g");
        }

        /// <summary>
        /// The link, which is the invitation's code.
        /// </summary>
        public string InviteLink => _userInvitaionLink.Code;

        /// <summary>
        /// The time the link stops working, in local time.
        /// </summary>
        public string InviteLinkExpiredDate => _inviteLinkExpiredDate;

        /// <summary>
        /// Copies the code as InviteLink reads it at the time the command runs.
        /// </summary>
        public ICommand CopyInviteLinkCommand => _copyInviteLinkCommand ?? (_copyInviteLinkCommand = new RelayCommand(() => Clipboard.SetText(InviteLink)));

        /// <summary>
        /// The delegate replaces the page once the deletion finishes.
        /// </summary>
        public ICommand DeleteInviteLinkCommand => _deleteInviteLinkCommand ?? (_deleteInviteLinkCommand = new RelayCommand(_delegate.DeleteInviteMemberLink));
    }
}
