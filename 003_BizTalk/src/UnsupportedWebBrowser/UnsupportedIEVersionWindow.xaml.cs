using BizTalk.Browser;
using BizTalk.Windows.Template;
using EpWpfBase;
using System.Windows;

namespace BizTalk.UnsupportedWebBrowser
{
    /// <summary>
    /// UnsupportedIEVersionWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UnsupportedIEVersionWindow : TopWindow
    {
    }
}
