using System.Windows;
using BizTalk.MVVM;

namespace BizTalk.Main.Member.AllList
{
    /// <summary>
    /// ExternalMemberListView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ExternalMemberListView
    {
        #region Ctors

        public ExternalMemberListView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
