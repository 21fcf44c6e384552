/*
 * Declares the id, conversation, sender and text of the message entity.
 */
namespace BizTalk.Core.Model.Entity.Interface
{
    public partial interface IMessageEntity
    {
        long Id { get; }
        long ConversationId { get; }
        long SenderId { get; }

        /// <summary>
        /// The message's text.
        /// </summary>
        string Message { get; }
    }
}
