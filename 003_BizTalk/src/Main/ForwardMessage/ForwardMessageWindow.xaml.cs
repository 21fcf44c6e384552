/*
 * The modal popup in which the user picks where to forward messages. It takes its owner from the
 * window parameter and closes when the team user's sign-in token expires. When brought forward, it
 * tells other listeners through the messenger that it is now on top. It also keeps right-button
 * presses from reaching its text boxes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BizTalk.Windows.Template;
using BizTalk.Helper;
using BizTalk.Main.ManageChat;
using BizTalk.Main.SignIn;
using EpWpfBase.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.ForwardMessage
{
    public partial class ForwardMessageWindow : PopupModalWindow, IWindow
    {
        private WindowParam _param;

        public IWindowParam Param => _param;

        public ForwardMessageWindow(WindowParam param)
        {
            InitializeComponent();
            _param = param;
            // In development builds the main window owns the popup. Otherwise the param's
            // OwnerWindow does, and when that is null, the topmost chat window of the team's user
            // context.
            Owner = Gpf.IsDevelopment ? Application.Current.MainWindow : _param.OwnerWindow ?? UserContextResolver.Resolve(_param.Team.TeamId).GetSingleton<ManageChatWindowManager>().GetTopWindow();

            var userContext = UserContextResolver.Resolve(_param.Team.TeamId);
            // Closes with the session. The subscription is released with Disposables.
            userContext.GetSingleton<BizSignInEventToUIContext>().RxTokenExpired.Subscribe(x => CloseWindow()).AddTo(Disposables);

        }

        public IWindow BringWindowForward()
        {
            Activate();
            // Activation alone only focuses the window. The message lets listeners react to this
            // window being on top.
            MessengerInstance.Send(new ChangeForwardMessageWindowToTop());

            // Returns itself so that callers can chain further window calls.
            return this;
        }

        public void CloseWindow(string nextWindow = null)
        {
            Close();
        }

        public void DisplayWindow(string nextWindow = null)
        {
            Show();
        }

        public void HideWindow(string nextWindow = null)
        {
            Hide();
        }
        private void TextBox_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled during the preview phase means the text box never
            // processes the right-button press.
            e.Handled = true;
        }
    }
}
