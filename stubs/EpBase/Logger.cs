// Stand-in for EpBase.Logger (an outside library that no registry serves): the debug log that
// BizTalk's view models write to, and the attribute that marks constructors whose calls are not
// logged.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace EpBase.Logger
{
    public static class Log
    {
        /// <summary>
        /// Writes a debug line, prefixed with the calling member.
        /// </summary>
        public static void d(string message, [CallerMemberName] string caller = null)
        {
            Trace.WriteLine($"[D] {caller}: {message}");
        }
    }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public sealed class SuppressLogConstructorAttribute : Attribute
    {
        public SuppressLogConstructorAttribute(bool suppress)
        {
            Suppress = suppress;
        }

        public bool Suppress { get; }
    }
}
