using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.Helper;
using BizTalk.Main.Member.Contents;
using BizTalk.Media;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Setting;
using BizTalk.UseCase.Message;
using BizTalk.Util;
using BizTalk.Util.Constant;
using BizTalk.Util.Tiara;
using BizTalk.Windows;
using BizTalk.Windows.Template;
using EpBase.Logger;
using EpBase.Rx;
using EpWpfBase;
using GalaSoft.MvvmLight.Command;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Resources;
using BizTalk.Core.Model.Store;
using static BizTalk.Windows.WindowExtensions;
using static BizTalk.Core.Model.EnumType.ProfileWindowMode;
//! EpBase
using static EpBase.Platform.ServiceLocator;
using AppResources = BizTalk.Resources.Resources;


namespace BizTalk.Main.Conversation
{
    /// <summary> Messanger 대화창 </summary>
    public partial class ConversationWindow : TopWindow, IWindow
    {
        /// <summary>
        /// Parameters the window was opened with.
        /// </summary>
        WindowParam _param;

        public IWindowParam Param => _param;


        /// <summary>
        /// The window of the conversation the param carries; the message view shows its messages,
        /// the window shows the toasts of its view model, and files dropped anywhere on the window
        /// (the input too) go to its view model's drag-and-drop handler.
        /// </summary>
        public ConversationWindow(WindowParam param)
        {
            _param = param;
            InitializeComponent();
            var viewModel = new ConversationWindowVM(param.OptionalParam as IConversationModel);
            DataContext = viewModel;
            ConversationMessageView.DataContext = viewModel.ConversationMessageViewVM;
            ConversationInputView.DataContext = viewModel.ConversationInputViewVM;
            // The window's activation marks its conversation read.
            Activated += (s, e) => viewModel.ConversationMessageViewVM.SubscribeConversationCommand.Execute(ConversationMessageView);
            viewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(ConversationWindowVM.ToastConfig))
                    ShowToast(viewModel.ToastConfig);
            };
            var dragDropHandler = viewModel.ConversationMessageViewVM.DragDropHandler;
            PreviewDragEnter += dragDropHandler.OnPreviewDragEnter;
            PreviewDragOver += dragDropHandler.OnPreviewDragOver;
            PreviewDrop += dragDropHandler.OnDragDrop;
        }
    }
}
