/*
 * Holds the known conversations as one reactive list, replaced whole on each Add, and derives from
 * it a running total of their unread counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using BizTalk.Core.Model.Interface;
using EpBase.Rx;

namespace BizTalk.Core.Model
{
    /// <summary>
    /// The conversations of the signed-in user that the client knows.
    /// </summary>
    public class ConversationModelProvider : IConversationModelProvider
    {
        private readonly RxProperty<IReadOnlyList<IConversationModel>> _rxConversations = new RxProperty<IReadOnlyList<IConversationModel>>(new IConversationModel[0]);

        public IReadOnlyList<IConversationModel> Conversations => _rxConversations.Value;

        /// <summary>
        /// Re-sums whenever any count changes: counts 2 and 3 give 5. Switch drops the old list's
        /// counts once Add replaces the list, and an empty list gives 0.
        /// </summary>
        public IObservable<int> RxTotalUnreadCount => _rxConversations
            .Select(conversations => conversations.Count == 0
                ? Observable.Return(0)
                : conversations.Select(c => c.RxUnreadCount).CombineLatest(counts => counts.Sum()))
            .Switch();

        public void Add(IConversationModel conversation)
        {
            // Adding the same conversation twice counts it twice.
            _rxConversations.Value = Conversations.Concat(new[] { conversation }).ToList();
        }
    }
}
