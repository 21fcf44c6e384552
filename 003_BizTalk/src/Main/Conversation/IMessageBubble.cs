using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using BizTalk.Core.Model.Interface;
using EpBase.Rx;
using EpWpfBase.Controls;
using System.Windows.Input;
using BizTalk.Resources.Controls.Toast;

namespace BizTalk.Main.Conversation
{
    public interface IMessageBubble
    {
        /// <summary> Cleanup bubble </summary>
        void Cleanup();

        /// <summary> 현재 진행중인 Draft message 확인용 </summary>
        bool IsDraftMessage { get; }

        /// <summary> 같은그룹내 메세지의 상태(STND-13960) </summary>
        MessageBundleState MessageGroupState { get; set; }

        /// <summary> Sender nickname name </summary>
        string Sender { get; }

        /// <summary>
        /// Id of the user who sent the message.
        /// </summary>
        long SenderId { get; }

        /// <summary>
        /// Reactive model of the sender, used for live profile updates.
        /// </summary>
        IRxUserModel SenderRxUserModel { get; }

        /// <summary> Message Id </summary>
        long MessageId { get; }

        /// <summary> Conversation Id </summary>
        long ConversationId { get; }

        /// <summary> Send message request's unique Id for converter </summary>
        string RequestId { get; }

        /// <summary> Unreader count </summary>
        string UnReadCount { get; set; }

        /// <summary> 원본메세지 Message Id, 원본이 사라지면 null 또는 0 </summary>
        Nullable<long> SourceMessageId { get; }

        /// <summary> Direction </summary>
        MessageDirection Direction { get; }

        /// <summary> Message type </summary>
        MessageType Type { get; }

        /// <summary> Send message timestamp </summary>
        DateTime TimeStamp { get; }

        /// <summary> 상단 정보를 생성한다. </summary>
        ObservableCollection<IMessageBlock> Blocks { get; }

        /// <summary> Reaction data. MessageId's list per reaction text.</summary>
        ObservableDictionary<string, List<long>> Reactions { get; }

        /// <summary>
        /// 최근 수신유저 읽음, 리액션 등이 변경되었을 때, 애니메이션이 필요함.
        /// </summary>
        bool NeedAnimation { get; set; }

        /// <summary>
        /// Flags selecting which context menu items this bubble offers.
        /// </summary>
        MenuItemType MenuItemTypeMask { get; }

        /// <summary> 복호화 실패 메시지 </summary>
        bool IsDecryptFailed { get; }

        /// <summary>
        /// Toast settings used by this bubble.
        /// </summary>
        IToastConfig ToastConfig { get; }

        /// <summary> 메시지 ContextMenu 요소 컬렉션 </summary>
        ObservableCollection<object> MessageMenuContextCollection { get; }

        /// <summary> ContextMenu Opened Command </summary>
        ICommand OnMessageContextMenuOpenedCommand { get; }
    }
}
