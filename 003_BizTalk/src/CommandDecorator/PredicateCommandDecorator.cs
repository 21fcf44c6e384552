using System;

namespace BizTalk.CommandDecorator
{
  /// <summary>
  /// Add Predicate command for exception to Execute(Command, CanCommand)
  /// </summary>
  public class PredicateCommandDecorator : CommandDecorator
  {
    /// <summary>
    /// Extra condition held beside the decorated command; readonly once constructed.
    /// </summary>
    private readonly Predicate< object > _predicateExecuteCommand;
  }
}
