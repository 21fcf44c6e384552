/*
 * Window state for getting the workspace administrator key with the master password: a use case,
 * the Wait or Failed state, the typed key, and commands for load, submit, detail, focus, cancel
 * and reset.
 */
using System.Windows.Input;
using BizTalk.MVVM;
using BizTalk.Core.UseCase;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class RestoreSpaceAdminKeyBySpaceMasterPasswordWindowVM : BaseWindowViewModel
    {
        private TalkUseCase_GetSpaceAdminKeyBySpaceMasterPassword _talkUseCase_GetSpaceAdminKeyBySpaceMasterPassword;
        
        private RestoreViewState _viewState;
        private string _inputRestoreKey;
        private ICommand _loadedCommand;
        private RelayCommand<object> _onSummitRestoreKeyCommand;
        private ICommand _onRestoreKeyDetailCommand;
        private ICommand _onGotKeyboardFocusCommand;
        private ICommand _onCancelWindowCommand;
        private ICommand _onResetRestoreKeyInputCommand;
    }
}
