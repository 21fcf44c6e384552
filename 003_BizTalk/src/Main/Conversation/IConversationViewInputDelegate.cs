/*
 * Read-only view of the streams and handler the input view model gets from its window;
 * ConversationViewInputDelegate is the settable implementation.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Model;
using BizTalk.Resources.Controls.Toast;
using System;
using System.Reactive;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Conversation
{
    public interface IConversationViewInputDelegate
    {
        IObservable<PreConversationModel> observablePreConversationModel { get; }
        IObservable<BizTalk.Core.Model.Interface.IConversationModel> observableConversationModel { get; }
        IObservable<IUserEntity> observableDirectChatMember { get; }
        IObservable<bool> observableIsEnableSendMessage { get; }
        IObservable<ReplyModeVM> observableReplyMode { get; }
        IObservable<bool> observableCloseEmoticonPanel { get; }
        IObservable<UserSettings> observableUserSettings { get; }
        IObservable<ConversationSettings> observableConversationSettings { get; }
        IObservable<ICommand> observableInviteCommand { get; }

        /// <summary>
        /// A result handler, so the input side can also observe the lists of dropped files.
        /// </summary>
        IConversationDragDropResultHandler dragDropHandler { get; }

        IObservable<(System.Enum type, string text)> observableChatTypeMetaData { get; }
    }
}
