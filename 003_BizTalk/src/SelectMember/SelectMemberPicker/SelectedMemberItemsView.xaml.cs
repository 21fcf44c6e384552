using System.Windows.Controls;
using BizTalk.MVVM;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// SelectedMemberItemsView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SelectedMemberItemsView : BaseUserControl
    {
        /// <summary>
        /// View for SelectedMemberItemsVM.
        /// </summary>
        public SelectedMemberItemsView()
        {
            InitializeComponent();
        }
    }
}
