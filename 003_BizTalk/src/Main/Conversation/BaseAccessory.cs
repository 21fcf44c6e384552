/*
 * Base of a message accessory that a view can bind: an observable value and type, plus the ids of
 * the message and conversation it belongs to.
 */
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation
{
    public class BaseAccessory : ObservableObject, IAccessory
    {
        private object _textAccessory = default;
        private AccessoryType _accessoryType = default;
        private long _regDt = default;
        private long _updatedDt = default;
        private long _revision = default;

        /// <summary>
        /// Value is typed object so an accessory can hold any content; Set raises PropertyChanged
        /// only when the value changes.
        /// </summary>
        public object Value { get => _textAccessory; set => Set(ref _textAccessory, value); }
        public AccessoryType Type { get => _accessoryType; set => Set(ref _accessoryType, value); }
        /// <summary>
        /// MessageId and ConversationId are plain auto-properties and raise no change notification.
        /// </summary>
        public long MessageId { get; set; }
        public long ConversationId { get; set; }
    }
}
