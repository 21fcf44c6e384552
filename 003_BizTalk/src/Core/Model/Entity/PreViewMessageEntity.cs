namespace BizTalk.Core.Model.Entity
{
    /// <summary>
    /// A conversation's last message as the service shows it before one joins.
    /// </summary>
    public class PreViewMessageEntity
    {
        public long SenderId { get; set; }
        public string SenderNickname { get; set; }
        public string Message { get; set; }
    }
}
