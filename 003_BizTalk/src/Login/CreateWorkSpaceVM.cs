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

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));
    }
}
