/*
 * Keeps the WindowParam it was built with and returns it through Param as an IWindowParam; it is
 * stored before InitializeComponent loads the XAML.
 */
using BizTalk.Main;
using BizTalk.Windows.Template;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// The member picker's window.
    /// </summary>
    public partial class SelectMemberPickerWindow : PopupModalWindow, IWindow
    {
        private readonly WindowParam _param;

        public SelectMemberPickerWindow(WindowParam param)
        {
            _param = param;
            InitializeComponent();
        }

        public IWindowParam Param => _param;
    }
}
