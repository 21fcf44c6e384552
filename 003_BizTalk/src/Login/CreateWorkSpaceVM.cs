/*
 * Drives the workspace-naming page. The name binds through WorkspaceName. The create command
 * checks it and passes the trimmed name to the login delegate. The back command pops the page
 * through the same delegate.
 */
using System.Windows;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class CreateWorkSpaceVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        
        private string _workspaceName;
        private bool _isInvalidWorkspaceName;
        
        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;
        private RelayCommand<Window> _createWorkSpaceCommand;

        public CreateWorkSpaceVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
        }

        public string WorkspaceName
        {
            get => _workspaceName;
            set => SetProperty(ref _workspaceName, value);
        }

        public bool IsInvalidWorkspaceName => _isInvalidWorkspaceName;

        /// <summary>
        /// Hands the typed name on to make the workspace; an empty name is refused and shown.
        /// </summary>
        public ICommand CreateWorkSpaceCommand => _createWorkSpaceCommand ?? (_createWorkSpaceCommand = new RelayCommand<Window>(window =>
        {
            // Whitespace counts as empty: "  " sets the flag and nothing is sent, while " Sales "
            // goes on as "Sales".
            _isInvalidWorkspaceName = string.IsNullOrWhiteSpace(_workspaceName);
            // The flag is a plain field, so the view learns of it only through this raise.
            RaisePropertyChanged(nameof(IsInvalidWorkspaceName));
            if (!_isInvalidWorkspaceName)
                _loginDelegate.SuccessCreateWorkSpace(_workspaceName.Trim());
        }));

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));
    }
}
