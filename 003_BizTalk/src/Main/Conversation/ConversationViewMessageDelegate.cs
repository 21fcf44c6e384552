/*
 * Settable implementation of IConversationViewMessageDelegate. ConversationWindowVM fills it in an
 * object initializer when it builds ConversationMessageViewVM, whose constructor reads it and does
 * not keep it. Members left out of the initializer stay null.
 */
using BizTalk.Model;
using System;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
    public class ConversationViewMessageDelegate : IConversationViewMessageDelegate
    {
        public IObservable<string> observableBackgroundColor { get; set; }
        public IObservable<ImageSource> observableProfileImageSource { get; set; }
        public IObservable<PreConversationModel> observablePreConversationModel { get; set; }
        public IObservable<BizTalk.Core.Model.Interface.IConversationModel> observableConversationModel { get; set; }
        public IObservable<ConversationSettings> observableConversationSettings { get; set; }
        public IObservable<long> observableMemberCount { get; set; }
        public IObservable<bool> observableIsBlockedConversationInput { get; set; }
        public IObservable<BizTalk.Emoticon.IEmoticonItemResource> observableEmoticonItemResource { get; set; }

        public IObservable<ICommand> observableShowConfigCommand { get; set; }
        public IObservable<ICommand> observableInviteCommand { get; set; }

        /// <summary>
        /// A plain drag-drop handler; unlike the input delegate's member, it carries no stream of
        /// dropped files.
        /// </summary>
        public IConversationDragDropHandler dragDropHandler { get; set; }

        public IObservable<(Enum type, string text)> observableChatTypeMetaData { get; set; }
    }
}
