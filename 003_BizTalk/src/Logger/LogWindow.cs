using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace BizTalk.Logger
{
    public partial class LogWindow : System.Windows.Window, ILogWindowControl
    {
        private DispatcherTimer _scrollPender;

        internal DataGrid logDataGrid;

        /// <summary>
        /// Scrolls to the last row once the requests stop coming for a moment, so a burst of new
        /// rows scrolls once.
        /// </summary>
        public void ScrollToEnd()
        {
            // The timer is made on the first call and reused afterwards.
            if (_scrollPender == null)
            {
                _scrollPender = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };
                _scrollPender.Tick += (sender, e) =>
                {
                    _scrollPender.Stop();
                    // An empty grid has no last row to scroll to.
                    if (logDataGrid.Items.Count > 0)
                        logDataGrid.ScrollIntoView(logDataGrid.Items[logDataGrid.Items.Count - 1]);
                };
            }

            // Each call pushes the scroll 100 ms past the latest request.
            _scrollPender.Stop();
            _scrollPender.Start();
        }
    }
}
