/*
 * Holds one static Ninject kernel and a lock object, shared across the process.
 */
using EpApp.Windows.LogService;
using Ninject;

namespace BizTalk.Dependencies
{
  internal class AppKernel
  {
    private static IKernel _kernel;
    private static object _lock;
  }
}
