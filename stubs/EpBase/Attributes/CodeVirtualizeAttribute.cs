// Stand-in for EpBase.Attributes (an outside library that no registry serves): the mark that
// asks the maker's code protector to virtualize a class or method. Nothing here acts on it.
using System;

namespace EpBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = false)]
    public sealed class CodeVirtualizeAttribute : Attribute
    {
    }
}
