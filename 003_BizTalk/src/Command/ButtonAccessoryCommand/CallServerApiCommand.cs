/*
 * An accessory command that carries _convId, _logId, an API string and a payload.
 */
using System.Windows;
using BizTalk.Main.Message;
using EpBase.Rx;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class CallServerApiCommand : BaseAccessoryCommand
  {
    private long _convId;
    private long _logId;
    private string _api;
    private object _payload;
  }
}
