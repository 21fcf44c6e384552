/*
 * An accessory command with a selected action value and a readonly _convId.
 */
using BizTalk.Main.Conversation;
using BizTalk.Main.Message;
using EpBase.Rx;
using BizTalk.Command;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class MessageSendCommand : BaseAccessoryCommand
  {
    private string _selectedActionValue;
    private readonly long _convId;
  }
}
