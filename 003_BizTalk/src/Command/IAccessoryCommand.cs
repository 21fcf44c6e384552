/*
 * The contract for accessory commands: the action itself, and Execute to run it for a view object.
 */
using System;

namespace BizTalk.Command
{
  public interface IAccessoryCommand
  {
    Action<object> Command { get; }
    void Execute(object viewObject);
  }
}
