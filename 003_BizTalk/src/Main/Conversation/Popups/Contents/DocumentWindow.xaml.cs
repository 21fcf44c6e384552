/*
 * A popup window that shows the document of a message bubble. It builds a DocumentWindowVM for the
 * conversation and message that the bubble carries, and makes it the data context. It then shows
 * one of three panels (progress, document, error) to match the view model's status. It turns the
 * view model's missing-file message into a toast, and it closes itself when the user's sign-in
 * token expires. The subscriptions go into Disposables.
 */
using System;
using System.Windows;
using BizTalk.DesignToolkit.Profile;
using BizTalk.Main.Conversation.Popups.Contents.Resources;
using BizTalk.Main.ManageChat;
using BizTalk.Main.SignIn;
using BizTalk.Windows.Template;
using EpWpfBase.Windows;
using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.Conversation.Popups.Contents
{
    /// <summary>
    /// DocumentWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DocumentWindow : TopWindow, IWindow
    {
        private readonly IWindowParam _winParam;

        public IWindowParam Param => _winParam;

        public DocumentWindow(IWindowParam param)
        {
            InitializeComponent();

            _winParam = param;

            var userContext = UserContextResolver.Resolve(_winParam.SelectedTeam.Value);

            // In development builds the application's main window owns the popup. Otherwise the
            // topmost chat window from the user context's ManageChatWindowManager owns it.
            Owner   = Gpf.IsDevelopment ? Application.Current.MainWindow : userContext.GetSingleton<ManageChatWindowManager>().GetTopWindow();

            InitControl();

            // The document of the message bubble the param carries; the panels follow its status.
            var bubble = (IMessageBubble)_winParam.OptionalParam;
            var viewModel = new DocumentWindowVM(userContext, bubble.ConversationId, bubble.MessageId);
            DataContext = viewModel;
            viewModel.RxStatus.Subscribe(status =>
            {
                // The panels depend on the order in which DocumentStatus is declared. None and
                // InProgress show the progress panel, and Done shows the document. Every value
                // after Done shows the error panel: for example, ConvertFailed or FileSizeLimit
                // give status > Done.
                inProgressStackPanel.Visibility = status <= DocumentStatus.InProgress ? Visibility.Visible : Visibility.Collapsed;
                doneGrid.Visibility = status == DocumentStatus.Done ? Visibility.Visible : Visibility.Collapsed;
                errorStackPanel.Visibility = status > DocumentStatus.Done ? Visibility.Visible : Visibility.Collapsed;
            }).AddTo(Disposables);
            viewModel.PropertyChanged += (s, e) =>
            {
                // This handler ignores all other property changes. Only a new RxNoExistFileMsg
                // value becomes a toast.
                if (e.PropertyName == nameof(DocumentWindowVM.RxNoExistFileMsg))
                    ShowToast(viewModel.RxNoExistFileMsg);
            };

            // When the token expires, the popup closes instead of keeping a session that is no
            // longer valid.
            userContext.GetSingleton<BizSignInEventToUIContext>().RxTokenExpired.Subscribe(x => CloseWindow()).AddTo(Disposables);
        }

        public void CloseWindow(string nextWindow = null)
        {
            Close();
        }

        public void DisplayWindow(string nextWindow = null)
        {
            Activate();
            Show();
        }

        public void HideWindow(string nextWindow = null)
        {
            Hide();
        }

        /// <summary>
        /// The progress panel shows until the document is ready.
        /// </summary>
        private void InitControl()
        {
            inProgressStackPanel.Visibility = Visibility.Visible;
            errorStackPanel.Visibility = Visibility.Collapsed;
            doneGrid.Visibility = Visibility.Collapsed;
        }
    }
}
