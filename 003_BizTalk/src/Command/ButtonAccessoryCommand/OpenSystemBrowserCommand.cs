/*
 * An accessory command whose only state is a payload object.
 */
using System.Windows;
using BizTalk.Main.Message;
using EpBase.Rx;
using EpBase.Statics.API;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class OpenSystemBrowserCommand : BaseAccessoryCommand
  {
    private object _payload;
  }
}
