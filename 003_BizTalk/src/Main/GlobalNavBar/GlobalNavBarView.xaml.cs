/*
 * The code-behind of the global navigation bar. Its constructor only loads the XAML layout.
 */
using System.Windows;
using BizTalk.Resources.Controls;
using BizTalk.Core.Profile.Context.User;
using BizTalk.MVVM;
using BizTalk.NetworkHandler;

namespace BizTalk.Main.GlobalNavBar
{
    /// <summary>
    /// GlobalNavBarView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GlobalNavBarView : BaseUserControl
    { 
        public GlobalNavBarView()
        {
            InitializeComponent();
        }
    }
}
