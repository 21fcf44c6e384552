/*
 * A CommandDecorator that carries a page name and an action name as enums, plus a string-to-string
 * dictionary of custom properties.
 */
using System;
using System.Collections.Generic;
using BizTalk.Core.Tiara.Action;
using EpApp.Windows.LogService;

namespace BizTalk.CommandDecorator
{
  /// <summary>
  /// CommandDecorator template for Tiara 
  /// </summary>
  public class TiaraActionCommandDecorator : CommandDecorator
  {
    private readonly Enum _pageName;
    private readonly Enum _actionName;
    private readonly Dictionary< string, string > _customProps;
  }
}
