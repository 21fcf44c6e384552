// Stand-in for EpWpfBase.Windows (an outside library that no registry serves): whether the program
// runs as a development build, and tying a subscription to the disposables of a window.
using System;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reflection;

namespace EpWpfBase.Windows
{
    public static class Gpf
    {
        /// <summary>
        /// The program was built for debugging, with the JIT optimizer off.
        /// </summary>
        public static bool IsDevelopment { get; } = Assembly.GetEntryAssembly()?.GetCustomAttribute<DebuggableAttribute>()?.IsJITOptimizerDisabled ?? false;
    }

    public static class WindowDisposableExtensions
    {
        public static T AddTo<T>(this T disposable, CompositeDisposable disposables) where T : IDisposable
        {
            disposables.Add(disposable);
            return disposable;
        }
    }
}
