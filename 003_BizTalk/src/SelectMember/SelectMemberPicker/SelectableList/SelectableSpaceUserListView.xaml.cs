/*
 * A WPF UserControl whose code-behind does one thing: its constructor calls InitializeComponent to
 * build the content declared in its XAML.
 */
using System.Windows.Controls;
using System.Windows;
using BizTalk.Main.Resource.Icon.Resource;
using System.Windows.Media.Animation;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    /// <summary>
    /// SelectableSpaceUserListView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SelectableSpaceUserListView : UserControl
    {
        public SelectableSpaceUserListView()
        {
            this.InitializeComponent();
        }
    }
}
