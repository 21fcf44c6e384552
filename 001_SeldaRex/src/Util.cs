using System.Security;

namespace SeldaRex
{
    /// <summary>
    /// No access modifier, so this class is internal to the assembly.
    /// </summary>
    class Util
    {
    }
}
