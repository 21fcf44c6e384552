/*
 * An accessory command with a payload and a selected action value that is typed as long.
 */
using System.Windows;
using BizTalk.Main.Message;
using EpBase.Rx;
using EpBase.Statics.API;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class OpenInAppBrowserCommand : BaseAccessoryCommand
  {
    private long _selectedActionValue;
    private object _payload;
  }
}
