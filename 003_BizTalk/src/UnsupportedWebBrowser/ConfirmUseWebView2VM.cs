/*
 * Keeps four read-only Rx commands on a BaseViewModel, with differing parameters: two take the
 * Window, one a Boolean, and one takes none.
 */
using BizTalk.MVVM;
using EpBase.Rx;
using System;
using System.Windows;

namespace BizTalk.UnsupportedWebBrowser
{
    public class ConfirmUseWebView2VM : BaseViewModel
    {
        private readonly RxCommand _confirmCommand;
        private readonly RxCommand<Window> _okCommand;
        private readonly RxCommand<Window> _cancelCommand;
        private readonly RxCommand<Boolean> _dontShowAgainCommand;
    }
}
