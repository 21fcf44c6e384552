/*
 * An observable model around an IEmoticonItemResource that keeps the action to run when the
 * resource loads and the action that plays it.
 */
using System;
using BizTalk.Core.Profile.Context.User;
using EpApp.Windows.LogService;
using EpBase;
using EpBase.Rx;
using EpWpfBase.Mvvm.Command;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;

namespace BizTalk.Emoticon
{
  public class ObservableEmoticonItemResource : ObservableModelBase
  {
    private IEmoticonItemResource _emoticonItemResource;
    private Action<IEmoticonItemResource> _loadedAction;
    private Action _emoticonResourcePlayAction;
  }
}
