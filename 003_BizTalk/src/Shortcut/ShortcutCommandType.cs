/*
 * Names each shortcut action with a fixed number from 0 to 30; ShortcutCommandManager keys its
 * default-key table by these values, and DebugLogger, 0, has no entry there. The explicit numbers
 * keep each value the same even if members are reordered.
 */
namespace BizTalk.Shortcut
{
    public enum ShortcutCommandType
    {
        DebugLogger = 0,
        CloseWindowWithESC = 1,
        CloseWindowWithCtrlW = 2,
        CloseWindowWithAltF4 = 3,
        TabMoveMember = 4,
        TabMoveConversation = 5,
        TabMoveTask = 6,
        TabMoveBot = 7,
        TabMoveLink = 8,
        TabMoveMore = 9,
        MoveUp = 10,
        MoveDown = 11,
        MovePageUp = 12,
        MovePageDown = 13,
        MoveHome = 14,
        MoveEnd = 15,
        Search = 16,
        LockMode = 17,
        Logout = 18,
        Exit = 19,
        OpenMain = 20,
        FocusSearchTextBox = 21,
        ExitSelectedConversation = 22,
        NewConversation = 23,
        ImageViewerNextImage = 24,
        ImageViewerPreviousImage = 25,
        ImageEditorUndo = 26,
        ImageEditorRedo = 27,
        ImageEditorCopyToClipboard = 28,
        ImageEditorSaveAsFile = 29,
        ImageEditorForward = 30,
    }
}
