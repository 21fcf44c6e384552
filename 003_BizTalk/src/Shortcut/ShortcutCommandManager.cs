/*
 * Shortcut plumbing. CommandInformation pairs a command with its parameter, and
 * IShortcutCommandSupportable lets an element hand back that pair for a shortcut type.
 * ShortcutCommandManager keeps a static table with a default key combination for each shortcut
 * type. FindCommandTypes looks that table up in reverse, turning a key plus modifiers into every
 * type bound to that combination. Several types share a combination, so callers get a list and
 * must choose among the entries.
 */
using System.Windows.Input;
using System.Windows;
using Microsoft.Xaml.Behaviors;
using System.Collections.Generic;
using System.Linq;
using BizTalk.MVVM;
using BizTalk.Main;

namespace BizTalk.Shortcut
{
    /// <summary>
    /// 단축키는 FocusManager.FocusedElement를 통해 처리한다.
    /// </summary>
    public class CommandInformation
    {
        public ICommand Command { get; set; }
        /// <summary>
        /// Value passed along with Command when the shortcut runs it.
        /// </summary>
        public object Parameter { get; set; }
    }

    public interface IShortcutCommandSupportable
    {
        /// <summary>
        /// Lets an element supply the command, and the parameter for it, that it runs for a given
        /// shortcut type.
        /// </summary>
        CommandInformation GetCommand(ShortcutCommandType type);
    }
    /// <summary>
    /// Default combinations are not unique. Ctrl+F is Search, FocusSearchTextBox and
    /// ImageEditorForward; Ctrl+L is TabMoveLink and LockMode; Alt+F4 is Exit and
    /// CloseWindowWithAltF4; Alt+Up and Alt+Down serve both list moves and the image viewer.
    /// TabMoveTask uses Ctrl with the keypad's Add key, and DebugLogger has no default key.
    /// </summary>
    public class ShortcutCommandManager
    {
        /// <summary>
        /// 기본값으로 설정되어있는 단축키
        /// </summary>
        private static readonly Dictionary<ShortcutCommandType, ShortcutKey> _defaultKey = new Dictionary<ShortcutCommandType, ShortcutKey>
        {
            { ShortcutCommandType.CloseWindowWithESC, new ShortcutKey{ Key = Key.Escape } },
            { ShortcutCommandType.CloseWindowWithCtrlW, new ShortcutKey{ Key = Key.W, ModifierKeys = ModifierKeys.Control }  },
            { ShortcutCommandType.TabMoveTask, new ShortcutKey{ Key = Key.Add, ModifierKeys = ModifierKeys.Control }  },
            { ShortcutCommandType.TabMoveMember, new ShortcutKey{ Key = Key.M, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.TabMoveConversation, new ShortcutKey{ Key = Key.T, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.TabMoveBot, new ShortcutKey{ Key = Key.B, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.TabMoveLink, new ShortcutKey{ Key = Key.L, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.TabMoveMore, new ShortcutKey{ Key = Key.O, ModifierKeys = ModifierKeys.Control }  },
            { ShortcutCommandType.MoveUp, new ShortcutKey{ Key = Key.Up, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.MoveDown, new ShortcutKey{ Key = Key.Down, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.MovePageUp, new ShortcutKey{ Key = Key.PageUp, ModifierKeys = ModifierKeys.Alt }  },
            { ShortcutCommandType.MovePageDown, new ShortcutKey{ Key = Key.PageDown, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.MoveEnd, new ShortcutKey{ Key = Key.End, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.MoveHome, new ShortcutKey{ Key = Key.Home, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.LockMode, new ShortcutKey{ Key = Key.L, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.Logout, new ShortcutKey{ Key = Key.Q, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.Exit, new ShortcutKey{ Key = Key.F4, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.CloseWindowWithAltF4, new ShortcutKey{ Key = Key.F4, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.OpenMain, new ShortcutKey{ Key = Key.G, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.Search, new ShortcutKey{ Key = Key.F, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.FocusSearchTextBox, new ShortcutKey{ Key = Key.F, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.ExitSelectedConversation, new ShortcutKey{ Key = Key.D, ModifierKeys = ModifierKeys.Control }   },
            { ShortcutCommandType.NewConversation, new ShortcutKey{ Key = Key.G, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.ImageViewerNextImage, new ShortcutKey{ Key = Key.Down, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.ImageViewerPreviousImage, new ShortcutKey{ Key = Key.Up, ModifierKeys = ModifierKeys.Alt }   },
            { ShortcutCommandType.ImageEditorUndo, new ShortcutKey{ Key = Key.Z, ModifierKeys= ModifierKeys.Control } },
            { ShortcutCommandType.ImageEditorRedo, new ShortcutKey{ Key = Key.Z, ModifierKeys = ModifierKeys.Control | ModifierKeys.Shift } },
            { ShortcutCommandType.ImageEditorCopyToClipboard, new ShortcutKey{ Key = Key.C, ModifierKeys = ModifierKeys.Control } },
            { ShortcutCommandType.ImageEditorSaveAsFile, new ShortcutKey{ Key = Key.S, ModifierKeys = ModifierKeys.Control } },
            { ShortcutCommandType.ImageEditorForward, new ShortcutKey{ Key = Key.F, ModifierKeys = ModifierKeys.Control } },
        };

        //동적
        private Dictionary<ShortcutCommandType, KeyBinding> _shortcutItems;

        private bool _isInitalized = false;

        /// <summary>
        /// The shortcut types bound to the key with exactly these modifiers, in table order.
        /// </summary>
        public IEnumerable<ShortcutCommandType> FindCommandTypes(Key key, ModifierKeys modifierKeys)
        {
            // Modifiers must match exactly: Ctrl+Z finds only ImageEditorUndo, Ctrl+Shift+Z only
            // ImageEditorRedo, and Ctrl+Alt+Z nothing. ToList returns a finished list, empty when
            // no entry matches. Example: Key.F with Control gives Search, FocusSearchTextBox and
            // ImageEditorForward.
            return _defaultKey.Where(item => item.Value.Key == key && item.Value.ModifierKeys == modifierKeys).Select(item => item.Key).ToList();
        }
    }
}
