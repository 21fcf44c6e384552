/*
 * View for naming a new workspace; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class CreateWorkSpaceView : BaseUserControl
    {
        public CreateWorkSpaceView()
        {
            InitializeComponent();
        }
    }
}
