using BizTalk.Native.Windows.Update;
using BizTalk.Resources;
using BizTalk.Windows.Template;
using EpBase.Rx;
using EpWpfBase;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Update
{
    public partial class UpdateDialog : TopWindow
    {
    }
}
