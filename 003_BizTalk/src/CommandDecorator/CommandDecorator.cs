using System.Windows.Input;
using EpApp.Windows.LogService;

namespace BizTalk.CommandDecorator
{
  /// <summary>
  /// Implements decorator pattern
  /// </summary>
  public abstract partial class CommandDecorator : ICommand
  {
    /// <summary>
    /// Readonly, so the wrapped command is fixed for this decorator's lifetime.
    /// </summary>
    private readonly ICommand _decoratedCommand;
  }
}
