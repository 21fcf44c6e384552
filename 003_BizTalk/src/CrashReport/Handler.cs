/*
 * Crash-handling state: a static volatile flag and a report time shared by the whole process, and
 * a nested handler that holds a download-report action.
 */
using BizTalk.CrashReport.MiniDump;
using BizTalk.CrashReport.Serializer;
using EpApp.Windows.LogService;
using log4net;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BizTalk.CrashReport
{
  public class Handler
  {
    private class ExceptionalCrashHandler
    {
      private readonly Action _downloadReportTask;
    }

    /// <summary>
    /// volatile, so reads and writes go straight to memory across threads.
    /// </summary>
    private static volatile bool _isHandleException;
    private static DateTime _reportDateTime;
  }
}
