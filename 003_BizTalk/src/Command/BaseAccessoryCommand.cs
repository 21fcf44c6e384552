using BizTalk.Core.Profile.Context.User;
using System;

namespace BizTalk.Command
{
  /// <summary>
  /// Implements decorator pattern
  /// </summary>
  public partial class BaseAccessoryCommand : IAccessoryCommand
  {
    /// <summary>
    /// Holds the wrapped action together with the IUserContext it runs for.
    /// </summary>
    private Action<object> _command;
    private IUserContext _userContext;

    public Action<object> Command => _command;

    /// <summary>
    /// Runs the command for the view object (the button) that was pressed.
    /// </summary>
    public void Execute( object viewObject )
    {
      _command?.Invoke( viewObject );
    }
  }
}
