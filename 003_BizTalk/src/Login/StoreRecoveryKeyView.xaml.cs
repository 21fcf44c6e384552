/*
 * Builds the recovery key view from its markup; BaseUserControl reports its loads and unloads to
 * the view model.
 */
using System.Windows.Markup;
using BizTalk.MVVM;

namespace BizTalk.Login
{
    /// <summary>
    /// Interaction logic for StoreRecoveryKeyView.xaml
    /// </summary>
    public partial class StoreRecoveryKeyView : BaseUserControl, IComponentConnector
    {
        public StoreRecoveryKeyView()
        {
            InitializeComponent();
        }
    }
}
