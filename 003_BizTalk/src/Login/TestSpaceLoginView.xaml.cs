/*
 * Builds the test sign-in view from its markup; loads and unloads go through BaseUserControl.
 */
using System.Windows.Markup;
using BizTalk.MVVM;

namespace BizTalk.Login
{
    /// <summary>
    /// Interaction logic for TestSpaceLoginView.xaml
    /// </summary>
    public partial class TestSpaceLoginView : BaseUserControl, IComponentConnector
    {
        public TestSpaceLoginView()
        {
            InitializeComponent();
        }
    }
}
