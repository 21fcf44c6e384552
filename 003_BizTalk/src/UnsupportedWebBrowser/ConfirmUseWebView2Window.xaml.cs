using BizTalk.Options;
using BizTalk.Settings;
using BizTalk.Windows.Template;
using EpBase.Resources;
using EpBase.Rx;
using CyvaRa.D2DCLI;
using System.Windows;

namespace BizTalk.UnsupportedWebBrowser
{
    public partial class ConfirmUseWebView2Window : TopWindow
    {
    }
}
