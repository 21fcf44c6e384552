/*
 * A WPF UserControl whose code-behind only builds its XAML-declared content; the constructor calls
 * InitializeComponent and nothing else.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    /// <summary>
    /// SelectableExternalUserListView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SelectableExternalUserListView : UserControl
    {
        public SelectableExternalUserListView()
        {
            InitializeComponent();
        }
    }
}
