/*
 * Base for commands that wrap another ICommand and forward to it; subclasses override CanExecute
 * or Execute to act around the call. With no wrapped command, CanExecute is false and Execute does
 * nothing.
 */
using System.Windows.Input;
using EpApp.Windows.LogService;

namespace BizTalk.CommandDecorator
{
  /// <summary>
  /// Implements decorator pattern
  /// </summary>
  public abstract partial class CommandDecorator : ICommand
  {
    private readonly ICommand _decoratedCommand;

    /// <summary>
    /// Handlers are attached to the wrapped command itself, so its CanExecuteChanged reaches
    /// listeners directly.
    /// </summary>
    public event System.EventHandler CanExecuteChanged
    {
      add
      {
        if ( _decoratedCommand != null )
          _decoratedCommand.CanExecuteChanged += value;
      }
      remove
      {
        if ( _decoratedCommand != null )
          _decoratedCommand.CanExecuteChanged -= value;
      }
    }

    public virtual bool CanExecute( object parameter )
    {
      return _decoratedCommand != null && _decoratedCommand.CanExecute( parameter );
    }

    public virtual void Execute( object parameter )
    {
      _decoratedCommand?.Execute( parameter );
    }
  }
}
