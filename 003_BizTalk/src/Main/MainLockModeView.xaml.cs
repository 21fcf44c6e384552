using System.Windows.Markup;
using BizTalk.MVVM;
using System.Reactive.Disposables;

namespace BizTalk.Main
{
    public partial class MainLockModeView : BaseUserControl, IComponentConnector
    {
        private CompositeDisposable _disposables;

        public MainLockModeView()
        {
            InitializeComponent();
        }
    }
}
