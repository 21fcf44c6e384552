using System.Windows;
using System.Windows.Input;
using BizTalk.Common.General;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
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
    }
}
