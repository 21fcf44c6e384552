/*
 * Code-behind of a BaseUserControl: the constructor only calls InitializeComponent to load the
 * control's XAML, and there is no other logic.
 */
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.MVVM;
using BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList
{
    /// <summary>
    /// SelectableMemberListView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SelectableMemberListView : BaseUserControl
    {
        public SelectableMemberListView()
        {
            this.InitializeComponent();
        }
    }
}
