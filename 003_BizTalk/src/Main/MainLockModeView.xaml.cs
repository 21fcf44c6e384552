using System.Windows.Markup;
using BizTalk.MVVM;
using System.Reactive.Disposables;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Main
{
    public partial class MainLockModeView : BaseUserControl, IComponentConnector
    {
        private CompositeDisposable _disposables;

        public MainLockModeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A digit typed in a PIN box takes the box's "*" in the PIN, and the next box gets the
        /// focus; anything else typed is dropped.
        /// </summary>
        private void PincodeBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = true;
            var box = (TextBox)sender;
            if (e.Text.Length != 1 || !char.IsDigit(e.Text[0]) || !(DataContext is MainLockModeVM viewModel))
                return;

            viewModel.InputPincode(int.Parse((string)box.Tag), e.Text);
            box.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
    }
}
