/*
 * Root page of the login stack. It holds three ways of signing in (email, organization address,
 * and email with organization) and shows one at a time. Its confirm command forwards to the shown
 * way's command, and a SerialDisposable keeps it subscribed to that way's CanExecuteChanged alone,
 * so the button follows it. The switch command cycles through Email, URL, EmailnUrl and back to
 * Email.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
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
            // The three ways are built once here, so each keeps its typed text when switched away
            // and back.
            _loginTypeVMDictionary = new Dictionary<LoginType, ILoginTypeVM>
            {
                { LoginType.Email, new EmailTypeVM(loginDelegate) },
                { LoginType.URL, new OrgTypeVM(loginDelegate, OrganizationLoginUrl) },
                { LoginType.EmailnUrl, new EmailAndOrgTypeVM(loginDelegate) },
            };
            // Email is the starting way; this also wires the first CanExecuteChanged subscription
            // while _confirmCommand is still null, so its raises do nothing yet.
            SwitchLoginType(LoginType.Email);
        }

        /// <summary>
        /// The organization's sign-in address, from the program's settings (BizTalk.exe's
        /// App.config).
        /// </summary>
        private static string OrganizationLoginUrl => ConfigurationManager.OpenExeConfiguration(typeof(App).Assembly.Location).AppSettings.Settings["OrganizationLoginUrl"].Value;

        /// <summary>
        /// The way of signing in that the page shows now.
        /// </summary>
        public ILoginTypeVM CurrentLoginTypeVM => _loginTypeVMDictionary[_currentLoginType];

        /// <summary>
        /// Runs the confirm of the way shown; it can run when that one's can.
        /// </summary>
        public ICommand ConfirmCommand => _confirmCommand ?? (_confirmCommand = new RelayCommand<UIElement>(
            element => CurrentLoginTypeVM.ConfirmCommand.Execute(null),
            element => CurrentLoginTypeVM.ConfirmCommand.CanExecute(null)));

        public ICommand SwitchLoginTypeCommand => _switchLoginTypeCommand ?? (_switchLoginTypeCommand = new RelayCommand(() => SwitchLoginType(CurrentLoginTypeVM.NextSwitchableType)));

        public ICommand CreateWorkSpaceCommand => _createWorkSpaceCommand ?? (_createWorkSpaceCommand = new RelayCommand(() => _loginDelegate.CreateWorkSpace()));

        /// <summary>
        /// Shows the other way of signing in; the confirm button follows that way's confirm.
        /// </summary>
        private void SwitchLoginType(LoginType loginType)
        {
            _currentLoginType = loginType;
            // The command is held in a local so that the removal lambda later unhooks the same
            // instance, even after _currentLoginType moves on.
            ICommand typeConfirmCommand = CurrentLoginTypeVM.ConfirmCommand;
            EventHandler handler = (s, e) => _confirmCommand?.RaiseCanExecuteChanged();
            typeConfirmCommand.CanExecuteChanged += handler;
            // Assigning disposes the previous subscription, so only the shown way can raise this
            // page's CanExecuteChanged.
            _confirmCanExecuteDisposable.Disposable = Disposable.Create(() => typeConfirmCommand.CanExecuteChanged -= handler);
            RaisePropertyChanged(nameof(CurrentLoginTypeVM));
            // The button is re-queried because the new way's guard may differ; for example, the
            // typed email may be valid while the organization field is empty.
            _confirmCommand?.RaiseCanExecuteChanged();
        }
    }
}
