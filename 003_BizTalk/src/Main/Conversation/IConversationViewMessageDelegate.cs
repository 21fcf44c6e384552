/*
 * Read-only view of what ConversationMessageViewVM receives from its window: streams for its look,
 * the conversation and its settings, plus the drag-drop handler. The view model turns the model,
 * settings and chat-type streams into read-only reactive properties in its constructor.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Model;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
    public interface IConversationViewMessageDelegate
    {
        IObservable<string> observableBackgroundColor { get; }
        IObservable<ImageSource> observableProfileImageSource { get; }
        IObservable<PreConversationModel> observablePreConversationModel { get; }
        IObservable<BizTalk.Core.Model.Interface.IConversationModel> observableConversationModel { get; }
        IObservable<ConversationSettings> observableConversationSettings { get; }
        IObservable<long> observableMemberCount { get; }
        IObservable<bool> observableIsBlockedConversationInput { get; }
        IObservable<BizTalk.Emoticon.IEmoticonItemResource> observableEmoticonItemResource { get; }

        IObservable<ICommand> observableShowConfigCommand { get; }
        IObservable<ICommand> observableInviteCommand { get; }

        /// <summary>
        /// A plain handler, which the message view model passes on to the window.
        /// </summary>
        IConversationDragDropHandler dragDropHandler { get; }

        IObservable<(System.Enum type, string text)> observableChatTypeMetaData { get; }
    }
}
