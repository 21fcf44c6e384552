using System;
using System.Windows;

namespace BizTalk.Main
{
    /// <summary>
    /// 범용으로 사용가능한 param 객체.
    /// </summary>
    public partial class WindowParam : IWindowParam
    {
        private string _windowId;
        private Window _invocationSource;
        /// <summary>
        /// Defaults to None until a caller sets the window type.
        /// </summary>
        private WindowType _windowType = WindowType.None;
        /// <summary>
        /// Called when the window closes, with a result object and a flag.
        /// </summary>
        private Action<object, bool> _continueWithClose;
        private object _optionalParam;
        private object _optionalParam_2;
        private long _optionalValueTypeParam;
        /// <summary>
        /// Window position to restore.
        /// </summary>
        private Rect _rectRestoredWindow;
        private WindowViewModelParam _windowViewModelParam;
    }
}
