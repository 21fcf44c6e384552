/*
 * An accessory command with the same four fields as CallServerApiCommand (_convId, _logId, _api,
 * _payload) plus an action label.
 */
using System.Windows;
using BizTalk.Main.Message;
using EpBase.Rx;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{

  public class SubmitActionApiCommand : BaseAccessoryCommand
  {
    private long _convId;
    private long _logId;
    private string _api;
    private object _payload;
    private string _actionLabel;
  }
}
