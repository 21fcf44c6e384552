/*
 * View that closes workspace creation; its constructor loads the markup.
 */
using BizTalk.MVVM;

namespace BizTalk.Login
{
    public partial class FinishedCreateWorkSpaceView : BaseUserControl
    {
        public FinishedCreateWorkSpaceView()
        {
            InitializeComponent();
        }
    }
};
