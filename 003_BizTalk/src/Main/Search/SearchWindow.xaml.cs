/*
 * Top-level search window; it keeps its SearchVM and exposes its window parameters through Param.
 */
using BizTalk.Resources.Controls;
using BizTalk.Windows;
using BizTalk.Windows.Template;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Search
{
    public partial class SearchWindow : TopWindow, IWindow
    {
        private SearchVM _vm;
        private IWindowParam _param;

        public IWindowParam Param => _param;
    }
}
