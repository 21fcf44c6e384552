/*
 * A conversation row of the forward popup that the user can pick. Each change of its pick is
 * passed to the callback from the owning view model, which keeps only one row picked. A row that
 * is not enabled reports itself as dimmed.
 */
using System;
using System.ComponentModel;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Extensions;
using BizTalk.Main.Conversation;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Persistence;
using EpBase.Rx;
using MessageAnchor = BizTalk.Core.Model.Entity.MessageAnchor;

namespace BizTalk.Main.ForwardMessage
{
    public partial class SelectableConversationItemVM : ConversationItemVM, INotifyPropertyChanged, IListItemPick
    {
        private long _conversationId;
        private Action<SelectableConversationItemVM> pOnPickChanged;
        private bool _isSelected;
        private bool _isEnabled;
        private string _cryptoId;

        public SelectableConversationItemVM(IUserContext userContext, IConversationEntity convEntity, Action<SelectableConversationItemVM> onPickChanged)
            : base(userContext, convEntity)
        {
            // The conversation id is the row's Id, which the forward view model writes as
            // TargetConvId.
            _conversationId = convEntity.ConvID;
            pOnPickChanged = onPickChanged;
            // Rows start enabled, so none are dimmed until IsEnabled is set to false.
            _isEnabled = true;
        }

        public long Id => _conversationId;

        /// <summary>
        /// A conversation is never picked before the forward window opens.
        /// </summary>
        public bool IsAlreadySelected => false;

        /// <summary>
        /// Picking or dropping the conversation is told to the owning view model.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The owner is told only when SetProperty reports a change. Setting the same value
                // again does not call OnPickChanged, which stops the owner's unpicking from
                // calling back without end.
                if (SetProperty(ref _isSelected, value))
                    pOnPickChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// A conversation that cannot be picked is dimmed.
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                // IsListBoxItemDimmed is derived from IsEnabled, so its notification is raised
                // together with IsEnabled's.
                if (SetProperty(ref _isEnabled, value))
                    NotifyPropertyChanged(nameof(IsListBoxItemDimmed));
            }
        }

        public bool IsListBoxItemDimmed => !_isEnabled;
    }
}
