/*
 * Implements ISimpleLogger on top of the log4net ILog held in _log.
 */
using BizTalk.Core.UseCase.Emoticon;
using EpApp.Windows.LogService;
using EpBase.Rx;
using EpBase.Rx.Web;
using ObnenixEmoticon;
using ObnenixEmoticon.Api.Model;
using log4net;

namespace BizTalk.Emoticon
{
  internal partial class EmoticonSdkLogAdapter : ISimpleLogger
  {
    private readonly ILog _log;
  }
}
