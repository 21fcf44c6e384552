/*
 * An accessory command that carries only a payload object and runs through the inherited Execute.
 */
using EpBase.Rx;
using EpWpfBase.Statics;
using System.Windows;
using EpBase.Dependencies;
using EpCoreWpf.Dependencies;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class OpenExternalAppCommand : BaseAccessoryCommand
  {
    private object _payload;
  }
}
