/*
 * Settable implementation of IConversationViewTitleDelegate, carrying the title row's streams and
 * its context menu builder. Unlike the other delegates, its members use Pascal case, and the
 * chat-type metadata comes as a Func instead of a stream.
 */
using BizTalk.Model;
using EpWpfBase.ContextMenuFactory;
using System;
using System.Windows.Media;

namespace BizTalk.Main.Conversation
{
    public class ConversationViewTitleDelegate : IConversationViewTitleDelegate
    {
        public IObservable<string> ObservableBackgroundColor { get; set; }
        public IObservable<ConversationBadgeModel> ObservableBadgeModel { get; set; }
        public IObservable<string> ObservableWindowTitle { get; set; }
        public IObservable<string> ObservableMemberInfo { get; set; }
        public IObservable<PreConversationModel> ObservablePreConversationModel { get; set; }
        public IObservable<BizTalk.Core.Model.Interface.IConversationModel> ObservableConversationModel { get; set; }
        public IObservable<ConversationSettings> ObservableConversationSettings { get; set; }
        public IObservable<long> ObservableDirectChatMemberId { get; set; }
        public IObservable<ImageSource> ObservableProfileImageSource { get; set; }
        public IObservable<IContextMenuBuilder> ObservableContextMenuBuilder { get; set; }
        /// <summary>
        /// Called whenever the value is needed, so it returns the state at that moment.
        /// </summary>
        public Func<(Enum type, string text)> GetChatTypeMetaDataForTiaraLog { get; set; }
    }
}
