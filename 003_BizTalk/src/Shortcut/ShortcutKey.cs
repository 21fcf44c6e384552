/*
 * A key plus its modifier keys, which default to none.
 */
using System.Windows.Input;

namespace BizTalk.Shortcut
{
    public class ShortcutKey
    {
        public Key Key { get; set; }
        public ModifierKeys ModifierKeys { get; set; }
    }
}
