// Stand-in for EpBase (an outside library that no registry serves): running an action on every
// item of a sequence.
using System;
using System.Collections.Generic;
using System.Linq;

namespace EpBase
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on each item of a copy of the sequence, so the action may change the
        /// sequence.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
                action(item);
        }
    }
}
