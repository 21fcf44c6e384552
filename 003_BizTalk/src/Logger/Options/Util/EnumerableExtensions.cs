/*
 * An internal static class named for enumerable extensions; it declares no members.
 */
namespace BizTalk.Logger.Options.Util
{
    internal static class EnumerableExtensions
    {
    }
}
