using System.Windows.Controls;

using BizTalk.MVVM;

namespace BizTalk.Main.More
{
    /// <summary>
    /// Interaction logic for MoreView.xaml
    /// </summary>
    public partial class MoreView : BaseUserControl
    {
    }
}
