/*
 * A messenger message that asks the contents window to switch what its viewer shows. It carries
 * the conversation id, the window, the new content, the tab to select and the media entity
 * involved.
 */
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Model.Entity.Interface;

namespace BizTalk.Main.Conversation.Popups.Contents.MessengerMessage
{
    /// <summary>
    /// Viewer Content 변경 메시지
    /// </summary>
    public class ChangeContentsViewMessage : MessageBase
    {
        private long                      _conversationId;
        private ContentsWindowUserControl _contentsWindow;
        private object                    _content;
        private ContentsTabEnum           _contentsTab;
        /// <summary>
        /// Null unless the switch concerns a media item.
        /// </summary>
        private IMediaEntity              _mediaEntity;
    }
}
