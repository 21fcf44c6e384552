using BizTalk.Behavior;
using BizTalk.Core.Conversation;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Util;
using EpBase.Extensions;
using EpWpfBase.Extensions;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation
{
    public partial class ConversationMessageView : BaseUserControl
    {
        private IConversationMessageViewModelDelegate _viewModelDelegator = default;

        /// <summary>
        /// The list has gone to the unread separator; it goes there once.
        /// </summary>
        private bool _isUnreadSeparatorShown;

        /// <summary>
        /// The list's handlers reach the view model that is the view's data context.
        /// </summary>
        public ConversationMessageView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                _viewModelDelegator = e.NewValue as IConversationMessageViewModelDelegate;
                (e.NewValue as ConversationMessageViewVM)?.AttachView(this);
            };
        }

        /// <summary>
        /// Updates the new-message preview for each bubble as its container is generated.
        /// </summary>
        private void ConversationMessageListBox_ContainerGenerating(object sender, ListBoxContainerEventArgs e)
        {
            // ContainerGenerating에서 NewMessagePreviewData 갱신
            if(e.Item is IMessageBubble bubbleItem)
            {
                this._viewModelDelegator.UpdateNewMessagePreviewData(bubbleItem);
            }
        }

        /// <summary>
        /// The message whose menu opens is the one the menu's actions take when given none.
        /// </summary>
        private void MessageItem_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            (DataContext as ConversationMessageViewVM)?.OnMessageContextOpenedCommand.Execute(((FrameworkElement)sender).DataContext);
        }

        private async Task ConversationMessageListBox_LoadedDataAfter(object sender, ListBoxContainerEventArgs args)
        {
            // If the list cannot scroll, none of the scroll handling below applies.
            if(args.CanScroll == false)
            {
                // Every message shows, so the newest is read once it is the conversation's newest,
                // and there is nothing below to follow.
                this._viewModelDelegator.IsNeedToScrollBottom = false;
                await this._viewModelDelegator.CompleteBubbleChangedToConversationListBox(ConversationMessageListBox, args);
                this._viewModelDelegator.UpdateReadMessageID();
                return;
            }

            bool enableFrozenScroll = false;
            Action scrollComplete = null;

            // The last visible bubble feeds the new-message preview.
            var visibleLastItem = ConversationMessageListBox.GetVisibleLast();
            if(visibleLastItem != null)
            {
                var bubbleItem = visibleLastItem as IMessageBubble;
                if(bubbleItem != null)
                {
                    this._viewModelDelegator.UpdateNewMessagePreviewData(bubbleItem);
                }
            }

            var scrollPosition = ConversationMessageListBox.GetScrollPosition();

            #region 리스트 스크롤
            switch(scrollPosition)
            {
                case ScrollPosition.Top:
                    {
                        // At the top the message collection is reset from the top.
                        this._viewModelDelegator.ResetConversationMessageCollectionFrom(ScrollPosition.Top);
                        // The user's scroll to the top loads the messages before it.
                        if(args.ScrollSource == ScrollSource.ScrollBar)
                        {
                            this._viewModelDelegator.LoadMoreMessagesFrom(ScrollPosition.Top);
                        }

                        // Skipped when the data came from the local database.
                        if(args.Source.IsInitFromDatabase == false)
                        {
                            var unreadSeparatorLine = _viewModelDelegator.ItemUnreadThreadView;
                            if(unreadSeparatorLine == null)
                            {
                                // With no unread separator yet, one is created instead of
                                // scrolling to it.
                                _viewModelDelegator.InitItemUnreadThreadView();
                            }
                            else if(_isUnreadSeparatorShown == false)
                            {
                                // Later scrolls to the top stay there, on the older messages loaded.
                                _isUnreadSeparatorShown = true;
                                this._viewModelDelegator.ScrollToSilentOrForced(unreadSeparatorLine);
                                this._viewModelDelegator.IsNeedToScrollBottom = false;
                                // After jumping to the unread separator, that position is kept.
                                enableFrozenScroll = true;
                            }
                        }
                    }
                    break;
                case ScrollPosition.Bottom:
                    {
                        // At the bottom the collection is reset from the bottom and the preview
                        // follows the last visible bubble.
                        this._viewModelDelegator.ResetConversationMessageCollectionFrom(ScrollPosition.Bottom);
                        this._viewModelDelegator.LoadMoreMessagesFrom(ScrollPosition.Bottom);
                        
                        this._viewModelDelegator.UpdateNewMessagePreviewData(visibleLastItem as IMessageBubble);
                    }
                    break;
                case ScrollPosition.Middle:
                    {

                    }
                    break;
            }
            #endregion

            #region 메시지 영역에서 필요한 처리
            // Runs for every load that gets past the early return above.
            await this._viewModelDelegator.CompleteBubbleChangedToConversationListBox(
                ConversationMessageListBox,
                args);

            // A message added while the list showed its newest: the list follows it.
            if(_viewModelDelegator?.IsNeedToScrollBottom == true)
            {
                _viewModelDelegator.IsNeedToScrollBottom = false;
                // Offset passed to the forced scroll-down.
                int moveOffset = 10;

                await BizTalk.MVVM.Bindings.BehaviorOf.ListBox.ListBoxBehaviors
                    .GetScrollDownEnforceTimeset().ScrollDownEnforceAfterXMiliseconds(
                    ConversationMessageListBox,
                    moveOffset,
                    default,
                    _viewModelDelegator.IsTaskCancel);
            }

            // The scroll position is set now, so the read goes out once the newest message shows.
            this._viewModelDelegator.UpdateReadMessageID();
            #endregion
        }
    }
}
