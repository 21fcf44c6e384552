/*
 * Builds the main view from its markup; loads and unloads reach the view model through
 * BaseUserControl.
 */
using System.Windows.Input;
using System.Windows.Markup;
using BizTalk.MVVM;

namespace BizTalk.Main
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// </summary>
    public partial class MainView : BaseUserControl, IComponentConnector
    {
        private ICommand _setFocusToListViewCommand;

        public MainView()
        {
            InitializeComponent();
        }
    }
}
