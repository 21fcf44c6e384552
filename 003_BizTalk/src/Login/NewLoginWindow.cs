/*
 * Top-level login window; its constructor loads the markup.
 */
using BizTalk.Windows.Template;

namespace BizTalk.Login
{
    public partial class NewLoginWindow : TopWindow
    {   
        public NewLoginWindow()
        {
            InitializeComponent();
        }
    }
}
