/*
 * Read-only view of what the title row gets from its window: streams for its look, title, member
 * info, conversation and settings, the direct-chat member id, and the context menu builder.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Model;
using EpWpfBase.ContextMenuFactory;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
    public interface IConversationViewTitleDelegate
    {
        IObservable<string> ObservableBackgroundColor { get; }
        IObservable<ConversationBadgeModel> ObservableBadgeModel { get; }
        IObservable<string> ObservableWindowTitle { get; }
        IObservable<string> ObservableMemberInfo { get; }
        IObservable<PreConversationModel> ObservablePreConversationModel { get; }
        IObservable<BizTalk.Core.Model.Interface.IConversationModel> ObservableConversationModel { get; }
        IObservable<ConversationSettings> ObservableConversationSettings { get; }
        IObservable<long> ObservableDirectChatMemberId { get; }
        IObservable<System.Windows.Media.ImageSource> ObservableProfileImageSource { get; }
        IObservable<IContextMenuBuilder> ObservableContextMenuBuilder { get; }
        /// <summary>
        /// A function rather than a stream, so callers get the value at the time of the call.
        /// </summary>
        System.Func<(System.Enum type, string text)> GetChatTypeMetaDataForTiaraLog { get; }
    }
}
