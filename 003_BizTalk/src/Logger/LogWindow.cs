using System.Windows.Controls;
using System.Windows.Threading;

namespace BizTalk.Logger
{
    public partial class LogWindow : System.Windows.Window, ILogWindowControl
    {
        private DispatcherTimer _scrollPender;

        internal DataGrid logDataGrid;
    }
}
