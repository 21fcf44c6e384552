using System.Windows;
using System.Windows.Input;
using BizTalk.Common.General;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.Core.Service.Interface;
using BizTalk.Core.Service.Provider;
using BizTalk.Main.Member.Profile.RequestSource;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Invite
{
    /// <summary>InviteSpaceMemberWindow.xaml에 대한 ViewModel입니다.</summary>
    public class InviteSpaceMemberVM : BaseWindowViewModel, IInviteSpaceMemberViewModelDelegate
    {
        /// <summary>
        /// Cancels an in-flight link request, for example when the window closes or a new request
        /// replaces it.
        /// </summary>
        private System.Threading.CancellationTokenSource _requestCancelSource;
        private BaseViewModel _contentsView;
        private Behavior.CloseState _windowClose;
        /// <summary>
        /// Page shown in _contentsView when the request fails.
        /// </summary>
        private NetworkErrorPageVM _errorPage;
        private ICommand _loadedCommand;

        /// <summary>
        /// Starts on the page that makes a link, for the workspace of the user of the context.
        /// </summary>
        public InviteSpaceMemberVM(IUserContext userContext)
        {
            _userContext = userContext;
            _errorPage = new NetworkErrorPageVM();
            _contentsView = new InviteSpaceMemberCreateLinkVM(this);
        }

        public BaseViewModel ContentsView
        {
            get => _contentsView;
            private set => SetProperty(ref _contentsView, value);
        }

        /// <summary>
        /// Makes a link to the workspace and shows it, or the error page.
        /// </summary>
        public async void CreateInviteMemberLink()
        {
            var cancel = RenewRequest();
            var useCase = new TalkCreateUserInvitationUseCase(SpaceId);
            var result = await useCase.ExecuteAsync();
            if (cancel.IsCancellationRequested)
                return;

            ContentsView = result.IsSuccess ? new InviteSpaceMemberShowLinkVM(this, useCase.Invitation) : (BaseViewModel)_errorPage;
        }

        /// <summary>
        /// Deletes the workspace's link and goes back to the page that makes one, or shows the
        /// error page.
        /// </summary>
        public async void DeleteInviteMemberLink()
        {
            var cancel = RenewRequest();
            var result = await new TalkDeleteUserInvitationUseCase(SpaceId).ExecuteAsync();
            if (cancel.IsCancellationRequested)
                return;

            ContentsView = result.IsSuccess ? new InviteSpaceMemberCreateLinkVM(this) : (BaseViewModel)_errorPage;
        }

        /// <summary>
        /// The workspace of the user the window was opened for.
        /// </summary>
        private long SpaceId => _userContext.SpaceId;

        private readonly IUserContext _userContext;

        /// <summary>
        /// A new request drops the answer of the one before.
        /// </summary>
        private System.Threading.CancellationToken RenewRequest()
        {
            _requestCancelSource?.Cancel();
            _requestCancelSource = new System.Threading.CancellationTokenSource();
            return _requestCancelSource.Token;
        }
    }
}
