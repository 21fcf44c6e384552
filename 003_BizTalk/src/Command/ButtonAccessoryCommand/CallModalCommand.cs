/*
 * An accessory command that holds a chat id, a message id and a payload.
 */
using BizTalk.Main.Message;
using EpBase.Rx;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class CallModalCommand : BaseAccessoryCommand
  {
    private long _chatId;
    private long _messageId;
    private object _payload;
  }
}
