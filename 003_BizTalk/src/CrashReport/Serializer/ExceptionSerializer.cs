/*
 * Mirrors an exception as a tree. Its type, source, message, help link, stack traces, target site
 * and HResult are kept as strings, and its inner exceptions as nested serializers.
 */
using log4net;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BizTalk.CrashReport.Serializer
{
  public class ExceptionSerializer
  {
    private ExceptionSerializer _inner;
    private List<ExceptionSerializer> _innerExceptions;
    private string _Type;
    private string _Source;
    private string _Message;
    private string _HelpLink;
    private string _StackTrace;
    private string _TargetSite;
    private string _RemoteStackTraceString;
    private string _HResult;
  }
}
