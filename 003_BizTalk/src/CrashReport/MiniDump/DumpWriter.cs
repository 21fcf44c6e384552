using BizTalk.CrashReport.Interface;
using BizTalk.CrashReport.Util;
using EpApp.Windows.LogService;
using EpBase.Util.IO;
using log4net;
using log4net.Repository.Hierarchy;
using System.Runtime.CompilerServices;

namespace BizTalk.CrashReport.MiniDump
{
  /// <summary>
  /// Writes a minidump file to specified file path.
  /// </summary>
  public class DumpWriter
  {
    /// <summary>
    /// Static, so one logger is shared by every DumpWriter.
    /// </summary>
    private static ILog _log;
  }
}
