/*
 * A popup modal window holding an Action<bool> callback, with a separate bool field of the same
 * type stored beside it.
 */
using BizTalk.Native.Windows.Update;
using BizTalk.Options;
using BizTalk.Windows.Template;
using System;
using System.Windows.Controls;

namespace BizTalk.Update
{
    public partial class UpdateDialogInAppWindow : PopupModalWindow
    {
        private bool _callbackParam;
        private Action<bool> _callback;
    }
}
