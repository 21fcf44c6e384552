/*
 * Holds a WPF Window and an IntPtr window handle, plus a static field of its own type shared by
 * all callers.
 */
using BizTalk.Resource;
using System;
using System.Windows;
using System.Windows.Interop;

namespace BizTalk.Windows
{
    public class FlashWindowHelper
    {
        private IntPtr _mainWindowHWnd;
        private Window _wnd;

        private static FlashWindowHelper _instance;
    }
}
