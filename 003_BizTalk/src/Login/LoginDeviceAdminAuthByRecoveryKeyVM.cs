/*
 * Page state for restoring the user's key from a typed recovery key: the page state, the input, a
 * network error page and a restore use case. Back pops the page through the delegate.
 */
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Core.UseCase;
using BizTalk.Resources.Controls;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginDeviceAdminAuthByRecoveryKeyVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private TalkUseCase_RestoreUserKeyBySpaceMasterPassword _talkUseCase_RestoreUserKeyBySpaceMasterPassword;

        /// <summary>
        /// Wait or Failed, as RestoreViewState allows.
        /// </summary>
        private RestoreViewState _viewState;
        private string _inputRestoreKey;
        private NetworkErrorPageVM _networkErrorPageVM;
        private ICommand _previousPageCommand;
        private RelayCommand _onSummitRestoreKeyCommand;
        private ICommand _onRestoreKeyDetailCommand;
        private ICommand _onGotKeyboardFocusCommand;
        private ICommand _onResetRestoreKeyInputCommand;

        public LoginDeviceAdminAuthByRecoveryKeyVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
        }

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));
    }
}
