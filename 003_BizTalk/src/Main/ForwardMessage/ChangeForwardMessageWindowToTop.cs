using GalaSoft.MvvmLight.Messaging;

namespace BizTalk.Main.ForwardMessage
{
    /// <summary>
    /// The forward window came to the front.
    /// </summary>
    public class ChangeForwardMessageWindowToTop : MessageBase
    {
    }
}
