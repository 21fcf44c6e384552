/*
 * A plain settable carrier implementing IConversationViewInputDelegate. The window fills its
 * streams and handler, and the input view model reads them through the interface, which exposes
 * getters only.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Model;
using System;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
    public class ConversationViewInputDelegate : IConversationViewInputDelegate
    {
        public IObservable<PreConversationModel> observablePreConversationModel { get; set; }
        public IObservable<BizTalk.Core.Model.Interface.IConversationModel> observableConversationModel { get; set; }
        public IObservable<IUserEntity> observableDirectChatMember { get; set; }
        public IObservable<bool> observableIsEnableSendMessage { get; set; }
        public IObservable<ReplyModeVM> observableReplyMode { get; set; }
        public IObservable<bool> observableCloseEmoticonPanel { get; set; }
        public IObservable<UserSettings> observableUserSettings { get; set; }
        public IObservable<ConversationSettings> observableConversationSettings { get; set; }
        public IObservable<ICommand> observableInviteCommand { get; set; }

        /// <summary>
        /// The result-handler variant, which also reports the lists of dropped files.
        /// </summary>
        public IConversationDragDropResultHandler dragDropHandler { get; set; }

        public IObservable<(Enum type, string text)> observableChatTypeMetaData { get; set; }
    }
}
