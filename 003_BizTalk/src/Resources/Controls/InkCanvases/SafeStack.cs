using System.Collections.Concurrent;

namespace BizTalk.Resources.Controls.InkCanvases
{
    /// <summary>
    /// A stack that may be pushed and popped from more than one thread (the canvas's undo and redo
    /// commands).
    /// </summary>
    public class SafeStack<T> : ConcurrentStack<T>
    {
    }
}
