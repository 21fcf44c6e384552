using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    public class LoginEmailVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;
        private LoginType _currentLoginType;

        private readonly SerialDisposable _confirmCanExecuteDisposable;

        private readonly Dictionary<LoginType, ILoginTypeVM> _loginTypeVMDictionary;

        private RelayCommand<UIElement> _confirmCommand;

        private ICommand _switchLoginTypeCommand;

        private ICommand _createWorkSpaceCommand;
        private ICommand _loadedCommand;

        public LoginEmailVM(ILoginViewDelegate loginDelegate)
        {
            _loginDelegate = loginDelegate;
            _confirmCanExecuteDisposable = new SerialDisposable();
            _loginTypeVMDictionary = new Dictionary<LoginType, ILoginTypeVM>();
        }
    }
}
