/*
 * Static object fields named for two bool, nine double and five int values. The rain canvas brings
 * them into scope with using static.
 */
namespace BizTalk.Resources.Controls
{
    internal static class ValueBoxes
    {
        internal static object TrueBox;
        internal static object FalseBox;
        internal static object Double0Box;
        internal static object Double01Box;
        internal static object Double1Box;
        internal static object Double10Box;
        internal static object Double20Box;
        internal static object Double100Box;
        internal static object Double200Box;
        internal static object Double300Box;
        internal static object DoubleNeg1Box;
        internal static object Int0Box;
        internal static object Int1Box;
        internal static object Int2Box;
        internal static object Int5Box;
        internal static object Int99Box;
    }
}
