/*
 * Last page of workspace creation: shows the new name and offers to invite members or skip. Both
 * commands call FinishCreateWorkspace and differ only in the flag they pass.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class FinishedCreateWorkSpaceVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private string _workspaceName;
        private ICommand _loadedCommand;
        private ICommand _skipInviteMemberCommand;
        private RelayCommand<Window> _openAdminPageCommand;
        private ICommand _inviteMemberCommand;

        public FinishedCreateWorkSpaceVM(ILoginViewDelegate loginDelegate, string workspaceName)
        {
            _loginDelegate = loginDelegate;
            _workspaceName = workspaceName;
        }

        public string WorkspaceName => _workspaceName;

        /// <summary>
        /// False here and true below; NewLoginVM's FinishCreateWorkspace signs in the same way for
        /// either.
        /// </summary>
        public ICommand SkipInviteMemberCommand => _skipInviteMemberCommand ?? (_skipInviteMemberCommand = new RelayCommand(() => _loginDelegate.FinishCreateWorkspace(false)));

        public ICommand InviteMemberCommand => _inviteMemberCommand ?? (_inviteMemberCommand = new RelayCommand(() => _loginDelegate.FinishCreateWorkspace(true)));
    };
}
