/*
 * Declares, on a static class, dependency property identifiers for an Enter key command and its
 * parameter.
 */
using System.Windows;

namespace BizTalk.Behavior
{
    // Custom Behavior
    public static class EnterKeyHelper
    {
        public static readonly DependencyProperty EnterKeyCommandProperty;
        public static readonly DependencyProperty EnterKeyCommandParamProperty;
    }
}
