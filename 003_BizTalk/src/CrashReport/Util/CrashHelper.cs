/*
 * An internal static class for crash-report helpers.
 */
using System.IO.MemoryMappedFiles;
using System.Runtime.CompilerServices;

namespace BizTalk.CrashReport.Util
{
  internal static class CrashHelper
  {
  }
}
