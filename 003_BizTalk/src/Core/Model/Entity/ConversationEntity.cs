using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// A conversation of the signed-in user as the service lists it.
    /// </summary>
    public class ConversationEntity : IConversationEntity
    {
        public long ConvID { get; set; }
        public ConversationType Type { get; set; }
        public string Title { get; set; }
    }
}
