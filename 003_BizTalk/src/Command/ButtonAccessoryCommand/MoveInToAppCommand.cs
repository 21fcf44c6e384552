/*
 * An accessory command whose only state is a payload object.
 */
using System.Windows;
using BizTalk.Main.Message;
using EpWpfBase.Statics;

namespace BizTalk.Command.ButtonAccessoryCommand
{
  public class MoveInToAppCommand : BaseAccessoryCommand
  {
    private object _payload;
  }
}
