using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BizTalk.CrashReport.MiniDump
{
	/// <summary>
	/// 미니덤프 설정에 필요한 열거형 정의
	/// </summary>
	internal class MiniDumpEnum
  {
    /// <summary>
    /// The type of information to be stored in a minidump file.
    /// </summary>    
    [Flags]
    internal enum DumpTypeFlag : uint
    {
      /// <summary>
      /// Normal Minidump.
      /// </summary>
      Normal = 0x00000000,
      /// <summary>
      /// Include the data sections from all loaded modules. This results in the inclusion of global variables, which can make the minidump file significantly larger.
      /// </summary>
      WithDataSegs = 0x00000001,
      /// <summary>
      /// Include all accessible memory in the process. The raw memory data is included at the end, so that the initial structures can be mapped directly without the raw memory information. This option can result in a very large file.
      /// </summary>
      WithFullMemory = 0x00000002,
      /// <summary>
      /// Include high-level information about the operating system handles that are active when the minidump is made.
      /// </summary>
      WithHandleData = 0x00000004,
      /// <summary>
      /// Stack traces all active threads and  includes thread contexts including all referenced memory
      /// </summary>
      FilterMemory = 0x00000008,
      /// <summary>
      /// Stack traces all active threads and includes all memory referenced from the stack and the Thread Environment Block (TEB).
      /// </summary>
      ScanMemory = 0x00000010,
      /// <summary>
      /// Include information from the list of modules that were recently unloaded, if this information is maintained by the operating system.
      /// </summary>
      WithUnloadedModules = 0x00000020,
      /// <summary>
      /// Include pages with data referenced by locals or other stack memory. This option can increase the size of the minidump file significantly.
      /// </summary>
      WithIndirectlyReferencedMemory = 0x00000040,
      /// <summary>
      /// Filter module paths for information such as user names or important directories. This option may prevent the system from locating the image file and should be used only in special situations.
      /// </summary>
      FilterModulePaths = 0x00000080,
      /// <summary>
      /// Include complete per-process and per-thread information from the operating system.
      /// </summary>
      WithProcessThreadData = 0x00000100,
      /// <summary>
      /// Scan the virtual address space for PAGE_READWRITE memory to be included.
      /// </summary>
      WithPrivateReadWriteMemory = 0x00000200,
      /// <summary>
      /// Reduce the data that is dumped by eliminating memory regions that are not essential to meet criteria specified for the dump. This can avoid dumping memory that may contain sensitive user data.
      /// </summary>
      WithoutOptionalData = 0x00000400,
      /// <summary>
      /// Include memory region information.
      /// </summary>
      WithFullMemoryInfo = 0x00000800,
      /// <summary>
      /// Include thread state information.
      /// </summary>
      WithThreadInfo = 0x00001000,
      /// <summary>
      /// Include all code and code-related sections from loaded modules to capture executable content.
      /// </summary>
      WithCodeSegs = 0x00002000,
      /// <summary>
      /// Turns off secondary auxiliary-supported memory gathering.
      /// </summary>
      WithoutAuxiliaryState = 0x00004000,
      /// <summary>
      /// Requests that auxiliary data providers include their state in the dump image; the state data that is included is provider dependent.This option can result in a large dump image.
      /// </summary>
      WithFullAuxiliaryState = 0x00008000,
      /// <summary>
      /// Scans the virtual address space for PAGE_WRITECOPY memory to be included.
      /// </summary>
      WithPrivateWriteCopyMemory = 0x00010000,
      /// <summary>
      /// If you specify MiniDumpWithFullMemory, the MiniDumpWriteDump call fails if the caller does not have read access to all of the memory in the target process.
      /// With this flag, the write operation omits inaccessible memory instead of failing.
      /// </summary>
      IgnoreInaccessibleMemory = 0x00020000,
      /// <summary>
      /// All valid type flags.
      /// </summary>
      ValidTypeFlags = 0x0003ffff,
    }

    /// <summary>
    ///  The type of minidump file to create.
    /// </summary>
    public enum MiniDumpType
    {
      /// <summary>
      /// Nothing
      /// </summary>
      None,
      /// <summary>
      /// Create a tiny dump file containing only the minimum information required to show the call stacks of all threads
      /// </summary>
      Tiny,
      /// <summary>
      /// Create a normal dump file containing a stack trace and all required memory to evaluate local variables
      /// </summary>
      Normal,
      /// <summary>
      /// Create a dump containing all accessible virtual memory, except for device and absolute memory.
      /// Also include each loaded module's CodeView (program database (PDB) file) information.
      /// Requires running with elevated administrator rights
      /// </summary>
      Full
    }
  }
}
