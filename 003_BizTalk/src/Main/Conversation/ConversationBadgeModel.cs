/*
 * Badge of a conversation row: its text and badge type, with subscriptions held in a
 * CompositeDisposable. Dispose follows the standard dispose pattern: the first call ends the
 * subscriptions, later calls return at once, and finalization is suppressed.
 */
using System;
using System.Reactive.Disposables;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation
{
    public class ConversationBadgeModel : ViewModelBase, IDisposable
    {
        private readonly IUserContext _userContext;
        private readonly CompositeDisposable _compositeDisposable;
        private string _badgeText;
        private ConversationBadgeType _badgeType;
        private bool disposedValue;
        private IConversationModel _conversationModel;

        /// <summary>
        /// Ends the badge's subscriptions.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose returns here, so the composite is disposed at most once.
            if (disposedValue)
                return;

            // A call with disposing false only marks the badge disposed and touches no managed
            // object.
            if (disposing)
                _compositeDisposable?.Dispose();
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
